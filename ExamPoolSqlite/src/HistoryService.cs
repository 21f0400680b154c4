/*
 * Writes and reads exam-paper history rows in the SQLite database at Sysdate.connStr. AddHistory
 * inserts one record from a History model and returns its new row ID. GetHistory builds a select
 * from caller-supplied text fragments and returns the first table of the result.
 */
using System.Data;
using System.Data.SQLite;
using ExamPool.Sqlite.Model;
using ExamPool.Common;
namespace ExamPool.Sqlite
{
	/// <summary>
	///组卷历史 操作类
	/// </summary>
	public class HistoryService
	{
		#region  新增数据


		/// <summary>
		/// 新增数据，成功返回主键ID
		/// </summary>
		public static int AddHistory(ExamPool.Sqlite.Model.History history)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			// Both statements run in one command on one connection, so last_insert_rowid() reports
			// the row this insert just created.
			cmd.CommandText = @"Insert Into History(Caption,TestNum,RightTestNum,ReplyStartTime,ReplyEndTime,OldHistoryID,Cptid,TestKind,Score,UserScore,ReplyDate) values(@Caption,@TestNum,@RightTestNum,@ReplyStartTime,@ReplyEndTime,@OldHistoryID,@Cptid,@TestKind,@Score,@UserScore,@ReplyDate);select last_insert_rowid();";

			cmd.Parameters.AddWithValue("@Caption", history.Caption);
			cmd.Parameters.AddWithValue("@TestNum", history.TestNum);
			cmd.Parameters.AddWithValue("@RightTestNum", history.RightTestNum);
			cmd.Parameters.AddWithValue("@ReplyStartTime", history.ReplyStartTime);
			cmd.Parameters.AddWithValue("@ReplyEndTime", history.ReplyEndTime);
			cmd.Parameters.AddWithValue("@OldHistoryID", history.OldHistoryID);
			cmd.Parameters.AddWithValue("@Cptid", history.Cptid);
			cmd.Parameters.AddWithValue("@TestKind", history.TestKind);
			cmd.Parameters.AddWithValue("@Score", history.Score);
			cmd.Parameters.AddWithValue("@UserScore", history.UserScore);
			cmd.Parameters.AddWithValue("@ReplyDate", history.ReplyDate);

			// The scalar is turned into text and parsed back, so int.Parse throws if the ID is
			// beyond the int range.
			return int.Parse(SQLiteHelper.ExecuteScalar(Sysdate.connStr, cmd).ToString());
		}

		#endregion

		#region  自定义方法

		public static DataTable GetHistory(int num, string fd, string whr, string ord)
		{
			// The placeholders map as {0}=num, {1}=whr, {2}=ord and {3}=fd. For example, (10, "*",
			// "TestKind=1", "ReplyDate desc") gives: Select * From [History] where TestKind=1
			// order by ReplyDate desc Limit 10. whr and ord are inserted verbatim and must not be
			// empty, or the statement will not parse.
			string sqlstr = "Select {3} From [History] where {1} order by {2} Limit {0}";
			return SQLiteHelper.ExecuteDataSet(Sysdate.connStr, string.Format(sqlstr, num, whr, ord, fd), CommandType.Text).Tables[0];
		}
		#endregion
	}
}
