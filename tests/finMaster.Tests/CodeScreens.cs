using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using Xunit;

/// <summary>What the code screens' tests share: the chart they pick from, the pick list and the listing.</summary>
public static class CodeScreens
{
	/// <summary>A chart of three accounts of branch HQ (the chart is kept by another screen).</summary>
	public static void Chart()
	{
		Db.Exec("Finance", "DELETE FROM Chart");
		Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr) VALUES ('HQ', '400100001', 'Freight income'), ('HQ', '150100001', 'Work in progress'), ('HQ', '500100001', 'Haulage cost')");
	}

	/// <summary>Clicks the form's lookup button, picks the row of the pick list with this code and presses OK.</summary>
	public static void Pick(Form form, string button, string code)
	{
		Ui.Dialog<frmLookup>(() => Ui.Click(form, button), lookup =>
		{
			ListView list = Ui.Find<ListView>(lookup, "lvList");
			list.Items.Cast<ListViewItem>().Single(i => i.Text == code).Selected = true;
			Ui.Click(lookup, "butOK");
		});
	}

	/// <summary>The row of the grid whose column holds value.</summary>
	public static UltraGridRow Row(UltraGrid grid, string column, string value)
	{
		for (int i = 0; i < grid.Rows.Count; i++)
			if (grid.Rows[i].Cells[column].Value.ToString() == value) return grid.Rows[i];
		return null;
	}

	/// <summary>The report of the viewer window with this title, which is closed.</summary>
	public static ReportDocument Listing(string title)
	{
		Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == title);
		ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
		viewer.Close();
		return report;
	}
}
