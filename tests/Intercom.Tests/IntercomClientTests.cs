/*
 * xUnit tests that start the real client against a settings file written for each test, then check
 * it through its log, its fields and its sockets. Start forces the test's own port into the
 * settings before construction; the first test shows that constructing the client loads and
 * validates them and starts logging and the listener. SessionClient exposes WndProc so a test can
 * hand the window a message directly. Log checks read the file while the client still has it open.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using IntercomClient;
using IntercomCommon;
using Microsoft.Win32;
using Newtonsoft.Json;
using Xunit;

namespace Intercom.Tests
{
    public class IntercomClientTests : TestFolder
    {
        /// <summary>
        /// The Windows message for a session change; its WParam carries a WindowMessageKind value.
        /// </summary>
        private const int WM_WTSSESSION_CHANGE = 0x02B1;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test calls FreePort afresh for its
        /// own port.
        /// </summary>
        private readonly int port = FreePort();

        private string LogFile
        {
            // Intercom\Intercom.log under Folder, the layout Logging.StartLogging uses for the app
            // name Intercom.
            get { return Path.Combine(Folder, "Intercom", "Intercom.log"); }
        }

        /// <summary>
        /// The client as the program starts it, on a settings file written for the test.
        /// </summary>
        private SessionClient Start(MainConfig settings)
        {
            // This overwrites any port the caller set, so tests never share a listener port.
            settings.ListenPort = port;
            Directory.CreateDirectory(Path.GetDirectoryName(MainConfig.SettingsPath));
            File.WriteAllText(MainConfig.SettingsPath, JsonConvert.SerializeObject(settings));
            return new SessionClient();
        }

        private string ReadLog()
        {
            // FileShare.ReadWrite lets this open the log while the appender still holds it open
            // for writing.
            using (FileStream stream = new FileStream(LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }

        private class SessionClient : global::Intercom.IntercomClient
        {
            public SessionClient() : base(true)
            {
            }

            public void Deliver(Message m)
            {
                // WndProc is protected; this lets a test dispatch a message synchronously, without
                // a message loop.
                WndProc(ref m);
            }
        }

        [Fact]
        public void StartLoadsTheSettingsReplacesABogusOneAndLogs()
        {
            using (SessionClient client = Start(new MainConfig { LogLevel = "DEBUG", LogMaxMB = 0 }))
            {
                Assert.Equal("DEBUG", client.mainModel.LogLevel);
                // LogMaxMB 0 is below 1, so it becomes the default 10, while DEBUG, a real level,
                // stays.
                Assert.Equal(10, client.mainModel.LogMaxMB);
                Assert.Same(client, AppServices.Host);
                Assert.Contains("Listener started on port " + port, ReadLog());
            }
        }

        [Fact]
        public void CoreLoadWritesTheDefaultsWhereThereIsNoSettingsFile()
        {
            MainConfig config = MainConfig.CoreLoad(true);
            Assert.Equal(new MainConfig().ListenPort, config.ListenPort);
            // Indented formatting writes a space after each colon, and this string expects it.
            Assert.Contains("\"LogLevel\": \"INFO\"", File.ReadAllText(MainConfig.SettingsPath));
        }

        [Fact]
        public void ValidateSettingsReplacesEachBogusValueAndKeepsTheRest()
        {
            using (SessionClient client = Start(new MainConfig()))
            {
                // Each value fails its check: LOUD is no level, LogLevel is null, 1025 is over
                // 1024 and 65536 is over 65535. Comparing the JSON checks all four defaults at
                // once.
                client.mainModel = new MainConfig { TraceLevel = "LOUD", LogLevel = null, LogMaxMB = 1025, ListenPort = 65536 };
                client.ValidateSettings();
                Assert.Equal(JsonConvert.SerializeObject(new MainConfig()), JsonConvert.SerializeObject(client.mainModel));
                // Boundary values that must survive: a lowercase level name, OFF, the 1024 limit
                // and the lowest port, 1.
                client.mainModel = new MainConfig { TraceLevel = "error", LogLevel = "OFF", LogMaxMB = 1024, ListenPort = 1 };
                client.ValidateSettings();
                Assert.Equal("OFF", client.mainModel.LogLevel);
                Assert.Equal("error", client.mainModel.TraceLevel);
                Assert.Equal(1024, client.mainModel.LogMaxMB);
                Assert.Equal(1, client.mainModel.ListenPort);
            }
        }

        [Fact]
        public void TheLogRollsAtTheSetSizeAndTheRegistrySwitchTurnsItOff()
        {
            using (Start(new MainConfig { LogMaxMB = 1 }))
            {
                log4net.ILog log = log4net.LogManager.GetLogger("roll");
                // 12000 lines of 100 characters, plus each line's date and level prefix, pass 1 MB
                // (1,048,576 bytes). The file therefore rolls at least once and leaves
                // Intercom.log.1.
                for (int i = 0; i < 12000; i++)
                {
                    log.Info(new string('x', 100));
                }
                Assert.True(File.Exists(LogFile + ".1"));
            }
            File.Delete(LogFile);
            // A non-zero DisableLogging makes StartLogging set the threshold to Off without adding
            // appenders, so no log file is created.
            Registry.SetValue(LogSettingsSource.KeyName, "DisableLogging", 1);
            try
            {
                using (Start(new MainConfig()))
                {
                    log4net.LogManager.GetLogger("off").Error("not written");
                    Assert.False(File.Exists(LogFile));
                }
            }
            finally
            {
                // This removes the switch even when the test fails, so later tests log again.
                Registry.CurrentUser.OpenSubKey(@"Software\Intercom", true).DeleteValue("DisableLogging");
            }
        }

        [Fact]
        public void TheListenerAnswersAreYouThereAndLogsTheOtherDatagrams()
        {
            using (Start(new MainConfig()))
            using (UdpClient peer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                IPEndPoint target = new IPEndPoint(IPAddress.Loopback, port);
                // Receive gives up after 5 seconds instead of hanging if no answer comes.
                peer.Client.ReceiveTimeout = 5000;
                peer.Send(BitConverter.GetBytes((int)NetMsgType.AreYouThere), 4, target);
                IPEndPoint from = null;
                Assert.Equal((int)NetMsgType.I_Am_Here, BitConverter.ToInt32(peer.Receive(ref from), 0));

                byte[] chat = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(new ChatText { MessageText = "hello there" }));
                // The datagram layout the listener expects: four type bytes, then UTF-8 JSON.
                byte[] datagram = new byte[4 + chat.Length];
                BitConverter.GetBytes((int)NetMsgType.TextChat).CopyTo(datagram, 0);
                chat.CopyTo(datagram, 4);
                peer.Send(datagram, datagram.Length, target);
                // ListenStart is sent last, and the worker handles datagrams one at a time. Once
                // its line appears, the chat sent before it has already been logged.
                peer.Send(BitConverter.GetBytes((int)NetMsgType.ListenStart), 4, target);
                string sender = peer.Client.LocalEndPoint.ToString();
                Assert.True(Pump(() => ReadLog().Contains("ListenStart from " + sender), 5));
                Assert.Contains("Chat from " + sender + ": hello there", ReadLog());
            }
        }

        [Fact]
        public void ASessionChangeLogsOutAndReleasesThePort()
        {
            using (SessionClient client = Start(new MainConfig()))
            {
                // WParam 7 is SessionLock in WindowMessageKind.
                client.Deliver(Message.Create(client.Handle, WM_WTSSESSION_CHANGE, (IntPtr)7, IntPtr.Zero));
                Assert.Contains("Sleep mode SessionLock", ReadLog());
                Assert.Contains("logged out, port " + port + " released", ReadLog());
                // Binding throws if the listener still holds the port, so success here shows the
                // port was released.
                new UdpClient(port).Close();
            }
        }

        [Fact]
        public void TheTrayMenuOpensAndExits()
        {
            using (SessionClient client = Start(new MainConfig()))
            {
                client.Show();
                client.WindowState = FormWindowState.Minimized;
                // Item 0 opens the window and item 1 closes it, in the order InitializeComponent
                // adds them.
                client.trayIcon.ContextMenu.MenuItems[0].PerformClick();
                Assert.True(client.Visible);
                Assert.Equal(FormWindowState.Normal, client.WindowState);
                client.trayIcon.ContextMenu.MenuItems[1].PerformClick();
                // Closing a form that has been shown disposes it.
                Assert.True(client.IsDisposed);
            }
        }

        [Fact]
        public void AsWindowHostItShowsAndTracksForms()
        {
            using (SessionClient client = Start(new MainConfig()))
            using (Form form = new Form())
            {
                IWindowHost host = client;
                // Width 300 exceeds maxWidth 250, and sizeable false gives a fixed single border.
                host.ShowWindow(form, 300, false, false, 250, 200);
                Assert.True(form.Visible);
                Assert.Equal(250, form.Width);
                Assert.Equal(FormBorderStyle.FixedSingle, form.FormBorderStyle);
                Assert.False(form.MaximizeBox);
                Assert.Contains(form, client.openForms);
                // Closing raises FormClosed, and the handler TrackForm attached removes the form.
                form.Close();
                Assert.DoesNotContain(form, client.openForms);
                host.SetTopMost(true);
                Assert.True(client.TopMost);
                Assert.Same(client.Icon, host.GetIcon());
                Assert.Equal((int)FormWindowState.Normal, host.GetState());
            }
        }

        [Fact]
        public void TheFormsKeepTheHostTheyAreGiven()
        {
            using (SessionClient host = Start(new MainConfig()))
            using (PrimaryForm primary = new PrimaryForm(host))
            using (BaseMetroForm metro = new BaseMetroForm(host))
            {
                Assert.Same(host, primary.myParent);
                Assert.Same(host, metro.myParent);
                // The client is its own host.
                Assert.Same(host, host.myParent);
            }
        }
    }
}
