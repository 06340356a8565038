namespace ra.ce.common
{
	/// <summary>
	/// The login session: branch, user and rights of whoever runs the module. Program.Main sets
	/// them from App.config.
	/// </summary>
	public class Profile
	{
		public static string pBranch = "";
		public static string pUser = "";
		public static string pUserName = "";
		public static string pRights = "";
	}
}
