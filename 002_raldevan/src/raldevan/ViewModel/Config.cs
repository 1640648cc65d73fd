using System;
using System.IO;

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
        /// Reads the settings file, first copying the shipped default into place when it is missing,
        /// as the recent-files list does; while it is unreadable every setting is unset.
        /// </summary>
        public void Load()
        {
            try
            {
                if (!File.Exists(Consts.ConfigFilePathname))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(Consts.ConfigFilePathname));
                    File.Copy(Path.Combine(AppContext.BaseDirectory, "Settings/cfg.dat"), Consts.ConfigFilePathname);
                }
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
