/*
 * A borderless, always-on-top notice pop-up placed at the bottom-right of the primary screen. On
 * load it reads the program id from the local SQLite usersetting row and downloads a notice for
 * it. The notice text becomes one link whose target is the notice address. A failed download
 * closes the form. A one-second timer counts toward DisplaySeconds and then exits the application;
 * while the mouse is over the form the count stops and resets.
 */
using ExamPool.Common;
using ExamPool.Sqlite;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ExamPoolNotify
{
    /// <summary>
    /// Description of FormMain.
    /// </summary>
    public class FormMain : Form
    {
        /// <summary>
        /// Timer ticks counted since the timer last started; mouse entry sets it back to 0.
        /// </summary>
        int counter = 0;
        /// <summary>
        /// With the 1000 ms interval, the tick that finds counter at 20 exits, so the pop-up stays
        /// about 21 seconds without mouse contact.
        /// </summary>
        const int DisplaySeconds = 20;

        [DllImport("user32.dll", EntryPoint = "SetClassLong", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);

        //获取设置窗口特定部分的特定信息 
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);

        //定义一个常量 
        private const int CS_DROPSHADOW = 0x20000;
        //定义一个常量 
        private const int GCL_STYLE = (-26);
        System.Windows.Forms.Timer timerDisplay;
        LinkLabel linkLabelNotice;
        private Panel panelToolbar;
        private Panel panelMain;
        private PictureBox pictureBoxBtnClose;
        private Label labelCaption;
        
        /// <summary>
        /// Designer variable used to keep track of non-visual components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        public FormMain()
        {
            // The InitializeComponent() call is required for Windows Forms designer support.
            InitializeComponent();
            counter = 0;
            // ORs the drop-shadow bit into the window class style, since a borderless form has no
            // frame of its own.
            SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DROPSHADOW);
            // Example: with a 1920x1040 working area and a 194x131 form, the form sits at (1706,
            // 905), 20 px from the right edge and 4 px above the bottom.
            this.Location = new Point(Screen.PrimaryScreen.WorkingArea.Width - this.Width - 20, Screen.PrimaryScreen.WorkingArea.Height - this.Height - 4);
            this.BackColor = Color.FromArgb(42, 155, 211);
            panelToolbar.BackColor = Color.Transparent;
            panelMain.BackColor = Color.WhiteSmoke;
            // The image must be set first: with AutoSize size mode the box takes the image's size,
            // and the next lines use that size.
            pictureBoxBtnClose.Image=Resource.closeBtn_normal;
            pictureBoxBtnClose.Left = panelToolbar.Width - pictureBoxBtnClose.Width;
            panelToolbar.Height = pictureBoxBtnClose.Height + 5;
            // Centres the caption vertically in the toolbar that was just resized.
            labelCaption.Top = (panelToolbar.Height - labelCaption.Height) / 2;
        }
        void FormMainLoad(object sender, EventArgs e)
        {
            WebClient wc = new WebClient();            
            // Both queries must return at least one row, because Rows[0] is read without a check.
            var ds = SQLiteService.GetData("select * from usersetting where UserSettingID=1");
            var dt = SQLiteService.GetData("select * from appinfo limit 1");
            var appinfo = dt.Rows[0];
            var user = ds.Rows[0];
            string memo;
            string appguid = user["REG_PROGGUID"].ToString();

            int appid;
            int.TryParse(appguid, out appid);
            // Only the value -1 stops here, which also leaves the timer unstarted. A non-numeric
            // value leaves appid at 0, and the raw string is still sent.
            if (appid == -1)
            {
                return;
            }
            wc.Encoding = Encoding.GetEncoding("UTF-8");
            try
            {
                memo = wc.DownloadString(GlobalConstants.BaseURL + "Notice.ashx?mode=getbyuser&appguid=" + appguid);
            }
            catch (WebException)
            {
                // No answer, or an error reply, is a failure as "0" is.
                memo = "0";
            }
            finally
            {
                wc.Dispose();
            }
            // A server reply of "0" means failure.
            if (memo == "0")//失败
            {
                // Nothing to show: the pop-up closes.
                this.Close();
                return;
            }
            // The reply is read as a JSON object with content, address and title fields.
            var obj = JObject.Parse(memo);
            linkLabelNotice.Text = obj["content"].ToString();
            // The link spans the whole text and carries the address as LinkData for the click
            // handler.
            linkLabelNotice.Links.Add(0, linkLabelNotice.Text.Length, obj["address"].ToString());
            string title = obj["title"].ToString();
            // An empty title keeps the caption set by the designer.
            if (!string.IsNullOrEmpty(title))
            {
                labelCaption.Text = title;
            }
            timerDisplay.Start();
        }
        void TimerDisplayTick(object sender, EventArgs e)
        {
            // Application.Exit ends the whole program, not only this form.
            if(counter>=DisplaySeconds)
            {
                Application.Exit();
            }
            counter++;
        }
        void FormMainMouseEnter(object sender, EventArgs e)
        {
            timerDisplay.Stop();
            // Resetting here means each time the mouse leaves, the full display period starts
            // again.
            counter = 0;
        }
        void FormMainMouseLeave(object sender, EventArgs e)
        {
            timerDisplay.Start();
        }
        void LinkLabelNoticeLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Link data that is not a string becomes null and is ignored.
            var link = e.Link.LinkData as string;
            if (string.IsNullOrEmpty(link))
            {
                return;
            }
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.FileName = link;
            startInfo.WindowStyle = ProcessWindowStyle.Maximized;
            Process.Start(startInfo);
            // The program exits once the address has been started.
            Application.Exit();
        }
        void PictureBoxBtnCloseClick(object sender, EventArgs e)
        {
            this.Close();
        }
        void PictureBoxBtnCloseMouseHover(object sender, EventArgs e)
        {
            // MouseHover fires only after the pointer rests on the button; MouseLeave restores the
            // normal image.
            pictureBoxBtnClose.Image=Resource.closeBtn_hover;
        }
        
        void PictureBoxBtnCloseMouseDown(object sender, MouseEventArgs e)
        {
            pictureBoxBtnClose.Image= Resource.closeBtn_down;
        }
        void PictureBoxBtnCloseMouseLeave(object sender, EventArgs e)
        {
            pictureBoxBtnClose.Image=Resource.closeBtn_normal;
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerDisplay = new System.Windows.Forms.Timer(this.components);
            this.linkLabelNotice = new System.Windows.Forms.LinkLabel();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.labelCaption = new System.Windows.Forms.Label();
            this.pictureBoxBtnClose = new System.Windows.Forms.PictureBox();
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBtnClose)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerDisplay
            // 
            this.timerDisplay.Interval = 1000;
            this.timerDisplay.Tick += new System.EventHandler(this.TimerDisplayTick);
            // 
            // linkLabelNotice
            // 
            this.linkLabelNotice.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabelNotice.AutoEllipsis = true;
            this.linkLabelNotice.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabelNotice.LinkColor = System.Drawing.Color.Black;
            this.linkLabelNotice.Location = new System.Drawing.Point(12, 12);
            this.linkLabelNotice.Name = "linkLabelNotice";
            this.linkLabelNotice.Size = new System.Drawing.Size(170, 86);
            this.linkLabelNotice.TabIndex = 0;
            this.linkLabelNotice.TabStop = true;
            this.linkLabelNotice.Text = "linkLabelNotice";
            this.linkLabelNotice.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelNoticeLinkClicked);
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.labelCaption);
            this.panelToolbar.Controls.Add(this.pictureBoxBtnClose);
            this.panelToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelToolbar.Location = new System.Drawing.Point(0, 0);
            this.panelToolbar.Name = "panelToolbar";
            this.panelToolbar.Size = new System.Drawing.Size(194, 24);
            this.panelToolbar.TabIndex = 1;
            // 
            // labelCaption
            // 
            this.labelCaption.AutoSize = true;
            this.labelCaption.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelCaption.ForeColor = System.Drawing.Color.White;
            this.labelCaption.Location = new System.Drawing.Point(3, 3);
            this.labelCaption.Name = "labelCaption";
            this.labelCaption.Size = new System.Drawing.Size(80, 17);
            this.labelCaption.TabIndex = 1;
            this.labelCaption.Text = "来学宝典通知";
            // 
            // pictureBoxBtnClose
            // 
            this.pictureBoxBtnClose.Location = new System.Drawing.Point(159, 1);
            this.pictureBoxBtnClose.Name = "pictureBoxBtnClose";
            this.pictureBoxBtnClose.Size = new System.Drawing.Size(34, 21);
            this.pictureBoxBtnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxBtnClose.TabIndex = 0;
            this.pictureBoxBtnClose.TabStop = false;
            this.pictureBoxBtnClose.Click += new System.EventHandler(this.PictureBoxBtnCloseClick);
            this.pictureBoxBtnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PictureBoxBtnCloseMouseDown);
            this.pictureBoxBtnClose.MouseLeave += new System.EventHandler(this.PictureBoxBtnCloseMouseLeave);
            this.pictureBoxBtnClose.MouseHover += new System.EventHandler(this.PictureBoxBtnCloseMouseHover);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.linkLabelNotice);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 24);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(194, 107);
            this.panelMain.TabIndex = 2;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(194, 131);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelToolbar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMain";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "来学宝典通知";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormMainLoad);
            this.MouseEnter += new System.EventHandler(this.FormMainMouseEnter);
            this.MouseLeave += new System.EventHandler(this.FormMainMouseLeave);
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBtnClose)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
