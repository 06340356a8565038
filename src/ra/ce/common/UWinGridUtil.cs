using System.Data;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ra.ce.fin.finLib;

namespace ra.ce.common
{
	/// <summary>
	/// Column setups of the grids: amounts, GL codes and code/description value lists.
	/// </summary>
	public class UWinGridUtil
	{
		public static void SetUColAmtFormat(UltraGridColumn col, string caption, int width)
		{
			col.Header.Caption = caption;
			col.Width = width;
			col.Format = "#,##0.00";
			col.CellAppearance.TextHAlign = HAlign.Right;
		}

		public static void SetUColGLFormat(UltraGridColumn col, string caption, int width)
		{
			col.Header.Caption = caption;
			col.Width = width;
			col.MaskInput = FinancialSetting.GLCodeFormat;
		}

		/// <summary>
		/// Shows the column of the band through a list of the source's value/display pairs.
		/// </summary>
		public static void SetValueList(DataTable source, UltraGrid grid, string valueListKey, string valueMember, string displayMember, int bandIndex, string columnKey)
		{
			ValueList list = new ValueList();
			list.Key = valueListKey;
			foreach (DataRow row in source.Rows)
				list.ValueListItems.Add(row[valueMember], row[displayMember].ToString());
			grid.DisplayLayout.Bands[bandIndex].Columns[columnKey].ValueList = list;
		}
	}
}
