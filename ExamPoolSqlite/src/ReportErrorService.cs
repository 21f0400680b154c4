/*
 * Adds, updates and deletes error-report rows in the ReportError table. Each call runs a single
 * command against Sysdate.connStr. AddReportError returns the new row ID. UpdateReportError and
 * Delete find their row by ReportErrorID.
 */
using System.Data;
using System.Data.SQLite;
using ExamPool.Sqlite.Model;
using ExamPool.Common;
namespace ExamPool.Sqlite
{
	/// <summary>
	/// 错题报告 操作类
	/// </summary>
	public class ReportErrorService
	{



		#region  新增数据


		/// <summary>
		/// 新增数据，成功返回主键ID
		/// </summary>
		public static int AddReportError(ExamPool.Sqlite.Model.ReportError reporterror)
		{
			SQLiteCommand cmd = new SQLiteCommand();
			// Both statements share one command, so last_insert_rowid() yields the ID of the row
			// inserted here.
			cmd.CommandText = @"Insert Into ReportError(AllTestID,Answer,RightAnswer,OtherError,IsReport,IsExport,OtherExtra) values(@AllTestID,@Answer,@RightAnswer,@OtherError,@IsReport,@IsExport,@OtherExtra);select last_insert_rowid();";
		
			cmd.Parameters.AddWithValue("@AllTestID",reporterror.AllTestID);
			cmd.Parameters.AddWithValue("@Answer",reporterror.Answer);
			cmd.Parameters.AddWithValue("@RightAnswer",reporterror.RightAnswer);
			cmd.Parameters.AddWithValue("@OtherError",reporterror.OtherError);
			cmd.Parameters.AddWithValue("@IsReport",reporterror.IsReport);
			cmd.Parameters.AddWithValue("@IsExport",reporterror.IsExport);
			cmd.Parameters.AddWithValue("@OtherExtra",reporterror.OtherExtra);
			// The scalar is parsed from its text form, so an ID beyond the int range throws.
			return int.Parse(SQLiteHelper.ExecuteScalar(Sysdate.connStr, cmd).ToString());
		}


		#endregion

		#region  修改数据

		/// <summary>
		/// 修改数据
		/// </summary>
		/// <param name="reporterror">Model</param>
		public static void UpdateReportError(ExamPool.Sqlite.Model.ReportError reporterror)
		{

			SQLiteCommand cmd = new SQLiteCommand();
			// Every column except the key is overwritten from the model, so any property left
			// unset replaces the stored value. ReportErrorID only selects the row.
			cmd.CommandText = @"Update ReportError set AllTestID=@AllTestID,Answer=@Answer,RightAnswer=@RightAnswer,OtherError=@OtherError,IsReport=@IsReport,IsExport=@IsExport,OtherExtra=@OtherExtra where ReportErrorID=@ReportErrorID";
			cmd.Parameters.AddWithValue("@ReportErrorID",reporterror.ReportErrorID);
			cmd.Parameters.AddWithValue("@AllTestID",reporterror.AllTestID);
			cmd.Parameters.AddWithValue("@Answer",reporterror.Answer);
			cmd.Parameters.AddWithValue("@RightAnswer",reporterror.RightAnswer);
			cmd.Parameters.AddWithValue("@OtherError",reporterror.OtherError);
			cmd.Parameters.AddWithValue("@IsReport",reporterror.IsReport);
			cmd.Parameters.AddWithValue("@IsExport",reporterror.IsExport);
			cmd.Parameters.AddWithValue("@OtherExtra",reporterror.OtherExtra);
			// The affected-row count is discarded, so an ID that matches no row changes nothing
			// and raises no error.
			SQLiteHelper.ExecuteNonQuery(Sysdate.connStr, cmd);

		}
		
		#endregion

		#region  删除数据
				/// <summary>
		/// 删除数据
		/// </summary>
		/// <param name="id">Id</param>
		public static void Delete(int id)
		{

			// The id is concatenated into the SQL text rather than bound as a parameter. Because
			// it is an int, it renders as plain digits: 7 gives "delete from ReportError where
			// ReportErrorID=7".
			SQLiteHelper.ExecuteNonQuery(Sysdate.connStr, "delete from ReportError where ReportErrorID=" + id, CommandType.Text);
		}
		#endregion
	}
}
