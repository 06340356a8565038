/*
 * Exercises the system settings screen by typing and picking values across its tabs, saving them,
 * and checking them in the database, in the SystemSetting and FinancialSetting caches, and on a
 * reopened screen. A second test moves report groups in a grid and checks the saved print order. A
 * third checks when a billing source shows its description. Arrange resets the shared tables
 * before each test, OpenSettings opens the screen from the menu, and ShowTab brings a tab forward
 * before the lookups on it are used.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class SettingTests
{
	static void Arrange()
	{
		// Seeds two sources tied to different modules through ModuleAccess, BIL to BL and ARS to
		// AR, and one bank with one account, so each lookup has a known row to pick. GLC groups
		// are removed so the grid starts empty.
		Db.Exec("Finance", Clear + "; UPDATE BadDebt SET bad_debt = 0; DELETE FROM Source; DELETE FROM ModuleAccess; " +
			"DELETE FROM Bank; DELETE FROM BankDetail; DELETE FROM Fin_Table WHERE Category = 'GLC'");
		Db.Exec("Finance", "INSERT INTO Source (branch, code, descr) VALUES ('HQ', 'BIL', 'Billing invoices'), ('HQ', 'ARS', 'AR receipts')");
		Db.Exec("Finance", "INSERT INTO ModuleAccess (branch, code, module_id, type) VALUES ('HQ', 'BIL', 'BL', 's'), ('HQ', 'ARS', 'AR', 's')");
		Db.Exec("Finance", "INSERT INTO Bank (branch, code, descr) VALUES ('HQ', 'DBS', 'DBS Bank')");
		Db.Exec("Finance", "INSERT INTO BankDetail (branch, code, acct_no) VALUES ('HQ', 'DBS', '001-1')");
	}

	/// <summary>Clears the settings but the branch's job-related mode and operation link, which the module ships.</summary>
	const string Clear = "DELETE FROM DefValueSetting WHERE type NOT IN ('SystemJobRelated', 'SystemOpLink')";

	static frmSetting OpenSettings()
	{
		frmSetting frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Settings", "System Settings");
			frm = Ui.Open<frmSetting>();
		});
		return frm;
	}

	/// <summary>
	/// Tabs are found by key, such as "Page1" or "Page5".
	/// </summary>
	static void ShowTab(frmSetting frm, string page)
	{
		Ui.Run(() =>
		{
			UltraTabControl tabs = Ui.Find<UltraTabControl>(frm, "uTabSetting");
			tabs.SelectedTab = tabs.Tabs[page];
		});
	}

	[Fact]
	public void SettingsArePickedSavedReopenedAndCached()
	{
		Arrange();
		// Saving updates these static caches, so the old values are kept here and put back in
		// finally for the tests that follow.
		string oldDate = SystemSetting.DateFormat, oldGL = FinancialSetting.GLCodeFormat;
		try
		{
			frmSetting frm = OpenSettings();
			Ui.Run(() =>
			{
				Ui.Find<TextBox>(frm, "txtGDateFormat").Text = "yyyy-MM-dd";
				// 12.5 is stored as the decimal 12.5 in BadDebt for 30 days and is shown again as
				// "12.50" when the screen is reopened.
				Ui.Find<TextBox>(frm, "txt30Days").Text = "12.5";
				Ui.Find<ComboBox>(frm, "cboPostingMethodGL").SelectedIndex = 1;
			});
			ShowTab(frm, "Page1");
			CodeScreens.Pick(frm, "butBSource", "BIL");
			ShowTab(frm, "Page3");
			CodeScreens.Pick(frm, "butRSource", "ARS");
			ShowTab(frm, "Page7");
			CodeScreens.Pick(frm, "butRCBank", "DBS");
			CodeScreens.Pick(frm, "butRCBankAcct", "001-1");
			ShowTab(frm, "Page5");
			Ui.Run(() =>
			{
				Assert.Equal("Billing invoices", Ui.Find<Label>(frm, "lblBSource").Text);
				Assert.Equal("AR receipts", Ui.Find<Label>(frm, "lblRSource").Text);
				Assert.Equal("DBS Bank", Ui.Find<Label>(frm, "lblRCBank").Text);
				Ui.Find<TextBox>(frm, "txtGLFormat").Text = "##-###-###";
				Ui.Click(frm, "butSave");
				frm.Close();
			});
			Assert.Equal("yyyy-MM-dd", SystemSetting.DateFormat);
			Assert.Equal("##-###-###", FinancialSetting.GLCodeFormat);
			Assert.Equal("BIL", Db.Query("Finance", "SELECT def_value FROM DefValueSetting WHERE branch = 'HQ' AND type = 'BLSource'").Rows[0][0]);
			Assert.Equal(12.5m, Db.Query("Finance", "SELECT bad_debt FROM BadDebt WHERE Days = 30").Rows[0][0]);

			frm = OpenSettings();
			Ui.Run(() =>
			{
				Assert.Equal("yyyy-MM-dd", Ui.Find<TextBox>(frm, "txtGDateFormat").Text);
				Assert.Equal("##-###-###", Ui.Find<TextBox>(frm, "txtGLFormat").Text);
				Assert.Equal("BIL", Ui.Find<TextBox>(frm, "txtBSource").Text);
				Assert.Equal("Billing invoices", Ui.Find<Label>(frm, "lblBSource").Text);
				Assert.Equal("ARS", Ui.Find<TextBox>(frm, "txtRSource").Text);
				Assert.Equal("DBS", Ui.Find<TextBox>(frm, "txtRCBank").Text);
				Assert.Equal("001-1", Ui.Find<TextBox>(frm, "txtRCBankAcct").Text);
				Assert.Equal("12.50", Ui.Find<TextBox>(frm, "txt30Days").Text);
				Assert.Equal(1, Ui.Find<ComboBox>(frm, "cboPostingMethodGL").SelectedIndex);
				// The job-related mode, and the operation link list of CC and CMS with CC
				// selected, come from the two setting types that Clear leaves in place.
				Assert.True(Ui.Find<RadioButton>(frm, "rbGJobRelatedY").Checked);
				ComboBox opLink = Ui.Find<ComboBox>(frm, "cmbOpLink");
				Assert.Equal(new[] { "CC", "CMS" }, ((DataTable)opLink.DataSource).Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
				Assert.Equal("CC", opLink.SelectedValue);
				frm.Close();
			});
		}
		finally
		{
			// Removes the settings this test wrote, again keeping the two shipped types.
			Db.Exec("Finance", Clear);
			SystemSetting.DateFormat = oldDate;
			FinancialSetting.GLCodeFormat = oldGL;
		}
	}

	[Fact]
	public void AReportGroupMovedUpAndDownKeepsItsOrderAfterSaving()
	{
		Arrange();
		Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr, Type, print_order) VALUES " +
			"('GLC', 'A', 'Assets', 'BS', 1), ('GLC', 'B', 'Liabilities', 'BS', 2), ('GLC', 'C', 'Income', 'PL', 3)");
		try
		{
			frmSetting frm = OpenSettings();
			ShowTab(frm, "Page5");
			Ui.Run(() =>
			{
				UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugSetting");
				// The groups start as Assets, Liabilities, Income by print_order 1 to 3. Moving
				// row 2 up gives Assets, Income, Liabilities. Moving row 0 down then gives Income,
				// Assets, Liabilities, which saves as the codes C, A, B.
				Ui.ClickRow(grid, grid.Rows[2]);
				Ui.Click(frm, "butUp");
				Ui.ClickRow(grid, grid.Rows[0]);
				Ui.Click(frm, "butDown");
				Assert.Equal(new[] { "Income", "Assets", "Liabilities" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Descr"].Value.ToString()).ToArray());
				Ui.Click(frm, "butSave");
				frm.Close();
			});
			Assert.Equal(new[] { "C", "A", "B" },
				Db.Query("Finance", "SELECT Code FROM Fin_Table WHERE Category = 'GLC' ORDER BY print_order").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());

			frm = OpenSettings();
			ShowTab(frm, "Page5");
			Ui.Run(() =>
			{
				UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugSetting");
				Assert.Equal(new[] { "Income", "Assets", "Liabilities" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["Descr"].Value.ToString()).ToArray());
				frm.Close();
			});
		}
		finally
		{
			Db.Exec("Finance", Clear + "; DELETE FROM Fin_Table WHERE Category = 'GLC'");
		}
	}

	[Fact]
	public void AnUnknownSourceOrOneOfAnotherModuleShowsNoDescription()
	{
		Arrange();
		frmSetting frm = OpenSettings();
		ShowTab(frm, "Page1");
		Ui.Run(() =>
		{
			TextBox source = Ui.Find<TextBox>(frm, "txtBSource");
			Label descr = Ui.Find<Label>(frm, "lblBSource");
			// Setting Text alone refreshes the label. BIL is a BL source and shows its
			// description, while XYZ does not exist and ARS exists but is linked to AR, so both
			// leave the label empty.
			source.Text = "BIL";
			Assert.Equal("Billing invoices", descr.Text);
			source.Text = "XYZ";
			Assert.Equal("", descr.Text);
			source.Text = "ARS";
			Assert.Equal("", descr.Text);
			frm.Close();
		});
	}
}
