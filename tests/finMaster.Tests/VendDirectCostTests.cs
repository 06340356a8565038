/*
 * Tests the vendor direct cost screen, whose ugServiceCode grid holds one line per service code
 * with container rates for sizes 20, 40 and 45 and a GL code. Arrange empties the four tables and
 * seeds two vendors, two service codes and two chart accounts. Each test opens the screen from the
 * menu and picks a vendor through its lookup. It then sets grid cells directly, saves, and checks
 * the messages and the vendor_direct_cost rows. Neither test has a finally block; the screen is
 * closed inside the last Ui.Run.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMaster;
using Xunit;

public class VendDirectCostTests
{
	static void Arrange()
	{
		// The direct cost lines and service codes are emptied along with the vendors and chart, so
		// only the rows seeded here exist.
		foreach (string table in new[] { "vendor_direct_cost", "vendor_service_code", "Vendor", "Chart" })
			Db.Exec("Finance", "DELETE FROM " + table);
		// Two vendors, so the tests can check that work on ALPHA leaves BETA's lines alone.
		Db.Exec("Finance", "INSERT INTO Vendor (branch, code, name) VALUES ('HQ', 'ALPHA', 'Alpha Haulage'), ('HQ', 'BETA', 'Beta Shipping')");
		// A service code's descr is what the grid's Description column shows for a line with that
		// code.
		Db.Exec("Finance", "INSERT INTO vendor_service_code (code, descr) VALUES ('HAUL', 'Haulage'), ('LOLO', 'Lift on lift off')");
		// The GL codes written into the lines are these chart accounts.
		Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr) VALUES ('HQ', '5000000000', 'Haulage cost'), ('HQ', '5100000000', 'Handling cost')");
	}

	static frmVendDirectCost OpenScreen()
	{
		frmVendDirectCost frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Vendors", "Vendor Direct Costs");
			frm = Ui.Open<frmVendDirectCost>();
		});
		return frm;
	}

	/// <summary>Picks the vendor through the screen's lookup, as a user does.</summary>
	static void PickVendor(frmVendDirectCost frm, string code)
	{
		CodeScreens.Pick(frm, "butLkpCode", code);
		// Confirms the lookup wrote the picked code into txtVendCode.
		Ui.Run(() => Assert.Equal(code, Ui.Find<TextBox>(frm, "txtVendCode").Text));
	}

	/// <summary>
	/// Sets the cells directly instead of typing into them, with decimal rates for the 20, 40 and
	/// 45 columns.
	/// </summary>
	static void SetLine(UltraGridRow row, string code, decimal c20, decimal c40, decimal c45, string gl)
	{
		row.Cells["code"].Value = code;
		row.Cells["cont20"].Value = c20;
		row.Cells["cont40"].Value = c40;
		row.Cells["cont45"].Value = c45;
		row.Cells["GL_code"].Value = gl;
	}

	[Fact]
	public void LinesOfAVendorAreAddedReopenedRemovedAndAllDeleted()
	{
		Arrange();
		// A BETA line exists before the test, so the final checks can show that deleting ALPHA's
		// lines spares it.
		Db.Exec("Finance", "INSERT INTO vendor_direct_cost (vendor_code, code, cont20, cont40, cont45, GL_code) VALUES ('BETA', 'HAUL', 1, 2, 3, '5000000000')");
		frmVendDirectCost frm = OpenScreen();
		UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugServiceCode");

		PickVendor(frm, "ALPHA");
		Ui.Run(() =>
		{
			Assert.Equal("Alpha Haulage", Ui.Find<Label>(frm, "lblVendDescr").Text);
			Assert.Equal(0, grid.Rows.Count);
			Ui.Click(frm, "butAdd");
			Ui.Click(frm, "butAdd");
			SetLine(grid.Rows[0], "HAUL", 300, 450, 500, "5000000000");
			SetLine(grid.Rows[1], "LOLO", 50, 80, 90, "5100000000");
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: Record saved.", Ui.LastMessage);
			// After a save the screen clears the vendor and its grid, which is why the vendor is
			// picked again before each step.
			Assert.Equal("", Ui.Find<TextBox>(frm, "txtVendCode").Text);
			Assert.Equal(0, grid.Rows.Count);
		});

		PickVendor(frm, "ALPHA");
		Ui.Run(() =>
		{
			Assert.Equal(2, grid.Rows.Count);
			UltraGridRow lolo = grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["code"].Value.ToString() == "LOLO");
			Assert.Equal("Lift on lift off", lolo.Cells["Description"].Value);
			Assert.Equal(80m, lolo.Cells["cont40"].Value);
			// The row is clicked and then selected before butRemove; the removal reaches the
			// database only with the save that follows.
			Ui.ClickRow(grid, lolo);
			lolo.Selected = true;
			Ui.Click(frm, "butRemove");
			Assert.Equal(1, grid.Rows.Count);
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: Record saved.", Ui.LastMessage);
		});
		DataTable lines = Db.Query("Finance", "SELECT code, cont20, cont40, cont45, GL_code FROM vendor_direct_cost WHERE vendor_code = 'ALPHA'");
		Assert.Equal("HAUL", lines.Rows.Cast<DataRow>().Single()["code"]);
		Assert.Equal(450m, lines.Rows[0]["cont40"]);
		Assert.Equal("5000000000", lines.Rows[0]["GL_code"]);

		PickVendor(frm, "ALPHA");
		Ui.Run(() =>
		{
			Assert.Equal(1, grid.Rows.Count);
			// Delete removes every line of the picked vendor and empties the grid.
			Ui.Click(frm, "butDelete");
			Assert.Equal(0, grid.Rows.Count);
			frm.Close();
		});
		Assert.Empty(Db.Query("Finance", "SELECT * FROM vendor_direct_cost WHERE vendor_code = 'ALPHA'").Rows);
		Assert.Single(Db.Query("Finance", "SELECT * FROM vendor_direct_cost WHERE vendor_code = 'BETA'").Rows);
	}

	[Fact]
	public void SaveRefusesALineWithoutServiceOrGLCodeAndTwoLinesAlike()
	{
		Arrange();
		frmVendDirectCost frm = OpenScreen();
		UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugServiceCode");
		PickVendor(frm, "ALPHA");
		Ui.Run(() =>
		{
			Ui.Click(frm, "butAdd");
			// The checks come in this order: an empty service code, then an empty GL code, then
			// two lines with the same service code.
			SetLine(grid.Rows[0], "", 300, 450, 500, "5000000000");
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid Entry: Invalid Service Code...", Ui.LastMessage);

			grid.PerformAction(UltraGridAction.ExitEditMode);
			SetLine(grid.Rows[0], "HAUL", 300, 450, 500, "");
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid Entry: Invalid GL Code...", Ui.LastMessage);

			grid.PerformAction(UltraGridAction.ExitEditMode);
			SetLine(grid.Rows[0], "HAUL", 300, 450, 500, "5000000000");
			Ui.Click(frm, "butAdd");
			SetLine(grid.Rows[1], "HAUL", 1, 2, 3, "5000000000");
			Ui.Click(frm, "butSave");
			// The text is compared exactly as the screen shows it.
			Assert.Equal("Record Exists: Servide Code :HAUL already exists.", Ui.LastMessage);
			Assert.Equal(2, grid.Rows.Count);
			frm.Close();
		});
		// None of the refused saves wrote a line.
		Assert.Empty(Db.Query("Finance", "SELECT * FROM vendor_direct_cost").Rows);
	}
}
