/*
 * Shows the machine code from AppSetting and takes a serial. Register builds a query URL from the
 * decrypted SNRegUrl, adds the escaped serial, machine code and decrypted AppEName, and fetches it
 * with WebClient. Only the exact reply "1" counts as success: IsGP is set on every appinfo row,
 * the serial is saved to usersetting row 1, and the main window is given the full-edition caption
 * before HideChangeDb is called. The form then closes with DialogResult OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using ExamPool.Common;
using ExamPool.Sqlite;

namespace ExamPool
{
    /// <summary>
    /// Registration: shows this machine's code and sends the serial to the licence server at
    /// Decrypt(appinfo.SNRegUrl). Only its answer "1" makes this bank the full edition.
    /// </summary>
    public class frmRegister : Form
    {
        private System.ComponentModel.IContainer components = null;
        private FormMain main;
        private Label lblMacCode;
        private TextBox txtMacCode;
        private Label lblSerial;
        private TextBox txtSerial;
        private Button btnRegister;
        private Button btnCancel;

        public frmRegister(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            this.txtMacCode.Text = AppSetting.MacCode;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string sn = txtSerial.Text.Trim();
            if (sn.Length == 0)
            {
                MessageBox.Show("请输入注册码", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // Takes the first appinfo row; an empty table throws here instead of showing a
            // message.
            DataRow app = SQLiteService.GetData("select * from appinfo limit 1").Rows[0];
            string url = EncryptHelper.Decrypt(app["SNRegUrl"].ToString()) + String.Format("?sn={0}&jqm={1}&lx={2}&st=1",
                Uri.EscapeDataString(sn), Uri.EscapeDataString(AppSetting.MacCode), Uri.EscapeDataString(EncryptHelper.Decrypt(app["AppEName"].ToString())));
            string result;
            try
            {
                using (WebClient webclient = new WebClient())
                {
                    // Any exception, such as a network failure or a bad URL, is turned into an
                    // empty reply, which then counts as a failed registration.
                    result = webclient.DownloadString(url);
                }
            }
            catch (Exception)
            {
                result = "";
            }
            // The comparison is exact, so replies such as " 1" or "1\n" fail. A rejected serial
            // and a network error show the same message.
            if (!result.Equals("1"))
            {
                MessageBox.Show("注册失败，请检查注册码和网络连接", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The condition "1=1" updates every appinfo row, not just the one read above.
            SQLiteService.UpdateField("appinfo", "IsGP", "True", "1=1");
            SQLiteService.UpdateField("usersetting", "RegNum", sn, "UserSettingID=1");
            main.SetCaption(String.Format(AppSetting.MainFormTitleBarCaption, AppSetting.CourseName, "正式版"));
            main.HideChangeDb();
            MessageBox.Show("注册成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this.DialogResult = DialogResult.OK;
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
            this.lblMacCode = new Label();
            this.txtMacCode = new TextBox();
            this.lblSerial = new Label();
            this.txtSerial = new TextBox();
            this.btnRegister = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblMacCode.AutoSize = true;
            this.lblMacCode.Location = new Point(20, 23);
            this.lblMacCode.Name = "lblMacCode";
            this.lblMacCode.Text = "机器码：";
            this.txtMacCode.Location = new Point(80, 20);
            this.txtMacCode.Name = "txtMacCode";
            this.txtMacCode.ReadOnly = true;
            this.txtMacCode.TabStop = false;
            this.txtMacCode.Size = new Size(240, 21);
            this.lblSerial.AutoSize = true;
            this.lblSerial.Location = new Point(20, 58);
            this.lblSerial.Name = "lblSerial";
            this.lblSerial.Text = "注册码：";
            this.txtSerial.Location = new Point(80, 55);
            this.txtSerial.Name = "txtSerial";
            this.txtSerial.Size = new Size(240, 21);
            this.btnRegister.Location = new Point(150, 95);
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Size = new Size(80, 25);
            this.btnRegister.Text = "注册";
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(240, 95);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.btnCancel.Text = "取消";
            this.AcceptButton = this.btnRegister;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 135);
            this.Controls.Add(this.lblMacCode);
            this.Controls.Add(this.txtMacCode);
            this.Controls.Add(this.lblSerial);
            this.Controls.Add(this.txtSerial);
            this.Controls.Add(this.btnRegister);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "软件注册";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
