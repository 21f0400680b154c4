/*
 * Edits the exam date in a dialog. The constructor shows the saved date, or today when the saved
 * text is empty. OK writes the picker's short-date text to the UserSetting row with ID 1 and
 * passes the same string to the main window before closing; Cancel closes without saving.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ExamPool.Sqlite;

namespace ExamPool
{
    /// <summary>
    /// Picks the exam date. It is saved as short-date text in usersetting.examdate, and the main
    /// window's countdown is set from the same text.
    /// </summary>
    public class frmDateTimeSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private FormMain main;
        private Label lblDate;
        private DateTimePicker dtpExamDate;
        private Button btnOK;
        private Button btnCancel;

        public frmDateTimeSetting(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            // No saved date shows today.
            DataRow row = SQLiteService.GetUserSetting();
            if (row["examdate"].ToString() != "")
                dtpExamDate.Value = DateTime.Parse(row["examdate"].ToString());
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string date = dtpExamDate.Value.ToShortDateString();
            SQLiteService.UpdateField("UserSetting", "examdate", date, "UserSettingID=1");
            // Passing the stored text keeps the countdown and the saved date identical.
            main.SetExamDate(date);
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
            this.lblDate = new Label();
            this.dtpExamDate = new DateTimePicker();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(12, 20);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "考试日期：";
            this.dtpExamDate.Format = DateTimePickerFormat.Short;
            this.dtpExamDate.Location = new Point(90, 16);
            this.dtpExamDate.Name = "dtpExamDate";
            this.dtpExamDate.Size = new Size(150, 21);
            this.btnOK.Location = new Point(84, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.Location = new Point(165, 56);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(260, 95);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpExamDate);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDateTimeSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "考试日期设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
