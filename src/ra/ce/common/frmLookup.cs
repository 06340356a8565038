using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// Pick list over the rows of a table: FillList gives the rows and columns, the user picks a
	/// row (double-click or OK); bSelect then tells whether one was picked and sSelected holds its
	/// values of the listed columns.
	/// </summary>
	public class frmLookup : Form
	{
		private ListView lvList;
		private Button butOK;
		private Button butCancel;
		private string[] columns = new string[0];
		public bool bSelect = false;
		public string[] sSelected = new string[0];

		public frmLookup()
		{
			lvList = new ListView();
			lvList.Name = "lvList";
			lvList.View = View.Details;
			lvList.FullRowSelect = true;
			lvList.MultiSelect = false;
			lvList.HideSelection = false;
			lvList.Location = new Point(8, 8);
			lvList.Size = new Size(420, 300);
			lvList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			lvList.DoubleClick += new EventHandler(butOK_Click);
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
			Controls.AddRange(new Control[] { lvList, butOK, butCancel });
			AcceptButton = butOK;
			CancelButton = butCancel;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
		}

		/// <summary>
		/// Lists the rows of table that fit filter, with the given columns, captions and widths,
		/// each list split by separator.
		/// </summary>
		public void FillList(string title, DataTable table, string filter, string columns, string captions, string widths, string separator)
		{
			Text = title;
			this.columns = columns.Split(new string[] { separator }, StringSplitOptions.None);
			string[] caption = captions.Split(new string[] { separator }, StringSplitOptions.None);
			string[] width = widths.Split(new string[] { separator }, StringSplitOptions.None);
			lvList.Columns.Clear();
			lvList.Items.Clear();
			for (int i = 0; i < this.columns.Length; i++)
				lvList.Columns.Add(i < caption.Length ? caption[i] : this.columns[i], i < width.Length ? int.Parse(width[i]) : 100);
			foreach (DataRow row in table.Select(filter))
			{
				ListViewItem item = new ListViewItem(row[this.columns[0]].ToString());
				for (int i = 1; i < this.columns.Length; i++) item.SubItems.Add(row[this.columns[i]].ToString());
				lvList.Items.Add(item);
			}
		}

		private void butOK_Click(object sender, EventArgs e)
		{
			if (lvList.SelectedItems.Count == 0) return;
			ListViewItem item = lvList.SelectedItems[0];
			sSelected = new string[columns.Length];
			for (int i = 0; i < columns.Length; i++) sSelected[i] = item.SubItems[i].Text;
			bSelect = true;
			Close();
		}

		private void butCancel_Click(object sender, EventArgs e)
		{
			bSelect = false;
			Close();
		}
	}
}
