using System.CodeDom.Compiler;
using System.Configuration;
using System.Diagnostics;

namespace NavFinder.Properties
{
	[GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase
	{
		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());

		public static Settings Default
		{
			get
			{
				return Settings.defaultInstance;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string SqlServer
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071563)];
			}
			set
			{
				this[StringResolver.ResolveString(937071563)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		public int WindowWidth
		{
			get
			{
				return (int)this[StringResolver.ResolveString(937079175)];
			}
			set
			{
				this[StringResolver.ResolveString(937079175)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		public int WindowHeight
		{
			get
			{
				return (int)this[StringResolver.ResolveString(937079225)];
			}
			set
			{
				this[StringResolver.ResolveString(937079225)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string SqlDatabase
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071577)];
			}
			set
			{
				this[StringResolver.ResolveString(937071577)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string Company
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071438)];
			}
			set
			{
				this[StringResolver.ResolveString(937071438)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("Windows")]
		public string SqlAuthenticationType
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071549)];
			}
			set
			{
				this[StringResolver.ResolveString(937071549)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string SqlUserName
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071611)];
			}
			set
			{
				this[StringResolver.ResolveString(937071611)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string NavClientFolder
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071484)];
			}
			set
			{
				this[StringResolver.ResolveString(937071484)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool HotkeyAlt
		{
			get
			{
				return (bool)this[StringResolver.ResolveString(937070828)];
			}
			set
			{
				this[StringResolver.ResolveString(937070828)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool HotkeyControl
		{
			get
			{
				return (bool)this[StringResolver.ResolveString(937071364)];
			}
			set
			{
				this[StringResolver.ResolveString(937071364)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("True")]
		public bool HotkeyWin
		{
			get
			{
				return (bool)this[StringResolver.ResolveString(937071402)];
			}
			set
			{
				this[StringResolver.ResolveString(937071402)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("False")]
		public bool HotkeyShift
		{
			get
			{
				return (bool)this[StringResolver.ResolveString(937071416)];
			}
			set
			{
				this[StringResolver.ResolveString(937071416)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("S")]
		public string Hotkey
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937070847)];
			}
			set
			{
				this[StringResolver.ResolveString(937070847)] = value;
			}
		}

		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string SqlPassword
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071597)];
			}
			set
			{
				this[StringResolver.ResolveString(937071597)] = value;
			}
		}

		[DefaultSettingValue("RTC")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string NavClientType
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071506)];
			}
			set
			{
				this[StringResolver.ResolveString(937071506)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string LastQueryType
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071167)];
			}
			set
			{
				this[StringResolver.ResolveString(937071167)] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("")]
		public string LastQueryText
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071115)];
			}
			set
			{
				this[StringResolver.ResolveString(937071115)] = value;
			}
		}

		[DefaultSettingValue("")]
		[DebuggerNonUserCode]
		[UserScopedSetting]
		public string NavServerAddress
		{
			get
			{
				return (string)this[StringResolver.ResolveString(937071494)];
			}
			set
			{
				this[StringResolver.ResolveString(937071494)] = value;
			}
		}

		[DefaultSettingValue("False")]
		[UserScopedSetting]
		[DebuggerNonUserCode]
		public bool DetectNavClientFolder
		{
			get
			{
				return (bool)this[StringResolver.ResolveString(937079212)];
			}
			set
			{
				this[StringResolver.ResolveString(937079212)] = value;
			}
		}
	}
}
