/*
 * Keeps a tray-resident search window that runs a chosen SQL query file against a configured
 * database and opens the selected result in an external client program. On load it detects a
 * second running instance through a named mutex, restores the window size and last query from the
 * settings, finds the client folder and reads query definitions from a folder beside the
 * executable. SearchRecords fills the list view and, row by row, a parallel cache of key values in
 * lastSearchKeys. SearchNavRecord reads that cache by the selected row index to build command-line
 * arguments and start the client. Settings.Default is the shared state: connection, client, hotkey
 * and window values are read from it and written back through SettingsFileStore.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using NavFinder.Properties;
using static AssemblyInfo;

/// <summary>
/// Microsoft Dynamics NAV Record Searcher
/// </summary>
public sealed class MainForm : Form
{
    #region Variables
    /// <summary>
    /// One dictionary per list view row, in row order, filled by SearchRecords. SearchNavRecord
    /// indexes it by the selected row, so it must be rebuilt whenever the list items are.
    /// </summary>
    private List<Dictionary<string, string>> lastSearchKeys;            //lastSearch = primaryKey-to all fields
    /// <summary>
    /// Query definitions read by LoadQueryFiles. The list is replaced on each load and matched
    /// against the combo box items by their ToString text.
    /// </summary>
    private List<XmlConfig> queries;
    private IContainer components;
    private Label llFind;
    private Button SearchButton;
    private ComboBox cboQuery;
    private ListView lvwSearch;
    private StatusStrip statusStrip1;
    private ToolStripStatusLabel tsResultCount;
    private PictureBox pbLogo;
    private ComboBox cboSearchType;
    private Label lbNavTable;
    private Label lbSearch;
    private Button OpenButton;
    private Button CloseButton;
    /// <summary>
    /// System-wide hotkey. RegisterHotkey sets it from the settings, and pressing it calls
    /// ShowNavFinder.
    /// </summary>
    private HotkeyComponent globalHotkey;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem MenuApp;
    private ToolStripSeparator menuAppSeparator;
    private ToolStripMenuItem exitToolStripMenuItem;
    private ToolStripMenuItem MenuSettings;
    private ToolStripMenuItem MenuHelp;
    private ToolStripMenuItem SendFeedbackToolStripMenuItem;
    private ToolStripMenuItem infoToolStripMenuItem;
    private ToolStripMenuItem SetHotkeyToolStripMenuItem;
    private ToolStripMenuItem ConfigureDBContextMenuItem;
    private ContextMenuStrip notifyContextMenu;
    private ToolStripMenuItem ShowMenuAppMenuItem;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripMenuItem exitMenuAppToolStripMenuItem;
    private NotifyIcon notifyIcon1;
    private ToolTip toolTip1;
    private Label lblCompany;
    private LinkLabel lnkCommunitySite;
    /// <summary>
    /// Lets HideWindow show its command-line notice only once per run. It is cleared after the
    /// first showing.
    /// </summary>
    private bool showHideNotice = true;
    /// <summary>
    /// Held in this field for the life of the process. MainForm_Load treats the mutex's existence
    /// as the sign that another instance is running.
    /// </summary>
    private Mutex mutex;
    #endregion

    #region Constructors
    public MainForm()
    {
        InitializeComponent();
    }
    #endregion

    #region Events
    /// <summary>
    /// A connection failure is shown with a hint and then opens the connection dialog so the server
    /// or database can be corrected. Any other failure only shows its message.
    /// </summary>
    private void SearchButton_Click(object sender, EventArgs e)
    {
        try
        {
            SearchRecords();
        }
        catch (DatabaseConnectionException ex)
        {
            MessageBox.Show(this, ex.Message +
                            Environment.NewLine + Environment.NewLine +
                            Resources.lbl_SelectOption,
                            Resources.lbl_VideoNotAvail,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
            SelectNavFolder();
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message,
                            Resources.lbl_VideoNotAvail,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Order matters here. Settings are loaded first so the hotkey text and window size come from
    /// the saved file. The instance check runs before any window setup, and GetNavFolder runs
    /// before LoadQueries and PrepareWindow. Any exception during setup shows a message and exits
    /// the application.
    /// </summary>
    private void MainForm_Load(object sender, EventArgs e)
    {
        SettingsFileStore.LoadSettings();

        string hotkeyStr = new HotkeyConfig(Settings.Default).ToDisplayString();

        //User already opened this program and is trying to run it again.
        try
        {
            // OpenExisting succeeds only when a mutex of this name already exists. Otherwise it
            // throws WaitHandleCannotBeOpenedException, which is handled below.
            mutex = Mutex.OpenExisting(Resources.NavFinderMutexName);
            if (mutex != null)
            {
                MessageBox.Show(this,
                    string.Format(Resources.msg_AlreadyRunning_1 + Environment.NewLine + Environment.NewLine + Resources.msg_AlreadyRunning_2, hotkeyStr),
                    AppIdentity.GetProduct(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                Application.Exit();
            }
        }
        catch (WaitHandleCannotBeOpenedException)
        {
            // The first instance creates the mutex and owns it; the field keeps it alive while
            // this instance runs.
            mutex = new Mutex(true, Resources.NavFinderMutexName);
        }

        try
        {
            // Saved sizes of 100 or less are ignored, and the size set in InitializeComponent
            // stays.
            if (Settings.Default.WindowHeight > 100)
                this.Height = Settings.Default.WindowHeight;

            if (Settings.Default.WindowWidth > 100)
                this.Width = Settings.Default.WindowWidth;

            GetNavFolder();
            LoadQueries();
            PrepareWindow();

            notifyIcon1.Text = Application.ProductName;
            UpdateCompanyLabel();
        }
        catch (Exception ex)
        {
            MessageBox.Show(Resources.msg_ShowingForm + ex.Message, Application.ProductName);
            Application.Exit();
        }
    }

    /// <summary>
    /// The hotkey is registered once the window has been shown. With no settings file yet, the user
    /// is sent straight to the connection dialog. With the command-line flag, the window is brought
    /// forward with a notice and the tray balloon is skipped. Otherwise the balloon reminds the
    /// user of the hotkey.
    /// </summary>
    private void MainForm_Shown(object sender, EventArgs e)
    {
        cboQuery.Focus();
        RegisterHotkey();

        //First start: no settings saved yet
        if (!SettingsFileStore.SettingsFileExists())
        {
            MessageBox.Show(this, Resources.msg_CheckUpdate,
                            Resources.msg_NavFinder, MessageBoxButtons.OK, MessageBoxIcon.Information);
            SelectNavFolder();
        }

        if (Launcher.HasCommandLineFlag())
        {
            ShowNavFinder();

            MessageBox.Show(this, Resources.msg_AppStemp, Resources.msg_UpdateCheck,
                            MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        ShowBalloonHotkeyReminder();
    }

    private void ShowBalloonHotkeyReminder()
    {
        string hotkeyStr = new HotkeyConfig(Settings.Default).ToDisplayString();
        string msg = string.Format(Resources.msg_BalloonShowing, hotkeyStr);
        // 5000 is the balloon timeout in milliseconds. The hotkey's display string fills the
        // placeholder in the message format.
        notifyIcon1.ShowBalloonTip(5000, Resources.msg_NavFinder, msg, ToolTipIcon.Info);
    }

    /// <summary>
    /// Encodes the text as UTF-8 and then as Base64. InsertLineBreaks adds a CR/LF every 76 output
    /// characters, so long input yields line breaks inside the result. For example "abc" gives
    /// "YWJj".
    /// </summary>
    public string EncodeBase64(string mystring)
    {
        byte[] stringbytes = System.Text.Encoding.UTF8.GetBytes(mystring);
        string base64string = System.Convert.ToBase64String(stringbytes, Base64FormattingOptions.InsertLineBreaks);
        return base64string;
    }

    /// <summary>
    /// Reverses EncodeBase64: Base64 to bytes, then UTF-8 bytes to text, so "YWJj" gives "abc".
    /// FromBase64String skips the inserted line breaks as whitespace and throws FormatException on
    /// text that is not valid Base64.
    /// </summary>
    public string DecodeBase64(string base64mystring)
    {
        byte[] filebytes = System.Convert.FromBase64String(base64mystring);
        string thisstring = System.Text.Encoding.UTF8.GetString(filebytes);
        return thisstring;
    }

    private void globalHotkey_Pressed(object sender, EventArgs e)
    {
        ShowNavFinder();
    }

    private void infoToolStripMenuItem_Click(object sender, EventArgs e)
    {
        AboutForm info = new AboutForm();
        info.ShowDialog(this);
    }

    private void exitToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExitApplication();
    }

    private void cboQuery_KeyPress(object sender, KeyPressEventArgs e)
    {
    }

    /// <summary>
    /// A plain Down arrow moves focus from the query box to the results, but only when there are
    /// results. With any modifier held, the combo box keeps the key.
    /// </summary>
    private void cboQuery_KeyDown(object sender, KeyEventArgs e)
    {
        if (e.Modifiers == Keys.None && e.KeyCode == Keys.Down)
            if (lvwSearch.Items.Count > 0) //Only do if there is data
                lvwSearch.Focus();
    }

    /// <summary>
    /// Hiding before base.OnLoad raises the Load event keeps the window from appearing at start.
    /// The form then stays in the tray until ShowWindow is called.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
        Visible = false; // Hide form window.
        ShowInTaskbar = false; // Remove from taskbar.
        base.OnLoad(e);
    }

    private void SetHotkeyToolStripMenuItem_Click(object sender, EventArgs e)
    {
        SetHotkey();
    }

    /// <summary>
    /// Edits the hotkey in a modal dialog seeded from the settings. On confirm, the key and all
    /// four modifiers are stored, saved to file and registered; on cancel nothing changes.
    /// RegisterHotkey calls back here when the new key is already taken, so the dialog repeats
    /// until a free key is chosen or the user cancels.
    /// </summary>
    private void SetHotkey()
    {
        HotkeySettingsForm hotkeyEditForm = new HotkeySettingsForm();
        HotkeyConfig hotkey = GetSettingsHotkey();
        hotkeyEditForm.Settings = hotkey;

        hotkeyEditForm.ShowDialog();
        if (!hotkeyEditForm.Cancelled)
        {
            // The key is stored as its enum name text.
            Settings.Default.Hotkey = hotkeyEditForm.Settings.Key.ToString();
            Settings.Default.HotkeyAlt = hotkeyEditForm.Settings.Alt;
            Settings.Default.HotkeyControl = hotkeyEditForm.Settings.Control;
            Settings.Default.HotkeyShift = hotkeyEditForm.Settings.Shift;
            Settings.Default.HotkeyWin = hotkeyEditForm.Settings.Win;

            SettingsFileStore.SaveSettings();
            RegisterHotkey();
        }
    }

    private HotkeyConfig GetSettingsHotkey()
    {
        return new HotkeyConfig(Settings.Default);
    }

    private void RegisterHotkey()
    {
        HotkeyConfig hotkey = GetSettingsHotkey();
        globalHotkey.SetHotkey(global::ModifierKeys.None, Keys.None); //remove existing hotkey

        // The hotkey is read fresh from the settings, so a change just saved by SetHotkey takes
        // effect. Native error 1409 leads to a warning and reopens the hotkey dialog; every other
        // Win32 error is rethrown to the caller.
        try
        {
            globalHotkey.SetHotkey(hotkey.GetModifiers(), hotkey.Key);
        }
        catch (Win32Exception hotkeyRegistrationEx)
        {
            if (hotkeyRegistrationEx.NativeErrorCode == 1409) //hotkey already registered
            {
                MessageBox.Show(this,
                    string.Format(Resources.msg_HotkeyAlreadyRegistered + Environment.NewLine + Environment.NewLine +
                              Resources.hlp_pleaseSelectanotherHotkey, hotkey.ToDisplayString()),
                    AppIdentity.GetProduct(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                SetHotkey();
            }
            else
                throw;
        }
    }

    private void SendFeedbackToolStripMenuItem_Click(object sender, EventArgs e)
    {
        Launcher.OpenTarget(Resources.url_Feedback);
    }

    private void ConfigureDBContextMenuItem_Click(object sender, EventArgs e)
    {
        SelectNavFolder();
    }

    /// <summary>
    /// Copies the connection and client settings into a ClientProfile and shows the connection
    /// dialog with it. On confirm, the edited profile is written back to the settings and saved.
    /// Confirming also turns off client-folder detection, so GetNavFolder no longer overwrites the
    /// chosen folder. It also clears the result list, whose rows came from the previous connection.
    /// </summary>
    private void SelectNavFolder()
    {
        ConnectionDialog frmConfig = new ConnectionDialog();

        // Set Options
        ClientProfile sqlAdvOptions = new ClientProfile();
        sqlAdvOptions.SetServerName(Settings.Default.SqlServer);
        sqlAdvOptions.SetDatabaseName(Settings.Default.SqlDatabase);
        // Windows authentication is chosen only when the stored type, in lower case, equals the
        // integrated-security resource text. Any other value means server login.
        sqlAdvOptions.SetAuthMode(Settings.Default.SqlAuthenticationType.ToLower() == Resources.settings_use_integrated_security ? DatabaseSourcePanel.AuthMode.Windows : DatabaseSourcePanel.AuthMode.Server);
        sqlAdvOptions.SetClientFolder(Settings.Default.NavClientFolder);
        // The stored type is compared in upper case. Any value other than the traditional text
        // maps to RTC, the same rule IsRoleTailoredClient applies.
        sqlAdvOptions.SetKind(Settings.Default.NavClientType.ToUpper() != Resources.bool_ClientType_traditional ? ClientProfile.ClientKind.RTC : ClientProfile.ClientKind.Classic);
        sqlAdvOptions.SetServerAddress(Settings.Default.NavServerAddress);
        sqlAdvOptions.SetUserName(Settings.Default.SqlUserName);
        sqlAdvOptions.SetPassword(Settings.Default.SqlPassword);
        sqlAdvOptions.SetCompany(Settings.Default.Company);
        frmConfig.CurrentSettings = sqlAdvOptions;

        frmConfig.ShowDialog(this);
        if (!frmConfig.Cancelled)
        {
            Settings.Default.DetectNavClientFolder = false;
            lvwSearch.Clear();

            sqlAdvOptions = frmConfig.CurrentSettings;
            Settings.Default.SqlServer = sqlAdvOptions.GetServerName();
            Settings.Default.SqlDatabase = sqlAdvOptions.GetDatabaseName();
            Settings.Default.SqlAuthenticationType = sqlAdvOptions.GetAuthMode().ToString();

            Settings.Default.SqlUserName = sqlAdvOptions.GetUserName();
            Settings.Default.SqlPassword = sqlAdvOptions.GetPassword();
            Settings.Default.NavClientFolder = sqlAdvOptions.GetClientFolder();
            Settings.Default.Company = sqlAdvOptions.GetCompany();

            Settings.Default.NavClientType = sqlAdvOptions.GetKind().ToString();
            Settings.Default.NavServerAddress = sqlAdvOptions.GetServerAddress();

            SettingsFileStore.SaveSettings();
            UpdateCompanyLabel();
        }
    }

    private void cboQuery_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void notifyContextMenu_Opening(object sender, CancelEventArgs e)
    {
    }

    private void ShowMenuAppMenuItem_Click(object sender, EventArgs e)
    {
        ShowNavFinder();
    }

    /// <summary>
    /// Settings are saved on every close. A close by the user is cancelled and turned into a
    /// minimize, which MainForm_Resize then turns into hiding in the tray. Other reasons, such as a
    /// call to Application.Exit, let the form close.
    /// </summary>
    private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
    {
        WriteCurrentSetting();
        if (e.CloseReason == CloseReason.UserClosing)
        {
            e.Cancel = true;
            this.WindowState = FormWindowState.Minimized;
        }
    }

    /// <summary>
    /// Remembers the selected query type, the query text and the window size, so that PrepareWindow
    /// and MainForm_Load can restore them at the next start.
    /// </summary>
    private void WriteCurrentSetting()
    {
        Settings.Default.LastQueryType = cboSearchType.Text;
        Settings.Default.LastQueryText = cboQuery.Text;
        Settings.Default.WindowWidth = this.Width;
        Settings.Default.WindowHeight = this.Height;
        SettingsFileStore.SaveSettings();
    }

    private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        ShowNavFinder();
    }

    private void exitMenuAppToolStripMenuItem_Click(object sender, EventArgs e)
    {
        ExitApplication();
    }

    /// <summary>
    /// The tray icon is disposed so that it leaves the notification area, and settings are saved
    /// before Application.Exit closes the forms. Closing raises FormClosing, which saves the
    /// settings once more.
    /// </summary>
    public void ExitApplication()
    {
        notifyIcon1.Dispose();
        WriteCurrentSetting();
        Application.Exit();
    }

    public void ShowWindow()
    {
        this.Visible = true; // Show form window.
        this.ShowInTaskbar = true; // Show in taskbar.
    }

    /// <summary>
    /// Minimizes the form, hides it and removes it from the taskbar. When the program was started
    /// with the command-line flag, the first hide in a run shows a notice with the hotkey text.
    /// </summary>
    public void HideWindow()
    {
        if (Launcher.HasCommandLineFlag() && showHideNotice)
        {
            string hotkeyStr = new HotkeyConfig(Settings.Default).ToDisplayString();
            MessageBox.Show(this, string.Format(Resources.msg_Already_Being_Closed, hotkeyStr), Resources.msg_NavFinderIsRunning,
                     MessageBoxButtons.OK, MessageBoxIcon.Information);
            showHideNotice = false;
        }
        WindowState = FormWindowState.Minimized;

        this.Visible = false; // Hide form window.
        this.ShowInTaskbar = false; // Remove from taskbar.
    }

    /// <summary>
    /// Any minimize, whether by the user or by FormClosing, ends in HideWindow, so the form leaves
    /// the taskbar instead of sitting there minimized.
    /// </summary>
    private void MainForm_Resize(object sender, EventArgs e)
    {
        if (WindowState == FormWindowState.Minimized)
        {
            HideWindow();
        }
    }

    private void notifyIcon1_BalloonTipClicked(object sender, EventArgs e)
    {
        ShowNavFinder();
    }

    private void MainForm_VisibleChanged(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// The hotkey, a tray double-click, a balloon click and the tray menu all call this. It shows
    /// the window only if it is hidden or off the taskbar, then raises it and puts the cursor in
    /// the query box.
    /// </summary>
    private void ShowNavFinder()
    {
        if (!Visible || !ShowInTaskbar)
            ShowWindow();

        // This comes after ShowWindow so that the window is visible when it is raised by its
        // handle.
        globalHotkey.BringWindowToFront(this.Handle);

        cboQuery.Focus();
    }

    /// <summary>
    /// The query list is read from disk again each time the drop-down opens, so query folders added
    /// or removed while the program runs appear without a restart.
    /// </summary>
    private void cboSearchType_DropDown(object sender, EventArgs e)
    {
        LoadQueries();
    }

    private void lnkCommunitySite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        Launcher.OpenTarget(Resources.url_CommunitySite);
    }

    private void lvwSearch_DoubleClick(object sender, EventArgs e)
    {
        SearchNavRecord();
    }

    /// <summary>
    /// CloseButton is also the CancelButton, so Esc hides the window as well.
    /// </summary>
    private void CloseButton_Click(object sender, EventArgs e)
    {
        HideWindow();
    }

    private void OpenButton_Click(object sender, EventArgs e)
    {
        SearchNavRecord();
    }

    /// <summary>
    /// Enter runs the search while the query box has focus and opens the selected record while the
    /// list has focus. Leaving either control clears AcceptButton, so Enter triggers neither button
    /// elsewhere.
    /// </summary>
    private void cboQuery_Enter(object sender, EventArgs e)
    {
        AcceptButton = SearchButton;
    }

    private void cboQuery_Leave(object sender, EventArgs e)
    {
        AcceptButton = null;
    }

    private void lvwSearch_Leave(object sender, EventArgs e)
    {
        AcceptButton = null;
    }

    private void lvwSearch_Enter(object sender, EventArgs e)
    {
        AcceptButton = OpenButton;
    }
    #endregion

    #region Methods
    /// <summary>
    /// Works only while detection is on. A folder already in the settings is kept, and the client
    /// type is not touched. When the folder is empty, the browser-client folder from the registry
    /// is tried first and marks the type as non-traditional. If that is empty too, the type is set
    /// to traditional and the registered application folder is used. Any failure is rethrown with a
    /// prefix, which MainForm_Load shows before exiting.
    /// </summary>
    private void GetNavFolder()
    {
        try
        {
            if (Settings.Default.DetectNavClientFolder)
            {
                string devPath = Settings.Default.NavClientFolder;
                if (string.IsNullOrEmpty(devPath))
                {
                    devPath = RegistryLookup.GetBrowserFolder();
                    if (!string.IsNullOrEmpty(devPath))
                    {
                        Settings.Default.NavClientType = Resources.bool_ClientType_nonTraditional;
                    }
                    else
                    {
                        Settings.Default.NavClientType = Resources.bool_ClientType_traditional;
                        devPath = RegistryLookup.GetRegisteredAppFolder(); //see if it exists in the traditional nav client expected folder
                    }
                }
                Settings.Default.NavClientFolder = devPath;
            }
        }
        catch (Exception ex)
        {
            throw new Exception(Resources.msg_Could_Not_Load_prefix + ex.Message);
        }
    }

    /// <summary>
    /// On a drop-down-list combo box, setting Text selects the item with that text if there is one.
    /// This relies on LoadQueries having filled the items first.
    /// </summary>
    private void PrepareWindow()
    {
        cboSearchType.Text = Settings.Default.LastQueryType;
        cboQuery.Text = Settings.Default.LastQueryText;
    }

    /// <summary>
    /// An empty company clears the label rather than filling the format with a blank name.
    /// </summary>
    private void UpdateCompanyLabel()
    {
        string text = string.Empty;
        if (!string.IsNullOrEmpty(Settings.Default.Company))
        {
            text = string.Format(Resources.lbl_CompanyFormat, Settings.Default.Company);
        }
        lblCompany.Text = text;
    }

    /// <summary>
    /// Syncs the combo box items with queries by display text in two passes. First, items whose
    /// text matches no query are removed, walking backwards so a removal does not shift the indexes
    /// still to visit. Then each query with no matching item is inserted before the first item
    /// whose text sorts after it; into an empty list it is added. For example, items A, C and
    /// queries B, C: A is removed, B goes in at index 0, and C is skipped as already present.
    /// </summary>
    private void RefreshQueryList()
    {
        //Remove the queries that no longer exist
        for (int i = cboSearchType.Items.Count - 1; i >= 0; i--)
        {
            bool found = false;
            foreach (XmlConfig query in queries)
            {
                if (string.Compare(query.ToString(), cboSearchType.Items[i].ToString()) == 0)
                {
                    found = true;
                    break;
                }
            }
            if (!found)
            {
                cboSearchType.Items.RemoveAt(i);
            }
        }

        //Add the new queries in sort order
        XmlConfig selected = (XmlConfig)cboSearchType.SelectedItem;
        foreach (XmlConfig query in queries)
        {
            int insertAt = 0;
            int index = 0;
            foreach (XmlConfig existing in cboSearchType.Items)
            {
                int comparison = string.Compare(existing.ToString(), query.ToString());
                if (comparison == 0)
                {
                    insertAt = -1;
                    break;
                }
                if (comparison > 0)
                {
                    insertAt = index;
                    break;
                }
                index++;
            }
            if (insertAt >= 0)
            {
                if (insertAt < cboSearchType.Items.Count)
                    cboSearchType.Items.Insert(insertAt, query);
                else
                    cboSearchType.Items.Add(query);
            }
        }

        // When nothing was selected before the sync, the first item is selected if there is one.
        if (selected == null)
        {
            if (cboSearchType.Items.Count > 0)
            {
                cboSearchType.SelectedIndex = 0;
                return;
            }
            cboSearchType.SelectedItem = selected;
        }
    }

    /// <summary>
    /// Looks for the queries folder next to the executable and throws if it is missing. Each
    /// subfolder that matches the folder filter contributes at most one query: the first file
    /// matching the file filter, in the order GetFiles returns. A file that fails to load is
    /// reported and skipped, so the rest still load. The list is replaced before the folder check,
    /// so a missing folder leaves it empty.
    /// </summary>
    private void LoadQueryFiles()
    {
        queries = new List<XmlConfig>();
        string queryPath = Path.Combine(Path.GetDirectoryName(AppIdentity.GetExecutablePath()), Resources.subdir_Queries);
        if (!Directory.Exists(queryPath))
        {
            throw new Exception(string.Format(Resources.msg_QueryFolderNotFound, queryPath));
        }

        foreach (string queryDir in Directory.GetDirectories(queryPath, Resources.filterExp_QueryFolders, SearchOption.TopDirectoryOnly))
        {
            string[] queryFiles = Directory.GetFiles(queryDir, Resources.filterExp_QueryFiles, SearchOption.TopDirectoryOnly);
            if (queryFiles.Length > 0)
            {
                string queryFile = queryFiles[0];
                try
                {
                    XmlConfig query = new XmlConfig(queryFile);
                    queries.Add(query);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, Resources.msg_CannotLoadQuery + Environment.NewLine + Environment.NewLine + ex.Message,
                                    Resources.lbl_VideoNotAvail, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }
    }

    private void LoadQueries()
    {
        LoadQueryFiles();
        RefreshQueryList();
    }

    /// <summary>
    /// Marks a failure to open the SQL connection. SearchRecords passes it through unwrapped, so
    /// SearchButton_Click can offer the connection dialog instead of a plain error.
    /// </summary>
    public sealed class DatabaseConnectionException : Exception
    {
        public DatabaseConnectionException()
        {
        }

        public DatabaseConnectionException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// Turns user wildcards into SQL LIKE ones, '*' to '%' and '?' to '_'. For example a*b? becomes
    /// a%b_. Any '%' or '_' already in the text passes through and keeps its LIKE meaning.
    /// </summary>
    public string ToLikePattern(string str)
    {
        str = str.Replace('*', '%');
        str = str.Replace('?', '_');
        return str;
    }

    /// <summary>
    /// Only these five characters are replaced by underscores; spaces, brackets and every other
    /// character are kept.
    /// </summary>
    private string EscapeForTableName(string str)
    {
        str = str.Replace('.', '_');
        str = str.Replace('/', '_');
        str = str.Replace('"', '_');
        str = str.Replace('\\', '_');
        str = str.Replace('\'', '_');
        return str;
    }

    /// <summary>
    /// Same replacement set as EscapeForTableName. It is applied before the value is URI-escaped
    /// into the permission help link.
    /// </summary>
    private string EscapeForResourceId(string str)
    {
        str = str.Replace('.', '_');
        str = str.Replace('"', '_');
        str = str.Replace('\\', '_');
        str = str.Replace('/', '_');
        str = str.Replace('\'', '_');
        return str;
    }

    /// <summary>
    /// The stored type is upper-cased and compared with the traditional text. Every other value
    /// selects the role-tailored path, the same rule SelectNavFolder uses.
    /// </summary>
    private bool IsRoleTailoredClient()
    {
        return (Settings.Default.NavClientType.ToUpper() != Resources.bool_ClientType_traditional);
    }

    /// <summary>
    /// Loads the table images and opens a connection from the settings. It runs the selected query
    /// with the keyword and a row limit as parameters, checks that the result has the key columns
    /// the current client type needs, and fills the list view and lastSearchKeys row by row.
    /// Connection failures leave as DatabaseConnectionException, and other failures are wrapped
    /// with a table-retrieval prefix. SQL errors from the query itself are shown here and end the
    /// search, leaving the previous results untouched. The cursor is reset in finally.
    /// </summary>
    private void SearchRecords()
    {
        // MaxRows is how many rows show real values. SearchLimit, below, is the count at which
        // reading stops.
        const int MaxRows = 10;
        ImageList imgList = new ImageList();

        int i = 0;
        bool isRoleTailoredClient = IsRoleTailoredClient();
        try
        {
            #region Add images that represent the NAV tables to the image list

            // Each image is keyed by its file name without extension. Each row's ImageKey is later
            // set from the Number column, so a row shows the image whose file name equals that
            // value. A failure reading any image aborts the search.
            string imagePath = string.Empty;
            try
            {
                imagePath = Path.Combine(Path.GetDirectoryName(AppIdentity.GetExecutablePath()), Resources.subdir_IMGFOLDER);
                string[] imageFiles = Directory.GetFiles(imagePath, Resources.filterExp_ImgFiles);

                foreach (var file in imageFiles)
                {
                    Image img = Image.FromFile(file);
                    imgList.Images.Add(Path.GetFileNameWithoutExtension(file), img);
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.msg_ExImgFiles + Environment.NewLine + ex.Message, imagePath));
            }
            #endregion

            Cursor = Cursors.WaitCursor;

            //- build searchreq
            string searchText = cboQuery.Text;

            // The text is wrapped in double quotes only when it contains no quote of either kind.
            // For example, foo bar becomes "foo bar", while text that already holds a quote is
            // passed as typed.
            if (!searchText.Contains("'") && !searchText.Contains("\""))
            {
                searchText = '"' + searchText + '"';
            }

            int SearchLimit = 1000;

            // Integrated security is on only when the stored type, lowercased, matches the
            // resource text. The user name and password are set either way.
            SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
            csb.DataSource = Settings.Default.SqlServer;
            csb.InitialCatalog = Settings.Default.SqlDatabase;
            csb.IntegratedSecurity = Settings.Default.SqlAuthenticationType.ToLower() == Resources.settings_use_integrated_security;
            csb.UserID = Settings.Default.SqlUserName;
            csb.Password = Settings.Default.SqlPassword;
            string connStr = csb.ConnectionString;

            using (SqlConnection con = new SqlConnection(connStr))
            {
                try
                {
                    con.Open();
                }
                catch (SqlException ex)
                {
                    throw new DatabaseConnectionException(string.Format(Resources.msg_Difference, ex.Message));
                }

                // With no query type selected, query is null and Load throws, which the outer
                // catch wraps.
                XmlConfig query = (XmlConfig)cboSearchType.SelectedItem;
                query.Load();
                string qry = query.Value;
                // Dots, slashes, backslashes and quotes in the company name become underscores
                // before it is placed into the SQL text, so "A.B/C'D" becomes A_B_C_D.
                qry = qry.Replace(Resources.bare_Company, EscapeForTableName(Settings.Default.Company));
                // Company and free-text markers are replaced by plain string substitution. Only
                // the keyword and the limit reach the command as parameters.
                qry = qry.Replace(Resources.replacement_FreeText, Resources.replacement_FreeTextValue);

                SqlDataReader dr = null;

                SqlCommand cmd;

                try
                {
                    cmd = new SqlCommand(qry, con);
                    cmd.CommandType = CommandType.Text;

                    //-- param1 = @Keyword, param2= @Limit
                    cmd.Parameters.Add(Resources.paramName_Keyword, SqlDbType.NVarChar, 1000).Value = ToLikePattern(searchText);
                    cmd.Parameters.Add(Resources.paramName_Limit, SqlDbType.Int).Value = SearchLimit;
                    // Prepare needs an explicit size for variable-length parameters, which is why
                    // the keyword is declared as NVarChar with size 1000.
                    cmd.Prepare();

                    dr = cmd.ExecuteReader();
                }
                catch (SqlException exSearch)
                {
                    if (exSearch.Number == 229) //permission denied
                    {
                        string[] permissionErrorMessages ={Resources.msg_NoPermission,
                                                     Environment.NewLine,
                                                     Environment.NewLine,
                                                     Resources.hlp_AccessToken,
                                                     Environment.NewLine,
                                                     exSearch.Message,
                                                     Environment.NewLine,
                                                     Environment.NewLine,
                                                     Resources.msg_DoYouWouldLike
                                                    };
                        // Answering Yes opens a help link built from the database and company
                        // names. Each name is passed through EscapeForResourceId and then
                        // URI-escaped.
                        if (MessageBox.Show(this, string.Join("", permissionErrorMessages), Resources.hlp_OpenWebPage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            string Url = string.Format(Resources.url_Fixsymbol, Uri.EscapeDataString(EscapeForResourceId(Settings.Default.SqlDatabase)), Uri.EscapeDataString(EscapeForResourceId(Settings.Default.Company)));
                            Launcher.OpenTarget(Url);
                        }
                    }
                    else
                        MessageBox.Show(Resources.msg_ErrorTracking + exSearch.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // Returning before the list is cleared leaves the previous results and cache
                    // intact. The finally block still restores the cursor.
                    return;
                }

                //- setupListView

                lvwSearch.Items.Clear();
                lvwSearch.Columns.Clear();

                // The old image list is disposed only after the new one is attached, so the list
                // view never refers to a disposed list.
                ImageList previousImgList = lvwSearch.SmallImageList;
                lvwSearch.SmallImageList = imgList;
                if (previousImgList != null)
                    previousImgList.Dispose();
                // The first, unnamed column carries the image. Field values fill the subitems from
                // the second column on.
                lvwSearch.Columns.Add(string.Empty);

                //Reset the cache
                lastSearchKeys = new List<Dictionary<string, string>>();

                int j;

                //Add the field name as the columns and format them
                for (j = 0; j < dr.FieldCount; j++)
                {
                    // Fields whose names start with the hidden-field prefix are left out here and
                    // again when subitems are added below. The same test in both places keeps
                    // subitems aligned with columns.
                    string fieldname = dr.GetName(j);
                    if (!fieldname.StartsWith(Resources.nonDisplayFields_hasINexp))
                    {
                        lvwSearch.Columns.Add(fieldname);
                    }
                }

                List<string> missingFields = new List<string>();
                // Each client type needs its own three key columns, and both need the Number
                // column for the image. HasColumn ignores case. Any missing column stops the
                // search with a message listing them, before any row is read.
                if (isRoleTailoredClient)
                {
                    if (!HasColumn(dr, Resources.field_No_))
                        missingFields.Add(Resources.field_No_);

                    if (!HasColumn(dr, Resources.field_Fld1))
                        missingFields.Add(Resources.field_Fld1);

                    if (!HasColumn(dr, Resources.field_NoFieldName))
                        missingFields.Add(Resources.field_NoFieldName);
                }
                else
                {
                    if (!HasColumn(dr, Resources.field_PrimaryKey))
                        missingFields.Add(Resources.field_PrimaryKey);

                    if (!HasColumn(dr, Resources.field_PrimaryKeyText))
                        missingFields.Add(Resources.field_PrimaryKeyText);

                    if (!HasColumn(dr, Resources.field_PrimaryKeyFieldName))
                        missingFields.Add(Resources.field_PrimaryKeyFieldName);
                }

                if (!HasColumn(dr, Resources.field_Number))
                    missingFields.Add(Resources.field_Number);

                string warningMessage;
                if (missingFields.Count > 0)
                {
                    warningMessage = string.Format(Resources.msg_FewItems, Settings.Default.NavClientType, string.Join(Resources.msg_driveIndex, missingFields.ToArray()));
                    throw new Exception(warningMessage);
                }

                //Load the data into the list
                bool foundEnoughRecords = false;
                while ((dr.Read()))
                {
                    i++;
                    // The eleventh row triggers a one-time prompt, and that row and every later
                    // one show a placeholder text instead of values. For example, 15 rows give 10
                    // with values and 5 with placeholders, and the status shows 15.
                    if (i == (MaxRows + 1))
                    {
                        if (MessageBox.Show(string.Format(Resources.msg_Limitrecord, MaxRows), Resources.msg_SkipBut, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            Launcher.OpenTarget(Resources.url_SqlServerCorner);
                        }
                        foundEnoughRecords = true;
                    }
                    // With SearchLimit at 1000, the row that brings i to 1000 is not added. At
                    // most 999 rows are listed, while i, and so the status text, reads 1000.
                    if (i >= SearchLimit)
                    {
                        MessageBox.Show(string.Format(Resources.msg_TheTop, SearchLimit), Resources.msg_resultsShowing, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        break;
                    }

                    ListViewItem item = lvwSearch.Items.Add(string.Empty);

                    int j2;
                    for (j2 = 0; j2 < dr.FieldCount; j2++)
                    {
                        if (!dr.GetName(j2).StartsWith(Resources.nonDisplayFields_hasINexp))
                        {
                            string value;
                            if (foundEnoughRecords)
                            {
                                value = Resources.msg_refer;
                            }
                            else
                            {
                                value = dr.GetValue(j2).ToString();
                            }

                            item.SubItems.Add(value);
                        }
                    }

                    //Cache the primarykey for this item
                    Dictionary<string, string> dicRow = new Dictionary<string, string>();
                    // The role-tailored cache holds No, then Fld1, Fld2 and so on for as long as
                    // the reader has those columns, then the field name. SearchNavRecord reads the
                    // Fld entries in the same rising order.
                    if (isRoleTailoredClient)
                    {
                        dicRow.Add(Resources.con_NoColumn, dr[Resources.field_No_].ToString());
                        for (int k = 1; HasColumn(dr, string.Format(Resources.field_Fld1_nexp, k)); k++)
                        {
                            dicRow.Add(string.Format(Resources.con_FldColumn, k), dr[string.Format(Resources.field_Fld1_nexp, k)].ToString());
                        }
                        dicRow.Add(Resources.con_NoFieldName, dr[Resources.field_NoFieldName].ToString());
                    }
                    else
                    {
                        dicRow.Add(Resources.field_PrimaryKey1, dr[Resources.field_PrimaryKey].ToString());
                        dicRow.Add(Resources.field_PrimaryKey1Text, dr[Resources.field_PrimaryKeyText].ToString());
                        dicRow.Add(Resources.field_PrimaryKey1FieldName, dr[Resources.field_PrimaryKeyFieldName].ToString());
                    }
                    //Set the image
                    item.ImageKey = dr[Resources.field_Number].ToString();
                    // This is added once per list item, in the same loop pass, so the cache index
                    // equals the item index.
                    lastSearchKeys.Add(dicRow);
                }
            }

            #region UI/UX finishing touches
            //Make the items fit nicely
            for (int k = 0; k < lvwSearch.Columns.Count; k++)
            {
                // Each column, including the image column, is sized to its widest cell.
                lvwSearch.AutoResizeColumn(k, ColumnHeaderAutoResizeStyle.ColumnContent);
            }

            //Highlight the first result
            if (lvwSearch.Items.Count > 0)
            {
                lvwSearch.Items[0].Selected = true;
            }

            // i counts rows read, which equals the rows listed unless the limit stopped the loop.
            tsResultCount.Text = string.Format(Resources.lbl_ResultCount, i.ToString());
            cboQuery.Focus();
            #endregion
        }
        catch (DatabaseConnectionException)
        {
            // Rethrown unchanged so the caller can tell a connection failure from other errors.
            throw;
        }
        catch (Exception ex)
        {
            throw new Exception(Resources.ex_TableRetrieval + Environment.NewLine + ex.Message);
        }
        finally
        {
            Cursor = Cursors.Default;
        }
    }

    /// <summary>
    /// Linear scan over the field names, ignoring case in the invariant culture; for example "code"
    /// matches a column named "Code". SearchRecords calls it for each Fld number on every row.
    /// </summary>
    public static bool HasColumn(IDataRecord row, string fieldName)
    {
        for (int i = 0; i < row.FieldCount; i++)
        {
            if (row.GetName(i).Equals(fieldName, StringComparison.InvariantCultureIgnoreCase))
                return true;
        }
        return false;
    }

    /// <summary>
    /// True when the resource pattern finds a match anywhere in the text. It chooses the length
    /// byte for text key values.
    /// </summary>
    private bool IsThereAnyNumbersBetween(string str)
    {
        return Regex.IsMatch(str, Resources.rx_AnyNumbersInTheString);
    }

    /// <summary>
    /// Starts the client on the selected row's record and does nothing when no row is selected. The
    /// role-tailored path finds the client executable and packs the cached key values into a byte
    /// buffer whose layout depends on the client's major file version. That buffer is
    /// Base64-encoded and passed with the server address, company and field name. The other path
    /// passes the cached primary-key values, server, company and database, each URI-escaped, to the
    /// older client executable.
    /// </summary>
    private void SearchNavRecord()
    {
        if (lvwSearch.SelectedItems.Count < 1)
            return;

        string SqlServer = Settings.Default.SqlServer;
        string Company = Settings.Default.Company;
        string SqlDatabase = Settings.Default.SqlDatabase;
        // lastSearchKeys holds one entry per list item, added in the same order. The selected
        // index therefore addresses the cache directly, as long as both are rebuilt only in
        // SearchRecords.
        Dictionary<string, string> item = lastSearchKeys[lvwSearch.SelectedIndices[0]];

        // True whenever the stored client type is not the traditional one. This branch needs the
        // No, Fld and field-name keys cached by the matching branch of SearchRecords.
        bool isRoleTailoredClient = IsRoleTailoredClient();
        if (isRoleTailoredClient)
        {
            string recordNo = item[Resources.con_NoColumn];
            string recordLink = item[Resources.con_NoFieldName];

            string tpNavPath;
            if (!string.IsNullOrEmpty(Settings.Default.NavClientFolder))
                tpNavPath = Path.Combine(Settings.Default.NavClientFolder, Resources.cmd_runAppName);
            else
                tpNavPath = RegistryLookup.GetBrowserPath();

            if (!File.Exists(tpNavPath))
            {
                string msg = string.Format(Resources.msg_Rtc_DirNotFound + Environment.NewLine + Environment.NewLine + Resources.btn_Setup);
                MessageBox.Show(this, msg, AppIdentity.GetProduct(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only the major part of the file version is used. A value below 7 selects the older
            // byte layout and argument format throughout this method.
            FileVersionInfo myFileVersionInfo = FileVersionInfo.GetVersionInfo(tpNavPath);
            int majorPart = myFileVersionInfo.FileMajorPart;

            long recordNumber = 0;
            // The record number must parse as a long. Only its low four bytes, in BitConverter's
            // machine byte order, open the buffer; for example 18 on a little-endian machine gives
            // 12 00 00 00.
            if (!long.TryParse(recordNo, out recordNumber))
                throw new Exception(Resources.msg_cannotParseRecordNo);

            byte[] recordNoBytes = BitConverter.GetBytes(recordNumber);
            // The buffer has a fixed size of 1000 bytes, and ci always points at the next free
            // byte. Keys that would need more room throw IndexOutOfRangeException.
            byte[] helperLink = new byte[1000];

            helperLink[0] = recordNoBytes[0];
            helperLink[1] = recordNoBytes[1];
            helperLink[2] = recordNoBytes[2];
            helperLink[3] = recordNoBytes[3];

            int ci = 4;
            // Fields are read as Fld1, Fld2 and so on, stopping at the first missing number. The
            // order must match the order in which SearchRecords cached them.
            for (int i = 1; item.ContainsKey(string.Format(Resources.con_FldColumn, i)); i++)
            {
                string fldValue = item[string.Format(Resources.con_FldColumn, i)];
                // Each cached value starts with a one-character type code, compared in upper case,
                // followed by the value text. An empty value throws, since Substring(1) needs at
                // least one character. A code that matches none of the three branches writes
                // nothing.
                String valueText = fldValue.Substring(1);
                int j = 0;
                string typeCode = fldValue[0].ToString().ToUpper();
                if (typeCode == Resources.val_charCode_text)
                {
                    byte[] valueBytes1;
                    // Text is written as two marker bytes, a length byte and then the encoded
                    // text. Older clients get ASCII. Newer ones get UTF-16 little-endian with its
                    // last byte dropped, so "AB" becomes 41 00 42 00 and then 41 00 42.
                    if (majorPart < 7)//nav2016 or older
                    {
                        helperLink[ci++] = 0;
                        helperLink[ci++] = 137;
                        valueBytes1 = System.Text.Encoding.ASCII.GetBytes(valueText);
                    }
                    else//nav2017 or newer
                    {
                        helperLink[ci++] = 2;
                        helperLink[ci++] = 123;
                        valueBytes1 = System.Text.Encoding.Unicode.GetBytes(valueText);
                        if (valueBytes1.Length > 0)
                            valueBytes1 = valueBytes1.Take(valueBytes1.Length - 1).ToArray();
                    }

                    // The length byte is the character count when the text matches the number
                    // pattern, otherwise 255. The byte cast keeps only the low 8 bits, so a
                    // 300-character text writes 44.
                    helperLink[ci++] = IsThereAnyNumbersBetween(valueText) ? (byte)valueText.Length : (byte)255;
                    for (j = 0; j < valueBytes1.Length; j++)
                    {
                        helperLink[j + ci] = valueBytes1[j];
                    }
                    ci = ci + j;
                }
                else if (typeCode == Resources.val_charCode_int)
                {
                    // int.Parse throws on text that is not a whole number in int range. The four
                    // value bytes follow the two marker bytes in BitConverter order.
                    int intValue = int.Parse(valueText);
                    helperLink[ci++] = 0;
                    helperLink[ci++] = 139;
                    byte[] valueBytes2 = BitConverter.GetBytes(intValue);
                    for (j = 0; j < 4; j++)
                    {
                        helperLink[j + ci] = valueBytes2[j];
                    }
                    ci = ci + j;
                }
                else if (typeCode == Resources.val_charCode_num)
                {
                    // This code is parsed as an int as well, so text with a decimal point throws
                    // FormatException.
                    int decimalValue = int.Parse(valueText);
                    helperLink[ci++] = 0;
                    helperLink[ci++] = 123;
                    byte[] valueBytes3 = BitConverter.GetBytes(decimalValue);
                    for (j = 0; j < 4; j++)
                    {
                        helperLink[j + ci] = valueBytes3[j];
                    }
                    ci = ci + j;
                }
            }

            // Trimming to ci drops the unused tail, so the length used below counts only written
            // bytes.
            helperLink = helperLink.Take(ci).ToArray();

            // Older clients get a fixed 224, and newer ones the buffer length plus 5. For example,
            // a record number and one int field give 4 + 2 + 4 = 10 bytes and the value 15.
            int filePosition0LengthInBytes;
            if (majorPart < 7)//nav2016 or older
            {
                filePosition0LengthInBytes = 224;
            }
            else
            {
                filePosition0LengthInBytes = helperLink.Length + 5;
            }

            // The Base64 text is written on one line, so long keys carry no CR/LF inside the
            // argument.
            string helperLink2 = filePosition0LengthInBytes + Resources.con_BASE64 + Convert.ToBase64String(helperLink, Base64FormattingOptions.None);

            // An empty or whitespace address falls back to the default text. A non-empty one is
            // accepted only when removing every occurrence of the default text shortens it by
            // exactly one character; otherwise an exception names the address.
            string navServerAddress = Settings.Default.NavServerAddress;

            if (string.IsNullOrWhiteSpace(navServerAddress))
                navServerAddress = Resources.cmd_DefaultNavServerAddress;
            else if (navServerAddress.Length - navServerAddress.Replace(Resources.cmd_DefaultNavServerAddress, string.Empty).Length != 1)
                throw new Exception(String.Format(Resources.cmd_NavServerAddressIsInvalid, navServerAddress));

            string runArguments;
            if (majorPart < 7)//nav2016 or older
            {
                runArguments = Resources.cmd_RuntimeOnlyForNav2016orOlder;
                var pairs = new object[]
                {
                    navServerAddress,
                    Uri.EscapeDataString(Company),
                    recordLink,
                    helperLink2
                };
                runArguments = string.Format(runArguments, pairs);
            }
            else
            {
                // Both branches use the same format and pass the same four values. They differ
                // only in that the key is URI-escaped here, where its '+', '/' and '=' would
                // otherwise reach the command line raw.
                runArguments = Resources.cmd_RuntimeOnlyForNav2016orOlder;
                var pairs = new object[]
                {
                    navServerAddress,
                    Uri.EscapeDataString(Company),
                    recordLink,
                    Uri.EscapeDataString(helperLink2)
                };
                runArguments = string.Format(runArguments, pairs);
            }

            Process p = new Process();
            p.StartInfo.FileName = tpNavPath;
            // The assembled arguments are placed into a version-specific outer format. The process
            // is started through the shell.
            if (majorPart < 7)//nav2016 or older
            {
                p.StartInfo.Arguments = string.Format(Resources.cmd_runpageWithBookmarkByNAV2016, runArguments);
            }
            else
            {
                p.StartInfo.Arguments = string.Format(Resources.cmd_runpageWIthBookmarkByNAV2017, runArguments);
            }

            p.StartInfo.UseShellExecute = true;
            p.Start();
        }
        else
        {
            // This path looks only in the configured client folder, with no registry fallback, and
            // stops with a message when the executable is not there.
            string tpNavPath = Path.Combine(Settings.Default.NavClientFolder, Resources.cmd_runAppName2015Older);
            if (!File.Exists(tpNavPath))
            {
                string msg = string.Format(Resources.msg_var_RtcNotFound + Environment.NewLine + Environment.NewLine + Resources.btn_Setup);
                MessageBox.Show(this, msg, AppIdentity.GetProduct(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // These entries exist only in rows cached by the traditional branch of SearchRecords.
            // A row cached under the other client type has none of them, and the lookup throws
            // KeyNotFoundException.
            string primaryKey0 = item[Resources.field_PrimaryKey1];
            string primaryKey1 = item[Resources.field_PrimaryKey1Text];
            string primaryKey2 = item[Resources.field_PrimaryKey1FieldName];

            // EscapeDataString also escapes reserved characters such as '/', '?' and '&', so a
            // value that contains them stays one part of the link.
            string args = string.Format(Resources.cmd_RuntimeForNav2018orNewer, Uri.EscapeDataString(SqlServer), Uri.EscapeDataString(Company), Uri.EscapeDataString(primaryKey0), Uri.EscapeDataString(primaryKey1), Uri.EscapeDataString(primaryKey2), Uri.EscapeDataString(SqlDatabase));

            Process p = new Process();
            if (string.IsNullOrEmpty(tpNavPath))
            {
                p.StartInfo.FileName = args;
            }
            else
            {
                p.StartInfo.FileName = tpNavPath;
                p.StartInfo.Arguments = args;
            }
            p.StartInfo.UseShellExecute = true;
            p.Start();
        }
    }
    #endregion

    /// <summary>
    /// Disposing the components container also disposes the tray menu, tray icon, tooltip and
    /// hotkey component created with it in InitializeComponent.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the controls, menus, tray icon and hotkey component, and wires the event handlers of
    /// this class to them. Control names and texts come from the resource class. Layout is
    /// suspended while properties are set and resumed at the end. OpenButton starts as the
    /// AcceptButton and CloseButton is the CancelButton, until focus changes switch AcceptButton.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
        this.llFind = new Label();
        this.SearchButton = new Button();
        this.cboQuery = new ComboBox();
        this.lvwSearch = new ListView();
        this.statusStrip1 = new StatusStrip();
        this.tsResultCount = new ToolStripStatusLabel();
        this.pbLogo = new PictureBox();
        this.cboSearchType = new ComboBox();
        this.lbNavTable = new Label();
        this.lbSearch = new Label();
        this.OpenButton = new Button();
        this.CloseButton = new Button();
        this.menuStrip1 = new MenuStrip();
        this.MenuApp = new ToolStripMenuItem();
        this.ConfigureDBContextMenuItem = new ToolStripMenuItem();
        this.menuAppSeparator = new ToolStripSeparator();
        this.exitToolStripMenuItem = new ToolStripMenuItem();
        this.MenuSettings = new ToolStripMenuItem();
        this.SetHotkeyToolStripMenuItem = new ToolStripMenuItem();
        this.MenuHelp = new ToolStripMenuItem();
        this.SendFeedbackToolStripMenuItem = new ToolStripMenuItem();
        this.infoToolStripMenuItem = new ToolStripMenuItem();
        this.notifyContextMenu = new ContextMenuStrip(this.components);
        this.ShowMenuAppMenuItem = new ToolStripMenuItem();
        this.toolStripSeparator1 = new ToolStripSeparator();
        this.exitMenuAppToolStripMenuItem = new ToolStripMenuItem();
        this.notifyIcon1 = new NotifyIcon(this.components);
        this.toolTip1 = new ToolTip(this.components);
        this.globalHotkey = new HotkeyComponent(this.components);
        this.lblCompany = new Label();
        this.lnkCommunitySite = new LinkLabel();
        this.statusStrip1.SuspendLayout();
        ((ISupportInitialize)(this.pbLogo)).BeginInit();
        this.menuStrip1.SuspendLayout();
        this.notifyContextMenu.SuspendLayout();
        this.SuspendLayout();

        this.llFind.AutoSize = true;
        this.llFind.Location = new System.Drawing.Point(84, 102);
        this.llFind.Margin = new Padding(2, 0, 2, 0);
        this.llFind.Name = Resources.con_llFind;
        this.llFind.Size = new System.Drawing.Size(56, 13);
        this.llFind.TabIndex = 3;
        this.llFind.Text = Resources.con_pwFind;

        this.SearchButton.Location = new System.Drawing.Point(482, 113);
        this.SearchButton.Margin = new Padding(2);
        this.SearchButton.Name = Resources.con_FindButton;
        this.SearchButton.Size = new System.Drawing.Size(108, 36);
        this.SearchButton.TabIndex = 5;
        this.SearchButton.Text = Resources.lbl_FindNow;
        this.SearchButton.UseVisualStyleBackColor = true;
        this.SearchButton.Click += new EventHandler(this.SearchButton_Click);

        this.cboQuery.Font = new System.Drawing.Font(Resources.lbl_MicrosoftSansSerif, 12F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.cboQuery.FormattingEnabled = true;
        this.cboQuery.Location = new System.Drawing.Point(86, 117);
        this.cboQuery.Margin = new Padding(2);
        this.cboQuery.Name = Resources.nfrm_tbQuery;
        this.cboQuery.Size = new System.Drawing.Size(392, 28);
        this.cboQuery.TabIndex = 4;
        this.toolTip1.SetToolTip(this.cboQuery,
                                 Resources.hlp_findWand);
        this.cboQuery.SelectedIndexChanged += new EventHandler(this.cboQuery_SelectedIndexChanged);
        this.cboQuery.Enter += new EventHandler(this.cboQuery_Enter);
        this.cboQuery.KeyDown += new KeyEventHandler(this.cboQuery_KeyDown);
        this.cboQuery.KeyPress += new KeyPressEventHandler(this.cboQuery_KeyPress);
        this.cboQuery.Leave += new EventHandler(this.cboQuery_Leave);

        this.lvwSearch.AllowColumnReorder = true;
        this.lvwSearch.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        this.lvwSearch.FullRowSelect = true;
        this.lvwSearch.GridLines = true;
        this.lvwSearch.Location = new System.Drawing.Point(86, 191);
        this.lvwSearch.Margin = new Padding(2);
        this.lvwSearch.MultiSelect = false;
        this.lvwSearch.Name = Resources.con_RecentListView;
        this.lvwSearch.Size = new System.Drawing.Size(676, 233);
        this.lvwSearch.TabIndex = 8;
        this.lvwSearch.UseCompatibleStateImageBehavior = false;
        this.lvwSearch.View = View.Details;
        this.lvwSearch.DoubleClick += new EventHandler(this.lvwSearch_DoubleClick);
        this.lvwSearch.Enter += new EventHandler(this.lvwSearch_Enter);
        this.lvwSearch.Leave += new EventHandler(this.lvwSearch_Leave);

        this.statusStrip1.Items.AddRange(new ToolStripItem[] {
        this.tsResultCount});
        this.statusStrip1.Location = new System.Drawing.Point(0, 491);
        this.statusStrip1.Name = Resources.con_StatusBar;
        this.statusStrip1.Padding = new Padding(1, 0, 9, 0);
        this.statusStrip1.Size = new System.Drawing.Size(775, 22);
        this.statusStrip1.TabIndex = 11;
        this.statusStrip1.Text = Resources.con_StatusBar;

        this.tsResultCount.BackColor = SystemColors.Control;
        this.tsResultCount.Name = Resources.nfrm_lblResultCount;
        this.tsResultCount.Size = new System.Drawing.Size(0, 17);

        this.pbLogo.Image = ((Image)(resources.GetObject(Resources.img_Navfinder_Logo)));
        this.pbLogo.Location = new System.Drawing.Point(12, 62);
        this.pbLogo.Name = Resources.img_pbTrack;
        this.pbLogo.Size = new System.Drawing.Size(64, 64);
        this.pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
        this.pbLogo.TabIndex = 6;
        this.pbLogo.TabStop = false;

        this.cboSearchType.DropDownStyle = ComboBoxStyle.DropDownList;
        this.cboSearchType.FormattingEnabled = true;
        this.cboSearchType.Location = new System.Drawing.Point(86, 78);
        this.cboSearchType.Name = Resources.con_nfrm_cbSearchType;
        this.cboSearchType.Size = new System.Drawing.Size(392, 21);
        this.cboSearchType.Sorted = true;
        this.cboSearchType.TabIndex = 1;
        this.toolTip1.SetToolTip(this.cboSearchType, Resources.bni_lbSearchType);
        this.cboSearchType.DropDown += new EventHandler(this.cboSearchType_DropDown);

        this.lbNavTable.AutoSize = true;
        this.lbNavTable.Location = new System.Drawing.Point(84, 62);
        this.lbNavTable.Name = Resources.con_lbIntestazione;
        this.lbNavTable.Size = new System.Drawing.Size(45, 13);
        this.lbNavTable.TabIndex = 0;
        this.lbNavTable.Text = Resources.nfrm_lbNavTable;

        this.lbSearch.AutoSize = true;
        this.lbSearch.Location = new System.Drawing.Point(84, 176);
        this.lbSearch.Name = Resources.con_lbSearch;
        this.lbSearch.Size = new System.Drawing.Size(45, 13);
        this.lbSearch.TabIndex = 7;
        this.lbSearch.Text = Resources.con_titleRecent;

        this.OpenButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.OpenButton.Location = new System.Drawing.Point(553, 440);
        this.OpenButton.Name = Resources.pbCloseButton;
        this.OpenButton.Size = new System.Drawing.Size(102, 37);
        this.OpenButton.TabIndex = 9;
        this.OpenButton.Text = Resources.lbl_Open;
        this.OpenButton.UseVisualStyleBackColor = true;
        this.OpenButton.Click += new EventHandler(this.OpenButton_Click);

        this.CloseButton.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
        this.CloseButton.DialogResult = DialogResult.Cancel;
        this.CloseButton.Location = new System.Drawing.Point(661, 440);
        this.CloseButton.Name = Resources.nfrm_ofd_btnCheck;
        this.CloseButton.Size = new System.Drawing.Size(102, 37);
        this.CloseButton.TabIndex = 10;
        this.CloseButton.Text = Resources.lbl_Setup;
        this.CloseButton.UseVisualStyleBackColor = true;
        this.CloseButton.Click += new EventHandler(this.CloseButton_Click);

        this.menuStrip1.Items.AddRange(new ToolStripItem[] {
        this.MenuApp,
        this.MenuSettings,
        this.MenuHelp});
        this.menuStrip1.Location = new System.Drawing.Point(0, 0);
        this.menuStrip1.Name = Resources.con_nfrm_menuStrip1;
        this.menuStrip1.Size = new System.Drawing.Size(775, 24);
        this.menuStrip1.TabIndex = 10;
        this.menuStrip1.Text = Resources.con_nfrm_menuStrip1;

        this.MenuApp.DropDownItems.AddRange(new ToolStripItem[] {
        this.ConfigureDBContextMenuItem,
        this.menuAppSeparator,
        this.exitToolStripMenuItem});
        this.MenuApp.Name = Resources.pw_MenuStrip;
        this.MenuApp.Size = new System.Drawing.Size(37, 20);
        this.MenuApp.Text = Resources.con_lblMenu_Service;

        this.ConfigureDBContextMenuItem.Name = Resources.con_MenuConfigureNavFinder;
        this.ConfigureDBContextMenuItem.Size = new System.Drawing.Size(163, 22);
        this.ConfigureDBContextMenuItem.Text = Resources.lbl_SelectDb;
        this.ConfigureDBContextMenuItem.Click += new EventHandler(this.ConfigureDBContextMenuItem_Click);

        this.menuAppSeparator.Name = Resources.con_MenuShowNavFinderService;
        this.menuAppSeparator.Size = new System.Drawing.Size(160, 6);

        this.exitToolStripMenuItem.Name = Resources.con_pw_ExitMenuStripService;
        this.exitToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
        this.exitToolStripMenuItem.Text = Resources.nfrm_exitMenuAppToolStripMenuItem;
        this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);

        this.MenuSettings.DropDownItems.AddRange(new ToolStripItem[] {
        this.SetHotkeyToolStripMenuItem});
        this.MenuSettings.Name = Resources.con_SetHotkeyToolStripMenuItem;
        this.MenuSettings.Size = new System.Drawing.Size(48, 20);
        this.MenuSettings.Text = Resources.con_Setup;

        this.SetHotkeyToolStripMenuItem.Name = Resources.con_hlpRegisterWebinarMenuItem;
        this.SetHotkeyToolStripMenuItem.Size = new System.Drawing.Size(112, 22);
        this.SetHotkeyToolStripMenuItem.Text = Resources.lbl_SetHotKey;
        this.SetHotkeyToolStripMenuItem.Click += new EventHandler(this.SetHotkeyToolStripMenuItem_Click);

        this.MenuHelp.DropDownItems.AddRange(new ToolStripItem[] {
        this.SendFeedbackToolStripMenuItem,
        this.infoToolStripMenuItem});
        this.MenuHelp.Name = Resources.con_MenuHelp;
        this.MenuHelp.Size = new System.Drawing.Size(44, 20);
        this.MenuHelp.Text = Resources.con_Help;

        this.SendFeedbackToolStripMenuItem.Name = Resources.con_SendFeedbackToolStripMenuItem;
        this.SendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
        this.SendFeedbackToolStripMenuItem.Text = Resources.hlp_Feedback;
        this.SendFeedbackToolStripMenuItem.Click += new EventHandler(this.SendFeedbackToolStripMenuItem_Click);

        this.infoToolStripMenuItem.Name = Resources.con_infoToolStripMenuItem;
        this.infoToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
        this.infoToolStripMenuItem.Text = Resources.lbl_Info;
        this.infoToolStripMenuItem.Click += new EventHandler(this.infoToolStripMenuItem_Click);

        this.notifyContextMenu.Items.AddRange(new ToolStripItem[] {
        this.ShowMenuAppMenuItem,
        this.toolStripSeparator1,
        this.exitMenuAppToolStripMenuItem});
        this.notifyContextMenu.Name = Resources.nfrm_notifyContextMenu;
        this.notifyContextMenu.Size = new System.Drawing.Size(104, 54);
        this.notifyContextMenu.Opening += new CancelEventHandler(this.notifyContextMenu_Opening);

        this.ShowMenuAppMenuItem.Name = Resources.nfrm_ShowMenuAppMenuItem;
        this.ShowMenuAppMenuItem.Size = new System.Drawing.Size(103, 22);
        this.ShowMenuAppMenuItem.Text = Resources.con_PopoverMenuService;
        this.ShowMenuAppMenuItem.Click += new EventHandler(this.ShowMenuAppMenuItem_Click);

        this.toolStripSeparator1.Name = Resources.nfrm_toolStripSeparator1;
        this.toolStripSeparator1.Size = new System.Drawing.Size(100, 6);

        this.exitMenuAppToolStripMenuItem.Name = Resources.nfrm_exitMenuAppMenuItem;
        this.exitMenuAppToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
        this.exitMenuAppToolStripMenuItem.Text = Resources.exit_Text;
        this.exitMenuAppToolStripMenuItem.Click += new EventHandler(this.exitMenuAppToolStripMenuItem_Click);

        this.notifyIcon1.ContextMenuStrip = this.notifyContextMenu;
        this.notifyIcon1.Icon = ((Icon)(resources.GetObject(Resources.img_notificationnotificationNavFinderIcon)));
        this.notifyIcon1.Text = Resources.msg_notify;
        this.notifyIcon1.Visible = true;
        this.notifyIcon1.BalloonTipClicked += new EventHandler(this.notifyIcon1_BalloonTipClicked);
        this.notifyIcon1.MouseDoubleClick += new MouseEventHandler(this.notifyIcon1_MouseDoubleClick);

        this.toolTip1.ToolTipIcon = ToolTipIcon.Info;
        this.toolTip1.ToolTipTitle = Resources.msg_Hints;

        this.globalHotkey.SetKey(Keys.None);
        this.globalHotkey.SetModifiers(global::ModifierKeys.None);
        this.globalHotkey.AddHotkeyPressed(new EventHandler(this.globalHotkey_Pressed));

        this.lblCompany.AutoSize = true;
        this.lblCompany.Enabled = false;
        this.lblCompany.Font = new System.Drawing.Font(Resources.lbl_MicrosoftSansSerif, 8.25F, FontStyle.Italic, GraphicsUnit.Point, (byte)0);
        this.lblCompany.Location = new System.Drawing.Point(84, 147);
        this.lblCompany.Name = Resources.con_label5;
        this.lblCompany.Size = new System.Drawing.Size(101, 13);
        this.lblCompany.TabIndex = 6;
        this.lblCompany.Text = Resources.nfrm_opendNAVFindercLoud;

        this.lnkCommunitySite.AutoSize = true;
        this.lnkCommunitySite.Font = new System.Drawing.Font(Resources.lbl_MicrosoftSansSerif, 8.25F, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
        this.lnkCommunitySite.LinkColor = System.Drawing.SystemColors.HotTrack;
        this.lnkCommunitySite.Location = new System.Drawing.Point(484, 81);
        this.lnkCommunitySite.Name = Resources.con_llComputerName;
        this.lnkCommunitySite.Size = new System.Drawing.Size(96, 13);
        this.lnkCommunitySite.TabIndex = 2;
        this.lnkCommunitySite.TabStop = true;
        this.lnkCommunitySite.Text = Resources.lbl_NavFinderCommunity;
        this.lnkCommunitySite.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkCommunitySite_LinkClicked);

        this.AcceptButton = this.OpenButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.BackColor = SystemColors.Window;
        this.CancelButton = this.CloseButton;
        this.ClientSize = new System.Drawing.Size(775, 513);
        this.Controls.Add(this.lnkCommunitySite);
        this.Controls.Add(this.lblCompany);
        this.Controls.Add(this.CloseButton);
        this.Controls.Add(this.OpenButton);
        this.Controls.Add(this.lbSearch);
        this.Controls.Add(this.lbNavTable);
        this.Controls.Add(this.cboSearchType);
        this.Controls.Add(this.pbLogo);
        this.Controls.Add(this.statusStrip1);
        this.Controls.Add(this.menuStrip1);
        this.Controls.Add(this.lvwSearch);
        this.Controls.Add(this.cboQuery);
        this.Controls.Add(this.SearchButton);
        this.Controls.Add(this.llFind);
        this.HelpButton = true;
        this.Icon = ((Icon)(resources.GetObject(Resources.img_nfrm_Icon)));
        this.MainMenuStrip = this.menuStrip1;
        this.Name = Resources.nfrm_body;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = Resources.msg_NavFinder;
        this.FormClosing += new FormClosingEventHandler(this.MainForm_FormClosing);
        this.Load += new EventHandler(this.MainForm_Load);
        this.Shown += new EventHandler(this.MainForm_Shown);
        this.VisibleChanged += new EventHandler(this.MainForm_VisibleChanged);
        this.Resize += new EventHandler(this.MainForm_Resize);

        this.statusStrip1.ResumeLayout(false);
        this.statusStrip1.PerformLayout();
        ((ISupportInitialize)(this.pbLogo)).EndInit();
        this.menuStrip1.ResumeLayout(false);
        this.menuStrip1.PerformLayout();
        this.notifyContextMenu.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
