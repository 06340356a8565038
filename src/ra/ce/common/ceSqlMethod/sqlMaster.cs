/*
 * Static front for the Master connection that offers only fill and save, both handed on to one
 * shared SqlMethod; no member here exposes its error text.
 */
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// The Master database (connection string "Master").
	/// </summary>
	public class sqlMaster
	{
		internal static SqlMethod db = new SqlMethod("Master");
		public static bool OpenTable(string tableName, string sql, ref DataSet ds, ref SqlDataAdapter adapter) { return db.OpenTable(tableName, sql, ref ds, ref adapter, false); }
		public static bool UpdateTable(string tableName, ref SqlDataAdapter adapter, ref DataSet ds) { return db.UpdateTable(tableName, ref adapter, ref ds); }
	}
}
