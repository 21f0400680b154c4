/*
 * Tests for the exam-result, exam-date, error-report, error-list and user-setting dialogs. Each
 * database test first calls TestBank.Fresh so it works on its own copy of the sample bank. It then
 * shows the dialog, sets its controls by name and clicks its buttons. Finally it checks the
 * dialog's own text and what SQLiteService or AppSetting read back. Message boxes are answered
 * through Ui.Answer, which returns their texts so the exact prompts can be asserted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using ExamPool.Common;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;
using Xunit;

namespace ExamPool.Tests
{
    public class ResultSettingAndErrorReportDialogTests
    {
        /// <summary>
        /// Every report gets Answer "A" and IsReport true, so ErrorListEdits can check that saving
        /// only changes RightAnswer.
        /// </summary>
        static void Add(int alltestid, string right)
        {
            ReportErrorService.AddReportError(new ReportError { AllTestID = alltestid, Answer = "A", RightAnswer = right, OtherError = "", IsReport = true, OtherExtra = "x" });
        }

        [Fact]
        public void TestResultListsRowsAndTotals()
        {
            var f = new frmTestResult(new List<string[]> {
                new[] { "1", "最佳选择题", "10", "7", "10", "7", "70" },
                new[] { "6", "填空题", "3", "0", "6", "0", "0" } });
            f.Show();
            Assert.Equal(2, Ui.Find<ListView>(f, "lvResult").Items.Count);
            // Questions 10+3=13, correct 7+0=7, total score 10+6=16, score 7+0=7. The rate is 7/13
            // ≈ 53.85%, so it is based on question counts, not on scores.
            Assert.Equal("合计：共 13 题，答对 7 题，总分 16，得分 7，正确率 53.85%", Ui.Find<Label>(f, "lblTotal").Text);
            // An empty result list still builds the total label, with a rate of 0%.
            Assert.EndsWith("正确率 0%", new frmTestResult(new List<string[]>()).Controls.Find("lblTotal", true)[0].Text);
        }

        [Fact]
        public void DateTimeSettingSavesDate()
        {
            TestBank.Fresh();
            var main = new FormMain();
            var f = new frmDateTimeSetting(main);
            f.Show();
            Ui.Find<DateTimePicker>(f, "dtpExamDate").Value = DateTime.Today.AddDays(30);
            Ui.Find<Button>(f, "btnOK").PerformClick();
            Assert.Equal(DateTime.Today.AddDays(30).ToShortDateString(), SQLiteService.GetUserSetting()["examdate"]);
            // labelExamDate is private, so it is read by reflection to check that saving also
            // updated the main form's countdown.
            var label = (Label)typeof(FormMain).GetField("labelExamDate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.Equal("距离考试还有 30 天", label.Text);
            // A new dialog on the same main form shows the saved date again.
            Assert.Equal(DateTime.Today.AddDays(30), Ui.Find<DateTimePicker>(new frmDateTimeSetting(main), "dtpExamDate").Value.Date);
        }

        [Fact]
        public void ErrorReportSaves()
        {
            TestBank.Fresh();
            var f = new frmErrorReport("5");
            f.Show();
            Ui.Find<TextBox>(f, "txtRightAnswer").Text = "B";
            // The thank-you box must be answered, or PerformClick would not return.
            var seen = Ui.Answer(() => Ui.Find<Button>(f, "btnSave").PerformClick(), DialogResult.OK);
            Assert.Equal(new[] { "MessageBoxForm: 感谢您的反馈！" }, seen);
            DataRow row = SQLiteService.GetAllErrorReport("1=1").Rows[0];
            // The string "5" passed to the dialog is stored as the integer AllTestID, which the
            // SQLite reader returns as a long.
            Assert.Equal(5L, row["AllTestID"]);
            Assert.Equal("B", row["RightAnswer"]);
        }

        [Fact]
        public void ErrorReportRefusesEmpty()
        {
            TestBank.Fresh();
            var f = new frmErrorReport("5");
            f.Show();
            // Whitespace in the other-error box, together with an empty right answer, counts as
            // nothing entered.
            Ui.Find<TextBox>(f, "txtOtherError").Text = "  ";
            var seen = Ui.Answer(() => Ui.Find<Button>(f, "btnSave").PerformClick(), DialogResult.OK);
            Assert.Equal(new[] { "MessageBoxForm: 请填写正确答案或其他错误" }, seen);
            Assert.Equal(0, SQLiteService.GetAllErrorReport("1=1").Rows.Count);
        }

        [Fact]
        public void ErrorListEdits()
        {
            TestBank.Fresh();
            Add(3, "C");
            Add(4, "D");
            var f = new frmError();
            f.Show();
            ListView lv = Ui.Find<ListView>(f, "lvError");
            Assert.Equal(2, lv.Items.Count);
            // Selecting a row loads its right answer into the edit box.
            lv.Items[1].Selected = true;
            Assert.Equal("D", Ui.Find<TextBox>(f, "txtRightAnswer").Text);
            Ui.Find<TextBox>(f, "txtRightAnswer").Text = "E";
            Ui.Find<Button>(f, "btnSave").PerformClick();
            DataRow row = SQLiteService.GetAllErrorReport("AllTestID=4").Rows[0];
            Assert.Equal("E", row["RightAnswer"]);
            Assert.Equal("A", row["Answer"]);
            Assert.Equal(true, row["IsReport"]);
            // SubItems[2] is the right-answer column, and it is refreshed after saving.
            Assert.Equal("E", lv.Items[1].SubItems[2].Text);
        }

        [Fact]
        public void ErrorListDeletes()
        {
            TestBank.Fresh();
            Add(3, "C");
            Add(4, "D");
            var f = new frmError();
            f.Show();
            ListView lv = Ui.Find<ListView>(f, "lvError");
            lv.Items[0].Selected = true;
            // Answering Yes confirms the delete prompt.
            var seen = Ui.Answer(() => Ui.Find<Button>(f, "btnDelete").PerformClick(), DialogResult.Yes);
            Assert.Equal(new[] { "MessageBoxForm: 确定要删除这条纠错记录吗？" }, seen);
            // SubItems[1] is the AllTestID column, so only the row for 4 remains.
            Assert.Equal("4", ((ListViewItem)Assert.Single(lv.Items)).SubItems[1].Text);
        }

        [Fact]
        public void UserSettingSaves()
        {
            TestBank.Fresh();
            var f = new frmUserSetting();
            f.Show();
            CheckBox print = Ui.Find<CheckBox>(f, "chkShowPrint"), copy = Ui.Find<CheckBox>(f, "chkExamCopy");
            // The sample bank starts with printing shown and exam copying off.
            Assert.True(print.Checked);
            Assert.False(copy.Checked);
            print.Checked = false;
            copy.Checked = true;
            Ui.Find<Button>(f, "btnSave").PerformClick();
            Assert.False(AppSetting.ShowPrint);
            Assert.True(AppSetting.ExamCopy);
        }
    }
}
