/*
 * Tests the chart template wizard, which builds GL codes by combining the Fin_Table segment codes
 * (CAC first, CAD second, CAA third) and lists only the combinations not already in Chart. The
 * tests open it from the template form, check the listed codes and descriptions, save ticked rows
 * into Chart, and tick a row with a simulated mouse click.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class ChartGenWzdTests
{
	/// <summary>The template's segment codes (Fin_Table rows as SQL values) in the format ###-##-####, and an empty chart.</summary>
	static void Arrange(string segments)
	{
		Db.Exec("Finance", "DELETE FROM Fin_Table; DELETE FROM Chart");
		Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr) VALUES " + segments);
		// The format gives the segment widths 3, 2 and 4, so stored code 100101000 is shown as
		// 100-10-1000.
		FinancialSetting.GLCodeFormat = "###-##-####";
	}

	/// <summary>Opens the wizard as a user does (Chart > Chart Template, its wizard button), acts on its list and closes both.</summary>
	static void OnWizard(Action<frmChartGenWzd, UltraGrid> action)
	{
		Ui.Run(() =>
		{
			Ui.Menu("Chart", "Chart Template");
			frmChartTemplate template = Ui.Open<frmChartTemplate>();
			Ui.Click(template, "btnWzd");
			frmChartGenWzd frm = Ui.Open<frmChartGenWzd>();
			action(frm, Ui.Find<UltraGrid>(frm, "ugList"));
			frm.Close();
			template.Close();
		});
	}

	static string[] Codes(UltraGrid list)
	{
		return list.Rows.Cast<UltraGridRow>().Select(r => r.Cells["code"].Value.ToString()).ToArray();
	}

	[Fact]
	public void TheWizardOfTheTemplateListsTheCombinationsThatAreNotYetInChart()
	{
		Arrange("('CAC', '100', 'Head office'), ('CAC', '200', 'Branch'), ('CAD', '10', 'Sales'), ('CAD', '20', 'Operations'), ('CAA', '1000', 'Revenue'), ('CAA', '2000', 'Expenses')");
		Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr) VALUES ('HQ', '100101000', 'Head office sales revenue')");
		OnWizard((frm, list) =>
		{
			// 2 × 2 × 2 gives eight combinations. Removing 100101000, which is already in Chart,
			// leaves these seven in code order.
			Assert.Equal(new[] { "100-10-2000", "100-20-1000", "100-20-2000", "200-10-1000", "200-10-2000", "200-20-1000", "200-20-2000" }, Codes(list));
			// Row 3 is 200-10-1000, and its description comes from its first segment, Branch.
			Assert.Equal("Branch", list.Rows[3].Cells["descr"].Value);
		});
	}

	[Fact]
	public void SaveAddsTheTickedCodesToChartAndTheListNoLongerOffersThem()
	{
		Arrange("('CAC', '100', 'Head office'), ('CAC', '200', 'Branch'), ('CAD', '10', 'Sales'), ('CAA', '1000', 'Revenue'), ('CAA', '2000', 'Expenses')");
		OnWizard((frm, list) =>
		{
			list.Rows[0].Cells["select"].Value = true;
			list.Rows[3].Cells["select"].Value = true;
			Ui.Click(frm, "butSave");
			// Of the four rows (2 × 1 × 2), the first and fourth are saved as 100101000 and
			// 200102000, without dashes and described by their first segment. The other two remain
			// on offer.
			Assert.Equal(new[] { "100-10-2000", "200-10-1000" }, Codes(list));
		});
		Assert.Equal(new[] { "100101000 Head office", "200102000 Branch" }, Db.Query("Finance", "SELECT code, descr FROM Chart WHERE branch = 'HQ' ORDER BY code").Rows
			.Cast<System.Data.DataRow>().Select(r => r[0] + " " + r[1]).ToArray());
	}

	[Fact]
	public void AClickOnTheSelectBoxOfAGeneratedRowTicksIt()
	{
		Arrange("('CAC', '100', 'Head office'), ('CAD', '10', 'Sales'), ('CAA', '1000', 'Revenue')");
		OnWizard((frm, list) =>
		{
			DataGridView pane = list.Controls.OfType<DataGridView>().First();
			Rectangle box = pane.GetCellDisplayRectangle(pane.Columns["select"].Index, 0, false);
			// The click point is the centre of row 0's select cell.
			MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
			// The protected mouse handlers are invoked in down, click, up order, so the grid sees
			// a complete click without a real mouse.
			foreach (string step in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
				typeof(DataGridView).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { at });
			Assert.Equal(true, list.Rows[0].Cells["select"].Value);
		});
	}
}
