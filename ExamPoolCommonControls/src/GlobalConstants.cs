using System.Configuration;

namespace ExamPool.Common
{
    public class GlobalConstants
    {
        /// <summary>
        /// The notice server's base address, ending in "/", from the program's own config.
        /// </summary>
        public static string BaseURL
        {
            get { return ConfigurationManager.AppSettings.Get("BaseURL"); }
        }
    }
}
