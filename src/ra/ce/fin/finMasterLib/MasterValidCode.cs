namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Whether a typed code exists: true when it does.
	/// </summary>
	public class MasterValidCode
	{
	}
}
