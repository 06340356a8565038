using System;
using System.Data;
using System.Data.SqlClient;

using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finLib
{
	/// <summary>
	/// Loads the cached settings (SystemSetting, FinancialSetting, DefaultAP) from the branch's
	/// DefValueSetting rows. A setting without a row keeps its current value.
	/// </summary>
	public class SetSystemValue
	{
		public static string errMsg = "";

		/// <summary>False with errMsg set when the settings cannot be read.</summary>
		public static bool Start()
		{
			try
			{
				DataSet ds = new DataSet();
				SqlDataAdapter adapter = null;
				if (!ceSqlMethod.sqlFinance.db.OpenTable("Setting", "SELECT type, def_value FROM DefValueSetting WHERE branch = @p0",
					ref ds, ref adapter, false, Profile.pBranch))
				{
					errMsg = ceSqlMethod.sqlFinance.db.errMsg;
					return false;
				}
				DataTable table = ds.Tables["Setting"];
				SystemSetting.DateFormat = Value(table, MasterTbDefValueTb.SystemDateFormat, SystemSetting.DateFormat);
				SystemSetting.TelFormat = Value(table, MasterTbDefValueTb.SystemTelFormat, SystemSetting.TelFormat);
				SystemSetting.FaxFormat = Value(table, MasterTbDefValueTb.SystemFaxFormat, SystemSetting.FaxFormat);
				SystemSetting.bJobRelated = ConvertUtil.ConvertObjToBool(Value(table, MasterTbDefValueTb.SystemJobRelated, SystemSetting.bJobRelated.ToString()));
				SystemSetting.sOpLink = Value(table, MasterTbDefValueTb.SystemOpLink, SystemSetting.sOpLink);
				FinancialSetting.GLCodeFormat = Value(table, MasterTbDefValueTb.GLCodeFormat, FinancialSetting.GLCodeFormat);
				DefaultAP.AdjSource = Value(table, MasterTbDefValueTb.APAdjSource, DefaultAP.AdjSource);
				DefaultAP.APAdjDebitCode = Value(table, MasterTbDefValueTb.APAdjCode, DefaultAP.APAdjDebitCode);
				return true;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return false;
			}
		}

		/// <summary>The def_value of the type's row, or current when there is none.</summary>
		private static string Value(DataTable table, string type, string current)
		{
			foreach (DataRow row in table.Rows)
				if (string.Equals(row["type"].ToString(), type, StringComparison.OrdinalIgnoreCase))
					return row["def_value"].ToString();
			return current;
		}
	}
}
