using System;
using System.Windows.Forms;

namespace DownloadDVD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            MainForm form = new MainForm();
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
