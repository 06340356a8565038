/*
 * Grid pick list: the caller sets colList, title, dt and filter, shows the form, and then reads
 * bSelected and sSelected. Load binds a filtered view of dt. The grid's InitializeLayout then
 * hides each column that colList does not list as visible, and orders, captions, sizes and formats
 * the rest. A double-click on a row, or OK, copies the active row's colList values as text into
 * sSelected; Cancel leaves sSelected as it was.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace ra.ce.common
{
	/// <summary>
	/// Pick list in a grid over the rows of dt that fit filter, showing the columns of colList
	/// under the title. The user picks a row (double-click or OK); bSelected then tells whether one
	/// was picked and sSelected holds its values of the colList columns, in their order.
	/// </summary>
	public class frmULookup : Form
	{
		private UltraGrid ugList;
		private Button butOK;
		private Button butCancel;
		/// <summary>
		/// Fill it before showing the form: it is read during the grid's layout and again on OK.
		/// </summary>
		public ULookupColumns colList = new ULookupColumns();
		public string title = "";
		public DataTable dt;
		public string filter = "";
		public bool bSelected = false;
		public string[] sSelected = new string[0];

		public frmULookup()
		{
			ugList = new UltraGrid();
			ugList.Name = "ugList";
			ugList.Location = new Point(8, 8);
			ugList.Size = new Size(420, 300);
			ugList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			ugList.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			ugList.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			ugList.InitializeLayout += new InitializeLayoutEventHandler(ugList_InitializeLayout);
			ugList.MouseDown += new MouseEventHandler(ugList_MouseDown);
			butOK = new Button();
			butOK.Name = "butOK";
			butOK.Text = "OK";
			butOK.Location = new Point(272, 316);
			butOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			butOK.Click += new EventHandler(butOK_Click);
			butCancel = new Button();
			butCancel.Name = "butCancel";
			butCancel.Text = "Cancel";
			butCancel.Location = new Point(353, 316);
			butCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			butCancel.Click += new EventHandler(butCancel_Click);
			ClientSize = new Size(436, 348);
			Controls.AddRange(new Control[] { ugList, butOK, butCancel });
			AcceptButton = butOK;
			CancelButton = butCancel;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			Load += new EventHandler(frmULookup_Load);
		}

		private void frmULookup_Load(object sender, EventArgs e)
		{
			Text = title;
			// The DataView applies filter without changing dt; an empty filter lists every row.
			DataView dv = new DataView(dt);
			dv.RowFilter = filter;
			ugList.DataSource = dv;
			// The first row is made active so that OK works without a click first.
			if (ugList.Rows.Count > 0) ugList.ActiveRow = ugList.Rows[0];
		}

		private void ugList_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			foreach (UltraGridColumn col in e.Layout.Bands[0].Columns)
			{
				// Keys match the grid's column keys ignoring case, and the first match wins.
				int i = colList.Keys.FindIndex(k => string.Equals(k, col.Key, StringComparison.OrdinalIgnoreCase));
				// A column listed as not visible is hidden but still bound, so OK can still read
				// its value into sSelected.
				col.Hidden = i < 0 || !colList.Visibles[i];
				if (i < 0) continue;
				col.Header.Caption = colList.Captions[i];
				col.Width = colList.Widths[i];
				col.Format = colList.Formats[i];
				// The colList index sets the order: the column added third gets position 2.
				col.Header.VisiblePosition = i;
			}
		}

		private void ugList_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 2)
			{
				// The UI element under the pointer leads to its row; a double-click on a header or
				// on empty space yields no row and does nothing.
				UltraGridRow row = (UltraGridRow)ugList.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y)).GetContext(typeof(UltraGridRow));
				if (row == null) return;
				ugList.ActiveRow = row;
				butOK_Click(sender, e);
			}
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			UltraGridRow row = ugList.ActiveRow;
			if (row == null) return;
			sSelected = new string[colList.Count];
			// Each colList key must name a column of dt for the cell lookup to succeed; a database
			// null becomes an empty string.
			for (int i = 0; i < colList.Count; i++) sSelected[i] = row.Cells[colList.Keys[i]].Value.ToString();
			bSelected = true;
			Close();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			bSelected = false;
			Close();
		}
	}
}
