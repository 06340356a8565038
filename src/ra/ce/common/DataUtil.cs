using System;
using System.Data;

namespace ra.ce.common
{
	/// <summary>
	/// DataTable helpers. A failure returns false and leaves the reason in errMsg.
	/// </summary>
	public class DataUtil
	{
		public static string errMsg = "";

		/// <summary>
		/// The first row that fits the filter goes into row, or null when none fits; false only
		/// when the search itself fails.
		/// </summary>
		public static bool FindRec(ref DataRow row, DataTable table, string filter)
		{
			row = null;
			try
			{
				DataRow[] rows = table.Select(filter);
				if (rows.Length > 0) row = rows[0];
				return true;
			}
			catch (Exception ex)
			{
				errMsg = ex.Message;
				return false;
			}
		}

		public static bool FindRec(ref DataRow row, DataSet ds, string tableName, string filter)
		{
			return FindRec(ref row, ds.Tables[tableName], filter);
		}

		/// <summary>
		/// DataTable.Compute as an int, 0 when the result is empty.
		/// </summary>
		public static int DTComputeReturnInt(DataTable table, string expression, string filter)
		{
			return ConvertUtil.ConvertObjToInt(table.Compute(expression, filter));
		}
	}
}
