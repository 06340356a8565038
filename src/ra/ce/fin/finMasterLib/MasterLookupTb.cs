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
			string[] picked = null;
			if (!Pick(title, table, filter, "code,descr", "Code,Description", "100,250", ref picked)) return false;
			sReturn = picked[0];
			return true;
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
			return Pick("Chart", MasterAdapter.ds.Tables[MasterTBName.Chart], "branch = '" + Quote(branch) + "'");
		}

		/// <summary>Lets the user pick a row of the table that fits filter, showing columns; its values then in picked.</summary>
		private static bool Pick(string title, DataTable table, string filter, string columns, string captions, string widths, ref string[] picked)
		{
			frmLookup lookup = new frmLookup();
			lookup.FillList("Lookup Table - " + title, table, filter, columns, captions, widths, ",");
			lookup.ShowDialog();
			if (lookup.bSelect) picked = lookup.sSelected;
			return lookup.bSelect;
		}

		private static string Quote(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>A credit term, from the open Fin_Table (MasterOpenTb.FinTable).</summary>
		public static bool CreditTerm()
		{
			return Pick("Credit Terms", MasterAdapter.ds.Tables[MasterTBName.Fin_Table], "Category = '" + MasterOpenTb.creditTermCategory + "'");
		}

		/// <summary>
		/// An account of the branch from the open Chart that fits filter (e.g. "ctrl_acct=1"; ""
		/// for every account). The chart is the same for every module, so module does not narrow it.
		/// </summary>
		public static bool Chart(string branch, string module, string filter)
		{
			return Pick("Chart", MasterAdapter.ds.Tables[MasterTBName.Chart], "branch = '" + Quote(branch) + "'" + (filter.Trim() == "" ? "" : " and (" + filter + ")"));
		}

		/// <summary>A trader of the branch from the open Traders that fits filter (e.g. "is_cust=0 and status = 'A'").</summary>
		public static bool Trader(string branch, string filter)
		{
			string[] picked = null;
			if (!Pick("Trader", MasterAdapter.ds.Tables[MasterTBName.Trader], "branch = '" + Quote(branch) + "'" + (filter.Trim() == "" ? "" : " and (" + filter + ")"),
				"trader,name", "Code,Name", "100,250", ref picked)) return false;
			sReturn = picked[0];
			return true;
		}

		/// <summary>A company of the open CRMCustomer (MasterOpenTb.CRMCustomer): its id and its type.</summary>
		public static bool CRMCustomer(ref string companyId, ref string type)
		{
			string[] picked = null;
			if (!Pick("CRM Customer", MasterAdapter.ds.Tables[MasterTBName.CRMCustomer], "", "code,descr,type", "Code,Name,Type", "100,250,150", ref picked)) return false;
			sReturn = companyId = picked[0];
			type = picked[2];
			return true;
		}

		/// <summary>A customer of the open Customer (MasterOpenTb.Customer).</summary>
		public static bool Customer()
		{
			string[] picked = null;
			if (!Pick("Customer", MasterAdapter.ds.Tables[MasterTBName.Customer], "", "code,name", "Code,Name", "100,250", ref picked)) return false;
			sReturn = picked[0];
			return true;
		}

		/// <summary>
		/// A source of the branch from the open Source (MasterOpenTb.Source) that the module
		/// (e.g. "AR") may use (ModuleAccess).
		/// </summary>
		public static bool Source(string branch, string module)
		{
			DataSet access = new DataSet();
			System.Data.SqlClient.SqlDataAdapter adapter = null;
			if (!ceSqlMethod.sqlFinance.db.OpenTable("Access", "SELECT code FROM ModuleAccess WHERE branch = @p0 AND module_id = @p1 AND type = @p2",
				ref access, ref adapter, false, branch, module, MasterTbModuleAccess.sourceType)) return false;
			string codes = "''";
			foreach (DataRow row in access.Tables["Access"].Rows) codes += ",'" + Quote(row["code"].ToString()) + "'";
			return Pick("Source", MasterAdapter.ds.Tables[MasterTBName.Source], "branch = '" + Quote(branch) + "' and code in (" + codes + ")");
		}

		/// <summary>A currency of the open Currency (MasterOpenTb.Currency).</summary>
		public static bool Currency()
		{
			return Pick("Currency", MasterAdapter.ds.Tables[MasterTBName.Currency], "");
		}

		/// <summary>A sales code of the open SaleCode (MasterOpenTb.SaleCode).</summary>
		public static bool SaleCode()
		{
			return Pick("Sales Code", MasterAdapter.ds.Tables[MasterTBName.SaleCode], "");
		}

		/// <summary>
		/// A template code (CC_TrxType) of the customers' template charges that the caller opened
		/// into MasterAdapter.ds as TempChgCust (CC_TrxType, cust_code and the customer's name).
		/// </summary>
		public static bool TempChgCust()
		{
			string[] picked = null;
			if (!Pick("Customer Template Charge", MasterAdapter.ds.Tables[MasterTBName.TempChgCust], "", "CC_TrxType,cust_code,name", "Code,Customer,Name", "80,100,250", ref picked)) return false;
			sReturn = picked[0];
			return true;
		}
		/// <summary>
		/// A bank of the open Bank (MasterOpenTb.Bank). allBank asks for every bank; Bank keeps
		/// nothing to narrow the list by, so it does not narrow it.
		/// </summary>
		public static bool Bank(bool allBank)
		{
			return Pick("Bank", MasterAdapter.ds.Tables[MasterTBName.Bank], "");
		}

		/// <summary>An account number of the bank of the branch, from the open BankDetail (MasterOpenTb.BankDetail).</summary>
		public static bool BankDetail(string branch, string bank)
		{
			string[] picked = null;
			if (!Pick("Bank Account", MasterAdapter.ds.Tables[MasterTBName.BankDetail], "branch = '" + Quote(branch) + "' and code = '" + Quote(bank) + "'",
				"acct_no,acct_type", "Account No,Type", "150,100", ref picked)) return false;
			sReturn = picked[0];
			return true;
		}

		/// <summary>A bank and one of its account numbers, of the branch, from the open BankDetail.</summary>
		public static bool BankDetail(string branch, ref string bank, ref string acct)
		{
			string[] picked = null;
			if (!Pick("Bank Account", MasterAdapter.ds.Tables[MasterTBName.BankDetail], "branch = '" + Quote(branch) + "'",
				"code,acct_no", "Bank,Account No", "100,150", ref picked)) return false;
			bank = picked[0];
			sReturn = acct = picked[1];
			return true;
		}
	}
}
