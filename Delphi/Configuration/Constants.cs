/*
 * Reads and writes named string settings. Values saved for the user sit in a tab-separated text
 * file in the user's application data folder and take precedence over App.config appSettings. The
 * file is loaded into _userSettings on first access and kept in memory afterwards. SetSetting
 * changes that dictionary and then rewrites the whole file from it.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace Delphi.Configuration {
    /// <summary>
    /// The program's settings: the defaults come from the program's App.config, a value set here
    /// is kept for the user, in a file of the running program's own, to the next start.
    /// </summary>
    public static class Constants {
        private static Dictionary<string, string> _userSettings;

        private static string SettingsPath {
            get {
                // The file name is the entry assembly's name plus ".settings.txt", so an entry
                // assembly named Delphi uses Delphi.settings.txt; when there is no entry assembly,
                // this assembly's name is used.
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "ExpansionStats"),
                    (System.Reflection.Assembly.GetEntryAssembly() ?? typeof(Constants).Assembly).GetName().Name + ".settings.txt");
            }
        }

        private static Dictionary<string, string> UserSettings {
            get {
                if (null == _userSettings) {
                    _userSettings = new Dictionary<string, string>();
                    if (File.Exists(SettingsPath)) {
                        foreach (string line in File.ReadAllLines(SettingsPath)) {
                            int tab = line.IndexOf('\t');
                            // The line is split at its first tab, so a value may contain tabs;
                            // lines with no tab or an empty key are skipped, and a repeated key
                            // keeps its last value.
                            if (tab > 0) _userSettings[line.Substring(0, tab)] = line.Substring(tab + 1);
                        }
                    }
                }
                return _userSettings;
            }
        }

        public static string GetSetting(string name) {
            string value;
            if (UserSettings.TryGetValue(name, out value)) return value;
            // A user value counts even when it is empty; a name found in neither place yields "",
            // never null.
            return ConfigurationManager.AppSettings[name] ?? string.Empty;
        }

        public static void SetSetting(string name, string value) {
            // A null becomes "", which from then on hides the App.config value for that name.
            UserSettings[name] = value ?? string.Empty;
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsPath));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> pair in UserSettings) {
                lines.Add(pair.Key + "\t" + pair.Value);
            }
            File.WriteAllLines(SettingsPath, lines.ToArray());
        }
    }
}
