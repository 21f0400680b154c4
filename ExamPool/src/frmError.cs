/*
 * Lists every error report, since the 1=1 filter matches all rows, and each item carries its
 * DataRow in Tag. Selecting an item copies its right answer and other error into the text boxes.
 * Save updates the report from the two boxes, and Delete removes it by ID after the user confirms.
 * Both then reload the list, which clears the boxes and the selection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;

namespace ExamPool
{
    /// <summary>
    /// The saved error reports. Selecting one puts its right answer and other error in the boxes
    /// below for editing; the row's other columns are written back unchanged.
    /// </summary>
    public class frmError : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvError;
        private Label lblRightAnswer;
        private TextBox txtRightAnswer;
        private Label lblOtherError;
        private TextBox txtOtherError;
        private Button btnSave;
        private Button btnDelete;
        private Button btnClose;

        public frmError()
        {
            InitializeComponent();
            LoadList();
        }

        private void LoadList()
        {
            lvError.Items.Clear();
            // The boxes are cleared here because reloading removes the selection, and the
            // selection handler returns early with nothing selected, so old text would otherwise
            // remain.
            txtRightAnswer.Text = txtOtherError.Text = "";
            foreach (DataRow row in SQLiteService.GetAllErrorReport("1=1").Rows)
            {
                ListViewItem item = new ListViewItem(new string[] { row["ReportErrorID"].ToString(), row["AllTestID"].ToString(), row["RightAnswer"].ToString(), row["OtherError"].ToString() });
                item.Tag = row;
                lvError.Items.Add(item);
            }
        }

        private void lvError_SelectedIndexChanged(object sender, EventArgs e)
        {
            // In a single-select ListView, moving the selection also raises this event for the
            // deselection, with an empty selection; that call is ignored.
            if (lvError.SelectedItems.Count == 0)
                return;
            DataRow row = (DataRow)lvError.SelectedItems[0].Tag;
            txtRightAnswer.Text = row["RightAnswer"].ToString();
            txtOtherError.Text = row["OtherError"].ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (lvError.SelectedItems.Count == 0)
                return;
            DataRow row = (DataRow)lvError.SelectedItems[0].Tag;
            ReportError report = new ReportError();
            // Every field is refilled because the update takes a whole ReportError.
            // Convert.ToBoolean must accept the IsReport and IsExport values or Save throws.
            report.ReportErrorID = Convert.ToInt32(row["ReportErrorID"]);
            report.AllTestID = Convert.ToInt32(row["AllTestID"]);
            report.Answer = row["Answer"].ToString();
            report.RightAnswer = txtRightAnswer.Text;
            report.OtherError = txtOtherError.Text;
            report.IsReport = Convert.ToBoolean(row["IsReport"]);
            report.IsExport = Convert.ToBoolean(row["IsExport"]);
            report.OtherExtra = row["OtherExtra"].ToString();
            ReportErrorService.UpdateReportError(report);
            LoadList();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lvError.SelectedItems.Count == 0)
                return;
            if (MessageBox.Show("确定要删除这条纠错记录吗？", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The first column's text is the ReportErrorID, so it is parsed back to an int rather
            // than read from the Tag row.
            ReportErrorService.Delete(int.Parse(lvError.SelectedItems[0].Text));
            LoadList();
        }

        private void btnClose_Click(object sender, EventArgs e)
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
            this.lvError = new ListView();
            this.lblRightAnswer = new Label();
            this.txtRightAnswer = new TextBox();
            this.lblOtherError = new Label();
            this.txtOtherError = new TextBox();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            this.lvError.Columns.Add("编号", 50);
            this.lvError.Columns.Add("试题编号", 70);
            this.lvError.Columns.Add("正确答案", 120);
            this.lvError.Columns.Add("其他错误", 230);
            this.lvError.FullRowSelect = true;
            this.lvError.GridLines = true;
            this.lvError.HideSelection = false;
            this.lvError.Location = new Point(12, 12);
            this.lvError.MultiSelect = false;
            this.lvError.Name = "lvError";
            this.lvError.Size = new Size(490, 200);
            this.lvError.View = View.Details;
            this.lvError.SelectedIndexChanged += new EventHandler(this.lvError_SelectedIndexChanged);
            this.lblRightAnswer.AutoSize = true;
            this.lblRightAnswer.Location = new Point(12, 225);
            this.lblRightAnswer.Name = "lblRightAnswer";
            this.lblRightAnswer.Text = "正确答案：";
            this.txtRightAnswer.Location = new Point(90, 222);
            this.txtRightAnswer.Name = "txtRightAnswer";
            this.txtRightAnswer.Size = new Size(412, 21);
            this.lblOtherError.AutoSize = true;
            this.lblOtherError.Location = new Point(12, 255);
            this.lblOtherError.Name = "lblOtherError";
            this.lblOtherError.Text = "其他错误：";
            this.txtOtherError.Location = new Point(90, 252);
            this.txtOtherError.Multiline = true;
            this.txtOtherError.Name = "txtOtherError";
            this.txtOtherError.ScrollBars = ScrollBars.Vertical;
            this.txtOtherError.Size = new Size(412, 70);
            this.btnSave.Location = new Point(265, 332);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 25);
            this.btnSave.Text = "保存";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnDelete.Location = new Point(346, 332);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 25);
            this.btnDelete.Text = "删除";
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnClose.Location = new Point(427, 332);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(75, 25);
            this.btnClose.Text = "关闭";
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(514, 369);
            this.Controls.Add(this.lvError);
            this.Controls.Add(this.lblRightAnswer);
            this.Controls.Add(this.txtRightAnswer);
            this.Controls.Add(this.lblOtherError);
            this.Controls.Add(this.txtOtherError);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmError";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "试题纠错记录";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
