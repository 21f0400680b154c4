/*
 * Browses the favourite questions by subject. The left list holds the subjects with their counts,
 * and the right list shows one page of ten questions for the chosen subject. curpage and pagecount
 * are the shared paging state: GoPage clamps into them, and LoadPage refills the list and the
 * label. Opening a question hands it to the main window and closes this form. Removing one
 * rebuilds the subjects so that counts, selection and page stay consistent. ListPage, SelectedRow
 * and OpenQuestion are static, so they need no instance of this form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;

namespace ExamPool
{
    /// <summary>
    /// 我的收藏: the collected questions by subject, a page at a time; opens one in the main
    /// window or removes it from the favourites.
    /// </summary>
    public class frmCollection : Form
    {
        private const int PageSize = 10;
        private FormMain main;
        private int curpage = 1;
        private int pagecount = 1;
        private System.ComponentModel.IContainer components = null;
        private ListBox lbSubject;
        private ListView lvExam;
        private Label lblPage;
        private Button btnFirst;
        private Button btnPrev;
        private Button btnNext;
        private Button btnLast;
        private Button btnOpen;
        private Button btnRemove;

        public frmCollection(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            LoadSubjects();
        }

        /// <summary>
        /// Fills the subject list, each with its number of favourites. The chosen subject stays
        /// chosen, on its page, while it still has favourites; else the first subject is shown.
        /// </summary>
        private void LoadSubjects()
        {
            // The old selection is read before Clear, because clearing the list drops it.
            string old = lbSubject.SelectedItem == null ? null : ((DataItem)lbSubject.SelectedItem).value;
            // The current page is saved because setting SelectedIndex below raises
            // SelectedIndexChanged, which resets curpage to 1.
            int page = curpage, sel = 0;
            lbSubject.Items.Clear();
            foreach (DataRow row in SQLiteService.CollectedSubject().Rows)
            {
                DataItem item = new DataItem();
                item.value = row["sbjid"].ToString();
                item.text = row["subject"] + " (" + SQLiteService.RecordCount("alltest", "isfav='TRUE' and sbjid=" + item.value) + ")";
                // Count is read before Add, so sel is the index this item is about to take; if the
                // old subject is gone, sel stays 0.
                if (item.value == old)
                    sel = lbSubject.Items.Count;
                lbSubject.Items.Add(item);
            }
            if (lbSubject.Items.Count > 0)
                lbSubject.SelectedIndex = sel;
            // The saved page is restored only when the old subject is selected again, and ListPage
            // pulls back a page now past the end. Example: on page 3 of 3, removing the only
            // favourite there leaves 2 pages, so curpage becomes 2.
            curpage = lbSubject.SelectedItem != null && ((DataItem)lbSubject.SelectedItem).value == old ? page : 1;
            LoadPage();
        }

        /// <summary>
        /// Shows page curpage of the chosen subject's favourites.
        /// </summary>
        private void LoadPage()
        {
            lvExam.Items.Clear();
            if (lbSubject.SelectedItem != null)
                pagecount = ListPage(lvExam, SQLiteService.CollectionPaging, "isfav='TRUE' and sbjid=" + ((DataItem)lbSubject.SelectedItem).value, ref curpage);
            else
                curpage = pagecount = 1;
            lblPage.Text = "第 " + curpage + "/" + pagecount + " 页";
        }

        /// <summary>
        /// count receives the total number of matching rows, which ListPage turns into the page
        /// count.
        /// </summary>
        internal delegate DataTable Paging(int curpage, int pagesize, string whr, string ord, out int count);

        /// <summary>
        /// Lists in lv page curpage of the questions that paging finds for whr, a page past the last
        /// showing the last, and returns the page count. frmProblemSearch lists its hits the same way.
        /// </summary>
        internal static int ListPage(ListView lv, Paging paging, string whr, ref int curpage)
        {
            int count;
            DataTable dt = paging(curpage, PageSize, whr, "alltestid", out count);
            // This is ceiling division with a floor of one page: 0 rows give 1 page, 10 give 1,
            // and 11 give 2.
            int pagecount = Math.Max(1, (count + PageSize - 1) / PageSize);
            if (curpage > pagecount)
            {
                curpage = pagecount;
                // The first query asked for a page past the end, so it runs again for the last
                // page.
                dt = paging(curpage, PageSize, whr, "alltestid", out count);
            }
            foreach (DataRow row in dt.Rows)
            {
                ListViewItem li = new ListViewItem(new string[] { row["title"].ToString(), row["style"].ToString() });
                // The whole row is kept in Tag, so SelectedRow and OpenQuestion need no further
                // lookup.
                li.Tag = row;
                lv.Items.Add(li);
            }
            return pagecount;
        }

        private void GoPage(int page)
        {
            // Clamping keeps Prev on page 1 and Next on the last page in range; for example, Next
            // on page 4 of 4 just reloads page 4.
            curpage = Math.Max(1, Math.Min(page, pagecount));
            LoadPage();
        }

        private void lbSubject_SelectedIndexChanged(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The chosen question's row, or null after asking the user to choose one.
        /// </summary>
        internal static DataRow SelectedRow(ListView lv)
        {
            if (lv.SelectedItems.Count == 0)
            {
                MessageBox.Show("请先选择一道试题", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            return (DataRow)lv.SelectedItems[0].Tag;
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedRow(lvExam);
            if (row == null)
                return;
            OpenQuestion(main, row);
            this.Close();
        }

        /// <summary>
        /// Opens the question of a paged row (alltestid, title, cptid) under its chapter in the
        /// main window, as a practice page of one. frmProblemSearch opens its hits the same way.
        /// </summary>
        internal static void OpenQuestion(FormMain main, DataRow row)
        {
            int cptid = Convert.ToInt32(row["cptid"]);
            DataRow chapter = SQLiteService.GetChapter(cptid);
            // The tree is expanded to the chapter before the question is shown, and the question's
            // title becomes the heading only when the chapter row is missing.
            main.ExplandtvTree(cptid, 0);
            main.ShowExam(cptid, chapter == null ? row["title"].ToString() : chapter["chapter"].ToString(), Convert.ToInt32(row["alltestid"]));
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            DataRow row = SelectedRow(lvExam);
            if (row == null)
                return;
            SQLiteService.CancelCollect(Convert.ToInt32(row["alltestid"]));
            // Rebuilding the subjects, not just the page, refreshes the counts and drops a subject
            // that has no favourites left.
            LoadSubjects();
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
            this.lbSubject = new System.Windows.Forms.ListBox();
            this.lvExam = new System.Windows.Forms.ListView();
            this.lblPage = new System.Windows.Forms.Label();
            this.btnFirst = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbSubject
            // 
            this.lbSubject.Location = new System.Drawing.Point(12, 12);
            this.lbSubject.Name = "lbSubject";
            this.lbSubject.Size = new System.Drawing.Size(180, 340);
            this.lbSubject.SelectedIndexChanged += new System.EventHandler(this.lbSubject_SelectedIndexChanged);
            // 
            // lvExam
            // 
            this.lvExam.Columns.Add("试题", 330);
            this.lvExam.Columns.Add("题型", 90);
            this.lvExam.FullRowSelect = true;
            this.lvExam.HideSelection = false;
            this.lvExam.Location = new System.Drawing.Point(204, 12);
            this.lvExam.MultiSelect = false;
            this.lvExam.Name = "lvExam";
            this.lvExam.Size = new System.Drawing.Size(444, 300);
            this.lvExam.View = System.Windows.Forms.View.Details;
            this.lvExam.DoubleClick += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnFirst
            // 
            this.btnFirst.Location = new System.Drawing.Point(204, 322);
            this.btnFirst.Name = "btnFirst";
            this.btnFirst.Size = new System.Drawing.Size(60, 25);
            this.btnFirst.Text = "首页";
            this.btnFirst.Click += new System.EventHandler(this.btnFirst_Click);
            // 
            // btnPrev
            // 
            this.btnPrev.Location = new System.Drawing.Point(270, 322);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(60, 25);
            this.btnPrev.Text = "上一页";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(336, 322);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(60, 25);
            this.btnNext.Text = "下一页";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(402, 322);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(60, 25);
            this.btnLast.Text = "末页";
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // lblPage
            // 
            this.lblPage.Location = new System.Drawing.Point(470, 327);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(178, 20);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(482, 362);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(80, 25);
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Location = new System.Drawing.Point(568, 362);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(80, 25);
            this.btnRemove.Text = "取消收藏";
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // frmCollection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(660, 400);
            this.Controls.Add(this.lbSubject);
            this.Controls.Add(this.lvExam);
            this.Controls.Add(this.btnFirst);
            this.Controls.Add(this.btnPrev);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnLast);
            this.Controls.Add(this.lblPage);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnRemove);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCollection";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "我的收藏";
            this.ResumeLayout(false);

        }
    }
}
