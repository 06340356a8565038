using System.Collections;
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// Sorts ListView items on the text of one column, ascending or descending.
	/// </summary>
	public class ListViewColumnSorter : IComparer
	{
		public int SortColumn = 0;
		public SortOrder Order = SortOrder.None;

		public int Compare(object x, object y)
		{
			ListViewItem a = (ListViewItem)x, b = (ListViewItem)y;
			string ta = SortColumn < a.SubItems.Count ? a.SubItems[SortColumn].Text : "";
			string tb = SortColumn < b.SubItems.Count ? b.SubItems[SortColumn].Text : "";
			int result = string.Compare(ta, tb, true);
			return Order == SortOrder.Descending ? -result : (Order == SortOrder.Ascending ? result : 0);
		}
	}
}
