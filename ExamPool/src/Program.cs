using System;
using System.Windows.Forms;

namespace ExamPool
{
    static class Program
    {
        /// <summary>
        /// The start: the main window on the bank named by Sysdate.connStr.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
