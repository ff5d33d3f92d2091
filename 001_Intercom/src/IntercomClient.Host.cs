/*
 * Runs the client's host side. Settings are checked against their allowed ranges, a UDP listener
 * thread answers and logs peer datagrams, and the window registers for session-change messages.
 * StartListenWorker binds the port and hands the socket to a background thread. Logout clears
 * keepListening before closing that socket, so the blocked Receive fails quietly and the loop
 * ends. ShowWindow and TrackForm size and show other forms, and keep openForms current until each
 * form closes.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using IntercomCommon;
using Intercom.NativeMessaging;
using log4net;
using log4net.Core;
using Newtonsoft.Json;

namespace Intercom
{
    partial class IntercomClient
    {
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            try
            {
                // This runs after base, so Handle already exists. Where the platform lacks the
                // wtsapi32 call it throws; the catch logs a warning and window creation still
                // succeeds.
                NativeMessageHost.RegisterSessionNotification(Handle);
            }
            catch (Exception ex)
            {
                log.WarnFormat("No session notifications on this platform: {0}", ex.Message);
            }
        }

        /// <summary>
        /// Replaces each bogus setting with its default: a level name that is not a level, a log size
        /// outside 1 to 1024 MB, a port outside 1 to 65535.
        /// </summary>
        internal void ValidateSettings()
        {
            MainConfig defaults = new MainConfig();
            LevelMap levels = LogManager.GetRepository().LevelMap;
            // LevelMap returns null for a name it does not know, such as "LOUD". The lookup
            // ignores case, so "error" is kept.
            if (mainModel.TraceLevel == null || levels[mainModel.TraceLevel] == null)
            {
                mainModel.TraceLevel = defaults.TraceLevel;
            }
            if (mainModel.LogLevel == null || levels[mainModel.LogLevel] == null)
            {
                mainModel.LogLevel = defaults.LogLevel;
            }
            if (mainModel.LogMaxMB < 1 || mainModel.LogMaxMB > 1024)
            {
                mainModel.LogMaxMB = defaults.LogMaxMB;
            }
            // MinPort is 0, so the accepted range is 1 to 65535; 0 or 65536 falls back to the
            // default 11000.
            if (mainModel.ListenPort <= IPEndPoint.MinPort || mainModel.ListenPort > IPEndPoint.MaxPort)
            {
                mainModel.ListenPort = defaults.ListenPort;
            }
        }

        /// <summary>
        /// Binds the configured port and, on a background thread, answers and logs each datagram
        /// while keepListening.
        /// </summary>
        private void StartListenWorker(bool restart)
        {
            // Binding throws a SocketException if another socket already holds the port.
            listener = new UdpClient(mainModel.ListenPort);
            keepListening = true;
            log.InfoFormat("Listener {0} on port {1}", restart ? "restarted" : "started", mainModel.ListenPort);
            // The socket goes in as thread state, so the worker keeps its own reference after
            // Logout sets the field to null.
            new Thread(ListenWorker) { IsBackground = true, Name = "ListenWorker" }.Start(listener);
        }

        private void ListenWorker(object state)
        {
            UdpClient udp = (UdpClient)state;
            IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            while (keepListening)
            {
                try
                {
                    byte[] data = udp.Receive(ref sender);
                    // The first four bytes, in machine byte order, give the message type. A
                    // datagram shorter than four bytes throws here and is logged below as a
                    // listener error.
                    NetMsgType type = (NetMsgType)BitConverter.ToInt32(data, 0);
                    switch (type)
                    {
                        case NetMsgType.AreYouThere:
                            udp.Send(BitConverter.GetBytes((int)NetMsgType.I_Am_Here), 4, sender);
                            log.InfoFormat("{0} from {1} answered", type, sender);
                            break;
                        case NetMsgType.TextChat:
                            // Everything after the four type bytes is read as UTF-8 JSON for a
                            // ChatText.
                            ChatText chat = JsonConvert.DeserializeObject<ChatText>(Encoding.UTF8.GetString(data, 4, data.Length - 4));
                            log.InfoFormat("Chat from {0}: {1}", sender, chat.MessageText);
                            break;
                        default:
                            // A type number with no enum member is logged as the bare number.
                            log.InfoFormat("{0} from {1}", type, sender);
                            break;
                    }
                }
                catch (Exception e)
                {
                    // Once Logout closes the socket, Receive throws. The cleared flag keeps that
                    // from being logged as an error, and the loop then exits.
                    if (keepListening)
                    {
                        log.ErrorFormat("Listener error {0}", e.Message);
                    }
                }
            }
            log.Info("Listener stopped");
        }

        /// <summary>
        /// Signs this client off the network: the listener stops and its port is released.
        /// </summary>
        private void Logout()
        {
            // This must come before Close: clearing the flag first makes the worker's resulting
            // exception silent and ends its loop.
            keepListening = false;
            if (listener != null)
            {
                listener.Close();
                listener = null;
            }
            log.InfoFormat("{0} logged out, port {1} released", machineName, mainModel.ListenPort);
        }

        public void ShowWindow(Form form, int width, bool sizeable = true, bool maximizeFormEnable = true, int maxWidth = 600, int maxHeight = 400)
        {
            form.FormBorderStyle = sizeable ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
            form.MaximizeBox = maximizeFormEnable;
            form.MaximumSize = new Size(maxWidth, maxHeight);
            // The width is clamped: 300 with maxWidth 250 gives 250. MaximumSize also caps the
            // height at maxHeight.
            form.Width = Math.Min(width, maxWidth);
            TrackForm(form);
            form.Show();
        }

        /// <summary>
        /// Keeps the form among the open forms until it closes.
        /// </summary>
        public void TrackForm(Form form)
        {
            openForms.Add(form);
            // The handler captures form, so each tracked form is removed when it closes. Tracking
            // the same form twice adds two entries and two handlers.
            form.FormClosed += (sender, e) => openForms.Remove(form);
        }

        public Icon GetIcon()
        {
            return Icon;
        }

        public void SetTopMost(bool value)
        {
            TopMost = value;
        }

        public int GetState()
        {
            // Normal gives 0, Minimized 1 and Maximized 2.
            return (int)WindowState;
        }
    }
}
