/*
 * Runs the main tool window. The constructor first sets up its buffers, duplicate tracking,
 * timestamps and control lookup. It then loads the settings, checks them, starts logging and
 * starts the listening worker. Any failure there is logged, not rethrown. WndProc watches for the
 * session-change message, logs its kind and logs out, then always passes the message to the base
 * form. Two tray menu items route Click to OnMenu and keep a reference to this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net;
using LanmeRia;
using IntercomCommon;
using IntercomClient;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using Newtonsoft.Json;
using DevComponents.DotNetBar;
using System.Net.Sockets;
using log4net;
using Intercom.NativeMessaging;


namespace Intercom
{
    // main tool form
    public partial class IntercomClient : BaseMetroForm, IWindowHost
    {
        /// <summary>
        /// Windows sends this message when a terminal-services session changes, for example on
        /// lock, unlock, logon or logoff, and WParam carries the kind of change.
        /// </summary>
        private const int WM_WTSSESSION_CHANGE = 0x02B1;

        public IntercomClient(bool visible)
        {
            this.mainModel = new MainConfig();
            keepListening = true;
            duplist = new byte[1024];
            locker = new object();
            retryPackets = new List<IPEndPoint>();
            dups = new HashSet<DateTime>();
            TestProcessTime = DateTime.Now;
            ListenWorkerTime = DateTime.Now;
            repeatState = true;
            // Control lookups by name ignore case under the current culture, so "Status" and
            // "status" reach the same entry.
            controlsByName = new Dictionary<string, Control>(StringComparer.CurrentCultureIgnoreCase);
            controlFont = new Font("DefaultFontFamily", 10f, FontStyle.Regular, GraphicsUnit.Point, 0);
            // Set 28 hours before now, so the value already lies more than a day in the past when
            // the form starts.
            lastControlUpdateLog = DateTime.Now.Subtract(new TimeSpan(28, 0, 0));

            lastActiveRxLedTime = string.Empty;
            lastActiveTxLedTime = string.Empty;

            InitializeComponent();              // Visual studio builder

            this.byteBuffer = new List<int>(2560);

            try
            {
                // This must be set before logging starts, because the StartLogging call below
                // reads AppServices.Host back as its host.
                AppServices.Host = this;
                // Replaces the default MainConfig built at the top of the constructor. If loading
                // throws, that default stays in place.
                mainModel = MainConfig.CoreLoad(true);
                string startpath = string.Empty;

                // Only a visible form gets "Intercom" as its start path. A hidden one passes an
                // empty string to logging.
                if (visible)
                {
                    startpath = "Intercom";
                }

                // Runs before StartLogging, which takes its trace level, log level and size limit
                // from mainModel.
                ValidateSettings();                        // protect from bogus settings

                Logging.StartLogging(
                    AppServices.Host,
                    "Intercom",
                    mainModel.TraceLevel,
                    mainModel.LogLevel,
                    mainModel.LogMaxMB,
                    LogSettingsSource.GetDisableLogging(),
                    startpath);

                StartListenWorker(false);
            }
            catch (Exception e)
            {
                log.ErrorFormat("Error staring ctor {0}", e.ToString());
            }
        }

        /// <summary>
        /// Runs once before the first instance is built, so every constructor and WndProc call has
        /// a logger.
        /// </summary>
        static IntercomClient()
        {
            log = Logging.GetMethodLogger();
        }

        protected override void WndProc(ref Message m)
        {
            try
            {                           
                // Read for every message, but only written to the session-change log line.
                int which = NativeMessageHost.GetProgramType();                // log which program we are to differentiate and save users needing to read log files   

                switch (m.Msg)
                {
                    case WM_WTSSESSION_CHANGE:
                        NativeMessageHost.WindowMessageKind sessionEvent = (NativeMessageHost.WindowMessageKind)m.WParam.ToInt32();
                        log.InfoFormat("Sleep mode {0} for {1},{2}", sessionEvent, which, machineName);

                        // Runs for every kind of session change, not only for one specific kind.
                        Logout();
                        break;
                }
            }
            catch (Exception e)
            {
                log.ErrorFormat("Even in Windows message handler exception is being raised.  Payment failure should resolve problem. {0}", e.ToString());
            }

            // Outside the try, so the base form handles every message even when the session
            // handling above threw.
            base.WndProc(ref m);
        }

        public bool IsMuted { get; set; }

        #region Constructors and Destructors

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The Font made in the constructor holds a GDI handle and is not part of the
                // components container, so it is disposed here.
                controlFont.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Menu Handlers
        private partial class TrayOpenMenuItem : System.Windows.Forms.MenuItem
        {
            public TrayOpenMenuItem(IntercomClient ui)
            {
                Text = "Open";
                Click += new EventHandler(OnMenu);
                myui = ui;
            }
        }

        private partial class TrayActionMenuItem : System.Windows.Forms.MenuItem
        {
            public TrayActionMenuItem(IntercomClient ui)
            {
                Text = "Exit";
                Click += new EventHandler(OnMenu);
                myui = ui;
            }
        }
        #endregion
    }
}
