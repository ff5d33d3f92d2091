using System.IO;
using Newtonsoft.Json;

namespace Intercom
{
    /// <summary>
    /// The client's settings, kept as JSON in the user's local application data folder.
    /// </summary>
    public class MainConfig
    {
        public string TraceLevel = "WARN";
        public string LogLevel = "INFO";
        public int LogMaxMB = 10;
        public int ListenPort = 11000;

        internal static string SettingsPath
        {
            get { return Path.Combine(Licensing.FileHelper.GetLocalAppDataFolder(), "Intercom", "settings.json"); }
        }

        /// <summary>
        /// Reads the settings file; where there is none, gives the defaults and, when writeDefaults,
        /// writes them to it.
        /// </summary>
        public static MainConfig CoreLoad(bool writeDefaults)
        {
            string path = SettingsPath;
            if (File.Exists(path))
            {
                return JsonConvert.DeserializeObject<MainConfig>(File.ReadAllText(path));
            }
            MainConfig config = new MainConfig();
            if (writeDefaults)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                File.WriteAllText(path, JsonConvert.SerializeObject(config, Formatting.Indented));
            }
            return config;
        }
    }
}
