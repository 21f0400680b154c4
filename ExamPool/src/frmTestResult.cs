using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ExamPool
{
    /// <summary>
    /// The score summary shown on submit: one line per question type from markingOutline, and a
    /// totals line under the list.
    /// </summary>
    public class frmTestResult : Form
    {
        private System.ComponentModel.IContainer components = null;
        private ListView lvResult;
        private Label lblTotal;
        private Button btnOK;

        public frmTestResult(List<string[]> outline)
        {
            InitializeComponent();
            int num = 0, right = 0;
            float score = 0, userScore = 0;
            foreach (string[] s in outline)
            {
                lvResult.Items.Add(new ListViewItem(new string[] { s[1], s[2], s[3], s[4], s[5], s[6] + "%" }));
                num += int.Parse(s[2]);
                right += int.Parse(s[3]);
                score += float.Parse(s[4]);
                userScore += float.Parse(s[5]);
            }
            double percent = num == 0 ? 0 : Math.Round((double)right / num * 100, 2);
            lblTotal.Text = String.Format("合计：共 {0} 题，答对 {1} 题，总分 {2}，得分 {3}，正确率 {4}%", num, right, score, userScore, percent);
        }

        private void btnOK_Click(object sender, EventArgs e)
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
            this.lvResult = new ListView();
            this.lblTotal = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lvResult.Columns.Add("题型", 150);
            this.lvResult.Columns.Add("题数", 60);
            this.lvResult.Columns.Add("答对", 60);
            this.lvResult.Columns.Add("总分", 60);
            this.lvResult.Columns.Add("得分", 60);
            this.lvResult.Columns.Add("正确率", 70);
            this.lvResult.FullRowSelect = true;
            this.lvResult.GridLines = true;
            this.lvResult.Location = new Point(12, 12);
            this.lvResult.Name = "lvResult";
            this.lvResult.Size = new Size(470, 200);
            this.lvResult.View = View.Details;
            this.lblTotal.Location = new Point(12, 222);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new Size(470, 20);
            this.btnOK.Location = new Point(407, 250);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 25);
            this.btnOK.Text = "确定";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.AcceptButton = this.btnOK;
            this.ClientSize = new Size(494, 287);
            this.Controls.Add(this.lvResult);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTestResult";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "测试结果";
            this.ResumeLayout(false);
        }
    }
}
