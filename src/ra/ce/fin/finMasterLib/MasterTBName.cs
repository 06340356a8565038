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
		public const string Chart = "Chart";
		public const string SaleCode = "SaleCode";
		public const string PurchaseCode = "PurchaseCode";
		public const string Product = "Product";
		public const string HiddenChrgGroup = "HiddenChrgGroup";
		public const string HiddenChrgRelation = "HiddenChrgRelation";
		/// <summary>The sales codes of a hidden charge group with their descriptions (HiddenChrgRelation joined to SaleCode), kept by the screen.</summary>
		public const string DtHiddenChrgRelation = "dtHiddenChrgRelation";
		public const string Vendor = "Vendor";
		public const string Contact = "Contact";
	}
}
