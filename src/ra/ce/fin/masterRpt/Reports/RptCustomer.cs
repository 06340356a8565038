using CrystalDecisions.CrystalReports.Engine;

namespace ra.ce.fin.masterRpt.Reports
{
	/// <summary>The customer listing.</summary>
	public class RptCustomer : ReportClass
	{
	}
}
