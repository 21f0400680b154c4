/*
 * A modal notice with no logic of its own: the buttons' DialogResult values end ShowDialog with
 * Yes or No, Enter chooses Yes and Esc chooses No, and the caller acts on the result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// The trial notice. Yes (立即注册) makes the caller open frmRegister; No (继续试用) goes on.
    /// </summary>
    public class frmLimitedInfo : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblInfo;
        private Button btnRegister;
        private Button btnContinue;

        public frmLimitedInfo()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblInfo = new Label();
            this.btnRegister = new Button();
            this.btnContinue = new Button();
            this.SuspendLayout();
            this.lblInfo.Location = new Point(20, 20);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(300, 50);
            this.lblInfo.Text = "试用版只能查看部分内容，注册为正式版后可使用全部内容。";
            this.btnRegister.DialogResult = DialogResult.Yes;
            this.btnRegister.Location = new Point(80, 80);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(80, 25);
            this.btnRegister.Text = "立即注册";
            this.btnContinue.DialogResult = DialogResult.No;
            this.btnContinue.Location = new Point(180, 80);
            this.btnContinue.Name = "btnContinue";
            this.btnContinue.Size = new Size(80, 25);
            this.btnContinue.Text = "继续试用";
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnContinue;
            this.ClientSize = new Size(340, 120);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnContinue);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLimitedInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "提示";
            this.ResumeLayout(false);
        }
    }
}
