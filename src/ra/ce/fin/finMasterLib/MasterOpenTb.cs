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

		/// <summary>The chart of accounts of the branch.</summary>
		public static bool Chart(string branch)
		{
			MasterAdapter.SetChartAdapter();
			return Open(sqlFinance.db, MasterTBName.Chart, "SELECT * FROM Chart WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adChart, branch);
		}

		/// <summary>The report groups of GL accounts of the branch.</summary>
		public static bool ChartGrouping(string branch)
		{
			MasterAdapter.SetChartGroupingAdapter();
			return Open(sqlFinance.db, MasterTBName.ChartGrouping, "SELECT * FROM ChartGrouping WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adChartGrouping, branch);
		}

		/// <summary>The setting rows of the branch.</summary>
		public static bool DefValueSetting(string branch)
		{
			MasterAdapter.SetDefValueSettingAdapter();
			return Open(sqlFinance.db, MasterTBName.DefValueSetting, "SELECT * FROM DefValueSetting WHERE branch = @p0", ref MasterAdapter.adDefValueSetting, branch);
		}
	}
}
