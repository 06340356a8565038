/*
 * Static front for the CRM connection: each member hands on to one shared SqlMethod.
 */
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// The CRM database (connection string "CRM").
	/// </summary>
	public class sqlCRM
	{
		internal static SqlMethod db = new SqlMethod("CRM");
		public static string GetErrorMsg { get { return db.errMsg; } }
		/// <summary>
		/// Makes a fresh adapter per call, and clears the table before filling instead of appending
		/// to it.
		/// </summary>
		public static bool OpenTable(string tableName, string sql, ref DataSet ds) { SqlDataAdapter adapter = null; return db.OpenTable(tableName, sql, ref ds, ref adapter, false); }
		public static bool ExecuteNonQuery(string sql) { return db.ExecuteNonQuery(sql); }
	}
}
