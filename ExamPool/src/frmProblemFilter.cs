using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmProblemFilter : Form
    {
        public frmProblemFilter(int cptid, string title, FormMain main)
        {
            this.Text = "试题过滤";
        }
    }
}
