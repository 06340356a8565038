/*
 * Static front for the WorkRef connection; each member hands on to one shared SqlMethod, and
 * MasterAdapter builds its WorkRef adapters on that db field.
 */
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// The WorkRef database (connection string "WorkRef").
	/// </summary>
	public class sqlWorkRef
	{
		internal static SqlMethod db = new SqlMethod("WorkRef");
		public static string GetErrorMsg { get { return db.errMsg; } }
		/// <summary>
		/// Read from the connection string's Initial Catalog; no connection is opened.
		/// </summary>
		public static string SqlDatabaseName { get { return db.SqlDatabaseName; } }
		public static bool UpdateTable(string tableName, ref SqlDataAdapter adapter, ref DataSet ds) { return db.UpdateTable(tableName, ref adapter, ref ds); }
		public static bool ExecuteNonQuery(string sql) { return db.ExecuteNonQuery(sql); }
		public static bool RecordExist(string sql, ref bool found) { return db.RecordExist(sql, ref found); }
	}
}
