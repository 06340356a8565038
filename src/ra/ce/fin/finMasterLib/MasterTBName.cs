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
		/// <summary>The customers: a view of the traders that hold a customer account.</summary>
		public const string Customer = "Customer";
		public const string CustomerAcct = "CustAcct";
		/// <summary>The traders, in the WorkRef database.</summary>
		public const string Trader = "Traders";
		public const string BankGuarantee = "BankGuarantee";
		public const string Quo_Info = "Quo_Info";
		public const string Quo_Hdr = "Quo_Hdr";
		public const string Quo_Itm = "Quo_Itm";
		/// <summary>Customers' own wording of sales codes, in the WorkRef database.</summary>
		public const string CustSales_Info = "CustSales_Info";
		public const string Salesman = "Salesman";
		public const string Fin_Table = "Fin_Table";
		/// <summary>The CRM's companies waiting to become account holders (a query, not a table).</summary>
		public const string CRMCustomer = "CRMCustomer";
		public const string DraftBillTemplate = "DraftBillTemplate";
		public const string ChartGrouping = "ChartGrouping";
		public const string DefValueSetting = "DefValueSetting";
		/// <summary>The customers' template charges (the headers of TempChgCust_Cont and TempChgCust_Ton).</summary>
		public const string TempChgCust = "TempChgCust";
		public const string templateRebate = "templateRebate";
		public const string Currency = "Currency";
	}
}
