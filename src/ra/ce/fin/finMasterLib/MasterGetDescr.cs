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
	}
}
