// Stand-in for ExamPoolUpdater.exe, the product's separate updater that ExamPool starts when
// the update check reports a newer version. It updates nothing: it only says it was started.
using System;
using System.Windows.Forms;

namespace ExamPoolUpdater
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            MessageBox.Show(
                "升级程序（替身）已启动，没有需要更新的内容。\r\n" +
                "The updater stand-in was started; there is nothing to update.",
                "ExamPoolUpdater", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
