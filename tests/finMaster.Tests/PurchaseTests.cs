/*
 * Covers the expenses variant of the purchase code screen, frmPurchase, which is opened from its
 * own menu entry and writes to the same PurchaseCode table. Two codes are added with accounts
 * picked through lookups, a typed invalid account is refused, one code is edited and one is
 * deleted. The work-in-progress account is checked both as a label after the pick and in the
 * masked edit when the row is clicked back into the form. Only the PurchaseCode table is emptied
 * first, and no usage guard is exercised on delete.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ra.ce.fin.finMaster;
using Xunit;

public class PurchaseTests
{
	[Fact]
	public void ExpenseCodesAreAddedWithPickedAccountsEditedAndDeleted()
	{
		Db.Exec("Finance", "DELETE FROM PurchaseCode");
		CodeScreens.Chart();
		frmPurchase frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Purchase Codes (Expenses)");
			frm = Ui.Open<frmPurchase>();
			Ui.Find<TextBox>(frm, "txtPCode").Text = "HAUL";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Haulage";
			Ui.Find<CheckBox>(frm, "chkAnyJobAnalysis").Checked = true;
		});
		CodeScreens.Pick(frm, "butPGC", "500100001");
		CodeScreens.Pick(frm, "butWGC", "150100001");
		Ui.Run(() =>
		{
			Assert.Equal("Haulage cost", Ui.Find<Label>(frm, "lblPGC").Text);
			Assert.Equal("Work in progress", Ui.Find<Label>(frm, "lblWGC").Text);
			Ui.Click(frm, "butSave");

			Ui.Click(frm, "butNew");
			Ui.Find<TextBox>(frm, "txtPCode").Text = "TOLL";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Road tolls";
			// 999999999 is not an account the screen accepts, so the save fails with a message
			// containing the P/L text and the grid still holds one row.
			Ui.Find<UltraMaskedEdit>(frm, "txtPGC").Value = "999999999";
			Ui.Click(frm, "butSave");
			Assert.Contains("P/L GL Code is invalid", Ui.LastMessage);
			Assert.Single(Ui.Find<UltraGrid>(frm, "ugPurchase").Rows);
		});
		CodeScreens.Pick(frm, "butPGC", "500100001");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugPurchase");
			Ui.Click(frm, "butSave");
			Assert.Equal(2, grid.Rows.Count);

			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "HAUL"));
			Assert.Equal("Haulage", Ui.Find<TextBox>(frm, "txtDesc").Text);
			// Clicking the row fills the masked edit with the stored est_glcode as the raw nine
			// digits.
			Assert.Equal("150100001", Ui.Find<UltraMaskedEdit>(frm, "txtWGC").Value);
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Container haulage";
			Ui.Click(frm, "butSave");
		});
		var rows = Db.Query("Finance", "SELECT * FROM PurchaseCode WHERE branch = 'HQ' ORDER BY code");
		Assert.Equal(2, rows.Rows.Count);
		Assert.Equal("Container haulage", rows.Rows[0]["descr"]);
		Assert.Equal(true, rows.Rows[0]["required_ja"]);
		Assert.Equal("500100001", rows.Rows[0]["act_glcode"]);
		Assert.Equal("150100001", rows.Rows[0]["est_glcode"]);
		// After the second pick, TOLL holds the same profit-and-loss account as HAUL.
		Assert.Equal("500100001", rows.Rows[1]["act_glcode"]);

		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugPurchase");
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "TOLL"));
			Ui.Click(frm, "butDelete");
			Assert.Single(grid.Rows);
			frm.Close();
		});
		Assert.Equal("HAUL", Db.Query("Finance", "SELECT code FROM PurchaseCode").Rows.Cast<DataRow>().Single()[0]);
	}
}
