/*
 * Drives the product category screen, where picking a product in cbGroup shows its description and
 * the ug grid of its dtlDescr rows, stored in ProductCat by product code and branch. The tests add
 * two descriptions and find them again only under that product, check that a blank or repeated
 * description stops the save with nothing written, and check that an edit replaces only the HQ
 * row.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class ProductCatTests
{
	static frmProductCat OpenOn(string product)
	{
		Ui.Menu("Codes", "Product Categories");
		frmProductCat frm = Ui.Open<frmProductCat>();
		// Picking the product is what loads its label and rows, so every test opens the screen
		// through this method.
		Ui.Find<ComboBox>(frm, "cbGroup").SelectedItem = product;
		return frm;
	}

	static string[] Descriptions(UltraGrid grid)
	{
		return grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["dtlDescr"].Value.ToString()).OrderBy(d => d).ToArray();
	}

	[Fact]
	public void AProductGetsTwoDescriptionsThatAreThereWhenTheScreenIsOpenedAgain()
	{
		Db.Exec("Finance", "DELETE FROM Product; DELETE FROM ProductCat");
		Db.Exec("Finance", "INSERT INTO Product (branch, code, descr, gl_code) VALUES ('HQ', 'CTR20', '20ft container', ''), ('HQ', 'CTR40', '40ft container', '')");
		Ui.Run(() =>
		{
			frmProductCat frm = OpenOn("CTR40");
			Assert.Equal("40ft container", Ui.Find<Label>(frm, "lblDesc").Text);
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ug");
			Ui.Click(frm, "butAdd");
			Ui.Click(frm, "butAdd");
			grid.Rows[0].Cells["dtlDescr"].Value = "Dry";
			grid.Rows[1].Cells["dtlDescr"].Value = "Reefer";
			Ui.Click(frm, "butSave");
			frm.Close();

			frm = OpenOn("CTR40");
			Assert.Equal(new[] { "Dry", "Reefer" }, Descriptions(Ui.Find<UltraGrid>(frm, "ug")));
			Ui.Find<ComboBox>(frm, "cbGroup").SelectedItem = "CTR20";
			// Switching to CTR20 shows no rows, so the saved descriptions belong to CTR40 alone.
			Assert.Empty(Ui.Find<UltraGrid>(frm, "ug").Rows);
			frm.Close();
		});
		var rows = Db.Query("Finance", "SELECT code, branch, dtlDescr FROM ProductCat ORDER BY dtlDescr");
		Assert.Equal(new[] { "Dry", "Reefer" }, rows.Rows.Cast<DataRow>().Select(r => r["dtlDescr"].ToString()).ToArray());
		Assert.All(rows.Rows.Cast<DataRow>(), r => { Assert.Equal("CTR40", r["code"]); Assert.Equal("HQ", r["branch"]); });
	}

	[Fact]
	public void ABlankOrDuplicateDescriptionIsRefusedAndNothingIsSaved()
	{
		Db.Exec("Finance", "DELETE FROM Product; DELETE FROM ProductCat");
		Db.Exec("Finance", "INSERT INTO Product (branch, code, descr, gl_code) VALUES ('HQ', 'CTR20', '20ft container', '')");
		Db.Exec("Finance", "INSERT INTO ProductCat (code, branch, dtlDescr) VALUES ('CTR20', 'HQ', 'Dry')");
		Ui.Run(() =>
		{
			frmProductCat frm = OpenOn("CTR20");
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ug");
			Ui.Click(frm, "butAdd");
			// The added row is index 1, after the stored Dry at index 0, and it is still blank
			// here.
			Ui.Click(frm, "butSave");
			Assert.Contains("Must have a Description for this sales code [CTR20].", Ui.LastMessage);

			// Filling the blank row with Dry repeats row 0, and the message names the repeated
			// description.
			grid.Rows[1].Cells["dtlDescr"].Value = "Dry";
			Ui.Click(frm, "butSave");
			Assert.Contains("Description :Dry", Ui.LastMessage);
			frm.Close();
		});
		// One row, the seeded Dry, means neither refused save wrote anything.
		Assert.Single(Db.Query("Finance", "SELECT * FROM ProductCat").Rows);
	}
	[Fact]
	public void AnEditedDescriptionReplacesTheStoredOneAndLeavesOtherBranchesAlone()
	{
		Db.Exec("Finance", "DELETE FROM Product; DELETE FROM ProductCat");
		Db.Exec("Finance", "INSERT INTO Product (branch, code, descr, gl_code) VALUES ('HQ', 'CTR20', '20ft container', '')");
		// The PG row shares code and description with the HQ one; only the session branch's row
		// may change.
		Db.Exec("Finance", "INSERT INTO ProductCat (code, branch, dtlDescr) VALUES ('CTR20', 'HQ', 'Dry'), ('CTR20', 'PG', 'Dry')");
		Ui.Run(() =>
		{
			frmProductCat frm = OpenOn("CTR20");
			Ui.Find<UltraGrid>(frm, "ug").Rows[0].Cells["dtlDescr"].Value = "Dry van";
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal(new[] { "HQ Dry van", "PG Dry" }, Db.Query("Finance", "SELECT branch, dtlDescr FROM ProductCat ORDER BY branch").Rows.Cast<DataRow>().Select(r => r["branch"] + " " + r["dtlDescr"]).ToArray());
	}
}
