using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Whether a typed code exists: true when it does.
	/// </summary>
	public class MasterValidCode
	{
		/// <summary>True when sql (its values args as @p0, @p1...), a count, counts a row.</summary>
		private static bool Any(SqlMethod db, string sql, params object[] args)
		{
			int count = 0;
			return db.ExecuteScalarNumRec(sql, ref count, args) && count > 0;
		}

		/// <summary>
		/// True when glCode is a GL account of the branch. module names the asking module; Chart
		/// keeps no module column, so it does not narrow the search.
		/// </summary>
		public static bool Chart(string branch, string glCode, string module)
		{
			return Any(sqlFinance.db, "SELECT COUNT(*) FROM Chart WHERE branch = @p0 AND code = @p1", branch, glCode);
		}

		/// <summary>A credit term of Fin_Table.</summary>
		public static bool CreditTerms(string termsCode)
		{
			return Any(sqlFinance.db, "SELECT COUNT(*) FROM Fin_Table WHERE Category = @p0 AND Code = @p1", MasterOpenTb.creditTermCategory, termsCode);
		}

		/// <summary>
		/// An account of the branch that fits filter (e.g. "ctrl_acct = 1"; "" for any). The chart
		/// is the same for every module, so module does not narrow it.
		/// </summary>
		public static bool Chart(string branch, string glCode, string module, string filter)
		{
			return Any(sqlFinance.db, "SELECT COUNT(*) FROM Chart WHERE branch = @p0 AND code = @p1" + (filter.Trim() == "" ? "" : " AND (" + filter + ")"), branch, glCode);
		}

		/// <summary>A customer of the branch (the Customer view).</summary>
		public static bool Customer(string branch, string custCode)
		{
			return Any(sqlFinance.db, "SELECT COUNT(*) FROM Customer WHERE branch = @p0 AND code = @p1", branch, custCode);
		}

		/// <summary>A sales code of the branch.</summary>
		public static bool SaleCode(string branch, string saleCode)
		{
			return Any(sqlFinance.db, "SELECT COUNT(*) FROM SaleCode WHERE branch = @p0 AND code = @p1", branch, saleCode);
		}
	}
}
