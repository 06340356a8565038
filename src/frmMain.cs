using System;
using System.Windows.Forms;

using ra.ce.common;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// The main window: an MDI parent with one menu item per screen.
	/// </summary>
	public class frmMain : Form
	{
		private MenuStrip menu;

		public frmMain()
		{
			menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("E&xit", null, delegate { Close(); });
			menu.Items.Add(file);
			Controls.Add(menu);
			MainMenuStrip = menu;
			IsMdiContainer = true;
			Text = "Finance Master - " + Profile.pBranch + " - " + Profile.pUserName;
			WindowState = FormWindowState.Maximized;
		}

		/// <summary>
		/// Adds an item under the named top menu that opens the form made by create.
		/// </summary>
		private void AddItem(string top, string text, Func<Form> create)
		{
			ToolStripMenuItem parent = null;
			foreach (ToolStripMenuItem item in menu.Items)
				if (item.Text == top) parent = item;
			if (parent == null) menu.Items.Add(parent = new ToolStripMenuItem(top));
			parent.DropDownItems.Add(text, null, delegate
			{
				Form frm = create();
				UIUtility.OpenSingleForm(ref frm, this, true);
			});
		}
	}
}
