using System;
using System.Net;
using System.Configuration;
using System.Threading;
using ExamPool.Common;
using ExamPool.Sqlite;

namespace ExamPoolNotifyListener
{
    class Program
    {
        private static string guid;
        private static bool sent = false;
        private static int tries;
        private static int tried;
        // Set once the check reply is handled; PollForNotice waits for it before the process ends.
        private static readonly ManualResetEvent checkDone = new ManualResetEvent(false);
        static void Main(string[] args)
        {
            System.Data.DataTable TableSetting = SQLiteService.GetData("select * from usersetting where UserSettingID=1");            
            System.Data.DataTable InfoTable = SQLiteService.GetData("select * from appinfo limit 1");
            System.Data.DataRow info = InfoTable.Rows[0];
            System.Data.DataRow setting = TableSetting.Rows[0];
            string s = setting["REG_PROGGUID"].ToString();
            int i;
            int.TryParse(s, out i);
            // A stored id that parses to -1 means no poll is made; a value that doesn't parse
            // gives 0 and polling goes ahead.
            if(i==-1)
                return;
            guid= s;
            PollForNotice();      
        }

        private static void PollForNotice()
        {           
            var client = new WebClient();
            // The check has a client of its own: a WebClient takes one request at a time, and the
            // polling below goes on while the check is pending.
            var checker = new WebClient();
            tried = 0;
            tries = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("tries"));
            // interval is passed to Thread.Sleep, so it is in milliseconds.
            int interval = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings.Get("interval"));
            while (tried < tries)
            { 
                try
                {
                    var reply=client.DownloadString(GlobalConstants.BaseURL + "Notice.ashx?mode=tick&&appguid=" + guid);
                    // sent keeps the check request to one; a later "1" tick neither counts as a
                    // failure nor starts another request.
                    if(reply=="1" && !sent)
                    {                        
                        var uri = new Uri(GlobalConstants.BaseURL + "Notice.ashx?mode=check&&appguid=" + guid);
                        checker.DownloadStringCompleted += WebClientDownloadStringCompleted;
                        checker.DownloadStringAsync(uri);
                        sent = true;
                    }
                    else if(reply=="0")
                    {
                        // Only a "0" reply or an exception counts toward tries; any other reply
                        // polls again without counting.
                        Interlocked.Increment(ref tried);
                    }
                }
                catch
                {
                    Interlocked.Increment(ref tried);
                }
                Thread.Sleep(interval);
           }
           // A check sent before the tries ran out is waited for, so its reply can still start the pop-up.
           if (sent)
               checkDone.WaitOne();
           client.Dispose();
           checker.Dispose();
        }

        private static void WebClientDownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            // Setting tried to tries ends the polling loop in PollForNotice after its current sleep, so
            // the check reply stops polling whether or not it succeeded.
            Interlocked.Exchange(ref tried, tries);
            if (e.Error == null && !e.Cancelled && e.Result.Equals("1"))
            {
                Interop.StartProcess("ExamPoolNotify");
            }
            checkDone.Set();
        }

    }
}
