/*
 * Finds the questions whose title contains a keyword and shows them one page at a time. On
 * opening, every subject goes into the checkbox list and an empty 1/1 page is shown. Search stores
 * the trimmed keyword and fills the second list with the subjects that have hits among the checked
 * ids. Selecting one of those subjects resets to page 1 and loads that subject's hits. The
 * keyword, curpage and pagecount fields carry state between searching, paging and LoadPage. Rows
 * are listed and opened through frmCollection's helpers, and opening a question closes this form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;

namespace ExamPool
{
    /// <summary>
    /// 试题查找: finds the questions whose title holds a keyword, in the checked subjects (all
    /// when none is checked); lists the subjects with hits and the chosen subject's hits a page
    /// at a time, and opens one in the main window.
    /// </summary>
    public class frmProblemSearch : Form
    {
        private FormMain main;
        /// <summary>
        /// Holds the last searched keyword, so paging keeps using it even after the text box is
        /// edited.
        /// </summary>
        private string keyword = "";
        /// <summary>
        /// curpage and pagecount are 1-based, and they are reset to 1/1 when no subject is
        /// selected.
        /// </summary>
        private int curpage = 1;
        private int pagecount = 1;
        private System.ComponentModel.IContainer components = null;
        private Label lblKeyword;
        private TextBox txtKeyword;
        private Button btnSearch;
        private CheckedListBox clbSubject;
        private ListBox lbSubject;
        private ListView lvExam;
        private Label lblPage;
        private Button btnFirst;
        private Button btnPrev;
        private Button btnNext;
        private Button btnLast;
        private Button btnOpen;

        public frmProblemSearch(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            // No result subject is selected yet, so this LoadPage only clears the list and shows
            // page 1/1.
            AddSubjects(clbSubject, SQLiteService.GetAllSubjects(""));
            LoadPage();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (txtKeyword.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入要查找的关键字", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            keyword = txtKeyword.Text.Trim();
            lbSubject.Items.Clear();
            AddSubjects(lbSubject, SQLiteService.GetSearchedSubject(keyword, CheckedSubjects(clbSubject)));
            // Clear leaves no selection, so setting index 0 raises SelectedIndexChanged, which
            // loads page 1. With no hits, LoadPage is called directly to empty the list and reset
            // the label.
            if (lbSubject.Items.Count > 0)
                lbSubject.SelectedIndex = 0;
            else
                LoadPage();
        }

        /// <summary>
        /// Adds the subjects' rows (sbjid, subject) to lb. frmSimuExam lists its subjects the same way.
        /// </summary>
        internal static void AddSubjects(ListBox lb, DataTable subjects)
        {
            foreach (DataRow row in subjects.Rows)
            {
                DataItem item = new DataItem();
                // Every item is a DataItem, because CheckedSubjects and LoadPage cast the items
                // back to that type.
                item.value = row["sbjid"].ToString();
                item.text = row["subject"].ToString();
                lb.Items.Add(item);
            }
        }

        /// <summary>
        /// The checked subjects' ids, comma separated; "" when none is checked.
        /// </summary>
        internal static string CheckedSubjects(CheckedListBox clb)
        {
            List<string> ids = new List<string>();
            foreach (DataItem item in clb.CheckedItems)
                ids.Add(item.value);
            // Checked ids 3 and 7 give "3,7"; no checked items give "", which the search treats as
            // all subjects and frmSimuExam rejects.
            return string.Join(",", ids.ToArray());
        }

        /// <summary>
        /// Shows page curpage of the chosen subject's hits.
        /// </summary>
        private void LoadPage()
        {
            lvExam.Items.Clear();
            // The filter is built as SQL text: single quotes are doubled, so "it's" becomes
            // '%it''s%', and sbjid comes from the selected DataItem's value. curpage is passed by
            // ref, so the label shows whatever value ListPage leaves, together with the page count
            // it returns.
            if (lbSubject.SelectedItem != null)
                pagecount = frmCollection.ListPage(lvExam, SQLiteService.SearchedExamPaging, "title like '%" + keyword.Replace("'", "''") + "%' and sbjid=" + ((DataItem)lbSubject.SelectedItem).value, ref curpage);
            else
                curpage = pagecount = 1;
            lblPage.Text = "第 " + curpage + "/" + pagecount + " 页";
        }

        private void GoPage(int page)
        {
            // Clamps the page to 1..pagecount. With 4 pages, Next on page 4 asks for 5 and stays
            // on 4, and Prev on page 1 asks for 0 and stays on 1; the query still runs again.
            curpage = Math.Max(1, Math.Min(page, pagecount));
            LoadPage();
        }

        private void lbSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A newly chosen subject always starts at its first page.
            curpage = 1;
            LoadPage();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            GoPage(1);
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            GoPage(curpage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoPage(curpage + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            GoPage(pagecount);
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            // Also runs on a double-click in the list. With no selected row it returns silently
            // and the form stays open.
            DataRow row = frmCollection.SelectedRow(lvExam);
            if (row == null)
                return;
            frmCollection.OpenQuestion(main, row);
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
            this.lblKeyword = new System.Windows.Forms.Label();
            this.txtKeyword = new System.Windows.Forms.TextBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.clbSubject = new System.Windows.Forms.CheckedListBox();
            this.lbSubject = new System.Windows.Forms.ListBox();
            this.lvExam = new System.Windows.Forms.ListView();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKeyword
            // 
            this.lblKeyword.AutoSize = true;
            this.lblKeyword.Location = new System.Drawing.Point(12, 17);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Text = "关键字：";
            // 
            // txtKeyword
            // 
            this.txtKeyword.Location = new System.Drawing.Point(70, 13);
            this.txtKeyword.Name = "txtKeyword";
            this.txtKeyword.Size = new System.Drawing.Size(300, 21);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(380, 11);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(80, 25);
            this.btnSearch.Text = "查找";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // clbSubject
            // 
            this.clbSubject.CheckOnClick = true;
            this.clbSubject.Location = new System.Drawing.Point(12, 46);
            this.clbSubject.Name = "clbSubject";
            this.clbSubject.Size = new System.Drawing.Size(180, 148);
            // 
            // lbSubject
            // 
            this.lbSubject.Location = new System.Drawing.Point(12, 204);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(180, 184);
            this.lbSubject.SelectedIndexChanged += new System.EventHandler(this.lbSubject_SelectedIndexChanged);
            // 
            // lvExam
            // 
            this.lvExam.Columns.Add("试题", 330);
            this.lvExam.Columns.Add("题型", 90);
            this.lvExam.FullRowSelect = true;
            this.lvExam.HideSelection = false;
            this.lvExam.Location = new System.Drawing.Point(204, 46);
            this.lvExam.MultiSelect = false;
            this.lvExam.Name = "lvExam";
            this.lvExam.Size = new System.Drawing.Size(444, 300);
            this.lvExam.View = System.Windows.Forms.View.Details;
            this.lvExam.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(204, 356);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(60, 25);
            this.btnFirst.Text = "首页";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(270, 356);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(60, 25);
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(336, 356);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 25);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(402, 356);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(60, 25);
            this.btnLast.Text = "末页";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(470, 361);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(90, 20);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(568, 356);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 25);
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // frmProblemSearch
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.txtKeyword);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.clbSubject);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.lvExam);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnOpen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProblemSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "试题查找";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
