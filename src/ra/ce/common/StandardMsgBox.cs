/*
 * Gives the screens a second set of names for the standard message boxes, each passing its
 * arguments unchanged to the matching StdMsgBox method. Only SaveConfirmation and SaveSuccess
 * build their own text.
 */
using System.Windows.Forms;

using Infragistics.Win.UltraWinMaskedEdit;

namespace ra.ce.common
{
	/// <summary>
	/// The second name the screens use for the standard message boxes; it hands on to StdMsgBox.
	/// </summary>
	public class StandardMsgBox
	{
		public static bool DeleteConfirm() { return StdMsgBox.DeleteConfirm(); }
		public static void GeneralError(string message, string caption) { StdMsgBox.GeneralErr(message, caption); }
		public static void GeneralInformation(string message, string caption) { StdMsgBox.GeneralInformation(message, caption); }
		public static DialogResult GeneralQuestion(string question, string caption) { return StdMsgBox.GeneralQuestion(question, caption); }
		/// <summary>
		/// Each overload shows the mandatory message, focuses the control and returns false. The
		/// ref parameter only matches the callers' signatures, and the control is not replaced.
		/// </summary>
		public static bool MandatoryFail(ref TextBox ctl, string name) { return StdMsgBox.MandatoryFail(ref ctl, name); }
		public static bool MandatoryFail(ref ComboBox ctl, string name) { return StdMsgBox.MandatoryFail(ref ctl, name); }
		public static bool MandatoryFail(ref RadioButton ctl, string name) { return StdMsgBox.MandatoryFail(ref ctl, name); }
		public static bool MandatoryFail(ref CheckedListBox ctl, string name) { return StdMsgBox.MandatoryFail(ref ctl, name); }
		public static bool MandatoryFail(ref UltraMaskedEdit ctl, string name) { return StdMsgBox.MandatoryFail(ref ctl, name); }

		public static bool SaveConfirmation()
		{
			// Only a Yes answer gives true.
			return StdMsgBox.GeneralQuestion("Save the changes?", "Save") == DialogResult.Yes;
		}

		/// <summary>
		/// tableName goes in front of " saved.", so "Item" shows "Item saved.".
		/// </summary>
		public static void SaveSuccess(string tableName) { StdMsgBox.GeneralInformation(tableName + " saved.", "Save"); }
		public static void UpdateError(string tableName, string errMsg) { StdMsgBox.UpdateError(tableName, errMsg); }
	}
}
