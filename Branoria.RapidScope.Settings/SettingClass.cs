/*
 * Base of a settings class that is saved to and restored from an INI file. The user's own file
 * lies under the application-data folder and is named after the settings class.
 */
using System;
using System.IO;

namespace Branoria.RapidScope.Settings {
    public abstract class SettingClass {
        public string SettingFilePathUser
            => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Branoria", "RapidScope", GetType().Name + ".ini");

        public abstract void SaveSettings(string settingFilePath);
        public abstract void RestoreSettings(string settingFilePath, bool fullRestore = true);
    }
}
