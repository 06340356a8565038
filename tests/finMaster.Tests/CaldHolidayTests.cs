/*
 * Drives the holiday calendar screen from its menu entry and checks two things: what its grid
 * lists, and what the Finance catalog's CaldHoliday table holds afterwards. Each test first
 * empties that table and seeds its own rows, so the tests depend on no order. Edits are typed into
 * grid cells through Type. Rows are read back as date-and-description strings by Listed, and from
 * the table, with the year in front, by Stored.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class CaldHolidayTests
{
	/// <summary>Types the text into the cell of the grid, as a user does, and leaves the cell.</summary>
	static void Type(UltraGrid grid, UltraGridRow row, string column, string text)
	{
		// Typing goes through the grid's first DataGridView child. The cell is made active, edited
		// with its text selected, given the new text and committed by EndEdit, so the screen sees
		// an ended edit rather than a value set directly.
		DataGridView pane = grid.Controls.OfType<DataGridView>().First();
		grid.ActiveCell = row.Cells[column];
		pane.BeginEdit(true);
		pane.EditingControl.Text = text;
		pane.EndEdit();
	}

	static string[] Listed(UltraGrid grid)
	{
		// Rows come out in grid order, so comparing arrays checks the sorting too; a row dated
		// 2030-05-01 with description Labour Day reads '2030-05-01 Labour Day'.
		return grid.Rows.Cast<UltraGridRow>().Select(r => Convert.ToDateTime(r.Cells["T_Date"].Value).ToString("yyyy-MM-dd") + " " + r.Cells["T_Desc"].Value).ToArray();
	}

	static string[] Stored()
	{
		return Db.Query("Finance", "SELECT T_Year, T_Date, T_Desc FROM CaldHoliday ORDER BY T_Date").Rows.Cast<DataRow>()
			.Select(r => r["T_Year"] + " " + Convert.ToDateTime(r["T_Date"]).ToString("yyyy-MM-dd") + " " + r["T_Desc"]).ToArray();
	}

	[Fact]
	public void HolidaysOfAYearAreAddedListedByDateEditedDeletedAndSearched()
	{
		Db.Exec("Finance", "DELETE FROM CaldHoliday");
		Db.Exec("Finance", "INSERT INTO CaldHoliday (T_Year, T_Date, T_Desc) VALUES ('2029', @p0, 'Christmas')", new DateTime(2029, 12, 25));
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "Holiday Calendar");
			frmCaldHoliday frm = Ui.Open<frmCaldHoliday>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugCaldHoliday");
			Ui.Click(frm, "butNew");
			// The later date is typed first, so the reopened list's order shows that the grid is
			// sorted by date rather than by entry.
			Type(grid, grid.ActiveRow, "T_Date", "2030-05-01");
			Type(grid, grid.ActiveRow, "T_Desc", "Labour Day");
			Ui.Click(frm, "butNew");
			Type(grid, grid.ActiveRow, "T_Date", "2030-01-01");
			Type(grid, grid.ActiveRow, "T_Desc", "New Year");
			Ui.Click(frm, "butSave");
			Assert.Equal("Information: Record successfully saved", Ui.LastMessage);
			frm.Close();

			Ui.Menu("Settings", "Holiday Calendar");
			frm = Ui.Open<frmCaldHoliday>();
			grid = Ui.Find<UltraGrid>(frm, "ugCaldHoliday");
			Assert.Equal(new[] { "2029-12-25 Christmas", "2030-01-01 New Year", "2030-05-01 Labour Day" }, Listed(grid));
			Assert.Equal(new object[] { "2029", "2030" }, Ui.Find<ComboBox>(frm, "cbxYear").Items.Cast<object>().ToArray());

			// Editing row 2 and marking row 1 for deletion before a single Save checks that one
			// save commits both changes.
			Ui.ClickRow(grid, grid.Rows[2]);
			Type(grid, grid.Rows[2], "T_Desc", "May Day");
			Ui.ClickRow(grid, grid.Rows[1]);
			Ui.Click(frm, "butDelete");
			Ui.Click(frm, "butSave");
			Assert.Equal(new[] { "2029-12-25 Christmas", "2030-05-01 May Day" }, Listed(grid));

			Ui.Find<ComboBox>(frm, "cbxYear").Text = "2030";
			Ui.Click(frm, "butSearch");
			Assert.Equal(new[] { "2030-05-01 May Day" }, Listed(grid));
			Assert.Equal("1", Ui.Find<Label>(frm, "lblTotalRec").Text);
			frm.Close();
		});
		Assert.Equal(new[] { "2029 2029-12-25 Christmas", "2030 2030-05-01 May Day" }, Stored());
	}

	[Fact]
	public void NewSkipsDatesThatAreHolidaysSaveTakesTheYearFromTheDateAndDeleteNeedsARow()
	{
		// Each seeded row takes T_Year from its own date, so on 31 December the second row falls
		// in the next year.
		DateTime today = DateTime.Today;
		Db.Exec("Finance", "DELETE FROM CaldHoliday");
		Db.Exec("Finance", "INSERT INTO CaldHoliday (T_Year, T_Date, T_Desc) VALUES (@p0, @p1, 'One'), (@p2, @p3, 'Two')",
			today.Year.ToString(), today, today.AddDays(1).Year.ToString(), today.AddDays(1));
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "Holiday Calendar");
			frmCaldHoliday frm = Ui.Open<frmCaldHoliday>();
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugCaldHoliday");
			Ui.Click(frm, "butDelete");
			Assert.Contains("Please select a row of record to delete", Ui.LastMessage);
			Assert.Equal(2, grid.Rows.Count);

			Ui.Click(frm, "butNew");
			// Today and tomorrow are already holidays, so New proposes the day after them: seeded
			// on 10 June, the new row starts at 12 June.
			Assert.Equal(today.AddDays(2), grid.ActiveRow.Cells["T_Date"].Value);
			Type(grid, grid.ActiveRow, "T_Date", "2031-03-03");
			Type(grid, grid.ActiveRow, "T_Desc", "Moved");
			Ui.Click(frm, "butSave");

			Ui.Click(frm, "butNew");
			Type(grid, grid.ActiveRow, "T_Date", "2031-03-03");
			Type(grid, grid.ActiveRow, "T_Desc", "Twice");
			Ui.Click(frm, "butSave");
			// A second row on a date already saved is refused with a message beginning 'Update
			// CaldHoliday'; moving the same row to 2031-03-04 lets it save.
			Assert.StartsWith("Update CaldHoliday", Ui.LastMessage);
			Type(grid, grid.ActiveRow, "T_Date", "2031-03-04");
			Ui.Click(frm, "butSave");
			Assert.Equal("Information: Record successfully saved", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal("2031", Db.Query("Finance", "SELECT T_Year FROM CaldHoliday WHERE T_Desc = 'Moved'").Rows[0][0]);
		// Four rows remain: the two seeded ones, Moved and Twice.
		Assert.Equal(4, Db.Query("Finance", "SELECT * FROM CaldHoliday").Rows.Count);
	}
}
