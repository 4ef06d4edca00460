namespace ralviren.Properties
{
    /// <summary>
    /// Benutzereinstellungen des Programms; Save() schreibt sie in die user.config.
    /// The program's user settings; Save() writes them to user.config.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono schreibt Einstellungen, die noch ihren Vorgabewert haben, leer in die user.config;
        // einmal gesetzt, werden sie mit ihrem Wert gespeichert.
        // Mono writes settings that still hold their default value as empty values to
        // user.config; set once, they are saved with their value.
        public override void Save()
        {
            foreach (global::System.Configuration.SettingsProperty property in this.Properties)
            {
                this[property.Name] = this[property.Name];
            }
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool verifyCodedFile
        {
            get { return ((bool)(this["verifyCodedFile"])); }
            set { this["verifyCodedFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RememberFormData
        {
            get { return ((bool)(this["RememberFormData"])); }
            set { this["RememberFormData"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConsSrcFile
        {
            get { return ((string)(this["ConsSrcFile"])); }
            set { this["ConsSrcFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConsDstFile
        {
            get { return ((string)(this["ConsDstFile"])); }
            set { this["ConsDstFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ConsEncMethod
        {
            get { return ((string)(this["ConsEncMethod"])); }
            set { this["ConsEncMethod"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Security_CheckForUpdates
        {
            get { return ((bool)(this["Security_CheckForUpdates"])); }
            set { this["Security_CheckForUpdates"] = value; }
        }

        // Adresse, unter der der Update-Server die neueste Version nennt.
        // Address at which the update server answers the newest version.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8765/version")]
        public string Security_UpdateCheckURL
        {
            get { return ((string)(this["Security_UpdateCheckURL"])); }
            set { this["Security_UpdateCheckURL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("76")]
        public int CoDecBase64MaxChars
        {
            get { return ((int)(this["CoDecBase64MaxChars"])); }
            set { this["CoDecBase64MaxChars"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("default")]
        public string UI_Language
        {
            get { return ((string)(this["UI_Language"])); }
            set { this["UI_Language"] = value; }
        }
    }
}
