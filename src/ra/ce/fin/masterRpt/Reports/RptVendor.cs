using CrystalDecisions.CrystalReports.Engine;

namespace ra.ce.fin.masterRpt.Reports
{
	/// <summary>The vendor listing.</summary>
	public class RptVendor : ReportClass
	{
	}
}
