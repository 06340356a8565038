namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Names of the master tables, as DataTables in MasterAdapter.ds and in the database.
	/// </summary>
	public class MasterTBName
	{
		public const string Source = "Source";
		public const string ModuleAccess = "ModuleAccess";
		public const string Trader = "Traders";
		public const string templateRebate = "templateRebate";
	}
}
