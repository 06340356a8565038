/*
 * Drives the sales code screen from the Codes menu through add, refused save, retry, cancel, edit,
 * filter, guarded delete and print, then reads SaleCode to check each stored field. The first
 * code, FRT, carries sales tax at 6 and job analysis. The second code, HDL, is marked non-direct
 * and starts with an invalid typed profit-and-loss account. InvItm is emptied first and later gets
 * one line naming FRT, which is what makes the delete of FRT fail while HDL is removed.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ra.ce.fin.finMaster;
using Xunit;

public class SalesCodeTests
{
	[Fact]
	public void SalesCodesAreAddedWithPickedAccountsEditedFilteredDeletedAndPrinted()
	{
		Db.Exec("Finance", "DELETE FROM SaleCode; DELETE FROM InvItm");
		CodeScreens.Chart();
		frmSalesCode frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Sales Codes");
			frm = Ui.Open<frmSalesCode>();
			Ui.Find<TextBox>(frm, "txtSCode").Text = "FRT";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Freight";
			Ui.Find<CheckBox>(frm, "chkSaleTax").Checked = true;
			// The 6 set here is stored as the decimal 6m in tax_rate.
			Ui.Find<NumericUpDown>(frm, "nmupdownSTR").Value = 6;
			Ui.Find<CheckBox>(frm, "chkAnyJobAnaliysis").Checked = true;
		});
		CodeScreens.Pick(frm, "butPGC", "400100001");
		CodeScreens.Pick(frm, "butWGC", "150100001");
		Ui.Run(() =>
		{
			Assert.Equal("Freight income", Ui.Find<Label>(frm, "lblPnL").Text);
			Assert.Equal("Work in progress", Ui.Find<Label>(frm, "lblWIP").Text);
			Ui.Click(frm, "butSave");

			Ui.Click(frm, "butNew");
			Ui.Find<TextBox>(frm, "txtSCode").Text = "HDL";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Handling";
			// Selecting rbNonDirect is what stores sales_category "0" for HDL; FRT, left on the
			// other option, gets "1".
			Ui.Find<RadioButton>(frm, "rbNonDirect").Checked = true;
			Ui.Find<UltraMaskedEdit>(frm, "umePnL").Value = "999999999";
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid: Invalid code.", Ui.LastMessage);
			Assert.Single(Ui.Find<UltraGrid>(frm, "ugSaleCode").Rows);
		});
		// The HDL entry survives the refused save, so only the account is picked again before
		// saving.
		CodeScreens.Pick(frm, "butPGC", "500100001");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugSaleCode");
			Ui.Click(frm, "butSave");
			Assert.Equal(2, grid.Rows.Count);
			// Cancelled and saved again, the non-direct code stays non-direct.
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "HDL"));
			Ui.Click(frm, "butCancel");
			Ui.Click(frm, "butSave");

			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "FRT"));
			Assert.Equal("Freight", Ui.Find<TextBox>(frm, "txtDesc").Text);
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Sea freight";
			Ui.Click(frm, "butSave");

			Ui.Find<TextBox>(frm, "txtFillter").Text = "hand";
			Ui.Find<ComboBox>(frm, "cmbFillerBy").SelectedIndex = 1;
			Ui.Click(frm, "butFillter");
			// The search text "hand" is lower case yet leaves exactly the HDL row.
			Assert.Equal("HDL", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Ui.Find<TextBox>(frm, "txtFillter").Text = "";
			Ui.Click(frm, "butFillter");
		});
		var rows = Db.Query("Finance", "SELECT * FROM SaleCode WHERE branch = 'HQ' ORDER BY code");
		Assert.Equal(2, rows.Rows.Count);
		DataRow frt = rows.Rows[0], hdl = rows.Rows[1];
		Assert.Equal("Sea freight", frt["descr"]);
		// any_tax is true because chkSaleTax was checked, and the printed listing later shows it
		// as "Yes".
		Assert.Equal(true, frt["any_tax"]);
		Assert.Equal(6m, frt["tax_rate"]);
		Assert.Equal("1", frt["sales_category"]);
		Assert.Equal("400100001", frt["act_glcode"]);
		Assert.Equal("150100001", frt["est_glcode"]);
		Assert.Equal("0", hdl["sales_category"]);
		Assert.Equal("500100001", hdl["act_glcode"]);
		Assert.Equal("", hdl["est_glcode"]);

		Db.Exec("Finance", "INSERT INTO InvItm (branch, doc_no, line_no, sales_code) VALUES ('HQ', 'INV001', 1, 'FRT')");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugSaleCode");
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "FRT"));
			Ui.Click(frm, "butDelete");
			Assert.Contains("This sales code is been used can not delete.", Ui.LastMessage);
			Ui.ClickRow(grid, CodeScreens.Row(grid, "code", "HDL"));
			Ui.Click(frm, "butDelete");
			Assert.Single(grid.Rows);

			Ui.Click(frm, "butPrint");
			ReportDocument report = CodeScreens.Listing("Sales Code Listing");
			DataTable listed = (DataTable)report.DataSource;
			Assert.Equal("Yes", listed.Rows.Cast<DataRow>().Single()["tax"]);
			// The User formula holds the session user quoted as a string literal.
			Assert.Equal("'ADMIN'", report.DataDefinition.FormulaFields["User"].Text);
			frm.Close();
		});
		Assert.Equal("FRT", Db.Query("Finance", "SELECT code FROM SaleCode").Rows.Cast<DataRow>().Single()[0]);
	}
}
