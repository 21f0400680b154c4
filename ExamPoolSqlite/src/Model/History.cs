/*
 * Holds one record of values as a mutable object: an int identifier, a caption, counts, start and
 * end times, two scores and a date. Each value sits in a private field behind a get/set property.
 * The properties do no checking or conversion, so whatever a caller assigns comes back unchanged.
 * No value is computed from another; for example, RightTestNum is not kept at or below TestNum.
 */
using System;
using System.Data.SQLite;

namespace ExamPool.Sqlite.Model
{
    public class History
    {
        private int _HistoryID;
        private string _Caption;
        private int _TestNum;
        private int _RightTestNum;
        /// <summary>
        /// ReplyStartTime, ReplyEndTime and ReplyDate are DateTime value types, so an unset one
        /// reads as DateTime.MinValue rather than null.
        /// </summary>
        private DateTime _ReplyStartTime;
        private System.DateTime _ReplyEndTime;
        private int _OldHistoryID;
        private int _Cptid;
        private int _TestKind;
        /// <summary>
        /// Score and UserScore are single-precision floats, so large or long fractional values are
        /// rounded to float precision when assigned.
        /// </summary>
        private float _Score;
        private float _UserScore;
        private System.DateTime _ReplyDate;
        public int HistoryID
        {
            get { return _HistoryID; }
            set { _HistoryID = value; }
        }

        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; }
        }

        public int TestNum
        {
            get { return _TestNum; }
            set { _TestNum = value; }
        }

        public int RightTestNum
        {
            get { return _RightTestNum; }
            set { _RightTestNum = value; }
        }


        public DateTime ReplyStartTime
        {
            get { return _ReplyStartTime; }
            set { _ReplyStartTime = value; }
        }

        public DateTime ReplyEndTime
        {
            get { return _ReplyEndTime; }
            set { _ReplyEndTime = value; }
        }

        public int OldHistoryID
        {
            get { return _OldHistoryID; }
            set { _OldHistoryID = value; }
        }

        public int Cptid
        {
            get { return _Cptid; }
            set { _Cptid = value; }
        }

        public int TestKind
        {
            get { return _TestKind; }
            set { _TestKind = value; }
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

        public DateTime ReplyDate
        {
            get { return _ReplyDate; }
            set { _ReplyDate = value; }
        }
    }
}
