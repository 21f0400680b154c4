using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmBackup : Form
    {
        public frmBackup()
        {
            this.Text = "数据备份";
        }
    }
}
