/*
 * Walks the product screen through adding, editing, filtering, deleting and printing product
 * codes, with GL codes checked against the chart that CodeScreens.Chart seeds. A typed GL code
 * absent from the chart is refused and nothing is added, while picking one through the lookup
 * fills its description label. A product named by a PRItm line cannot be deleted, and the printed
 * listing carries the GL description looked up from the chart.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ra.ce.fin.finMaster;
using Xunit;

public class ProductTests
{
	[Fact]
	public void ProductsAreAddedWithAPickedGLCodeEditedFilteredDeletedAndPrinted()
	{
		Db.Exec("Finance", "DELETE FROM Product; DELETE FROM PRItm");
		CodeScreens.Chart();
		// Declared outside Ui.Run so the same open form is used by the lookup picks between the
		// runs.
		frmProduct frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Products");
			frm = Ui.Open<frmProduct>();
			Ui.Find<TextBox>(frm, "txtPCode").Text = "CTR20";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "20ft container";
		});
		CodeScreens.Pick(frm, "butLkpGL", "400100001");
		Ui.Run(() =>
		{
			Assert.Equal("Freight income", Ui.Find<Label>(frm, "lblGLDesc").Text);
			Ui.Click(frm, "butSave");

			Ui.Click(frm, "butNew");
			Ui.Find<TextBox>(frm, "txtPCode").Text = "CTR40";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "40ft container";
			Ui.Find<UltraMaskedEdit>(frm, "umeGLCode").Value = "999999999";
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid: Invalid code.", Ui.LastMessage);
			Assert.Single(Ui.Find<UltraGrid>(frm, "ugProd").Rows);
		});
		// CTR40 is still in the editor after the refused save, so picking a valid code and saving
		// adds it as the second row.
		CodeScreens.Pick(frm, "butLkpGL", "500100001");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugProd");
			Ui.Click(frm, "butSave");
			Assert.Equal(2, grid.Rows.Count);

			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "CTR20"));
			Assert.Equal("Freight income", Ui.Find<Label>(frm, "lblGLDesc").Text);
			Ui.Find<TextBox>(frm, "txtDesc").Text = "20ft dry container";
			Ui.Click(frm, "butSave");

			Ui.Find<TextBox>(frm, "txtFillter").Text = "40";
			Ui.Click(frm, "butFillter");
			Assert.Equal("CTR40", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			// Clearing the filter brings CTR20 back into the grid, which the later row clicks
			// need, since Row returns null for a row that is not shown.
			Ui.Find<TextBox>(frm, "txtFillter").Text = "";
			Ui.Click(frm, "butFillter");
		});
		var rows = Db.Query("Finance", "SELECT * FROM Product WHERE branch = 'HQ' ORDER BY code");
		Assert.Equal(2, rows.Rows.Count);
		Assert.Equal("20ft dry container", rows.Rows[0]["descr"]);
		Assert.Equal("400100001", rows.Rows[0]["gl_code"]);
		Assert.Equal("500100001", rows.Rows[1]["gl_code"]);

		Db.Exec("Finance", "INSERT INTO PRItm (branch, doc_no, line_no, prod_code) VALUES ('HQ', 'PR001', 1, 'CTR20')");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugProd");
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "CTR20"));
			Ui.Click(frm, "butDelete");
			Assert.Contains("This product code is been used can not delete.", Ui.LastMessage);
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "CTR40"));
			Ui.Click(frm, "butDelete");
			Assert.Single(grid.Rows);

			Ui.Click(frm, "butPrint");
			ReportDocument report = CodeScreens.Listing("Product Code Listing");
			Assert.Equal("Freight income", ((DataTable)report.DataSource).Rows.Cast<DataRow>().Single()["gl_descr"]);
			frm.Close();
		});
		Assert.Equal("CTR20", Db.Query("Finance", "SELECT code FROM Product").Rows.Cast<DataRow>().Single()[0]);
	}
}
