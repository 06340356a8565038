// Stands in for CrystalDecisions.CrystalReports.Engine.ReportDocument: a small working replacement
// written from how src/ calls it, not the vendor's code. frmChartGrouping only declares a field of
// this type, so it has no members yet.
namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument
    {
    }
}
