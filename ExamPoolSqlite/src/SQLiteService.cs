/*
 * Static helpers that build SQL text and run it through SQLiteHelper against the database named by
 * Common.Sysdate.connStr, which is read on every call. Most methods return only the first table of
 * the data set, or a single row or scalar. Caller-supplied where, order, table and field fragments
 * are spliced into the command text as they are. AllTestSQL builds one derived table that joins
 * every question table to alltest and style; the paging and search methods reuse that query as
 * their row source.
 */
using System;
using System.Data;
using System.Data.SQLite;
namespace ExamPool.Sqlite
{
    /// <summary>
    /// Holds no state of its own, so calls can come in any order; the only shared input is the
    /// connection string.
    /// </summary>
    public class SQLiteService
    { 
       

        /// <summary>
        /// 得到来源
        /// </summary>
        /// <param name="whr">拼出的where语句</param>
        /// <returns>表格数据</returns>
        public static DataTable GetSourceData(string whr,string odr)
        {
            // Each clause is added only when its fragment is non-empty; for example whr "srcid=1"
            // and odr "sortid" give "select * from source where srcid=1 order by sortid". A null
            // fragment throws on Length.
            string sql = "select * from source";
            if (whr.Length > 0) sql += " where " + whr;
            if (odr.Length > 0) sql += " order by " + odr;
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, sql, CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 按来源编号得到相应的科目信息
        /// </summary>
        /// <param name="srcid">来源编号</param>
        /// <returns></returns>
        public static DataTable GetSubjects(string srcid)
        {
            // Returns the subjects that have at least one chapter under the given source; srcid
            // goes into the text without quotes.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from subject where sbjid in (select sbjid from chapter where srcid={0}) order by sortid", srcid), CommandType.Text).Tables[0];
                
        }

        /// <summary>
        /// 得到所有科目信息
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllSubjects(string whr)
        {
            // The enabled='TRUE' test is always applied, and a non-empty whr is joined to it with
            // " and ".
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, "select * from subject where enabled='TRUE' "+(whr.Length==0?"":" and "+whr ) +" order by sortid", CommandType.Text).Tables[0];

        }



        /// <summary>
        /// 按来源编号取得相应的章
        /// </summary>
        /// <param name="srcid">来源编号</param>
        /// <returns></returns>
        public static DataTable GetChapter(string srcid,string sbjid)
        {
           // The format arguments are reordered, so {1} receives sbjid and {0} receives srcid.
           return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from chapter where sbjid={1} and srcid={0} order by sortid", srcid,sbjid), CommandType.Text).Tables[0];

        }

        /// <summary>
        /// 得到章信息
        /// </summary>
        /// <param name="cptid">章ID</param>
        /// <returns></returns>
        public static DataRow GetChapter(int cptid)
        {
            DataTable dt=SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from chapter where cptid={0}", cptid), CommandType.Text).Tables[0];
            // Only the first matching row is returned; with no match the caller gets null rather
            // than an exception.
            if (dt.Rows.Count > 0)
                return dt.Rows[0];
            else
                return null;

        }



        /// <summary>
        /// 按章ID取得所有题目-可以按类型查找[现在改为从主表中查找]
        /// </summary>
        /// <param name="cptid"></param>
        /// <returns></returns>
        public static DataTable GetQuestions(int cptid)
        {
          return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from [AllTest] where cptid={0} order by orderid", cptid), CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 按ID取得所有题目-可以按类型查找[现在改为从主表中查找]
        /// </summary>
        /// <param name="whr">where语句</param>
        /// <returns></returns>
        public static DataTable GetQuestions(string whr)
        {
            // whr is required, because "where" is always written; an empty string leaves a bare
            // "where" before "order by".
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from [AllTest] where {0} order by orderid",whr), CommandType.Text).Tables[0];                            
        }

        /// <summary>
        /// 得到题型的标题
        /// </summary>
        /// <param name="tablename">表名</param>
        /// <param name="id">要得到的id</param>
        /// <returns></returns>
        public static DataTable GetTitle(string tablename, int id)
        {
            // The table name also serves as the prefix of the key column, so tablename "atest"
            // with id 5 gives "Select * From atest where atestid=5".
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("Select * From {0} where {0}id={1}",tablename, id), CommandType.Text).Tables[0];
        }



        /// <summary>
        /// 得到题目的解析
        /// </summary>
        /// <param name="id">EXPID</param>
        /// <returns></returns>
        public static string GetExplain(int id)
        {  
            object obj = SQLiteHelper.ExecuteScalar(Common.Sysdate.connStr, string.Format("Select explain From [Explain] where eplid={0}", id), CommandType.Text);
            // A null scalar is turned into an empty string so callers always receive a string.
            return (obj == null ? "" : obj.ToString());
        }

        /// <summary>
        /// 根据按章取得所有的题型
        /// </summary>
        /// <param name="cptid">章ID</param>
        /// <returns></returns>
        public static DataTable GetStyleByCptid(int cptid)
        {
            // The subquery gathers the distinct styles used by questions in this chapter, and only
            // enabled styles among them are returned in sortid order.
            return SQLiteHelper.ExecuteDataSet (Common.Sysdate.connStr, string.Format("Select * From [Style] where enabled='TRUE' and styleid in (Select distinct styleid From [AllTest] where cptid={0}) order by sortid", cptid), CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 根据styleid得到当前题型
        /// </summary>
        /// <param name="styleid">styleid</param>
        /// <returns></returns>
        public static DataTable GetStyleById(int styleid)
        {
            // Returns an empty table when the style does not exist or is not enabled.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("Select * From [Style] where enabled='TRUE' and styleid={0}", styleid), CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 得到所有题型
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllStyles()
        {
            // Unlike the other style queries, this one applies no enabled filter.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr,"Select * From [Style] order by sortid" , CommandType.Text).Tables[0];
        }


        /// <summary>
        /// 获取一个章中某个题型所有的题
        /// </summary>
        /// <param name="cptid"></param>
        /// <param name="styleid"></param>
        /// <returns></returns>
        public static DataTable GetQuestions(int cptid, int styleid)
        {
            // Passes an empty filter, which the three-argument overload treats as "no extra
            // condition".
            return GetQuestions(cptid, styleid,"");
        
        }
        public static DataTable GetQuestions(int cptid,int styleid,string filter)
        {
            // Reads the first appinfo row; Rows[0] throws when appinfo is empty.
            DataRow row=GetData("select * from appinfo limit 1").Rows[0];            
            string limit="limit 5";
            // The comparison is case-insensitive, so "True" and "TRUE" both lift the five-row
            // limit; any other value, including a DBNull that prints as "", keeps it.
            if (row["IsGP"].ToString().ToLower() == "true")
                limit = "";
            // Rows are sorted by alltestid%2, so ids with remainder 0 come before those with
            // remainder 1; ids 3, 4, 7 and 8 give 4 and 8 first, then 3 and 7, with no defined
            // order inside each group.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from [AllTest] where cptid={0} and styleid={1} {2} order by alltestid%2 {3}", cptid,styleid,(filter=="" ?"":" and "+filter),limit), CommandType.Text).Tables[0];
        }


        /// <summary>
        /// 收藏
        /// </summary>
        /// <param name="id"></param>
        public static void Collect(int id)
        {
            // Favourite flags are stored as the text 'TRUE'; an id with no matching row changes
            // nothing.
            SQLiteHelper.ExecuteNonQuery(Common.Sysdate.connStr, string.Format("update alltest set isfav='TRUE' where alltestid={0}", id), CommandType.Text);
        }

        /// <summary>
        /// 取消收藏
        /// </summary>
        /// <param name="id"></param>
        public static void CancelCollect(int id)
        {
            // Clears the flag by writing the text 'FALSE' rather than deleting anything.
            SQLiteHelper.ExecuteNonQuery(Common.Sysdate.connStr, string.Format("update alltest set isfav='FALSE' where alltestid={0}", id), CommandType.Text);
        }

        /// <summary>
        /// 已收藏的科目
        /// </summary>
        public static DataTable CollectedSubject()
        {
            // MAIN is SQLite's name for the primary attached database, so the subquery reads
            // alltest from that database.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, "select * from subject where sbjid in (Select sbjid From MAIN.[AllTest] where isfav='TRUE' ) order by sortid", CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 得到记录数
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="whr">条件语句,不含where</param>
        /// <returns></returns>
        public static int RecordCount(string tableName, string whr)
        {
            // whr is optional here; count(*) always yields one value, which Convert.ToInt32 turns
            // into an int.
            return Convert.ToInt32(SQLiteHelper.ExecuteScalar(Common.Sysdate.connStr, "select count(*) from " + tableName + (whr.Length == 0 ? "" : " where " + whr),CommandType.Text));
        }

        /// <summary>
        /// 分页收藏
        /// </summary>
        /// <param name="curpage"></param>
        /// <param name="pagesize"></param>
        /// <param name="whr"></param>
        /// <param name="ord"></param>
        /// <param name="icount"></param>
        /// <returns></returns>
        public static DataTable CollectionPaging(int curpage, int pagesize, string whr, string ord, out int icount)
        {
            // The AllTestSQL query is wrapped in parentheses so it can stand where a table name is
            // expected; whatever SelectPaging reports through icount is passed back to the caller.
            return SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "("+AllTestSQL()+")", "alltestid,title,style,cptid", whr, ord, pagesize, curpage, out icount);
        }


        /// <summary>
        /// 返回全部题目SQL
        /// </summary>
        /// <returns></returns>
        public static string AllTestSQL()
        {
            System.Text.StringBuilder tmpsb=new System.Text.StringBuilder ();
            // a.* brings in every alltest column, p.title supplies the question text, and style is
            // cast to text so it appears in the result as a string.
            tmpsb.AppendLine("select a.*,p.title,cast(s.style as varchar) as style from (");
            // Each branch yields the same three columns (id, title and a lowercase tag naming its
            // source table); the column names come from this first branch.
            tmpsb.AppendLine("select a3testid as id,fronttitle as title,'a3test' as tb from a3test");
            tmpsb.AppendLine("union");
            tmpsb.AppendLine("select atestid,maintitle ,'atest' as tb from atest");
            tmpsb.AppendLine("union");
            tmpsb.AppendLine("select btestid,maintitle,'btest' from btest");
            tmpsb.AppendLine("union");
            tmpsb.AppendLine("select jdtestid,maintitle,'jdtest' from jdtest");
            tmpsb.AppendLine("union");
            tmpsb.AppendLine("select pdtestid,maintitle,'pdtest' from pdtest");
            tmpsb.AppendLine("union");
            tmpsb.AppendLine("select tktestid,maintitle,'tktest' from tktest");
            tmpsb.AppendLine("union");
            // UNION drops duplicate rows, but because each branch carries its own tag, only
            // identical rows from the same table can merge.
            tmpsb.AppendLine("select xtestid,maintitle,'xtest' from xtest) as p,alltest a,style s ");
            // An alltest row matches its question by id and by its lowercased tablename, so
            // tablename 'ATest' with tableid 12 finds row 12 of atest.
            tmpsb.AppendLine("where p.id=a.tableid and p.tb=lower(a.tablename) and s.styleid=a.styleid ");

            return tmpsb.ToString();
        }

        /// <summary>
        /// 取得ALLTEST做透数
        /// </summary>
        /// <returns></returns>
        public static int GetALLTestCount()
        {
            System.Text.StringBuilder strsql=new System.Text.StringBuilder ();
            // Sums one count per table; the a3 and b types are counted from their item tables
            // rather than from a3test and btest.
            strsql.AppendLine("select sum(x) from (");
            strsql.AppendLine("select count(*) x from A3TestItem");
            // UNION ALL is needed here, because plain UNION would merge equal counts, so two
            // tables of 10 rows each would add only 10.
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from atest");
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from xtest");
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from pdtest");
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from jdtest");
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from tktest");
            strsql.AppendLine("union all");
            strsql.AppendLine("select count(*) from btestitem ) as xx");
            // The sum is parsed from its text form; when every table is empty, each count is 0 and
            // so is the sum.
            return int.Parse( SQLiteHelper.ExecuteScalar(Common.Sysdate.connStr, strsql.ToString(),CommandType.Text).ToString());
        }
        
        /// <summary>
        /// 更新表
        /// </summary>
        /// <param name="tableName"></param>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="whr"></param>
        public static void UpdateField(string tableName, string fieldName, string value,string whr)

        {
            // Single quotes in the value are doubled, so "it's" is written as 'it''s'; a null
            // value concatenates as nothing and stores an empty string. whr must be non-empty
            // because "where" is always appended.
            SQLiteHelper.ExecuteNonQuery(Common.Sysdate.connStr, "update " + tableName + " set " + fieldName + "='" + (value == null ? null : value.Replace("'", "''")) + "' where " + whr, CommandType.Text);

        }

        /// <summary>
        /// 取得测试表
        /// </summary>
        /// <param name="whr"></param>
        /// <param name="ord"></param>
        /// <returns></returns>
        public static DataTable GetTestInfo(string whr,string ord)
        {
            // Both whr and ord are always spliced in with their keywords, so neither may be empty.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, "select * from TestInfo where " + whr + " order by " + ord, CommandType.Text).Tables[0];

                
        }

        /// <summary>
        /// A3分理明ID号取得子体
        /// </summary>
        /// <param name="a3testid"></param>
        public static DataTable GetA3TestItem(string a3testid)
        {
            // The id is a string placed without quotes, and items come back in itemorder sequence.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("Select * From [A3TestItem] where a3testid={0} order by itemorder", a3testid), CommandType.Text).Tables[0];                
        }

        /// <summary>
        /// B形明ID号取得子体
        /// </summary>
        /// <param name="btestid"></param>
        public static DataTable GetBTestItem(string btestid)
        {
            // Works the same way as GetA3TestItem, but reads BTestItem rows for one btestid.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("Select * From [BTestItem] where btestid={0} order by itemorder", btestid), CommandType.Text).Tables[0];
            
        }

        /// <summary>
        /// 自动加1
        /// </summary>
        /// <param name="table"></param>
        /// <param name="field"></param>
        /// <param name="whr"></param>
        public static void Inc(string  table,string field, string whr)
        {
            // The field placeholder appears twice, so table "x", field "hits" and whr "id=3" give
            // "update x set hits=hits+1 where id=3"; in SQLite a NULL field stays NULL after the
            // addition.
            SQLiteHelper.ExecuteNonQuery(Common.Sysdate.connStr, string.Format("update {0} set {1}={1}+1 where {2}" ,table,field ,whr), CommandType.Text);

        }



        /// <summary>
        /// 取得用户设置信息{用户题目特殊设置/比时器设置}
        /// </summary>
        /// <returns></returns>
        public static DataRow GetUserSetting()
        {
            // Only the first settings row is read, and null is returned when the table is empty.
            DataTable tb = SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, "Select * From [UserSetting] Limit 1", CommandType.Text).Tables[0];
            return (tb.Rows.Count > 0 ? tb.Rows[0] : null);
        }




        /// <summary>
        /// 题目搜索结果科目数
        /// </summary>
        /// <param name="keyword">关键字</param>
        /// <param name="sbjids">科目id</param>
        /// <returns></returns>
        public static DataTable GetSearchedSubject( string keyword, string sbjids)
        {
            // Starting from "1=1" lets each optional condition be appended with " and " whether or
            // not an earlier one was added.
            string ws="1=1";
            if (keyword.Length > 0)
                ws += " and title like '%" + keyword.Replace("'", "''") + "%'";
            // sbjids is spliced as a comma list inside "in (...)", so it must already be in that
            // form.
            if (sbjids.Length > 0)
                ws += " and sbjid in (" + sbjids + ")";

            // With both inputs empty, the result is every subject that has at least one question
            // in the joined AllTestSQL rows.
            string sql = "select * from subject where sbjid in (select distinct sbjid from (" + AllTestSQL() + ") where "+ ws  +" )   order by sortid";
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, sql, CommandType.Text).Tables[0];
        }


        /// <summary>
        /// 搜索结果
        /// </summary>
        /// <param name="curpage"></param>
        /// <param name="pagesize"></param>
        /// <param name="whr"></param>
        /// <param name="ord"></param>
        /// <param name="icount"></param>
        /// <returns></returns>
        public static DataTable SearchedExamPaging(int curpage, int pagesize, string whr, string ord, out int icount)
        {
            // Uses the same source and columns as CollectionPaging; only the whr and ord supplied
            // by the caller differ.
            return SQLiteHelper.SelectPaging(Common.Sysdate.connStr, "(" + AllTestSQL() + ")", "alltestid,title,style,cptid", whr, ord, pagesize, curpage, out icount);
        }

        /// <summary>
        /// 得到每个科目的题型树
        /// </summary>
        /// <param name="srcid"></param>
        /// <param name="sbjid"></param>
        /// <returns></returns>
        public static DataTable GetStyleTree(int srcid, int sbjid)
        {
            // Lists the distinct style and chapter pairs used in the chapters of one subject and
            // source, each with its style name; here {0} is sbjid and {1} is srcid.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select x.*,s.style from style s ,(select distinct styleid,cptid from alltest where cptid in (select cptid from chapter where sbjid={0} and srcid={1}) )  as x where x.styleid=s.styleid order by x.styleid", sbjid, srcid), CommandType.Text).Tables[0];

        }

        /// <summary>
        /// 报错管理取得条件
        /// </summary>
        /// <returns></returns>
        public static DataTable GetAllErrorReport(string whr)
        {
            // whr is mandatory because "where" is always written before it.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, string.Format("select * from [ReportError] where {0} order by ReportErrorID", whr), CommandType.Text).Tables[0];
        }

        /// <summary>
        /// 取得一般表格
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public static DataTable GetData(string sql)
        {

            // Runs any caller-built query and returns only the first result table.
            return SQLiteHelper.ExecuteDataSet(Common.Sysdate.connStr, sql, CommandType.Text).Tables[0];
        }

        /// <summary>
        /// Returns the raw scalar object without conversion, so callers must handle null
        /// themselves.
        /// </summary>
        public static object ExecuteScalar(string sql)
        {
            return SQLiteHelper.ExecuteScalar(Common.Sysdate.connStr, sql, CommandType.Text);
            
        }
        public static object ExecuteNonQuery(string sql)
        {
            return SQLiteHelper.ExecuteNonQuery(Common.Sysdate.connStr, sql, CommandType.Text);

        }
        /// <summary>
        /// Same as the one-argument overload, but the caller supplies the connection and command
        /// type, so it can target a database other than connStr.
        /// </summary>
        public static  object ExecuteNonQuery(String connectionString, String commandText, CommandType commandType)
        {
            return SQLiteHelper.ExecuteNonQuery(connectionString, commandText, commandType);
        }
  }
}
