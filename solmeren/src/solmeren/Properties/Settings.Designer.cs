namespace solmeren.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGenerated]
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool b7z
        {
            get { return ((bool)(this["b7z"])); }
            set { this["b7z"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bAce
        {
            get { return ((bool)(this["bAce"])); }
            set { this["bAce"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bAlwaysShow
        {
            get { return ((bool)(this["bAlwaysShow"])); }
            set { this["bAlwaysShow"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool bArchSame
        {
            get { return ((bool)(this["bArchSame"])); }
            set { this["bArchSame"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bArj
        {
            get { return ((bool)(this["bArj"])); }
            set { this["bArj"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool bAutoload
        {
            get { return ((bool)(this["bAutoload"])); }
            set { this["bAutoload"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bCloseToTray
        {
            get { return ((bool)(this["bCloseToTray"])); }
            set { this["bCloseToTray"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool bDisplayThumbs
        {
            get { return ((bool)(this["bDisplayThumbs"])); }
            set { this["bDisplayThumbs"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bDisplayTitleFileExists
        {
            get { return ((bool)(this["bDisplayTitleFileExists"])); }
            set { this["bDisplayTitleFileExists"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bHideOnStart
        {
            get { return ((bool)(this["bHideOnStart"])); }
            set { this["bHideOnStart"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bLha
        {
            get { return ((bool)(this["bLha"])); }
            set { this["bLha"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool bPanelFullPAth
        {
            get { return ((bool)(this["bPanelFullPAth"])); }
            set { this["bPanelFullPAth"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool bRar
        {
            get { return ((bool)(this["bRar"])); }
            set { this["bRar"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool btvMainShowLine
        {
            get { return ((bool)(this["btvMainShowLine"])); }
            set { this["btvMainShowLine"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool btvMainShowPlusMinus
        {
            get { return ((bool)(this["btvMainShowPlusMinus"])); }
            set { this["btvMainShowPlusMinus"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool btvMainShowRootLine
        {
            get { return ((bool)(this["btvMainShowRootLine"])); }
            set { this["btvMainShowRootLine"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("True")]
        public bool btvMainShowToolTip
        {
            get { return ((bool)(this["btvMainShowToolTip"])); }
            set { this["btvMainShowToolTip"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bUseRegex
        {
            get { return ((bool)(this["bUseRegex"])); }
            set { this["bUseRegex"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool bZip
        {
            get { return ((bool)(this["bZip"])); }
            set { this["bZip"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("Red")]
        public global::System.Drawing.Color cTitleFileExists
        {
            get { return ((global::System.Drawing.Color)(this["cTitleFileExists"])); }
            set { this["cTitleFileExists"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("False")]
        public bool fAddTimeBackup
        {
            get { return ((bool)(this["fAddTimeBackup"])); }
            set { this["fAddTimeBackup"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("en-US")]
        public global::System.Globalization.CultureInfo language
        {
            get { return ((global::System.Globalization.CultureInfo)(this["language"])); }
            set { this["language"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string sDatabasepath
        {
            get { return ((string)(this["sDatabasepath"])); }
            set { this["sDatabasepath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" />")]
        public global::System.Collections.Specialized.StringCollection SearchUse
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["SearchUse"])); }
            set { this["SearchUse"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string str7zPath
        {
            get { return ((string)(this["str7zPath"])); }
            set { this["str7zPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strAcePath
        {
            get { return ((string)(this["strAcePath"])); }
            set { this["strAcePath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strArjPath
        {
            get { return ((string)(this["strArjPath"])); }
            set { this["strArjPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("Thumbnail View")]
        public string strDefaultView
        {
            get { return ((string)(this["strDefaultView"])); }
            set { this["strDefaultView"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strFBDPathScan
        {
            get { return ((string)(this["strFBDPathScan"])); }
            set { this["strFBDPathScan"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strLhaPath
        {
            get { return ((string)(this["strLhaPath"])); }
            set { this["strLhaPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strRarPath
        {
            get { return ((string)(this["strRarPath"])); }
            set { this["strRarPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string strZipPath
        {
            get { return ((string)(this["strZipPath"])); }
            set { this["strZipPath"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("4")]
        public int tbNumberColumns
        {
            get { return ((int)(this["tbNumberColumns"])); }
            set { this["tbNumberColumns"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("150")]
        public int tbThumbCurrentValue
        {
            get { return ((int)(this["tbThumbCurrentValue"])); }
            set { this["tbThumbCurrentValue"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("150")]
        public int tbThumbMax
        {
            get { return ((int)(this["tbThumbMax"])); }
            set { this["tbThumbMax"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("60")]
        public int tbThumbMin
        {
            get { return ((int)(this["tbThumbMin"])); }
            set { this["tbThumbMin"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("")]
        public string txtBackup
        {
            get { return ((string)(this["txtBackup"])); }
            set { this["txtBackup"] = value; }
        }

        [global::System.Configuration.UserScopedSetting]
        [global::System.Diagnostics.DebuggerNonUserCode]
        [global::System.Configuration.DefaultSettingValue("Book_Id ASC")]
        public string txtSort
        {
            get { return ((string)(this["txtSort"])); }
            set { this["txtSort"] = value; }
        }
    }
}
