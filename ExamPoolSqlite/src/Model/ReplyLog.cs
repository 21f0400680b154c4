/*
 * Carries one set of answer values as a mutable object: several int identifiers, a table name with
 * an id, the Answer and Reply text, two float scores and an IsRight flag. Every property simply
 * reads or writes its private field with no validation, so callers must keep the values consistent
 * with each other.
 */
using System.Data.SQLite;

namespace ExamPool.Sqlite.Model
{
    public class ReplyLog
    {
        private int _ReplyLogID;
        private int _HistoryID;
        private int _AllTestID;
        /// <summary>
        /// On a new instance, ChildTableName, Answer and Reply are null and the int ids are 0 until
        /// a caller sets them.
        /// </summary>
        private string _ChildTableName;
        private int _ChildTableID;
        private string _Answer;
        private string _Reply;
        private float _Score;
        private float _UserScore;
        /// <summary>
        /// IsRight is stored on its own and is not derived by comparing Answer with Reply; a new
        /// instance starts with it false.
        /// </summary>
        private bool _IsRight;
        public int ReplyLogID
        {
            get { return _ReplyLogID; }
            set { _ReplyLogID = value; }
        }

        public int HistoryID
        {
            get { return _HistoryID; }
            set { _HistoryID = value; }
        }

        public int AllTestID
        {
            get { return _AllTestID; }
            set { _AllTestID = value; }
        }


        public string ChildTableName
        {
            get { return _ChildTableName; }
            set { _ChildTableName = value; }
        }

        public int ChildTableID
        {
            get { return _ChildTableID; }
            set { _ChildTableID = value; }
        }

        public string Answer
        {
            get { return _Answer; }
            set { _Answer = value; }
        }

        public string Reply
        {
            get { return _Reply; }
            set { _Reply = value; }
        }

        public float Score
        {
            get { return _Score; }
            set { _Score = value; }
        }

        public float UserScore
        {
            get { return _UserScore; }
            set { _UserScore = value; }
        }

        public bool IsRight
        {
            get { return _IsRight; }
            set { _IsRight = value; }
        }
    }
}
