namespace OutlookAddon.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public int NumPerPage
        {
            get { return ((int)(this["NumPerPage"])); }
            set { this["NumPerPage"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CredentialUserName
        {
            get { return ((string)(this["CredentialUserName"])); }
            set { this["CredentialUserName"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string CredentialPassword
        {
            get { return ((string)(this["CredentialPassword"])); }
            set { this["CredentialPassword"] = value; }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://archive.service.example/api")]
        public string ServiceUrl
        {
            get { return ((string)(this["ServiceUrl"])); }
        }
    }
}
