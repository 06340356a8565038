using System.Data;
using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;

namespace ra.ce.common
{
	/// <summary>
	/// Pick list of the saved documents of one type of the session's branch: the user picks a
	/// row; bSelected then tells whether one was picked and sSelected holds its code and
	/// description. Types: MSTGLGROUP, the report groups of GL accounts (ChartGrouping).
	/// </summary>
	public class frmULookupDoc : frmLookup
	{
		public bool bSelected { get { return bSelect; } }

		public frmULookupDoc(string docType)
		{
			string title = "", sql = "";
			switch (docType)
			{
				case "MSTGLGROUP":
					title = "GL Account Groups";
					sql = "SELECT code, descr FROM ChartGrouping WHERE branch = @p0 ORDER BY code";
					break;
			}
			DataSet ds = new DataSet();
			SqlDataAdapter adapter = null;
			if (sql == "" || !sqlFinance.db.OpenTable(docType, sql, ref ds, ref adapter, false, Profile.pBranch))
			{
				if (sql != "") StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, docType);
				return;
			}
			FillList("Lookup - " + title, ds.Tables[docType], "", "code,descr", "Code,Description", "100,250", ",");
		}
	}
}
