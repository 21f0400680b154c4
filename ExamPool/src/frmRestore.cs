using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmRestore : Form
    {
        public frmRestore()
        {
            this.Text = "数据还原";
        }
    }
}
