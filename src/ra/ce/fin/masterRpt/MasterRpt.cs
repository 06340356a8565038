using System.Windows.Forms;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;

namespace ra.ce.fin.masterRpt
{
	/// <summary>
	/// Shows the listings: the print buttons set fMdi to their screen, then call ShowReport.
	/// </summary>
	public class MasterRpt
	{
		/// <summary>The screen that asks for the report; the viewer opens beside it.</summary>
		public static Form fMdi;

		/// <summary>Opens a viewer window on the report, in the main window of fMdi.</summary>
		public static void ShowReport(string title, ReportDocument report, bool flag)
		{
			Form viewer = new Form();
			viewer.Text = title;
			viewer.Size = new System.Drawing.Size(800, 600);
			CrystalReportViewer crv = new CrystalReportViewer();
			crv.Dock = DockStyle.Fill;
			crv.ReportSource = report;
			viewer.Controls.Add(crv);
			if (fMdi != null) viewer.MdiParent = fMdi.IsMdiContainer ? fMdi : fMdi.MdiParent;
			viewer.Show();
		}
	}
}
