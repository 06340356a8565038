/*
 * Runs the vendor service code screen from the menu and does the whole flow in one Ui.Run: an
 * empty save is refused, HAUL and LOLO are added, the filter narrows and restores the grid, HAUL
 * is clicked and given a new description, and LOLO is deleted. Only the renamed HAUL row should
 * remain in the database.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class VendServiceCodeTests
{
	[Fact]
	public void ServiceCodesAreAddedFilteredEditedAndDeletedAndAnEmptyCodeIsRefused()
	{
		Db.Exec("Finance", "DELETE FROM vendor_service_code");
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Vendor Service Codes");
			frmVendServiceCode frm = Ui.Open<frmVendServiceCode>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugProd");
			TextBox code = Ui.Find<TextBox>(frm, "txtPCode"), descr = Ui.Find<TextBox>(frm, "txtDesc");

			Ui.Click(frm, "butSave");
			// Contains checks only this part of the message.
			Assert.Contains("Product Code is mandatory", Ui.LastMessage);

			code.Text = "HAUL"; descr.Text = "Haulage";
			Ui.Click(frm, "butSave");
			Ui.Click(frm, "butNew");
			code.Text = "LOLO"; descr.Text = "Lift on lift off";
			Ui.Click(frm, "butSave");
			Assert.Equal(2, grid.Rows.Count);

			Ui.Find<TextBox>(frm, "txtFillter").Text = "LO";
			Ui.Click(frm, "butFillter");
			// Filtering on "LO" leaves one row, and an empty filter brings both back.
			Assert.Single(grid.Rows);
			Ui.Find<TextBox>(frm, "txtFillter").Text = "";
			Ui.Click(frm, "butFillter");

			// Row order is not relied on: the HAUL row is chosen by its code.
			UltraGridRow haul = grid.Rows[0].Cells["code"].Value.ToString() == "HAUL" ? grid.Rows[0] : grid.Rows[1];
			Ui.ClickRow(grid, haul);
			Assert.Equal("HAUL", code.Text);
			descr.Text = "Container haulage";
			Ui.Click(frm, "butSave");

			Ui.ClickRow(grid, grid.Rows[0].Cells["code"].Value.ToString() == "LOLO" ? grid.Rows[0] : grid.Rows[1]);
			Ui.Click(frm, "butDelete");
			Assert.Single(grid.Rows);
			frm.Close();
		});
		var rows = Db.Query("Finance", "SELECT code, descr FROM vendor_service_code");
		Assert.Single(rows.Rows);
		Assert.Equal("Container haulage", rows.Rows[0]["descr"]);
	}
}
