using System;
using System.IO;
using System.Windows.Forms;

namespace FSW
{
    internal static class Program
    {
        /// <summary>
        /// Runs the main window on the folder given as the first argument, or on the current
        /// folder.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.Run(new MainForm(Path.GetFullPath(args.Length > 0 ? args[0] : ".")));
        }
    }
}
