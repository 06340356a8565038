using System.Data.SqlClient;

using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.cbLib
{
	/// <summary>
	/// The adapters of the cash book's fixed deposits: BankFD (a deposit account of a bank) and
	/// BankFDItm (its items), with their insert, update and delete commands.
	/// </summary>
	public class CBFDAdapter
	{
		public static SqlDataAdapter adBankFD;
		public static SqlDataAdapter adBankFDItm;

		public static void SetBankFDAd()
		{
			adBankFD = MasterAdapter.Adapter(sqlFinance.GetConnection, "BankFD", "branch,code,acct_no", "");
		}

		public static void SetBankFDItmAd()
		{
			adBankFDItm = MasterAdapter.Adapter(sqlFinance.GetConnection, "BankFDItm", "branch,code,acct_no,line_no", "");
		}
	}
}
