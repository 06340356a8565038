using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Whether a typed code exists: true when it does.
	/// </summary>
	public class MasterValidCode
	{
		/// <summary>True when the count that sql (its values args as @p0, @p1...) returns from the database of db is above 0.</summary>
		private static bool Exists(SqlMethod db, string sql, params object[] args)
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
			return Exists(sqlFinance.db, "SELECT COUNT(*) FROM Chart WHERE branch = @p0 AND code = @p1", branch, glCode);
		}
	}
}
