namespace ra.ce.common
{
	/// <summary>
	/// The kind of database behind DBMethods' connections.
	/// </summary>
	public class DBPara
	{
		public static string DBType = "MSSQL";
	}
}
