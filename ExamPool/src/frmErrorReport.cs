/*
 * Collects a user's correction for one question and saves it as a ReportError record. The
 * constructor keeps the question id as text. Submit requires non-blank text in at least one of the
 * two boxes, then builds the record with both flags false and the remaining text fields empty. It
 * passes the record to ReportErrorService.AddReportError, thanks the user and closes. Cancel, or
 * Esc through CancelButton, closes without saving.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;

namespace ExamPool
{
    /// <summary>
    /// The user's report on one question: the answer they think is right and any other error.
    /// The page link's id gives the question's AllTestID as text.
    /// </summary>
    public class frmErrorReport : Form
    {
        private System.ComponentModel.IContainer components = null;
        private string alltestid;
        private Label lblRightAnswer;
        private TextBox txtRightAnswer;
        private Label lblOtherError;
        private TextBox txtOtherError;
        private Button btnSave;
        private Button btnCancel;

        public frmErrorReport(string alltestid)
        {
            InitializeComponent();
            this.alltestid = alltestid;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both boxes empty or whitespace only: warn and keep the form open. One filled box is
            // enough.
            if (txtRightAnswer.Text.Trim() == "" && txtOtherError.Text.Trim() == "")
            {
                MessageBox.Show("请填写正确答案或其他错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            ReportError report = new ReportError();
            // The id is parsed only on submit, so text such as "12a" throws a FormatException here
            // rather than when the form opens.
            report.AllTestID = int.Parse(alltestid);
            // Both texts are stored untrimmed; the trim is used only for the emptiness check, so
            // an answer of "  " is saved as "  " when the other box has text.
            report.RightAnswer = txtRightAnswer.Text;
            report.OtherError = txtOtherError.Text;
            report.Answer = "";
            report.IsReport = false;
            report.IsExport = false;
            report.OtherExtra = "";
            ReportErrorService.AddReportError(report);
            MessageBox.Show("感谢您的反馈！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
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
            this.lblRightAnswer = new Label();
            this.txtRightAnswer = new TextBox();
            this.lblOtherError = new Label();
            this.txtOtherError = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblRightAnswer.AutoSize = true;
            this.lblRightAnswer.Location = new Point(12, 15);
            this.lblRightAnswer.Name = "lblRightAnswer";
            this.lblRightAnswer.Text = "正确答案：";
            this.txtRightAnswer.Location = new Point(90, 12);
            this.txtRightAnswer.Name = "txtRightAnswer";
            this.txtRightAnswer.Size = new Size(280, 21);
            this.lblOtherError.AutoSize = true;
            this.lblOtherError.Location = new Point(12, 45);
            this.lblOtherError.Name = "lblOtherError";
            this.lblOtherError.Text = "其他错误：";
            this.txtOtherError.Location = new Point(90, 42);
            this.txtOtherError.Multiline = true;
            this.txtOtherError.Name = "txtOtherError";
            this.txtOtherError.ScrollBars = ScrollBars.Vertical;
            this.txtOtherError.Size = new Size(280, 100);
            this.btnSave.Location = new Point(214, 152);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "提交";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(295, 152);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(384, 190);
            this.Controls.Add(this.lblRightAnswer);
            this.Controls.Add(this.txtRightAnswer);
            this.Controls.Add(this.lblOtherError);
            this.Controls.Add(this.txtOtherError);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmErrorReport";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "试题纠错";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
