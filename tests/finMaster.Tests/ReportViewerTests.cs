/*
 * Checks MasterRpt.ShowReport with fMdi set to a child screen, the way the print buttons set it.
 * The viewer, titled after the report, must open with the main window as its MDI parent rather
 * than the screen, and must show the exact ReportDocument passed in.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using ra.ce.fin.finMaster;
using ra.ce.fin.masterRpt;
using Xunit;

public class ReportViewerTests
{
	[Fact]
	public void ShowReportOpensTheViewerInTheMainWindowOnTheReportAsThePrintButtonsSetIt()
	{
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Sources");
			frmSource screen = Ui.Open<frmSource>();
			DataTable data = new DataTable("SalesSql");
			data.Columns.Add("code");
			data.Rows.Add("FRT");
			ReportDocument report = new ReportDocument();
			report.Load("Reports\\Master\\RptSalesCode.rpt");
			report.SetDataSource(data);
			report.DataDefinition.FormulaFields["User"].Text = "'ADMIN'";

			MasterRpt.fMdi = screen;
			MasterRpt.ShowReport("Sales Code Listing", report, false);

			// Last takes the most recently opened form with that title, which is the viewer this
			// call created.
			Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Sales Code Listing");
			Assert.Same(Ui.Main, viewer.MdiParent);
			Assert.Same(report, viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource);
			viewer.Close();
			screen.Close();
		});
	}
}
