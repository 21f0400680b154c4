using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmReview : Form
    {
        public frmReview(FormMain main)
        {
            this.Text = "TODO";
        }
    }
}
