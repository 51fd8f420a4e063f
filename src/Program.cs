using System;
using System.Windows.Forms;

namespace NCD_Notify
{
    static class Program
    {
        /// <summary>
        /// Set by frmConnection when it closes after a good save, Minimize or an already saved
        /// config: Main then goes on to the notification window.
        /// </summary>
        public static bool OpenDetailFormOnClose = false;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmConnection());

            if (OpenDetailFormOnClose)
            {
                Application.Run(new frmDetail());
            }
        }
    }
}
