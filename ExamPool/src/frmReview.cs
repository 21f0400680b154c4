/*
 * Lists every saved practice record, newest ReplyDate first and higher HistoryID first on ties.
 * Each item keeps its DataRow in Tag. Open or double-click reads that row back, and for a record
 * with a chapter id it expands that chapter in the main window's tree, shows its questions and
 * closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ExamPool.Sqlite;

namespace ExamPool
{
    /// <summary>
    /// 温习: the saved practice records, newest first; opening a chapter practice reopens that
    /// chapter in the main window.
    /// </summary>
    public class frmReview : Form
    {
        private FormMain main;
        private System.ComponentModel.IContainer components = null;
        private ListView lvHistory;
        private Button btnOpen;

        public frmReview(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            foreach (DataRow row in HistoryService.GetHistory(-1, "*", "1=1", "ReplyDate desc,HistoryID desc").Rows)
            {
                // Columns: caption, question count, correct count, score and reply time formatted
                // to the minute.
                ListViewItem li = new ListViewItem(new string[] { row["Caption"].ToString(), row["TestNum"].ToString(), row["RightTestNum"].ToString(), row["UserScore"].ToString(), string.Format("{0:yyyy-MM-dd HH:mm}", row["ReplyDate"]) });
                li.Tag = row;
                lvHistory.Items.Add(li);
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (lvHistory.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择一条练习记录", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow row = (DataRow)lvHistory.SelectedItems[0].Tag;
            // A null or 0 Cptid becomes 0; such records make Open do nothing, with no message, and
            // the form stays open.
            int cptid = row["Cptid"] is DBNull ? 0 : Convert.ToInt32(row["Cptid"]);
            if (cptid > 0)
            {
                // Both calls get the chapter id and 0; the tree is expanded before the questions
                // are shown.
                main.ExplandtvTree(cptid, 0);
                main.ShowExam(cptid, row["Caption"].ToString(), 0);
                this.Close();
            }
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
            this.lvHistory = new System.Windows.Forms.ListView();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvHistory
            // 
            this.lvHistory.Columns.Add("练习", 220);
            this.lvHistory.Columns.Add("题数", 60);
            this.lvHistory.Columns.Add("答对", 60);
            this.lvHistory.Columns.Add("得分", 60);
            this.lvHistory.Columns.Add("日期", 120);
            this.lvHistory.FullRowSelect = true;
            this.lvHistory.HideSelection = false;
            this.lvHistory.Location = new System.Drawing.Point(12, 12);
            this.lvHistory.MultiSelect = false;
            this.lvHistory.Name = "lvHistory";
            this.lvHistory.Size = new System.Drawing.Size(560, 300);
            this.lvHistory.View = System.Windows.Forms.View.Details;
            this.lvHistory.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(492, 322);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 25);
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // frmReview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 360);
            this.Controls.Add(this.lvHistory);
            this.Controls.Add(this.btnOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmReview";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "温故知新";
            this.ResumeLayout(false);

        }
    }
}
