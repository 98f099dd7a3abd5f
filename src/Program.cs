using System;
using System.Windows.Forms;

namespace PriveLix
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            frmNET40_W form = new frmNET40_W();
            if (args.Length > 0)
            {
                form.mIPAddress = args[0];
            }
            Application.Run(form);
        }
    }
}
