/*
 * Plays audio through Windows MCI command strings under one fixed alias, with three picture
 * buttons wired to Play, Pause and Stop. The opened flag is the shared state: Add sets it after
 * sending the open command, Stop clears it after closing, and Play and Pause do nothing while it
 * is false. SetImages lights exactly one button, the one matching the last action.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ExamPool.Controls
{
    /// <summary>
    /// Plays one audio file at a time through Windows' MCI, with play, pause and stop buttons.
    /// </summary>
    public class XMp3PlayerControl : UserControl
    {
        [DllImport("winmm.dll", CharSet = CharSet.Auto)]
        private static extern int mciSendString(string command, StringBuilder buffer, int bufferSize, IntPtr hwndCallback);

        /// <summary>
        /// Every command addresses the file through this single alias, which is why Add must Stop,
        /// and so close, the previous file before opening another.
        /// </summary>
        private const string Alias = "yuyin";
        private bool opened = false;
        private PictureBox btnPlay;
        private PictureBox btnPause;
        private PictureBox btnStop;

        public XMp3PlayerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens the file and plays it.
        /// </summary>
        public void Add(string file)
        {
            Stop();
            // The quotes keep a path that contains spaces together as one argument.
            mciSendString("open \"" + file + "\" type mpegvideo alias " + Alias, null, 0, IntPtr.Zero);
            opened = true;
            Play();
        }

        public void Play()
        {
            if (!opened) return;
            mciSendString("play " + Alias, null, 0, IntPtr.Zero);
            SetImages(true, false, false);
        }

        public void Pause()
        {
            if (!opened) return;
            mciSendString("pause " + Alias, null, 0, IntPtr.Zero);
            SetImages(false, true, false);
        }

        /// <summary>
        /// Stops and closes the open file; with nothing open it sends nothing.
        /// </summary>
        public void Stop()
        {
            if (!opened) return;
            mciSendString("stop " + Alias, null, 0, IntPtr.Zero);
            mciSendString("close " + Alias, null, 0, IntPtr.Zero);
            opened = false;
            SetImages(false, false, true);
        }

        private void SetImages(bool play, bool pause, bool stop)
        {
            btnPlay.Image = play ? EPResource.play_on : EPResource.play_off;
            btnPause.Image = pause ? EPResource.pause_on : EPResource.pause_off;
            btnStop.Image = stop ? EPResource.stop_on : EPResource.stop_off;
        }

        private void InitializeComponent()
        {
            this.btnPlay = new PictureBox();
            this.btnPause = new PictureBox();
            this.btnStop = new PictureBox();
            this.SuspendLayout();
            int left = 0;
            foreach (PictureBox pb in new PictureBox[] { btnPlay, btnPause, btnStop })
            {
                pb.Size = EPResource.play_on.Size;
                pb.Cursor = Cursors.Hand;
                pb.Location = new System.Drawing.Point(left, 5);
                this.Controls.Add(pb);
                left += 25;
            }
            this.btnPlay.Click += delegate { Play(); };
            this.btnPause.Click += delegate { Pause(); };
            this.btnStop.Click += delegate { Stop(); };
            SetImages(false, false, true);
            this.Size = new System.Drawing.Size(left, 32);
            this.Name = "XMp3PlayerControl";
            this.ResumeLayout(false);
        }
    }
}
