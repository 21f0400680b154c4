/*
 * Tests the main window against a freshly reset sample bank. It covers loading, the chapter, type
 * and materials trees, the question page markup that marking reads, layout toggles, zoom limits
 * and the exam countdown. Main resets the bank, applies optional SQL and loads the window. Click
 * and Select wrap each action in Ui.Answer, which answers any dialog and returns the dialogs shown
 * as "Form: caption" strings. Tree tests first create the TreeView handle so that selecting a node
 * raises AfterSelect. Private fields and loadquestions are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ExamPool.Common;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;
using Xunit;

namespace ExamPool.Tests
{
    // FormMain is loaded by LoadData, not shown (Show starts the update check). Mono's WebBrowser keeps
    // no page: markup is read from loadquestions. PerformClick does nothing on a hidden form: Click
    // raises the control's Click as the mouse does.
    public class MainWindowTests
    {
        const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// The SQL runs after the reset and before the window is built, so LoadData already sees
        /// it.
        /// </summary>
        static FormMain Main(string sql)
        {
            TestBank.Fresh();
            if (sql != null)
                SQLiteService.ExecuteNonQuery(sql);
            FormMain main = new FormMain();
            main.LoadData();
            return main;
        }

        // An XCustomButton's click lands on its picture.
        static List<string> Click(FormMain main, string name)
        {
            Control c = Ui.Find<Control>(main, name);
            if (c is ExamPool.Common.Controls.XCustomButton)
                c = c.Controls[0];
            // Any dialog opened by the click is answered No; the returned list is empty when none
            // appeared.
            return Ui.Answer(() => typeof(Control).GetMethod("OnClick", Any).Invoke(c, new object[] { EventArgs.Empty }), DialogResult.No);
        }

        // The tree as on screen: with a handle, selecting a node raises AfterSelect.
        static TreeView Tree(FormMain main)
        {
            TreeView tv = Ui.Find<TreeView>(main, "tvleft");
            // Reading Handle creates it; without a handle, setting SelectedNode raises no
            // AfterSelect.
            Assert.NotEqual(IntPtr.Zero, tv.Handle);
            return tv;
        }

        // Selects a node as a click does; the trial notice is answered 继续试用.
        static List<string> Select(TreeView tv, TreeNode n) { return Ui.Answer(() => tv.SelectedNode = n, DialogResult.No); }

        /// <summary>
        /// Leaves are the nodes three levels down, under source then subject: chapters, types or
        /// materials, depending on the view.
        /// </summary>
        static IEnumerable<TreeNode> Leaves(TreeView tv) { return tv.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>(); }

        /// <summary>
        /// lastcptid is the chapter saved when a page is opened; a new window reselects it.
        /// </summary>
        static string LastChapter() { return SQLiteService.GetUserSetting()["lastcptid"].ToString(); }

        // When the last question page was built (loadquestions stamps it; marking saves it).
        static DateTime PageBuilt(FormMain main) { return (DateTime)typeof(FormMain).GetField("TestBeginTime", Any).GetValue(main); }

        static string Label(FormMain main, string name) { return ((Control)typeof(FormMain).GetField(name, Any).GetValue(main)).Text; }

        // The sections as marking reads them (classes compared whole): "styleid:alltestid=answer/inputs,..";
        // shared-stem and shared-option questions give their sub-items' childtable, childtableid, answer.
        static string[] Sections(FormMain main, int cptid, int aid, string filter)
        {
            // Calls the private loadquestions(cptid, aid, filter), where aid 0 asks for the whole
            // chapter.
            string html = (string)typeof(FormMain).GetMethod("loadquestions", Any, null, new[] { typeof(int), typeof(int), typeof(string) }, null)
                .Invoke(main, new object[] { cptid, aid, filter });
            XmlDocument doc = new XmlDocument();
            // Wrapping the markup in one body element lets it parse as XML; markup that is not
            // well-formed throws here.
            doc.LoadXml("<body>" + html + "</body>");
            // For example, "2:3=BTestItem1C/5+BTestItem2A/5" is styleid 2 with question 3, whose
            // two sub-items give childtable, childtableid and answer, each with 5 inputs. Only the
            // answer text before the first CR, LF or space is kept.
            return doc.SelectNodes("//div[@class='container']").Cast<XmlElement>().Select(c => c.GetAttribute("styleid") + ":" + string.Join(",",
                c.SelectNodes("div[@class='question border_t_g_r']").Cast<XmlElement>().Select(q => q.GetAttribute("alltestid") + "=" + (q.HasAttribute("answer")
                    ? q.GetAttribute("answer").Split('\r', '\n', ' ')[0] + "/" + q.SelectNodes("div[@class='ques_title']//input").Count
                    : string.Join("+", q.SelectNodes(".//div[@class='border_t_g_r']").Cast<XmlElement>().Select(s => s.GetAttribute("childtable")
                        + s.GetAttribute("childtableid") + s.GetAttribute("answer") + "/" + s.SelectNodes(".//input|.//option[@value]").Count)))))).ToArray();
        }

        [Fact]
        public void LoadDataShowsCaptionsCountdownAndChapterTree()
        {
            FormMain main = Main(null);
            Assert.Equal("执业药师考试题库 - 试用版", main.Text);
            Assert.Equal(main.Text, Label(main, "lblcaption"));
            Assert.Equal("版权所有 © 示例教育", Label(main, "labelCopyright"));
            Assert.Equal("题库共有试题 19 道", Label(main, "labelRemain"));
            Assert.Equal("距离考试还有 0 天", Label(main, "labelExamDate"));
            TreeView tv = Ui.Find<TreeView>(main, "tvleft");
            TreeNode source = Assert.Single(tv.Nodes.Cast<TreeNode>());
            Assert.Equal("执业药师考试题库", source.Text);
            Assert.Equal("药学专业知识（一）", Assert.Single(source.Nodes.Cast<TreeNode>()).Text);
            Assert.Equal(new[] { "1:第一章 药物与药学专业知识", "2:第二章 常用药物与剂型" }, Leaves(tv).Select(n => n.Tag + ":" + n.Text));
            // Nothing is selected on load because the fresh bank has no lastcptid saved.
            Assert.Null(tv.SelectedNode);
        }

        [Fact]
        public void ChapterLeafOpensAfterTrialNoticeAndNextStartReopensIt()
        {
            FormMain main = Main(null);
            TreeView tv = Tree(main);
            // An unset TestBeginTime means no question page has been built yet.
            Assert.Equal(default(DateTime), PageBuilt(main));
            // Opening the last chapter shows the trial notice, builds its page and saves chapter
            // 2.
            Assert.Equal(new[] { "frmLimitedInfo: 提示" }, Select(tv, Leaves(tv).Last()));
            Assert.NotEqual(default(DateTime), PageBuilt(main));
            Assert.Equal("2", LastChapter());
            // A second window restores the saved chapter as selected, with its parent expanded.
            FormMain next = new FormMain();
            next.LoadData();
            tv = Tree(next);
            Assert.Equal("2", tv.SelectedNode.Tag.ToString());
            Assert.True(tv.SelectedNode.Parent.IsExpanded);
            // The next click on a chapter opens it as usual.
            Assert.Equal(new[] { "frmLimitedInfo: 提示" }, Select(tv, Leaves(tv).First()));
            Assert.Equal("1", LastChapter());
        }

        [Fact]
        public void ChapterPageHoldsWhatMarkingReadsForEveryType()
        {
            FormMain main = Main(null);
            // Sections come in styleid order, one per type. Within type 1, question 2 comes before
            // question 1.
            Assert.Equal(new[] { "1:2=D/5,1=A/5", "2:3=BTestItem1C/5+BTestItem2A/5", "3:4=A3TestItem1A/5+A3TestItem2C/5",
                "4:5=ABCD/5", "5:6=A/2", "6:7=吸收/1", "7:8=副作用、毒性反应、后遗效应；/0" }, Sections(main, 1, 0, ""));
            // One question: only its section and only it, though it comes second in its type.
            Assert.Equal(new[] { "1:1=A/5" }, Sections(main, 1, 1, ""));
            // Asking for question 4 returns only its shared-stem section, with both sub-items.
            Assert.Equal(new[] { "3:4=A3TestItem1A/5+A3TestItem2C/5" }, Sections(main, 1, 4, ""));
        }

        [Fact]
        public void TypeViewListsNumberedTypesAndOpensOneType()
        {
            // Chapter 1 is saved beforehand so that the type view opens with a chapter already
            // known.
            FormMain main = Main("update usersetting set lastcptid='1'");
            TreeView tv = Tree(main);
            // Switching to type view opens no dialog and lists each type once per chapter,
            // numbered 1 and 2.
            Assert.Empty(Click(main, "btntx"));
            Assert.Equal(new[] { "最佳选择题1", "最佳选择题2", "配伍选择题1", "配伍选择题2", "综合分析选择题1", "综合分析选择题2", "多项选择题1", "多项选择题2",
                "判断题1", "判断题2", "填空题1", "填空题2", "简答题1", "简答题2" }, Leaves(tv).Select(n => n.Text));
            Assert.Equal("最佳选择题1", tv.SelectedNode.Text);
            // The sixth leaf is 综合分析选择题2, the styleid 3 type of chapter 2.
            TreeNode leaf = Leaves(tv).ElementAt(5);
            DateTime built = PageBuilt(main);
            Assert.Equal(new[] { "frmLimitedInfo: 提示" }, Select(tv, leaf));
            // Opening it builds a new page, later than the first, and saves chapter 2.
            Assert.True(PageBuilt(main) > built);
            Assert.Equal("2", LastChapter());
            FormMain.TreeItemData tag = (FormMain.TreeItemData)leaf.Tag;
            // The styleid filter narrows chapter 2's page to that type's one section.
            Assert.Equal(new[] { "3:11=A3TestItem3B/5+A3TestItem4E/5" }, Sections(main, int.Parse(tag.cptid), 0, "styleid=" + tag.styleid));
            Click(main, "btnzj");
            Assert.Equal("第一章 药物与药学专业知识", tv.SelectedNode.Text);
        }

        [Fact]
        public void SimulateExamCollapsesLeftPaneAndTikuPutsItBack()
        {
            FormMain main = Main(null);
            SplitContainer split = Ui.Find<SplitContainer>(main, "splitContainer");
            // The exam view collapses the left pane to zero width.
            main.SimulateExam(new List<DataItem> { new DataItem { value = "1", text = "2" }, new DataItem { value = "4", text = "1" } }, "sbjid in (1)");
            Assert.Equal(0, split.Panel1MinSize);
            Assert.Equal(0, split.SplitterDistance);
            // Going back to the bank restores the 180-pixel minimum and splitter, and sets the
            // tree's Tag to "1".
            Assert.Empty(Click(main, "tiku"));
            Assert.Equal(180, split.Panel1MinSize);
            Assert.Equal(180, split.SplitterDistance);
            Assert.Equal("1", Ui.Find<TreeView>(main, "tvleft").Tag);
        }

        [Fact]
        public void MaterialsTreeShowsFirstMaterialAndTrialBlocksOddOnes()
        {
            FormMain main = Main(null);
            TreeView tv = Tree(main);
            // The materials view opens without a dialog and selects the first material, whose Tag
            // is its code 001001001.
            Assert.Empty(Click(main, "dagang"));
            Assert.Equal("重点资料", Label(main, "lblTreeCaption"));
            Assert.Equal(new[] { "药物的体内过程", "药物的剂型与给药途径" }, Leaves(tv).Select(n => n.Text));
            Assert.Equal("001001001", tv.SelectedNode.Tag);
            Assert.Equal(new[] { "frmLimitedInfo: 提示" }, Select(tv, Leaves(tv).Last()));
            // Another window opens a chapter in type view: the type tree comes back, and its leaves open.
            main.ExplandtvTree(2, 1);
            Assert.Equal("题库中心", Label(main, "lblTreeCaption"));
            Assert.IsType<FormMain.TreeItemData>(tv.SelectedNode.Tag);
            Assert.Equal(new[] { "frmLimitedInfo: 提示" }, Select(tv, Leaves(tv).First()));
        }

        [Fact]
        public void ZoomStopsAtItsLimits()
        {
            FormMain main = Main(null);
            try
            {
                // Inside the limits the page's SetFont runs: not here.
                AppSetting.InitCss();
                // At 26 the enlarge button refuses with a message and the size stays. At 14 the
                // shrink button refuses, and LineSpace keeps 25.
                AppSetting.Content_FontSize = 26;
                Assert.Equal(new[] { "MessageBoxForm: 不能将字体设置的过大" }, Click(main, "fangda"));
                Assert.Equal(26, AppSetting.Content_FontSize);
                AppSetting.Content_FontSize = 14;
                Assert.Equal(new[] { "MessageBoxForm: 不能将字体设置的过小" }, Click(main, "suox"));
                Assert.Equal(new[] { 14, 25 }, new[] { AppSetting.Content_FontSize, AppSetting.LineSpace });
            }
            finally { AppSetting.InitCss(); }
        }

        [Fact]
        public void FullScreenHidesChromeAndComesBack()
        {
            FormMain main = Main(null);
            SplitContainer split = Ui.Find<SplitContainer>(main, "splitContainer");
            int top = split.Top;
            // Full screen maximizes the window, collapses the left pane and moves the split
            // container to the top. tuichu restores all three.
            Click(main, "quanp");
            Assert.Equal(FormWindowState.Maximized, main.WindowState);
            Assert.True(split.Panel1Collapsed);
            Assert.Equal(0, split.Top);
            Click(main, "tuichu");
            Assert.Equal(FormWindowState.Normal, main.WindowState);
            Assert.False(split.Panel1Collapsed);
            Assert.Equal(top, split.Top);
        }

        [Fact]
        public void ExpandBarAndAnswerPanelTriggerFoldAndUnfold()
        {
            FormMain main = Main(null);
            Panel bottom = Ui.Find<Panel>(main, "panelLeftBottom"), bar = Ui.Find<Panel>(main, "panelActionsBar"), exam = Ui.Find<Panel>(main, "panelExamDialog");
            // The expected heights are built from one action row, the fold trigger and one action
            // button.
            int row = Ui.Find<Panel>(main, "panelActions").Controls[0].Height, trigger = Ui.Find<Control>(main, "floatTrigger").Height, button = Ui.Find<Control>(main, "tij").Height;
            Assert.Equal(bar.Height, bottom.Height);
            Click(main, "expand");
            // Expanding adds exactly one action row to the bottom panel, and a second click takes
            // it away.
            Assert.Equal(bar.Height + row, bottom.Height);
            Click(main, "expand");
            Assert.Equal(bar.Height, bottom.Height);
            // Unfolded, the answer panel is the trigger plus three buttons; folded, it is the
            // trigger plus one.
            Assert.Equal(trigger + 3 * button, exam.Height);
            Click(main, "floatTrigger");
            Assert.Equal(trigger + button, exam.Height);
            Click(main, "floatTrigger");
            Assert.Equal(trigger + 3 * button, exam.Height);
        }

        [Fact]
        public void CountdownCountsDaysToSavedDateAndNeverBelowZero()
        {
            FormMain main = Main("update usersetting set examdate='" + DateTime.Today.AddDays(5).ToShortDateString() + "'");
            Assert.Equal("距离考试还有 5 天", Label(main, "labelExamDate"));
            // A date in the past is clamped, so the count shows 0, not a negative number.
            main.SetExamDate(DateTime.Today.AddDays(-3).ToShortDateString());
            Assert.Equal("距离考试还有 0 天", Label(main, "labelExamDate"));
        }
    }
}
