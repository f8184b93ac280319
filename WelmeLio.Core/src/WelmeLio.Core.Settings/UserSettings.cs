namespace WelmeLio.Core.Settings
{
    /// <summary>The current user's settings file.</summary>
    public class UserSettings : SettingStore
    {
        public UserSettings(string fileName) : base(fileName)
        {
        }
    }
}
