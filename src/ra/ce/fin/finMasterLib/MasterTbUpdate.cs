using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Writes the changes of a master table of MasterAdapter.ds to the database through its
	/// adapter. False with errMsg set when it fails.
	/// </summary>
	public class MasterTbUpdate
	{
		public static string errMsg = "";

		public static bool Bank()
		{
			if (sqlFinance.UpdateTable(MasterTBName.Bank, ref MasterAdapter.adBank, ref MasterAdapter.ds)) return true;
			errMsg = sqlFinance.GetErrorMsg;
			return false;
		}

		public static bool BankDetail()
		{
			if (sqlFinance.UpdateTable(MasterTBName.BankDetail, ref MasterAdapter.adBankDetail, ref MasterAdapter.ds)) return true;
			errMsg = sqlFinance.GetErrorMsg;
			return false;
		}
	}
}
