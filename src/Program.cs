using System;
using System.Windows.Forms;

namespace PriviTo
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            App.pMainFrame = new MainFrame();
            Application.Run(App.pMainFrame);
        }
    }
}
