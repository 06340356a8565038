using System.Data;

using ra.ce.common;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Pick lists over the opened master tables: true when the user picked a row, its code then
	/// in sReturn.
	/// </summary>
	public class MasterLookupTb
	{
		public static string sReturn = "";

		/// <summary>Lets the user pick a code, descr row of the table that fits filter.</summary>
		private static bool Pick(string title, DataTable table, string filter)
		{
			frmLookup lookup = new frmLookup();
			lookup.FillList("Lookup Table - " + title, table, filter, "code,descr", "Code,Description", "100,250", ",");
			lookup.ShowDialog();
			if (lookup.bSelect) sReturn = lookup.sSelected[0];
			return lookup.bSelect;
		}

		/// <summary>Lets the user pick a trader of the branch that fits filter (e.g. "is_sa=1") from the opened Traders.</summary>
		public static bool Trader(string branch, string filter)
		{
			frmLookup lookup = new frmLookup();
			lookup.FillList("Lookup Table - Trader", MasterAdapter.ds.Tables[MasterTBName.Trader],
				"branch = '" + branch.Replace("'", "''") + "' AND (" + filter + ")", "trader,name", "Code,Name", "100,250", ",");
			lookup.ShowDialog();
			if (lookup.bSelect) sReturn = lookup.sSelected[0];
			return lookup.bSelect;
		}
	}
}
