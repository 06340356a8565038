using System.Data;
using System.Windows.Forms;

namespace ra.ce.fin.finLib
{
	/// <summary>
	/// Fixed code/description lists, each a DataTable (code, descr) in the shared DataSet ds,
	/// bound to combos and grids.
	/// </summary>
	public class FinFixArray
	{
		public static DataSet ds = new DataSet();

		public FinFixArray()
		{
		}

		/// <summary>
		/// Creates the table with its code and descr columns, or empties it when it exists.
		/// </summary>
		public static void Add2DataColumnTb(string table)
		{
			if (ds.Tables.Contains(table))
			{
				ds.Tables[table].Clear();
				return;
			}
			DataTable tb = ds.Tables.Add(table);
			tb.Columns.Add("code", typeof(string));
			tb.Columns.Add("descr", typeof(string));
		}

		public static void Set2ColData(string code, string descr, string table)
		{
			ds.Tables[table].Rows.Add(new object[] { code, descr });
		}

		public static void SetCBODataSource(ref ComboBox cbo, string table)
		{
			cbo.DataSource = ds.Tables[table];
			cbo.DisplayMember = "descr";
			cbo.ValueMember = "code";
		}

		private const string GLGroupRptTypeTb = "GLGroupRptType";

		/// <summary>
		/// The report types of a GL account group, each the Chart column it fills: RnE the income
		/// and expense summary (rptGpSummRnE), GL the GL summary (rptGpSummGL), BS the balance
		/// sheet (rptBalanceSheet), in this order.
		/// </summary>
		public static void SetGLGroupRptTypeCbo(ref ComboBox cbo)
		{
			Add2DataColumnTb(GLGroupRptTypeTb);
			Set2ColData("RnE", "Revenue and Expenses Summary", GLGroupRptTypeTb);
			Set2ColData("GL", "GL Summary", GLGroupRptTypeTb);
			Set2ColData("BS", "Balance Sheet", GLGroupRptTypeTb);
			SetCBODataSource(ref cbo, GLGroupRptTypeTb);
		}
	}
}
