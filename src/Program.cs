using System;
using System.Configuration;
using System.Windows.Forms;

using ra.ce.common;
using ra.ce.fin.finLib;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// The start of the module: the session from App.config, then the main window.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main()
		{
			Profile.pBranch = ConfigurationManager.AppSettings["Branch"];
			Profile.pUser = ConfigurationManager.AppSettings["User"];
			Profile.pUserName = ConfigurationManager.AppSettings["UserName"];
			Profile.pRights = ConfigurationManager.AppSettings["Rights"];
			SetSystemValue.Start();
			Application.EnableVisualStyles();
			Application.Run(new frmMain());
		}
	}
}
