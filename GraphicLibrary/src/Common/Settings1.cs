/*
 * Holds two user-scoped string settings, serial and sn, read and written through the settings
 * base's string indexer and reached through the one shared Default instance.
 */
namespace Common
{
    /// <summary>
    /// User settings of the card editor's licence: the serial and its blacklist mark.
    /// </summary>
    internal sealed partial class Settings1 : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Wrapped by Synchronized so that the single shared instance can be used from several
        /// threads; Default always returns this same object.
        /// </summary>
        private static Settings1 defaultInstance = ((Settings1)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings1())));

        public static Settings1 Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// User scoped, so a changed value is stored per user once Save is called; a value never
        /// set reads as an empty string, from the default attribute.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string serial
        {
            get { return ((string)(this["serial"])); }
            set { this["serial"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string sn
        {
            get { return ((string)(this["sn"])); }
            set { this["sn"] = value; }
        }
    }
}
