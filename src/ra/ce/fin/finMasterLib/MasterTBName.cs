namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Names of the master tables, as DataTables in MasterAdapter.ds and in the database.
	/// </summary>
	public class MasterTBName
	{
		public const string Source = "Source";
		public const string ModuleAccess = "ModuleAccess";
		/// <summary>The customers: a view of the traders that hold a customer account.</summary>
		public const string Customer = "Customer";
		public const string CustomerAcct = "CustAcct";
		/// <summary>The traders, in the WorkRef database.</summary>
		public const string Trader = "Traders";
		/// <summary>Contacts of customers, in the WorkRef database.</summary>
		public const string Contact = "Contact";
		public const string BankGuarantee = "BankGuarantee";
		public const string Quo_Info = "Quo_Info";
		public const string Quo_Hdr = "Quo_Hdr";
		public const string Quo_Itm = "Quo_Itm";
		/// <summary>Customers' own wording of sales codes, in the WorkRef database.</summary>
		public const string CustSales_Info = "CustSales_Info";
		public const string Salesman = "Salesman";
		public const string Chart = "Chart";
		public const string Fin_Table = "Fin_Table";
		public const string SaleCode = "SaleCode";
		/// <summary>The CRM's companies waiting to become account holders (a query, not a table).</summary>
		public const string CRMCustomer = "CRMCustomer";
	}
}
