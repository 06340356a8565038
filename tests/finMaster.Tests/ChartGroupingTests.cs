/*
 * Tests the chart grouping form, which gathers Chart accounts into a named group. Type index 0
 * stores an income-and-expense group and index 1 a GL summary group, and the group code is written
 * back onto each member account. Accounts are picked as a user would: add a line, press F4 on its
 * account cell, move to the wanted code in the drop-down and press Enter, then set the line's
 * report category. The tests check the saved ChartGrouping row and the group columns in Chart,
 * reload a group through the lookup dialog, delete it, and check that a duplicate code is refused.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class ChartGroupingTests
{
	static void Arrange()
	{
		Db.Exec("Finance", "DELETE FROM ChartGrouping; DELETE FROM Chart");
		Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr, category) VALUES ('HQ', '100101000', 'Sales', 'OR'), " +
			"('HQ', '100102000', 'Freight', 'OR'), ('HQ', '200101000', 'Rent', 'OE')");
		FinancialSetting.GLCodeFormat = "###-##-####";
	}

	static void Key(Control pane, Keys key)
	{
		// ProcessDialogKey is protected, so reflection is used to hand the key to the grid as if
		// it came from the keyboard.
		typeof(DataGridView).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(pane, new object[] { key });
	}

	/// <summary>Opens the cell's drop-down with F4 and picks the account with Enter, as a user does.</summary>
	static void PickAccount(frmChartGrouping frm, UltraGridCell cell, string code)
	{
		UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugItm");
		grid.ActiveCell = cell;
		Key(grid.Controls.OfType<DataGridView>().First(), Keys.F4);
		DataGridView list = Ui.Find<UltraDropDown>(frm, "uDropDownChart").Controls.OfType<DataGridView>().First();
		// The drop-down row is found by the code in its bound data rather than by position, so the
		// drop-down's ordering does not matter.
		int row = Enumerable.Range(0, list.Rows.Count).First(i => ((DataRowView)list.Rows[i].DataBoundItem)["code"].ToString() == code);
		// DataGridView does not accept a hidden cell as the current cell, so the first visible
		// cell of the row is used.
		list.CurrentCell = list.Rows[row].Cells.Cast<DataGridViewCell>().First(c => c.Visible);
		Key(list, Keys.Enter);
	}

	static frmChartGrouping NewGroup(int type, string code, string descr, params string[] accountsAndCategories)
	{
		Ui.Menu("Chart", "Chart Grouping");
		frmChartGrouping frm = Ui.Open<frmChartGrouping>();
		Ui.Find<ComboBox>(frm, "rptType").SelectedIndex = type;
		Ui.Find<TextBox>(frm, "txtPCode").Text = code;
		Ui.Find<TextBox>(frm, "txtDesc").Text = descr;
		UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugItm");
		// The array holds pairs: an account code, then that line's report category.
		for (int i = 0; i < accountsAndCategories.Length; i += 2)
		{
			Ui.Click(frm, "butAdd");
			// butAdd appends a line, so the new line is the last row.
			UltraGridRow row = grid.Rows[grid.Rows.Count - 1];
			PickAccount(frm, row.Cells["gl_code"], accountsAndCategories[i]);
			row.Cells["rptCategory"].Value = accountsAndCategories[i + 1];
		}
		return frm;
	}

	[Fact]
	public void AGlSummaryGroupIsMadeOfTwoAccountsPickedAgainThroughTheLookupAndDeleted()
	{
		Arrange();
		frmChartGrouping frm = null;
		Ui.Run(() =>
		{
			frm = NewGroup(1, "REV", "Revenue", "100101000", "OR", "100102000", "OC");
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugItm");
			Assert.Equal("Sales", grid.Rows[0].Cells["gl_descr"].Value);
			Assert.Equal("Freight", grid.Rows[1].Cells["gl_descr"].Value);
			// Category OC is displayed as Operating Cost.
			Assert.Equal("Operating Cost", grid.Rows[1].Cells["rptCategory"].Text);
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: Record saved.", Ui.LastMessage);
		});
		// Type index 1 is stored as GL.
		Assert.Equal("REV Revenue GL", string.Join(" ", Db.Query("Finance", "SELECT code, descr, type FROM ChartGrouping WHERE branch = 'HQ'").Rows[0].ItemArray));
		// Both grouped accounts carry REV in rptGpSummGL, while Rent, which is not in the group,
		// stays null.
		Assert.Equal(new object[] { "REV", "REV", DBNull.Value },
			Db.Query("Finance", "SELECT rptGpSummGL FROM Chart ORDER BY code").Rows.Cast<DataRow>().Select(r => r[0]).ToArray());

		// frm is declared outside Ui.Run so the lookup and the next block act on the same open
		// form.
		Ui.Dialog<frmULookupDoc>(() => Ui.Click(frm, "butLookup"), lookup =>
		{
			ListView groups = Ui.Find<ListView>(lookup, "lvList");
			Assert.Equal("Revenue", groups.Items.Cast<ListViewItem>().Single().SubItems[1].Text);
			groups.Items[0].Selected = true;
			Ui.Click(lookup, "butOK");
		});
		Ui.Run(() =>
		{
			Assert.Equal("REV", Ui.Find<TextBox>(frm, "txtPCode").Text);
			Assert.Equal("GL", Ui.Find<ComboBox>(frm, "rptType").SelectedValue);
			UltraGrid grid = Ui.Find<UltraGrid>(frm, "ugItm");
			// The codes are sorted before comparing, so the order of the reloaded lines does not
			// matter.
			Assert.Equal(new[] { "100101000", "100102000" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["gl_code"].Value.ToString()).OrderBy(c => c).ToArray());

			Ui.Click(frm, "butDelete");
			Assert.Equal(0, grid.Rows.Count);
			frm.Close();
		});
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM ChartGrouping").Rows.Count);
		// Deleting the group also clears the group code from every Chart account.
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Chart WHERE rptGpSummGL <> '' ").Rows.Count);
	}

	[Fact]
	public void AnIncomeAndExpenseGroupGivesItsAccountsTheirReportCategory()
	{
		Arrange();
		Ui.Run(() =>
		{
			frmChartGrouping frm = NewGroup(0, "OPEX", "Operating costs", "200101000", "OE");
			Ui.Click(frm, "butSave");
			frm.Close();
		});
		DataRow row = Db.Query("Finance", "SELECT rptGpSummRnE, rptCategory FROM Chart WHERE code = '200101000'").Rows[0];
		// An income-and-expense group fills rptGpSummRnE, and the line's category is copied to the
		// account's rptCategory.
		Assert.Equal("OPEX", row[0]);
		Assert.Equal("OE", row[1]);
	}

	[Fact]
	public void AGroupCodeThatExistsIsRefused()
	{
		Arrange();
		Db.Exec("Finance", "INSERT INTO ChartGrouping (branch, code, descr, type) VALUES ('HQ', 'REV', 'Revenue', 'GL')");
		Ui.Run(() =>
		{
			frmChartGrouping frm = NewGroup(1, "REV", "Revenue again", "100101000", "OR");
			Ui.Click(frm, "butSave");
			// The existing REV group keeps its description, and no account is given the group
			// code.
			Assert.Equal("Duplicate: Grouping Code already exists.", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal("Revenue", Db.Query("Finance", "SELECT descr FROM ChartGrouping").Rows[0][0]);
		Assert.Equal(0, Db.Query("Finance", "SELECT * FROM Chart WHERE rptGpSummGL <> '' ").Rows.Count);
	}
}
