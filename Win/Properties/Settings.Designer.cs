namespace Win.Properties {
    
    
    /// <summary>
    /// The card editor's user settings: the skin chosen and the last library update.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Caramel")]
        public string LookAndFeelSkinName {
            get {
                return ((string)(this["LookAndFeelSkinName"]));
            }
            set {
                this["LookAndFeelSkinName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Skin")]
        public global::DevExpress.LookAndFeel.LookAndFeelStyle LookAndFeelStyle {
            get {
                return ((global::DevExpress.LookAndFeel.LookAndFeelStyle)(this["LookAndFeelStyle"]));
            }
            set {
                this["LookAndFeelStyle"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool LookAndFeelUseWindowsXPTheme {
            get {
                return ((bool)(this["LookAndFeelUseWindowsXPTheme"]));
            }
            set {
                this["LookAndFeelUseWindowsXPTheme"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SkinMenuIndex {
            get {
                return ((int)(this["SkinMenuIndex"]));
            }
            set {
                this["SkinMenuIndex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2000-01-01")]
        public global::System.DateTime LastDownloadDate {
            get {
                return ((global::System.DateTime)(this["LastDownloadDate"]));
            }
            set {
                this["LastDownloadDate"] = value;
            }
        }
    }
}
