/*
 * Tests the registration dialog, first-run install registration and the bank chooser, each on a
 * freshly reset bank. ClickRegister shows frmRegister, enters a serial and presses Register with
 * dialogs answered OK. It returns the dialogs shown, and AssertNotRegistered then checks that the
 * bank still records no registration.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using ExamPool.Sqlite;
using Xunit;

namespace ExamPool.Tests
{
    public class RegistrationAndBankSelectDialogTests
    {
        private static List<string> ClickRegister(string serial)
        {
            using (frmRegister frm = new frmRegister(null))
            {
                // The form is shown first because PerformClick does nothing on a hidden form.
                frm.Show();
                frm.Controls.Find("txtSerial", true)[0].Text = serial;
                Button btn = (Button)frm.Controls.Find("btnRegister", true)[0];
                return Ui.Answer(() => btn.PerformClick(), DialogResult.OK);
            }
        }

        private static void AssertNotRegistered()
        {
            // IsGP is stored as the text False; RegNum stays empty until a serial is accepted.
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
            using (StandInServer server = new StandInServer())
            {
                // Points the licence URL at the local server, whose "0" reply is taken as a
                // refusal.
                SQLiteService.UpdateField("appinfo", "SNRegUrl", server.Url + "reg.ashx", "1=1");
                Assert.Equal(new[] { "MessageBoxForm: 注册失败，请检查注册码和网络连接" }, ClickRegister("ABC-123").ToArray());
                Assert.True(server.WaitFor("&lx=ExamPoolSample&st=1 -> 200 0"));
                // The serial goes out as sn, with the machine code following as jqm.
                Assert.Contains("GET /reg.ashx?sn=ABC-123&jqm=", server.Log);
                AssertNotRegistered();
            }
        }

        [Fact]
        public void FirstRunRegistersInstallGuid()
        {
            TestBank.Fresh();
            using (StandInServer server = new StandInServer(18089))
            using (FormMain main = new FormMain())
            {
                // CheckUpdate is called directly with null sender and args, because Show would
                // start it.
                typeof(FormMain).GetMethod("CheckUpdate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
                string guid = SQLiteService.ExecuteScalar("select REG_PROGGUID from usersetting where UserSettingID=1").ToString();
                // 36 characters is the hyphenated GUID form written on first run and sent as guid.
                Assert.Equal(36, guid.Length);
                Assert.Contains("GET /exam/ins.ashx?guid=" + guid + "&maccode=", server.Log);
            }
        }

        [Fact]
        public void DbSelectListsBanksByName()
        {
            TestBank.Fresh();
            // The second bank sits beside the sample bank in data and is deleted in finally.
            string other = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "SecondBank.db");
            try
            {
                // The bank is created from the schema script in the project folder, found relative
                // to the output folder.
                SQLiteHelper.ExecuteNonQuery("Data Source=" + other, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    "..", "ExamPoolSqlite", "data", "ExamPool.sql")), CommandType.Text);
                SQLiteHelper.ExecuteNonQuery("Data Source=" + other, "update appinfo set AppName='临床执业医师'", CommandType.Text);
                using (FormDbSelect frm = new FormDbSelect())
                {
                    frm.Show();
                    List<string> names = new List<string>();
                    foreach (object item in ((ListBox)frm.Controls.Find("lstDb", true)[0]).Items)
                        names.Add(item.ToString());
                    // The list names each bank by its appinfo AppName, not by its file name.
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
