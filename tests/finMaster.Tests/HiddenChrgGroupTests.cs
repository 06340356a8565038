/*
 * Drives the hidden charge group screen, where ultraGrid1 lists the groups and ultraGrid2 lists
 * the selected group's sales codes, picked from ultraDropDown1. Keys and clicks reach the controls
 * through their protected handlers, called by reflection, as a user's input would. The tests check
 * that only hidden sales codes are offered, that a group and its members are saved and read back,
 * that Remove writes at once without Save, and that Delete drops the group together with its
 * relations.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class HiddenChrgGroupTests
{
	static void Key(Control grid, Keys key)
	{
		DataGridView pane = grid.Controls.OfType<DataGridView>().First();
		// ProcessDialogKey is protected, so it is reached by reflection on the grid's first
		// DataGridView child.
		typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { key });
	}

	/// <summary>Opens the drop-down of the row's sales code cell with F4 and picks the code with Enter, as a user does.</summary>
	static void PickSalesCode(frmHiddenChrgGroup frm, UltraGridRow row, string code)
	{
		UltraGrid grid = Ui.Find<UltraGrid>(frm, "ultraGrid2");
		UltraDropDown list = Ui.Find<UltraDropDown>(frm, "ultraDropDown1");
		grid.ActiveCell = row.Cells["sales_code"];
		Key(grid, Keys.F4);
		DataGridView pane = list.Controls.OfType<DataGridView>().First();
		// FindIndex gives -1 for a code the drop-down lacks, and Rows[-1] then throws, so the code
		// must be one of the listed hidden codes.
		int index = list.Rows.Cast<UltraGridRow>().ToList().FindIndex(r => r.Cells["code"].Value.ToString() == code);
		// The current cell must be a visible one, since DataGridView refuses a hidden current
		// cell; Enter then takes that row's code.
		pane.CurrentCell = pane.Rows[index].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		Key(list, Keys.Enter);
	}

	/// <summary>Clicks the group's row in the list of groups.</summary>
	static void ClickGroup(frmHiddenChrgGroup frm, string code)
	{
		UltraGrid groups = Ui.Find<UltraGrid>(frm, "ultraGrid1");
		// The active row is set before the Click is raised, so the screen sees the group's row as
		// current when it handles the click.
		groups.ActiveRow = CodeScreens.Row(groups, "code", code);
		typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(groups, new object[] { System.EventArgs.Empty });
	}

	[Fact]
	public void AGroupOfTwoHiddenSalesCodesIsSavedReopenedLosesOneAndIsDeleted()
	{
		Db.Exec("Finance", "DELETE FROM HiddenChrgGroup; DELETE FROM HiddenChrgRelation; DELETE FROM SaleCode");
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr, hidden) VALUES ('HQ', 'THC', 'Terminal handling', 1), ('HQ', 'SEAL', 'Container seal', 1), ('HQ', 'FRT', 'Freight', 0)");
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Hidden Charge Groups");
			frmHiddenChrgGroup frm = Ui.Open<frmHiddenChrgGroup>();
			UltraGrid members = Ui.Find<UltraGrid>(frm, "ultraGrid2");
			// FRT is stored with hidden 0 and is missing from the drop-down, so only hidden codes
			// are offered; the codes are sorted here because their order is not checked.
			Assert.Equal(new[] { "SEAL", "THC" }, Ui.Find<UltraDropDown>(frm, "ultraDropDown1").Rows.Cast<UltraGridRow>().Select(r => r.Cells["code"].Value.ToString()).OrderBy(c => c).ToArray());
			Ui.Find<TextBox>(frm, "txtCode").Text = "PC";
			Ui.Find<TextBox>(frm, "txtDescr").Text = "Port charges";
			Ui.Click(frm, "butAdd");
			PickSalesCode(frm, members.Rows[0], "THC");
			Ui.Click(frm, "butAdd");
			PickSalesCode(frm, members.Rows[1], "SEAL");
			Assert.Equal("Container seal", members.Rows[1].Cells["descr"].Value);
			Ui.Click(frm, "butSave");
			Assert.Contains("Record successfully saved", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal("Port charges", Db.Query("Finance", "SELECT descr FROM HiddenChrgGroup WHERE branch = 'HQ' AND code = 'PC'").Rows[0][0]);
		Assert.Equal(2, Db.Query("Finance", "SELECT * FROM HiddenChrgRelation WHERE branch = 'HQ' AND hidden_group = 'PC'").Rows.Count);

		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Hidden Charge Groups");
			frmHiddenChrgGroup frm = Ui.Open<frmHiddenChrgGroup>();
			UltraGrid members = Ui.Find<UltraGrid>(frm, "ultraGrid2");
			ClickGroup(frm, "PC");
			Assert.Equal("Port charges", Ui.Find<TextBox>(frm, "txtDescr").Text);
			Assert.Equal(new[] { "Container seal", "Terminal handling" }, members.Rows.Cast<UltraGridRow>().Select(r => r.Cells["descr"].Value.ToString()).OrderBy(d => d).ToArray());

			members.ActiveRow = CodeScreens.Row(members, "sales_code", "SEAL");
			Ui.Click(frm, "butRemove");
			Assert.Equal("THC", members.Rows.Cast<UltraGridRow>().Single().Cells["sales_code"].Value);
		});
		// Read outside any Save, so Remove alone deleted the SEAL relation from the database.
		Assert.Equal("THC", Db.Query("Finance", "SELECT sales_code FROM HiddenChrgRelation WHERE hidden_group = 'PC'").Rows.Cast<DataRow>().Single()[0]);

		Ui.Run(() =>
		{
			frmHiddenChrgGroup frm = Ui.Open<frmHiddenChrgGroup>();
			ClickGroup(frm, "PC");
			Ui.Click(frm, "butDelete");
			Assert.Empty(Ui.Find<UltraGrid>(frm, "ultraGrid1").Rows);
			frm.Close();
		});
		Assert.Empty(Db.Query("Finance", "SELECT * FROM HiddenChrgGroup").Rows);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM HiddenChrgRelation").Rows);
	}
	[Fact]
	public void ASalesCodeRemovedFromOneGroupStaysInTheOtherAndADeletedGroupMakesWayForTheNext()
	{
		Db.Exec("Finance", "DELETE FROM HiddenChrgGroup; DELETE FROM HiddenChrgRelation; DELETE FROM SaleCode");
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr, hidden) VALUES ('HQ', 'THC', 'Terminal handling', 1), ('HQ', 'SEAL', 'Container seal', 1)");
		Db.Exec("Finance", "INSERT INTO HiddenChrgGroup (branch, code, descr) VALUES ('HQ', 'OC', 'Other charges'), ('HQ', 'PC', 'Port charges')");
		// SEAL belongs to both groups, so removing it from PC must leave the OC relation in place.
		Db.Exec("Finance", "INSERT INTO HiddenChrgRelation (branch, hidden_group, sales_code) VALUES ('HQ', 'OC', 'SEAL'), ('HQ', 'PC', 'SEAL'), ('HQ', 'PC', 'THC')");
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Hidden Charge Groups");
			frmHiddenChrgGroup frm = Ui.Open<frmHiddenChrgGroup>();
			UltraGrid members = Ui.Find<UltraGrid>(frm, "ultraGrid2");
			ClickGroup(frm, "PC");
			members.ActiveRow = CodeScreens.Row(members, "sales_code", "SEAL");
			Ui.Click(frm, "butRemove");
			Assert.Equal("OC", Db.Query("Finance", "SELECT hidden_group FROM HiddenChrgRelation WHERE sales_code = 'SEAL'").Rows.Cast<DataRow>().Single()[0]);

			// Deleting PC leaves OC as the only group, and it is shown with its one member, SEAL.
			Ui.Click(frm, "butDelete");
			Assert.Equal("OC", Ui.Find<TextBox>(frm, "txtCode").Text);
			Assert.Equal("SEAL", members.Rows.Cast<UltraGridRow>().Single().Cells["sales_code"].Value);
			frm.Close();
		});
	}
}
