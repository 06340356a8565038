/*
 * Exercises the bank list, the bank entry form and the bank listing report from start to finish.
 * Each test checks both what the grids show and what ends up in the Finance tables. Every test
 * resets Bank, BankDetail, BankFD and BankFDItm first. It then drives the forms inside Ui.Run and
 * queries the database once that block returns. Helpers find a bank row by code in the list grid
 * and an account row in that bank's first child band, open a new bank form from the list, and fill
 * in and confirm one account line. Arrange seeds two HQ banks and one KL bank, and the list is
 * expected to show only the two HQ banks.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class BankTests
{
	/// <summary>
	/// Clears all four bank tables in one batch. The fixed-deposit tables are included because the
	/// delete test seeds them, and leftovers there would mark a bank as in use in later tests.
	/// </summary>
	static void Clean()
	{
		Db.Exec("Finance", "DELETE FROM Bank; DELETE FROM BankDetail; DELETE FROM BankFD; DELETE FROM BankFDItm");
	}

	static void Arrange()
	{
		Clean();
		// MBB and PETTY belong to HQ, with types B and P. OTHER belongs to KL, so it never appears
		// in the HQ list, which is why the tests count two bank rows rather than three.
		Db.Exec("Finance", "INSERT INTO Bank (branch, code, descr, bank_type, tel) VALUES ('HQ', 'MBB', 'Maybank', 'B', '03-1111'), ('HQ', 'PETTY', 'Petty cash box', 'P', ''), ('KL', 'OTHER', 'Other branch bank', 'B', '')");
		// MBB gets current account 111 and fixed-deposit account 222, each with balance equal to
		// opening balance. PETTY has no accounts.
		Db.Exec("Finance", "INSERT INTO BankDetail (branch, code, acct_no, acct_type, opening_bal, balance) VALUES ('HQ', 'MBB', '111', 'C', 100, 100), ('HQ', 'MBB', '222', 'F', 500, 500)");
	}

	static UltraGridRow BankRow(UltraGrid grid, string code)
	{
		// Single throws when the code is missing or listed twice, so a duplicated or absent bank
		// fails the test right here.
		return grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["code"].Value.ToString() == code);
	}

	/// <summary>The account row of the bank, shown as the child band under it.</summary>
	static UltraGridRow AcctRow(UltraGrid grid, string code, string acctNo)
	{
		UltraGridRow bank = BankRow(grid, code);
		grid.ActiveRow = bank;
		return bank.ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => r.Cells["acct_no"].Value.ToString() == acctNo);
	}

	/// <summary>
	/// Returns the form that the list's New button opened, so a save on it updates the very grid
	/// the caller already holds.
	/// </summary>
	static frmBank NewBank(frmBankList list)
	{
		Ui.Click(list, "butNew");
		return Ui.Open<frmBank>();
	}

	/// <summary>
	/// Sets all four account fields, including the type code and opening balance, and confirms with
	/// butAcctOK so the line added to the form's account grid carries them. The same button also
	/// commits an edit when an account row was clicked first.
	/// </summary>
	static void AddAccount(frmBank frm, string acctNo, string type, string ctrlAcct, double openBal)
	{
		Ui.Find<TextBox>(frm, "txtAcctNo").Text = acctNo;
		Ui.Find<ComboBox>(frm, "cboAcctType").SelectedValue = type;
		Ui.Find<TextBox>(frm, "txtCtrlAcct").Text = ctrlAcct;
		Ui.Find<UltraNumericEditor>(frm, "uneOpenBal").Value = openBal;
		Ui.Click(frm, "butAcctOK");
	}

	[Fact]
	public void TwoBanksAreAddedOneWithTwoAccountsAndTheListShowsThemWithTheirAccountsAndTypes()
	{
		// Uses Clean rather than Arrange, so the list starts empty and the two rows counted later
		// are exactly the two banks added here.
		Clean();
		Ui.Run(() =>
		{
			Ui.Menu("Banks", "Bank List");
			frmBankList list = Ui.Open<frmBankList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ugBank");

			frmBank frm = NewBank(list);
			Ui.Find<TextBox>(frm, "txtCode").Text = "HSBC";
			Ui.Find<TextBox>(frm, "txtDescr").Text = "HSBC Bank";
			Ui.Find<ComboBox>(frm, "cboBankType").SelectedValue = "B";
			Ui.Find<TextBox>(frm, "txtAdd1").Text = "2 Leboh Ampang";
			Ui.Find<TextBox>(frm, "txtTel").Text = "03-2222";
			Ui.Find<TextBox>(frm, "txtContact").Text = "Mr Tan";
			// The cheque limit goes with the ticked limit box; after the save both are checked as
			// is_limit true and cheque_limit 50000.
			Ui.Find<CheckBox>(frm, "chkLimit").Checked = true;
			Ui.Find<UltraNumericEditor>(frm, "uneChequeLimit").Value = 50000;
			AddAccount(frm, "301-1", "C", "050-00-0000", 1000);
			AddAccount(frm, "301-2", "F", "051-00-0000", 25000);
			Ui.Click(frm, "butSave");
			Assert.Equal("Save: Record saved.", Ui.LastMessage);

			// New on the open bank form clears it for a second bank without going back to the
			// list. CASH is saved with no accounts.
			Ui.Click(frm, "butNew");
			Ui.Find<TextBox>(frm, "txtCode").Text = "CASH";
			Ui.Find<TextBox>(frm, "txtDescr").Text = "Cash in hand";
			Ui.Find<ComboBox>(frm, "cboBankType").SelectedValue = "C";
			Ui.Click(frm, "butSave");
			frm.Close();

			Assert.Equal(2, grid.Rows.Count);
			UltraGridRow hsbc = BankRow(grid, "HSBC");
			// The grid shows the type as text (B as Bank, C as Cash, F as Fixed Deposit), while
			// the table keeps the one-letter code, as the database checks below confirm.
			Assert.Equal("Bank", hsbc.Cells["bank_type"].Text);
			Assert.Equal("Cash", BankRow(grid, "CASH").Cells["bank_type"].Text);
			Assert.Equal(2, hsbc.ChildBands[0].Rows.Count);
			Assert.Equal("Fixed Deposit", AcctRow(grid, "HSBC", "301-2").Cells["acct_type"].Text);
			Assert.Empty(BankRow(grid, "CASH").ChildBands[0].Rows.Cast<UltraGridRow>());
			list.Close();
		});
		// No branch was typed, yet the bank is stored under HQ, so the form fills in the branch
		// itself.
		DataRow bank = Db.Query("Finance", "SELECT * FROM Bank WHERE branch = 'HQ' AND code = 'HSBC'").Rows[0];
		Assert.Equal("HSBC Bank", bank["descr"]);
		Assert.Equal("B", bank["bank_type"]);
		Assert.Equal("Mr Tan", bank["contact"]);
		Assert.Equal(true, bank["is_limit"]);
		Assert.Equal(50000m, bank["cheque_limit"]);
		DataTable accts = Db.Query("Finance", "SELECT acct_no, acct_type, ctrl_acct, opening_bal, balance FROM BankDetail WHERE branch = 'HQ' AND code = 'HSBC' ORDER BY acct_no");
		Assert.Equal(new[] { "301-1", "301-2" }, accts.Rows.Cast<DataRow>().Select(r => r["acct_no"].ToString()));
		Assert.Equal("F", accts.Rows[1]["acct_type"]);
		Assert.Equal("051-00-0000", accts.Rows[1]["ctrl_acct"]);
		Assert.Equal(25000m, accts.Rows[1]["opening_bal"]);
		// A new account's balance starts equal to its opening balance, 25000 here.
		Assert.Equal(25000m, accts.Rows[1]["balance"]);
		Assert.Equal("C", Db.Query("Finance", "SELECT bank_type FROM Bank WHERE code = 'CASH'").Rows[0][0]);
	}

	[Fact]
	public void ABankIsEditedFromTheListAndTheListIsSearchedByCodeNameAndType()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Banks", "Bank List");
			frmBankList list = Ui.Open<frmBankList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ugBank");
			// Three banks were seeded but only two are listed, because OTHER belongs to branch KL.
			Assert.Equal(2, grid.Rows.Count);

			// Opening the MBB row loads it into the bank form with the code box disabled, so the
			// key cannot change during an edit.
			Ui.ClickRow(grid, BankRow(grid, "MBB"), 2);
			frmBank frm = Ui.Open<frmBank>();
			Assert.Equal("MBB", Ui.Find<TextBox>(frm, "txtCode").Text);
			Assert.False(Ui.Find<TextBox>(frm, "txtCode").Enabled);
			Assert.Equal("Maybank", Ui.Find<TextBox>(frm, "txtDescr").Text);
			Ui.Find<TextBox>(frm, "txtDescr").Text = "Malayan Banking";
			UltraGrid accts = Ui.Find<UltraGrid>(frm, "ugAcct");
			Assert.Equal(2, accts.Rows.Count);
			// Clicking an account loads it into the entry fields, and butAcctOK then updates that
			// account. After the save, both opening_bal and balance read 150, so changing the
			// opening balance from 100 also reset the balance.
			Ui.ClickRow(accts, accts.Rows[0]);
			Assert.Equal("111", Ui.Find<TextBox>(frm, "txtAcctNo").Text);
			Ui.Find<UltraNumericEditor>(frm, "uneOpenBal").Value = 150;
			Ui.Click(frm, "butAcctOK");
			// A savings-type account with no control account and a zero opening balance is
			// accepted, which gives MBB three accounts.
			AddAccount(frm, "333", "S", "", 0);
			Ui.Click(frm, "butSave");
			frm.Close();

			Assert.Equal("Malayan Banking", BankRow(grid, "MBB").Cells["descr"].Value);
			Assert.Equal(3, BankRow(grid, "MBB").ChildBands[0].Rows.Count);

			ComboBox by = Ui.Find<ComboBox>(list, "cboSearch");
			TextBox text = Ui.Find<TextBox>(list, "txtSearch");
			by.SelectedIndex = 0; text.Text = "mb";
			Ui.Click(list, "butSearch");
			Assert.Equal("MBB", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			by.SelectedIndex = 1; text.Text = "cash";
			Ui.Click(list, "butSearch");
			Assert.Equal("PETTY", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			by.SelectedIndex = 2; text.Text = "B";
			Ui.Click(list, "butSearch");
			Assert.Equal("MBB", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			// An empty search text brings back both HQ banks.
			text.Text = "";
			Ui.Click(list, "butSearch");
			Assert.Equal(2, grid.Rows.Count);
			list.Close();
		});
		Assert.Equal("Malayan Banking", Db.Query("Finance", "SELECT descr FROM Bank WHERE branch = 'HQ' AND code = 'MBB'").Rows[0][0]);
		DataTable accts = Db.Query("Finance", "SELECT acct_no, opening_bal, balance FROM BankDetail WHERE code = 'MBB' ORDER BY acct_no");
		Assert.Equal(new[] { "111", "222", "333" }, accts.Rows.Cast<DataRow>().Select(r => r["acct_no"].ToString()));
		Assert.Equal(150m, accts.Rows[0]["opening_bal"]);
		Assert.Equal(150m, accts.Rows[0]["balance"]);
	}

	[Fact]
	public void AnAccountThenABankAreDeletedNothingSelectedIsRefusedAndABankInUseAsksFirst()
	{
		Arrange();
		// One fixed deposit with one item on MBB account 222 marks both the bank and that account
		// as in use.
		Db.Exec("Finance", "INSERT INTO BankFD (branch, code, acct_no) VALUES ('HQ', 'MBB', '222')");
		Db.Exec("Finance", "INSERT INTO BankFDItm (branch, code, acct_no, line_no) VALUES ('HQ', 'MBB', '222', 1)");
		Ui.Run(() =>
		{
			Ui.Menu("Banks", "Bank List");
			frmBankList list = Ui.Open<frmBankList>();
			UltraGrid grid = Ui.Find<UltraGrid>(list, "ugBank");

			// Delete with no row selected is refused with a message, and nothing is removed.
			Ui.Click(list, "butDelete");
			Assert.Contains("Please select at least a row", Ui.LastMessage);

			// The account with a fixed deposit: the bank is in use, and so is the account.
			Ui.ClickRow(grid, AcctRow(grid, "MBB", "222"));
			// The message count is saved so the prompts raised by this delete can be read by their
			// offset from it.
			int asked = Ui.Messages.Count;
			// The three queued answers go to the three prompts in order: Yes to the first prompt,
			// Yes to the bank-in-use warning, and No to the account-in-use warning. That No
			// cancels the delete, so both accounts stay.
			Ui.Answer("Yes", "Yes", "No");
			Ui.Click(list, "butDelete");
			Assert.Contains("Bank Code is in use", Ui.Messages[asked + 1]);
			Assert.Contains("Account Code is in use", Ui.Messages[asked + 2]);
			Assert.Equal(2, BankRow(grid, "MBB").ChildBands[0].Rows.Count);

			// Account 111 has no fixed deposit and is deleted, leaving one account under MBB.
			Ui.ClickRow(grid, AcctRow(grid, "MBB", "111"));
			Ui.Click(list, "butDelete");
			Assert.Equal("Delete: Record deleted.", Ui.LastMessage);
			Assert.Single(BankRow(grid, "MBB").ChildBands[0].Rows.Cast<UltraGridRow>());

			// Selecting the bank row itself targets the whole bank. Answering No at the in-use
			// warning keeps it, so both banks stay listed.
			Ui.ClickRow(grid, BankRow(grid, "MBB"));
			Ui.Answer("Yes", "No");
			Ui.Click(list, "butDelete");
			Assert.Contains("Bank Code is in use", Ui.LastMessage);
			Assert.Equal(2, grid.Rows.Count);

			// A second delete on the still-selected MBB row goes through. The final checks show
			// its remaining account 222 removed from BankDetail along with it.
			Ui.Click(list, "butDelete");
			Assert.Equal("Delete: Record deleted.", Ui.LastMessage);
			Assert.Equal("PETTY", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			list.Close();
		});
		// OTHER in KL is left untouched by deletes made from the HQ list.
		Assert.Equal(new[] { "OTHER", "PETTY" }, Db.Query("Finance", "SELECT code FROM Bank ORDER BY code").Rows.Cast<DataRow>().Select(r => r[0].ToString()));
		Assert.Empty(Db.Query("Finance", "SELECT * FROM BankDetail").Rows.Cast<DataRow>());
	}

	[Fact]
	public void PrintOpensTheBankListingOfTheBranchInTheReportViewer()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Banks", "Bank List");
			frmBankList list = Ui.Open<frmBankList>();
			Ui.Click(list, "butPrint");

			// The viewer is found by its title. Last picks the most recently opened form with that
			// title.
			Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Bank Listing");
			Assert.Same(Ui.Main, viewer.MdiParent);
			ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
			DataTable data = (DataTable)report.DataSource;
			// The report's data holds only the HQ banks, MBB then PETTY, with their stored fields
			// such as tel.
			Assert.Equal(new[] { "MBB", "PETTY" }, data.Rows.Cast<DataRow>().Select(r => r["code"].ToString()));
			Assert.Equal("03-1111", data.Rows[0]["tel"]);
			// The User formula holds the logged-in user as a quoted string literal.
			Assert.Equal("'ADMIN'", report.DataDefinition.FormulaFields["User"].Text);
			viewer.Close();
			list.Close();
		});
	}

	[Fact]
	public void ABankWithoutCodeOrNameOrWithATakenCodeAndAnAccountWithoutNumberAreRefused()
	{
		Arrange();
		Ui.Run(() =>
		{
			Ui.Menu("Banks", "Bank List");
			frmBankList list = Ui.Open<frmBankList>();
			frmBank frm = NewBank(list);
			// Checks are made in order (code, then description, then uniqueness), and each save
			// stops at the first failure.
			Ui.Click(frm, "butSave");
			Assert.Contains("Bank Code is mandatory", Ui.LastMessage);
			Ui.Find<TextBox>(frm, "txtCode").Text = "MBB";
			Ui.Click(frm, "butSave");
			Assert.Contains("Description is mandatory", Ui.LastMessage);
			Ui.Find<TextBox>(frm, "txtDescr").Text = "Second Maybank";
			Ui.Click(frm, "butSave");
			// MBB already exists in HQ, so the duplicate is refused and the stored description
			// stays Maybank.
			Assert.Contains("Bank Code already exists", Ui.LastMessage);

			// butAcctOK with an empty account number adds no line to the account grid.
			Ui.Click(frm, "butAcctOK");
			Assert.Contains("Account No is mandatory", Ui.LastMessage);
			Assert.Equal(0, Ui.Find<UltraGrid>(frm, "ugAcct").Rows.Count);
			frm.Close();
			Assert.Equal(2, Ui.Find<UltraGrid>(list, "ugBank").Rows.Count);
			list.Close();
		});
		Assert.Equal("Maybank", Db.Query("Finance", "SELECT descr FROM Bank WHERE branch = 'HQ' AND code = 'MBB'").Rows[0][0]);
	}
}
