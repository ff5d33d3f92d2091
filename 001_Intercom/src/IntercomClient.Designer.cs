using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using log4net;

namespace Intercom
{
    partial class IntercomClient
    {
        private static readonly ILog log;

        private System.ComponentModel.IContainer components;
        internal NotifyIcon trayIcon;

        internal MainConfig mainModel;
        private bool keepListening;
        private byte[] duplist;
        private object locker;
        private List<IPEndPoint> retryPackets;
        private HashSet<DateTime> dups;
        private DateTime TestProcessTime;
        private DateTime ListenWorkerTime;
        private bool repeatState;
        private Dictionary<string, Control> controlsByName;
        private Font controlFont;
        private DateTime lastControlUpdateLog;
        private string lastActiveRxLedTime;
        private string lastActiveTxLedTime;
        private List<int> byteBuffer;
        private readonly string machineName = Environment.MachineName;
        private UdpClient listener;
        internal readonly List<Form> openForms = new List<Form>();

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.trayIcon = new NotifyIcon(this.components);
            this.SuspendLayout();
            this.trayIcon.ContextMenu = new ContextMenu(new MenuItem[] { new TrayOpenMenuItem(this), new TrayActionMenuItem(this) });
            this.trayIcon.Icon = this.Icon;
            this.trayIcon.Text = "Intercom";
            this.trayIcon.Visible = true;
            this.ClientSize = new Size(400, 300);
            this.Name = "IntercomClient";
            this.Text = "Intercom";
            this.ResumeLayout(false);
        }

        private partial class TrayOpenMenuItem
        {
            private IntercomClient myui;

            /// <summary>
            /// Shows and restores the window.
            /// </summary>
            private void OnMenu(object sender, EventArgs e)
            {
                myui.Show();
                myui.WindowState = FormWindowState.Normal;
                myui.Activate();
            }
        }

        private partial class TrayActionMenuItem
        {
            private IntercomClient myui;

            /// <summary>
            /// Ends the program: its main window closes.
            /// </summary>
            private void OnMenu(object sender, EventArgs e)
            {
                myui.Close();
            }
        }
    }
}
