namespace braleto.pa.flickr.Properties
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
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ArchiveDirectory
        {
            get { return ((string)(this["ArchiveDirectory"])); }
            set { this["ArchiveDirectory"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TempFilesDirectory
        {
            get { return ((string)(this["TempFilesDirectory"])); }
            set { this["TempFilesDirectory"] = value; }
        }

        /// <summary>
        /// Minutes that an upload waits after a connection error.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public double WaitAfterConnError
        {
            get { return ((double)(this["WaitAfterConnError"])); }
            set { this["WaitAfterConnError"] = value; }
        }
    }
}
