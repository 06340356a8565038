namespace ra.ce.fin.finLib
{
	/// <summary>
	/// The finance settings the screens read, kept in memory.
	/// </summary>
	public class FinancialSetting
	{
		/// <summary>The GL account mask, its segments split by '-'.</summary>
		public static string GLCodeFormat = "###-##-####";
	}
}
