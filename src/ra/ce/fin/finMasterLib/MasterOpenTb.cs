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

		/// <summary>The contacts of the branch (vendor contacts, Master database).</summary>
		public static bool Contact(string branch)
		{
			MasterAdapter.SetContactAdapter();
			return Open(sqlMaster.db, MasterTBName.Contact, "SELECT * FROM Contact WHERE branch = @p0 ORDER BY type, type_code, line_no", ref MasterAdapter.adContact, branch);
		}
	}
}
