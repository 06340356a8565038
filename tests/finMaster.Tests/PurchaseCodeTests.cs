/*
 * Drives the purchase code screen from the Codes menu from start to end. A code is added with
 * accounts picked through lookups. A second code is refused for a typed invalid account and then
 * saved after a pick. One code is edited, the grid is filtered, and the delete guard and the
 * printed listing are checked. Screen steps run inside Ui.Run blocks, with CodeScreens.Pick calls
 * made between them, and PurchaseCode is read afterwards to check what the screen wrote. DMItm is
 * emptied first, so only the row inserted later makes a code count as used.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ra.ce.fin.finMaster;
using Xunit;

public class PurchaseCodeTests
{
	[Fact]
	public void PurchaseCodesAreAddedWithPickedAccountsEditedFilteredDeletedAndPrinted()
	{
		Db.Exec("Finance", "DELETE FROM PurchaseCode; DELETE FROM DMItm");
		CodeScreens.Chart();
		frmPurchaseCode frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Purchase Codes");
			frm = Ui.Open<frmPurchaseCode>();
			Ui.Find<TextBox>(frm, "txtPCode").Text = "HAUL";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Haulage";
			Ui.Find<CheckBox>(frm, "chkAnyJobAnalysis").Checked = true;
		});
		CodeScreens.Pick(frm, "butPGC", "500100001");
		CodeScreens.Pick(frm, "butWGC", "150100001");
		Ui.Run(() =>
		{
			Assert.Equal("Haulage cost", Ui.Find<Label>(frm, "lblPGC").Text);
			Ui.Click(frm, "butSave");

			Ui.Click(frm, "butNew");
			Ui.Find<TextBox>(frm, "txtPCode").Text = "TOLL";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Road tolls";
			// A typed account of 999999999 is not one the screen accepts, so the save is refused
			// and the grid keeps only HAUL.
			Ui.Find<UltraMaskedEdit>(frm, "txtPGC").Value = "999999999";
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid: Invalid code.", Ui.LastMessage);
			Assert.Single(Ui.Find<UltraGrid>(frm, "ugPurchase").Rows);
		});
		// The TOLL entry stays on the form after the refused save, so picking a valid account and
		// saving adds it without retyping the code or description.
		CodeScreens.Pick(frm, "butPGC", "500100001");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugPurchase");
			Ui.Click(frm, "butSave");
			Assert.Equal(2, grid.Rows.Count);

			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "HAUL"));
			Assert.Equal("Haulage", Ui.Find<TextBox>(frm, "txtDesc").Text);
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Container haulage";
			Ui.Click(frm, "butSave");

			// The lower-case text "toll" still narrows the grid to exactly the TOLL row.
			Ui.Find<TextBox>(frm, "txtFillter").Text = "toll";
			Ui.Find<ComboBox>(frm, "cmbFillerBy").SelectedIndex = 1;
			Ui.Click(frm, "butFillter");
			Assert.Equal("TOLL", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Ui.Find<TextBox>(frm, "txtFillter").Text = "";
			Ui.Click(frm, "butFillter");
		});
		var rows = Db.Query("Finance", "SELECT * FROM PurchaseCode WHERE branch = 'HQ' ORDER BY code");
		Assert.Equal(2, rows.Rows.Count);
		Assert.Equal("Container haulage", rows.Rows[0]["descr"]);
		Assert.Equal(true, rows.Rows[0]["required_ja"]);
		Assert.Equal("500100001", rows.Rows[0]["act_glcode"]);
		Assert.Equal("150100001", rows.Rows[0]["est_glcode"]);
		Assert.Equal("TOLL", rows.Rows[1]["code"]);
		// TOLL had no work-in-progress account picked, so est_glcode is stored as an empty string
		// and the equality check with "" passes.
		Assert.Equal("", rows.Rows[1]["est_glcode"]);

		// A DMItm line naming HAUL makes HAUL count as used, so its delete is refused while the
		// unused TOLL is deleted.
		Db.Exec("Finance", "INSERT INTO DMItm (branch, doc_no, line_no, purchase_code) VALUES ('HQ', 'DM001', 1, 'HAUL')");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugPurchase");
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "HAUL"));
			Ui.Click(frm, "butDelete");
			Assert.Contains("This purchase code is been used can not delete.", Ui.LastMessage);
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "TOLL"));
			Ui.Click(frm, "butDelete");
			Assert.Single(grid.Rows);

			Ui.Click(frm, "butPrint");
			// The listing's data source holds only HAUL, so the print follows the grid after the
			// delete.
			ReportDocument report = CodeScreens.Listing("Purchase Code Listing");
			Assert.Equal("HAUL", ((DataTable)report.DataSource).Rows.Cast<DataRow>().Single()["code"]);
			frm.Close();
		});
		Assert.Equal("HAUL", Db.Query("Finance", "SELECT code FROM PurchaseCode").Rows.Cast<DataRow>().Single()[0]);
	}
}
