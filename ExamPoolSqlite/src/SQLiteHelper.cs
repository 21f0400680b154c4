using System;
using System.Data;
using System.Data.SQLite;

namespace ExamPool.Sqlite
{
    /// <summary>
    /// Runs the services' SQL against the bank named by a connection string.
    /// </summary>
    public class SQLiteHelper
    {
        /// <summary>
        /// A static constructor runs before the first use of any member. The function is therefore
        /// in place before any connection is opened.
        /// </summary>
        static SQLiteHelper()
        {
            // Registered once, for every connection opened afterwards.
            SQLiteFunction.RegisterFunction(typeof(LeftStr));
        }

        /// <summary>
        /// The connection is returned open; the caller owns it and must dispose it.
        /// </summary>
        private static SQLiteConnection Open(string connectionString)
        {
            SQLiteConnection conn = new SQLiteConnection(connectionString);
            conn.Open();
            return conn;
        }

        public static DataSet ExecuteDataSet(string connectionString, string commandText, CommandType commandType)
        {
            // The connection is closed on return. The DataSet stays usable because Fill has
            // already copied the rows into it, one DataTable per result set.
            using (SQLiteConnection conn = Open(connectionString))
            using (SQLiteCommand cmd = new SQLiteCommand(commandText, conn))
            using (SQLiteDataAdapter da = new SQLiteDataAdapter(cmd))
            {
                cmd.CommandType = commandType;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
        }

        public static object ExecuteScalar(string connectionString, string commandText, CommandType commandType)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(commandText))
            {
                cmd.CommandType = commandType;
                return ExecuteScalar(connectionString, cmd);
            }
        }

        public static object ExecuteScalar(string connectionString, SQLiteCommand cmd)
        {
            using (SQLiteConnection conn = Open(connectionString))
            {
                // The command's Connection is replaced on each call, so one command can be run
                // again, each time on a new connection.
                cmd.Connection = conn;
                return cmd.ExecuteScalar();
            }
        }

        public static int ExecuteNonQuery(string connectionString, string commandText, CommandType commandType)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(commandText))
            {
                cmd.CommandType = commandType;
                return ExecuteNonQuery(connectionString, cmd);
            }
        }

        public static int ExecuteNonQuery(string connectionString, SQLiteCommand cmd)
        {
            using (SQLiteConnection conn = Open(connectionString))
            {
                cmd.Connection = conn;
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// One page of the rows of table (a table name or a bracketed select) that match whr;
        /// page 1 is the first. count is the number of all matching rows.
        /// </summary>
        public static DataTable SelectPaging(string connectionString, string table, string fields, string whr, string ord, int pagesize, int curpage, out int count)
        {
            string where = string.IsNullOrEmpty(whr) ? "" : " where " + whr;
            // The count and the page run on separate connections, so rows written in between can
            // make count differ from the pages. The count ignores ord.
            count = Convert.ToInt32(ExecuteScalar(connectionString, "select count(*) from " + table + where, CommandType.Text));
            string sql = "select " + fields + " from " + table + where
                + (string.IsNullOrEmpty(ord) ? "" : " order by " + ord)
                + " limit " + pagesize + " offset " + (Math.Max(curpage, 1) - 1) * pagesize;
            return ExecuteDataSet(connectionString, sql, CommandType.Text).Tables[0];
        }

        /// <summary>
        /// leftstr(text, n): the first n characters of text.
        /// </summary>
        [SQLiteFunction(Name = "leftstr", Arguments = 2, FuncType = FunctionType.Scalar)]
        private class LeftStr : SQLiteFunction
        {
            public override object Invoke(object[] args)
            {
                // A NULL text stays NULL.
                if (args[0] == null || args[0] is DBNull)
                    return null;
                string s = args[0].ToString();
                int n = Convert.ToInt32(args[1]);
                // If n is at least the length, the whole text is returned; a negative n gives an
                // empty string. For example, leftstr('abcdef', 3) = 'abc' and leftstr('abcdef',
                // -2) = ''.
                return s.Length <= n ? s : s.Substring(0, Math.Max(n, 0));
            }
        }
    }
}
