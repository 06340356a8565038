/*
 * Drives the rebate template list and its editor through the Ui helpers, and checks messages,
 * grids and the HQ rows of TemplateRebate. A template is a code with one or more sales-code
 * ranges; the list shows each template with its ranges as child rows, and the editor adds, edits
 * and deletes them. A Rebate_Sales row naming a template marks it as used. The tests insert and
 * remove these rows straight in the database to show that a used template can't be deleted from
 * either screen. Arrange empties the tables involved and seeds four HQ sale codes.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class TemplateRebateTests
{
	static void Arrange()
	{
		Db.Exec("Finance", "DELETE FROM TemplateRebate; DELETE FROM Rebate_Sales; DELETE FROM SaleCode; DELETE FROM Vendor");
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr) VALUES ('HQ', 'A01', 'Freight'), ('HQ', 'A05', 'Bunker'), ('HQ', 'B01', 'Haulage'), ('HQ', 'B09', 'Storage')");
	}

	/// <summary>Adds a range row and picks its from and to sales codes from the drop-downs.</summary>
	static void AddRange(frmTemplateRebate frm, string from, string to)
	{
		UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
		// Add appends a row, so the last row is the new one; its from and to codes are then chosen
		// through the two drop-downs.
		Ui.Click(frm, "butAdd");
		UltraGridRow row = ug.Rows[ug.Rows.Count - 1];
		CellList.Pick(ug, row.Cells["sales_Frm"], Ui.Find<UltraDropDown>(frm, "uddSales"), "code", from);
		CellList.Pick(ug, row.Cells["sales_To"], Ui.Find<UltraDropDown>(frm, "uddSalesTo"), "code", to);
	}

	static string[] Ranges(string code)
	{
		// Gives one "from-to" string per range of the code, for example "A01-A05", in from-code
		// order.
		return Db.Query("Finance", "SELECT sales_Frm, sales_To FROM TemplateRebate WHERE branch = 'HQ' AND code = @p0 ORDER BY sales_Frm", code)
			.Rows.Cast<DataRow>().Select(r => r[0] + "-" + r[1]).ToArray();
	}

	static UltraGridRow Listed(UltraGrid grid, string code)
	{
		// Single throws when the code is not listed or is listed twice.
		return grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["code"].Value.ToString() == code);
	}

	[Fact]
	public void ARebateTemplateIsAddedListedEditedSearchedPrintedAndDeletedUnlessUsed()
	{
		Arrange();
		// The printed listing is checked against this vendor.
		Db.Exec("Finance", "INSERT INTO Vendor (branch, code, name, add1, add3, add4) VALUES ('HQ', 'V01', 'Shipping Co', 'Quay 1', 'Port Klang', 'Selangor')");
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Rebate Templates");
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			Ui.Click(list, "butNew");
			frmTemplateRebate frm = Ui.Open<frmTemplateRebate>();
			Ui.Find<TextBox>(frm, "txtSCode").Text = "RB1";
			AddRange(frm, "A01", "A05");
			AddRange(frm, "B01", "B09");
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: Record saved.", Ui.LastMessage);
			// A successful save empties the code box. RB2 ends with only the A05-B01 range, which
			// shows that the save empties the grid as well.
			Assert.Equal("", Ui.Find<TextBox>(frm, "txtSCode").Text);
			AddRange(frm, "A05", "B01");
			Ui.Find<TextBox>(frm, "txtSCode").Text = "RB2";
			Ui.Click(frm, "butSave");
			frm.Close();

			Ui.Click(list, "butRefresh");
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			Assert.Equal(new[] { "RB1", "RB2" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["code"].Value.ToString()).OrderBy(c => c));
			Assert.Equal("2", Ui.Find<Label>(list, "lblTotalRec").Text);
			Assert.Equal(new[] { "A01", "B01" }, Listed(grid, "RB1").ChildBands[0].Rows.Cast<UltraGridRow>().Select(r => r.Cells["sales_Frm"].Value.ToString()).OrderBy(c => c));

			// Two clicks open the editor for RB1, and there its code can no longer be changed.
			Ui.ClickRow(grid, Listed(grid, "RB1"), 2);
			frm = Ui.Open<frmTemplateRebate>();
			Assert.Equal("RB1", Ui.Find<TextBox>(frm, "txtSCode").Text);
			Assert.False(Ui.Find<TextBox>(frm, "txtSCode").Enabled);
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			Assert.Equal(2, ug.Rows.Count);
			UltraGridRow b01 = ug.Rows.Cast<UltraGridRow>().Single(r => r.Cells["sales_Frm"].Value.ToString() == "B01");
			// The to code is set equal to the from code. The stored ranges checked after this Run
			// show that a one-code range is accepted and the row is updated in place.
			CellList.Pick(ug, b01.Cells["sales_To"], Ui.Find<UltraDropDown>(frm, "uddSalesTo"), "code", "B01");
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal(new[] { "A01-A05", "B01-B01" }, Ranges("RB1"));
		Assert.Equal(new[] { "A05-B01" }, Ranges("RB2"));

		Ui.Run(() =>
		{
			// There is no menu click: the list from the first Run was never closed, and Open
			// returns it.
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			Ui.Find<ComboBox>(list, "cboSearch").SelectedIndex = 0;
			// "B2" is part of RB2 only, so one row remains; an empty search brings back both rows.
			Ui.Find<TextBox>(list, "txtSearch").Text = "B2";
			Ui.Click(list, "butSearch");
			Assert.Equal("RB2", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Ui.Find<TextBox>(list, "txtSearch").Text = "";
			Ui.Click(list, "butSearch");
			Assert.Equal(2, grid.Rows.Count);

			Ui.Click(list, "butPrint");
			// Print opens a viewer titled "Vendor Listing". Its report reads the seeded vendor
			// from a VendorSql table, and its User formula holds 'ADMIN' in quotes.
			Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Vendor Listing");
			ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
			DataTable data = (DataTable)report.DataSource;
			Assert.Equal("VendorSql", data.TableName);
			Assert.Equal("Shipping Co", data.Rows[0]["name"]);
			Assert.Equal("Selangor", data.Rows[0]["add3"]);
			Assert.Equal("'ADMIN'", report.DataDefinition.FormulaFields["User"].Text);
			viewer.Close();
		});

		// This Rebate_Sales row marks RB1 as used.
		Db.Exec("Finance", "INSERT INTO Rebate_Sales (branch, sales_code) VALUES ('HQ', 'RB1')");
		Ui.Run(() =>
		{
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			Ui.ClickRow(grid, Listed(grid, "RB1"));
			Ui.Click(list, "butDelete");
			Assert.Equal("Message: Template Rebate Code has been used. Delete Aborted.", Ui.LastMessage);
			Assert.Equal(2, grid.Rows.Count);
		});
		// The refused delete left both RB1 ranges in the table.
		Assert.Equal(2, Ranges("RB1").Length);

		Db.Exec("Finance", "DELETE FROM Rebate_Sales");
		Ui.Run(() =>
		{
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			Ui.ClickRow(grid, Listed(grid, "RB1"));
			Ui.Click(list, "butDelete");
			// With the use gone, the delete removes RB1 and its ranges and the count label drops
			// to 1, while RB2's range stays.
			Assert.Equal("Record Deleted: Record has been deleted.", Ui.LastMessage);
			Assert.Equal("RB2", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Assert.Equal("1", Ui.Find<Label>(list, "lblTotalRec").Text);
			list.Close();
		});
		Assert.Empty(Ranges("RB1"));
		Assert.Single(Ranges("RB2"));
	}

	[Fact]
	public void RangesNeedBothCodesANewCodeMustBeFreeAndTheTemplateScreenDeletesOnlyUnusedTemplates()
	{
		Arrange();
		Db.Exec("Finance", "INSERT INTO TemplateRebate (branch, code, sales_Frm, sales_To) VALUES ('HQ', 'RB1', 'A01', 'A05')");
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Rebate Templates");
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			Ui.Click(list, "butNew");
			frmTemplateRebate frm = Ui.Open<frmTemplateRebate>();
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			TextBox code = Ui.Find<TextBox>(frm, "txtSCode");
			code.Text = "RB1";
			Ui.Click(frm, "butAdd");
			// Only the from code is picked, so the save is refused for the missing to code before
			// the template code's existence is checked.
			CellList.Pick(ug, ug.Rows[0].Cells["sales_Frm"], Ui.Find<UltraDropDown>(frm, "uddSales"), "code", "B01");
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid Entry: Invalid Sale Code To...", Ui.LastMessage);

			CellList.Pick(ug, ug.Rows[0].Cells["sales_To"], Ui.Find<UltraDropDown>(frm, "uddSalesTo"), "code", "B09");
			Ui.Click(frm, "butSave");
			// With both codes set, the save is refused because RB1 is already stored.
			Assert.Equal("Record Exists: Template Rebate Code :RB1 already exists.", Ui.LastMessage);

			// New empties the grid and, as the next message shows, the code box too.
			Ui.Click(frm, "butNew");
			Assert.Equal(0, ug.Rows.Count);
			AddRange(frm, "B01", "B09");
			Ui.Click(frm, "butSave");
			Assert.Equal("Invalid Entry: Invalid Template Rebate Code...", Ui.LastMessage);
			code.Text = "RB3";
			// This second B01-B09 row repeats the from code of the first, and the save refuses it.
			// RB1's stored range starts at A01, so the clash is within the form.
			AddRange(frm, "B01", "B09");
			Ui.Click(frm, "butSave");
			Assert.Equal("Record Exists: Sales Code :B01 already exists.", Ui.LastMessage);
			frm.Close();
		});
		// None of the refused saves stored anything for RB3.
		Assert.Empty(Ranges("RB3"));

		Db.Exec("Finance", "INSERT INTO Rebate_Sales (branch, sales_code) VALUES ('HQ', 'RB1')");
		Ui.Run(() =>
		{
			frmTemplateRebList list = Ui.Open<frmTemplateRebList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			// RB1 is now used, so its edit is tried while Rebate_Sales names it.
			Ui.ClickRow(grid, Listed(grid, "RB1"), 2);
			frmTemplateRebate frm = Ui.Open<frmTemplateRebate>();
			AddRange(frm, "A01", "B09");
			Ui.Click(frm, "butSave");
			// Saving a used template shows a message starting "Update templateRebate", and the
			// form keeps its two rows and its code.
			Assert.StartsWith("Update templateRebate", Ui.LastMessage);
			Assert.Equal(2, Ui.Find<UltraGrid>(frm, "ug").Rows.Count);
			Assert.Equal("RB1", Ui.Find<TextBox>(frm, "txtSCode").Text);
			Ui.Click(frm, "butDelete");
			Assert.Equal("Message: Template Rebate Code has been used. Delete Aborted.", Ui.LastMessage);
			// Removing the use while the editor is open lets the second Delete go through.
			Db.Exec("Finance", "DELETE FROM Rebate_Sales");
			Ui.Click(frm, "butDelete");
			// The editor's Delete empties its grid. The check after the Run shows that every RB1
			// range left the table.
			Assert.Equal(0, Ui.Find<UltraGrid>(frm, "ug").Rows.Count);
			frm.Close();
			list.Close();
		});
		Assert.Empty(Ranges("RB1"));
	}
}
