namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Names of the master tables, as DataTables in MasterAdapter.ds and in the database.
	/// </summary>
	public class MasterTBName
	{
		public const string Source = "Source";
		public const string ModuleAccess = "ModuleAccess";
		public const string Fin_Table = "Fin_Table";
		public const string Chart = "Chart";
		public const string ChartGrouping = "ChartGrouping";
		public const string DefValueSetting = "DefValueSetting";
	}
}
