using DevExpress.XtraReports.UI;

namespace ra.ce.fin.finMaster.TempChgrReports
{
	/// <summary>
	/// The customers' template charges, printed from the customer template charge screen over its
	/// DataSet: the customers, their template codes, the charges of each (sales code, print order)
	/// and the container-quantity and tonnage bands, through the relations the screen sets.
	/// </summary>
	public class rptTempChgr : DevExpress.XtraReports.UI.XtraReport
	{
		public rptTempChgr()
		{
		}
	}
}
