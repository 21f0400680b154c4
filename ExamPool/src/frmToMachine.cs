using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmToMachine : Form
    {
        public frmToMachine()
        {
            this.Text = "对话机器";
        }
    }
}
