/*
 * Entry point: turns on visual styles, then runs an IntercomClient form until it closes.
 */
using System;
using System.Windows.Forms;

namespace Intercom
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new IntercomClient(true));
        }
    }
}
