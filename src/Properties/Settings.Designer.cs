namespace MultiLabUser.Properties
{
    /// <summary>
    /// User settings of the program; LangCode holds a FrameForm.LanguageId and is saved by
    /// FrameForm on closing.
    /// </summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public uint LangCode
        {
            get { return ((uint)(this["LangCode"])); }
            set { this["LangCode"] = value; }
        }
    }
}
