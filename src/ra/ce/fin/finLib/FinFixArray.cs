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

		/// <summary>
		/// Binds the combo to the table, its descr shown, its code the value. The members come
		/// first, so the combo's SelectedIndexChanged on binding already sees the code.
		/// </summary>
		public static void SetCBODataSource(ref ComboBox cbo, string table)
		{
			cbo.DisplayMember = "descr";
			cbo.ValueMember = "code";
			cbo.DataSource = ds.Tables[table];
		}

		public static string BankTypeTb = "BankType";
		public static string BankAcctTypeTb = "BankAcctType";

		/// <summary>The kinds of bank record (Bank.bank_type): a bank, cash in hand or petty cash.</summary>
		public static void SetBankType()
		{
			Add2DataColumnTb(BankTypeTb);
			Set2ColData("B", "Bank", BankTypeTb);
			Set2ColData("C", "Cash", BankTypeTb);
			Set2ColData("P", "Petty Cash", BankTypeTb);
		}

		/// <summary>The kinds of bank account (BankDetail.acct_type).</summary>
		public static void SetBankAccType()
		{
			Add2DataColumnTb(BankAcctTypeTb);
			Set2ColData("C", "Current Account", BankAcctTypeTb);
			Set2ColData("S", "Savings Account", BankAcctTypeTb);
			Set2ColData("F", "Fixed Deposit", BankAcctTypeTb);
			Set2ColData("O", "Overdraft", BankAcctTypeTb);
		}

		/// <summary>The business types a trader may have besides being a customer.</summary>
		public const string TraderTypeTb = "TraderType";

		/// <summary>
		/// Fills TraderTypeTb: the code of each type is the suffix of its is_ flag in Traders.
		/// </summary>
		public static void SetTraderType()
		{
			Add2DataColumnTb(TraderTypeTb);
			Set2ColData("fa", "Forwarding Agent", TraderTypeTb);
			Set2ColData("sa", "Shipping Agent", TraderTypeTb);
			Set2ColData("ex", "Exporter", TraderTypeTb);
			Set2ColData("im", "Importer", TraderTypeTb);
			Set2ColData("hr", "Haulier", TraderTypeTb);
			Set2ColData("bo", "Box Operator", TraderTypeTb);
			Set2ColData("ba", "Barge Operator", TraderTypeTb);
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
