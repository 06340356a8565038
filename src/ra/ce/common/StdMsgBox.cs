/*
 * Shows the module's message boxes through MessageBox.Show with fixed texts and captions. Yes/No
 * confirmations go through YesNo and return true only on Yes, while GeneralQuestion returns the
 * raw DialogResult. Information and error boxes return nothing, and the mandatory and invalid-code
 * boxes also move focus back to the control.
 */
using System;
using System.Windows.Forms;

using Infragistics.Win.UltraWinMaskedEdit;

namespace ra.ce.common
{
	/// <summary>
	/// The module's standard message boxes.
	/// </summary>
	public class StdMsgBox
	{
		/// <summary>
		/// All Yes/No confirmations share the caption "Confirm", and any result other than Yes
		/// counts as no.
		/// </summary>
		private static bool YesNo(string text)
		{
			return MessageBox.Show(text, "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		public static bool CodeBeenUsedStillDelete(string codeName)
		{
			// codeName goes before the fixed text, so "Item" gives "Item is in use. Delete it
			// anyway?".
			return YesNo(codeName + " is in use. Delete it anyway?");
		}

		public static bool DeleteConfirm()
		{
			return YesNo("Delete the selected record?");
		}

		public static void DeleteSuccess()
		{
			GeneralInformation("Record deleted.", "Delete");
		}

		public static void GeneralErr(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		public static void GeneralInfo(string message)
		{
			GeneralInformation(message, "Information");
		}

		public static void GeneralInformation(string message, string caption)
		{
			MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public static DialogResult GeneralQuestion(string question, string caption)
		{
			return MessageBox.Show(question, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
		}

		public static void InvalidCode(Control ctl)
		{
			GeneralInformation("Invalid code.", "Invalid");
			// Focus moves only after the box closes, because Show blocks until the user dismisses
			// it.
			ctl.Focus();
		}

		/// <summary>
		/// Tells that a field is mandatory, focuses it and returns false, the result of the
		/// caller's mandatory check.
		/// </summary>
		private static bool Mandatory(Control ctl, string fieldName)
		{
			GeneralInformation(fieldName + " is mandatory.", "Mandatory");
			ctl.Focus();
			return false;
		}

		/// <summary>
		/// Each overload takes ref only for its signature. All of them reach Mandatory with the
		/// control as a plain Control, so the focus and the result are the same for every type.
		/// </summary>
		public static bool MandatoryFail(ref TextBox ctl, string fieldName) { return Mandatory(ctl, fieldName); }
		public static bool MandatoryFail(ref ComboBox ctl, string fieldName) { return Mandatory(ctl, fieldName); }
		public static bool MandatoryFail(ref RadioButton ctl, string fieldName) { return Mandatory(ctl, fieldName); }
		public static bool MandatoryFail(ref CheckedListBox ctl, string fieldName) { return Mandatory(ctl, fieldName); }
		public static bool MandatoryFail(ref UltraMaskedEdit ctl, string fieldName) { return Mandatory(ctl, fieldName); }

		public static void OpenTableErr(string errMsg)
		{
			GeneralErr(errMsg, "Open Table");
		}

		public static void OpenTableErr(string errMsg, string tableName)
		{
			// The table name is added to the caption, for example "Open Table Item", and the error
			// text stays in the body.
			GeneralErr(errMsg, "Open Table " + tableName);
		}

		public static void PrimaryKeyExist(string fieldName)
		{
			GeneralInformation(fieldName + " already exists.", "Duplicate");
		}

		public static void RecExist(string what)
		{
			GeneralInformation(what + " already exists.", "Record Exists");
		}

		public static void RecNoFound(string what)
		{
			GeneralInformation(what + " not found.", "Record Not Found");
		}

		public static void SaveSuccess()
		{
			GeneralInformation("Record saved.", "Save");
		}

		public static void ShowCatchErr(Exception ex)
		{
			// Source and Message go on two lines. A null Source shows as nothing in the
			// concatenation.
			GeneralErr(ex.Source + "\n" + ex.Message, "Error");
		}

		public static void UpdateError(string tableName, string errMsg)
		{
			GeneralErr(errMsg, "Update " + tableName);
		}
	}
}
