using System;

namespace ExamPool.Common
{
    /// <summary>
    /// The open question bank. FormDbSelect points connStr at another bank in data/.
    /// </summary>
    public class Sysdate
    {
        public static string connStr = "Data Source=" + System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ExamPool.db");
    }
}
