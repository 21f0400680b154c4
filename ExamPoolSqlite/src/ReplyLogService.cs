/*
 * Stores one answer record from a ReplyLog model as a new row in the ReplyLog table and returns
 * that row's ID. Each of the nine columns is bound as a named parameter taken from the model
 * property of the same name.
 */
using System.Data.SQLite;
using ExamPool.Sqlite.Model;
using ExamPool.Common;
namespace ExamPool.Sqlite
{
	/// <summary>
	/// 回答记录 操作类
	/// </summary>
	public class ReplyLogService
	{



		#region  新增数据


		/// <summary>
		/// 新增数据，成功返回主键ID
		/// </summary>
		public static int AddReplyLog(ExamPool.Sqlite.Model.ReplyLog replylog)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			// The appended select last_insert_rowid() runs in the same command, so the scalar
			// result is the ID of this insert.
			cmd.CommandText = @"Insert Into ReplyLog(HistoryID,AllTestID,ChildTableName,ChildTableID,Answer,Reply,Score,UserScore,IsRight) values(@HistoryID,@AllTestID,@ChildTableName,@ChildTableID,@Answer,@Reply,@Score,@UserScore,@IsRight);select last_insert_rowid();";
			
			cmd.Parameters.AddWithValue("@HistoryID",replylog.HistoryID);
			cmd.Parameters.AddWithValue("@AllTestID",replylog.AllTestID);
			cmd.Parameters.AddWithValue("@ChildTableName",replylog.ChildTableName);
			cmd.Parameters.AddWithValue("@ChildTableID",replylog.ChildTableID);
			cmd.Parameters.AddWithValue("@Answer",replylog.Answer);
			cmd.Parameters.AddWithValue("@Reply",replylog.Reply);
			cmd.Parameters.AddWithValue("@Score",replylog.Score);
			cmd.Parameters.AddWithValue("@UserScore",replylog.UserScore);
			cmd.Parameters.AddWithValue("@IsRight",replylog.IsRight);

            // Because the scalar's text is parsed, a row ID beyond the int range throws rather
            // than returning.
            return int.Parse(SQLiteHelper.ExecuteScalar(Sysdate.connStr, cmd).ToString());
        }

        #endregion
	}
}
