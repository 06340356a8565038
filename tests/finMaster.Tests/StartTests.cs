/*
 * Checks that startup leaves a visible MDI main window and a session with branch HQ and user
 * ADMIN.
 */
using System.Data;
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.finMaster;
using Xunit;

public class StartTests
{
	[Fact]
	public void TheStartOpensTheMainWindowWithTheSessionFromTheSettings()
	{
		Ui.Run(() =>
		{
			Assert.True(Ui.Main.Visible);
			Assert.True(Ui.Main.IsMdiContainer);
			Assert.Equal("HQ", Profile.pBranch);
			Assert.Equal("ADMIN", Profile.pUser);
		});
	}
}
