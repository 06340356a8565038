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

		/// <summary>The financial years of MasterAdapter.ds (opened by the caller).</summary>
		public static bool Financial()
		{
			return Pick("Financial Period", MasterAdapter.ds.Tables[MasterTBName.Financial], "");
		}

		/// <summary>
		/// Lets the user pick a GL account of the opened chart (MasterOpenTb.Chart). module names
		/// the asking module; Chart keeps no module column, so it does not narrow the list.
		/// </summary>
		public static bool Chart(string branch, string module)
		{
			return Pick("Chart", MasterAdapter.ds.Tables[MasterTBName.Chart], "branch = '" + branch.Replace("'", "''") + "'");
		}
	}
}
