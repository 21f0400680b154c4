/*
 * Runs the main window of a desktop question-bank program: a borderless form that paints its own
 * title bar, toolbar and status bar around a split view, with a tree on the left and a WebBrowser
 * on the right. The tree is rebuilt from SQLite as one of four outlines, and tvleft.Tag ("1", "2"
 * or "3") tells tvleft_AfterSelect which kind is showing, while treeListType separates the chapter
 * and type views that share Tag "1". Choosing a leaf builds an HTML page by filling the
 * content.htm template with generated question markup, and the page's own scripts show answers and
 * change font sizes. Submitting reads the live DOM back: markingOutline totals each section for
 * the result dialog, then marking writes a history row and one reply log per graded item. Load
 * fills captions and reopens the last chapter before the window appears, and Shown then starts the
 * registration and update check on a background worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ExamPool.Common;
using ExamPool.Common.UI;
using ExamPool.Common.Controls;
using ExamPool.Controls;
using ExamPool.Sqlite.Model;
using ExamPool.Sqlite;
using System.Configuration;


namespace ExamPool
{
    /// <summary>
    /// Controls come from two passes: InitializeComponent creates and docks the designer panels,
    /// and the constructor then builds the image buttons in code and positions them from the
    /// designer sizes. Every button click lands in one of a few shared handlers that branch on the
    /// button's id string, so adding a button means adding a matching branch.
    /// </summary>
    public class FormMain : System.Windows.Forms.Form
    {
        //移动窗口,声明常量
        public const int WM_NCLBUTTONDOWN = 0x00A1;
        /// <summary>
        /// Sending WM_NCLBUTTONDOWN with HT_CAPTION tells Windows the mouse went down on a caption,
        /// so it runs its own move loop; XTitleBar_MouseMove uses this pair to let the borderless
        /// window be dragged by its title panel.
        /// </summary>
        public const int HT_CAPTION = 0x2;
        private const int WM_SYSCOMMAND = 0x112;
        private const int SC_SIZE = 0xF000;
        //设置窗口阴影
        #region
        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// GCL_STYLE is the class-long index for the window class style; the constructor reads that
        /// style, ORs in CS_DROPSHADOW and writes it back, so the window gets a drop shadow even
        /// without a system frame.
        /// </summary>
        private const int GCL_STYLE = (-26);

        //移动窗口,声明API函数 
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Called before the caption message because the panel holds mouse capture after the button
        /// press; the system move only starts once that capture is released.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ReleaseCapture();
        /// <summary>
        /// SetClassLong and GetClassLong are used once, in the constructor, to add the drop-shadow
        /// bit to the class style.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int SetClassLong(IntPtr hwnd, int nIndex, int dwNewLong);
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassLong(IntPtr hwnd, int nIndex);
        #endregion
        /// <summary>
        /// Border helper whose type the constructor sets to None, which keeps OnPaintBackground
        /// from clipping to a shaped region and from switching on the Fuchsia transparency key.
        /// </summary>
        private X3DBorderPrimitive m_x3dx = new X3DBorderPrimitive();
        /// <summary>
        /// Colour OnPaintBackground paints over the whole client area; the title bar, toolbar and
        /// status panel are transparent, so this colour shows through them as their background.
        /// </summary>
        private Color m_clrBackground = Color.FromArgb(42, 155, 211);
        /// <summary>
        /// Created once in the constructor and afterwards only shown and hidden around marking in
        /// the "tij" handler, so one instance serves every submission.
        /// </summary>
        private FormProgress formProgress; 
        /// <summary>
        /// True while the window fills the screen's working area through btnMax. WindowState stays
        /// Normal in that case, so this flag, not WindowState, picks between the maximise and
        /// restore image sets of btnMax.
        /// </summary>
        private bool m_bMaximized = false;
        /// <summary>
        /// Location and size captured just before the hand-made maximise and put back when btnMax
        /// is clicked a second time.
        /// </summary>
        private Rectangle m_rcRestoreBounds = new Rectangle();
        /// <summary>
        /// Horizontal gap between the top toolbar buttons; it is also btnHome's margin from the
        /// toolbar's right edge.
        /// </summary>
        private int m_btnspace = 27;
        /// <summary>
        /// Small gap between the buttons in panelActions and panelStatus; it also pads
        /// panelActions' height and separates labelChangeDb from the caption.
        /// </summary>
        private int m_statusBtnSpace = 3;
        private Color pnlColor = Color.FromArgb(245, 245, 245);
        /// <summary>
        /// Set to 1 by ExplandtvTree when it selects a chapter leaf in code, so tvleft_AfterSelect
        /// neither reloads the page nor saves lastcptid for that selection. AfterSelect puts it
        /// back to 0 after any leaf of the "1" tree, so exactly one selection is skipped.
        /// </summary>
        private int selectNodeMode = 0;
        //章节模式
        private int treeListType = 0;
        /// <summary>
        /// Stamped when a question page is built by loadquestions or SimulateExam; marking stores
        /// it as the start time of the history record, so an attempt is timed from page build to
        /// submission.
        /// </summary>
        private DateTime TestBeginTime;
        /// <summary>
        /// SimulateExam adds one each time it builds a mock exam and never resets it. Toolbar
        /// handlers reset it to 0 when they restore the left pane.
        /// </summary>
        private int testnum = 0;
        /// <summary>
        /// splitterDistance and treeMinSize are the values the toolbar handlers put back on
        /// splitContainer after a mock exam has set its Panel1MinSize and SplitterDistance to 0.
        /// Both are 180, while the designer starts the split at 228 with a minimum of 220.
        /// </summary>
        private int splitterDistance = 180;
        private int treeMinSize =180;
        /// <summary>
        /// Built in code, not in the designer; the constructor places it just left of the "sz"
        /// button, and SetExamDate or LoadData fill its text.
        /// </summary>
        private Label labelExamDate = new Label();
        private Label labelContact = new Label();
        private System.ComponentModel.IContainer components = null;
        private Panel XTitleBar;
        private PictureBox btnClose;
        private ImageList imageList;
        private PictureBox btnMin;
        private PictureBox btnMax;
        private Label lblcaption;
        private Label lblupper;
        private Label lblhelp;
        private Label lblerror;
        private ToolStripStatusLabel lblSet;
        private Panel XToolBar;
        private SplitContainer splitContainer;
        private Panel pnleft;
        private Panel pnright;
        private Label lblTreeCaption;
        private TreeView tvleft;
        private WebBrowser HtmlBrowser;
        private Panel RightBtnContainer;
        private Panel LeftBtnContainer;
        private Panel panelStatus;
        private Label labelRemain;
        private Label labelCopyright;
        private Panel panelLeftBottom;
        private Panel panelActionsBar;
        private Panel panelActions;
        private Panel panelExamDialog;
        private PictureBox btnHome;
        private Label labelWebsite;
        private Label labelChangeDb;
      

        #region ---Construction---
        /// <summary>
        /// Builds layout and images only; no database access happens here, since LoadData runs
        /// later from the Load event.
        /// </summary>
        public FormMain()
        {
            // Must run first: every later step reads sizes of designer controls such as XToolBar,
            // pnleft, panelActionsBar, RightBtnContainer and pnright to position the buttons made
            // in code.
            InitializeComponent();
            // The progress form is created hidden here; it becomes visible only while results are
            // being written.
            this.formProgress = new FormProgress("正在保存测试结果，请稍候...");
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer lets OnPaintBackground's
            // full-area fill draw off-screen in one pass, and ResizeRedraw repaints the whole form
            // on every size change instead of only the newly exposed strip.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            // With no system frame there is no caption, border or system buttons; XTitleBar, its
            // drag and double-click handlers and the three picture-box buttons stand in for them.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Overrides the designer ClientSize of 984 by 561; docked panels keep their docking,
            // so they stretch to the new size.
            this.Size = new Size(1000, 600);
            this.Icon = ExamPool.EPResource.app;
            //设置窗口阴影 
             SetClassLong(this.Handle, GCL_STYLE, GetClassLong(this.Handle, GCL_STYLE) | CS_DROPSHADOW);

            this.m_x3dx.BorderType = X3DBorderPrimitive.XBorderType.None;
            this.m_x3dx.BorderStyle = X3DBorderPrimitive.XBorderStyle.None;
            // The designer gives XTitleBar a height of 31; it is cut to 25 here, and because the
            // panel is docked to the top, everything docked below moves up with it.
            this.XTitleBar.Height = 25;
            this.btnClose.Image = EPResource.closeBtn_normal;
            this.btnMax.Image = EPResource.maxBtn_normal;
            this.btnMin.Image = EPResource.minBtn_normal;
            // The logo goes first at Left 30, and each toolbar button after it takes Left =
            // previous Left + previous Width + m_btnspace, so the creation order below is the
            // left-to-right order. A 100-pixel-wide logo, for example, puts tikuLB at 30 + 100 +
            // 27 = 157.
            PictureBox pbLogo = new PictureBox();
            pbLogo.Image = EPResource.logo;
            pbLogo.SizeMode = PictureBoxSizeMode.AutoSize;
            pbLogo.Top = 5;
            pbLogo.Left = 30;
            pbLogo.Cursor = Cursors.Hand;
            pbLogo.Click += new EventHandler(PbLogoClick);
            // The fourth argument is the id that the shared XToolBarButtonClick handler compares
            // with e.ButtonId, so each id here needs a matching branch there to do anything.
            XToolBarButton tikuLB = new XToolBarButton(EPResource.kstk_normal, EPResource.kstk_hover, EPResource.kstk_down, "tiku");
            tikuLB.Left = pbLogo.Left + pbLogo.Width + m_btnspace;
            tikuLB.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            XToolBarButton dagangLB = new XToolBarButton(EPResource.ksdg_normal, EPResource.ksdg_hover, EPResource.ksdg_down, "dagang");
            dagangLB.Left = tikuLB.Left + tikuLB.Width + m_btnspace;
            dagangLB.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            //模拟考试
            XToolBarButton btnkaoc = new XToolBarButton(EPResource.mnkc_normal, EPResource.mnkc_hover, EPResource.mnkc_down, "btnkaoc");
            btnkaoc.Left = dagangLB.Left + dagangLB.Width + m_btnspace;
            btnkaoc.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            XToolBarButton wenxLB = new XToolBarButton(EPResource.wgzx_normal, EPResource.wgzx_hover, EPResource.wgzx_down, "btnwenx");
            // Only this button has its Size set from its normal image; the others keep the size
            // XToolBarButton gives them.
            wenxLB.Size = EPResource.wgzx_normal.Size;
            wenxLB.Left = btnkaoc.Left + btnkaoc.Width + m_btnspace;
            wenxLB.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            //软件注册
            XToolBarButton btnzhuc = new XToolBarButton(EPResource.rjzc_normal, EPResource.rjzc_hover, EPResource.rjzc_down, "btnzhuc");
            btnzhuc.Left = wenxLB.Left + wenxLB.Width + m_btnspace;
            btnzhuc.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            //版聊
            XToolBarButton btnhud = new XToolBarButton(EPResource.zxhd_normal, EPResource.zxhd_hover, EPResource.zxhd_down, "btnhud");
            btnhud.Left = btnzhuc.Left + btnzhuc.Width + m_btnspace;
            btnhud.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);
            // btnHome sits one gap in from the right edge of the toolbar, and its designer Anchor
            // of Top and Right keeps it there when the form widens.
            btnHome.Image = EPResource.hdsy;
            btnHome.Size = EPResource.hdsy.Size;
            btnHome.Left = this.XToolBar.Width - btnHome.Width - m_btnspace;
            btnHome.Top = this.XToolBar.Height - btnHome.Height;
            // The toolbar is made 16 pixels taller than a button, leaving room above and below the
            // row.
            XToolBar.Height = tikuLB.Height + 16;
            XToolBar.Controls.Add(tikuLB);
            XToolBar.Controls.Add(dagangLB);
            XToolBar.Controls.Add(btnkaoc);
            XToolBar.Controls.Add(wenxLB);
            
            XToolBar.Controls.Add(btnzhuc);
            XToolBar.Controls.Add(btnhud);
            XToolBar.Controls.Add(btnHome);
            XToolBar.Controls.Add(pbLogo);

            // The header strip above the tree takes its height from its background image; the two
            // view switches are placed on it below.
            LeftBtnContainer.BackgroundImage = EPResource.panel_title_bg;
            LeftBtnContainer.Height = EPResource.panel_title_bg.Height;
            // With Panel1 fixed, widening the form widens only the browser side and the tree keeps
            // its width.
            this.splitContainer.FixedPanel = FixedPanel.Panel1;
            this.splitContainer.IsSplitterFixed = false;
            // Two view switches share TreeTitleBarClick: "btnzj" leads to ShowChapterOutline and
            // "btntx" to ShowTopicOutline. GetXButton later finds them by these same strings, so
            // the ids also act as their control names.
            XCustomButton zjSplit = new XCustomButton(EPResource.zj_normal, EPResource.zj_hover, EPResource.zj_down, EPResource.zj_down, EPResource.zj_down, "btnzj");
            XCustomButton txSplit = new XCustomButton(EPResource.tx_normal, EPResource.tx_hover, EPResource.tx_down, EPResource.tx_down, EPResource.tx_down, "btntx");
            txSplit.Size = EPResource.tx_normal.Size;
            zjSplit.Size = EPResource.zj_normal.Size;
            // Right-aligned inside pnleft: zjSplit starts two button widths from the right edge
            // and txSplit follows directly after it; the right anchors hold both against the edge
            // when the panel resizes.
            zjSplit.Location = new Point(pnleft.Width - zjSplit.Width * 2, 0);
            txSplit.Location = new Point(zjSplit.Left + zjSplit.Width, 0);
            txSplit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            zjSplit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            txSplit.XCustomButtonClick += new XCustomButtonClickHandler(TreeTitleBarClick);
            zjSplit.XCustomButtonClick += new XCustomButtonClickHandler(TreeTitleBarClick);
            // Starts the chapter-view switch in its active look, matching the initial treeListType
            // of 0 and the chapter tree that LoadData builds.
            zjSplit.Set(3);
            LeftBtnContainer.Controls.Add(zjSplit);
            LeftBtnContainer.Controls.Add(txSplit);
            tvleft.BackColor = Color.FromArgb(242, 242, 242);
            tvleft.BorderStyle = BorderStyle.None;
            tvleft.ImageList = imageList;
            // Plus/minus boxes and root lines are off because tvleft_AfterSelect toggles nodes
            // itself on the "1" and "2" trees; the "dagang" and "btnwangl" branches turn both back
            // on for their trees.
            tvleft.ShowLines = true;
            tvleft.ShowRootLines = false;
            tvleft.ShowPlusMinus = false;

            // btnexpand is the only control in panelActionsBar; it is centred here, and
            // panelActionsBar_Resize re-centres Controls[0] on every resize. Its click runs
            // ButtonTriggerClick, which opens or closes the action row beneath it.
            XToolBarButton btnexpand = new XToolBarButton(EPResource.expand_normal, EPResource.expand_hover, EPResource.expand_down, "expand");
            btnexpand.Size = EPResource.expand_normal.Size;
            btnexpand.Location = new Point((panelActionsBar.Width - btnexpand.Width)/ 2, 0);
            btnexpand.XToolBarButtonClick += new XToolBarButtonClickHandler(ButtonTriggerClick);
            // The bar's height equals the button's height, and panelLeftBottom is later set to
            // exactly that height, so the action buttons start out with no room to show.
            this.panelActionsBar.Height = btnexpand.Height;
            this.panelActionsBar.BackColor = Color.FromArgb(242, 242, 242);
            this.panelActionsBar.BorderStyle = BorderStyle.None;
            this.panelActionsBar.Controls.Add(btnexpand);

            // Three action buttons laid out left to right, each m_statusBtnSpace after the
            // previous one; "btnchaz", "btnshouc" and "btnshez" all route to XToolBarButtonClick.
            XToolBarButton chazBtn = new XToolBarButton(EPResource.stcz_normal, EPResource.stcz_hover, EPResource.stcz_down, "btnchaz");
            chazBtn.Size = EPResource.stcz_normal.Size;
            chazBtn.Location = new Point(0, 0);
            chazBtn.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);

            XToolBarButton shoucBtn = new XToolBarButton(EPResource.wdsc_normal, EPResource.wdsc_hover, EPResource.wdsc_down, "btnshouc");
            shoucBtn.Size = EPResource.wdsc_normal.Size;
            shoucBtn.Location = new Point(chazBtn.Left + chazBtn.Width + m_statusBtnSpace, 0);
            shoucBtn.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);

            XToolBarButton shezBtn = new XToolBarButton(EPResource.yhsz_normal, EPResource.yhsz_hover, EPResource.yhsz_down, "btnshez");
            shezBtn.Size = EPResource.yhsz_normal.Size;
            shezBtn.Location = new System.Drawing.Point(shoucBtn.Left + shoucBtn.Width + m_statusBtnSpace, 0);
            shezBtn.XToolBarButtonClick += new XToolBarButtonClickHandler(XToolBarButtonClick);

            // panelActions is one button row tall plus the gap; ButtonTriggerClick opens
            // panelLeftBottom by the height of the stcz image, which is the size chazBtn was
            // given.
            panelActions.Height = chazBtn.Height + m_statusBtnSpace;
            panelActions.Controls.Add(chazBtn);
            panelActions.Controls.Add(shoucBtn);
            panelActions.Controls.Add(shezBtn);
            

            // Shrinks panelLeftBottom from its designer height of 206 to just the bar, so
            // panelActions, which fills the remainder, stays hidden until ButtonTriggerClick grows
            // the area.
            panelLeftBottom.Height = panelActionsBar.Height;

            RightBtnContainer.BackgroundImage = EPResource.panel_title_bg;
            RightBtnContainer.Height = EPResource.panel_title_bg.Height;
            // The "sz" button opens frmDateTimeSetting through XDocumentBarButtonClick and sits 50
            // pixels in from the header's right edge.
            XCustomButton examSetBtn = new XCustomButton(EPResource.sz_normal, EPResource.sz_hover, EPResource.sz_down, "sz");
            examSetBtn.Location = new Point(RightBtnContainer.Width - examSetBtn.Width - 50, 0);
            examSetBtn.Anchor = AnchorStyles.Right;
            examSetBtn.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);

            // The exam-date label is 200 pixels wide and ends exactly where the "sz" button
            // begins, filling the header's full height with text centred vertically.
            labelExamDate.Location = new Point(examSetBtn.Left - 200, 0);
            labelExamDate.Width = 200;
            labelExamDate.Height = RightBtnContainer.Height;
            labelExamDate.TextAlign = ContentAlignment.MiddleLeft;

            // The audio player must keep the name "yuyin" and stay a direct child of
            // RightBtnContainer, because GetMp3PlayerControl searches only there by that name and
            // StopAudio and ShowCourseOutLineDetail use the result directly.
            Controls.XMp3PlayerControl mp3Player = new Controls.XMp3PlayerControl();
            mp3Player.Name = "yuyin";
            mp3Player.Location = new Point(0, 0);
            mp3Player.Visible = false;
            this.RightBtnContainer.Controls.Add(mp3Player);

            RightBtnContainer.Controls.Add(labelExamDate);
            RightBtnContainer.Controls.Add(examSetBtn);

            HtmlBrowser.BackColor = Color.FromArgb(255, 255, 255);
            // The browser's context menu follows AppSetting.ExamCopy; keyboard shortcuts and
            // dropping files onto the browser are turned off.
            HtmlBrowser.IsWebBrowserContextMenuEnabled = AppSetting.ExamCopy;
            HtmlBrowser.ScriptErrorsSuppressed = false;
            HtmlBrowser.WebBrowserShortcutsEnabled = false;
            HtmlBrowser.AllowWebBrowserDrop = false;

            // A thin 61 by 6 strip centred over the answer-panel buttons, using the width of the
            // submit button's image; ButtonFloatTriggerClick folds the panel down to the submit
            // button and opens it again.
            XToolBarButton btnhidePanel = new XToolBarButton(EPResource.exam_collapse, EPResource.exam_collapse, EPResource.exam_collapse, "floatTrigger");
            btnhidePanel.Size =new Size(61,6);
            btnhidePanel.Location = new Point((EPResource.tjsj_normal.Width - btnhidePanel.Width) / 2, 0);
            btnhidePanel.XToolBarButtonClick += new XToolBarButtonClickHandler(ButtonFloatTriggerClick);

            // tijTool, daAnTool and chongzTool are stacked top to bottom directly under the strip,
            // each at the previous Top plus Height, so the panel's height is the strip plus one or
            // three button heights.
            XCustomButton tijTool = new XCustomButton(EPResource.tjsj_normal, EPResource.tjsj_hover, EPResource.tjsj_down, "tij");
            tijTool.Location = new Point(0, btnhidePanel.Top + btnhidePanel.Height);
            tijTool.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);

            XCustomButton daAnTool = new XCustomButton(EPResource.xsda_normal, EPResource.xsda_hover, EPResource.xsda_down, "daAn");
            daAnTool.Location = new Point(0, tijTool.Top + tijTool.Height);
            daAnTool.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);
            XCustomButton chongzTool = new XCustomButton(EPResource.cxdt_normal, EPResource.cxdt_hover, EPResource.cxdt_down, "chongz");
            chongzTool.Location = new Point(0, daAnTool.Top + daAnTool.Height);
            chongzTool.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);
            
                // panelExamDialog floats over the browser in pnright's top right corner, 2 pixels
                // below the header; BringToFront keeps it above the docked HtmlBrowser. It is not
                // anchored, so PnrightResize moves it to keep the 20-pixel right margin.
                panelExamDialog.BringToFront();
                panelExamDialog.Width = tijTool.Width;
                // The unfolded height is the strip plus three buttons, the same height
                // ButtonFloatTriggerClick restores when it opens the panel.
                panelExamDialog.Height = btnhidePanel.Height + tijTool.Height * 3;
                panelExamDialog.Left = pnright.Width - panelExamDialog.Width - 20;
                panelExamDialog.Top = RightBtnContainer.Height+2;
                panelExamDialog.Controls.Add(daAnTool);
                panelExamDialog.Controls.Add(chongzTool);
                panelExamDialog.Controls.Add(tijTool);
                panelExamDialog.Controls.Add(btnhidePanel);
               

            // The status panel's four buttons are placed from the right edge leftwards in the
            // order "quanp", "suox", "fangda", "dayin", each anchored right so they follow the
            // edge; all four go to XDocumentBarButtonClick.
            this.panelStatus.BackColor = Color.Transparent;
            panelStatus.Height = 31;
            XCustomButton quanping = new XCustomButton(EPResource.qp_normal, EPResource.qp_hover, EPResource.qp_down, "quanp");
            quanping.Location = new Point(panelStatus.Width - quanping.Width - m_statusBtnSpace, 0);
            quanping.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            quanping.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);
            XCustomButton suox = new XCustomButton(EPResource.sx_normal, EPResource.sx_hover, EPResource.sx_down, "suox");
            suox.Location = new Point(quanping.Left - m_statusBtnSpace - suox.Width, 0);
            suox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            suox.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);

            XCustomButton fangda = new XCustomButton(EPResource.fd_normal, EPResource.fd_hover, EPResource.fd_down, "fangda");
            fangda.Location = new Point(suox.Left - m_statusBtnSpace - fangda.Width, 0);
            fangda.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            fangda.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);

            XCustomButton dayin = new XCustomButton(EPResource.dy_normal, EPResource.dy_hover, EPResource.dy_down, "dayin");
            dayin.Location = new Point(fangda.Left - m_statusBtnSpace - quanping.Width, 0);
            dayin.XCustomButtonClick += new XCustomButtonClickHandler(XDocumentBarButtonClick);
            dayin.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            panelStatus.Controls.Add(quanping);
            panelStatus.Controls.Add(suox);
            panelStatus.Controls.Add(fangda);
            panelStatus.Controls.Add(dayin);
            
        }

        #endregion
        #region ---Method---
        //首页统计
        public void LoadData()
        {
            // Loads captions, counters and the last opened chapter from the database on Load. It
            // expects appinfo and the user settings row to have a row each, and ends the program
            // without one.
            DataTable dt = SQLiteService.GetData("select * from appinfo limit 1");
            // Leaving through Application.Exit here skips every later step, including the tree
            // build and the first page.
            if (dt.Rows.Count == 0)
            {
                Application.Exit();
                return;
            }
            AppSetting.CourseName = EncryptHelper.Decrypt(dt.Rows[0]["AppName"].ToString());
            AppSetting.CompanyName = EncryptHelper.Decrypt(dt.Rows[0]["author"].ToString());
            // The edition label depends on the IsGP column reading exactly "True"; any other text
            // selects the second label. The same text goes to both the form's Text and lblcaption.
            this.Text = lblcaption.Text = String.Format(AppSetting.MainFormTitleBarCaption, AppSetting.CourseName, dt.Rows[0]["IsGP"].ToString() == "True" ? "正式版" : "试用版");
            // lblcaption auto-sizes, so labelChangeDb can only be placed after the caption text is
            // set, one small gap to its right.
            labelChangeDb.Left = lblcaption.Left + lblcaption.Width + m_statusBtnSpace;
            labelCopyright.Text = String.Format(AppSetting.Copyright, AppSetting.CompanyName);
            labelRemain.Text = String.Format(AppSetting.QuestionCountCaption, SQLiteService.GetALLTestCount());
            // Centred only after its text is set, because the label auto-sizes; a 984-wide panel
            // and a 200-wide label give Left = (984 - 200) / 2 = 392.
            labelRemain.Left = (panelStatus.Width - labelRemain.Width) / 2;
            // The chapter tree must exist before ExplandtvTree below searches its nodes for the
            // last chapter.
            ShowChapterOutline();
            DataRow row = SQLiteService.GetUserSetting();
            if (row == null) { Application.Exit(); return; }
            // A missing or empty exam date shows the caption with 0 days instead of calling
            // SetExamDate.
            if (row["examdate"] == null || row["examdate"].ToString() == "")
                labelExamDate.Text = String.Format(AppSetting.ExamDateCaption, "0");
            else
                SetExamDate(row["examdate"].ToString());
            // Reopens the last chapter only when lastcptid is set and the chapter still exists.
            // ShowExam fills the page, then ExplandtvTree selects the leaf with selectNodeMode
            // raised, so that selection neither reloads the page nor rewrites lastcptid.
            if (row["lastcptid"] != null && row["lastcptid"].ToString() != "" && SQLiteService.GetChapter(Convert.ToInt32(row["lastcptid"])) != null)
            {
                //加载上次记录
                DataRow cptRow = SQLiteService.GetChapter(Convert.ToInt32(row["lastcptid"]));
                ShowExam(Convert.ToInt32(cptRow["cptid"]), cptRow["chapter"].ToString(), 0);
                ExplandtvTree(Convert.ToInt32(cptRow["cptid"]));
            }
            else
            {
                
                //记录为空，转到首页
                DisplayHome();
            }
            // The print button's visibility follows AppSetting.ShowPrint; GetXButton finds it in
            // panelStatus.
            this.GetXButton("dayin").Visible = AppSetting.ShowPrint;

            // The "mode" appSetting is compared as text with the numeric value of Mode.Single. In
            // that mode the change-database link is hidden; otherwise it shows only while IsGP is
            // false.
            string mode = ConfigurationManager.AppSettings.Get("mode");
            if ((Convert.ToInt32(ExamPool.Common.Mode.Single)).ToString().Equals(mode))
            {
                this.labelChangeDb.Visible = false;
            }
            else
            {
                this.labelChangeDb.Visible = !IsGP();
            }
        }

        public void HideChangeDb()
        {
            this.labelChangeDb.Visible = false;
        }
        /// <summary>
        /// Fills the whole client area with m_clrBackground after the base background. When a
        /// border type is set, the fill is first clipped to the border region and Fuchsia becomes
        /// the transparency key, so parts outside the region are cut away; the clip is reset
        /// afterwards only in that case.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            base.OnPaintBackground(e);
            bool bClipped = false;
            if (m_x3dx.BorderType != X3DBorderPrimitive.XBorderType.None)
            {
                e.Graphics.Clip = new Region(m_x3dx.FindX3DBorderPrimitive(this.ClientRectangle));
                bClipped = true;
                this.BackColor = Color.Fuchsia;
                this.TransparencyKey = Color.Fuchsia;
            }

            using (SolidBrush brush = new SolidBrush(m_clrBackground))
            {
                e.Graphics.FillRectangle(brush, this.ClientRectangle);
                if (bClipped)
                    e.Graphics.ResetClip();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

        }
        #endregion
        #region ---事件---
        //窗口加载
        private void FormMainLoad(object sender, EventArgs e)
        {
            // Runs before the form first appears, so the captions, tree and first page are ready
            // before Shown starts the background check.
            LoadData();

        }

        //判断网络
        private bool isOnline()
        {
            // Reports whether one web request completes; any exception from it, such as having no
            // network, counts as offline.
            bool bl = false;

            try
            {
                System.Net.WebClient webclient = new System.Net.WebClient();
                webclient.DownloadString("http://www.baidu.com");
                bl = true;
            }
            catch
            {
                bl = false;
            }
            return bl;
            
        }

        #region 标题栏按钮
        /// <summary>
        /// Title-bar links and lblSet turn bold on hover. The two fonts are made once and shared.
        /// </summary>
        private static readonly Font labelTopBold = new Font("宋体", 9, FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
        private static readonly Font labelTopRegular = new Font("宋体", 9, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
        /// <summary>
        /// Shared by the title-bar labels; sender is cast to Label, so these handlers can only be
        /// attached to Label controls, which is why lblSet, a ToolStripStatusLabel, has its own
        /// pair.
        /// </summary>
        private void LabelTopMouseEnter(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            l.Font = labelTopBold;
        }
        private void LabelTopMouseLeave(object sender,EventArgs e)
        {
            Label l = (Label)sender;
            l.Font = labelTopRegular;
        }
        /// <summary>
        /// Each picture-box button swaps between normal, hover and pressed images, and leaving
        /// always restores the normal one.
        /// </summary>
        private void btnMin_MouseEnter(object sender, EventArgs e)
        {
            this.btnMin.Image = EPResource.minBtn_hover;
        }
        private void btnMin_MouseDown(object sender, MouseEventArgs e)
        {
            this.btnMin.Image = EPResource.minBtn_down;
        }
        private void btnMin_MouseLeave(object sender, EventArgs e)
        {
            this.btnMin.Image = EPResource.minBtn_normal;
        }
        private void btnClose_MouseEnter(object sender, EventArgs e)
        {
            this.btnClose.Image = EPResource.closeBtn_hover;
        }
        private void btnClose_MouseDown(object sender, EventArgs e)
        {
            this.btnClose.Image = EPResource.closeBtn_down;
        }
        private void btnClose_MouseLeave(object sender, EventArgs e)
        {
            this.btnClose.Image = EPResource.closeBtn_normal;
        }
        /// <summary>
        /// The maximise button has two image sets, one per m_bMaximized state, so its hover, press
        /// and leave handlers each check the flag before picking an image.
        /// </summary>
        private void btnMax_MouseEnter(object sender, EventArgs e)
        {
            if (!m_bMaximized)
                this.btnMax.Image = EPResource.maxBtn_hover;
            else
                this.btnMax.Image = EPResource.res_hover;
        }
        private void btnMax_MouseDown(object sender, EventArgs e)
        {
            if (!m_bMaximized)
                this.btnMax.Image = EPResource.maxBtn_down;
            else
                this.btnMax.Image = EPResource.res_down;
        }
        private void btnMax_MouseLeave(object sender, EventArgs e)
        {
            if (!m_bMaximized)
                this.btnMax.Image = EPResource.maxBtn_normal;
            else
                this.btnMax.Image = EPResource.res_normal;
        }

        /// <summary>
        /// Only the left button minimises; right and middle clicks do nothing.
        /// </summary>
        private void btnMin_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
                this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Asks for confirmation, then stops the "EPNL" process before exiting; any answer other
        /// than Yes leaves the program running.
        /// </summary>
        private void btnClose_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                DialogResult dr = MessageBox.Show("是否要退出系统", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                {
                    Interop.StopProcess("EPNL");
                    Application.Exit();
                }
            }
        }
        /// <summary>
        /// Maximises by hand to the working area of the form's current screen, which leaves out the
        /// taskbar, and restores the saved rectangle on the next click. XTitleBar_DoubleClick calls
        /// this with a null MouseEventArgs, which works because e is never read here.
        /// </summary>
        private void btnMax_MouseClick(object sender, MouseEventArgs e)
        {
            if (m_bMaximized)
            {
                m_bMaximized = false;
                this.Size = new Size(m_rcRestoreBounds.Width, m_rcRestoreBounds.Height);
                this.Location = new Point(m_rcRestoreBounds.Left, m_rcRestoreBounds.Top);
                this.btnMax.Image = EPResource.maxBtn_normal;
            }
            else
            {
                // Saved before any resizing so the next click can restore the exact earlier
                // bounds.
                m_rcRestoreBounds = new Rectangle(this.Location, this.Size);
                Rectangle area = Screen.GetWorkingArea(this);
                this.Size = new Size(area.Width, area.Height);
                this.Location = new Point(area.Left, area.Top);
                m_bMaximized = true;
                this.btnMax.Image = EPResource.res_normal;
            }
        }
        #endregion
        /// <summary>
        /// Only a held left button starts the drag; releasing capture and sending the caption-down
        /// message hands the move to Windows, which moves the window until the button is let go.
        /// </summary>
        private void XTitleBar_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ReleaseCapture();
                SendMessage(this.Handle, WM_NCLBUTTONDOWN, HT_CAPTION, 0);
            }
        }

        private void XTitleBar_DoubleClick(object sender, EventArgs e)
        {
            btnMax_MouseClick(sender, null);
        }
        #region 工具条按钮
        private void lblSet_MouseEnter(object sender, EventArgs e)
        {
            this.lblSet.Font = labelTopBold;
        }

        private void lblSet_MouseLeave(object sender, EventArgs e)
        {
            this.lblSet.Font = labelTopRegular;
        }

        #endregion
        /// <summary>
        /// The registration and update check runs on a BackgroundWorker so its web requests do not
        /// block the UI; it starts on Shown, after LoadData has already run from Load.
        /// </summary>
        private void frmMainShown(object sender, EventArgs e)
        {
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(CheckUpdate);
            // An exception inside CheckUpdate is caught by the BackgroundWorker and stored for
            // RunWorkerCompleted; with no such handler attached, it is never shown.
            worker.RunWorkerAsync();
        }

        /// <summary>
        /// Runs on the worker thread and touches no controls, only the database, files, processes
        /// and web requests. It reads user setting row 1 and the first appinfo row and branches on
        /// whether a registration GUID has been stored.
        /// </summary>
        private void CheckUpdate(object sender, DoWorkEventArgs e)
        {
            System.Net.WebClient webclient = new System.Net.WebClient();
            DataTable dt2 = SQLiteService.GetData("select * from usersetting where UserSettingID=1");
            DataTable dt = SQLiteService.GetData("select * from appinfo limit 1");
            DataRow appRow = dt.Rows[0];
            DataRow userRow = dt2.Rows[0];
            string guid = userRow["REG_PROGGUID"].ToString();
            int guidintVal;
            // TryParse leaves 0 for text that is not an integer, so only a stored "-1" takes the
            // first-run branch; a saved GUID string fails to parse and goes to the else branch.
            int.TryParse(guid, out guidintVal);
            if (guidintVal == -1)
            {
                //第一次启动软件获取guid
                guid = Guid.NewGuid().ToString().ToUpper();
                string regUrl = String.Format(AppSetting.RegBaseURL + "/exam/ins.ashx?guid={0}&maccode={1}&lx={2}",
                        guid, AppSetting.MacCode, EncryptHelper.Decrypt(appRow["AppEName"].ToString()));
                string callback = webclient.DownloadString(regUrl);
                if (callback.Equals("1"))
                {
                    SQLiteService.ExecuteNonQuery("update usersetting set REG_PROGGUID = '" + guid + "' where UserSettingID=1");

                }
            }
            else
            {
                //guid已保存下次启动软件时链接服务器
                //启动计数程序监控程序
                if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "EPNL.exe.config"))
                {
                    // EPNL is started when EPNL.exe.config sits beside the program; without that
                    // file the process is stopped and EPNL.exe is deleted.
                    Interop.StartProcess("EPNL");
                }
                else
                {
                    Interop.StopProcess("EPNL");
                    System.IO.File.Delete(AppDomain.CurrentDomain.BaseDirectory + "EPNL.exe");
                }
                // Update checks run only in the edition where IsGP is true; the EPNL step above
                // runs for both editions.
                if (IsGP() == false) return;
                //程序检查更新
                string[] kinds = { "0", "1" };
                string url, result, version;
                foreach (string s in kinds)
                {
                    if (s.Equals("0"))
                        version = EncryptHelper.Decrypt(appRow["AppVersion"].ToString());
                    else
                        version = EncryptHelper.Decrypt(appRow["DbVersion"].ToString());
                    url = String.Format(EncryptHelper.Decrypt(appRow["SNRegUrl"].ToString()) + "?sn={0}&jqm={1}&lx={2}&vs={3}&st=0&t=" + s,
                                        userRow["RegNum"],
                                        AppSetting.MacCode, EncryptHelper.Decrypt(appRow["AppEName"].ToString()), version);
                    result = webclient.DownloadString(url);
                    if (result.Contains(","))
                    {
                        Interop.StartProcess("ExamPoolUpdater");
                        break;
                    }
                }
            }

        }

        /// <summary>
        /// panelExamDialog is positioned by hand rather than anchored, so this keeps it 20 pixels
        /// from pnright's right edge; a 754-wide pnright and a 137-wide panel give Left = 754 - 137
        /// - 20 = 597.
        /// </summary>
        private void PnrightResize(object sender, EventArgs e)
        {
            panelExamDialog.Left = pnright.Width - panelExamDialog.Width - 20;
        }
        /// <summary>
        /// Cancels any drag that would put the splitter more than 500 pixels from the left, capping
        /// the tree's width.
        /// </summary>
        private void splitContainer_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            if (e.SplitX > 500)    //限制分割条拖动的范围
                e.Cancel = true;

        }

        private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
        }
        //Left tvCaption
        protected void TreeTitleBarClick(object sender, XCustomButtonClickArgs e)
        {
            // The id collected first is always a subject id, used to reopen the same subject after
            // the rebuild: from a chapter leaf it is the parent's Tag, from a root it is the first
            // child's Tag, and from a subject node it is its own Tag. With nothing selected it
            // stays empty and nothing reopens.
            string cptid = "";
            if (tvleft.SelectedNode != null && tvleft.SelectedNode.LastNode == null)
                cptid = tvleft.SelectedNode.Parent.Tag.ToString();
            else if (tvleft.SelectedNode != null && tvleft.SelectedNode.Parent == null)
                cptid = tvleft.SelectedNode.Nodes[0].Tag.ToString();
            else if (tvleft.SelectedNode != null)
                cptid = tvleft.SelectedNode.Tag.ToString();
            XCustomButton bt;
            // Each switch acts only when the other view is showing; clicking the active view's
            // button leaves the tree unchanged but still reopens the subject below. The button of
            // the view being left is reset to its idle look.
            if (e.ButtonId == "btnzj" && treeListType == 1)
            {
                ShowChapterOutline();
                treeListType = 0;
                bt = GetXButton("btntx");
                bt.Set(0);
                bt.Clicked = false;
            }
            else if (e.ButtonId == "btntx" && treeListType == 0)
            {
                ShowTopicOutline();
                treeListType = 1;
                bt = GetXButton("btnzj");
                bt.Set(0);
                bt.Clicked = false;
            }

            // Subject nodes are keyed by subject id, so Nodes.Find on each root's children finds
            // the subject again in the rebuilt tree, and its first leaf is opened. Every root is
            // searched, so when several roots hold that subject id, each opens in turn and the
            // last one stays on screen.
            if (cptid != "")
            {
                foreach (TreeNode parent in tvleft.Nodes)
                {
                    TreeNode[] chapterNodes = parent.Nodes.Find(cptid, false);
                    if (chapterNodes.Length > 0)
                    {
                        // In the type view the leaf Tag is TreeItemData, whose ToString gives the
                        // chapter id, so int.Parse works in both views; the type leaf's styleid
                        // then becomes the page filter.
                        TreeNode n = chapterNodes[0].Nodes[0];
                        ExplandtvTree(int.Parse(n.Tag.ToString()));
                        if (treeListType == 0)
                            ShowExam(int.Parse(n.Tag.ToString()), n.Text, 0);
                        if (treeListType == 1)
                        {
                            TreeItemData tempTag = n.Tag as TreeItemData;
                            ShowExam(int.Parse(tempTag.cptid), n.Text, 0, "styleid=" + tempTag.styleid);
                        }
                    }
                }
            }
        }
        //Right button
        protected void ButtonFloatTriggerClick(object sender, XToolBarButtonClickArgs e)
        {
            // Tag null or true means the panel is unfolded. The first click folds it to the strip
            // plus one button height, leaving only tijTool visible, and flips Tag to false; the
            // next click restores three button heights. The same image is loaded for all three
            // button states each time.
            XToolBarButton btn = (sender as XToolBarButton);
            if (btn.Tag == null || ((bool)btn.Tag).Equals(true))
            {
                btn.Images.Clear();
                btn.Images.Add(EPResource.exam_expand);
                btn.Images.Add(EPResource.exam_expand);
                btn.Images.Add(EPResource.exam_expand);
                btn.Image = EPResource.exam_expand;
             panelExamDialog.Height = EPResource.tjsj_normal.Height + btn.Height;
             btn.Tag = false;

           }
            else
            {
                btn.Images.Clear();
                btn.Images.Add(EPResource.exam_collapse);
                btn.Images.Add(EPResource.exam_collapse);
                btn.Images.Add(EPResource.exam_collapse);
                btn.Image = EPResource.exam_collapse;
                panelExamDialog.Height = EPResource.tjsj_normal.Height*3 + btn.Height;
                btn.Tag = true;
            }
        }
        
        //Left Bottom Button
        protected void ButtonTriggerClick(object sender, XToolBarButtonClickArgs e)
        {
            // Same toggle pattern for the left bottom area: Tag null or true means closed, so the
            // first click grows panelLeftBottom by one action-button height to reveal panelActions
            // and swaps in the collapse images; the next click shrinks it back to the bar.
            XToolBarButton btn = (sender as XToolBarButton);
            if (btn.Tag == null || ((bool)btn.Tag).Equals(true))
            {
                btn.Images.Clear();
                btn.Images.Add(EPResource.collapse_normal);
                btn.Images.Add(EPResource.collapse_hover);
                btn.Images.Add(EPResource.collapse_down);
                btn.Image = EPResource.collapse_normal;
                panelLeftBottom.Height = panelActionsBar.Height + EPResource.stcz_normal.Height;
                btn.Tag = false;

            }
            else
            {
                btn.Images.Clear();
                btn.Images.Add(EPResource.expand_normal);
                btn.Images.Add(EPResource.expand_hover);
                btn.Images.Add(EPResource.expand_down);
                btn.Image = EPResource.expand_normal;
                panelLeftBottom.Height = panelActionsBar.Height;
                btn.Tag = true;
            }
        }

        protected void Document_Click(object sender, HtmlElementEventArgs e)
        {
        }

        /// <summary>
        /// Hooks the page's links once loading is complete: ids starting "col" go to collect and
        /// ids starting "bac" to feedback, compared case-insensitively. The generated "Col" and
        /// "Bac" ids match; the "btnAns" links start with "btn" and keep only their inline script.
        /// Each new page has new elements, so handlers do not pile up across pages.
        /// </summary>
        private void HtmlBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if(HtmlBrowser.ReadyState==WebBrowserReadyState.Complete)
            {
                foreach (HtmlElement chld in HtmlBrowser.Document.Links)
                {
                    if (chld.Id != null && chld.Id.Substring(0, 3).ToLower() == "col")
                        chld.Click += new HtmlElementEventHandler(collect);
                    if (chld.Id != null && chld.Id.Substring(0, 3).ToLower() == "bac")
                        chld.Click += new HtmlElementEventHandler(feedback);
                }
            }

        }
        //左侧列表
        private void tvleft_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // tvleft.Tag picks the branch: "1" for the chapter or type tree, "2" for the materials
            // tree from ShowExamOutline and "3" for the course tree; any other value clears the
            // browser.
            string treeStyle = tvleft.Tag.ToString();
            AppSetting.InitCss();
            if (treeStyle == "1")
            {
                // Toggle makes a click on any node open or close it, standing in for the hidden
                // plus/minus boxes.
                e.Node.Toggle();
                // Only leaves open a page, and only when the selection came from the user, that is
                // with selectNodeMode at 0.
                if (e.Node.IsSelected && e.Node.LastNode == null)
                {
                    if (selectNodeMode == 0)
                    {
                        // In the trial edition the limited-info dialog appears and Yes opens
                        // registration; either way the chapter is shown afterwards.
                        if (IsGP() == false)
                        {
                            frmLimitedInfo frm = new frmLimitedInfo();
                            DialogResult dr = frm.ShowDialog();
                            if (dr == System.Windows.Forms.DialogResult.Yes)
                            {
                                ExamPool.frmRegister frmr = new frmRegister(this);
                                frmr.ShowDialog();
                            }
                        }
                        if (treeListType == 0)
                        {
                            ShowExam(int.Parse(e.Node.Tag.ToString()), e.Node.Text,0);
                        }
                        else if (treeListType == 1)
                        {
                            TreeItemData tempTag = e.Node.Tag as TreeItemData;
                            ShowExam(int.Parse(tempTag.cptid), e.Node.Text,0, "styleid=" + tempTag.styleid);
                        }
                        // In the type view the Tag is TreeItemData, whose ToString returns the
                        // chapter id, so lastcptid holds a chapter id in both views.
                        SQLiteService.UpdateField("UserSetting", "lastcptid", e.Node.Tag.ToString(), "UserSettingID=1");
                    }
                    // Cleared after every leaf selection, so only the one selection ExplandtvTree
                    // makes in code is skipped.
                    selectNodeMode = 0;
                }
            }
            else if (treeStyle == "2")
            {
                e.Node.Toggle();
                if (IsGP() == false)
                {
                    // In the trial edition every node at an odd position among its siblings (the
                    // second, the fourth and so on) is refused with the limited-info dialog and
                    // nothing is shown; nodes at even positions open normally.
                    if (e.Node.Index % 2 == 1)
                    {
                        frmLimitedInfo frm = new frmLimitedInfo();
                        DialogResult dr = frm.ShowDialog();
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            ExamPool.frmRegister frmr = new frmRegister(this);
                            frmr.ShowDialog();
                        }
                        return;
                    }
                }
                if (e.Node.Nodes.Count == 0)
                {
                    // A leaf tagged "swf" is a player file whose path is the pdfs folder plus the
                    // node text, and ShowPDF does nothing when that file is not there. Any other
                    // leaf Tag is an infoid looked up by ShowExamOutLineDetail.
                    if (e.Node.Tag.ToString().Equals("swf"))
                    {
                        string file = Application.StartupPath + "\\pdfs\\" + e.Node.Text;
                        ShowPDF(file);
                    }
                    else
                    {
                        
                        ShowExamOutLineDetail(e.Node.Tag.ToString());
                    }
                }
            }
            else if (treeStyle == "3") //课程大纲
            {
                // StopAudio returns at once while tvleft.Tag is "3", which is always so in this
                // branch; ShowCourseOutLineDetail stops and reloads the player itself.
                StopAudio();
                if (IsGP() == false)
                {
                    if (e.Node.Index % 2 == 1)
                    {
                        frmLimitedInfo frm = new frmLimitedInfo();
                        DialogResult dr = frm.ShowDialog();
                        if (dr == System.Windows.Forms.DialogResult.Yes)
                        {
                            ExamPool.frmRegister frmr = new frmRegister(this);
                            frmr.ShowDialog();
                        }
                        return;
                    }
                }
                // Course nodes at every depth open a page, not only leaves, and there is no Toggle
                // here.
                ShowCourseOutLineDetail(e.Node.Tag.ToString());
            }
            else
                HtmlBrowser.DocumentText = "";
        }
        #region 左侧工具条无左侧列表
        protected void XToolBarButtonClick(object sender, XToolBarButtonClickArgs e)
        {
            // "tiku" restores the question-bank side: the view switches reappear, the tree width
            // comes back if a mock exam had hidden it, the home page loads and the chapter tree is
            // rebuilt.
            if (e.ButtonId == "tiku")
            {
                lblTreeCaption.Text = "题库中心";
                foreach (Control cc in LeftBtnContainer.Controls)
                {
                    if (cc.Name == "btnzj" || cc.Name == "btntx")
                        cc.Visible = true;
                }
              
                // testnum above 0 means SimulateExam last collapsed the tree side to width 0, so
                // the minimum size and splitter distance are put back before the tree is shown
                // again.
                if (testnum > 0)
                {
                    this.splitContainer.Panel1MinSize = this.treeMinSize;
                    this.splitContainer.SplitterDistance = this.splitterDistance;
                    testnum = 0;
                }
                DisplayHome();
                ShowChapterOutline();
                tvleft.ShowRootLines = false;
                tvleft.ShowPlusMinus = false;
                StopAudio();
            }
            else if (e.ButtonId == "dagang")
            {
                // "dagang" switches to the materials tree, hides the view switches and opens the
                // first entry.
                lblTreeCaption.Text = "重点资料";
                foreach (Control cc in LeftBtnContainer.Controls)
                {
                    if (cc.Name == "btnzj" || cc.Name == "btntx")
                        cc.Visible = false;
                }
                if (testnum > 0)
                {
                    this.splitContainer.Panel1MinSize = this.treeMinSize;
                    this.splitContainer.SplitterDistance = this.splitterDistance;
                    testnum = 0;
                }
                HtmlBrowser.DocumentText = "";
              
                // ShowExamOutline sets tvleft.Tag to "2" before the selection below, so the
                // AfterSelect that SelectedNode raises takes the materials branch.
                ShowExamOutline();
                if (tvleft.Nodes.Count > 0)
                {
                    TreeNode n = tvleft.Nodes[0];
                    // Walks first children down to the first leaf; setting SelectedNode then
                    // raises AfterSelect, which shows it. That leaf is at index 0, so the trial
                    // check never blocks it.
                    while (n.LastNode != null)
                        n = n.Nodes[0];
                    if (n != null)
                    {
                        n.Expand();
                        tvleft.SelectedNode = n;
                    }
                }
                tvleft.ShowRootLines = true;
                tvleft.ShowPlusMinus = true;
                
                StopAudio();
            }
            else if (e.ButtonId == "btnshouc")
            {
                frmCollection frm = new frmCollection(this);
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnzhuc")
            {
                ExamPool.frmRegister frm = new frmRegister(this);
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnwenx")
            {
                frmReview frm = new frmReview(this);
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnchaz")
            {
                frmProblemSearch frm = new frmProblemSearch(this);
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnbeif")
            {
                frmBackup frm = new frmBackup();
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnhuany")
            {
                frmRestore frm = new frmRestore();
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnshez")//用户设置
            {
                frmUserSetting frm = new frmUserSetting();
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnduih")//对话机器
            {
                StopAudio();
                frmToMachine frm = new frmToMachine();
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnkaoc")//模拟考试
            {
                frmSimuExam frm = new frmSimuExam(this);
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btntongj")
            {
                frmChart frm = new frmChart();
                frm.ShowDialog();
            }
            else if (e.ButtonId == "btnwangl")
            {
                // "btnwangl" shows the course tree; the view switches are hidden and, among
                // RightBtnContainer's own children, the controls with the answer and audio names
                // are hidden too.
                lblTreeCaption.Text = "网络课程";
                foreach (Control cc in LeftBtnContainer.Controls)
                {
                    if (cc.Name == "btnzj" || cc.Name == "btntx")
                        cc.Visible = false;
                }
                foreach (Control cc in this.RightBtnContainer.Controls)
                {
                    if (cc.Name.ToLower() == "daan" || cc.Name.ToLower() == "chongz" || cc.Name.ToLower() == "tij" || cc.Name.ToLower() == "yuyin")
                        cc.Visible = false;
                }
                if (testnum > 0)
                {
                    this.splitContainer.Panel1MinSize = this.treeMinSize;
                    this.splitContainer.SplitterDistance = this.splitterDistance;
                    testnum = 0;
                }
                HtmlBrowser.DocumentText = "";
                ShowCourseOutline();
                tvleft.ShowRootLines = true;
                tvleft.ShowPlusMinus = true;
            }
            else if (e.ButtonId == "btnconsult")
            {
                //advisory
                System.Diagnostics.Process.Start(AppSetting.ConsultWeb);
            }
            else if (e.ButtonId == "btnofficial")//官方网站
            {
                System.Diagnostics.Process.Start(AppSetting.OfficialWeb);
            }
            else if (e.ButtonId == "btnhud")
            {
                System.Diagnostics.Process.Start(AppSetting.BBSURL);
            }
            else if (e.ButtonId == "btnChangeDb")
            {
                // Hides rather than closes this form, then brings back an open FormDbSelect if
                // there is one or creates a new one; LabelChangeDbClick does the same.
                this.Hide();
                foreach (Form f in Application.OpenForms)
                {
                    if (f is FormDbSelect)
                    {
                        f.Show();
                        return;
                    }
                }
                FormDbSelect frmDbSelect = new FormDbSelect();
                frmDbSelect.Show();
                
            }
        }
        #endregion
        #region XPouPouPanel 中的控件
        protected void XDocumentBarButtonClick(object sender, XCustomButtonClickArgs e)
        {
            // "guolv" works only for chapter practice, since testnum above 0 means a mock exam
            // page is showing. The filter dialog receives the selected leaf's Tag as a chapter id,
            // which TreeItemData.ToString also supplies in the type view.
            if (e.ButtonId == "guolv")
            {
                if (testnum > 0)
                {
                    MessageBox.Show("只有章节练习才能试题过滤", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                TreeNode n = tvleft.SelectedNode;
                if (n != null && n.LastNode == null)
                {
                    frmProblemFilter frm = new frmProblemFilter(int.Parse(n.Tag.ToString()), n.Text, this);
                    frm.ShowDialog();
                }
            }
            else if (e.ButtonId == "daAn")
            {
                // The answer button switches itself: its id becomes "yinc" with the hide images,
                // so the next click reaches the "yinc" branch, and the page's showAllAnswer script
                // opens every answer block. The "yinc" branch reverses both steps with
                // hideAllAnswer.
                XCustomButton bt = (sender as XCustomButton);
                bt.ID = "yinc";
                bt.Images = new List<Image> { EPResource.ycda_normal, EPResource.ycda_hover, EPResource.ycda_down };
                bt.Reset();

                HtmlBrowser.Document.InvokeScript("showAllAnswer");
            }
            else if (e.ButtonId == "yinc")
            {
                XCustomButton bt = (sender as XCustomButton);
                bt.ID = "daAn";
                bt.Images = new List<Image> { EPResource.xsda_normal, EPResource.xsda_hover, EPResource.xsda_down };
                bt.Reset();
                HtmlBrowser.Document.InvokeScript("hideAllAnswer");
            }
            else if (e.ButtonId == "chongz")
            {
                // Refresh reloads the current page, which drops every choice and entry made on it.
                DialogResult dr = MessageBox.Show("重新答题会清除当前所选择的答案，是否继续", "提示", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr == System.Windows.Forms.DialogResult.Yes)
                    HtmlBrowser.Refresh();
            }
            else if (e.ButtonId == "dayin")
            {
                HtmlBrowser.ShowPrintDialog();
            }
            else if (e.ButtonId == "fangda")
            {
                // Growing is refused once Content_FontSize is above 24, so from 24 one more click
                // reaches 26; shrinking is refused at 14 or below, so 16 goes to 14 and stops.
                // Each step changes content and title size by 2 and line spacing by 5, the page's
                // SetFont script applies them, and the values stay in AppSetting.
                if (AppSetting.Content_FontSize > 24)
                {
                    MessageBox.Show("不能将字体设置的过大", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    AppSetting.Content_FontSize += 2;
                    AppSetting.Title_FontSize += 2;
                    AppSetting.LineSpace += 5;
                    HtmlBrowser.Document.InvokeScript("SetFont", new object[] { AppSetting.Title_FontSize, AppSetting.Content_FontSize, AppSetting.LineSpace });
                }
            }
            else if (e.ButtonId == "suox")
            {
                if (AppSetting.Content_FontSize <= 14)
                {
                    MessageBox.Show("不能将字体设置的过小", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else
                {
                    AppSetting.Content_FontSize -= 2;
                    AppSetting.Title_FontSize -= 2;
                    AppSetting.LineSpace -= 5;
                    HtmlBrowser.Document.InvokeScript("SetFont", new object[] { AppSetting.Title_FontSize, AppSetting.Content_FontSize, AppSetting.LineSpace });
                }
            }
            else if (e.ButtonId == "quanp")
            {
                // Full screen hides the title bar, toolbar and tree and maximises through
                // WindowState, not through the btnMax path, so m_bMaximized is untouched. The
                // button turns into "tuichu", whose branch undoes each step and returns to Normal.
                XCustomButton bt = (sender as XCustomButton);
                bt.ID = "tuichu";
                bt.Images = new List<Image> { EPResource.tc_normal, EPResource.tc_hover, EPResource.tc_down };
                bt.Reset();
                this.splitContainer.Panel1Collapsed = true;
                this.XTitleBar.Visible = false;
                this.XToolBar.Visible = false;
                this.WindowState = FormWindowState.Maximized;
            }
            else if (e.ButtonId == "tuichu")
            {
                XCustomButton bt = (sender as XCustomButton);
                bt.ID = "quanp";
                bt.Images = new List<Image> { EPResource.qp_normal, EPResource.qp_hover, EPResource.qp_down };
                bt.Reset();
                this.splitContainer.Panel1Collapsed = false;
                this.XTitleBar.Visible = true;
                this.XToolBar.Visible = true;
                this.WindowState = FormWindowState.Normal;
            }

            else if (e.ButtonId == "tij")
            {
                // The per-section summary is taken from the page before the result dialog opens,
                // and marking reuses the same list afterwards, so later changes on the page do not
                // reach the saved results.
                List<string[]> mOutline = this.markingOutline();
                ExamPool.frmTestResult frm = new frmTestResult(mOutline);
                frm.ShowDialog();
                // Panel1MinSize is 0 only after SimulateExam, so a mock exam shows its results but
                // writes nothing to the database.
                if (this.splitContainer.Panel1MinSize == 0)
                    return;
                // The progress form is shown and DoEvents lets it paint before marking blocks the
                // UI thread with its database writes.
                formProgress.StartPosition = FormStartPosition.CenterScreen;
                formProgress.TopMost = true;
                formProgress.Show();
                Application.DoEvents();
                // An empty summary saves nothing. A selected leaf with testnum 0 saves under that
                // leaf's chapter id; anything else saves under -1 with a fixed caption.
                if (mOutline.Count > 0)
                {
                    TreeNode n = tvleft.SelectedNode;
                    if (n != null && n.LastNode == null && this.testnum == 0)
                        marking(n.Tag.ToString(), n.Text, mOutline);
                    else
                        marking("-1", "模拟考试", mOutline);
                }
                formProgress.Hide();
            }
            else if (String.Equals(e.ButtonId, "sz"))
            {
                frmDateTimeSetting frm = new frmDateTimeSetting(this);
                frm.ShowDialog();
            }
            else
            { }
        }
        //Status Bar
        private void lblerror_Click(object sender, EventArgs e)
        {
            frmError frm = new frmError();
            frm.ShowDialog();
        }
        private void lblupper_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("ExamPoolUpdater.exe");
        }

        private void lblSet_Click(object sender, EventArgs e)
        {
            frmDateTimeSetting frm = new frmDateTimeSetting(this);
            frm.ShowDialog();
        }

        private void lblhelp_Click(object sender, EventArgs e)
        {
            // The help file is opened through the shell from the program folder, so Windows
            // chooses its viewer.
            System.Diagnostics.Process.Start(Application.StartupPath + "\\help.chm");
        }
        #endregion
        private void panelActionsBar_Resize(object sender, EventArgs e)
        {
            if (panelActionsBar.Controls.Count<=0)
                return;
            // panelActionsBar holds only btnexpand, so Controls[0] is that button, re-centred
            // horizontally on each resize; a 228-wide bar and a 40-wide button give Left 94.
            panelActionsBar.Controls[0].Location = new Point((panelActionsBar.Width - panelActionsBar.Controls[0].Width)/2,0);
        }
        #region 加载题目
        /// <summary>
        /// The shorter overloads pass aid 0 and an empty filter, which loadquestions reads as every
        /// question of the chapter with no extra condition.
        /// </summary>
        protected string loadcontent(int cptid, String title)
        {
            return this.loadcontent(cptid,title,0);
        }
        protected string loadcontent(int cptid, String title, int aid)
        {
            return this.loadcontent(cptid, title, aid,"");
        }

        protected string loadcontent(int cptid, String title,int aid,string filter)
        {
            // ReadFile returns "" when content.htm is missing, and the replacements then leave an
            // empty page. The stylesheet name becomes its absolute path followed by a double
            // quote, so the link works in a page set through DocumentText; {0} gets the title and
            // {1} the questions with bracketed image names turned into img tags.
            String content = ReadFile(Application.StartupPath + "\\html\\content.htm");
            return content.Replace("css.css", Application.StartupPath + "\\html\\css.css\"")
            .Replace("{0}", title)
            .Replace("{1}", loadpic(loadquestions(cptid,aid,filter))
            );
        }
        protected string loadquestions(int cptid)
        {
            return this.loadquestions(cptid, 0);
        }
        protected string loadquestions(int cptid, int aid)
        {
            return this.loadquestions(cptid, aid, "");
        }
        /// <summary>
        /// Builds one chapter's question markup, one section per style that has questions, in
        /// GetStyleByCptid order. With aid above 0 only the section holding question aid is
        /// written, with only that question. markingOutline and marking depend on this shape: a
        /// "container" div carrying styleid, and question divs whose class is exactly "question
        /// border_t_g_r" carrying answer and id attributes.
        /// </summary>
        protected string loadquestions(int cptid, int aid, string filter)
        {
            StringBuilder sb = new StringBuilder();
            // Section labels; sortid advances only when a section is written, so skipped styles
            // leave no gap in the numbering, and a page can number at most twelve sections.
            string[] sectionNumbers = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };
            int sortid = 0;
            DataTable dtStyle = SQLiteService.GetStyleByCptid(cptid);
            foreach (DataRow styleRow in dtStyle.Rows)
            {
                int styleid = int.Parse(styleRow["styleid"].ToString());
                string teststyle = styleRow["type"].ToString().ToLower();
                bool isOk = false;
                // The type column picks the markup: "atest" and "pdtest" use radios, "xtest"
                // checkboxes, "a3test" a shared stem with checkbox sub-items, "btest" shared
                // options with a drop-down per sub-item, "jdtest" a text area and "tktest" a text
                // box. A type outside this list writes nothing.
                if (teststyle == "atest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        // Pre-scan: a section without question aid is skipped before anything is
                        // written, so it takes no section number.
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            // Per question, alltestid, childtable "NoChildTable", childtableid 0
                            // and the correct answer go on the question div as attributes that
                            // marking reads back. Options run from ASCII 65 ('A') for itemnum
                            // entries and read the row's column of the same letter, so itemnum 4
                            // gives A, B, C and D. Radios share tableid as their name, allowing
                            // one choice per question.
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            for (int ascii = 65; ascii < 65 + int.Parse(answerSource.Rows[0]["itemnum"].ToString()); ascii++)
                            {
                                sb.AppendLine("<input  type=\"radio\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            // The "Col" and "Bac" ids are what HtmlBrowser_DocumentCompleted
                            // matches to attach collect and feedback; the third link calls the
                            // page's showAnswer script on the hidden "Ans" block that follows.
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            // Once question aid is written, isOk ends this loop and, at the
                            // bottom, the style loop too; the section's closing div is still
                            // appended after the inner loop.
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }

                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "a3test")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            // Each a3test group has one shared stem and several sub-items from
                            // A3TestItem; every sub-item div has class "border_t_g_r" with its own
                            // childtableid and answer, so each is graded on its own.
                            DataTable question = SQLiteService.GetA3TestItem(atRow["tableid"].ToString());
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            string answer = "";
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" childtable=\"NoChildTable\" childtableid=\"0\" alltestid=\"" + atRow["alltestid"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            // The range label counts sub-items and questionIndex keeps running
                            // across groups; a first group with 3 items reads 1-3 and the next
                            // group starts at 4.
                            sb.AppendLine("(" + questionIndex + "-" + (questionIndex + (question.Rows.Count) - 1) + "题共用题干)<br />" + answerSource.Rows[0]["FrontTitle"] + " <br />");
                            foreach (DataRow row in question.Rows)
                            {
                                sb.AppendLine("<div class=\"border_t_g_r\" childtable=\"A3TestItem\" childtableid=\"" + row["A3TestItemID"] + "\" answer=\"" + row["Answer"] + "\">" + questionIndex + ". " + row["maintitle"] + " <br />");
                                for (int ascii = 65; ascii < 65 + int.Parse(row["itemnum"].ToString()); ascii++)
                                {
                                    sb.AppendLine("<input  type=\"checkbox\" name=\"" + row["a3testitemid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + row[((char)ascii).ToString()] + "<br />");
                                }
                                // The shown answer lists each sub-item as number, dot and letter
                                // joined by a full-width semicolon, e.g. 1.A；2.C for two items,
                                // followed by the explanation when there is one.
                                if (answer == "")
                                    answer = questionIndex + "." + row["answer"];
                                else
                                    answer = answer + "；" + questionIndex + "." + row["answer"];
                                sb.AppendLine("</div>");
                                questionIndex++;
                            }
                            if (explainInfo.Length > 0)
                                answer = answer + " <br/>解题思路：" + explainInfo;
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answer + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "btest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            // The options are listed once for the whole group from the parent row,
                            // and each sub-item gets a drop-down whose first entry is a
                            // placeholder at index 0, followed by one letter per option; marking
                            // treats index 0 as unanswered.
                            DataTable question = SQLiteService.GetBTestItem(atRow["tableid"].ToString());
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            string answer = "";
                            string choices = "";
                            DataRow answerInfo = answerSource.Rows[0];
                            for (int ascii = 65; ascii < 65 + int.Parse(answerInfo["itemnum"].ToString()); ascii++)
                                choices = choices + ((char)ascii).ToString() + ". " + answerInfo[((char)ascii).ToString()] + "<br />";
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px;\" alltestid=\"" + atRow["alltestid"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine("(" + questionIndex + "-" + (questionIndex + (question.Rows.Count) - 1) + "题共用备选答案)<br />" + choices);
                            foreach (DataRow row in question.Rows)
                            {
                                // The outer question div of a btest group carries no answer
                                // attribute; the answers sit on each sub-item div.
                                sb.AppendLine("<div class=\"border_t_g_r\" childtable=\"BTestItem\" childtableid=\"" + row["BTestItemID"] + "\" answer=\"" + row["Answer"] + "\">");
                                sb.AppendLine("<select><option>答案</option>");
                                for (int ascii = 65; ascii < 65 + int.Parse(answerInfo["itemnum"].ToString()); ascii++)
                                {
                                    sb.AppendLine("<option  name=\"" + row["btestitemid"] + "\" value=\"" + ((char)ascii).ToString() + "\">" + ((char)ascii).ToString() + "</option>");
                                }
                                sb.AppendLine("</select>");
                                sb.AppendLine(questionIndex + ". " + row["btitle"] + " <br />");
                                sb.AppendLine("</div>");
                                if (answer == "")
                                    answer = questionIndex + "." + row["answer"];
                                else
                                    answer = answer + "；" + questionIndex + "." + row["answer"];
                                questionIndex++;
                            }
                            if (explainInfo.Length > 0)
                                answer = answer + " <br/>解题思路：" + explainInfo;
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answer + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "xtest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            for (int ascii = 65; ascii < 65 + int.Parse(answerSource.Rows[0]["itemnum"].ToString()); ascii++)
                            {
                                // Checkboxes share the tableid name, so any number of options can
                                // be ticked; grading then needs the ticked letters to match the
                                // answer string in both count and membership.
                                sb.AppendLine("<input  type=\"checkbox\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "pdtest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            // Always exactly two options, A and B (ASCII 65 and 66), whatever
                            // itemnum holds.
                            for (int ascii = 65; ascii < 67; ascii++)
                            {
                                sb.AppendLine("<input  type=\"radio\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "jdtest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");

                            sb.AppendLine("     <div class=\"ques_title\">");
                            // Line breaks in the stem, answer and explanation become <br/> tags.
                            // The text area's content is never read back, and markingOutline
                            // counts these questions with 0 right.
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"].ToString().Replace("\r\n", "<br/>") + " <br />");
                            sb.AppendLine("<textarea name=\"" + atRow["tableid"] + "\"  style=\"width:650px; height:80px;\"></textarea><br />");
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：<br/>" + answerSource.Rows[0]["answer"].ToString().Replace("\r\n", "<br/>") + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo.Replace("\r\n", "<br/>")) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "tktest")
                {
                    DataTable dtatest = SQLiteService.GetQuestions(cptid, styleid, filter);
                    if (dtatest.Rows.Count > 0)
                    {
                        if (aid > 0)
                        {
                            bool flag = false;
                            foreach (DataRow dr in dtatest.Rows)
                                if (Convert.ToInt32(dr["alltestid"]) == aid)
                                {
                                    flag = true;
                                    break;
                                }
                            if (!flag)
                            {
                                continue;
                            }
                        }
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) != aid)
                                {
                                    continue;
                                }
                            }
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");

                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"].ToString().Replace("\r\n", "<br/>") + " <br />");
                            // The text box entry is not read back either; only the count and full
                            // score of this type reach the summary.
                            sb.AppendLine("<input name=\"" + atRow["tableid"] + "\"  style=\"width:650px;\" type=\"text\"></input><br />");
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏此题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">反馈错题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >查看答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：<br/>" + answerSource.Rows[0]["answer"].ToString().Replace("\r\n", "<br/>") + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo.Replace("\r\n", "<br/>")) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                            if (aid > 0)
                            {
                                if (Convert.ToInt32(atRow["alltestid"]) == aid)
                                {
                                    isOk = true;
                                    break;
                                }
                            }
                        }
                        sb.AppendLine("</div>");
                    }
                }
                if (isOk)
                {
                    break;
                }
            }
            // The start time is taken when the markup is built, so time before the page finishes
            // loading counts toward the attempt.
            this.TestBeginTime = DateTime.Now;
            return sb.ToString();
        }
        #endregion
        #region 读取数据
        protected String ReadFile(string FilePath)
        {
            // A missing file gives "", which the callers' Replace calls turn into an empty page;
            // existing files are read as UTF-8.
            if (!System.IO.File.Exists(FilePath)) return "";
            return System.IO.File.ReadAllText(FilePath, Encoding.UTF8);
        }
        #endregion
        #region 文档中的功能
        protected void collect(object sender, HtmlElementEventArgs e)
        {
            HtmlElement link = (sender as HtmlElement);
            // The link id is "Col" plus alltestid; lower-casing and removing "col" leaves the
            // number, so "Col123" becomes 123. The confirmation appears after Collect returns.
            SQLiteService.Collect(int.Parse(link.Id.ToLower().Replace("col", "")));
            MessageBox.Show("已成功收藏本试题", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        protected void feedback(object sender, HtmlElementEventArgs e)
        {
            HtmlElement link = (sender as HtmlElement);
            // Same decoding for "Bac" ids: "Bac123" gives "123", which frmErrorReport receives as
            // text.
            frmErrorReport frm = new frmErrorReport(link.Id.ToLower().Replace("bac", ""));
            frm.ShowDialog();
        }
        #endregion
        #region -ShowContent-
        /// <summary>
        /// The exam state is entered before the page is set, so the zoom buttons, the answer panel
        /// and, where the settings allow it, the print button are visible when it loads.
        /// </summary>
        public void ShowExam(int cptid, string title,int aid)
        {
            this.EnterExamState();
            HtmlBrowser.DocumentText = this.loadcontent(cptid, title, aid);
        }
        /// <summary>
        /// The filter text, such as "styleid=5" from the type view, is passed through loadcontent
        /// and loadquestions to GetQuestions for every section.
        /// </summary>
        public void ShowExam(int cptid, string title, int aid, string filter)
        {
            this.EnterExamState();
            HtmlBrowser.DocumentText = this.loadcontent(cptid, title, aid, filter);
        }
        //展开指定章节

        public void ExplandtvTree(int cptid)
        {
            // Finds the first leaf, three levels down, whose Tag text equals cptid. In type view
            // several leaves can share a chapter id, and the first one wins. The flag is set
            // just before selecting so AfterSelect does not reload or save.
            bool flag = false;
            TreeNode node = null;
            foreach (TreeNode parent in tvleft.Nodes)
            {
                foreach (TreeNode subject in parent.Nodes)
                {
                    foreach (TreeNode child in subject.Nodes)
                    {
                        // Only the third level is searched, and a leaf's Tag text must equal the
                        // number's text; in the type view TreeItemData.ToString supplies the
                        // chapter id for this comparison.
                        if (child.LastNode == null && child.Tag.ToString() == cptid.ToString())
                        {
                            node = child;
                            flag = true;
                            break;
                        }
                    }
                    if (flag)
                    {
                        break;
                    }
                }
                if (flag)
                {
                    break;
                }
            }
            // Collapsing first means only the found chapter's parent is expanded afterwards; when
            // no leaf matches, the tree stays collapsed and the selection is left as it was.
            tvleft.CollapseAll();
            if (node != null && node.Parent != null)
            {
                node.Parent.Expand();
                // A node already selected fires no AfterSelect to clear the flag.
                selectNodeMode = tvleft.SelectedNode == node ? 0 : 1;
                tvleft.SelectedNode = node;
            }
        }

        /// <summary>
        /// Opens a chapter in the requested view. From the materials tree it always rebuilds the
        /// tree in that view, hides the audio player and shows the question-bank buttons again.
        /// Otherwise it rebuilds only when the requested view differs from the current one. Set(3)
        /// with Clicked = true marks the active view button; Set(0) with false marks the other.
        /// </summary>
        public void ExplandtvTree(int cptid,int tLType)
        {
            if (tvleft.Tag.ToString() == "2")
            {
                lblTreeCaption.Text = "题库中心";
                foreach (Control cc in LeftBtnContainer.Controls)
                {
                    if (cc.Name == "btnzj" || cc.Name == "btntx")
                        cc.Visible = true;
                }
                foreach (Control cc in this.RightBtnContainer.Controls)
                {
                    if (cc.Name.ToLower() == "daan" || cc.Name.ToLower() == "chongz" || cc.Name.ToLower() == "tij" || cc.Name.ToLower() == "yuyin")
                        cc.Visible = true;
                }
                if (tLType == 1)
                    ShowTopicOutline();
                else
                    ShowChapterOutline();
                StopAudio();
                tvleft.ShowRootLines = false;
                tvleft.ShowPlusMinus = false;
                XCustomButton bt = GetXButton(tLType == 1 ? "btnzj" : "btntx");
                bt.Set(0);
                bt.Clicked = false;
                bt = GetXButton(tLType == 1 ? "btntx" : "btnzj");
                bt.Set(3);
                bt.Clicked = true;
                
            }
            else 
            {
                if (tLType == 0 && this.treeListType != 0)
                {
                    ShowChapterOutline();
                    XCustomButton bt = GetXButton("btntx");
                    bt.Set(0);
                    bt.Clicked = false;
                    bt = GetXButton("btnzj");
                    bt.Set(3);
                    bt.Clicked = true;
                    
                }
                else if (tLType == 1 && this.treeListType != 1)
                {
                    ShowTopicOutline();
                    XCustomButton bt = GetXButton("btnzj");
                    bt.Set(0);
                    bt.Clicked = false;
                    bt = GetXButton("btntx");
                    bt.Set(3);
                    bt.Clicked = true;
                }
                
            }
            // treeListType is updated before the search so the AfterSelect handling and later view
            // switches read the view just built.
            treeListType = tLType;
            ExplandtvTree(cptid);
        }
        public void RefreshContent()
        {
            // Reloads the current page, clearing answers in the same way the "chongz" button does
            // after its confirmation.
            HtmlBrowser.Refresh();
        }
        protected void ShowExamOutline()
        {
            tvleft.BeginUpdate();
            tvleft.Nodes.Clear();
            // Materials are a three-level tree coded in infoid length: 3 characters for roots, 6
            // for children whose first 3 match the parent, 9 for grandchildren whose first 6
            // match, e.g. "001", "001002", "001002003". Quotes in ids are doubled before they go
            // into the condition.
            DataTable dt = SQLiteService.GetTestInfo("length(infoid)=3", "infoid");
            TreeNode node0, node1, node2;
            
            foreach (DataRow dr1 in dt.Rows)
            {
                // Node keys and Tags are the infoid; folders use images 0 and 1 and pages 2 and 3,
                // following the order of the ImageList keys.
                node0 = tvleft.Nodes.Add(dr1["infoid"].ToString(), dr1["title"].ToString(), 0, 1);
                node0.Tag = dr1["infoid"];
                DataTable dt2 = SQLiteService.GetTestInfo("length(infoid)=6 and leftstr(infoid,3)='" + dr1["infoid"].ToString().Replace("'", "''") + "'", "infoid");
                foreach (DataRow dr2 in dt2.Rows)
                {
                    node1 = node0.Nodes.Add(dr2["infoid"].ToString(), dr2["title"].ToString(), 0, 1);
                    node1.Tag = dr2["infoid"];
                    DataTable dt3 = SQLiteService.GetTestInfo("length(infoid)=9 and leftstr(infoid,6)='" + dr2["infoid"].ToString().Replace("'", "''") + "'", "infoid");
                    foreach (DataRow dr3 in dt3.Rows)
                    {
                        node2 = node1.Nodes.Add(dr3["infoid"].ToString(), dr3["title"].ToString(), 2, 3);
                        node2.Tag = dr3["infoid"];
                    }
                }
            }
            //PDF
                try
            {
            // Player files are added under one extra root keyed "-1" when the pdfs folder has any
            // entry: each subfolder with its .swf files, then the .swf files at the top level, all
            // tagged "swf". The extension check is upper-cased, so ".Swf" counts too.
            string pdfpath = Application.StartupPath + "\\pdfs\\";
            if (Directory.Exists(pdfpath))
            {
                DirectoryInfo di = new DirectoryInfo(pdfpath);
                FileSystemInfo[] fsi = di.GetFileSystemInfos();
                if (fsi.Length > 0)
                {
                    node0 = tvleft.Nodes.Add("-1", "PDF资源", 0, 1);
                    node0.Tag = -1;
                    foreach (DirectoryInfo dri in di.GetDirectories())
                    {
                        node1 = node0.Nodes.Add(dri.Name, dri.Name, 0, 1);
                        node1.Tag = "swf";
                        foreach (FileInfo dfi in dri.GetFiles())
                        {
                            if (dfi.Extension.ToUpper().Equals(".SWF"))
                            {
                                node2 = node1.Nodes.Add(dfi.Name, dfi.Name, 2, 3);
                                node2.Tag = "swf";
                            }
                        }
                    }
                    foreach (FileInfo dfi in di.GetFiles())
                    {
                        if (dfi.Extension.ToUpper().Equals(".SWF"))
                        {
                            node1 = node0.Nodes.Add(dfi.Name, dfi.Name, 2, 3);
                            node1.Tag = "swf";
                        }
                    }
                }
            }

            }catch { }
            // File-system errors above are swallowed, so the tree is still tagged "2" with
            // whatever was added before the error.
            tvleft.Tag = "2";
            tvleft.EndUpdate();

        }

        //显示课程大纲列表
        protected void ShowCourseOutline()
        {
            tvleft.BeginUpdate();
            tvleft.Nodes.Clear();
                TreeNode node0, node1, node2;
                // Same three-level infoid layout as the materials tree, read from the Courses
                // table in infoid order; the finished tree is tagged "3".
                DataTable dt = SQLiteService.GetData("select * from Courses where length(infoid)=3 order by infoid");
                foreach (DataRow dr1 in dt.Rows)
                {
                    node0 = tvleft.Nodes.Add(dr1["infoid"].ToString(), dr1["title"].ToString(), 0, 1);
                    node0.Tag = dr1["infoid"];
                    DataTable dt2 = SQLiteService.GetData("select * from Courses where length(infoid)=6 and leftstr(infoid,3)='" + dr1["infoid"].ToString().Replace("'", "''") + "' order by infoid");
                    foreach (DataRow dr2 in dt2.Rows)
                    {
                        node1 = node0.Nodes.Add(dr2["infoid"].ToString(), dr2["title"].ToString(), 0, 1);
                        node1.Tag = dr2["infoid"];
                        DataTable dt3 = SQLiteService.GetData("select * from Courses where length(infoid)=9 and leftstr(infoid,6)='" + dr2["infoid"].ToString().Replace("'", "''") + "' order by infoid");
                        foreach (DataRow dr3 in dt3.Rows)
                        {
                            node2 = node1.Nodes.Add(dr3["infoid"].ToString(), dr3["title"].ToString(), 2, 3);
                            node2.Tag = dr3["infoid"];
                        }
                    }
                }
            
            tvleft.Tag = "3";
            tvleft.EndUpdate();

        }

        //显示章节摘要
        protected void ShowChapterOutline()
        {
            tvleft.BeginUpdate();
            tvleft.Nodes.Clear();
            TreeNode node0, node1, node2;

            // Source, subject and chapter levels, keyed and tagged by srcid, sbjid and cptid; the
            // subject keys are what TreeTitleBarClick finds with Nodes.Find after a view switch.
            DataTable dt = SQLiteService.GetSourceData("1=1","sortid");
            foreach (DataRow dr1 in dt.Rows)
            {
                node0 = tvleft.Nodes.Add(dr1["srcid"].ToString(), dr1["source"].ToString(), 0, 1);
                node0.Tag = dr1["srcid"];
                DataTable dt2 = SQLiteService.GetSubjects(dr1["srcid"].ToString());
                foreach (DataRow dr2 in dt2.Rows)
                {
                    node1 = node0.Nodes.Add(dr2["sbjid"].ToString(), dr2["subject"].ToString(), 0, 1);
                    node1.Tag = dr2["sbjid"];
                    DataTable dt3 = SQLiteService.GetChapter(dr1["srcid"].ToString(), dr2["sbjid"].ToString());
                    foreach (DataRow dr3 in dt3.Rows)
                    {
                        node2 = node1.Nodes.Add(dr3["cptid"].ToString(), dr3["Chapter"].ToString(), 2, 3);
                        node2.Tag = dr3["cptid"];
                    }
                }
            }
            tvleft.Tag = "1";
            tvleft.EndUpdate();
        }

        protected void ShowTopicOutline()
        {
            tvleft.BeginUpdate();
            tvleft.Nodes.Clear();
            TreeNode node0, node1, node2;

            DataTable dt = SQLiteService.GetSourceData("1=1", "sortid");
            foreach (DataRow dr1 in dt.Rows)
            {
                node0 = tvleft.Nodes.Add(dr1["srcid"].ToString(), dr1["source"].ToString(), 0, 1);
                node0.Tag = dr1["srcid"];
                DataTable dt2 = SQLiteService.GetSubjects(dr1["srcid"].ToString());
                foreach (DataRow dr2 in dt2.Rows)
                {
                    int styleIndex = 1;
                    string oldStyle = "";
                    node1 = node0.Nodes.Add(dr2["sbjid"].ToString(), dr2["subject"].ToString(), 0, 1);
                    node1.Tag = dr2["sbjid"];
                    // Leaves come from GetStyleTree; their text is the style name plus a counter
                    // that restarts whenever styleid changes, so rows must arrive grouped by
                    // style. Rows with styleids 5, 5, 7 give the first style's name with 1 and 2,
                    // then the second style's name with 1.
                    DataTable dt3 = SQLiteService.GetStyleTree(int.Parse(dr1["srcid"].ToString()),int.Parse(dr2["sbjid"].ToString()));
                    foreach (DataRow dr3 in dt3.Rows)
                    {
                        if (oldStyle != dr3["styleid"].ToString())
                        {
                            styleIndex = 1;
                            oldStyle = dr3["styleid"].ToString();
                        }
                        node2 = node1.Nodes.Add(dr3["cptid"].ToString(), dr3["style"].ToString() + (styleIndex++).ToString(), 2, 3);
                        // The leaf key is the chapter id, so several leaves can share one key; the
                        // Tag keeps both ids so the styleid can become the page filter.
                        node2.Tag = new TreeItemData() { cptid = dr3["cptid"].ToString(),styleid = dr3["styleid"].ToString() };
                    }
                }
            }
            tvleft.Tag = "1";
            tvleft.EndUpdate();
        }

        /// <summary>
        /// A material is shown in document state: zoom and, where the settings allow it, print are
        /// available; the answer panel is hidden. The Content column goes into the page as raw HTML.
        /// </summary>
        protected void ShowExamOutLineDetail(string infoid)
        {
            EnterDocState();
            // Only the first matching row is used; with no row, the display state changes but the
            // previous page stays.
            DataTable dt = SQLiteService.GetTestInfo("infoid='" + infoid.Replace("'", "''") + "'", "infoid");
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];

                String content = ReadFile(Application.StartupPath + "\\html\\content.htm");
                HtmlBrowser.DocumentText = content.Replace("css.css", Application.StartupPath + "\\html\\css.css\"")
                .Replace("{0}", r["title"].ToString())
                .Replace("{1}", r["Content"].ToString());
            }
        }
        protected void ShowCourseOutLineDetail(string infoid)
        {
            // Unlike ShowExamOutLineDetail, this does not switch the display state, so the zoom,
            // print and answer-panel settings of the previous page stay as they were.
            DataTable dt = SQLiteService.GetData("select * from Courses where infoid='" + infoid.Replace("'", "''") + "'");
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                String content = ReadFile(Application.StartupPath + "\\html\\content.htm");
                HtmlBrowser.DocumentText = content.Replace("css.css", Application.StartupPath + "\\html\\css.css\"")
                .Replace("{0}", r["title"].ToString())
                .Replace("{1}", r["Content"].ToString());
                // A non-empty audio column stops the "yuyin" player, loads that file from the
                // audio folder and shows it; otherwise the player is hidden but not stopped.
                if (r["audio"].ToString() != "")
                {
                    ExamPool.Controls.XMp3PlayerControl mc = GetMp3PlayerControl("yuyin");
                    mc.Stop();
                    mc.Add(Application.StartupPath + "\\audio\\" + r["audio"].ToString());
                    mc.Visible = true;
                }
                else
                {
                    ExamPool.Controls.XMp3PlayerControl mc = GetMp3PlayerControl("yuyin");
                    mc.Visible = false;
                }
            }
        }
        #endregion
        #region DOM解析器脚本 跌打主页面
        //获取标记试题
        protected void marking(string cptid, string title, List<string[]> mOutline)
        {
            // Grades the page and saves it. The summary rows from markingOutline supply the
            // totals: index 2 items, 3 right answers, 4 full score and 5 earned score; rows
            // 10/7/20/14 and 5/2/10/4 give 15 items, 9 right, 30 and 18 points.
            List<HtmlElement> ElementList = GetElementsByClassName(HtmlBrowser.Document.Body, "container");
            int Num = 0, RightNum = 0;
            float Score = 0.0f, UserScore = 0.0f;
            for (int i = 0; i < mOutline.Count; i++)
            {
                string[] s = mOutline[i];
                Num += int.Parse(s[2]);
                RightNum += int.Parse(s[3]);
                Score += float.Parse(s[4]);
                UserScore += float.Parse(s[5]);
            }
            History history = new History();
            history.Caption = title;
            history.TestNum = Num;
            history.RightTestNum = RightNum;
            history.ReplyStartTime = TestBeginTime;
            history.ReplyEndTime = DateTime.Now;
            // The history row gets TestKind 1 and OldHistoryID -1; the id AddHistory returns links
            // every reply log written below.
            history.OldHistoryID = -1;
            history.Cptid = int.Parse(cptid);
            history.TestKind = 1;
            history.Score = Score;
            history.UserScore = UserScore;
            history.ReplyDate = DateTime.Now;
            int historyid = HistoryService.AddHistory(history);
            foreach (HtmlElement question in ElementList)
            {
                string styleid = question.GetAttribute("styleid");
                DataTable dtStyle = SQLiteService.GetStyleById(int.Parse(styleid));
                string type = dtStyle.Rows[0]["type"].ToString().ToLower();
                // For single items every ticked input's value is appended to the reply; the item
                // is right when each ticked letter occurs in the answer and the reply is as long
                // as the answer. With answer "AC", A and C ticked is right, A alone is too short,
                // A and B fails on B, and nothing ticked is too short.
                if (type == "atest" || type == "xtest" || type == "pdtest")
                {
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {
                        string alltestid = test.GetAttribute("alltestid");
                        string childTable = test.GetAttribute("childtable");
                        string childTableID = test.GetAttribute("childtableid");
                        string answer = test.GetAttribute("answer");
                        List<HtmlElement> questionAndAnswer = GetElementsByClassName(test, "ques_title");
                        if (questionAndAnswer.Count != 0)
                        {
                            HtmlElement element = questionAndAnswer[0];
                            bool flag = true;
                            string reply = "";
                            foreach (HtmlElement c in element.GetElementsByTagName("input"))
                            {
                                if (c.GetAttribute("checked").ToLower() == "true")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            flag = flag && reply.Length == answer.Length;


                            ReplyLog replyLog = new ReplyLog();
                            replyLog.HistoryID = historyid;
                            replyLog.AllTestID = int.Parse(alltestid);
                            replyLog.ChildTableName = childTable;
                            replyLog.ChildTableID = int.Parse(childTableID);
                            replyLog.Answer = answer;
                            replyLog.Reply = reply;
                            // A right item earns the style's full score and a wrong one 0; there
                            // is no partial credit.
                            replyLog.Score = float.Parse(dtStyle.Rows[0]["score"].ToString());
                            replyLog.UserScore = flag ? float.Parse(dtStyle.Rows[0]["score"].ToString()) : 0.0f;
                            replyLog.IsRight = flag;
                            ReplyLogService.AddReplyLog(replyLog);
                            //tested
                            SQLiteService.Inc("AllTest", "TestedNum", "AllTestid=" + alltestid);
                        }
                    }
                }
                if (type == "a3test")
                {
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {
                        string alltestid = test.GetAttribute("alltestid");
                        // Searching for class "border_t_g_r" alone finds only the sub-item divs,
                        // because the outer question div's class is the longer "question
                        // border_t_g_r" and GetElementsByClassName compares the whole string. Each
                        // sub-item gets its own log, while the group's TestedNum rises once.
                        List<HtmlElement> containerchild = GetElementsByClassName(test, "border_t_g_r");
                        foreach (HtmlElement test2 in containerchild)
                        {
                            string childTable = test2.GetAttribute("childtable");
                            string childTableID = test2.GetAttribute("childtableid");
                            string answer = test2.GetAttribute("answer");
                            bool flag = true;
                            string reply = "";
                            foreach (HtmlElement c in test2.GetElementsByTagName("input"))
                            {
                                if (c.GetAttribute("checked").ToLower() == "true")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            flag = flag && reply.Length == answer.Length;

                            ReplyLog replyLog = new ReplyLog();
                            replyLog.HistoryID = historyid;
                            replyLog.AllTestID = int.Parse(alltestid);
                            replyLog.ChildTableName = childTable;
                            replyLog.ChildTableID = int.Parse(childTableID);
                            replyLog.Answer = answer;
                            replyLog.Reply = reply;
                            replyLog.Score = float.Parse(dtStyle.Rows[0]["score"].ToString());
                            replyLog.UserScore = flag ? float.Parse(dtStyle.Rows[0]["score"].ToString()) : 0.0f;
                            replyLog.IsRight = flag;
                            ReplyLogService.AddReplyLog(replyLog);
                        }
                        //tested
                        SQLiteService.Inc("AllTest", "TestedNum", "AllTestid=" + alltestid);

                    }
                }
                if (type == "btest")
                {
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {

                        string alltestid = test.GetAttribute("alltestid");
                        List<HtmlElement> containerchild = GetElementsByClassName(test, "border_t_g_r");
                        foreach (HtmlElement test2 in containerchild)
                        {
                            string childTable = test2.GetAttribute("childtable");
                            string childTableID = test2.GetAttribute("childtableid");
                            string answer = test2.GetAttribute("answer");
                            bool flag = true;
                            string reply = "";
                            // A drop-down left on the placeholder (selectedindex "0") adds
                            // nothing, so an unanswered sub-item is wrong unless its answer is
                            // empty.
                            foreach (HtmlElement c in test2.GetElementsByTagName("select"))
                            {
                                if (c.GetAttribute("selectedindex") != "0")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            flag = flag && reply.Length == answer.Length;

                            ReplyLog replyLog = new ReplyLog();
                            replyLog.HistoryID = historyid;
                            replyLog.AllTestID = int.Parse(alltestid);
                            replyLog.ChildTableName = childTable;
                            replyLog.ChildTableID = int.Parse(childTableID);
                            replyLog.Answer = answer;
                            replyLog.Reply = reply;
                            replyLog.Score = float.Parse(dtStyle.Rows[0]["score"].ToString());
                            replyLog.UserScore = flag ? float.Parse(dtStyle.Rows[0]["score"].ToString()) : 0.0f;
                            replyLog.IsRight = flag;
                            ReplyLogService.AddReplyLog(replyLog);
                        }
                        //tested
                        SQLiteService.Inc("AllTest", "TestedNum", "AllTestid=" + alltestid);
                    }
                }
            }
            // The chapter's TestedNum rises once per submission; a save under -1 uses chapter id
            // -1 in the condition.
            SQLiteService.Inc("Chapter", "TestedNum", "CptID=" + cptid);
        }
        //模拟考试评分结果

        protected List<String[]> markingOutline()
        {
            // Returns one row per section on the page: styleid, style name, item count, right
            // count, full score, earned score and percent right rounded to two places. Ten items
            // worth 2 points with 7 right give "10", "7", "20", "14", "70".
            List<String[]> result = new List<string[]>();
            List<HtmlElement> ElementList = GetElementsByClassName(HtmlBrowser.Document.Body, "container");
            foreach (HtmlElement question in ElementList)
            {
                string styleid = question.GetAttribute("styleid");
                DataTable dtStyle = SQLiteService.GetStyleById(int.Parse(styleid));
                string type = dtStyle.Rows[0]["type"].ToString().ToLower();
                if (type == "atest" || type == "xtest" || type == "pdtest")
                {
                    int rightNum = 0;
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {
                        string answer = test.GetAttribute("answer");
                        List<HtmlElement> questionAndAnswer = GetElementsByClassName(test, "ques_title");
                        if (questionAndAnswer.Count != 0)
                        {
                            HtmlElement element = questionAndAnswer[0];
                            bool flag = true;
                            string reply = "";
                            foreach (HtmlElement c in element.GetElementsByTagName("input"))
                            {
                                if (c.GetAttribute("checked").ToLower() == "true")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (flag && reply.Length == answer.Length) rightNum++;
                        }
                    }
                    // The percent uses float division, so 1 right out of 3 gives 33.33.
                    result.Add(new string[] { styleid, dtStyle.Rows[0]["style"].ToString(), container.Count.ToString(), rightNum.ToString(), (container.Count * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), (rightNum * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), Math.Round((float)rightNum / container.Count * 100, 2).ToString() });
                }
                if (type == "a3test")
                {
                    // For group types the counts are per sub-item, not per group, matching the
                    // one-log-per-sub-item rule in marking.
                    int rightCount = 0, qCount = 0;
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {
                        List<HtmlElement> containerchild = GetElementsByClassName(test, "border_t_g_r");
                        foreach (HtmlElement test2 in containerchild)
                        {
                            string answer = test2.GetAttribute("answer");
                            bool flag = true;
                            string reply = "";
                            foreach (HtmlElement c in test2.GetElementsByTagName("input"))
                            {
                                if (c.GetAttribute("checked").ToLower() == "true")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (flag && reply.Length == answer.Length) rightCount++;
                            qCount++;
                        }
                    }
                    result.Add(new string[] { styleid, dtStyle.Rows[0]["style"].ToString(), qCount.ToString(), rightCount.ToString(), (qCount * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), (rightCount * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), Math.Round((float)rightCount / qCount * 100, 2).ToString() });
                }
                if (type == "btest")
                {
                    int rightCount = 0, qCount = 0;
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    foreach (HtmlElement test in container)
                    {
                        List<HtmlElement> containerchild = GetElementsByClassName(test, "border_t_g_r");
                        foreach (HtmlElement test2 in containerchild)
                        {
                            string answer = test2.GetAttribute("answer");
                            bool flag = true;
                            string reply = "";
                            foreach (HtmlElement c in test2.GetElementsByTagName("select"))
                            {
                                if (c.GetAttribute("selectedindex") != "0")
                                {
                                    reply += c.GetAttribute("value");
                                    if (!answer.Contains(c.GetAttribute("value")))
                                    {
                                        flag = false;
                                    }
                                }
                            }
                            if (flag && reply.Length == answer.Length) rightCount++;
                            qCount++;
                        }
                    }
                    result.Add(new string[] { styleid, dtStyle.Rows[0]["style"].ToString(), qCount.ToString(), rightCount.ToString(), (qCount * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), (rightCount * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), Math.Round((float)rightCount / qCount * 100, 2).ToString() });
                }
                if (type == "jdtest" || type == "tktest")
                {
                    List<HtmlElement> container = GetElementsByClassName(question, "question border_t_g_r");
                    // Written-answer types report their count and full score with 0 right, 0
                    // earned and a percent of "0".
                    result.Add(new string[] { styleid, dtStyle.Rows[0]["style"].ToString(), container.Count.ToString(), "0", (container.Count * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), (0.0f * float.Parse(dtStyle.Rows[0]["score"].ToString())).ToString(), "0" });
                }
            }
            return result;
        }
        #endregion
        #region -GetElementsByClassName-

        /// <summary>
        /// Walks every descendant in e.All and keeps those whose className equals the given text
        /// exactly; an element with extra classes, or the same classes in another order, does not
        /// match.
        /// </summary>
        protected List<HtmlElement> GetElementsByClassName(HtmlElement e, string className)
        {
            List<HtmlElement> list = new List<HtmlElement>();
            for (int i = 0; i < e.All.Count; i++)
            {
                if (e.All[i].GetAttribute("className") == className)
                    list.Add(e.All[i]);
            }
            return list;
        }

        #endregion
        #region XToolBar

        public void SetExamDate(string date)
        {
            // The days between the stored date and today come from DateDiff; zero or negative
            // results show as 0, so a past exam date reads 0 days.
            TimeSpan ts = Common.Function.DateDiff(date, DateTime.Now.ToShortDateString());
            int remainDate = ts.Days;
            labelExamDate.Text = String.Format(AppSetting.ExamDateCaption, (remainDate > 0) ? remainDate : 0);

        }
        #endregion
        #region 获取按钮

        /// <summary>
        /// Searches LeftBtnContainer, then RightBtnContainer, then panelStatus by Name, and returns
        /// null when nothing matches or the match is not an XCustomButton. Buttons in
        /// panelExamDialog, XToolBar and panelActions are outside the search.
        /// </summary>
        private XCustomButton GetXButton(string name)
        {
            XCustomButton result = null;
            bool find = false;
            foreach (Control c in LeftBtnContainer.Controls)
            {
                if (c.Name == name)
                {
                    result = c as XCustomButton;
                    find = true;
                    break;
                }
            }
            if (find)
                return result;
            foreach (Control c in RightBtnContainer.Controls)
            {
                if (c.Name == name)
                {
                    result = c as XCustomButton;
                    break;
                }
            }
            if (find)
                return result;
            foreach (Control c in panelStatus.Controls)
            {
                if (c.Name == name)
                {
                    result = c as XCustomButton;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Looks only among RightBtnContainer's direct children and returns null when none has the
        /// name.
        /// </summary>
        private XMp3PlayerControl GetMp3PlayerControl(string name)
        {
            XMp3PlayerControl result = null;
            foreach (Control c in RightBtnContainer.Controls)
            {
                if (c.Name == name)
                {
                    result = c as XMp3PlayerControl;
                    break;
                }
            }
            return result;
        }
        #endregion
        #region 模拟考试
        /// <summary>
        /// Builds a mock exam across all styles: tlist pairs a styleid (value) with a question
        /// count (text), and whr is ANDed onto each style's condition. A style missing from tlist
        /// gets a count of 0.
        /// </summary>
        public void SimulateExam(List<DataItem> tlist,string whr)
        {
            StopAudio();
            // Only RightBtnContainer's own children are checked against these names.
            foreach (Control c in this.RightBtnContainer.Controls)
            {
                if (c.Name.ToLower() == "daan" || c.Name.ToLower() == "chongz" || c.Name.ToLower() == "tij")
                   c.Visible = true;
            }
            StringBuilder sb = new StringBuilder();
            string[] sectionNumbers = { "一", "二", "三", "四", "五", "六", "七", "八", "九", "十", "十一", "十二" };
            int sortid = 0;
            DataTable dt = SQLiteService.GetAllStyles();
            foreach (DataRow styleRow in dt.Rows)
            {
                int styleid = int.Parse(styleRow["styleid"].ToString());
                string teststyle = styleRow["type"].ToString().ToLower();
                int topCount = 0;
                int total;
                foreach (DataItem item in tlist)
                {
                    if (int.Parse(item.value) == styleid)
                    {
                        topCount = int.Parse(item.text);
                        break;
                    }
                }
                if (teststyle == "atest")
                {
                    // The row count for the type is passed as the page size, and the first page
                    // is taken.
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        // Same markup as loadquestions, except the feedback link comes before the
                        // collect link and the link captions differ; the ids are unchanged, so
                        // DocumentCompleted hooks them the same way.
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            for (int ascii = 65; ascii < 65 + int.Parse(answerSource.Rows[0]["itemnum"].ToString()); ascii++)
                            {
                                sb.AppendLine("<input  type=\"radio\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");

                    }
                }
                else if (teststyle == "a3test")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            DataTable question = SQLiteService.GetA3TestItem(atRow["tableid"].ToString());
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            string answer = "";
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \"  alltestid=\"" + atRow["alltestid"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine("(" + questionIndex + "-" + (questionIndex + (question.Rows.Count) - 1) + "题共用题干)<br />" + answerSource.Rows[0]["FrontTitle"] + " <br />");
                            foreach (DataRow row in question.Rows)
                            {
                                sb.AppendLine("<div class=\"border_t_g_r\" childtable=\"A3TestItem\" childtableid=\"" + row["A3TestItemID"] + "\" answer=\"" + row["Answer"] + "\">" + questionIndex + ". " + row["maintitle"] + " <br />");
                                for (int ascii = 65; ascii < 65 + int.Parse(row["itemnum"].ToString()); ascii++)
                                {
                                    sb.AppendLine("<input  type=\"checkbox\" name=\"" + row["a3testitemid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + row[((char)ascii).ToString()] + "<br />");
                                }
                                if (answer == "")
                                    answer = questionIndex + "." + row["answer"];
                                else
                                    answer = answer + "；" + questionIndex + "." + row["answer"];
                                sb.AppendLine("</div>");
                                questionIndex++;
                            }
                            if (explainInfo.Length > 0)
                                answer = answer + " <br/>解题思路：" + explainInfo;
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answer + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "btest")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            DataTable question = SQLiteService.GetBTestItem(atRow["tableid"].ToString());
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            string answer = "";
                            string choices = "";
                            DataRow answerInfo = answerSource.Rows[0];
                            for (int ascii = 65; ascii < 65 + int.Parse(answerInfo["itemnum"].ToString()); ascii++)
                                choices = choices + ((char)ascii).ToString() + ". " + answerInfo[((char)ascii).ToString()] + "<br />";
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px;\" alltestid=\"" + atRow["alltestid"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine("(" + questionIndex + "-" + (questionIndex + (question.Rows.Count) - 1) + "题共用备选答案)<br />" + choices);
                            foreach (DataRow row in question.Rows)
                            {
                                sb.AppendLine("<div class=\"border_t_g_r\" childtable=\"BTestItem\" childtableid=\"" + row["BTestItemID"] + "\" answer=\"" + row["Answer"] + "\">");
                                sb.AppendLine("<select><option>答案</option>");
                                for (int ascii = 65; ascii < 65 + int.Parse(answerInfo["itemnum"].ToString()); ascii++)
                                {
                                    sb.AppendLine("<option  name=\"" + row["btestitemid"] + "\" value=\"" + ((char)ascii).ToString() + "\">" + ((char)ascii).ToString() + "</option>");
                                }
                                sb.AppendLine("</select>");
                                sb.AppendLine(questionIndex + ". " + row["btitle"] + " <br />");
                                sb.AppendLine("</div>");
                                if (answer == "")
                                    answer = questionIndex + "." + row["answer"];
                                else
                                    answer = answer + "；" + questionIndex + "." + row["answer"];
                                questionIndex++;
                            }
                            if (explainInfo.Length > 0)
                                answer = answer + " <br/>解题思路：" + explainInfo;
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answer + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "xtest")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            for (int ascii = 65; ascii < 65 + int.Parse(answerSource.Rows[0]["itemnum"].ToString()); ascii++)
                            {
                                sb.AppendLine("<input  type=\"checkbox\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "pdtest")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"] + " <br />");
                            for (int ascii = 65; ascii < 67; ascii++)
                            {
                                sb.AppendLine("<input  type=\"radio\" name=\"" + atRow["tableid"] + "\" value=\"" + ((char)ascii).ToString() + "\" />" + ((char)ascii).ToString() + ". " + answerSource.Rows[0][((char)ascii).ToString()] + "<br />");
                            }
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：" + answerSource.Rows[0]["answer"] + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "jdtest")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");
                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"].ToString().Replace("\r\n", "<br/>") + " <br />");
                            sb.AppendLine("<textarea name=\"" + atRow["tableid"] + "\"  style=\"width:650px; height:80px;\"></textarea><br />");
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：<br/>" + answerSource.Rows[0]["answer"].ToString().Replace("\r\n", "<br/>") + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo.Replace("\r\n", "<br/>")) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
                else if (teststyle == "tktest")
                {
                    DataTable dtatest = ExamPool.Sqlite.SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "alltest", "*", "styleid=" + styleid + " and " + whr, "orderid", topCount, 1, out total);
                    if (dtatest.Rows.Count > 0)
                    {
                        sb.AppendLine("<div class=\"style_dt_desc\">" + sectionNumbers[sortid++] + "、" + styleRow["explain"] + "</div>");
                        sb.AppendLine("<div class=\"container\" styleid=\"" + styleid + "\">");
                        int questionIndex = 1;
                        foreach (DataRow atRow in dtatest.Rows)
                        {
                            DataTable answerSource = SQLiteService.GetTitle(atRow["tablename"].ToString(), int.Parse(atRow["tableid"].ToString()));
                            string explainInfo = SQLiteService.GetExplain(int.Parse(atRow["eplid"].ToString()));
                            sb.AppendLine("    <div class=\"question border_t_g_r\" style=\"padding-top: 10px; padding-right: 10px; padding-left: 10px; \" alltestid=\"" + atRow["alltestid"] + "\" childtable=\"NoChildTable\" childtableid=\"0\" answer=\"" + answerSource.Rows[0]["answer"] + "\">");

                            sb.AppendLine("     <div class=\"ques_title\">");
                            sb.AppendLine(questionIndex++ + ". " + answerSource.Rows[0]["maintitle"].ToString().Replace("\r\n", "<br/>") + " <br />");
                            sb.AppendLine("<input name=\"" + atRow["tableid"] + "\"  style=\"width:650px;\" type=\"text\"></input><br />");
                            sb.AppendLine("     </div>");
                            sb.AppendLine("<div class=\"biaoji fixed\">");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Bac" + atRow["alltestid"] + "\">错题反馈</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" id=\"Col" + atRow["alltestid"] + "\">收藏试题</a>");
                            sb.AppendLine("<a class=\"mark_ans_img_ing\" href=\"javascript:void(0)\" onclick=\"showAnswer(this,'Ans" + atRow["alltestid"] + "')\"  id=\"btnAns" + atRow["alltestid"] + "\" >显示答案</a>");
                            sb.AppendLine("</div>");
                            sb.AppendLine("<div class=\"selectanswer\" id=\"Ans" + atRow["alltestid"] + "\" style=\"display:none\"><span class=\"xuanze_txt\">正确答案：<br/>" + answerSource.Rows[0]["answer"].ToString().Replace("\r\n", "<br/>") + " " + (explainInfo.Length == 0 ? "" : "<br/>解题思路：" + explainInfo.Replace("\r\n", "<br/>")) + "</span></div>");
                            sb.AppendLine("<div class=\"h10\"></div></div>");
                        }
                        sb.AppendLine("</div>");
                    }
                }
            }
            // The raised testnum is what makes "guolv" refuse and "tij" save under -1; the page is
            // given an empty title.
            this.testnum++;
            this.EnterExamState();
            this.TestBeginTime = DateTime.Now;
            string content = ReadFile(Application.StartupPath + "\\html\\content.htm");
            HtmlBrowser.DocumentText = content.Replace("css.css", Application.StartupPath + "\\html\\css.css\"")
            .Replace("{0}", "")
            .Replace("{1}", loadpic(sb.ToString())
            );
            // Collapses the tree side to zero width; the "tiku", "dagang" and "btnwangl" branches
            // restore it from treeMinSize and splitterDistance, and the "tij" handler reads this 0
            // to skip saving.
            this.splitContainer.Panel1MinSize = 0;
            this.splitContainer.SplitterDistance = 0;
        }
        #endregion
        #region 外部

        public void ReShowChapterOutline()
        {
            // Rebuilds the chapter tree only when no "1" tree is showing; the type view also
            // carries "1", so it is left as it is.
            if (tvleft.Tag == null || tvleft.Tag.ToString() != "1")
            {
                this.ShowChapterOutline();
                StopAudio();
            }
        }

        public void SetCaption(string title)
        {
            this.Text = this.lblcaption.Text = title;
        }
        #endregion
        #region 图像
        private void StopAudio()
        {
            // Course audio keeps playing while the course tree is shown; elsewhere the player is
            // hidden and stopped.
            if (tvleft.Tag != null && tvleft.Tag.ToString() == "3")
                return;
            XMp3PlayerControl mc = GetMp3PlayerControl("yuyin");
            mc.Visible = false;
            mc.Stop();
        }
        private string loadpic(string content)
        {
            string str = content;
            // Every bracketed token, matched lazily so "[a][b]" gives two matches, becomes an
            // image tag pointing into TestImages with brackets and spaces removed; "[fig 1.png]"
            // becomes TestImages\fig1.png. Replace swaps all copies of a token at its first match,
            // so later matches of the same text find nothing left to replace.
            System.Text.RegularExpressions.Regex myReg = new System.Text.RegularExpressions.Regex(@"\[.*?\]", System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);
            System.Text.RegularExpressions.MatchCollection mc = myReg.Matches(str);
            foreach (System.Text.RegularExpressions.Match ma in mc)
            {
                str = str.Replace(ma.Value, "<img src='" + Application.StartupPath + "\\TestImages\\" + ma.Value.Replace("[", "").Replace("]", "").Replace(" ", "") + "' align='absmiddle' />");
            }
            return str;
        }
        #endregion
        #region 考试
        private bool IsGP()
        {
            // Reads appinfo on every call and compares IsGP case-insensitively with "true"; an
            // empty appinfo table throws here.
            DataRow row = SQLiteService.GetData("select * from appinfo limit 1").Rows[0];
            return row["IsGP"].ToString().ToLower() == "true";
        }
        #endregion
        #region 顶部工具条按钮
        private void DisplayHome()
        {
            // The home page is navigated to as a file rather than set as DocumentText, so relative
            // links in home.htm resolve against the html folder; the answer panel is hidden.
            HtmlBrowser.Url = new Uri(Application.StartupPath + "\\html\\home.htm");
            this.panelExamDialog.Visible = false;
                    }
        private void BtnHomeClick(object sender, EventArgs e)
        {
            DisplayHome();
        }
        private void PbLogoClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(AppSetting.OfficialWeb);
        }
        private void LabelWebsiteClick(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(AppSetting.OfficialWeb);
        }

        
        #endregion
        #region 加载PDF播放器
        private void ShowPDF(String file)
        {
            // A missing file leaves the current page and display state untouched.
            if (System.IO.File.Exists(file) == false)
                return;
            EnterPDFState();
            String content = ReadFile(Application.StartupPath + "\\html\\player.htm");
            // Backslashes in the path are doubled before it replaces {url} in player.htm, so
            // x\pdfs\a.swf goes in as x\\pdfs\\a.swf.
            HtmlBrowser.DocumentText = content.Replace("{url}", file.Replace("\\", "\\\\"));
        }
        #endregion
        #region 换题库
        private void LabelChangeDbClick(object sender, EventArgs e)
        {
            // Hidden, not closed, so this form and its state survive while the database selector
            // is open; an already open FormDbSelect is reused.
            this.Hide();
            foreach (Form f in Application.OpenForms)
            {
                if (f is FormDbSelect)
                {
                    f.Show();
                    return;
                }
            }
            FormDbSelect frmDbSelect = new FormDbSelect();
            frmDbSelect.Show();
            
        }
        #endregion
        #region grid状态
        /// <summary>
        /// Three display states. The player turns off print, zoom and scroll bars. The exam state
        /// turns them on (print only where ShowPrint is set) and shows the answer panel. The
        /// document state does the same and hides the panel.
        /// </summary>
        private void EnterPDFState()
        {
            this.GetXButton("dayin").Visible = false;
            this.GetXButton("suox").Visible = false;
            this.GetXButton("fangda").Visible = false;
            this.HtmlBrowser.ScrollBarsEnabled = false;
            this.panelExamDialog.Visible = false;
        }
        private void EnterExamState()
        {
            this.GetXButton("dayin").Visible = AppSetting.ShowPrint;
            this.GetXButton("suox").Visible = true;
            this.GetXButton("fangda").Visible = true;
            this.HtmlBrowser.ScrollBarsEnabled = true;
            this.panelExamDialog.Visible = true;
        }
        private void EnterDocState()
        {
            this.GetXButton("dayin").Visible = AppSetting.ShowPrint;
            this.GetXButton("suox").Visible = true;
            this.GetXButton("fangda").Visible = true;
            this.HtmlBrowser.ScrollBarsEnabled = true;
            this.panelExamDialog.Visible = false;
        }
        #endregion
        #region Form事件
        /// <summary>
        /// Disposes the designer container, which owns the image list; child controls are disposed
        /// by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docked controls in one parent are laid out starting from the last added: XTitleBar takes
        /// the top, XToolBar goes under it, panelStatus takes the bottom and splitContainer fills
        /// the rest. The constructor later overrides several sizes set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.XTitleBar = new System.Windows.Forms.Panel();
            this.labelChangeDb = new System.Windows.Forms.Label();
            this.labelWebsite = new System.Windows.Forms.Label();
            this.lblcaption = new System.Windows.Forms.Label();
            this.lblupper = new System.Windows.Forms.Label();
            this.lblhelp = new System.Windows.Forms.Label();
            this.lblerror = new System.Windows.Forms.Label();
            this.btnMin = new System.Windows.Forms.PictureBox();
            this.btnMax = new System.Windows.Forms.PictureBox();
            this.btnClose = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.lblSet = new System.Windows.Forms.ToolStripStatusLabel();
            this.XToolBar = new System.Windows.Forms.Panel();
            this.btnHome = new System.Windows.Forms.PictureBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.pnleft = new System.Windows.Forms.Panel();
            this.tvleft = new System.Windows.Forms.TreeView();
            this.LeftBtnContainer = new System.Windows.Forms.Panel();
            this.lblTreeCaption = new System.Windows.Forms.Label();
            this.panelLeftBottom = new System.Windows.Forms.Panel();
            this.panelActions = new System.Windows.Forms.Panel();
            this.panelActionsBar = new System.Windows.Forms.Panel();
            this.pnright = new System.Windows.Forms.Panel();
            this.panelExamDialog = new System.Windows.Forms.Panel();
            this.RightBtnContainer = new System.Windows.Forms.Panel();
            this.HtmlBrowser = new System.Windows.Forms.WebBrowser();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.labelRemain = new System.Windows.Forms.Label();
            this.labelCopyright = new System.Windows.Forms.Label();
            this.XTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
            this.XToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.pnleft.SuspendLayout();
            this.LeftBtnContainer.SuspendLayout();
            this.panelLeftBottom.SuspendLayout();
            this.pnright.SuspendLayout();
            this.panelStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // XTitleBar
            // 
            this.XTitleBar.BackColor = System.Drawing.Color.Transparent;
            this.XTitleBar.Controls.Add(this.labelChangeDb);
            this.XTitleBar.Controls.Add(this.labelWebsite);
            this.XTitleBar.Controls.Add(this.lblcaption);
            this.XTitleBar.Controls.Add(this.lblupper);
            this.XTitleBar.Controls.Add(this.lblhelp);
            this.XTitleBar.Controls.Add(this.lblerror);
            this.XTitleBar.Controls.Add(this.btnMin);
            this.XTitleBar.Controls.Add(this.btnMax);
            this.XTitleBar.Controls.Add(this.btnClose);
            this.XTitleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.XTitleBar.Location = new System.Drawing.Point(0, 0);
            this.XTitleBar.Name = "XTitleBar";
            this.XTitleBar.Size = new System.Drawing.Size(984, 31);
            this.XTitleBar.TabIndex = 0;
            this.XTitleBar.DoubleClick += new System.EventHandler(this.XTitleBar_DoubleClick);
            this.XTitleBar.MouseMove += new System.Windows.Forms.MouseEventHandler(this.XTitleBar_MouseMove);
            // 
            // labelChangeDb
            // 
            this.labelChangeDb.AutoSize = true;
            this.labelChangeDb.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelChangeDb.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelChangeDb.ForeColor = System.Drawing.Color.White;
            this.labelChangeDb.Location = new System.Drawing.Point(60, 9);
            this.labelChangeDb.Name = "labelChangeDb";
            this.labelChangeDb.Size = new System.Drawing.Size(71, 12);
            this.labelChangeDb.TabIndex = 8;
            this.labelChangeDb.Text = "[切换题库]";
            this.labelChangeDb.Click += new System.EventHandler(this.LabelChangeDbClick);
            // 
            // labelWebsite
            // 
            this.labelWebsite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelWebsite.AutoSize = true;
            this.labelWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelWebsite.ForeColor = System.Drawing.Color.White;
            this.labelWebsite.Location = new System.Drawing.Point(834, 7);
            this.labelWebsite.Name = "labelWebsite";
            this.labelWebsite.Size = new System.Drawing.Size(53, 12);
            this.labelWebsite.TabIndex = 7;
            this.labelWebsite.Text = "访问官网";
            this.labelWebsite.Click += new System.EventHandler(this.LabelWebsiteClick);
            this.labelWebsite.MouseEnter += new System.EventHandler(this.LabelTopMouseEnter);
            this.labelWebsite.MouseLeave += new System.EventHandler(this.LabelTopMouseLeave);
            // 
            // lblcaption
            // 
            this.lblcaption.AutoSize = true;
            this.lblcaption.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblcaption.ForeColor = System.Drawing.Color.White;
            this.lblcaption.Location = new System.Drawing.Point(7, 9);
            this.lblcaption.Name = "lblcaption";
            this.lblcaption.Size = new System.Drawing.Size(47, 12);
            this.lblcaption.TabIndex = 6;
            this.lblcaption.Text = "label4";
            this.lblcaption.DoubleClick += new System.EventHandler(this.XTitleBar_DoubleClick);
            // 
            // lblupper
            // 
            this.lblupper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblupper.AutoSize = true;
            this.lblupper.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblupper.ForeColor = System.Drawing.Color.White;
            this.lblupper.Location = new System.Drawing.Point(775, 7);
            this.lblupper.Name = "lblupper";
            this.lblupper.Size = new System.Drawing.Size(53, 12);
            this.lblupper.TabIndex = 5;
            this.lblupper.Text = "在线升级";
            this.lblupper.Click += new System.EventHandler(this.lblupper_Click);
            this.lblupper.MouseEnter += new System.EventHandler(this.LabelTopMouseEnter);
            this.lblupper.MouseLeave += new System.EventHandler(this.LabelTopMouseLeave);
            // 
            // lblhelp
            // 
            this.lblhelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblhelp.AutoSize = true;
            this.lblhelp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblhelp.Font = new System.Drawing.Font("宋体", 9F);
            this.lblhelp.ForeColor = System.Drawing.Color.White;
            this.lblhelp.Location = new System.Drawing.Point(715, 7);
            this.lblhelp.Name = "lblhelp";
            this.lblhelp.Size = new System.Drawing.Size(53, 12);
            this.lblhelp.TabIndex = 4;
            this.lblhelp.Text = "使用帮助";
            this.lblhelp.Click += new System.EventHandler(this.lblhelp_Click);
            this.lblhelp.MouseEnter += new System.EventHandler(this.LabelTopMouseEnter);
            this.lblhelp.MouseLeave += new System.EventHandler(this.LabelTopMouseLeave);
            // 
            // lblerror
            // 
            this.lblerror.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblerror.AutoSize = true;
            this.lblerror.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblerror.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblerror.ForeColor = System.Drawing.Color.White;
            this.lblerror.Location = new System.Drawing.Point(655, 7);
            this.lblerror.Name = "lblerror";
            this.lblerror.Size = new System.Drawing.Size(53, 12);
            this.lblerror.TabIndex = 3;
            this.lblerror.Text = "反馈错题";
            this.lblerror.Click += new System.EventHandler(this.lblerror_Click);
            this.lblerror.MouseEnter += new System.EventHandler(this.LabelTopMouseEnter);
            this.lblerror.MouseLeave += new System.EventHandler(this.LabelTopMouseLeave);
            // 
            // btnMin
            // 
            this.btnMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMin.Location = new System.Drawing.Point(897, 0);
            this.btnMin.Name = "btnMin";
            this.btnMin.Size = new System.Drawing.Size(28, 22);
            this.btnMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMin.TabIndex = 2;
            this.btnMin.TabStop = false;
            this.btnMin.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseClick);
            this.btnMin.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMin_MouseDown);
            this.btnMin.MouseEnter += new System.EventHandler(this.btnMin_MouseEnter);
            this.btnMin.MouseLeave += new System.EventHandler(this.btnMin_MouseLeave);
            // 
            // btnMax
            // 
            this.btnMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMax.Location = new System.Drawing.Point(925, 0);
            this.btnMax.Name = "btnMax";
            this.btnMax.Size = new System.Drawing.Size(28, 22);
            this.btnMax.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnMax.TabIndex = 1;
            this.btnMax.TabStop = false;
            this.btnMax.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnMax_MouseClick);
            this.btnMax.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMax_MouseDown);
            this.btnMax.MouseEnter += new System.EventHandler(this.btnMax_MouseEnter);
            this.btnMax.MouseLeave += new System.EventHandler(this.btnMax_MouseLeave);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(953, 0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(28, 22);
            this.btnClose.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnClose.TabIndex = 0;
            this.btnClose.TabStop = false;
            this.btnClose.MouseClick += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseClick);
            this.btnClose.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnClose_MouseDown);
            this.btnClose.MouseEnter += new System.EventHandler(this.btnClose_MouseEnter);
            this.btnClose.MouseLeave += new System.EventHandler(this.btnClose_MouseLeave);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "folder-expand.png");
            this.imageList.Images.SetKeyName(1, "folder-collapse.png");
            this.imageList.Images.SetKeyName(2, "page-normal.png");
            this.imageList.Images.SetKeyName(3, "page-open.png");
            // 
            // lblSet
            // 
            this.lblSet.AutoSize = false;
            this.lblSet.ForeColor = System.Drawing.Color.White;
            this.lblSet.Name = "lblSet";
            this.lblSet.Size = new System.Drawing.Size(50, 25);
            this.lblSet.Text = "设置";
            this.lblSet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblSet.Click += new System.EventHandler(this.lblSet_Click);
            this.lblSet.MouseEnter += new System.EventHandler(this.lblSet_MouseEnter);
            this.lblSet.MouseLeave += new System.EventHandler(this.lblSet_MouseLeave);
            // 
            // XToolBar
            // 
            this.XToolBar.BackColor = System.Drawing.Color.Transparent;
            this.XToolBar.Controls.Add(this.btnHome);
            this.XToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.XToolBar.Location = new System.Drawing.Point(0, 31);
            this.XToolBar.Name = "XToolBar";
            this.XToolBar.Padding = new System.Windows.Forms.Padding(10);
            this.XToolBar.Size = new System.Drawing.Size(984, 63);
            this.XToolBar.TabIndex = 2;
            // 
            // btnHome
            // 
            this.btnHome.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHome.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnHome.Location = new System.Drawing.Point(836, 6);
            this.btnHome.Name = "btnHome";
            this.btnHome.Size = new System.Drawing.Size(100, 50);
            this.btnHome.TabIndex = 0;
            this.btnHome.TabStop = false;
            this.btnHome.Click += new System.EventHandler(this.BtnHomeClick);
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(0, 94);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.AutoScroll = true;
            this.splitContainer.Panel1.Controls.Add(this.pnleft);
            this.splitContainer.Panel1MinSize = 220;
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.pnright);
            this.splitContainer.Size = new System.Drawing.Size(984, 437);
            this.splitContainer.SplitterDistance = 228;
            this.splitContainer.SplitterWidth = 2;
            this.splitContainer.TabIndex = 3;
            this.splitContainer.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.splitContainer_SplitterMoving);
            this.splitContainer.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer_SplitterMoved);
            // 
            // pnleft
            // 
            this.pnleft.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnleft.Controls.Add(this.tvleft);
            this.pnleft.Controls.Add(this.LeftBtnContainer);
            this.pnleft.Controls.Add(this.panelLeftBottom);
            this.pnleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnleft.Location = new System.Drawing.Point(0, 0);
            this.pnleft.Name = "pnleft";
            this.pnleft.Size = new System.Drawing.Size(228, 437);
            this.pnleft.TabIndex = 0;
            // 
            // tvleft
            // 
            this.tvleft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(242)))));
            this.tvleft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvleft.HideSelection = false;
            this.tvleft.Location = new System.Drawing.Point(0, 30);
            this.tvleft.Name = "tvleft";
            this.tvleft.Size = new System.Drawing.Size(228, 201);
            this.tvleft.TabIndex = 1;
            this.tvleft.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvleft_AfterSelect);
            // 
            // LeftBtnContainer
            // 
            this.LeftBtnContainer.Controls.Add(this.lblTreeCaption);
            this.LeftBtnContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.LeftBtnContainer.Location = new System.Drawing.Point(0, 0);
            this.LeftBtnContainer.Name = "LeftBtnContainer";
            this.LeftBtnContainer.Size = new System.Drawing.Size(228, 30);
            this.LeftBtnContainer.TabIndex = 2;
            // 
            // lblTreeCaption
            // 
            this.lblTreeCaption.AutoSize = true;
            this.lblTreeCaption.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTreeCaption.Location = new System.Drawing.Point(14, 9);
            this.lblTreeCaption.Name = "lblTreeCaption";
            this.lblTreeCaption.Size = new System.Drawing.Size(59, 13);
            this.lblTreeCaption.TabIndex = 0;
            this.lblTreeCaption.Text = "题库中心";
            // 
            // panelLeftBottom
            // 
            this.panelLeftBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(106)))), ((int)(((byte)(138)))), ((int)(((byte)(145)))));
            this.panelLeftBottom.Controls.Add(this.panelActions);
            this.panelLeftBottom.Controls.Add(this.panelActionsBar);
            this.panelLeftBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelLeftBottom.Location = new System.Drawing.Point(0, 231);
            this.panelLeftBottom.Name = "panelLeftBottom";
            this.panelLeftBottom.Size = new System.Drawing.Size(228, 206);
            this.panelLeftBottom.TabIndex = 3;
            // 
            // panelActions
            // 
            this.panelActions.BackColor = System.Drawing.Color.Transparent;
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelActions.Location = new System.Drawing.Point(0, 27);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(228, 179);
            this.panelActions.TabIndex = 1;
            // 
            // panelActionsBar
            // 
            this.panelActionsBar.BackColor = System.Drawing.Color.Transparent;
            this.panelActionsBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelActionsBar.Location = new System.Drawing.Point(0, 0);
            this.panelActionsBar.Name = "panelActionsBar";
            this.panelActionsBar.Size = new System.Drawing.Size(228, 27);
            this.panelActionsBar.TabIndex = 0;
            this.panelActionsBar.Resize += new System.EventHandler(this.panelActionsBar_Resize);
            // 
            // pnright
            // 
            this.pnright.Controls.Add(this.HtmlBrowser);
            this.pnright.Controls.Add(this.panelExamDialog);
            this.pnright.Controls.Add(this.RightBtnContainer);
            this.pnright.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnright.Location = new System.Drawing.Point(0, 0);
            this.pnright.Name = "pnright";
            this.pnright.Size = new System.Drawing.Size(754, 437);
            this.pnright.TabIndex = 0;
            this.pnright.Resize += new System.EventHandler(this.PnrightResize);
            // 
            // panelExamDialog
            // 
            this.panelExamDialog.BackColor = System.Drawing.Color.White;
            this.panelExamDialog.Location = new System.Drawing.Point(590, 0);
            this.panelExamDialog.Name = "panelExamDialog";
            this.panelExamDialog.Size = new System.Drawing.Size(137, 53);
            this.panelExamDialog.TabIndex = 0;
            // 
            // RightBtnContainer
            // 
            this.RightBtnContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.RightBtnContainer.Location = new System.Drawing.Point(0, 0);
            this.RightBtnContainer.Name = "RightBtnContainer";
            this.RightBtnContainer.Size = new System.Drawing.Size(754, 35);
            this.RightBtnContainer.TabIndex = 1;
            // 
            // HtmlBrowser
            // 
            this.HtmlBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.HtmlBrowser.Location = new System.Drawing.Point(0, 35);
            this.HtmlBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.HtmlBrowser.Name = "HtmlBrowser";
            this.HtmlBrowser.Size = new System.Drawing.Size(754, 402);
            this.HtmlBrowser.TabIndex = 0;
            this.HtmlBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.HtmlBrowser_DocumentCompleted);
            // 
            // panelStatus
            // 
            this.panelStatus.Controls.Add(this.labelRemain);
            this.panelStatus.Controls.Add(this.labelCopyright);
            this.panelStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelStatus.Location = new System.Drawing.Point(0, 531);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Size = new System.Drawing.Size(984, 30);
            this.panelStatus.TabIndex = 1;
            // 
            // labelRemain
            // 
            this.labelRemain.AutoSize = true;
            this.labelRemain.ForeColor = System.Drawing.Color.White;
            this.labelRemain.Location = new System.Drawing.Point(400, 9);
            this.labelRemain.Name = "labelRemain";
            this.labelRemain.Size = new System.Drawing.Size(41, 12);
            this.labelRemain.TabIndex = 1;
            this.labelRemain.Text = "label1";
            // 
            // labelCopyright
            // 
            this.labelCopyright.AutoSize = true;
            this.labelCopyright.ForeColor = System.Drawing.Color.White;
            this.labelCopyright.Location = new System.Drawing.Point(50, 9);
            this.labelCopyright.Name = "labelCopyright";
            this.labelCopyright.Size = new System.Drawing.Size(41, 12);
            this.labelCopyright.TabIndex = 0;
            this.labelCopyright.Text = "label1";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 561);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.panelStatus);
            this.Controls.Add(this.XToolBar);
            this.Controls.Add(this.XTitleBar);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "frmMain";
            this.Load += new System.EventHandler(this.FormMainLoad);
            this.Shown += new System.EventHandler(this.frmMainShown);
            this.XTitleBar.ResumeLayout(false);
            this.XTitleBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
            this.XToolBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnHome)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.pnleft.ResumeLayout(false);
            this.LeftBtnContainer.ResumeLayout(false);
            this.LeftBtnContainer.PerformLayout();
            this.panelLeftBottom.ResumeLayout(false);
            this.pnright.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
        #region inner
        /// <summary>
        /// Tag for leaves of the type view, holding the chapter id and style id of one entry.
        /// </summary>
        public class TreeItemData
        {
            private string _cptid;
            private string _styleid;
            public string cptid { get { return this._cptid; } set { this._cptid = value; } }
            public string styleid { get { return this._styleid; } set { this._styleid = value; } }
            /// <summary>
            /// Returning the chapter id lets every Tag.ToString() caller, such as ExplandtvTree,
            /// the lastcptid save, marking and the filter dialog, read a chapter id in either view.
            /// </summary>
            public override string ToString()
            {
                return this._cptid;
            }
        }
        #endregion
    }
}
