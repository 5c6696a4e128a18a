/*
 * Entry point that starts the message loop with the login form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace COPYTRADE
{
    internal static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmLs());
        }
    }
}
