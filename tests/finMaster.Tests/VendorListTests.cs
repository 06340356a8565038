/*
 * Tests the vendor list and the vendor account form it opens. The first test adds two vendors,
 * searches, edits one by double-click, deletes the other and prints. It then checks the saved
 * vendor row and which contacts are left. The second test checks the account form's refusals in
 * the order it makes them. Each test works inside one Ui.Run, and the Crystal Reports viewer is
 * read through its ReportSource.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using ra.ce.fin.masterRpt.Reports;
using Xunit;

public class VendorListTests
{
	/// <summary>
	/// Single throws when the code is shown other than exactly once.
	/// </summary>
	static UltraGridRow Row(UltraGrid grid, string code)
	{
		return grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["code"].Value.ToString() == code);
	}

	/// <summary>
	/// Only the code, name, category and telephone vary between vendors; the other fields get fixed
	/// values.
	/// </summary>
	static void Fill(frmVendorAcct acct, string code, string name, string category, string tel)
	{
		Ui.Find<TextBox>(acct, "txtCode").Text = code;
		Ui.Find<TextBox>(acct, "txtName").Text = name;
		Ui.Find<TextBox>(acct, "txtBizCategory").Text = category;
		Ui.Find<TextBox>(acct, "txtAdd1").Text = "1 Jalan Pelabuhan";
		Ui.Find<TextBox>(acct, "txtAdd3").Text = "Port Klang";
		Ui.Find<TextBox>(acct, "txtTel").Text = tel;
		Ui.Find<TextBox>(acct, "txtFax").Text = "03-3000000";
		Ui.Find<TextBox>(acct, "txtTerms").Text = "30D";
		Ui.Find<TextBox>(acct, "txtCreditLimit").Text = "5000";
		Ui.Find<TextBox>(acct, "txtCtrlAcct").Text = "4000000000";
	}

	[Fact]
	public void VendorsAreAddedListedSearchedEditedDeletedWithTheirContactsAndPrinted()
	{
		Db.Exec("Finance", "DELETE FROM Vendor");
		Db.Exec("WorkRef", "DELETE FROM Contact");
		// A vendor of branch BR2 exists, yet the list opens with no rows, so the list shows only
		// the vendors of the current branch.
		Db.Exec("Finance", "INSERT INTO Vendor (branch, code, name) VALUES ('BR2', 'GAMMA', 'Gamma of another branch')");
		// ALPHA and BETA get vendor contacts (type V), and BETA also gets a customer contact (type
		// C). After BETA is deleted, only ALPHA's contact and the customer contact are expected to
		// remain.
		Db.Exec("WorkRef", "INSERT INTO Contact (branch, type, type_code, line_no, contact_name) VALUES ('HQ', 'V', 'ALPHA', 1, 'Ali'), ('HQ', 'V', 'BETA', 1, 'Bala'), ('HQ', 'V', 'BETA', 2, 'Chong'), ('HQ', 'C', 'BETA', 1, 'Customer Beta')");
		Ui.Run(() =>
		{
			Ui.Menu("Vendors", "Vendor List");
			frmVendorList list = Ui.Open<frmVendorList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ultraGrid1");
			Assert.Equal(0, grid.Rows.Count);

			Ui.Click(list, "butNew");
			frmVendorAcct acct = Ui.Open<frmVendorAcct>();
			Fill(acct, "ALPHA", "Alpha Haulage", "HAULIER", "03-3111111");
			Ui.Click(acct, "butSave");
			// butNew readies the same account form for the second vendor without closing it.
			Ui.Click(acct, "butNew");
			Fill(acct, "BETA", "Beta Shipping", "SHIPPING", "03-3222222");
			Ui.Click(acct, "butSave");
			acct.Close();
			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal("2", Ui.Find<Label>(list, "lblTotalRec").Text);
			Assert.Equal("Beta Shipping", Row(grid, "BETA").Cells["name"].Value);

			// Search option index 2 with lowercase "haul" leaves only ALPHA, and an empty search
			// brings both rows back.
			Ui.Find<ComboBox>(list, "cboSearch").SelectedIndex = 2;
			Ui.Find<TextBox>(list, "txtSearch").Text = "haul";
			Ui.Click(list, "butSearch");
			Assert.Equal("ALPHA", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Ui.Find<TextBox>(list, "txtSearch").Text = "";
			Ui.Click(list, "butSearch");

			// Two clicks on the row open ALPHA in the account form for editing, with its code
			// locked.
			Ui.ClickRow(grid, Row(grid, "ALPHA"), 2);
			acct = Ui.Open<frmVendorAcct>();
			Assert.Equal("Alpha Haulage", Ui.Find<TextBox>(acct, "txtName").Text);
			Assert.False(Ui.Find<TextBox>(acct, "txtCode").Enabled);
			Ui.Find<TextBox>(acct, "txtName").Text = "Alpha Haulage Sdn Bhd";
			// Marking the vendor inactive is stored as status "C", which is checked trimmed after
			// the test.
			Ui.Find<RadioButton>(acct, "rbActiveN").Checked = true;
			Ui.Click(acct, "butSave");
			acct.Close();
			Assert.Equal(2, grid.Rows.Count);
			Assert.Equal("Alpha Haulage Sdn Bhd", Row(grid, "ALPHA").Cells["name"].Value);

			Ui.ClickRow(grid, Row(grid, "BETA"));
			Ui.Click(list, "butDelete");
			// The delete is checked by its message alone; no answer is queued, so any confirmation
			// would get Ui's OK or Yes.
			Assert.Equal("Record Deleted: Record has been deleted.", Ui.LastMessage);
			Assert.Equal("ALPHA", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			Assert.Equal("1", Ui.Find<Label>(list, "lblTotalRec").Text);

			Ui.Click(list, "butPrint");
			Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Vendor Listing");
			ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
			Assert.IsType<RptVendor>(report);
			DataTable data = (DataTable)report.DataSource;
			Assert.Equal("Alpha Haulage Sdn Bhd", data.Rows.Cast<DataRow>().Single()["name"]);
			// The report's User formula holds the logged-in user as a quoted string, the same user
			// stored in update_by.
			Assert.Equal("'ADMIN'", report.DataDefinition.FormulaFields["User"].Text);
			viewer.Close();
			list.Close();
		});
		// Only HQ rows are read, so the BR2 vendor is left out and Single proves ALPHA is the only
		// HQ vendor left.
		DataTable vendors = Db.Query("Finance", "SELECT branch, code, name, add1, tel, terms_code, credit_limit, ctrl_acct, status, update_by FROM Vendor WHERE branch = 'HQ'");
		DataRow alpha = vendors.Rows.Cast<DataRow>().Single();
		Assert.Equal("HQ", alpha["branch"]);
		Assert.Equal("ALPHA", alpha["code"]);
		Assert.Equal("Alpha Haulage Sdn Bhd", alpha["name"]);
		Assert.Equal("03-3111111", alpha["tel"]);
		Assert.Equal("30D", alpha["terms_code"]);
		Assert.Equal(5000m, alpha["credit_limit"]);
		Assert.Equal("C", alpha["status"].ToString().Trim());
		Assert.Equal("ADMIN", alpha["update_by"]);
		DataTable contacts = Db.Query("WorkRef", "SELECT contact_name FROM Contact ORDER BY contact_name");
		// Assert.Equal compares the two sequences item by item, in the ORDER BY order.
		Assert.Equal(new[] { "Ali", "Customer Beta" }, contacts.Rows.Cast<DataRow>().Select(r => r["contact_name"].ToString()));
	}

	[Fact]
	public void TheVendorFormRefusesAMissingCodeOrNameAndACodeThatExists()
	{
		Db.Exec("Finance", "DELETE FROM Vendor");
		Db.Exec("Finance", "INSERT INTO Vendor (branch, code, name) VALUES ('HQ', 'ALPHA', 'Alpha Haulage')");
		Ui.Run(() =>
		{
			Ui.Menu("Vendors", "Vendor List");
			frmVendorList list = Ui.Open<frmVendorList>();
			Ui.Click(list, "butNew");
			frmVendorAcct acct = Ui.Open<frmVendorAcct>();

			// The code is checked before the name, and the duplicate code only once both are
			// filled.
			Ui.Find<TextBox>(acct, "txtName").Text = "No code";
			Ui.Click(acct, "butSave");
			Assert.Equal("Mandatory: Vendor Code is mandatory.", Ui.LastMessage);

			Ui.Find<TextBox>(acct, "txtCode").Text = "DELTA";
			Ui.Find<TextBox>(acct, "txtName").Text = "";
			Ui.Click(acct, "butSave");
			Assert.Equal("Mandatory: Vendor Name is mandatory.", Ui.LastMessage);

			Ui.Find<TextBox>(acct, "txtCode").Text = "ALPHA";
			Ui.Find<TextBox>(acct, "txtName").Text = "Another Alpha";
			Ui.Click(acct, "butSave");
			Assert.Equal("Duplicate: Vendor Code already exists.", Ui.LastMessage);
			// The refused saves leave the list at the one seeded vendor.
			Assert.Equal(1, Ui.Find<UltraGrid>(list, "ultraGrid1").Rows.Count);
			acct.Close();
			list.Close();
		});
		// The existing ALPHA keeps its name, so the duplicate was not written over it.
		Assert.Equal("Alpha Haulage", Db.Query("Finance", "SELECT name FROM Vendor").Rows.Cast<DataRow>().Single()["name"]);
	}
}
