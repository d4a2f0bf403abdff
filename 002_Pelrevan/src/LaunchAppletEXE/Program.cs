using System;
using System.Windows.Forms;

namespace LaunchAppletEXE
{
    static class Program
    {
        /// <summary>
        /// The launcher, which opens the applet for the chosen controllers.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LaunchApplet());
        }
    }
}
