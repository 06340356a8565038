/*
 * Tests the financial period screen, opened from the menu: a year header is typed, its periods are
 * generated with butPeriod, everything is saved, and the Financial, Period, UnclosedAudit and GL
 * header tables are read back. The form returned by OpenScreen stays open across several Ui.Run
 * calls and lookup picks, so each step acts on the same screen state. Clean empties every table
 * the tests read or that can block a delete, so each test starts with no years and no GL
 * documents.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMaster;
using Xunit;

public class FinancialPeriodTests
{
	/// <summary>
	/// The current year, so every date the tests type and compare moves with today, as the audit
	/// date does.
	/// </summary>
	static readonly int Year = DateTime.Today.Year;

	static void Clean()
	{
		Db.Exec("Finance", "DELETE FROM Financial; DELETE FROM Period; DELETE FROM UnclosedAudit; DELETE FROM GLHdr; DELETE FROM HGLHdr");
	}

	/// <summary>Opens the screen from the menu, as a user does.</summary>
	static frmFinancialPeriod OpenScreen()
	{
		frmFinancialPeriod frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Periods", "Financial Periods");
			frm = Ui.Open<frmFinancialPeriod>();
		});
		return frm;
	}

	/// <summary>Types a new year's header, generates its periods and saves it.</summary>
	static void AddYear(frmFinancialPeriod frm, string code, string descr, int year, string periods, DateTime start)
	{
		Ui.Click(frm, "butNew");
		Ui.Find<TextBox>(frm, "txtCode").Text = code;
		Ui.Find<TextBox>(frm, "txtCodeDesc").Text = descr;
		ComboBox cboYear = Ui.Find<ComboBox>(frm, "cboYear");
		// FindStringExact returns -1 when the year is not listed, which leaves no year selected.
		cboYear.SelectedIndex = cboYear.FindStringExact(year.ToString());
		ComboBox cboPeriod = Ui.Find<ComboBox>(frm, "cboPeriod");
		cboPeriod.SelectedIndex = cboPeriod.FindStringExact(periods);
		Ui.Find<DateTimePicker>(frm, "dtpFrom").Value = start;
		Ui.Click(frm, "butPeriod");
		Ui.Click(frm, "butSave");
	}

	/// <summary>Ticks or unticks the closed box of a grid row with a mouse click on it, as a user does.</summary>
	static void ToggleClosed(UltraGrid grid, int row)
	{
		// The grid's first child DataGridView is the pane drawn on screen; the click lands on the
		// centre of the Closed Period? cell through the protected mouse handlers, called by
		// reflection in the order a real click raises them. Row is zero-based, so row 2 is period
		// 3.
		DataGridView pane = grid.Controls.OfType<DataGridView>().First();
		int col = pane.Columns.Cast<DataGridViewColumn>().First(c => c.HeaderText == "Closed Period?").Index;
		System.Drawing.Rectangle r = pane.GetCellDisplayRectangle(col, row, false);
		var at = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
		foreach (string m in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
			typeof(DataGridView).GetMethod(m, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(pane, new object[] { at });
	}

	static DataTable Periods(string code)
	{
		return Db.Query("Finance", "SELECT period, std_date, end_date, closed_GL FROM Period WHERE branch = 'HQ' AND f_code = @p0 ORDER BY period", code);
	}

	[Fact]
	public void AYearOf12AndOneOf13PeriodsAreGeneratedSavedAndReopenedThroughTheLookup()
	{
		Clean();
		frmFinancialPeriod frm = OpenScreen();
		Ui.Run(() =>
		{
			// Maximized in the main window, its buttons stay inside it.
			Assert.True(Ui.Find<GroupBox>(frm, "groupBox2").Right <= frm.ClientSize.Width);
			AddYear(frm, "FY1", "Calendar year", Year, "12", new DateTime(Year, 1, 1));
			Assert.Equal(12, Ui.Find<UltraGrid>(frm, "ultraGrid1").Rows.Count);
			AddYear(frm, "FY2", "Four-weekly year", Year + 1, "13", new DateTime(Year + 1, 1, 1));
			Assert.Equal(13, Ui.Find<UltraGrid>(frm, "ultraGrid1").Rows.Count);
		});

		DataRow fy1 = Db.Query("Finance", "SELECT * FROM Financial WHERE branch = 'HQ' AND code = 'FY1'").Rows[0];
		Assert.Equal("Calendar year", fy1["descr"]);
		Assert.Equal(new DateTime(Year, 1, 1), fy1["std_date"]);
		Assert.Equal(new DateTime(Year, 12, 31), fy1["end_date"]);
		Assert.Equal(Year.ToString(), fy1["year1"]);
		DataTable p12 = Periods("FY1");
		Assert.Equal(12, p12.Rows.Count);
		// Twelve periods from 1 January are calendar months: index 2 runs from 1 to 31 March and
		// index 11 ends on 31 December.
		Assert.Equal(new DateTime(Year, 3, 1), p12.Rows[2]["std_date"]);
		Assert.Equal(new DateTime(Year, 3, 31), p12.Rows[2]["end_date"]);
		Assert.Equal(new DateTime(Year, 12, 31), p12.Rows[11]["end_date"]);
		DataTable p13 = Periods("FY2");
		Assert.Equal(13, p13.Rows.Count);
		// Thirteen periods are 28 days each: the second starts on 29 January, and the last ends 13
		// × 28 − 1 = 363 days after 1 January.
		Assert.Equal(new DateTime(Year + 1, 1, 29), p13.Rows[1]["std_date"]);
		Assert.Equal(new DateTime(Year + 1, 1, 1).AddDays(13 * 28 - 1), p13.Rows[12]["end_date"]);
		Assert.Equal((short)13, Convert.ToInt16(Db.Query("Finance", "SELECT period FROM Financial WHERE code = 'FY2'").Rows[0][0]));

		// Closing and reopening the screen makes the lookup load FY1 from the database rather than
		// from the form's memory.
		Ui.Run(() => frm.Close());
		frm = OpenScreen();
		CodeScreens.Pick(frm, "butCode", "FY1");
		Ui.Run(() =>
		{
			Assert.Equal("Calendar year", Ui.Find<TextBox>(frm, "txtCodeDesc").Text);
			Assert.Equal("12", Ui.Find<ComboBox>(frm, "cboPeriod").Text);
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ultraGrid1");
			Assert.Equal(12, grid.Rows.Count);
			Assert.Equal(new DateTime(Year, 12, 1), grid.Rows[11].Cells["std_date"].Value);
			frm.Close();
		});
	}

	[Fact]
	public void ReopeningAClosedPeriodIsWrittenToTheAuditWithTheUser()
	{
		Clean();
		frmFinancialPeriod frm = OpenScreen();
		Ui.Run(() => AddYear(frm, "FY1", "Calendar year", Year, "12", new DateTime(Year, 1, 1)));

		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ultraGrid1");
			ToggleClosed(grid, 2);
			// The first click ticks the box; saving it sets closed_GL and, as the next assertions
			// show, writes no audit row.
			Assert.Equal("Close", grid.Rows[2].Cells["open/close"].Value);
			Ui.Click(frm, "butSave");
		});
		Assert.Equal(true, Periods("FY1").Rows[2]["closed_GL"]);
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM UnclosedAudit").Rows.Count);

		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ultraGrid1");
			// The second click on the same row unticks it; only this reopening leaves a row in
			// UnclosedAudit, with period 3, the session user and today.
			ToggleClosed(grid, 2);
			Assert.Equal("Open", grid.Rows[2].Cells["open/close"].Value);
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal(false, Periods("FY1").Rows[2]["closed_GL"]);
		DataRow audit = Db.Query("Finance", "SELECT * FROM UnclosedAudit").Rows.Cast<DataRow>().Single();
		Assert.Equal("FY1", audit["f_code"]);
		Assert.Equal(3, Convert.ToInt32(audit["period"]));
		Assert.Equal(Profile.pUser, audit["unclosed_by"]);
		Assert.Equal(DateTime.Today, audit["unclosed_date"]);
	}

	[Fact]
	public void AYearIsDeletedUnlessAGLDocumentIsDatedInsideIt()
	{
		Clean();
		frmFinancialPeriod frm = OpenScreen();
		Ui.Run(() =>
		{
			AddYear(frm, "FY1", "Calendar year", Year, "12", new DateTime(Year, 1, 1));
			AddYear(frm, "FY2", "Next year", Year + 1, "12", new DateTime(Year + 1, 1, 1));
		});
		// A current document of the second year, and a history document of the first year
		// whose document date alone falls inside it.
		Db.Exec("Finance", "INSERT INTO GLHdr (branch, doc_no, trx_date, doc_date) VALUES ('HQ', 'JV1', @p0, @p0)", new DateTime(Year + 1, 6, 15));
		// trx_date lies in the year before FY1 while doc_date is FY1's last day, so a refusal for
		// FY1 can only come from the document date.
		Db.Exec("Finance", "INSERT INTO HGLHdr (branch, doc_no, trx_date, doc_date) VALUES ('HQ', 'JV0', @p0, @p1)", new DateTime(Year - 1, 12, 31), new DateTime(Year, 12, 31));

		Ui.Run(() =>
		{
			// After the two saves the screen still shows FY2, so this delete targets FY2 and is
			// refused because of JV1.
			Ui.Click(frm, "butDelete");
			Assert.Contains("can not delete", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal(12, Periods("FY2").Rows.Count);

		frm = OpenScreen();
		CodeScreens.Pick(frm, "butCode", "FY1");
		Ui.Run(() =>
		{
			Ui.Click(frm, "butDelete");
			Assert.Contains("can not delete", Ui.LastMessage);
		});
		// With the history document gone, nothing is dated inside FY1, and the same delete goes
		// through, removing FY1's header and periods but not FY2.
		Db.Exec("Finance", "DELETE FROM HGLHdr");
		Ui.Run(() =>
		{
			Ui.Click(frm, "butDelete");
			Assert.Contains("successfully Deleted", Ui.LastMessage);
			Assert.Equal(0, Ui.Find<UltraGrid>(frm, "ultraGrid1").Rows.Count);
			frm.Close();
		});
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Financial WHERE code = 'FY1'").Rows.Count);
		Assert.Equal(0, Periods("FY1").Rows.Count);
		Assert.Equal(1, Db.Query("Finance", "SELECT * FROM Financial WHERE code = 'FY2'").Rows.Count);
	}

	[Fact]
	public void AYearIsNotSavedWithoutACodeOrADescription()
	{
		Clean();
		frmFinancialPeriod frm = OpenScreen();
		Ui.Run(() =>
		{
			// Each refused save leaves both tables empty, as checked after the form closes.
			AddYear(frm, "", "Calendar year", Year, "12", new DateTime(Year, 1, 1));
			Assert.Contains("Code is mandatory", Ui.LastMessage);
			AddYear(frm, "FY1", "", Year, "12", new DateTime(Year, 1, 1));
			Assert.Contains("Description is mandatory", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Financial").Rows.Count);
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Period").Rows.Count);
	}
}
