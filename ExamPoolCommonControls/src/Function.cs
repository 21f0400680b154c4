using System;

namespace ExamPool.Common
{
    public class Function
    {
        /// <summary>
        /// The first date less the second.
        /// </summary>
        public static TimeSpan DateDiff(string date1, string date2)
        {
            return DateTime.Parse(date1) - DateTime.Parse(date2);
        }
    }
}
