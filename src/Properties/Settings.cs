using System.Configuration;

namespace MyCalManager.Properties
{
    /// <summary>
    /// The user's settings: UserID is the default user that Window1 greets at start; -1 means none
    /// has been chosen yet. UserMessageBox saves it.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("-1")]
        public int UserID
        {
            get { return (int)this["UserID"]; }
            set { this["UserID"] = value; }
        }
    }
}
