using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmErrorReport : Form
    {
        public frmErrorReport(string alltestid)
        {
            this.Text = "TODO";
        }
    }
}
