/*
 * Sets up configuration, logging, and visual styles, then shows the login dialog modally. The main
 * window runs only if login set IsLogin; otherwise Main returns and the process exits.
 */
using System;
using System.Windows.Forms;
using CYVEZO.Forms;

namespace CYVEZO
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            // The configuration fix goes first, before any code reads app settings.
            MonoConfig.Use();
            log4net.Config.XmlConfigurator.Configure();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Login login = new Login();
            login.ShowDialog();
            if (login.IsLogin)
            {
                Application.Run(new Main());
            }
        }
    }
}
