/*
 * Sets payee types on template charges for a charge group, port and shipping agent, and checks
 * what TempChrgPayee stores. Arrange seeds the group GEN with charges at two ports, the ports in
 * SystemParam, and two traders, of which only MSK has is_sa set. OpenFor opens the screen, picks
 * the agent and the port through lookup dialogs and filters, after which the tests edit payee_type
 * cells, delete a row and save. A second test covers the mandatory agent and port checks, the
 * empty save, and charges left without a payee.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMaster;
using Xunit;

public class TemplateChargePayeeTests
{
	static void Arrange()
	{
		Db.Exec("Finance", "DELETE FROM TempChrgPayee; DELETE FROM Inv_Template_charge; DELETE FROM Fin_Table");
		Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr) VALUES ('CT', 'GEN', 'General cargo')");
		// GEN has THC and DHC at PKG and another THC at PEN, so filtering by PKG must show two
		// rows and leave out the PEN one.
		Db.Exec("Finance", "INSERT INTO Inv_Template_charge (code, sales_code, sales_descr, type, port) VALUES " +
			"('GEN', 'THC', 'Terminal handling', 'I', 'PKG'), ('GEN', 'DHC', 'Delivery handling', 'I', 'PKG'), ('GEN', 'THC', 'Terminal handling', 'I', 'PEN')");
		Db.Exec("Work", "DELETE FROM SystemParam");
		Db.Exec("Work", "INSERT INTO SystemParam (type, Code, Description) VALUES ('IDP ', 'MYPKG', 'PKG'), ('EDP', 'MYPEN', 'PEN')");
		Db.Exec("WorkRef", "DELETE FROM Traders");
		// Only MSK has is_sa set, and the agent lookup is expected to list it alone.
		Db.Exec("WorkRef", "INSERT INTO Traders (branch, trader, name, is_sa) VALUES ('HQ', 'MSK', 'Maersk Line', 1), ('HQ', 'ABC', 'ABC Trading', 0)");
	}

	/// <summary>Picks the shipping agent and the port through the screen's two lookups, then filters.</summary>
	static frmTemplateChrgPayee OpenFor(string sa, string port)
	{
		frmTemplateChrgPayee frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Template Charge Payees");
			frm = Ui.Open<frmTemplateChrgPayee>();
			Assert.Equal("GEN", Ui.Find<ComboBox>(frm, "cmbGroup").Text);
		});
		// The agent lookup always picks its first item, so sa is only compared with the text box
		// afterwards and must be MSK.
		Ui.Dialog<frmLookup>(() => Ui.Click(frm, "butSA"), traders =>
		{
			ListView list = Ui.Find<ListView>(traders, "lvList");
			Assert.Equal(new[] { "MSK" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
			list.Items[0].Selected = true;
			Ui.Click(traders, "butOK");
		});
		Ui.Dialog<frmULookup>(() => Ui.Click(frm, "butPort"), ports =>
		{
			Assert.Equal("Port Listing", ports.Text);
			UltraGrid grid = Ui.Find<UltraGrid>(ports, "ugList");
			Ui.ClickRow(grid, grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["descr"].Value.ToString() == port), 2);
		});
		Ui.Run(() =>
		{
			Assert.Equal(sa, Ui.Find<TextBox>(frm, "txtSA").Text);
			Assert.Equal(port, Ui.Find<TextBox>(frm, "txtPort").Text);
			Ui.Click(frm, "butFilter");
		});
		return frm;
	}

	static UltraGridRow Charge(UltraGrid grid, string salesCode)
	{
		// Single throws if no row, or more than one row, has the sales code.
		return grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["sales_code"].Value.ToString() == salesCode);
	}

	[Fact]
	public void PayeeTypesAreSetForAGroupPortAndAgentReopenedAndOneCleared()
	{
		Arrange();
		frmTemplateChrgPayee frm = OpenFor("MSK", "PKG");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugTempChrgPayee");
			// The two rows are the PKG charges, THC and DHC.
			Assert.Equal(2, grid.Rows.Count);
			Charge(grid, "THC").Cells["payee_type"].Value = "SA";
			Charge(grid, "DHC").Cells["payee_type"].Value = "FA";
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: TempChrgPayee saved.", Ui.LastMessage);
			frm.Close();
		});
		var saved = Db.Query("Finance", "SELECT sales_code, payee_type FROM TempChrgPayee WHERE code = 'GEN' AND port = 'PKG' AND sa = 'MSK' ORDER BY sales_code");
		Assert.Equal(new[] { "DHC:FA", "THC:SA" }, saved.Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]));

		frm = OpenFor("MSK", "PKG");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugTempChrgPayee");
			Assert.Equal("SA", Charge(grid, "THC").Cells["payee_type"].Value);
			Assert.Equal("FA", Charge(grid, "DHC").Cells["payee_type"].Value);
			UltraGridRow dhc = Charge(grid, "DHC");
			// The row is both clicked and marked selected before butDelete, and the total label
			// then counts the one row left.
			Ui.ClickRow(grid, dhc);
			dhc.Selected = true;
			Ui.Click(frm, "butDelete");
			Assert.Equal("1", Ui.Find<Label>(frm, "lblTotalRec").Text);
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal("THC", Db.Query("Finance", "SELECT sales_code FROM TempChrgPayee").Rows.Cast<DataRow>().Single()[0]);
	}

	[Fact]
	public void TheAgentAndPortAreMandatoryAndChargesWithoutAPayeeAreNotSaved()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Template Charge Payees");
			frmTemplateChrgPayee empty = Ui.Open<frmTemplateChrgPayee>();
			Ui.Click(empty, "butFilter");
			// The agent is checked before the port, so a fully empty screen reports SA first.
			Assert.Equal("Mandatory: SA is mandatory.", Ui.LastMessage);
			Ui.Find<TextBox>(empty, "txtSA").Text = "MSK";
			Ui.Click(empty, "butFilter");
			Assert.Equal("Mandatory: Port is mandatory.", Ui.LastMessage);
			Ui.Find<TextBox>(empty, "txtPort").Text = "PKG";
			// No filter has been run, so the grid has nothing to save.
			Ui.Click(empty, "butSave");
			Assert.Equal("Error: Empty Record To Save, Please Check...!", Ui.LastMessage);
			empty.Close();
		});

		frmTemplateChrgPayee frm = OpenFor("MSK", "PKG");
		Ui.Run(() =>
		{
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugTempChrgPayee");
			// DHC is left without a payee type and is not written, so only THC:CN is stored.
			Charge(grid, "THC").Cells["payee_type"].Value = "CN";
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		Assert.Equal("THC:CN", Db.Query("Finance", "SELECT sales_code, payee_type FROM TempChrgPayee").Rows.Cast<DataRow>().Select(r => r[0] + ":" + r[1]).Single());
	}
}
