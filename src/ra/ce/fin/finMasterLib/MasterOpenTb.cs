using System.Data;
using System.Data.SqlClient;

using ra.ce.common;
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
		/// <summary>Fin_Table's Category of the credit terms.</summary>
		internal const string creditTermCategory = "TRM";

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

		public static bool Bank(string branch)
		{
			MasterAdapter.SetBankAdapter();
			return Open(sqlFinance.db, MasterTBName.Bank, "SELECT * FROM Bank WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adBank, branch);
		}

		public static bool BankDetail(string branch)
		{
			MasterAdapter.SetBankDetailAdapter();
			return Open(sqlFinance.db, MasterTBName.BankDetail, "SELECT * FROM BankDetail WHERE branch = @p0 ORDER BY code, acct_no", ref MasterAdapter.adBankDetail, branch);
		}

		/// <summary>The chart of accounts of the branch.</summary>
		public static bool Chart(string branch)
		{
			MasterAdapter.SetChartAdapter();
			return Open(sqlFinance.db, MasterTBName.Chart, "SELECT * FROM Chart WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adChart, branch);
		}

		/// <summary>The sales codes of the branch.</summary>
		public static bool SaleCode(string branch)
		{
			MasterAdapter.SetSaleCodeAdapter();
			return Open(sqlFinance.db, MasterTBName.SaleCode,
				"SELECT code, descr, any_tax, tax_rate, sales_category, required_ja, act_glcode, est_glcode, hidden, beenused, branch FROM SaleCode WHERE branch = @p0 ORDER BY code",
				ref MasterAdapter.adSaleCode, branch);
		}

		/// <summary>The purchase (expense) codes of the branch.</summary>
		public static bool PurchaseCode(string branch)
		{
			MasterAdapter.SetPurchaseCode();
			return Open(sqlFinance.db, MasterTBName.PurchaseCode,
				"SELECT code, descr, required_ja, act_glcode, est_glcode, branch FROM PurchaseCode WHERE branch = @p0 ORDER BY code",
				ref MasterAdapter.adPurchaseCode, branch);
		}

		/// <summary>The product codes of the branch.</summary>
		public static bool Product(string branch)
		{
			MasterAdapter.SetProductAdapter();
			return Open(sqlFinance.db, MasterTBName.Product, "SELECT code, descr, gl_code, branch FROM Product WHERE branch = @p0 ORDER BY code",
				ref MasterAdapter.adProduct, branch);
		}

		/// <summary>The vendors of the branch.</summary>
		public static bool Vendor(string branch)
		{
			MasterAdapter.SetVendorAdapter();
			return Open(sqlFinance.db, MasterTBName.Vendor, "SELECT * FROM Vendor WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adVendor, branch);
		}

		/// <summary>The customers of the branch (the Customer view), for the customer list.</summary>
		public static bool CustomerOpen(string branch)
		{
			MasterAdapter.SetGeneralAdapter();
			return Open(sqlFinance.db, MasterTBName.Customer, "SELECT * FROM Customer WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adGeneral, branch);
		}

		/// <summary>The branch's traders, from the WorkRef database.</summary>
		public static bool Trader(string branch)
		{
			MasterAdapter.SetTraderAdapter();
			return Open(sqlWorkRef.db, MasterTBName.Trader, "SELECT * FROM Traders WHERE branch = @p0 ORDER BY trader", ref MasterAdapter.adTrader, branch);
		}

		public static bool CustAcct(string branch)
		{
			MasterAdapter.SetCustAcctAdapter();
			return Open(sqlFinance.db, MasterTBName.CustomerAcct, "SELECT * FROM CustAcct WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adCustAcct, branch);
		}

		/// <summary>The branch's contacts, from the WorkRef database.</summary>
		public static bool Contact(string branch)
		{
			MasterAdapter.SetContactAdapter();
			return Open(sqlWorkRef.db, MasterTBName.Contact, "SELECT * FROM Contact WHERE branch = @p0 ORDER BY type, type_code, line_no", ref MasterAdapter.adContact, branch);
		}

		/// <summary>The branch's bank guarantees (BankGuarantee).</summary>
		public static bool BankGurantee(string branch)
		{
			MasterAdapter.SetBankGuaranteeAdapter();
			return Open(sqlFinance.db, MasterTBName.BankGuarantee, "SELECT * FROM BankGuarantee WHERE branch = @p0 ORDER BY code, line_no", ref MasterAdapter.adBankGuarantee, branch);
		}

		/// <summary>The quotations of the customer.</summary>
		public static bool Quo_Info(string custCode)
		{
			MasterAdapter.SetQuo_InfoAdapter();
			return Open(sqlFinance.db, MasterTBName.Quo_Info, "SELECT * FROM Quo_Info WHERE cust_code = @p0 ORDER BY quo_code", ref MasterAdapter.adQuo_Info, custCode);
		}

		/// <summary>The charge lines of the customer's quotations.</summary>
		public static bool Quo_Hdr(string custCode)
		{
			MasterAdapter.SetQuo_HdrAdapter();
			return Open(sqlFinance.db, MasterTBName.Quo_Hdr, "SELECT * FROM Quo_Hdr WHERE cust_code = @p0 ORDER BY quo_code, sales_code", ref MasterAdapter.adQuo_Hdr, custCode);
		}

		/// <summary>
		/// Adds the quantity ranges of one quotation to the Quo_Itm rows already open: a
		/// customer's quotations (the open Quo_Hdr) are opened one by one. The rows of that
		/// quotation, and of quotations no longer in Quo_Hdr, are taken out first.
		/// </summary>
		public static bool Quo_Itm(string quoCode)
		{
			if (MasterAdapter.ds.Tables.Contains(MasterTBName.Quo_Itm))
			{
				DataTable table = MasterAdapter.ds.Tables[MasterTBName.Quo_Itm];
				DataTable hdr = MasterAdapter.ds.Tables[MasterTBName.Quo_Hdr];
				foreach (DataRow row in table.Select())
				{
					string code = row["quo_code"].ToString();
					if (code == quoCode || hdr == null || hdr.Select("quo_code = '" + code.Replace("'", "''") + "'").Length == 0)
						table.Rows.Remove(row);
				}
			}
			else
				MasterAdapter.SetQuo_ItmAdapter();
			if (sqlFinance.db.OpenTable(MasterTBName.Quo_Itm, "SELECT * FROM Quo_Itm WHERE quo_code = @p0 ORDER BY sales_code, frmNo", ref MasterAdapter.ds, ref MasterAdapter.adQuo_Itm, true, quoCode)) return true;
			errMsg = sqlFinance.db.errMsg;
			return false;
		}

		/// <summary>Quo_Itm with no rows: its columns, for a customer without quotations.</summary>
		public static bool Quo_Itm()
		{
			MasterAdapter.SetQuo_ItmAdapter();
			return Open(sqlFinance.db, MasterTBName.Quo_Itm, "SELECT * FROM Quo_Itm WHERE 1 = 0", ref MasterAdapter.adQuo_Itm);
		}

		/// <summary>The customer's own wording of sales codes, from the WorkRef database.</summary>
		public static bool CustSales_Info(string custCode)
		{
			MasterAdapter.SetCustSales_InfoAdapter();
			return Open(sqlWorkRef.db, MasterTBName.CustSales_Info, "SELECT * FROM CustSales_Info WHERE cust_code = @p0 ORDER BY sales_code", ref MasterAdapter.adCustSales_Info, custCode);
		}

		/// <summary>The branch's salesmen.</summary>
		public static bool Salesman(string branch)
		{
			MasterAdapter.SetGeneralAdapter();
			return Open(sqlFinance.db, MasterTBName.Salesman, "SELECT * FROM Salesman WHERE branch = @p0 ORDER BY SmanCode", ref MasterAdapter.adGeneral, branch);
		}

		/// <summary>The branch's accounts that fit filter, a condition on Chart's columns (e.g. "ctrl_acct=1").</summary>
		public static bool Chart(string branch, string filter)
		{
			MasterAdapter.SetChartAdapter();
			return Open(sqlFinance.db, MasterTBName.Chart, "SELECT * FROM Chart WHERE branch = @p0 AND (" + filter + ") ORDER BY code", ref MasterAdapter.adChart, branch);
		}

		/// <summary>Fin_Table: the finance code lists of every category (credit terms among them).</summary>
		public static bool FinTable()
		{
			MasterAdapter.SetFinTableAdapter();
			return Open(sqlFinance.db, MasterTBName.Fin_Table, "SELECT * FROM Fin_Table ORDER BY Category, Code", ref MasterAdapter.adFinTable);
		}

		/// <summary>
		/// The CRM's companies waiting to become account holders, as code (CompanyID), descr (the
		/// company's name), type ("POTENTIAL COMPANY" or "NON-ACCOUNT HOLDER") and statusname, that
		/// fit whereClause (e.g. "WHERE statusname = 'Pending'"). The name of a trader that holds
		/// no account comes from the branch's Traders.
		/// </summary>
		public static bool CRMCustomer(string whereClause)
		{
			MasterAdapter.SetGeneralAdapter();
			string sql = "SELECT * FROM (SELECT S.CompanyID AS code, COALESCE(P.PotentialCompanyName, T.name) AS descr,"
				+ " S.CompanyType AS type, M.StatusName AS statusname"
				+ " FROM StatusForAccountHolderConversion S"
				+ " INNER JOIN StatusMaintenance M ON M.StatusMaintenanceID = S.statusMaintenanceID"
				+ " LEFT OUTER JOIN PotentialCompany P ON P.PotentialCompanyID = S.CompanyID"
				+ " LEFT OUTER JOIN " + sqlWorkRef.SqlDatabaseName + ".dbo.Traders T ON T.trader = S.CompanyID AND T.branch = @p0"
				+ ") CRMCustomer " + whereClause + " ORDER BY code";
			return Open(sqlCRM.db, MasterTBName.CRMCustomer, sql, ref MasterAdapter.adGeneral, Profile.pBranch);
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

		/// <summary>The customers of the branch (the Customer view), for the customer lookup.</summary>
		public static bool Customer(string branch)
		{
			return CustomerOpen(branch);
		}

		/// <summary>The customers of the branch (the Customer view) into the caller's ds.</summary>
		public static bool Customer(string branch, ref DataSet ds)
		{
			SqlDataAdapter adapter = null;
			if (sqlFinance.db.OpenTable(MasterTBName.Customer, "SELECT * FROM Customer WHERE branch = @p0 ORDER BY code", ref ds, ref adapter, false, branch)) return true;
			errMsg = sqlFinance.db.errMsg;
			return false;
		}

		/// <summary>The document sources of the branch.</summary>
		public static bool Source(string branch)
		{
			MasterAdapter.SetSourceAdapter();
			return Open(sqlFinance.db, MasterTBName.Source, "SELECT * FROM Source WHERE branch = @p0 ORDER BY code", ref MasterAdapter.adSource, branch);
		}

		/// <summary>The currencies.</summary>
		public static bool Currency()
		{
			MasterAdapter.SetCurrencyAdapter();
			return Open(sqlFinance.db, MasterTBName.Currency, "SELECT * FROM Currency ORDER BY code", ref MasterAdapter.adCurrency);
		}
	}
}
