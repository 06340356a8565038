/*
 * Drives the chart template screen from the menu under a three-segment GL code format and checks
 * what it writes to Fin_Table. The first test adds two codes on each segment tab through New and
 * Save, edits one through its grid row, and then saves an existing code as if new, which
 * overwrites its description instead of adding a row. The second test inserts a code behind the
 * open screen and checks that the screen's save then fails with its error message while the stored
 * row keeps its description.
 */
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class ChartTemplateTests
{
	[Fact]
	public void SegmentCodesOfAThreeSegmentFormatAreAddedAndEditedAndAnExistingCodeIsNotAddedTwice()
	{
		Db.Exec("Finance", "DELETE FROM Fin_Table");
		// Three segments of 3, 2 and 4 digits, which is why the CS, DP and AC tabs are all shown
		// and why the codes typed below have those lengths, such as 100, 10 and 1000.
		FinancialSetting.GLCodeFormat = "###-##-####";
		Ui.Run(() =>
		{
			Ui.Menu("Chart", "Chart Template");
			frmChartTemplate frm = Ui.Open<frmChartTemplate>();
			UltraTabControl tabs = Ui.Find<UltraTabControl>(frm, "uTabSetting");
			UltraMaskedEdit code = Ui.Find<UltraMaskedEdit>(frm, "umeCode");
			TextBox descr = Ui.Find<TextBox>(frm, "txtDescr");
			Assert.True(tabs.Tabs["CS"].Visible && tabs.Tabs["DP"].Visible && tabs.Tabs["AC"].Visible);

			var segments = new[]
			{
				new { tab = "CS", grid = "ugCost", codes = new[] { "100", "200" }, descrs = new[] { "Head office", "Branch" } },
				new { tab = "DP", grid = "ugDept", codes = new[] { "10", "20" }, descrs = new[] { "Sales", "Operations" } },
				new { tab = "AC", grid = "ugAct", codes = new[] { "1000", "2000" }, descrs = new[] { "Revenue", "Expenses" } },
			};
			foreach (var s in segments)
			{
				tabs.SelectedTab = tabs.Tabs[s.tab];
				for (int i = 0; i < 2; i++)
				{
					Ui.Click(frm, "butNew");
					code.Value = s.codes[i];
					descr.Text = s.descrs[i];
					Ui.Click(frm, "butSave");
					Assert.Equal("Save: Record saved.", Ui.LastMessage);
				}
				Assert.Equal(2, Ui.Find<UltraGrid>(frm, s.grid).Rows.Count);
			}

			tabs.SelectedTab = tabs.Tabs["CS"];
			UltraGrid cost = Ui.Find<UltraGrid>(frm, "ugCost");
			Ui.ClickRow(cost, cost.Rows.Cast<UltraGridRow>().First(r => r.Cells["code"].Value.ToString() == "200"));
			Assert.Equal("200", code.Value);
			Assert.Equal("Branch", descr.Text);
			descr.Text = "Branch office";
			Ui.Click(frm, "butSave");

			// New with code 100, which is already stored, still ends with two grid rows and with
			// Main office in the table, so this save replaces the description.
			Ui.Click(frm, "butNew");
			code.Value = "100";
			descr.Text = "Main office";
			Ui.Click(frm, "butSave");
			Assert.Equal(2, cost.Rows.Count);
			frm.Close();
		});
		// Categories CAA, CAC and CAD hold the AC, CS and DP codes; ordering by category and then
		// code fixes the order of the expected array.
		var rows = Db.Query("Finance", "SELECT Category, Code, Descr FROM Fin_Table ORDER BY Category, Code").Rows.Cast<System.Data.DataRow>()
			.Select(r => r["Category"] + " " + r["Code"] + " " + r["Descr"]).ToArray();
		Assert.Equal(new[] { "CAA 1000 Revenue", "CAA 2000 Expenses", "CAC 100 Main office", "CAC 200 Branch office", "CAD 10 Sales", "CAD 20 Operations" }, rows);
	}

	[Fact]
	public void ACodeThatAnotherSessionAddedMeanwhileIsRefusedByTheDatabase()
	{
		Db.Exec("Finance", "DELETE FROM Fin_Table");
		FinancialSetting.GLCodeFormat = "###-##-####";
		Ui.Run(() =>
		{
			Ui.Menu("Chart", "Chart Template");
			frmChartTemplate frm = Ui.Open<frmChartTemplate>();
			Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr) VALUES ('CAC', '300', 'Warehouse')");
			Ui.Find<UltraMaskedEdit>(frm, "umeCode").Value = "300";
			Ui.Find<TextBox>(frm, "txtDescr").Text = "Depot";
			Ui.Click(frm, "butSave");
			Assert.StartsWith("Update CostCentre: ", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal("Warehouse", Db.Query("Finance", "SELECT Descr FROM Fin_Table WHERE Category = 'CAC' AND Code = '300'").Rows.Cast<System.Data.DataRow>().Single()[0]);
	}
}
