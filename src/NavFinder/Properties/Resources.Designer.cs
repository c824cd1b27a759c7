using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace NavFinder.Properties
{
    [DebuggerNonUserCode(), GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class Resources
    {
        // Fields
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        // Methods
        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created lazily on first use and then reused for every later lookup.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    ResourceManager temp = new ResourceManager(StringResolver.ResolveString(937079138), typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Null means lookups use the current UI culture.
        /// </summary>
        internal static CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string NavFinderMutexName
        {
            get
            {
                return ResourceManager.GetString("NavFinderMutexName", resourceCulture);
            }
        }

        internal static string bare_Company
        {
            get
            {
                return ResourceManager.GetString("bare_Company", resourceCulture);
            }
        }

        internal static string bni_lbSearchType
        {
            get
            {
                return ResourceManager.GetString("bni_lbSearchType", resourceCulture);
            }
        }

        internal static string bool_ClientType_nonTraditional
        {
            get
            {
                return ResourceManager.GetString("bool_ClientType_nonTraditional", resourceCulture);
            }
        }

        internal static string bool_ClientType_traditional
        {
            get
            {
                return ResourceManager.GetString("bool_ClientType_traditional", resourceCulture);
            }
        }

        internal static string btn_Setup
        {
            get
            {
                return ResourceManager.GetString("btn_Setup", resourceCulture);
            }
        }

        internal static string cmd_DefaultNavServerAddress
        {
            get
            {
                return ResourceManager.GetString("cmd_DefaultNavServerAddress", resourceCulture);
            }
        }

        internal static string cmd_NavServerAddressIsInvalid
        {
            get
            {
                return ResourceManager.GetString("cmd_NavServerAddressIsInvalid", resourceCulture);
            }
        }

        internal static string cmd_RuntimeForNav2018orNewer
        {
            get
            {
                return ResourceManager.GetString("cmd_RuntimeForNav2018orNewer", resourceCulture);
            }
        }

        internal static string cmd_RuntimeOnlyForNav2016orOlder
        {
            get
            {
                return ResourceManager.GetString("cmd_RuntimeOnlyForNav2016orOlder", resourceCulture);
            }
        }

        internal static string cmd_runAppName
        {
            get
            {
                return ResourceManager.GetString("cmd_runAppName", resourceCulture);
            }
        }

        internal static string cmd_runAppName2015Older
        {
            get
            {
                return ResourceManager.GetString("cmd_runAppName2015Older", resourceCulture);
            }
        }

        internal static string cmd_runpageWIthBookmarkByNAV2017
        {
            get
            {
                return ResourceManager.GetString("cmd_runpageWIthBookmarkByNAV2017", resourceCulture);
            }
        }

        internal static string cmd_runpageWithBookmarkByNAV2016
        {
            get
            {
                return ResourceManager.GetString("cmd_runpageWithBookmarkByNAV2016", resourceCulture);
            }
        }

        internal static string con_BASE64
        {
            get
            {
                return ResourceManager.GetString("con_BASE64", resourceCulture);
            }
        }

        internal static string con_FindButton
        {
            get
            {
                return ResourceManager.GetString("con_FindButton", resourceCulture);
            }
        }

        internal static string con_FldColumn
        {
            get
            {
                return ResourceManager.GetString("con_FldColumn", resourceCulture);
            }
        }

        internal static string con_Help
        {
            get
            {
                return ResourceManager.GetString("con_Help", resourceCulture);
            }
        }

        internal static string con_MenuConfigureNavFinder
        {
            get
            {
                return ResourceManager.GetString("con_MenuConfigureNavFinder", resourceCulture);
            }
        }

        internal static string con_MenuHelp
        {
            get
            {
                return ResourceManager.GetString("con_MenuHelp", resourceCulture);
            }
        }

        internal static string con_MenuShowNavFinderService
        {
            get
            {
                return ResourceManager.GetString("con_MenuShowNavFinderService", resourceCulture);
            }
        }

        internal static string con_NoColumn
        {
            get
            {
                return ResourceManager.GetString("con_NoColumn", resourceCulture);
            }
        }

        internal static string con_NoFieldName
        {
            get
            {
                return ResourceManager.GetString("con_NoFieldName", resourceCulture);
            }
        }

        internal static string con_PopoverMenuService
        {
            get
            {
                return ResourceManager.GetString("con_PopoverMenuService", resourceCulture);
            }
        }

        internal static string con_RecentListView
        {
            get
            {
                return ResourceManager.GetString("con_RecentListView", resourceCulture);
            }
        }

        internal static string con_SendFeedbackToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("con_SendFeedbackToolStripMenuItem", resourceCulture);
            }
        }

        internal static string con_SetHotkeyToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("con_SetHotkeyToolStripMenuItem", resourceCulture);
            }
        }

        internal static string con_Setup
        {
            get
            {
                return ResourceManager.GetString("con_Setup", resourceCulture);
            }
        }

        internal static string con_StatusBar
        {
            get
            {
                return ResourceManager.GetString("con_StatusBar", resourceCulture);
            }
        }

        internal static string con_hlpRegisterWebinarMenuItem
        {
            get
            {
                return ResourceManager.GetString("con_hlpRegisterWebinarMenuItem", resourceCulture);
            }
        }

        internal static string con_infoToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("con_infoToolStripMenuItem", resourceCulture);
            }
        }

        internal static string con_label5
        {
            get
            {
                return ResourceManager.GetString("con_label5", resourceCulture);
            }
        }

        internal static string con_lbIntestazione
        {
            get
            {
                return ResourceManager.GetString("con_lbIntestazione", resourceCulture);
            }
        }

        internal static string con_lbSearch
        {
            get
            {
                return ResourceManager.GetString("con_lbSearch", resourceCulture);
            }
        }

        internal static string con_lblMenu_Service
        {
            get
            {
                return ResourceManager.GetString("con_lblMenu_Service", resourceCulture);
            }
        }

        internal static string con_llComputerName
        {
            get
            {
                return ResourceManager.GetString("con_llComputerName", resourceCulture);
            }
        }

        internal static string con_llFind
        {
            get
            {
                return ResourceManager.GetString("con_llFind", resourceCulture);
            }
        }

        internal static string con_nfrm_cbSearchType
        {
            get
            {
                return ResourceManager.GetString("con_nfrm_cbSearchType", resourceCulture);
            }
        }

        internal static string con_nfrm_menuStrip1
        {
            get
            {
                return ResourceManager.GetString("con_nfrm_menuStrip1", resourceCulture);
            }
        }

        internal static string con_pwFind
        {
            get
            {
                return ResourceManager.GetString("con_pwFind", resourceCulture);
            }
        }

        internal static string con_pw_ExitMenuStripService
        {
            get
            {
                return ResourceManager.GetString("con_pw_ExitMenuStripService", resourceCulture);
            }
        }

        internal static string con_titleRecent
        {
            get
            {
                return ResourceManager.GetString("con_titleRecent", resourceCulture);
            }
        }

        internal static string ex_TableRetrieval
        {
            get
            {
                return ResourceManager.GetString("ex_TableRetrieval", resourceCulture);
            }
        }

        internal static string exit_Text
        {
            get
            {
                return ResourceManager.GetString("exit_Text", resourceCulture);
            }
        }

        internal static string field_Fld1
        {
            get
            {
                return ResourceManager.GetString("field_Fld1", resourceCulture);
            }
        }

        internal static string field_Fld1_nexp
        {
            get
            {
                return ResourceManager.GetString("field_Fld1_nexp", resourceCulture);
            }
        }

        internal static string field_NoFieldName
        {
            get
            {
                return ResourceManager.GetString("field_NoFieldName", resourceCulture);
            }
        }

        internal static string field_No_
        {
            get
            {
                return ResourceManager.GetString("field_No_", resourceCulture);
            }
        }

        internal static string field_Number
        {
            get
            {
                return ResourceManager.GetString("field_Number", resourceCulture);
            }
        }

        internal static string field_PrimaryKey
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKey", resourceCulture);
            }
        }

        internal static string field_PrimaryKey1
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKey1", resourceCulture);
            }
        }

        internal static string field_PrimaryKey1FieldName
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKey1FieldName", resourceCulture);
            }
        }

        internal static string field_PrimaryKey1Text
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKey1Text", resourceCulture);
            }
        }

        internal static string field_PrimaryKeyFieldName
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKeyFieldName", resourceCulture);
            }
        }

        internal static string field_PrimaryKeyText
        {
            get
            {
                return ResourceManager.GetString("field_PrimaryKeyText", resourceCulture);
            }
        }

        internal static string filterExp_ImgFiles
        {
            get
            {
                return ResourceManager.GetString("filterExp_ImgFiles", resourceCulture);
            }
        }

        internal static string filterExp_QueryFiles
        {
            get
            {
                return ResourceManager.GetString("filterExp_QueryFiles", resourceCulture);
            }
        }

        internal static string filterExp_QueryFolders
        {
            get
            {
                return ResourceManager.GetString("filterExp_QueryFolders", resourceCulture);
            }
        }

        internal static string hlp_AccessToken
        {
            get
            {
                return ResourceManager.GetString("hlp_AccessToken", resourceCulture);
            }
        }

        internal static string hlp_Feedback
        {
            get
            {
                return ResourceManager.GetString("hlp_Feedback", resourceCulture);
            }
        }

        internal static string hlp_OpenWebPage
        {
            get
            {
                return ResourceManager.GetString("hlp_OpenWebPage", resourceCulture);
            }
        }

        internal static string hlp_findWand
        {
            get
            {
                return ResourceManager.GetString("hlp_findWand", resourceCulture);
            }
        }

        internal static string hlp_pleaseSelectanotherHotkey
        {
            get
            {
                return ResourceManager.GetString("hlp_pleaseSelectanotherHotkey", resourceCulture);
            }
        }

        internal static string img_Navfinder_Logo
        {
            get
            {
                return ResourceManager.GetString("img_Navfinder_Logo", resourceCulture);
            }
        }

        internal static string img_nfrm_Icon
        {
            get
            {
                return ResourceManager.GetString("img_nfrm_Icon", resourceCulture);
            }
        }

        internal static string img_notificationnotificationNavFinderIcon
        {
            get
            {
                return ResourceManager.GetString("img_notificationnotificationNavFinderIcon", resourceCulture);
            }
        }

        internal static string img_pbTrack
        {
            get
            {
                return ResourceManager.GetString("img_pbTrack", resourceCulture);
            }
        }

        internal static string lbl_CompanyFormat
        {
            get
            {
                return ResourceManager.GetString("lbl_CompanyFormat", resourceCulture);
            }
        }

        internal static string lbl_FindNow
        {
            get
            {
                return ResourceManager.GetString("lbl_FindNow", resourceCulture);
            }
        }

        internal static string lbl_Info
        {
            get
            {
                return ResourceManager.GetString("lbl_Info", resourceCulture);
            }
        }

        internal static string lbl_MicrosoftSansSerif
        {
            get
            {
                return ResourceManager.GetString("lbl_MicrosoftSansSerif", resourceCulture);
            }
        }

        internal static string lbl_NavFinderCommunity
        {
            get
            {
                return ResourceManager.GetString("lbl_NavFinderCommunity", resourceCulture);
            }
        }

        internal static string lbl_Open
        {
            get
            {
                return ResourceManager.GetString("lbl_Open", resourceCulture);
            }
        }

        internal static string lbl_ResultCount
        {
            get
            {
                return ResourceManager.GetString("lbl_ResultCount", resourceCulture);
            }
        }

        internal static string lbl_SelectDb
        {
            get
            {
                return ResourceManager.GetString("lbl_SelectDb", resourceCulture);
            }
        }

        internal static string lbl_SelectOption
        {
            get
            {
                return ResourceManager.GetString("lbl_SelectOption", resourceCulture);
            }
        }

        internal static string lbl_SetHotKey
        {
            get
            {
                return ResourceManager.GetString("lbl_SetHotKey", resourceCulture);
            }
        }

        internal static string lbl_Setup
        {
            get
            {
                return ResourceManager.GetString("lbl_Setup", resourceCulture);
            }
        }

        internal static string lbl_VideoNotAvail
        {
            get
            {
                return ResourceManager.GetString("lbl_VideoNotAvail", resourceCulture);
            }
        }

        internal static string msg_AlreadyRunning_1
        {
            get
            {
                return ResourceManager.GetString("msg_AlreadyRunning_1", resourceCulture);
            }
        }

        internal static string msg_AlreadyRunning_2
        {
            get
            {
                return ResourceManager.GetString("msg_AlreadyRunning_2", resourceCulture);
            }
        }

        internal static string msg_Already_Being_Closed
        {
            get
            {
                return ResourceManager.GetString("msg_Already_Being_Closed", resourceCulture);
            }
        }

        internal static string msg_AppStemp
        {
            get
            {
                return ResourceManager.GetString("msg_AppStemp", resourceCulture);
            }
        }

        internal static string msg_BalloonShowing
        {
            get
            {
                return ResourceManager.GetString("msg_BalloonShowing", resourceCulture);
            }
        }

        internal static string msg_CannotLoadQuery
        {
            get
            {
                return ResourceManager.GetString("msg_CannotLoadQuery", resourceCulture);
            }
        }

        internal static string msg_CheckUpdate
        {
            get
            {
                return ResourceManager.GetString("msg_CheckUpdate", resourceCulture);
            }
        }

        internal static string msg_Could_Not_Load_prefix
        {
            get
            {
                return ResourceManager.GetString("msg_Could_Not_Load_prefix", resourceCulture);
            }
        }

        internal static string msg_Difference
        {
            get
            {
                return ResourceManager.GetString("msg_Difference", resourceCulture);
            }
        }

        internal static string msg_DoYouWouldLike
        {
            get
            {
                return ResourceManager.GetString("msg_DoYouWouldLike", resourceCulture);
            }
        }

        internal static string msg_ErrorTracking
        {
            get
            {
                return ResourceManager.GetString("msg_ErrorTracking", resourceCulture);
            }
        }

        internal static string msg_ExImgFiles
        {
            get
            {
                return ResourceManager.GetString("msg_ExImgFiles", resourceCulture);
            }
        }

        internal static string msg_FewItems
        {
            get
            {
                return ResourceManager.GetString("msg_FewItems", resourceCulture);
            }
        }

        internal static string msg_Hints
        {
            get
            {
                return ResourceManager.GetString("msg_Hints", resourceCulture);
            }
        }

        internal static string msg_HotkeyAlreadyRegistered
        {
            get
            {
                return ResourceManager.GetString("msg_HotkeyAlreadyRegistered", resourceCulture);
            }
        }

        internal static string msg_Limitrecord
        {
            get
            {
                return ResourceManager.GetString("msg_Limitrecord", resourceCulture);
            }
        }

        internal static string msg_NavFinder
        {
            get
            {
                return ResourceManager.GetString("msg_NavFinder", resourceCulture);
            }
        }

        internal static string msg_NavFinderIsRunning
        {
            get
            {
                return ResourceManager.GetString("msg_NavFinderIsRunning", resourceCulture);
            }
        }

        internal static string msg_NoPermission
        {
            get
            {
                return ResourceManager.GetString("msg_NoPermission", resourceCulture);
            }
        }

        internal static string msg_QueryFolderNotFound
        {
            get
            {
                return ResourceManager.GetString("msg_QueryFolderNotFound", resourceCulture);
            }
        }

        internal static string msg_Rtc_DirNotFound
        {
            get
            {
                return ResourceManager.GetString("msg_Rtc_DirNotFound", resourceCulture);
            }
        }

        internal static string msg_ShowingForm
        {
            get
            {
                return ResourceManager.GetString("msg_ShowingForm", resourceCulture);
            }
        }

        internal static string msg_SkipBut
        {
            get
            {
                return ResourceManager.GetString("msg_SkipBut", resourceCulture);
            }
        }

        internal static string msg_TheTop
        {
            get
            {
                return ResourceManager.GetString("msg_TheTop", resourceCulture);
            }
        }

        internal static string msg_UpdateCheck
        {
            get
            {
                return ResourceManager.GetString("msg_UpdateCheck", resourceCulture);
            }
        }

        internal static string msg_cannotParseRecordNo
        {
            get
            {
                return ResourceManager.GetString("msg_cannotParseRecordNo", resourceCulture);
            }
        }

        internal static string msg_driveIndex
        {
            get
            {
                return ResourceManager.GetString("msg_driveIndex", resourceCulture);
            }
        }

        internal static string msg_notify
        {
            get
            {
                return ResourceManager.GetString("msg_notify", resourceCulture);
            }
        }

        internal static string msg_refer
        {
            get
            {
                return ResourceManager.GetString("msg_refer", resourceCulture);
            }
        }

        internal static string msg_resultsShowing
        {
            get
            {
                return ResourceManager.GetString("msg_resultsShowing", resourceCulture);
            }
        }

        internal static string msg_var_RtcNotFound
        {
            get
            {
                return ResourceManager.GetString("msg_var_RtcNotFound", resourceCulture);
            }
        }

        internal static string nfrm_ShowMenuAppMenuItem
        {
            get
            {
                return ResourceManager.GetString("nfrm_ShowMenuAppMenuItem", resourceCulture);
            }
        }

        internal static string nfrm_body
        {
            get
            {
                return ResourceManager.GetString("nfrm_body", resourceCulture);
            }
        }

        internal static string nfrm_exitMenuAppMenuItem
        {
            get
            {
                return ResourceManager.GetString("nfrm_exitMenuAppMenuItem", resourceCulture);
            }
        }

        internal static string nfrm_exitMenuAppToolStripMenuItem
        {
            get
            {
                return ResourceManager.GetString("nfrm_exitMenuAppToolStripMenuItem", resourceCulture);
            }
        }

        internal static string nfrm_lbNavTable
        {
            get
            {
                return ResourceManager.GetString("nfrm_lbNavTable", resourceCulture);
            }
        }

        internal static string nfrm_lblResultCount
        {
            get
            {
                return ResourceManager.GetString("nfrm_lblResultCount", resourceCulture);
            }
        }

        internal static string nfrm_notifyContextMenu
        {
            get
            {
                return ResourceManager.GetString("nfrm_notifyContextMenu", resourceCulture);
            }
        }

        internal static string nfrm_ofd_btnCheck
        {
            get
            {
                return ResourceManager.GetString("nfrm_ofd_btnCheck", resourceCulture);
            }
        }

        internal static string nfrm_opendNAVFindercLoud
        {
            get
            {
                return ResourceManager.GetString("nfrm_opendNAVFindercLoud", resourceCulture);
            }
        }

        internal static string nfrm_tbQuery
        {
            get
            {
                return ResourceManager.GetString("nfrm_tbQuery", resourceCulture);
            }
        }

        internal static string nfrm_toolStripSeparator1
        {
            get
            {
                return ResourceManager.GetString("nfrm_toolStripSeparator1", resourceCulture);
            }
        }

        internal static string nonDisplayFields_hasINexp
        {
            get
            {
                return ResourceManager.GetString("nonDisplayFields_hasINexp", resourceCulture);
            }
        }

        internal static string paramName_Keyword
        {
            get
            {
                return ResourceManager.GetString("paramName_Keyword", resourceCulture);
            }
        }

        internal static string paramName_Limit
        {
            get
            {
                return ResourceManager.GetString("paramName_Limit", resourceCulture);
            }
        }

        internal static string pbCloseButton
        {
            get
            {
                return ResourceManager.GetString("pbCloseButton", resourceCulture);
            }
        }

        internal static string pw_MenuStrip
        {
            get
            {
                return ResourceManager.GetString("pw_MenuStrip", resourceCulture);
            }
        }

        internal static string replacement_FreeText
        {
            get
            {
                return ResourceManager.GetString("replacement_FreeText", resourceCulture);
            }
        }

        internal static string replacement_FreeTextValue
        {
            get
            {
                return ResourceManager.GetString("replacement_FreeTextValue", resourceCulture);
            }
        }

        internal static string rx_AnyNumbersInTheString
        {
            get
            {
                return ResourceManager.GetString("rx_AnyNumbersInTheString", resourceCulture);
            }
        }

        internal static string settings_use_integrated_security
        {
            get
            {
                return ResourceManager.GetString("settings_use_integrated_security", resourceCulture);
            }
        }

        internal static string subdir_IMGFOLDER
        {
            get
            {
                return ResourceManager.GetString("subdir_IMGFOLDER", resourceCulture);
            }
        }

        internal static string subdir_Queries
        {
            get
            {
                return ResourceManager.GetString("subdir_Queries", resourceCulture);
            }
        }

        internal static string url_CommunitySite
        {
            get
            {
                return ResourceManager.GetString("url_CommunitySite", resourceCulture);
            }
        }

        internal static string url_Feedback
        {
            get
            {
                return ResourceManager.GetString("url_Feedback", resourceCulture);
            }
        }

        internal static string url_Fixsymbol
        {
            get
            {
                return ResourceManager.GetString("url_Fixsymbol", resourceCulture);
            }
        }

        internal static string url_SqlServerCorner
        {
            get
            {
                return ResourceManager.GetString("url_SqlServerCorner", resourceCulture);
            }
        }

        internal static string val_charCode_int
        {
            get
            {
                return ResourceManager.GetString("val_charCode_int", resourceCulture);
            }
        }

        internal static string val_charCode_num
        {
            get
            {
                return ResourceManager.GetString("val_charCode_num", resourceCulture);
            }
        }

        internal static string val_charCode_text
        {
            get
            {
                return ResourceManager.GetString("val_charCode_text", resourceCulture);
            }
        }
    }
}
