/*
 * Lets the user choose subjects and question counts for a mock exam. Every subject goes into a
 * checkbox list, and at runtime one label and one count box per question style are added to a
 * scrolling panel. Start requires at least one checked subject and a nonzero total. It then passes
 * one (styleid, count) DataItem per style, zero counts included, together with an "sbjid in (...)"
 * filter, to main.SimulateExam, and closes.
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
    /// 模拟考场: the subjects to draw from and the number of questions of each type; starts the
    /// mock exam in the main window.
    /// </summary>
    public class frmSimuExam : Form
    {
        private FormMain main;
        private System.ComponentModel.IContainer components = null;
        private CheckedListBox clbSubject;
        private Panel pnlCount;
        private Button btnStart;

        /// <summary>
        /// One row per question type, a label and a count named "num" + styleid.
        /// </summary>
        public frmSimuExam(FormMain main)
        {
            InitializeComponent();
            this.main = main;
            frmProblemSearch.AddSubjects(clbSubject, SQLiteService.GetAllSubjects(""));
            // Rows are 30 pixels apart, and each label sits 4 pixels lower than its count box. The
            // third style's box is at top 64 and its label at 68.
            int top = 4;
            foreach (DataRow row in SQLiteService.GetAllStyles().Rows)
            {
                Label lbl = new Label();
                lbl.Location = new System.Drawing.Point(0, top + 4);
                lbl.Size = new System.Drawing.Size(110, 20);
                lbl.Text = row["style"].ToString();
                NumericUpDown num = new NumericUpDown();
                num.Location = new System.Drawing.Point(112, top);
                num.Name = "num" + row["styleid"];
                num.Size = new System.Drawing.Size(60, 21);
                // The style id is kept in Tag as text and read back in btnStart_Click; the "num" +
                // styleid name is not read here.
                num.Tag = row["styleid"].ToString();
                pnlCount.Controls.Add(lbl);
                pnlCount.Controls.Add(num);
                top += 30;
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            string ids = frmProblemSearch.CheckedSubjects(clbSubject);
            // The "" from CheckedSubjects would produce "sbjid in ()", so no checked subject stops
            // the start here.
            if (ids == "")
            {
                MessageBox.Show("请选择考试科目", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            List<DataItem> list = new List<DataItem>();
            decimal total = 0;
            foreach (Control c in pnlCount.Controls)
            {
                // The panel also holds the labels, which this cast skips.
                NumericUpDown num = c as NumericUpDown;
                if (num == null)
                    continue;
                DataItem item = new DataItem();
                item.value = num.Tag.ToString();
                // The count is sent as a whole number, so 5 becomes "5".
                item.text = num.Value.ToString("0");
                list.Add(item);
                total += num.Value;
            }
            // Checks only the sum: counts of 0 for some styles are allowed and still sent.
            if (total == 0)
            {
                MessageBox.Show("请设置各题型的题数", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            main.SimulateExam(list, "sbjid in (" + ids + ")");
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
            this.clbSubject = new System.Windows.Forms.CheckedListBox();
            this.pnlCount = new System.Windows.Forms.Panel();
            this.btnStart = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbSubject
            // 
            this.clbSubject.CheckOnClick = true;
            this.clbSubject.Location = new System.Drawing.Point(12, 12);
            this.clbSubject.Name = "clbSubject";
            this.clbSubject.Size = new System.Drawing.Size(200, 260);
            // 
            // pnlCount
            // 
            this.pnlCount.AutoScroll = true;
            this.pnlCount.Location = new System.Drawing.Point(224, 12);
            this.pnlCount.Name = "pnlCount";
            this.pnlCount.Size = new System.Drawing.Size(200, 260);
            // 
            // btnStart
            // 
            this.btnStart.Location = new System.Drawing.Point(334, 282);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(90, 25);
            this.btnStart.Text = "开始考试";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // frmSimuExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(436, 320);
            this.Controls.Add(this.clbSubject);
            this.Controls.Add(this.pnlCount);
            this.Controls.Add(this.btnStart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSimuExam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "模拟考场";
            this.ResumeLayout(false);

        }
    }
}
