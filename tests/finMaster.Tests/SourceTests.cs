/*
 * Adds a source with auto numbering and two modules on the sources screen, edits it, and deletes
 * it from a reopened screen. Along the way it checks the list view, the Source row and the
 * ModuleAccess rows. Each checked module is stored as one ModuleAccess row of type 's', and
 * deleting the source leaves both tables empty.
 */
using System.Linq;
using System.Windows.Forms;
using ra.ce.fin.finMaster;
using Xunit;

public class SourceTests
{
	[Fact]
	public void ASourceIsAddedWithTwoModulesListedEditedAndDeleted()
	{
		Db.Exec("Finance", "DELETE FROM Source; DELETE FROM ModuleAccess");
		Ui.Run(() =>
		{
			Ui.Menu("Codes", "Sources");
			frmSource frm = Ui.Open<frmSource>();
			ListView list = Ui.Find<ListView>(frm, "lvSource");
			CheckedListBox modules = Ui.Find<CheckedListBox>(frm, "checkedListBox1");
			Ui.Find<TextBox>(frm, "txtSource").Text = "INV";
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Invoices";
			Ui.Find<RadioButton>(frm, "rbAutoIncY").Checked = true;
			Ui.Find<TextBox>(frm, "txtPrefix").Text = "IV";
			Ui.Find<TextBox>(frm, "txtIncNo").Text = "1";
			Ui.Find<TextBox>(frm, "txtMaxWidth").Text = "8";
			// Modules are checked by finding their text among the items, so AR and GL must be
			// listed in checkedListBox1.
			modules.SetItemChecked(modules.Items.IndexOf("AR"), true);
			modules.SetItemChecked(modules.Items.IndexOf("GL"), true);
			Ui.Click(frm, "butSave");
			Assert.Equal("INV", list.Items[0].Text);
			// Subitem 5 lists the checked modules joined by commas, here AR then GL.
			Assert.Equal("AR,GL", list.Items[0].SubItems[5].Text);

			list.Items[0].Selected = true;
			Ui.Find<TextBox>(frm, "txtDesc").Text = "Sales invoices";
			// Unchecking GL before the second save leaves only the AR row in ModuleAccess.
			modules.SetItemChecked(modules.Items.IndexOf("GL"), false);
			Ui.Click(frm, "butSave");
			Assert.Equal("Sales invoices", list.Items[0].SubItems[1].Text);
		});
		var row = Db.Query("Finance", "SELECT descr, auto_no, prefix, max_width, ctrl_no FROM Source WHERE branch = 'HQ' AND code = 'INV'").Rows[0];
		Assert.Equal("Sales invoices", row["descr"]);
		Assert.Equal(true, row["auto_no"]);
		Assert.Equal("IV", row["prefix"]);
		Assert.Equal(8, row["max_width"]);
		Assert.Equal("AR", Db.Query("Finance", "SELECT module_id FROM ModuleAccess WHERE code = 'INV' AND type = 's'").Rows.Cast<System.Data.DataRow>().Single()[0]);

		Ui.Run(() =>
		{
			frmSource frm = Ui.Open<frmSource>();
			ListView list = Ui.Find<ListView>(frm, "lvSource");
			list.Items[0].Selected = true;
			Ui.Click(frm, "butDelete");
			Assert.Empty(list.Items);
			frm.Close();
		});
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Source").Rows.Count);
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM ModuleAccess").Rows.Count);
	}
}
