/*
 * Base class for tests that need isolated on-disk state. Each instance makes its own temporary
 * folder and points the local data location and the working folder at it. It also runs a WinForms
 * timer that closes and counts message boxes, and Pump drives the message loop that both depend
 * on.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intercom.Tests
{
    /// <summary>
    /// Gives each test its own local application data folder (and working folder) and closes the
    /// message boxes that the code under test shows, counting them.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        /// <summary>
        /// A new GUID per instance keeps each test's folder apart.
        /// </summary>
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "intercom-tests-" + Guid.NewGuid().ToString("N"));
        protected int MessageBoxes;
        /// <summary>
        /// A WinForms timer ticks only while this thread processes messages, either through Pump or
        /// through a modal box's own loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };

        protected TestFolder()
        {
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Folder);
            Environment.CurrentDirectory = Folder;
            closer.Tick += (s, e) =>
            {
                // At most one box is closed per tick; returning right after Close avoids going on
                // through OpenForms after it has changed.
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        MessageBoxes++;
                        f.Close();
                        return;
                    }
                }
            };
            closer.Start();
        }

        protected static int FreePort()
        {
            // Binding to port 0 lets the system choose a free loopback port. The port is released
            // on dispose, so another process could take it before the caller binds it.
            using (UdpClient probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
            }
        }

        /// <summary>
        /// Runs this thread's messages until done or the seconds are up.
        /// </summary>
        protected static bool Pump(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Every 20 ms it runs pending messages and rechecks. done is called once more after
            // the loop so that a success at the last moment still counts.
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        public void Dispose()
        {
            closer.Dispose();
            // The working folder is moved out of Folder before Folder and everything in it is
            // deleted.
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Folder, true);
        }
    }
}
