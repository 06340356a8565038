using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// The Work database (connection string "Work").
	/// </summary>
	public class sqlWork
	{
		internal static SqlMethod db = new SqlMethod("Work");
		public static bool OpenTable(string tableName, string sql, ref DataSet ds, ref SqlDataAdapter adapter) { return db.OpenTable(tableName, sql, ref ds, ref adapter, false); }
	}
}
