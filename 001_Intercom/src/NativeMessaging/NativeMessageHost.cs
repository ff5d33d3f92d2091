using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Intercom.NativeMessaging
{
    /// <summary>
    /// What the Windows messages that the client handles carry, and the session notifications it asks for.
    /// </summary>
    public static class NativeMessageHost
    {
        private static readonly string[] programs = { "Intercom", "SelfUpdate" };

        /// <summary>
        /// The session-change reasons that WM_WTSSESSION_CHANGE carries in WParam.
        /// </summary>
        public enum WindowMessageKind
        {
            ConsoleConnect = 1,
            ConsoleDisconnect = 2,
            RemoteConnect = 3,
            RemoteDisconnect = 4,
            SessionLogon = 5,
            SessionLogoff = 6,
            SessionLock = 7,
            SessionUnlock = 8,
            SessionRemoteControl = 9,
            SessionCreate = 10,
            SessionTerminate = 11,
        }

        /// <summary>
        /// Which of the project's programs is running: 0 the client, 1 the self-updater, -1 another.
        /// </summary>
        public static int GetProgramType()
        {
            Assembly entry = Assembly.GetEntryAssembly();
            return entry == null ? -1 : Array.IndexOf(programs, entry.GetName().Name);
        }

        /// <summary>
        /// Asks Windows to send the window WM_WTSSESSION_CHANGE for this session; throws where the
        /// platform has no such call.
        /// </summary>
        public static void RegisterSessionNotification(IntPtr hWnd)
        {
            WTSRegisterSessionNotification(hWnd, 0); // NOTIFY_FOR_THIS_SESSION
        }

        [DllImport("wtsapi32.dll")]
        private static extern bool WTSRegisterSessionNotification(IntPtr hWnd, int dwFlags);
    }
}
