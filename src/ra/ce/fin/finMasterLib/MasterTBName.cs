namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Names of the master tables, as DataTables in MasterAdapter.ds and in the database.
	/// </summary>
	public class MasterTBName
	{
		public const string Source = "Source";
		public const string ModuleAccess = "ModuleAccess";
		public const string Financial = "Financial";
		public const string Period = "Period";
		public const string UnclosedAudit = "UnclosedAudit";
		public const string Bank = "Bank";
		public const string BankDetail = "BankDetail";
	}
}
