namespace ra.ce.fin.finLib
{
	/// <summary>
	/// The finance settings the screens read, kept in memory.
	/// </summary>
	public class FinancialSetting
	{
		/// <summary>The GL account mask, its segments split by '-'.</summary>
		public static string GLCodeFormat = "###-##-####";

		/// <summary>The SQL Server version the statements are written for.</summary>
		public enum SqlSyntax { MsSql2000, MsSql2005 }

		/// <summary>With MsSql2000 the screens that ask for it save in an explicit transaction.</summary>
		public static SqlSyntax SqlCompatible = SqlSyntax.MsSql2000;
	}
}
