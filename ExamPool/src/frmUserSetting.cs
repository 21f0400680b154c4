using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ExamPool.Sqlite;

namespace ExamPool
{
    /// <summary>
    /// This bank's print and copy options, kept as "True"/"False" text in the usersetting row.
    /// The main window reads them the next time it loads.
    /// </summary>
    public class frmUserSetting : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox chkShowPrint;
        private CheckBox chkExamCopy;
        private Button btnSave;
        private Button btnCancel;

        public frmUserSetting()
        {
            InitializeComponent();
            DataRow row = SQLiteService.GetUserSetting();
            chkShowPrint.Checked = row["ShowPrint"].ToString() == "True";
            chkExamCopy.Checked = row["ExamCopy"].ToString() == "True";
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SQLiteService.UpdateField("UserSetting", "ShowPrint", chkShowPrint.Checked ? "True" : "False", "UserSettingID=1");
            SQLiteService.UpdateField("UserSetting", "ExamCopy", chkExamCopy.Checked ? "True" : "False", "UserSettingID=1");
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
            this.chkShowPrint = new CheckBox();
            this.chkExamCopy = new CheckBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.chkShowPrint.AutoSize = true;
            this.chkShowPrint.Location = new Point(20, 18);
            this.chkShowPrint.Name = "chkShowPrint";
            this.chkShowPrint.Text = "显示打印按钮";
            this.chkExamCopy.AutoSize = true;
            this.chkExamCopy.Location = new Point(20, 46);
            this.chkExamCopy.Name = "chkExamCopy";
            this.chkExamCopy.Text = "允许复制试题";
            this.btnSave.Location = new Point(44, 84);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnCancel.Location = new Point(125, 84);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 25);
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.AcceptButton = this.btnSave;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(220, 122);
            this.Controls.Add(this.chkShowPrint);
            this.Controls.Add(this.chkExamCopy);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmUserSetting";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "用户设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
