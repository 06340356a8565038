/*
 * Static front for the Finance connection: each member hands on to one shared SqlMethod, so the
 * connection, the open transaction and the last error are common to all callers. The global alias
 * lets any file of the project name ceSqlMethod.sqlFinance without a using of its own.
 */
global using ceSqlMethod = ra.ce.common.ceSqlMethod;
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// The Finance database (connection string "Finance").
	/// </summary>
	public class sqlFinance
	{
		internal static SqlMethod db = new SqlMethod("Finance");
		public static SqlConnection GetConnection { get { return db.GetConnection; } }
		public static SqlTransaction GetTransaction { get { return db.GetTransaction; } }
		public static string GetErrorMsg { get { return db.errMsg; } }
		public static bool OpenTable(string tableName, string sql, ref DataSet ds, ref SqlDataAdapter adapter) { return db.OpenTable(tableName, sql, ref ds, ref adapter, false); }
		public static bool OpenTable(string tableName, string sql, ref DataSet ds) { SqlDataAdapter adapter = null; return db.OpenTable(tableName, sql, ref ds, ref adapter, false); }
		/// <summary>
		/// Rows already in the table stay, so several calls in a row gather the results of several
		/// queries.
		/// </summary>
		public static bool OpenTableAppend(string tableName, string sql, ref DataSet ds) { SqlDataAdapter adapter = null; return db.OpenTable(tableName, sql, ref ds, ref adapter, true); }
		public static bool UpdateTable(string tableName, ref SqlDataAdapter adapter, ref DataSet ds) { return db.UpdateTable(tableName, ref adapter, ref ds); }
		public static bool ExecuteNonQuery(string sql) { return db.ExecuteNonQuery(sql); }
		public static bool ExecuteScalarNumRec(string sql, ref int count) { return db.ExecuteScalarNumRec(sql, ref count); }
		/// <summary>
		/// A failing query also gives false, leaving its message in GetErrorMsg.
		/// </summary>
		public static bool ChkPrimary(string countSql) { return db.ChkPrimary(countSql); }
		public static bool RecordExist(string sql, ref bool found) { return db.RecordExist(sql, ref found); }
		public static void BeginTrans() { db.BeginTrans(); }
		public static void CommitTrans() { db.CommitTrans(); }
		public static void RollbackTrans() { db.RollbackTrans(); }
		public static bool ExecuteScalarNumRec(string sql, ref int count, params object[] args) { return db.ExecuteScalarNumRec(sql, ref count, args); }
	}
}
