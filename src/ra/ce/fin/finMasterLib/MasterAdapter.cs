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

		public static SqlDataAdapter adInvTemplateCharge;
		public static SqlDataAdapter adInvTemplateChargeDtl;
		public static SqlDataAdapter adTemplateChargePayee;
		public static SqlDataAdapter adTemplateRebate;

		public static void SetInvTemplateCharge()
		{
			adInvTemplateCharge = Adapter(sqlFinance.GetConnection, "Inv_Template_charge", "code,sales_code,port",
				"sales_descr,type,cont20,cont40,cont45,optional");
		}

		public static void SetInvTemplateChargeDtl()
		{
			adInvTemplateChargeDtl = Adapter(sqlFinance.GetConnection, "Inv_Template_Dtl", "code,sales_code,frmNo", "toNo,cont20,cont40,cont45");
		}

		public static void SetTemplateChargePayeeAdapter()
		{
			adTemplateChargePayee = Adapter(sqlFinance.GetConnection, "TempChrgPayee", "code,port,sa,sales_code", "payee_type");
		}

		public static void SetTemplateRebate()
		{
			adTemplateRebate = Adapter(sqlFinance.GetConnection, "TemplateRebate", "branch,code,sales_Frm", "sales_To");
		}
	}
}
