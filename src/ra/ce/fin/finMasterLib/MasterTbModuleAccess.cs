namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Values of the ModuleAccess table.
	/// </summary>
	public class MasterTbModuleAccess
	{
		/// <summary>type of the rows that give a source to a module.</summary>
		public const string sourceType = "s";
	}
}
