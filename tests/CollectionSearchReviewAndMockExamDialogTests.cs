using System;
using System.Linq;
using System.Windows.Forms;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;
using Xunit;

namespace ExamPool.Tests
{
    /// <summary>
    /// Drives the collection, search, review and mock-exam dialogs against the sample bank. Each
    /// test starts from TestBank.Fresh.
    /// </summary>
    public class CollectionSearchReviewAndMockExamDialogTests
    {
        /// <summary>A main window on a fresh bank, its chapter tree loaded; sql prepares the bank.</summary>
        static FormMain Main(string sql)
        {
            // The bank is reset before sql runs, and the tree is loaded after it, so the tree
            // reflects the prepared rows.
            TestBank.Fresh();
            if (sql != null)
                SQLiteService.ExecuteNonQuery(sql);
            FormMain main = new FormMain();
            main.LoadData();
            return main;
        }

        static string SelectedChapter(FormMain main)
        {
            TreeNode n = Ui.Find<TreeView>(main, "tvleft").SelectedNode;
            // The node's Tag holds the chapter id as text; gives null when no node is selected.
            return n == null ? null : n.Tag.ToString();
        }

        static void Click(Form f, string name)
        {
            Ui.Find<Button>(f, name).PerformClick();
        }

        static string Page(Form f)
        {
            return Ui.Find<Label>(f, "lblPage").Text;
        }

        static int Rows(Form f, string name)
        {
            return Ui.Find<ListView>(f, name).Items.Count;
        }

        [Fact]
        public void CollectionListsFavouritesAndPages()
        {
            FormMain main = Main("update alltest set isfav='TRUE'");
            frmCollection f = new frmCollection(main);
            f.Show();
            // All 15 questions are favourites. At 10 rows per page that gives 2 pages, with 5 rows
            // on page 2.
            Assert.Equal("药学专业知识（一） (15)", Ui.Find<ListBox>(f, "lbSubject").Items[0].ToString());
            Assert.Equal(10, Rows(f, "lvExam"));
            Assert.Equal("第 1/2 页", Page(f));
            Click(f, "btnNext");
            Assert.Equal(5, Rows(f, "lvExam"));
            Assert.Equal("第 2/2 页", Page(f));
            Assert.Equal("综合分析选择题", Ui.Find<ListView>(f, "lvExam").Items[0].SubItems[1].Text);
        }

        [Fact]
        public void CollectionRemovesOne()
        {
            // Two favourites, so removing one leaves a count of (1).
            FormMain main = Main("update alltest set isfav='TRUE' where alltestid in (1,9)");
            frmCollection f = new frmCollection(main);
            f.Show();
            Ui.Find<ListView>(f, "lvExam").Items[0].Selected = true;
            Click(f, "btnRemove");
            Assert.Equal(1, Rows(f, "lvExam"));
            Assert.Equal("药学专业知识（一） (1)", Ui.Find<ListBox>(f, "lbSubject").Items[0].ToString());
            Assert.Equal(0, SQLiteService.RecordCount("alltest", "isfav='TRUE' and alltestid=1"));
            Ui.Find<ListView>(f, "lvExam").Items[0].Selected = true;
            Click(f, "btnRemove");
            // With nothing left, the subject list empties but the page label still reads 1/1, not
            // 1/0.
            Assert.Equal(0, Ui.Find<ListBox>(f, "lbSubject").Items.Count);
            Assert.Equal("第 1/1 页", Page(f));
        }

        [Fact]
        public void CollectionOpensQuestionInItsChapter()
        {
            FormMain main = Main("update alltest set isfav='TRUE' where alltestid=9");
            frmCollection f = new frmCollection(main);
            f.Show();
            Ui.Find<ListView>(f, "lvExam").Items[0].Selected = true;
            Click(f, "btnOpen");
            // Question 9 lies in chapter 2. Opening it selects that chapter in the main window and
            // closes the dialog.
            Assert.Equal("2", SelectedChapter(main));
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void SearchRefusesEmptyKeyword()
        {
            frmProblemSearch f = new frmProblemSearch(Main(null));
            f.Show();
            // A keyword of spaces only counts as empty.
            Ui.Find<TextBox>(f, "txtKeyword").Text = "  ";
            Assert.Equal(new[] { "MessageBoxForm: 请输入要查找的关键字" }, Ui.Answer(() => Click(f, "btnSearch"), DialogResult.OK));
        }

        [Fact]
        public void SearchListsHitsInCheckedSubjectsAndOpensOne()
        {
            // A second subject with no questions, so checking only it (index 1) finds nothing.
            FormMain main = Main("insert into subject values(2,'药学专业知识（二）',2,'TRUE')");
            frmProblemSearch f = new frmProblemSearch(main);
            f.Show();
            CheckedListBox subjects = Ui.Find<CheckedListBox>(f, "clbSubject");
            Ui.Find<TextBox>(f, "txtKeyword").Text = "对乙酰氨基酚";
            subjects.SetItemChecked(1, true);
            Click(f, "btnSearch");
            Assert.Equal(0, Ui.Find<ListBox>(f, "lbSubject").Items.Count);
            subjects.SetItemChecked(0, true);
            Click(f, "btnSearch");
            Assert.Equal("药学专业知识（一）", Ui.Find<ListBox>(f, "lbSubject").Items[0].ToString());
            Assert.Equal(2, Rows(f, "lvExam"));
            // A keyword containing a quote must run and simply find no hits.
            Ui.Find<TextBox>(f, "txtKeyword").Text = "x'y";
            Click(f, "btnSearch");
            Assert.Equal(0, Rows(f, "lvExam"));
            Ui.Find<TextBox>(f, "txtKeyword").Text = "对乙酰氨基酚";
            Click(f, "btnSearch");
            Ui.Find<ListView>(f, "lvExam").Items[0].Selected = true;
            Click(f, "btnOpen");
            Assert.Equal("2", SelectedChapter(main));
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void ReviewListsNewestFirstAndReopensChapter()
        {
            FormMain main = Main(null);
            foreach (int cptid in new[] { 1, 2 })
                HistoryService.AddHistory(new History { Caption = "第" + cptid + "章练习", TestNum = 8, RightTestNum = 5, Cptid = cptid, TestKind = 1, Score = 10, UserScore = 6, ReplyStartTime = DateTime.Now, ReplyEndTime = DateTime.Now, OldHistoryID = -1, ReplyDate = new DateTime(2024, 1, cptid == 1 ? 2 : 1, 9, 0, 0) });
            frmReview f = new frmReview(main);
            f.Show();
            ListView lv = Ui.Find<ListView>(f, "lvHistory");
            // Columns: caption, TestNum, RightTestNum, UserScore, then the date as yyyy-MM-dd
            // HH:mm.
            Assert.Equal(new[] { "第1章练习", "8", "5", "6", "2024-01-02 09:00" }, new[] { 0, 1, 2, 3, 4 }.Select(i => lv.Items[0].SubItems[i].Text));
            Assert.Equal("第2章练习", lv.Items[1].Text);
            lv.Items[1].Selected = true;
            Click(f, "btnOpen");
            Assert.Equal("2", SelectedChapter(main));
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void SimuExamRefusesWithoutSubject()
        {
            FormMain main = Main(null);
            frmSimuExam f = new frmSimuExam(main);
            f.Show();
            Ui.Find<NumericUpDown>(f, "num1").Value = 1;
            Assert.Equal(new[] { "MessageBoxForm: 请选择考试科目" }, Ui.Answer(() => Click(f, "btnStart"), DialogResult.OK));
            // A non-zero Panel1MinSize shows the exam did not start; SimuExamStarts expects 0 once
            // it does.
            Assert.NotEqual(0, Ui.Find<SplitContainer>(main, "splitContainer").Panel1MinSize);
        }

        [Fact]
        public void SimuExamRefusesWithoutCount()
        {
            FormMain main = Main(null);
            frmSimuExam f = new frmSimuExam(main);
            f.Show();
            Ui.Find<CheckedListBox>(f, "clbSubject").SetItemChecked(0, true);
            Assert.Equal(new[] { "MessageBoxForm: 请设置各题型的题数" }, Ui.Answer(() => Click(f, "btnStart"), DialogResult.OK));
            Assert.NotEqual(0, Ui.Find<SplitContainer>(main, "splitContainer").Panel1MinSize);
        }

        [Fact]
        public void SimuExamStarts()
        {
            FormMain main = Main(null);
            frmSimuExam f = new frmSimuExam(main);
            f.Show();
            // Two controls per style, seven styles.
            Assert.Equal(7, Ui.Find<Panel>(f, "pnlCount").Controls.Count / 2);
            Ui.Find<CheckedListBox>(f, "clbSubject").SetItemChecked(0, true);
            Ui.Find<NumericUpDown>(f, "num1").Value = 2;
            Click(f, "btnStart");
            Assert.Equal(0, Ui.Find<SplitContainer>(main, "splitContainer").Panel1MinSize);
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void CollectionPagingStaysInRange()
        {
            FormMain main = Main("update alltest set isfav='TRUE'");
            frmCollection f = new frmCollection(main);
            f.Show();
            // Prev on the first page and Next on the last page leave the page unchanged.
            Click(f, "btnPrev");
            Assert.Equal("第 1/2 页", Page(f));
            Click(f, "btnLast");
            Click(f, "btnNext");
            Assert.Equal("第 2/2 页", Page(f));
            Click(f, "btnFirst");
            Assert.Equal("第 1/2 页", Page(f));
            Click(f, "btnLast");
            // Removing all five rows on page 2 falls back to page 1, which still has 10 rows.
            for (int i = 0; i < 5; i++)
            {
                Ui.Find<ListView>(f, "lvExam").Items[0].Selected = true;
                Click(f, "btnRemove");
            }
            Assert.Equal("第 1/1 页", Page(f));
            Assert.Equal(10, Rows(f, "lvExam"));
        }

        [Fact]
        public void SearchPagesHits()
        {
            // Two more titles contain "药". The 12 hits make pages of 10 and 2.
            FormMain main = Main("insert into atest(atestid,maintitle) values(10,'药一'),(11,'药二');"
                + "insert into alltest(alltestid,sbjid,cptid,styleid,tablename,tableid,orderid) values(20,1,1,1,'atest',10,20),(21,1,1,1,'atest',11,21)");
            frmProblemSearch f = new frmProblemSearch(main);
            f.Show();
            Ui.Find<TextBox>(f, "txtKeyword").Text = "药";
            Click(f, "btnSearch");
            Assert.Equal("第 1/2 页", Page(f));
            Assert.Equal(10, Rows(f, "lvExam"));
            Click(f, "btnLast");
            Click(f, "btnNext");
            Assert.Equal("第 2/2 页", Page(f));
            Assert.Equal(2, Rows(f, "lvExam"));
            Click(f, "btnPrev");
            Click(f, "btnPrev");
            Assert.Equal("第 1/2 页", Page(f));
        }
    }
}
