using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Whether a code is referred to by other tables. The result tells whether the check ran
	/// (false with errMsg set when it fails); used tells whether the code is referred to.
	/// </summary>
	public class MasterCodeUsed
	{
		public static string errMsg = "";

		/// <summary>A bank code is in use when fixed deposits (BankFD) are held with the bank.</summary>
		public static bool Bank(string branch, string bankCode, ref bool used)
		{
			int count = 0;
			if (!sqlFinance.db.ExecuteScalarNumRec("SELECT count(*) FROM BankFD WHERE branch = @p0 AND code = @p1", ref count, branch, bankCode))
			{
				errMsg = sqlFinance.GetErrorMsg;
				return false;
			}
			used = count > 0;
			return true;
		}
	}
}
