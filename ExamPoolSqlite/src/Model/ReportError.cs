/*
 * Holds one set of report values as a mutable object: an id, an AllTestID, text fields for answers
 * and other notes, and two flags. Each value passes straight through a get/set property with no
 * checks or conversion.
 */
using System.Data.SQLite;

namespace ExamPool.Sqlite.Model
{
    public class ReportError
    {
        private int _ReportErrorID;
        private int _AllTestID;
        /// <summary>
        /// Answer and RightAnswer are separate strings, and nothing here compares them; both start
        /// null.
        /// </summary>
        private string _Answer;
        private string _RightAnswer;
        private string _OtherError;
        /// <summary>
        /// IsReport and IsExport start false on a new instance and change only when a caller sets
        /// them.
        /// </summary>
        private bool _IsReport;
        private bool _IsExport;
        private string _OtherExtra;

        public int ReportErrorID
        {
            get { return _ReportErrorID; }
            set { _ReportErrorID = value; }
        }

        public int AllTestID
        {
            get { return _AllTestID; }
            set { _AllTestID = value; }
        }

        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }

        public string RightAnswer
        {
            get { return _RightAnswer; }
            set { _RightAnswer = value; }
        }

        public string OtherError
        {
            get { return _OtherError; }
            set { _OtherError = value; }
        }

        public bool IsReport
        {
            get { return _IsReport; }
            set { _IsReport = value; }
        }

        public bool IsExport
        {
            get { return _IsExport; }
            set { _IsExport = value; }
        }

        public string OtherExtra
        {
            get { return _OtherExtra; }
            set { _OtherExtra = value; }
        }
    }
}
