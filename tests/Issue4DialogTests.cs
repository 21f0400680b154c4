using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ExamPool.Sqlite;
using Xunit;

namespace ExamPool.Tests
{
    public class Issue4DialogTests
    {
        private static List<string> ClickRegister(string serial)
        {
            using (frmRegister frm = new frmRegister(null))
            {
                frm.Show();
                frm.Controls.Find("txtSerial", true)[0].Text = serial;
                Button btn = (Button)frm.Controls.Find("btnRegister", true)[0];
                return Ui.Answer(() => btn.PerformClick(), DialogResult.OK);
            }
        }

        private static void AssertNotRegistered()
        {
            Assert.Equal("False", SQLiteService.ExecuteScalar("select IsGP from appinfo"));
            Assert.Equal("", SQLiteService.ExecuteScalar("select RegNum from usersetting where UserSettingID=1"));
        }

        [Fact]
        public void RegisterRefusesEmptySerial()
        {
            TestBank.Fresh();
            Assert.Equal(new[] { "MessageBoxForm: 请输入注册码" }, ClickRegister("  ").ToArray());
            AssertNotRegistered();
        }

        [Fact]
        public void RegisterFailsWhenLicenceServerRefuses()
        {
            TestBank.Fresh();
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string data = Path.GetTempFileName();
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "server", "data.json"), data, true);
            StringBuilder log = new StringBuilder();
            Process server = new Process();
            server.StartInfo = new ProcessStartInfo("python3", string.Format("\"{0}\" {1} \"{2}\"",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "stubs", "server", "server.py"), port, data));
            server.StartInfo.UseShellExecute = false;
            server.StartInfo.RedirectStandardOutput = true;
            server.OutputDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            Func<string> text = () => { lock (log) return log.ToString(); };
            server.Start();
            server.BeginOutputReadLine();
            try
            {
                for (int i = 0; i < 100 && !text().Contains("stand-in server"); i++)
                    Thread.Sleep(100);
                SQLiteService.UpdateField("appinfo", "SNRegUrl", "http://127.0.0.1:" + port + "/reg.ashx", "1=1");
                Assert.Equal(new[] { "MessageBoxForm: 注册失败，请检查注册码和网络连接" }, ClickRegister("ABC-123").ToArray());
                for (int i = 0; i < 50 && !text().Contains("reg.ashx"); i++)
                    Thread.Sleep(100);
                Assert.Contains("GET /reg.ashx?sn=ABC-123&jqm=", text());
                Assert.Contains("&lx=ExamPoolSample&st=1 -> 200 0", text());
                AssertNotRegistered();
            }
            finally
            {
                server.Kill();
                server.WaitForExit();
                File.Delete(data);
            }
        }

        [Fact]
        public void DbSelectListsBanksByName()
        {
            TestBank.Fresh();
            string other = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "Issue4Other.db");
            try
            {
                SQLiteHelper.ExecuteNonQuery("Data Source=" + other, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "..", "004_ExamPoolSqlite", "data", "ExamPool.sql")), CommandType.Text);
                SQLiteHelper.ExecuteNonQuery("Data Source=" + other, "update appinfo set AppName='临床执业医师'", CommandType.Text);
                using (FormDbSelect frm = new FormDbSelect())
                {
                    frm.Show();
                    List<string> names = new List<string>();
                    foreach (object item in ((ListBox)frm.Controls.Find("lstDb", true)[0]).Items)
                        names.Add(item.ToString());
                    Assert.Contains("执业药师", names);
                    Assert.Contains("临床执业医师", names);
                    frm.Hide();
                }
            }
            finally
            {
                File.Delete(other);
            }
        }
    }
}
