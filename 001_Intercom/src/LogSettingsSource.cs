using Microsoft.Win32;

namespace Intercom
{
    /// <summary>
    /// The logging switch kept in the program's registry key.
    /// </summary>
    public static class LogSettingsSource
    {
        internal const string KeyName = @"HKEY_CURRENT_USER\Software\Intercom";

        /// <summary>
        /// The key's DisableLogging value: not 0 turns logging off; absent means 0.
        /// </summary>
        public static int GetDisableLogging()
        {
            return (int)(Registry.GetValue(KeyName, "DisableLogging", 0) ?? 0);
        }
    }
}
