/*
 * Drives the charge template screen, whose grid holds charge lines per group with a child band of
 * number-range details, and checks Inv_Template_charge and Inv_Template_Dtl after each save.
 * CellList works the grid's drop-down cells and context menu through the controls' own key and
 * mouse handlers, called by reflection. AddLine combines a butAdd click with a sales code pick.
 * The tests cover saving, reopening and removing lines with a detail, the port rules and the
 * duplicate check, the port list built from SystemParam, and that removing or renaming a line
 * carries through to both tables.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

/// <summary>
/// A cell's drop-down list used as a user does: F4 on the cell opens it, Enter on a row picks it.
/// </summary>
public static class CellList
{
	/// <summary>
	/// ProcessDialogKey is looked up once on DataGridView and invoked on the grid's panes and on
	/// the list, so F4 and Enter pass through the same handling as keyboard input.
	/// </summary>
	static readonly MethodInfo dialogKey = typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance);

	/// <summary>
	/// Activates the cell, sends F4 to the DataGridView at the cell's band index among the grid's
	/// child controls, and fails if the key was not handled. It then finds the one list row whose
	/// bound column equals value, makes that row's first visible cell current and sends Enter to
	/// pick it; Single throws when no row, or more than one row, matches.
	/// </summary>
	public static void Pick(UltraGrid grid, UltraGridCell cell, UltraDropDown list, string column, string value)
	{
		grid.ActiveCell = cell;
		DataGridView pane = grid.Controls.OfType<DataGridView>().ElementAt(cell.Band.Index);
		Assert.True((bool)dialogKey.Invoke(pane, new object[] { Keys.F4 }), "the list did not open");
		DataGridView rows = list.Controls.OfType<DataGridView>().First();
		int at = Enumerable.Range(0, rows.Rows.Count).Single(i => ((DataRowView)rows.Rows[i].DataBoundItem)[column].ToString() == value);
		rows.CurrentCell = rows.Rows[at].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		dialogKey.Invoke(rows, new object[] { Keys.Enter });
	}

	/// <summary>Presses the right mouse button on the grid's row, as a user does to get its context menu.</summary>
	public static void RightClick(UltraGrid grid, UltraGridRow row)
	{
		// Scans the grid every 3 pixels down and every 40 across, starting at x = 5, until the
		// element under the point belongs to the row; a grid 300 high and 400 wide gives at most
		// 100 by 10 points. The row is made active before OnMouseDown is raised with the right
		// button at that point, and a row not found on screen throws.
		for (int y = 0; y < grid.Height; y += 3)
			for (int x = 5; x < grid.Width; x += 40)
			{
				var at = grid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(x, y));
				if (at != null && at.GetContext(typeof(UltraGridRow)) == row)
				{
					grid.ActiveRow = row;
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
					return;
				}
			}
		throw new System.Exception("the row is not shown");
	}
}

public class TemplateChargeTests
{
	static void Arrange()
	{
		Db.Exec("Finance", "DELETE FROM Inv_Template_charge; DELETE FROM Inv_Template_Dtl; DELETE FROM Fin_Table; DELETE FROM SaleCode");
		// GEN is the group the screen opens on. The TCF entry has code THA and type THZ; the tests
		// expect a port only on THC, which sorts between those two, and not on DOC or SEAL.
		Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr, Type) VALUES ('CT', 'GEN', 'General cargo', ''), ('TCF', 'THA', '', 'THZ')");
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr) VALUES ('HQ', 'DOC', 'Documentation'), ('HQ', 'THC', 'Terminal handling'), ('HQ', 'SEAL', 'Seal fee')");
		Db.Exec("Work", "DELETE FROM SystemParam");
		// type is char(4): SQL Server keeps 'IDP' as 'IDP ', as the screen's SQL writes it.
		Db.Exec("Work", "INSERT INTO SystemParam (type, Code, Description) VALUES ('IDP ', 'MYPKG', 'PKG'), ('EDP', 'MYPEN', 'PEN')");
	}

	static UltraGridRow AddLine(frmTemplateChgr frm, UltraGrid ug, string salesCode)
	{
		Ui.Click(frm, "butAdd");
		// The new line is taken to be the grid's last row, so this relies on butAdd appending it.
		UltraGridRow row = ug.Rows[ug.Rows.Count - 1];
		CellList.Pick(ug, row.Cells["sales_code"], Ui.Find<UltraDropDown>(frm, "uddSales"), "code", salesCode);
		return row;
	}

	[Fact]
	public void ChargeLinesWithAPortRangeDetailAreSavedReopenedAndRemoved()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Charge Templates");
			frmTemplateChgr frm = Ui.Open<frmTemplateChgr>();
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			Assert.Equal("GEN", Ui.Find<ComboBox>(frm, "cbGroup").Text);

			UltraGridRow doc = AddLine(frm, ug, "DOC");
			Assert.Equal("Documentation", doc.Cells["sales_descr"].Value);
			doc.Cells["type"].Value = "F";
			doc.Cells["cont20"].Value = 50m;
			doc.Cells["cont40"].Value = 80m;
			doc.Cells["cont45"].Value = 90m;

			UltraGridRow thc = AddLine(frm, ug, "THC");
			thc.Cells["type"].Value = "I";
			thc.Cells["cont20"].Value = 100m;
			// The port cell is filled by description, and PKG is both the shown text and the
			// stored value.
			CellList.Pick(ug, thc.Cells["port"], Ui.Find<UltraDropDown>(frm, "uddPort"), "descr", "PKG");
			Assert.Equal("PKG", thc.Cells["port"].Value);

			CellList.RightClick(ug, thc);
			// With THC already at PKG, Add Charge Detail adds a child range row under it.
			ug.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Add Charge Detail").PerformClick();
			UltraGridRow range = thc.ChildBands[0].Rows[0];
			Ui.ClickRow(ug, range);
			// The range runs from 1 to 5 with its own cont20 of 70, and is saved to
			// Inv_Template_Dtl against THC.
			range.Cells["frmNo"].Value = 1;
			range.Cells["toNo"].Value = 5;
			range.Cells["cont20"].Value = 70m;

			Ui.Click(frm, "butSave");
			Assert.Contains("saved", Ui.LastMessage, System.StringComparison.OrdinalIgnoreCase);
			frm.Close();
		});
		var lines = Db.Query("Finance", "SELECT sales_code, sales_descr, type, cont20, cont40, cont45, port FROM Inv_Template_charge WHERE code = 'GEN' ORDER BY sales_code");
		Assert.Equal(new[] { "DOC", "THC" }, lines.Rows.Cast<DataRow>().Select(r => r["sales_code"].ToString()));
		Assert.Equal("F", lines.Rows[0]["type"]);
		Assert.Equal(80m, lines.Rows[0]["cont40"]);
		// DOC had no port chosen and is stored with an empty port.
		Assert.Equal("", lines.Rows[0]["port"]);
		Assert.Equal("PKG", lines.Rows[1]["port"]);
		var detail = Db.Query("Finance", "SELECT sales_code, frmNo, toNo, cont20 FROM Inv_Template_Dtl WHERE code = 'GEN'");
		Assert.Single(detail.Rows);
		Assert.Equal("THC", detail.Rows[0]["sales_code"]);
		Assert.Equal(5, detail.Rows[0]["toNo"]);
		Assert.Equal(70m, detail.Rows[0]["cont20"]);

		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Charge Templates");
			frmTemplateChgr frm = Ui.Open<frmTemplateChgr>();
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			Assert.Equal(2, ug.Rows.Count);
			UltraGridRow thc = ug.Rows.Cast<UltraGridRow>().Single(r => r.Cells["sales_code"].Value.ToString() == "THC");
			Assert.Equal(1, thc.ChildBands[0].Rows.Count);
			Assert.Equal(1, thc.ChildBands[0].Rows[0].Cells["frmNo"].Value);

			Ui.ClickRow(ug, thc);
			// Removing THC also drops its detail row, as the empty Inv_Template_Dtl after the save
			// shows.
			thc.Selected = true;
			Ui.Click(frm, "butRemove");
			Assert.Single(ug.Rows);
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal("DOC", Db.Query("Finance", "SELECT sales_code FROM Inv_Template_charge").Rows.Cast<DataRow>().Single()[0]);
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Inv_Template_Dtl").Rows.Count);
	}

	[Fact]
	public void APortIsRequiredExactlyForSalesCodesInAPortRangeALineIsUniqueAndADetailNeedsAPort()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Charge Templates");
			frmTemplateChgr frm = Ui.Open<frmTemplateChgr>();
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			UltraGridRow thc = AddLine(frm, ug, "THC");
			thc.Cells["type"].Value = "I";

			CellList.RightClick(ug, thc);
			// Without a port on THC, the first menu item refuses to add a detail and no child row
			// appears.
			ug.ContextMenu.MenuItems[0].PerformClick();
			Assert.Equal("Error Port: Please Choose the port . ", Ui.LastMessage);
			Assert.Equal(0, thc.ChildBands[0].Rows.Count);

			Ui.Click(frm, "butSave");
			// The save is refused for THC without a port, before anything is written.
			Assert.Equal(": Must have a port for this sales code [THC].", Ui.LastMessage);

			CellList.Pick(ug, thc.Cells["port"], Ui.Find<UltraDropDown>(frm, "uddPort"), "descr", "PKG");
			UltraGridRow doc = AddLine(frm, ug, "DOC");
			CellList.Pick(ug, doc.Cells["port"], Ui.Find<UltraDropDown>(frm, "uddPort"), "descr", "PEN");
			Ui.Click(frm, "butSave");
			// DOC with port PEN is refused the other way round.
			Assert.Equal(": Cannot have port for this sales code [DOC].", Ui.LastMessage);

			doc.Cells["port"].Value = "";
			// Clearing DOC's port and adding a second DOC line leads to the duplicate message, and
			// after all these refusals the table is still empty.
			AddLine(frm, ug, "DOC");
			Ui.Click(frm, "butSave");
			Assert.Equal("Record Exists: Sales Code :DOC already exists.", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Inv_Template_charge").Rows.Count);
	}

	[Fact]
	public void ThePortListOffersTheImportAndExportPortsWhateverTrailingBlanksTheirTypeHas()
	{
		Arrange();
		// Here the trailing blank is on EDP instead of IDP, the reverse of Arrange, yet both ports
		// must still be offered.
		Db.Exec("Work", "DELETE FROM SystemParam; INSERT INTO SystemParam (type, Code, Description) VALUES ('IDP', 'MYPKG', 'PKG'), ('EDP ', 'MYPEN', 'PEN')");
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Charge Templates");
			frmTemplateChgr frm = Ui.Open<frmTemplateChgr>();
			UltraDropDown ports = Ui.Find<UltraDropDown>(frm, "uddPort");
			// Sorting makes the check independent of the list's order.
			Assert.Equal(new[] { "PEN", "PKG" }, ports.Rows.Cast<UltraGridRow>().Select(r => r.Cells["descr"].Value.ToString()).OrderBy(d => d));
			frm.Close();
		});
	}
	[Fact]
	public void ARemovedLineStaysRemovedAfterADetailIsAddedAndARenamedLineTakesItsDetailsAlong()
	{
		Arrange();
		// The test starts from two saved lines: DOC without a port and THC at PKG.
		Db.Exec("Finance", "INSERT INTO Inv_Template_charge (code, sales_code, sales_descr, type, cont20, port) VALUES ('GEN', 'DOC', 'Documentation', 'F', 50, ''), ('GEN', 'THC', 'Terminal handling', 'I', 100, 'PKG')");
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Charge Templates");
			frmTemplateChgr frm = Ui.Open<frmTemplateChgr>();
			UltraGrid ug = Ui.Find<UltraGrid>(frm, "ug");
			UltraGridRow doc = CodeScreens.Row(ug, "sales_code", "DOC");
			Ui.ClickRow(ug, doc);
			doc.Selected = true;
			// DOC is removed before the detail is added, and the save below must still delete it.
			Ui.Click(frm, "butRemove");
			UltraGridRow thc = CodeScreens.Row(ug, "sales_code", "THC");
			CellList.RightClick(ug, thc);
			ug.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Add Charge Detail").PerformClick();
			thc.ChildBands[0].Rows[0].Cells["frmNo"].Value = 1;
			thc.ChildBands[0].Rows[0].Cells["toNo"].Value = 5;
			Ui.Click(frm, "butSave");
			Assert.Equal("THC", Db.Query("Finance", "SELECT sales_code FROM Inv_Template_charge").Rows.Cast<DataRow>().Single()[0]);

			// THC's port is cleared before the rename, since SEAL may not have a port.
			thc.Cells["port"].Value = "";
			CellList.Pick(ug, thc.Cells["sales_code"], Ui.Find<UltraDropDown>(frm, "uddSales"), "code", "SEAL");
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal("SEAL", Db.Query("Finance", "SELECT sales_code FROM Inv_Template_charge").Rows.Cast<DataRow>().Single()[0]);
		// The detail row added under THC now also carries SEAL.
		Assert.Equal("SEAL", Db.Query("Finance", "SELECT sales_code FROM Inv_Template_Dtl").Rows.Cast<DataRow>().Single()[0]);
	}
}
