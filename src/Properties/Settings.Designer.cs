namespace FlowPlayer.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
        }
        
        void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
            
        }
        
        void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
            
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoFileComboList1 {
            get {
                return ((string)(this["VideoFileComboList1"]));
            }
            set {
                this["VideoFileComboList1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoFileComboList2 {
            get {
                return ((string)(this["VideoFileComboList2"]));
            }
            set {
                this["VideoFileComboList2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoFileComboList3 {
            get {
                return ((string)(this["VideoFileComboList3"]));
            }
            set {
                this["VideoFileComboList3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoFileComboList4 {
            get {
                return ((string)(this["VideoFileComboList4"]));
            }
            set {
                this["VideoFileComboList4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string VideoFileComboList5 {
            get {
                return ((string)(this["VideoFileComboList5"]));
            }
            set {
                this["VideoFileComboList5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DataFileComboList1 {
            get {
                return ((string)(this["DataFileComboList1"]));
            }
            set {
                this["DataFileComboList1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DataFileComboList2 {
            get {
                return ((string)(this["DataFileComboList2"]));
            }
            set {
                this["DataFileComboList2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DataFileComboList3 {
            get {
                return ((string)(this["DataFileComboList3"]));
            }
            set {
                this["DataFileComboList3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DataFileComboList4 {
            get {
                return ((string)(this["DataFileComboList4"]));
            }
            set {
                this["DataFileComboList4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string DataFileComboList5 {
            get {
                return ((string)(this["DataFileComboList5"]));
            }
            set {
                this["DataFileComboList5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LanguageSelection {
            get {
                return ((string)(this["LanguageSelection"]));
            }
            set {
                this["LanguageSelection"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserName {
            get {
                return ((string)(this["UserName"]));
            }
            set {
                this["UserName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string LicenceCode {
            get {
                return ((string)(this["LicenceCode"]));
            }
            set {
                this["LicenceCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserCompany {
            get {
                return ((string)(this["UserCompany"]));
            }
            set {
                this["UserCompany"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserEMail {
            get {
                return ((string)(this["UserEMail"]));
            }
            set {
                this["UserEMail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserStreet {
            get {
                return ((string)(this["UserStreet"]));
            }
            set {
                this["UserStreet"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserStreetNr {
            get {
                return ((string)(this["UserStreetNr"]));
            }
            set {
                this["UserStreetNr"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserPostalCode {
            get {
                return ((string)(this["UserPostalCode"]));
            }
            set {
                this["UserPostalCode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string UserCity {
            get {
                return ((string)(this["UserCity"]));
            }
            set {
                this["UserCity"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SystemCode {
            get {
                return ((int)(this["SystemCode"]));
            }
            set {
                this["SystemCode"] = value;
            }
        }
    }
}
