using System.Data;
using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Opens a master table into MasterAdapter.ds under its MasterTBName, one method a table.
	/// False with errMsg set when it fails.
	/// </summary>
	public class MasterOpenTb
	{
		public static string errMsg = "";

		/// <summary>
		/// Fills MasterAdapter.ds.Tables[tableName] from the database of db through the adapter,
		/// with sql's values args as @p0, @p1...
		/// </summary>
		private static bool Open(SqlMethod db, string tableName, string sql, ref SqlDataAdapter adapter, params object[] args)
		{
			if (db.OpenTable(tableName, sql, ref MasterAdapter.ds, ref adapter, false, args)) return true;
			errMsg = db.errMsg;
			return false;
		}

		/// <summary>The traders of the branch, from the WorkRef database.</summary>
		public static bool Trader(string branch)
		{
			return Open(sqlWorkRef.db, MasterTBName.Trader, "SELECT * FROM Traders WHERE branch = @p0 ORDER BY trader", ref MasterAdapter.adGeneral, branch);
		}
	}
}
