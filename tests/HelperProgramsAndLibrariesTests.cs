/*
 * Tests the helper programs and libraries that sit around the exam application. These are the EPNL
 * listener and the ExamPoolNotify pop-up (run against a local HTTP server whose request log is
 * checked), the SQLite helper and services, the custom image buttons, and process start and stop.
 * Listener tests use Install to build a throwaway install folder whose configs and bank point at
 * the server URL and a chosen GUID. They then run EPNL from it under mono. Installed wraps each
 * run so that pop-ups launched from that folder are killed and the folder deleted even when an
 * assertion fails. Pop-up and button tests reach protected handlers and private fields through
 * reflection instead of real input.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ExamPool.Common;
using ExamPool.Common.Controls;
using ExamPool.Sqlite;
using ExamPool.Sqlite.Model;
using Xunit;
using Popup = ExamPoolNotify.FormMain;

namespace ExamPool.Tests
{
    public class HelperProgramsAndLibrariesTests
    {
        /// <summary>
        /// Flags for the protected and private instance members reached by reflection, such as
        /// OnMouseEnter, TimerDisplayTick and timerDisplay.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        /// <summary>
        /// Output folder of the test run; Install copies the programs, configs and data/ExamPool.db
        /// from here.
        /// </summary>
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// A temp copy of the install folder (its programs, libraries and configs, and the sample bank)
        /// with both configs' BaseURL set to url, EPNL's tries and interval, and the bank's REG_PROGGUID.
        /// </summary>
        static string Install(string url, string guid, int tries, int interval)
        {
            // A new GUID-named temp folder per call keeps concurrent or leftover installs from
            // sharing files.
            string dir = Path.Combine(Path.GetTempPath(), "ExamPoolInstall-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "data"));
            // Only top-level files are copied and .pdb symbol files are skipped, so the bank under
            // data is copied on its own below.
            foreach (string f in Directory.GetFiles(Bin).Where(f => !f.EndsWith(".pdb")))
                File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
            File.Copy(Path.Combine(Bin, "data", "ExamPool.db"), Path.Combine(dir, "data", "ExamPool.db"));
            // Each triple is config owner, appSettings key and new value: EPNL gets BaseURL, tries
            // and interval, while ExamPoolNotify gets only BaseURL.
            foreach (string[] s in new[] { new[] { "EPNL", "BaseURL", url }, new[] { "EPNL", "tries", tries.ToString() },
                new[] { "EPNL", "interval", interval.ToString() }, new[] { "ExamPoolNotify", "BaseURL", url } })
            {
                string config = Path.Combine(dir, s[0] + ".exe.config");
                // Replaces the value attribute of the matching key in place; for example
                // key="tries" value="5" becomes key="tries" value="3". A config without that exact
                // key="..." value="..." form is written back unchanged.
                File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), "key=\"" + s[1] + "\" value=\"[^\"]*\"", "key=\"" + s[1] + "\" value=\"" + s[2] + "\""));
            }
            // The guid is placed into the SQL text as given; the callers pass fixed values such as
            // SAMPLE-GUID or -1.
            SQLiteHelper.ExecuteNonQuery("Data Source=" + Path.Combine(dir, "data", "ExamPool.db"), "update usersetting set REG_PROGGUID='" + guid + "'", CommandType.Text);
            return dir;
        }

        /// <summary>Runs run on an Install, then ends the pop-ups started from it and deletes it.</summary>
        static void Installed(string url, string guid, int tries, int interval, Action<string> run)
        {
            string dir = Install(url, guid, tries, interval);
            try
            {
                run(dir);
            }
            finally
            {
                // Pop-ups started by EPNL outlive it. They are matched by their full path inside
                // this folder, so only this install's pop-ups are killed, and this happens before
                // the folder they run from is deleted.
                foreach (Process p in Running(Path.Combine(dir, "ExamPoolNotify.exe")))
                    p.Kill();
                Directory.Delete(dir, true);
            }
        }

        /// <summary>Runs EPNL as its user does, from dir; true when it ended within ms.</summary>
        static bool RunListener(string dir, int ms)
        {
            // The install folder is the working directory, so EPNL finds its copied config and
            // data folder relative to it.
            ProcessStartInfo info = new ProcessStartInfo("mono", "EPNL.exe") { WorkingDirectory = dir, UseShellExecute = false };
            // MONO_IOMAP=all has Mono resolve file paths case-insensitively and with backslashes,
            // as Windows paths are written.
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(info))
            {
                // A process still running after ms is killed so it doesn't outlive the test, and
                // false is returned.
                bool ended = p.WaitForExit(ms);
                if (!ended)
                    p.Kill();
                return ended;
            }
        }

        /// <summary>The running processes whose command line names the program file path.</summary>
        static Process[] Running(string path)
        {
            return Process.GetProcesses().Where(p =>
            {
                // /proc/<pid>/cmdline holds NUL-separated arguments, so the path matches whether
                // the program is the command itself or mono's argument. A process that ends while
                // being read throws IOException and is skipped.
                try { return File.ReadAllText("/proc/" + p.Id + "/cmdline").Split('\0').Contains(path); }
                catch (IOException) { return false; }
            }).ToArray();
        }

        /// <summary>
        /// Counts non-overlapping literal occurrences; Escape keeps the '?' and '.' in URLs from
        /// acting as regex syntax.
        /// </summary>
        static int Count(string log, string text)
        {
            return Regex.Matches(log, Regex.Escape(text)).Count;
        }

        /// <summary>
        /// The server answers the first tick with "1", so EPNL checks and then the notice is
        /// fetched by user. With 1000 tries at 200 ms, polling on would take about 200 s, so ending
        /// within 30 s shows that polling stops after a waiting notice.
        /// </summary>
        [Fact]
        public void ListenerStartsPopupForWaitingNoticeAndStopsPolling()
        {
            using (StandInServer server = new StandInServer())
                Installed(server.Url, "SAMPLE-GUID", 1000, 200, dir =>
                {
                    Assert.True(RunListener(dir, 30000));
                    // getbyuser is awaited rather than read at once because the pop-up that sends
                    // it is a separate process, which may still be starting when EPNL has ended.
                    Assert.True(server.WaitFor("mode=getbyuser"));
                    string log = server.Log;
                    Assert.Contains("GET /Notice.ashx?mode=tick&&appguid=SAMPLE-GUID -> 200 1", log);
                    Assert.Contains("GET /Notice.ashx?mode=check&&appguid=SAMPLE-GUID -> 200 1", log);
                    Assert.Contains("GET /Notice.ashx?mode=getbyuser&appguid=SAMPLE-GUID -> 200 {\"title\"", log);
                    // The request order is fixed: tick comes before the single check, and the
                    // check comes before getbyuser.
                    Assert.True(log.IndexOf("mode=tick") < log.IndexOf("mode=check") && log.IndexOf("mode=check") < log.IndexOf("mode=getbyuser"));
                    Assert.Equal(1, Count(log, "mode=check"));
                });
            // The ticks after a "1" still reach the server while the check is pending, and a check
            // slower than the remaining tries is waited for.
            using (SlowCheckServer server = new SlowCheckServer(1500))
                Installed(server.Url, "SAMPLE-GUID", 3, 100, dir =>
                {
                    Assert.True(RunListener(dir, 30000));
                    // With tries 3 and a 100 ms interval, exactly 4 ticks are logged even though
                    // the check takes 1500 ms, so ticking is not held up by the pending check.
                    Assert.Equal(4, Count(server.Log, "mode=tick"));
                    // getbyuser still arrives after EPNL has ended, so the slow check's "1" was
                    // acted on rather than dropped.
                    Assert.True(server.WaitFor("mode=getbyuser"));
                });
        }

        /// <summary>
        /// A REG_PROGGUID of -1 counts as no GUID: EPNL ends without contacting Notice.ashx. With a
        /// real GUID and only "0" ticks, it ticks exactly tries times and ends.
        /// </summary>
        [Fact]
        public void ListenerEndsWithoutGuidAndAfterItsTries()
        {
            using (StandInServer server = new StandInServer())
                Installed(server.Url, "-1", 3, 300, dir =>
                {
                    Assert.True(RunListener(dir, 15000));
                    Assert.DoesNotContain("Notice.ashx", server.Log);
                    SQLiteHelper.ExecuteNonQuery("Data Source=" + Path.Combine(dir, "data", "ExamPool.db"), "update usersetting set REG_PROGGUID='OTHER-GUID'", CommandType.Text);
                    // The timeout covers the 3 intervals of 300 ms plus the same 15 s margin as
                    // the first run.
                    Assert.True(RunListener(dir, 3 * 300 + 15000));
                    Assert.Equal(3, Count(server.Log, "GET /Notice.ashx?mode=tick&&appguid=OTHER-GUID -> 200 0"));
                    // Three GETs in all means that no check or getbyuser follows a "0" tick.
                    Assert.Equal(3, Count(server.Log, "GET "));
                });
        }

        /// <summary>
        /// Reads a private pop-up field by name; a misspelled name makes GetField return null, and
        /// the call then throws.
        /// </summary>
        static T Field<T>(Popup f, string name)
        {
            return (T)typeof(Popup).GetField(name, Private).GetValue(f);
        }

        static void Raise(Control c, string on, EventArgs e)
        {
            // Looks up Control's protected On* handler by the runtime type of e, for example
            // OnMouseDown(MouseEventArgs), and calls it as real input would.
            typeof(Control).GetMethod(on, Private, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }

        /// <summary>
        /// The pop-up reads BaseURL from the test host's config (tests/App.config: port 18089).
        /// </summary>
        [Fact]
        public void PopupShowsWaitingNoticeOnce()
        {
            // TestBank.Fresh resets the shared bank before the GUID is written, so no earlier
            // test's settings leak in.
            using (StandInServer server = new StandInServer(18089))
            {
                TestBank.Fresh();
                SQLiteService.ExecuteNonQuery("update usersetting set REG_PROGGUID='SAMPLE-GUID'");
                Popup f = new Popup();
                f.Show();
                Assert.Equal("考试通知", f.Controls.Find("labelCaption", true)[0].Text);
                LinkLabel link = (LinkLabel)f.Controls.Find("linkLabelNotice", true)[0];
                Assert.Equal("示例通知：新的练习题已经上线，点击查看。", link.Text);
                LinkLabel.Link l = link.Links.Cast<LinkLabel.Link>().Single();
                // The single link spans the whole text and carries the target URL as its LinkData.
                Assert.Equal(new object[] { 0, link.Text.Length, "http://127.0.0.1:18080/" }, new[] { l.Start, l.Length, l.LinkData });
                // An enabled display timer means the pop-up is counting down to close itself.
                Assert.True(Field<System.Windows.Forms.Timer>(f, "timerDisplay").Enabled);
                f.Close();
                // The notice was taken: the "0" reply closes the pop-up.
                f = new Popup();
                f.Show();
                // With a "0" reply the form disposes itself while it is being shown.
                Assert.True(f.IsDisposed);
                Assert.True(server.WaitFor("mode=getbyuser&appguid=SAMPLE-GUID -> 200 0"));
                // With -1 the pop-up sends no request: the caption falls back, the link keeps its
                // control name as text, and the timer stays off.
                SQLiteService.ExecuteNonQuery("update usersetting set REG_PROGGUID='-1'");
                f = new Popup();
                f.Show();
                Assert.Equal("来学宝典通知", f.Controls.Find("labelCaption", true)[0].Text);
                Assert.Equal("linkLabelNotice", f.Controls.Find("linkLabelNotice", true)[0].Text);
                Assert.False(Field<System.Windows.Forms.Timer>(f, "timerDisplay").Enabled);
                f.Close();
                // The two GETs come from the first two pop-ups; the -1 pop-up added none.
                Assert.Equal(2, Count(server.Log, "GET "));
            }
            // No server answers: the pop-up closes as for "0".
            SQLiteService.ExecuteNonQuery("update usersetting set REG_PROGGUID='SAMPLE-GUID'");
            // The server is disposed by now, so the request fails and the pop-up closes just as it
            // does for "0".
            Popup unanswered = new Popup();
            unanswered.Show();
            Assert.True(unanswered.IsDisposed);
        }

        [Fact]
        public void PopupEndsAfterTwentyTicksUnlessHovered()
        {
            TestBank.Fresh();
            Popup f = new Popup();
            f.Show();
            // Calls the tick handler directly with a null sender, so it runs whether or not the
            // timer is enabled.
            Action tick = () => typeof(Popup).GetMethod("TimerDisplayTick", Private).Invoke(f, new object[] { null, EventArgs.Empty });
            try
            {
                // Twenty unhovered ticks leave the form open, and hovered ticks don't close it.
                // The first tick after the pointer leaves again disposes it.
                Raise(f, "OnMouseLeave", EventArgs.Empty);
                for (int i = 0; i < 20; i++)
                    tick();
                Assert.True(Field<System.Windows.Forms.Timer>(f, "timerDisplay").Enabled);
                Raise(f, "OnMouseEnter", EventArgs.Empty);
                Assert.False(Field<System.Windows.Forms.Timer>(f, "timerDisplay").Enabled);
                for (int i = 0; i < 20; i++)
                    tick();
                Assert.False(f.IsDisposed);
                Raise(f, "OnMouseLeave", EventArgs.Empty);
                Assert.True(Field<System.Windows.Forms.Timer>(f, "timerDisplay").Enabled);
                tick();
                Assert.True(f.IsDisposed);
            }
            finally
            {
                // Disposing again is harmless when the last tick already closed the form.
                f.Dispose();
                // Application.Exit posted a quit: take it now, or the next modal loop ends at once.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Each array is a page number followed by the expected ids. With 4 rows per page over ids
        /// 1..10, page 1 gives 1–4, page 3 gives 9 and 10, and page 4 is empty. count stays 10
        /// whatever the page.
        /// </summary>
        [Fact]
        public void SelectPagingNumbersPagesFromOneAndCountsAllRows()
        {
            TestBank.Fresh();
            foreach (var page in new[] { new[] { 1, 1, 2, 3, 4 }, new[] { 3, 9, 10 }, new[] { 4 } })
            {
                int count;
                DataTable dt = SQLiteHelper.SelectPaging(Sysdate.connStr, "alltest", "alltestid", "alltestid<=10", "alltestid", 4, page[0], out count);
                Assert.Equal(10, count);
                Assert.Equal(page.Skip(1), dt.Rows.Cast<DataRow>().Select(r => Convert.ToInt32(r[0])));
            }
        }

        [Fact]
        public void LeftstrAndTotalQuestionCount()
        {
            TestBank.Fresh();
            // leftstr must return the first n characters of its argument: '001002' with 3 gives
            // '001'.
            Assert.Equal("001", SQLiteService.ExecuteScalar("select leftstr('001002',3)"));
            Assert.Equal(19, SQLiteService.GetALLTestCount());
        }

        [Fact]
        public void ServicesReturnTheNewRowsKeys()
        {
            TestBank.Fresh();
            // Each Add* service returns the key of the row it inserted; the tests then read that
            // row back by the key.
            int h1 = HistoryService.AddHistory(new History { Caption = "一", ReplyDate = DateTime.Now });
            int h2 = HistoryService.AddHistory(new History { Caption = "二", ReplyDate = DateTime.Now });
            Assert.Equal("二", SQLiteService.ExecuteScalar("select Caption from History where HistoryID=" + h2));
            Assert.NotEqual(h1, h2);
            int r = ReplyLogService.AddReplyLog(new ReplyLog { HistoryID = h1, AllTestID = 3, Reply = "B" });
            // SQLite gives integer columns back as long, hence the cast before comparing.
            Assert.Equal((long)h1, SQLiteService.ExecuteScalar("select HistoryID from ReplyLog where ReplyLogID=" + r));
            int e1 = ReportErrorService.AddReportError(new ReportError { AllTestID = 3, RightAnswer = "C" });
            int e2 = ReportErrorService.AddReportError(new ReportError { AllTestID = 4, RightAnswer = "D" });
            ReportErrorService.UpdateReportError(new ReportError { ReportErrorID = e1, AllTestID = 3, RightAnswer = "E" });
            ReportErrorService.Delete(e2);
            // After the update and the delete, only e1 remains, and its RightAnswer is now E.
            DataRow row = SQLiteService.GetAllErrorReport("1=1").Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { (long)e1, "E" }, new[] { row["ReportErrorID"], row["RightAnswer"] });
        }

        static Image[] Pics(int n)
        {
            // Separate bitmap instances let Assert.Same tell exactly which image a control is
            // showing.
            return Enumerable.Range(0, n).Select(i => (Image)new Bitmap(8, 8)).ToArray();
        }

        [Fact]
        public void CustomButtonImages()
        {
            foreach (int n in new[] { 3, 4, 5 })
            {
                Image[] p = Pics(n);
                // The images are normal, hover and down, then an optional up image (from 4 images)
                // and a clicked image (only with 5).
                XCustomButton b = n == 3 ? new XCustomButton(p[0], p[1], p[2], "b")
                    : n == 4 ? new XCustomButton(p[0], p[1], p[2], p[3], "b") : new XCustomButton(p[0], p[1], p[2], p[3], p[4], "b");
                // The picture box is the button's first child and takes the mouse events, so
                // handlers are raised on it.
                PictureBox box = (PictureBox)b.Controls[0];
                string clicked = null;
                b.XCustomButtonClick += (s, e) => clicked = e.ButtonId;
                MouseEventArgs m = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
                Raise(box, "OnMouseEnter", EventArgs.Empty);
                Assert.Same(p[1], box.Image);
                Raise(box, "OnMouseLeave", EventArgs.Empty);
                Assert.Same(p[0], box.Image);
                Raise(box, "OnMouseDown", m);
                Assert.Same(p[2], box.Image);
                Raise(box, "OnMouseUp", m);
                // With 3 images, releasing the mouse shows the normal image again; with 4 or 5 it
                // shows the up image p[3].
                Assert.Same(n == 3 ? p[0] : p[3], box.Image);
                Raise(box, "OnClick", EventArgs.Empty);
                Assert.Equal("b", clicked);
                Assert.True(b.Clicked);
                Raise(box, "OnMouseLeave", EventArgs.Empty);
                // Only the 5-image button keeps a clicked look after the pointer leaves.
                Assert.Same(n == 5 ? p[4] : p[0], box.Image);
                // Set(n) after Set(2) leaves the down image showing for each of the three sizes.
                b.Set(2);
                b.Set(n);
                Assert.Same(p[2], box.Image);
                b.Reset();
                Assert.Same(p[0], box.Image);
            }
        }

        /// <summary>
        /// XToolBarButton is itself the control that shows Image, so a subclass is enough to call
        /// its protected handlers.
        /// </summary>
        class Tool : XToolBarButton
        {
            public Tool(Image[] p) : base(p[0], p[1], p[2], "t") { }
            public Tool(Image[] p, Image up) : base(p[0], p[1], p[2], up, "t") { }
            public void Enter() { OnMouseEnter(EventArgs.Empty); }
            public void Leave() { OnMouseLeave(EventArgs.Empty); }
            public void Down() { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0)); }
            public void Click() { OnClick(EventArgs.Empty); }
        }

        [Fact]
        public void ToolBarButtonImagesAndSelection()
        {
            Image[] p = Pics(4);
            Tool t = new Tool(p);
            t.Enter();
            Assert.Same(p[1], t.Image);
            t.Down();
            Assert.Same(p[2], t.Image);
            // Pressing without clicking selects nothing: leaving shows the normal image, and
            // entering shows the hover image again.
            t.Leave();
            Assert.Same(p[0], t.Image);
            t.Enter();
            Assert.Same(p[1], t.Image);

            // With an up image, a click keeps the button selected, so entering afterwards shows
            // the down image p[2].
            t = new Tool(p, p[3]);
            string clicked = null;
            t.XToolBarButtonClick += (s, e) => clicked = e.ButtonId;
            t.Down();
            t.Click();
            Assert.Equal("t", clicked);
            t.Leave();
            t.Enter();
            Assert.Same(p[2], t.Image);
            // Reset clears the selection, and hover shows p[1] again.
            t.Reset();
            t.Enter();
            Assert.Same(p[1], t.Image);
            t.Leave();
            // Set(4) shows the normal image with hover still working. Set(3) makes a later enter
            // show the up image p[3].
            t.Set(4);
            Assert.Same(p[0], t.Image);
            t.Enter();
            Assert.Same(p[1], t.Image);
            t.Set(3);
            t.Leave();
            t.Enter();
            Assert.Same(p[3], t.Image);
        }

        [Fact]
        public void StartProcessStartsOnceAndStopProcessEndsIt()
        {
            string exe = Path.Combine(Bin, "ExamPoolUpdater.exe");
            try
            {
                // The second call must not start another copy: exactly one process runs from the
                // output folder.
                Interop.StartProcess("ExamPoolUpdater");
                Interop.StartProcess("ExamPoolUpdater");
                Process p = Running(exe).Single();
                Interop.StopProcess("ExamPoolUpdater");
                Assert.True(p.WaitForExit(10000));
            }
            finally
            {
                // Kills any copies left behind when an assertion fails before StopProcess ends the
                // updater.
                foreach (Process p in Running(exe))
                    p.Kill();
            }
        }
    }
}
