using System.Data;
using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// The shared DataSet of the master screens and the adapters that fill and save its tables.
	/// Each SetXAdapter makes the adapter of table X with its insert, update and delete commands.
	/// </summary>
	public class MasterAdapter
	{
		public static DataSet ds = new DataSet();

		public static SqlDataAdapter adGeneral;
		public static SqlDataAdapter adBatchSetting;
		public static SqlDataAdapter adSource;
		public static SqlDataAdapter adModuleAccess;
		public static SqlDataAdapter adVendorService;

		/// <summary>
		/// The adapter of a table: INSERT of every column, UPDATE and DELETE of the row with the
		/// original key values, each value a parameter named after its column (@Original_ for the
		/// key's original values).
		/// </summary>
		private static SqlDataAdapter Adapter(SqlConnection conn, string table, string keys, string columns)
		{
			string[] key = keys.Split(',');
			string[] col = (columns == "" ? keys : keys + "," + columns).Split(',');
			string where = "";
			foreach (string k in key)
				where += (where == "" ? " WHERE " : " AND ") + k + " = @Original_" + k;
			string set = "";
			foreach (string c in col)
				set += (set == "" ? "" : ", ") + c + " = @" + c;

			SqlDataAdapter ad = new SqlDataAdapter();
			ad.InsertCommand = new SqlCommand("INSERT INTO " + table + " (" + string.Join(", ", col) + ") VALUES (@" + string.Join(", @", col) + ")", conn);
			ad.UpdateCommand = new SqlCommand("UPDATE " + table + " SET " + set + where, conn);
			ad.DeleteCommand = new SqlCommand("DELETE FROM " + table + where, conn);
			foreach (string c in col)
			{
				ad.InsertCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
				ad.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@" + c, SourceColumn = c });
			}
			foreach (string k in key)
			{
				ad.UpdateCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + k, SourceColumn = k, SourceVersion = DataRowVersion.Original });
				ad.DeleteCommand.Parameters.Add(new SqlParameter { ParameterName = "@Original_" + k, SourceColumn = k, SourceVersion = DataRowVersion.Original });
			}
			return ad;
		}

		/// <summary>An adapter that only reads.</summary>
		public static void SetGeneralAdapter()
		{
			adGeneral = new SqlDataAdapter();
		}

		public static void SetBatchSettingAdapter()
		{
			adBatchSetting = Adapter(sqlFinance.GetConnection, "BatchSetting", "branch,module_id", "auto_batch_no,next_batch_no");
		}

		public static void SetSourceAdapter()
		{
			adSource = Adapter(sqlFinance.GetConnection, "Source", "branch,code",
				"descr,auto_no,prefix,max_width,date_format,ctrl_no,doc_ctrl,doc_type,approve,doc_title");
		}

		public static void SetModuleAccessAdapter()
		{
			adModuleAccess = Adapter(sqlFinance.GetConnection, "ModuleAccess", "branch,code,module_id,type", "");
		}

		public static void SetVendorServiceAdapter()
		{
			adVendorService = Adapter(sqlFinance.GetConnection, "vendor_service_code", "code", "descr");
		}

		public static SqlDataAdapter adFinTable;
		public static SqlDataAdapter adChart;
		public static SqlDataAdapter adChartGrouping;
		public static SqlDataAdapter adDefValueSetting;

		/// <summary>Fin_Table, the coded lists of finance keyed by category and code.</summary>
		public static void SetFinTableAdapter()
		{
			adFinTable = Adapter(sqlFinance.GetConnection, "Fin_Table", "Category,Code", "Descr,Type,print_order");
		}

		public static void SetChartAdapter()
		{
			adChart = Adapter(sqlFinance.GetConnection, "Chart", "branch,code",
				"descr,category,ctrl_acct,rptCategory,rptGpSummRnE,rptGpSummGL,rptBalanceSheet");
		}

		public static void SetChartGroupingAdapter()
		{
			adChartGrouping = Adapter(sqlFinance.GetConnection, "ChartGrouping", "branch,code", "descr,type");
		}

		public static void SetDefValueSettingAdapter()
		{
			adDefValueSetting = Adapter(sqlFinance.GetConnection, "DefValueSetting", "branch,type", "def_value,descr");
		}
	}
}
