namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Values of the Contact table.
	/// </summary>
	public class MasterTbContact
	{
		/// <summary>type of the contacts of customers (vendors' are 'V').</summary>
		public const string customerType = "C";
		/// <summary>module_id of the contacts the finance module keeps.</summary>
		public const string finModule = "FI";
	}
}
