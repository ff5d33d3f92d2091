using System;
using System.Windows.Forms;

namespace LanmeRia.SelfUpdate
{
    static class Program
    {
        /// <summary>
        /// The self-updater: the program folder is the first argument, a flag the optional second.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.Run(new fMain(args));
        }
    }
}
