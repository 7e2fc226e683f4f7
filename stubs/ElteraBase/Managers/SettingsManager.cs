// Stand-in for the maker's settings manager: the proxy settings, kept in a small file of the user's.
using System;
using System.IO;

namespace ElteraBase.Managers
{
    public class SettingsManager
    {
        public static SettingsManager SettingsManagerInstance { get; } = new SettingsManager();

        /// <summary>The file can be moved with the ELTERA_SETTINGS environment variable.</summary>
        private static string SettingsFile => Environment.GetEnvironmentVariable("ELTERA_SETTINGS")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Eltera", "settings.txt");

        private SettingsManager()
        {
            if (!File.Exists(SettingsFile))
            {
                return;
            }
            string[] lines = File.ReadAllLines(SettingsFile);
            UseProxy = lines.Length > 0 && bool.TryParse(lines[0], out bool useProxy) && useProxy;
            ProxyUrl = lines.Length > 1 ? lines[1] : string.Empty;
        }

        public bool UseProxy { get; set; }

        public string ProxyUrl { get; set; } = string.Empty;

        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            File.WriteAllLines(SettingsFile, new[] { UseProxy.ToString(), ProxyUrl ?? string.Empty });
        }
    }
}
