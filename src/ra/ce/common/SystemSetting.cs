namespace ra.ce.common
{
	/// <summary>
	/// The system settings the screens read, kept in memory.
	/// </summary>
	public class SystemSetting
	{
		public static string DateFormat = "dd/MM/yyyy";
		public static string TelFormat = "";
		public static string FaxFormat = "";
		public static bool bJobRelated = false;
		public static string sOpLink = "";
	}
}
