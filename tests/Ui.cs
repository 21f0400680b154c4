using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExamPool.Common;
using Xunit;

// The tests share Sysdate.connStr and the windowing system, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExamPool.Tests
{
    static class TestBank
    {
        /// <summary>
        /// Points Sysdate.connStr at a fresh copy of the sample bank and returns its path.
        /// </summary>
        public static string Fresh()
        {
            string path = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ExamPool.db"), path, true);
            Sysdate.connStr = "Data Source=" + path;
            return path;
        }
    }

    static class Ui
    {
        /// <summary>The control named name anywhere inside f.</summary>
        public static T Find<T>(Control f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Runs action; each modal form or message box that opens meanwhile is recorded as
        /// "TypeName: text" (a message box's text is its message) and answered with answer.
        /// </summary>
        public static List<string> Answer(Action action, DialogResult answer)
        {
            List<string> seen = new List<string>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(OpenForms()))
                {
                    if (!f.Modal || !f.Visible || f.DialogResult != DialogResult.None)
                        continue;
                    FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    seen.Add(f.GetType().Name + ": " + (message != null ? message.GetValue(f) : f.Text));
                    f.DialogResult = answer;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return seen;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }
    }
}
