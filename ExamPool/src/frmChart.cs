using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// No control in the program opens this form yet; it holds only what its caller needs.
    /// </summary>
    public class frmChart : Form
    {
        public frmChart()
        {
            this.Text = "统计分析";
        }
    }
}
