using System;

namespace raldevan.ViewModel
{
    /// <summary>
    /// The program's settings file (cfg.dat in the settings folder), read when the main window
    /// loads.
    /// </summary>
    public class Config
    {
        private global::Common.Settings.Settings settings;

        /// <summary>
        /// Reads the settings file; while it is missing or unreadable every setting is unset.
        /// </summary>
        public void Load()
        {
            try
            {
                settings = new global::Common.Settings.Settings(Consts.ConfigFilePathname);
            }
            catch (Exception)
            {
                settings = null;
            }
        }

        /// <summary>
        /// The value of a setting, or null when it is unset.
        /// </summary>
        public string GetString(string key)
        {
            try
            {
                return settings.GetValueByKey(key);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
