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

		/// <summary>The vendors of the branch.</summary>
		public static bool Vendor(string branch)
		{
			MasterAdapter.SetVendorAdapter();
			return Open(sqlFinance.db, MasterTBName.Vendor, "SELECT * FROM Vendor WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adVendor, branch);
		}

		/// <summary>The contacts of the branch (vendor contacts, Master database).</summary>
		public static bool Contact(string branch)
		{
			MasterAdapter.SetContactAdapter();
			return Open(sqlMaster.db, MasterTBName.Contact, "SELECT * FROM Contact WHERE branch = @p0 ORDER BY type, type_code, line_no", ref MasterAdapter.adContact, branch);
		}
	}
}
