/*
 * Drives the draft bill template screen through the Ui helpers on the program's UI thread, as a
 * user would with clicks, F4 and Enter. Each test checks both the grid's lines and the HQ rows of
 * DraftBillTemplate. Every test first empties the sale codes and the template and seeds its own
 * codes, so no test depends on another's state. Lines and Stored render a line the same way,
 * "line_no code description", so the screen and the table are compared against the same expected
 * arrays.
 */
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class DraftBillTempTests
{
	/// <summary>
	/// A mouse click on a button: the focus moves to it (the grid leaves its row, which commits it), then it clicks.
	/// </summary>
	static void Press(Form frm, string name)
	{
		Button button = Ui.Find<Button>(frm, name);
		button.Focus();
		button.PerformClick();
	}

	static void Key(Control pane, Keys key)
	{
		// Calls the control's non-public ProcessDialogKey through reflection, so the key is
		// handled as if typed, without a real keyboard; its return value is dropped.
		pane.GetType().GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { key });
	}

	/// <summary>Opens the code cell's list of the row with F4, moves to the code and takes it with Enter.</summary>
	static void PickCode(Form frm, UltraGrid grid, UltraGridRow row, string code)
	{
		grid.ActiveCell = row.Cells["sales_code"];
		// F4 goes to the first DataGridView inside the grid, which opens the list of the code cell
		// made active just above.
		Key(grid.Controls.OfType<DataGridView>().First(), Keys.F4);
		DataGridView list = Ui.Find<UltraDropDown>(frm, "ultraDropDown1").Controls.OfType<DataGridView>().First();
		// Single finds the row whose bound "code" equals the wanted code, and throws if the code
		// is missing from the list or listed twice.
		int i = Enumerable.Range(0, list.Rows.Count).Single(n => ((DataRowView)list.Rows[n].DataBoundItem)["code"].ToString() == code);
		// A DataGridView takes only a visible cell as its current cell, so the first visible cell
		// of that row is used.
		list.CurrentCell = list.Rows[i].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		Key(list, Keys.Enter);
	}

	static string[] Lines(UltraGrid grid)
	{
		// Each row becomes, for example, "1 HAUL Haulage", the same format Stored gives.
		return grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["line_no"].Value + " " + r.Cells["sales_code"].Value + " " + r.Cells["sales_descr"].Value).ToArray();
	}

	static string[] Stored()
	{
		// Only branch HQ, sorted by line_no, so the array order is the saved line order.
		return Db.Query("Finance", "SELECT line_no, sales_code, sales_descr FROM DraftBillTemplate WHERE branch = 'HQ' ORDER BY line_no").Rows.Cast<DataRow>()
			.Select(r => r[0] + " " + r[1] + " " + r[2]).ToArray();
	}

	static void ArrangeSaleCodes()
	{
		Db.Exec("Finance", "DELETE FROM SaleCode; DELETE FROM DraftBillTemplate");
		// The KL code shows that the code list is limited to the HQ branch, which the second test
		// checks.
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr) VALUES ('HQ', 'HAUL', 'Haulage'), ('HQ', 'LOLO', 'Lift on lift off'), " +
			"('HQ', 'STOR', 'Storage'), ('HQ', 'WASH', 'Container wash'), ('KL', 'KLONLY', 'Other branch')");
	}

	[Fact]
	public void LinesAreAddedReorderedSavedReopenedInsertedAndDeleted()
	{
		ArrangeSaleCodes();
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "Draft Bill Template");
			frmDraftBillTemp frm = Ui.Open<frmDraftBillTemp>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugDraftTemp");
			foreach (string code in new[] { "HAUL", "LOLO", "STOR" })
			{
				Press(frm, "butNew");
				PickCode(frm, grid, grid.Rows[grid.Rows.Count - 1], code);
			}
			Ui.ClickRow(grid, grid.Rows[2]);
			Press(frm, "butUp");
			Assert.Equal(new[] { "1 HAUL Haulage", "2 STOR Storage", "3 LOLO Lift on lift off" }, Lines(grid));
			Press(frm, "butSave");
			Assert.Equal("Information: Record successfully saved", Ui.LastMessage);
			frm.Close();

			// Reopening from the menu shows that the order comes back from the table, not from the
			// old grid.
			Ui.Menu("Settings", "Draft Bill Template");
			frm = Ui.Open<frmDraftBillTemp>();
			grid = Ui.Find<UltraGrid>(frm, "ugDraftTemp");
			Assert.Equal(new[] { "1 HAUL Haulage", "2 STOR Storage", "3 LOLO Lift on lift off" }, Lines(grid));

			Ui.ClickRow(grid, grid.Rows[1]);
			Press(frm, "butInsert");
			PickCode(frm, grid, grid.Rows[1], "WASH");
			Press(frm, "butSave");
			Assert.Equal(new[] { "1 HAUL Haulage", "2 WASH Container wash", "3 STOR Storage", "4 LOLO Lift on lift off" }, Stored());

			Ui.ClickRow(grid, grid.Rows[2]);
			Press(frm, "butDelete");
			// After a delete the grid shows the lines in the order of its table, renumbered.
			Assert.Equal(new[] { "1 HAUL Haulage", "2 WASH Container wash", "3 LOLO Lift on lift off" }, Lines(grid).OrderBy(l => l).ToArray());
			frm.Close();
		});
		// No Save follows the delete, so this shows that the delete writes to the table by itself.
		Assert.Equal(new[] { "1 HAUL Haulage", "2 WASH Container wash", "3 LOLO Lift on lift off" }, Stored());
	}

	[Fact]
	public void ALineNeedsACodeToBeSavedEndLinesStayAndDeleteAsksFirst()
	{
		ArrangeSaleCodes();
		Db.Exec("Finance", "INSERT INTO DraftBillTemplate (branch, line_no, sales_code, sales_descr) VALUES ('HQ', 1, 'HAUL', 'Haulage'), ('HQ', 2, 'LOLO', 'Lift on lift off')");
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "Draft Bill Template");
			frmDraftBillTemp frm = Ui.Open<frmDraftBillTemp>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugDraftTemp");
			// Only the four HQ codes appear, in code order; KLONLY from the KL branch is absent.
			Assert.Equal(new[] { "HAUL", "LOLO", "STOR", "WASH" }, Ui.Find<UltraDropDown>(frm, "ultraDropDown1").Rows.Cast<UltraGridRow>().Select(r => r.Cells["code"].Value).ToArray());

			// Up on the first line and Down on the last line change nothing.
			Ui.ClickRow(grid, grid.Rows[0]);
			Press(frm, "butUp");
			Ui.ClickRow(grid, grid.Rows[1]);
			Press(frm, "butDown");
			Assert.Equal(new[] { "1 HAUL Haulage", "2 LOLO Lift on lift off" }, Lines(grid));

			Ui.ClickRow(grid, grid.Rows[0]);
			// The delete confirmation is answered No, so both lines stay; boxes without a queued
			// answer get OK or Yes.
			Ui.Answer("No");
			Press(frm, "butDelete");
			Assert.Equal(2, grid.Rows.Count);

			Press(frm, "butNew");
			// While the new line has no code, New stays disabled.
			Assert.False(Ui.Find<Button>(frm, "butNew").Enabled);
			Press(frm, "butSave");
			// The blank line is refused but stays in the grid, and the check after the Run shows
			// nothing reached the table.
			Assert.Equal("Invalid Entry: Invalid Code...", Ui.LastMessage);
			Assert.Equal(3, grid.Rows.Count);
			frm.Close();
		});
		Assert.Equal(new[] { "1 HAUL Haulage", "2 LOLO Lift on lift off" }, Stored());
	}

	[Fact]
	public void DeleteAfterASaveThatAddedLinesNumbersTheRestFromOne()
	{
		ArrangeSaleCodes();
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "Draft Bill Template");
			frmDraftBillTemp frm = Ui.Open<frmDraftBillTemp>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugDraftTemp");
			foreach (string code in new[] { "HAUL", "LOLO", "STOR", "WASH" })
			{
				Press(frm, "butNew");
				PickCode(frm, grid, grid.Rows[grid.Rows.Count - 1], code);
			}
			Press(frm, "butSave");
			// Row index 1 is LOLO; deleting it renumbers STOR and WASH to 2 and 3.
			Ui.ClickRow(grid, grid.Rows[1]);
			Press(frm, "butDelete");
			Assert.Equal(new[] { "1 HAUL Haulage", "2 STOR Storage", "3 WASH Container wash" }, Lines(grid).OrderBy(l => l).ToArray());
			Assert.EndsWith("Delete the selected record?", Ui.LastMessage);
			// After a delete the grid order follows its table, so the row is found by its number,
			// 1, rather than by its position.
			Ui.ClickRow(grid, grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["line_no"].Value.Equals(1)));
			Press(frm, "butDelete");
			frm.Close();
		});
		// With HAUL gone as well, the two lines left are stored renumbered from 1.
		Assert.Equal(new[] { "1 STOR Storage", "2 WASH Container wash" }, Stored());
	}
}
