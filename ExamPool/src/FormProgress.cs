/*
 * Shows one fixed text, set once in the constructor, centred in white on a blue 300 by 60
 * borderless window kept out of the taskbar.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// A small borderless window that shows one line of text while the main window works.
    /// </summary>
    public class FormProgress : Form
    {
        private Label lblText;

        public FormProgress(string text)
        {
            InitializeComponent();
            this.lblText.Text = text;
        }

        private void InitializeComponent()
        {
            this.lblText = new Label();
            this.SuspendLayout();
            this.lblText.Dock = DockStyle.Fill;
            this.lblText.TextAlign = ContentAlignment.MiddleCenter;
            this.lblText.ForeColor = Color.White;
            this.ClientSize = new Size(300, 60);
            this.Controls.Add(this.lblText);
            this.BackColor = Color.FromArgb(42, 155, 211);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.Name = "FormProgress";
            this.ResumeLayout(false);
        }
    }
}
