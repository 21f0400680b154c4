using System;
using System.Windows.Forms;

namespace ExamPoolNotify
{
    static class Program
    {
        /// <summary>
        /// The notice pop-up, started by EPNL when a notice waits.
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
