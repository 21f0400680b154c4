/*
 * At construction, builds the list of question banks by scanning the data folder for *.db files in
 * sorted order and reading each one's AppName, decrypted for display. Confirming, by button, Enter
 * or double-click, stores the chosen path in Sysdate.connStr. It then either reloads the existing
 * FormMain or creates a new one, shows it and hides this form. If the user closes this window
 * while a FormMain exists but is hidden, the whole application exits.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ExamPool.Common;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;

namespace ExamPool
{
    /// <summary>
    /// Lists the banks (*.db in data/ beside the program) by their AppName. Choosing one points
    /// Sysdate.connStr at it and shows the hidden FormMain again (or a new one); this form then
    /// hides itself and FormMain reuses it next time.
    /// </summary>
    public class FormDbSelect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTip;
        private ListBox lstDb;
        private Button btnOK;

        public FormDbSelect()
        {
            InitializeComponent();
            string[] files = Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "*.db");
            Array.Sort(files);
            foreach (string file in files)
            {
                try
                {
                    object name = SQLiteHelper.ExecuteScalar("Data Source=" + file, "select AppName from appinfo limit 1", CommandType.Text);
                    // ExecuteScalar gives null when appinfo has no row, so this check skips such a
                    // file without an exception.
                    if (name != null)
                    {
                        DataItem item = new DataItem();
                        item.value = file;
                        item.text = EncryptHelper.Decrypt(name.ToString());
                        this.lstDb.Items.Add(item);
                    }
                }
                catch (SQLiteException)
                {
                    // Not a bank: left out, as is a bank without its appinfo row that LoadData needs.
                }
            }
            if (this.lstDb.Items.Count > 0)
                this.lstDb.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DataItem item = this.lstDb.SelectedItem as DataItem;
            if (item == null)
            {
                MessageBox.Show("请选择题库", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            Sysdate.connStr = "Data Source=" + item.value;
            // The FormMain found among the open forms is reused, including one that is hidden;
            // null here makes the branch below create a new one.
            FormMain main = FindMain();
            if (main == null)
                main = new FormMain();  // its Load runs LoadData
            else
                main.LoadData();
            main.Show();
            this.Hide();
        }

        /// <summary>
        /// The X while the main window is hidden would leave the program with no window: end it.
        /// </summary>
        private void FormDbSelect_FormClosing(object sender, FormClosingEventArgs e)
        {
            FormMain main = FindMain();
            // Closes from code or shutdown, and a close while the main window is visible, leave
            // the program running as it is.
            if (e.CloseReason == CloseReason.UserClosing && main != null && !main.Visible)
                Application.Exit();
        }

        private static FormMain FindMain()
        {
            foreach (Form f in Application.OpenForms)
            {
                if (f is FormMain)
                    return (FormMain)f;
            }
            // Null means no FormMain is open yet, which leads btnOK_Click to build one.
            return null;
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
            this.lblTip = new Label();
            this.lstDb = new ListBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblTip.AutoSize = true;
            this.lblTip.Location = new Point(20, 15);
            this.lblTip.Name = "lblTip";
            this.lblTip.Text = "请选择题库：";
            this.lstDb.Location = new Point(20, 35);
            this.lstDb.Name = "lstDb";
            this.lstDb.Size = new Size(300, 184);
            this.lstDb.DoubleClick += new EventHandler(this.btnOK_Click);
            this.btnOK.Location = new Point(240, 230);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(340, 270);
            this.Controls.Add(this.lblTip);
            this.Controls.Add(this.lstDb);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FormDbSelect";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "选择题库";
            this.FormClosing += new FormClosingEventHandler(this.FormDbSelect_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
