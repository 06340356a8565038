using System.Data;
using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// The description of a code, "" when there is none.
	/// </summary>
	public class MasterGetDescr
	{
		/// <summary>
		/// The first column of the first row that sql (its values args as @p0, @p1...) returns
		/// from the database of db, or "".
		/// </summary>
		private static string First(SqlMethod db, string sql, params object[] args)
		{
			DataSet ds = new DataSet();
			SqlDataAdapter adapter = null;
			if (!db.OpenTable("Descr", sql, ref ds, ref adapter, false, args) || ds.Tables["Descr"].Rows.Count == 0) return "";
			return ds.Tables["Descr"].Rows[0][0].ToString();
		}

		/// <summary>
		/// The description of the GL account glCode of the branch. module names the asking module;
		/// Chart keeps no module column, so it does not narrow the search.
		/// </summary>
		public static string Chart(string branch, string glCode, string module)
		{
			return First(sqlFinance.db, "SELECT descr FROM Chart WHERE branch = @p0 AND code = @p1", branch, glCode);
		}

		/// <summary>The name of the vendor of the branch.</summary>
		public static string Vendor(string branch, string vendorCode)
		{
			return First(sqlFinance.db, "SELECT name FROM Vendor WHERE branch = @p0 AND code = @p1", branch, vendorCode);
		}

		/// <summary>The description of a credit term (Fin_Table).</summary>
		public static string CreditTerm(string termsCode)
		{
			return First(sqlFinance.db, "SELECT Descr FROM Fin_Table WHERE Category = @p0 AND Code = @p1", MasterOpenTb.creditTermCategory, termsCode);
		}

		/// <summary>
		/// The description of an account of the branch that fits filter (e.g. "ctrl_acct=1"; ""
		/// for any). The chart is the same for every module, so module does not narrow it.
		/// </summary>
		public static string Chart(string branch, string glCode, string module, string filter)
		{
			return First(sqlFinance.db, "SELECT descr FROM Chart WHERE branch = @p0 AND code = @p1" + (filter.Trim() == "" ? "" : " AND (" + filter + ")"), branch, glCode);
		}

		public static string SaleCode(string branch, string saleCode)
		{
			return First(sqlFinance.db, "SELECT descr FROM SaleCode WHERE branch = @p0 AND code = @p1", branch, saleCode);
		}

		/// <summary>The name of the customer of the branch (the Customer view).</summary>
		public static string Customer(string branch, string custCode)
		{
			return First(sqlFinance.db, "SELECT name FROM Customer WHERE branch = @p0 AND code = @p1", branch, custCode);
		}

		/// <summary>True when saleCode is a sales code of the branch, one a charge can be set for.</summary>
		public static bool SaleCodeStatus(string branch, string saleCode)
		{
			return First(sqlFinance.db, "SELECT code FROM SaleCode WHERE branch = @p0 AND code = @p1", branch, saleCode) != "";
		}

		/// <summary>The description of a source of the branch that the module (e.g. "AR") may use (ModuleAccess).</summary>
		public static string Source(string branch, string source, string module)
		{
			return First(sqlFinance.db, "SELECT S.descr FROM Source S WHERE S.branch = @p0 AND S.code = @p1"
				+ " AND EXISTS (SELECT 1 FROM ModuleAccess M WHERE M.branch = S.branch AND M.code = S.code AND M.module_id = @p2 AND M.type = @p3)",
				branch, source, module, MasterTbModuleAccess.sourceType);
		}

		/// <summary>The description of a bank of the branch.</summary>
		public static string Bank(string branch, string bank)
		{
			return First(sqlFinance.db, "SELECT descr FROM Bank WHERE branch = @p0 AND code = @p1", branch, bank);
		}
	}
}
