/*
 * Runs MainForm's message loop only when its constructor has not already disposed the form, as
 * happens when startup fails.
 */
using System;
using System.Windows.Forms;

namespace DownloadDVD
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MainForm form = new MainForm();
            if (!form.IsDisposed)
            {
                Application.Run(form);
            }
        }
    }
}
