using System;
using System.Windows.Forms;

namespace ra.ce.common
{
	/// <summary>
	/// Helpers for opening screens and for list and combo boxes.
	/// </summary>
	public class UIUtility
	{
		/// <summary>
		/// Shows frm as an MDI child of the caller's main window (or of the caller itself when it
		/// is the main window). With single true, a form of the same type that is already open is
		/// brought forward instead, and frm is pointed at it.
		/// </summary>
		public static void OpenSingleForm(ref Form frm, Form caller, bool single)
		{
			Form mdi = caller == null ? null : (caller.IsMdiContainer ? caller : caller.MdiParent);
			if (single)
			{
				foreach (Form open in Application.OpenForms)
				{
					if (open != frm && open.GetType() == frm.GetType() && !open.IsDisposed)
					{
						frm.Dispose();
						frm = open;
						frm.Activate();
						return;
					}
				}
			}
			if (mdi != null) frm.MdiParent = mdi;
			// A maximized form is shown at its own size first and maximized then, so that its
			// font scaling at load is done on the size it was laid out for.
			FormWindowState state = frm.WindowState;
			if (state == FormWindowState.Maximized) frm.WindowState = FormWindowState.Normal;
			frm.Show();
			frm.WindowState = state;
			frm.Activate();
		}

		/// <summary>
		/// Lets only digits and control keys through.
		/// </summary>
		public static void NumericKeyPress(object sender, KeyPressEventArgs e)
		{
			if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar)) e.Handled = true;
		}

		public static int cboGetComboIndex(ref ComboBox cbo, string value)
		{
			return cbo.FindStringExact(value);
		}

		public static void ClbClrSelectedItm(ref CheckedListBox clb)
		{
			for (int i = 0; i < clb.Items.Count; i++) clb.SetItemChecked(i, false);
		}

		public static void ClbSelectItm(ref CheckedListBox clb, string value)
		{
			int i = clb.FindStringExact(value);
			if (i >= 0) clb.SetItemChecked(i, true);
		}

		public static bool ClbIsSelectedItm(ref CheckedListBox clb, string value)
		{
			foreach (object item in clb.CheckedItems)
				if (item.ToString() == value) return true;
			return false;
		}
	}
}
