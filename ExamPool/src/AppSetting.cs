using System.Configuration;
using System.Data;
using System.Net.NetworkInformation;
using ExamPool.Sqlite;

namespace ExamPool.Common
{
    /// <summary>
    /// Captions, the open bank's names, the page font sizes, the user's settings for this bank and
    /// the addresses from the program's config.
    /// </summary>
    public class AppSetting
    {
        public static string MainFormTitleBarCaption = "{0}考试题库 - {1}";
        public static string Copyright = "版权所有 © {0}";
        public static string QuestionCountCaption = "题库共有试题 {0} 道";
        public static string ExamDateCaption = "距离考试还有 {0} 天";

        public static string CourseName = "";
        public static string CompanyName = "";

        public static int Title_FontSize;
        public static int Content_FontSize;
        public static int LineSpace;

        static AppSetting()
        {
            InitCss();
        }

        /// <summary>
        /// Puts the sizes back to those that css.css starts a page with.
        /// </summary>
        public static void InitCss()
        {
            Title_FontSize = 16;
            Content_FontSize = 14;
            LineSpace = 25;
        }

        public static bool ShowPrint
        {
            get { return UserSetting("ShowPrint"); }
        }

        public static bool ExamCopy
        {
            get { return UserSetting("ExamCopy"); }
        }

        private static bool UserSetting(string field)
        {
            DataRow row = SQLiteService.GetUserSetting();
            return row != null && row[field].ToString().ToLower() == "true";
        }

        public static string RegBaseURL
        {
            get { return ConfigurationManager.AppSettings.Get("RegBaseURL"); }
        }

        public static string OfficialWeb
        {
            get { return ConfigurationManager.AppSettings.Get("OfficialWeb"); }
        }

        public static string ConsultWeb
        {
            get { return ConfigurationManager.AppSettings.Get("ConsultWeb"); }
        }

        public static string BBSURL
        {
            get { return ConfigurationManager.AppSettings.Get("BBSURL"); }
        }

        /// <summary>
        /// This machine's code: the address of its first network card that has one.
        /// </summary>
        public static string MacCode
        {
            get
            {
                foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                {
                    string mac = nic.GetPhysicalAddress().ToString();
                    if (nic.NetworkInterfaceType != NetworkInterfaceType.Loopback && mac.Length > 0)
                        return mac;
                }
                return "";
            }
        }
    }
}
