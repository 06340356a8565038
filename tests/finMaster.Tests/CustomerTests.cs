/*
 * Drives the customer list and customer screens and checks their effects in three catalogs.
 * Finance holds accounts, guarantees, quotations and codes; WorkRef holds traders, contacts and
 * sales wordings; CRM holds prospects. Each test calls Clean, seeds traders with Trader, works the
 * forms, then queries the catalogs directly. Where a lookup dialog is driven with CodeScreens.Pick
 * or Ui.Dialog, the forms live in variables outside Ui.Run so later Ui.Run blocks can keep using
 * and closing them. Tests that change static SystemSetting values put them back in a finally
 * block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinTabControl;
using ra.ce.common;
using ra.ce.fin.finMaster;
using Xunit;

public class CustomerTests
{
	/// <summary>Empties the customers' tables and arranges the codes the screen looks up.</summary>
	static void Clean()
	{
		foreach (string table in new[] { "CustAcct", "BankGuarantee", "Quo_Info", "Quo_Hdr", "Quo_Itm", "Salesman", "InvArBoth", "Chart", "SaleCode" })
			Db.Exec("Finance", "DELETE FROM " + table);
		// Only the TRM rows of Fin_Table are removed, so the table's other categories stay in
		// place.
		Db.Exec("Finance", "DELETE FROM Fin_Table WHERE Category = 'TRM'");
		foreach (string table in new[] { "Traders", "Contact", "CustSales_Info" })
			Db.Exec("WorkRef", "DELETE FROM " + table);
		foreach (string table in new[] { "PotentialCompany", "ContactPerson", "PotentialCompanyContactPerson", "StatusMaintenance", "StatusForAccountHolderConversion" })
			Db.Exec("CRM", "DELETE FROM " + table);
		Db.Exec("Finance", "INSERT INTO Fin_Table (Category, Code, Descr) VALUES ('TRM', '30D', '30 Days'), ('TRM', '60D', '60 Days')");
		// Account 300100001 is a control account and 500100001 is not; the refusal test relies on
		// that difference.
		Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr, ctrl_acct) VALUES ('HQ', '300100001', 'Trade Debtors', 1), ('HQ', '500100001', 'Sales', 0)");
		// FRT and THC are the sale codes the quotation and wording grids pick from, and their
		// descriptions are what show beside picked codes.
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr) VALUES ('HQ', 'FRT', 'Freight'), ('HQ', 'THC', 'Terminal Handling')");
	}

	/// <summary>A trader of the branch; with an account (CustAcct) it is a customer.</summary>
	static void Trader(string branch, string code, string name, bool account, string status = "A", bool forwarder = false)
	{
		Db.Exec("WorkRef", "INSERT INTO Traders (branch, trader, roc_no, name, add1, emailAdd, is_cust, is_fa, status) VALUES (@p0, @p1, 'ROC' + @p1, @p2, 'No. 1 Jalan ' + @p1, @p3, @p4, @p5, @p6)",
			branch, code, name, code.ToLower() + "@mail.test", account, forwarder, status);
		if (account)
			Db.Exec("Finance", "INSERT INTO CustAcct (branch, code, roc_no, terms_code, ctrl_acct, credit_limit, mthly_bill) VALUES (@p0, @p1, 'ROC' + @p1, '30D', '300100001', 1000, 0)", branch, code);
	}

	static frmCustList OpenList()
	{
		Ui.Menu("Customers", "Customer List");
		return Ui.Open<frmCustList>();
	}

	static UltraGridRow Row(UltraGrid grid, string code)
	{
		// Single throws when the code is missing or listed twice, so each lookup also asserts that
		// the code appears exactly once.
		return grid.Rows.Cast<UltraGridRow>().Single(r => r.Cells["code"].Value.ToString() == code);
	}

	static void Tab(frmCust frm, int index)
	{
		// Tab indexes count from zero; the tests select a tab before touching the controls on it.
		Ui.Find<UltraTabControl>(frm, "uTabCtrlCust").Tabs[index].Selected = true;
	}

	/// <summary>Presses the right mouse button on the row, as a user does to open the row's menu.</summary>
	static void RightClickRow(UltraGrid grid, UltraGridRow row)
	{
		// The grid is scanned every 3 pixels down and every 40 across, starting at x 5, for the
		// first point whose element belongs to the row; that point becomes the click position.
		for (int y = 0; y < grid.Height; y += 3)
			for (int x = 5; x < grid.Width; x += 40)
			{
				var at = grid.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(x, y));
				if (at != null && at.GetContext(typeof(UltraGridRow)) == row)
				{
					grid.ActiveRow = row;
					// OnMouseDown is protected on Control, so it is invoked through reflection
					// with a right-button press at the found point, after the row is made active.
					typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
						.Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, y, 0) });
					return;
				}
			}
		// Reached when no scanned point lies on the row, for example a row scrolled out of view.
		throw new Exception("the row is not shown");
	}

	[Fact]
	public void TheListShowsTheBranchsCustomersSearchesByCodeAndNameAndPrintsTheListing()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Trader("HQ", "BOLT", "Bolt Logistics", true);
		Trader("HQ", "CARG", "Cargo Only", false);
		Trader("BR2", "DUNE", "Dune Freight", true);
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			try
			{
				UltraGrid grid = Ui.Find<UltraGrid>(list, "ugCust");
				// CARG has no account and DUNE belongs to branch BR2, so the list holds only HQ's
				// two customers.
				Assert.Equal(new[] { "ACME", "BOLT" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["code"].Value.ToString()).ToArray());
				Assert.Equal("Acme Shipping", Row(grid, "ACME").Cells["name"].Value);

				ComboBox by = Ui.Find<ComboBox>(list, "cboSearch");
				TextBox text = Ui.Find<TextBox>(list, "txtSearch");
				by.SelectedIndex = 0; text.Text = "OL";
				Ui.Click(list, "butSearch");
				Assert.Equal("BOLT", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
				by.SelectedIndex = 1; text.Text = "shipping";
				Ui.Click(list, "butSearch");
				Assert.Equal("ACME", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
				Assert.Equal("1", Ui.Find<Label>(list, "lblTotalRec").Text);

				Ui.Click(list, "butPrint");
				Form viewer = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Customer Listing");
				ReportDocument report = (ReportDocument)viewer.Controls.OfType<CrystalReportViewer>().Single().ReportSource;
				// The report holds both customers even though the search left one row, so the
				// listing is not limited to the searched row. The User formula is a quoted text
				// literal.
				Assert.Equal(2, ((DataTable)report.DataSource).Rows.Count);
				Assert.Equal("'ADMIN'", report.DataDefinition.FormulaFields["User"].Text);
				viewer.Close();
			}
			finally { list.Close(); }
		});
	}

	[Fact]
	public void ANewCustomerIsSavedWithItsAccountAndTheListRefreshesButNotWithoutItsName()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		// The forms are declared here because the lookup picks below run between Ui.Run blocks,
		// and the last block still uses and closes them.
		frmCustList list = null;
		frmCust cust = null;
		Ui.Run(() =>
		{
			list = OpenList();
			Ui.Click(list, "butNew");
			cust = Ui.Open<frmCust>();
			Ui.Find<TextBox>(cust, "txtCode").Text = "NOVA";
			Ui.Find<TextBox>(cust, "txtROC").Text = "123456-A";
			Ui.Click(cust, "butSave");
			Assert.Contains("Customer Name is mandatory", Ui.LastMessage);

			Ui.Find<TextBox>(cust, "txtName").Text = "Nova Trading";
			Ui.Find<TextBox>(cust, "txtAdd1").Text = "8 Jalan Laut";
			Ui.Find<TextBox>(cust, "txtAdd2").Text = "Port Klang";
			Tab(cust, 1);
			// The credit limit entered here comes back from CustAcct as the decimal 25000.
			Ui.Find<UltraNumericEditor>(cust, "uneCreditLimit").Value = 25000;
		});
		CodeScreens.Pick(cust, "butTerms", "60D");
		CodeScreens.Pick(cust, "butCtrlAcct", "300100001");
		Ui.Run(() =>
		{
			try
			{
				// Picking from the lookups fills the labels with the descriptions seeded by Clean.
				Assert.Equal("60 Days", Ui.Find<Label>(cust, "lblTerms").Text);
				Assert.Equal("Trade Debtors", Ui.Find<Label>(cust, "lblCtrlAcct").Text);
				Ui.Click(cust, "butSave");
				Assert.Contains("Record saved", Ui.LastMessage);
				// After saving, the list that stayed open shows two rows, ACME and NOVA, without
				// being reopened.
				Assert.Equal(2, Ui.Find<UltraGrid>(list, "ugCust").Rows.Count);
				Assert.Equal("Nova Trading", Row(Ui.Find<UltraGrid>(list, "ugCust"), "NOVA").Cells["name"].Value);
			}
			finally { cust.Close(); list.Close(); }
		});
		DataRow acct = Db.Query("Finance", "SELECT * FROM CustAcct WHERE code = 'NOVA'").Rows[0];
		Assert.Equal("60D", acct["terms_code"]);
		Assert.Equal("300100001", acct["ctrl_acct"]);
		Assert.Equal(25000m, acct["credit_limit"]);
		Assert.Equal("123456-A", acct["roc_no"]);
		DataRow trader = Db.Query("WorkRef", "SELECT * FROM Traders WHERE trader = 'NOVA'").Rows[0];
		Assert.Equal("Nova Trading", trader["name"]);
		Assert.Equal("Port Klang", trader["add2"]);
		// The new customer is also a WorkRef trader, marked is_cust with status A.
		Assert.Equal(true, trader["is_cust"]);
		Assert.Equal("A", trader["status"]);
	}

	[Fact]
	public void ContactsAGuaranteeAQuotationLineAndASalesWordingAreSavedWithTheCustomerAndShownAgain()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			UltraGrid custs = Ui.Find<UltraGrid>(list, "ugCust");
			// Clicking ACME's row with the argument 2 opens the customer screen on that customer.
			Ui.ClickRow(custs, Row(custs, "ACME"), 2);
			frmCust cust = Ui.Open<frmCust>();
			try
			{
				Assert.Equal("Acme Shipping", Ui.Find<TextBox>(cust, "txtName").Text);
				Assert.Equal("acme@mail.test", Ui.Find<TextBox>(cust, "txtEmailAdd").Text);

				Tab(cust, 2);
				Ui.Find<TextBox>(cust, "txtContact").Text = "Ann Lee";
				Ui.Find<TextBox>(cust, "txtPost").Text = "Manager";
				// butOK adds the typed contact; butNewContact is pressed before the second contact
				// is typed.
				Ui.Click(cust, "butOK");
				Ui.Click(cust, "butNewContact");
				Ui.Find<TextBox>(cust, "txtContact").Text = "Ben Ong";
				Ui.Find<TextBox>(cust, "txtDepart").Text = "Accounts";
				Ui.Click(cust, "butOK");
				Assert.Equal(2, Ui.Find<UltraGrid>(cust, "ugContact").Rows.Count);

				Tab(cust, 3);
				Ui.Find<TextBox>(cust, "txtBGNo").Text = "BG-77";
				Ui.Find<UltraMaskedEdit>(cust, "umBGAmt").Value = 5000m;
				Ui.Click(cust, "butBGOK");
				// Confirming a guarantee of 5000 asks about replacing the credit limit; after the
				// reload the limit reads 5000 instead of the 1000 seeded by Trader.
				Assert.Contains("replace this bank gurantee as credit limit", Ui.LastMessage);
				Assert.Single(Ui.Find<UltraGrid>(cust, "ugBG").Rows);

				Tab(cust, 4);
				UltraGrid quo = Ui.Find<UltraGrid>(cust, "ugQuo");
				Ui.Click(cust, "butQuoAdd");
				quo.Rows[0].Cells["quo_code"].Value = "Q2024";
				quo.Rows[0].Cells["remark"].Value = "Yearly rates";
				// Each charge line is added from the header row's right-click menu, so
				// RightClickRow must run before the menu item is clicked.
				RightClickRow(quo, quo.Rows[0]);
				quo.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text.Contains("Charge")).PerformClick();
				UltraGridRow line = quo.Rows[0].ChildBands[0].Rows[0];
				line.Cells["sales_code"].Value = "FRT";
				line.Cells["sales_descr"].Value = "Freight";
				line.Cells["cont20"].Value = 350.0;
				RightClickRow(quo, quo.Rows[0]);
				quo.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text.Contains("Charge")).PerformClick();
				UltraGridRow second = quo.Rows[0].ChildBands[0].Rows[1];
				// Picking FRT a second time under the same quotation is refused and the cell is
				// emptied; THC is then picked in its place.
				CellList.Pick(quo, second.Cells["sales_code"], Ui.Find<UltraDropDown>(cust, "uddSales"), "code", "FRT");
				Assert.Contains("Sales Code already exists", Ui.LastMessage);
				Assert.Equal("", second.Cells["sales_code"].Value);
				CellList.Pick(quo, second.Cells["sales_code"], Ui.Find<UltraDropDown>(cust, "uddSales"), "code", "THC");

				Tab(cust, 5);
				UltraGrid wording = Ui.Find<UltraGrid>(cust, "ugCustSales");
				Ui.Click(cust, "butCustDescAdd");
				wording.Rows[0].Cells["sales_code"].Value = "THC";
				wording.Rows[0].Cells["cust_descr"].Value = "THC at port";

				Ui.Click(cust, "butSave");
				Assert.Contains("Record saved", Ui.LastMessage);
				Tab(cust, 4);
				// Removing the saved THC line and saving again checks that a removal reaches the
				// tables, which the single Quo_Hdr row asserted below confirms.
				quo.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => r.Cells["sales_code"].Value.ToString() == "THC").Selected = true;
				Ui.Click(cust, "butQuoRemove");
				Ui.Click(cust, "butSave");
				Ui.Click(cust, "butExit");

				Ui.ClickRow(custs, Row(custs, "ACME"), 2);
				cust = Ui.Open<frmCust>();
				Tab(cust, 2);
				Assert.Equal(new[] { "Ann Lee", "Ben Ong" }, Ui.Find<UltraGrid>(cust, "ugContact").Rows.Cast<UltraGridRow>().Select(r => r.Cells["contact_name"].Value.ToString()).ToArray());
				Tab(cust, 3);
				Assert.Equal("BG-77", Ui.Find<UltraGrid>(cust, "ugBG").Rows.Cast<UltraGridRow>().Single().Cells["bg_no"].Value);
				Tab(cust, 1);
				Assert.Equal(5000, Convert.ToDouble(Ui.Find<UltraNumericEditor>(cust, "uneCreditLimit").Value));
				Tab(cust, 4);
				quo = Ui.Find<UltraGrid>(cust, "ugQuo");
				Assert.Equal("Q2024", quo.Rows.Cast<UltraGridRow>().Single().Cells["quo_code"].Value);
				Assert.Equal("FRT", quo.Rows[0].ChildBands[0].Rows.Cast<UltraGridRow>().Single().Cells["sales_code"].Value);
				Tab(cust, 5);
				UltraGridRow said = Ui.Find<UltraGrid>(cust, "ugCustSales").Rows.Cast<UltraGridRow>().Single();
				Assert.Equal("THC at port", said.Cells["cust_descr"].Value);
				// The wording grid shows the sale code's description from SaleCode beside the
				// customer's own wording.
				Assert.Equal("Terminal Handling", said.Cells["sales_descr"].Value);
			}
			finally { cust.Close(); list.Close(); }
		});
		Assert.Equal(2, Db.Query("WorkRef", "SELECT * FROM Contact WHERE type_code = 'ACME' AND type = 'C'").Rows.Count);
		// Quo_Hdr holds one row per charge line, found here by quotation, customer and sale code,
		// with cont20 read back as the decimal 350.
		Assert.Equal(350m, Db.Query("Finance", "SELECT cont20 FROM Quo_Hdr WHERE quo_code = 'Q2024' AND cust_code = 'ACME' AND sales_code = 'FRT'").Rows[0][0]);
		Assert.Single(Db.Query("Finance", "SELECT * FROM Quo_Hdr WHERE quo_code = 'Q2024'").Rows);
		// Both update_on stamps must fall within the five minutes before the check.
		Assert.InRange(Convert.ToDateTime(Db.Query("WorkRef", "SELECT update_on FROM Traders WHERE trader = 'ACME'").Rows[0][0]), DateTime.Now.AddMinutes(-5), DateTime.Now);
		Assert.InRange(Convert.ToDateTime(Db.Query("Finance", "SELECT update_on FROM CustAcct WHERE code = 'ACME'").Rows[0][0]), DateTime.Now.AddMinutes(-5), DateTime.Now);
		// The e-mail seeded by Trader comes through the saves unchanged.
		Assert.Equal("acme@mail.test", Db.Query("WorkRef", "SELECT emailAdd FROM Traders WHERE trader = 'ACME'").Rows[0][0]);
	}

	[Fact]
	public void ANewCustomerIsImportedFromAnActiveTraderOrFromAPendingCRMProspectWhichIsMarkedConverted()
	{
		Clean();
		Trader("HQ", "FAST", "Fast Forwarders", false, "A", true);
		Trader("HQ", "GONE", "Gone Closed", false, "C");
		Db.Exec("WorkRef", "UPDATE Traders SET is_hr = 1 WHERE trader = 'FAST'");
		Trader("HQ", "ACME", "Acme Shipping", true);
		Db.Exec("CRM", "INSERT INTO StatusMaintenance (StatusMaintenanceID, StatusName) VALUES (1, 'Pending'), (2, 'Converted')");
		Db.Exec("CRM", "INSERT INTO PotentialCompany (PotentialCompanyID, PotentialCompanyName, ROC_No, Address1, OfficeTel, Is_Sa, IsDeleted) VALUES ('PC1', 'Prospect Marine', '998877-X', '2 Jalan Pantai', '0312345678', 1, 0)");
		Db.Exec("CRM", "INSERT INTO ContactPerson (ContactPersonID, ContactName, Designation, EmailAddress) VALUES ('CP1', 'Cat Tan', 'Director', 'cat@marine.test'), ('CP2', 'Dan Wu', 'Clerk', '')");
		Db.Exec("CRM", "INSERT INTO PotentialCompanyContactPerson (PotentialCompanyID, ContactPersonID, IsDeleted) VALUES ('PC1', 'CP1', 0), ('PC1', 'CP2', 0)");
		Db.Exec("CRM", "INSERT INTO StatusForAccountHolderConversion (CompanyID, CompanyType, statusMaintenanceID) VALUES ('PC1', 'Potential Company', 1)");
		// bJobRelated and sOpLink are static, so they are saved here, set for the import, and
		// restored in the finally below so other tests see the old values.
		bool jobRelated = SystemSetting.bJobRelated;
		string opLink = SystemSetting.sOpLink;
		SystemSetting.bJobRelated = true;
		SystemSetting.sOpLink = "CMS";
		frmCustList list = null;
		frmCust cust = null;
		try
		{
			Ui.Run(() =>
			{
				list = OpenList();
				Ui.Click(list, "butNew");
				cust = Ui.Open<frmCust>();
			});
			Ui.Dialog<frmLookup>(() => Ui.Click(cust, "butImport"), lookup =>
			{
				// Only FAST is offered for import: GONE has status C and ACME already has an
				// account.
				Assert.Equal(new[] { "FAST" }, Ui.Find<ListView>(lookup, "lvList").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray());
				Ui.Find<ListView>(lookup, "lvList").Items[0].Selected = true;
				Ui.Click(lookup, "butOK");
			});
			Ui.Run(() =>
			{
				// Importing copies code, name and ROC from the trader into the new customer.
				Assert.Equal("FAST", Ui.Find<TextBox>(cust, "txtCode").Text);
				Assert.Equal("Fast Forwarders", Ui.Find<TextBox>(cust, "txtName").Text);
				Assert.Equal("ROCFAST", Ui.Find<TextBox>(cust, "txtROC").Text);
				Tab(cust, 1);
				Ui.Find<UltraMaskedEdit>(cust, "umeAccCode").Value = "300100001";
				Ui.Click(cust, "butSave");
				Assert.Contains("Record saved", Ui.LastMessage);
				Ui.Click(cust, "butNew");
			});
			// After butNew, a CRM prospect is picked by its PotentialCompanyID.
			CodeScreens.Pick(cust, "butImpCRM", "PC1");
			Ui.Run(() =>
			{
				try
				{
					Assert.Equal("Prospect Marine", Ui.Find<TextBox>(cust, "txtName").Text);
					Assert.Equal("2 Jalan Pantai", Ui.Find<TextBox>(cust, "txtBillAdd1").Text);
					// Both contacts linked to PC1 through PotentialCompanyContactPerson are
					// brought in, including the one with an empty e-mail.
					Assert.Equal(2, Ui.Find<UltraGrid>(cust, "ugContact").Rows.Count);
					Ui.Find<TextBox>(cust, "txtCode").Text = "PMAR";
					Tab(cust, 1);
					Ui.Find<UltraMaskedEdit>(cust, "umeAccCode").Value = "300100001";
					Ui.Click(cust, "butSave");
					Assert.Contains("Record saved", Ui.LastMessage);
					// The list now holds ACME, FAST and PMAR.
					Assert.Equal(3, Ui.Find<UltraGrid>(list, "ugCust").Rows.Count);
				}
				finally { cust.Close(); list.Close(); }
			});
		}
		finally
		{
			SystemSetting.bJobRelated = jobRelated;
			SystemSetting.sOpLink = opLink;
		}
		DataRow fast = Db.Query("WorkRef", "SELECT * FROM Traders WHERE trader = 'FAST'").Rows[0];
		// Importing keeps FAST's forwarder and is_hr flags and its e-mail, and adds is_cust rather
		// than replacing the trader.
		Assert.Equal(true, fast["is_cust"]);
		Assert.Equal(true, fast["is_fa"]);
		Assert.Equal(true, fast["is_hr"]);
		Assert.Equal("fast@mail.test", fast["emailAdd"]);
		Assert.Single(Db.Query("Finance", "SELECT * FROM CustAcct WHERE code = 'FAST' AND roc_no = 'ROCFAST'").Rows);

		Assert.Equal("Prospect Marine", Db.Query("WorkRef", "SELECT name FROM Traders WHERE trader = 'PMAR'").Rows[0][0]);
		// is_sa on the new trader follows the prospect's Is_Sa of 1.
		Assert.Equal(true, Db.Query("WorkRef", "SELECT is_sa FROM Traders WHERE trader = 'PMAR'").Rows[0][0]);
		Assert.Equal(new[] { "Cat Tan", "Dan Wu" }, Db.Query("WorkRef", "SELECT contact_name FROM Contact WHERE type_code = 'PMAR' ORDER BY contact_name").Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray());
		DataRow status = Db.Query("CRM", "SELECT * FROM StatusForAccountHolderConversion WHERE CompanyID = 'PC1'").Rows[0];
		// The conversion row moves from status 1, Pending, to 2, Converted, and records the new
		// customer code.
		Assert.Equal(2, status["statusMaintenanceID"]);
		Assert.Equal("PMAR", status["CompanyCode"]);
	}

	[Fact]
	public void ACustomerIsDeletedWithItsContactsAndGuaranteesButNotWhenItHasARDocuments()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Trader("HQ", "BOLT", "Bolt Logistics", true);
		Db.Exec("WorkRef", "INSERT INTO Contact (branch, type, type_code, line_no, contact_name, roc_no) VALUES ('HQ', 'C', 'ACME', 1, 'Ann Lee', 'ROCACME')");
		Db.Exec("Finance", "INSERT INTO BankGuarantee (branch, code, line_no, bg_no, amount, roc_no) VALUES ('HQ', 'ACME', 1, 'BG-1', 100, 'ROCACME')");
		// BOLT has an invoice in InvArBoth, and that invoice is what blocks its deletion.
		Db.Exec("Finance", "INSERT INTO InvArBoth (branch, doc_no, trx_type, cust_code, amount) VALUES ('HQ', 'INV0001', 'INV', 'BOLT', 250)");
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			try
			{
				UltraGrid grid = Ui.Find<UltraGrid>(list, "ugCust");
				Ui.ClickRow(grid, Row(grid, "BOLT"));
				Ui.Click(list, "butDelete");
				Assert.Contains("Customer has been used. Delete Aborted.", Ui.LastMessage);
				// The refused delete leaves both rows in the list.
				Assert.Equal(2, grid.Rows.Count);

				Ui.ClickRow(grid, Row(grid, "ACME"));
				Ui.Click(list, "butDelete");
				Assert.Contains("Record deleted", Ui.LastMessage);
				Assert.Equal("BOLT", grid.Rows.Cast<UltraGridRow>().Single().Cells["code"].Value);
			}
			finally { list.Close(); }
		});
		Assert.Empty(Db.Query("Finance", "SELECT * FROM CustAcct WHERE code = 'ACME'").Rows);
		Assert.Empty(Db.Query("WorkRef", "SELECT * FROM Contact WHERE type_code = 'ACME'").Rows);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM BankGuarantee WHERE code = 'ACME'").Rows);
		// ACME's account, contacts and guarantees are removed, but its trader row stays with
		// is_cust cleared; BOLT's account is untouched.
		Assert.Equal(false, Db.Query("WorkRef", "SELECT is_cust FROM Traders WHERE trader = 'ACME'").Rows[0][0]);
		Assert.Single(Db.Query("Finance", "SELECT * FROM CustAcct WHERE code = 'BOLT'").Rows);
	}
	[Fact]
	public void SavingRefusesAnExistingCodeAnUnknownTermAMissingOrNonControlAccountARepeatedWordingAndARepeatedContact()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Db.Exec("WorkRef", "INSERT INTO Contact (branch, type, type_code, line_no, contact_name, roc_no) VALUES ('HQ', 'C', 'ACME', 1, 'Ann Lee', 'ROCACME')");
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			Ui.Click(list, "butNew");
			frmCust cust = Ui.Open<frmCust>();
			try
			{
				TextBox code = Ui.Find<TextBox>(cust, "txtCode"), terms = Ui.Find<TextBox>(cust, "txtTerms");
				UltraMaskedEdit account = Ui.Find<UltraMaskedEdit>(cust, "umeAccCode");
				code.Text = "NEW1";
				Ui.Find<TextBox>(cust, "txtName").Text = "New One";
				Ui.Find<TextBox>(cust, "txtROC").Text = "ROCNEW1";
				Tab(cust, 1);

				// Each save below fixes the previous fault and adds one new one, so each message
				// comes from a single check: unknown term, empty account, non-control account,
				// repeated wording, then an existing code.
				terms.Text = "99X";
				account.Value = "300100001";
				Ui.Click(cust, "butSave");
				Assert.Contains("Invalid code", Ui.LastMessage);

				terms.Text = "30D";
				account.Value = "";
				Ui.Click(cust, "butSave");
				Assert.Contains("Control Accout is mandatory", Ui.LastMessage);

				// 500100001 exists but has ctrl_acct 0, and it gets the same 'Invalid code'
				// message as the unknown term.
				account.Value = "500100001";
				Ui.Click(cust, "butSave");
				Assert.Contains("Invalid code", Ui.LastMessage);

				account.Value = "300100001";
				Tab(cust, 5);
				UltraGrid wording = Ui.Find<UltraGrid>(cust, "ugCustSales");
				Ui.Click(cust, "butCustDescAdd");
				Ui.Click(cust, "butCustDescAdd");
				wording.Rows[0].Cells["sales_code"].Value = "FRT";
				wording.Rows[1].Cells["sales_code"].Value = "FRT";
				Ui.Click(cust, "butSave");
				Assert.Contains("Sales Code :FRT already exists", Ui.LastMessage);
				// The second FRT wording is removed so the next save fails only on the code.
				wording.Rows[1].Selected = true;
				Ui.Click(cust, "butCustDescRmv");

				code.Text = "ACME";
				Ui.Click(cust, "butSave");
				Assert.Contains("Customer Code already exists", Ui.LastMessage);
				cust.Close();

				UltraGrid custs = Ui.Find<UltraGrid>(list, "ugCust");
				// The repeated-contact check runs on ACME, which already has Ann Lee from the
				// seed, and the grid keeps its one row.
				Ui.ClickRow(custs, Row(custs, "ACME"), 2);
				cust = Ui.Open<frmCust>();
				Tab(cust, 2);
				Ui.Find<TextBox>(cust, "txtContact").Text = "Ann Lee";
				Ui.Click(cust, "butOK");
				Assert.Contains("Contact Name already exists", Ui.LastMessage);
				Assert.Single(Ui.Find<UltraGrid>(cust, "ugContact").Rows);
			}
			finally { cust.Close(); list.Close(); }
		});
		// None of the refused saves wrote anything: NEW1 is absent from both catalogs and CustAcct
		// still holds only ACME.
		Assert.Empty(Db.Query("Finance", "SELECT * FROM CustAcct WHERE code = 'NEW1'").Rows);
		Assert.Empty(Db.Query("WorkRef", "SELECT * FROM Traders WHERE trader = 'NEW1'").Rows);
		Assert.Single(Db.Query("Finance", "SELECT * FROM CustAcct").Rows);
	}

	[Fact]
	public void DeletingOnTheCustomerScreenRemovesATraderThatIsOnlyACustomerAndKeepsOneWithOtherRoles()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Trader("HQ", "FAST", "Fast Forwarders", true, "A", true);
		Db.Exec("WorkRef", "INSERT INTO Contact (branch, type, type_code, line_no, contact_name, roc_no) VALUES ('HQ', 'C', 'ACME', 1, 'Ann Lee', 'ROCACME')");
		Db.Exec("Finance", "INSERT INTO BankGuarantee (branch, code, line_no, bg_no, amount, roc_no) VALUES ('HQ', 'ACME', 1, 'BG-1', 100, 'ROCACME')");
		Db.Exec("Finance", "INSERT INTO Quo_Info (quo_code, cust_code, remark) VALUES ('Q1', 'ACME', 'Rates')");
		Db.Exec("Finance", "INSERT INTO Quo_Hdr (quo_code, cust_code, sales_code, cont20, type) VALUES ('Q1', 'ACME', 'FRT', 100, 'F')");
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			UltraGrid custs = Ui.Find<UltraGrid>(list, "ugCust");
			// cust starts null and may be disposed after butExit, so the finally below closes it
			// only if it is set and still open.
			frmCust cust = null;
			try
			{
				// ACME is only a customer while FAST is also a forwarder, so the two deletions end
				// differently in Traders.
				foreach (string code in new[] { "ACME", "FAST" })
				{
					Ui.ClickRow(custs, Row(custs, code), 2);
					cust = Ui.Open<frmCust>();
					Ui.Click(cust, "butDelete");
					Assert.Contains("Record deleted", Ui.LastMessage);
					// After a delete the screen shows the New mode label.
					Assert.Equal(StdLblMode.New, Ui.Find<Label>(cust, "lblMode").Text);
					Ui.Click(cust, "butExit");
				}
				Assert.Equal(0, custs.Rows.Count);
			}
			finally { if (cust != null && !cust.IsDisposed) cust.Close(); list.Close(); }
		});
		// ACME's trader row is deleted outright, while FAST's stays with is_cust cleared;
		// accounts, contacts, guarantees and quotation rows are gone for both.
		Assert.Empty(Db.Query("WorkRef", "SELECT * FROM Traders WHERE trader = 'ACME'").Rows);
		Assert.Equal(false, Db.Query("WorkRef", "SELECT is_cust FROM Traders WHERE trader = 'FAST'").Rows[0][0]);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM CustAcct").Rows);
		Assert.Empty(Db.Query("WorkRef", "SELECT * FROM Contact").Rows);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM BankGuarantee").Rows);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM Quo_Hdr").Rows);
		Assert.Empty(Db.Query("Finance", "SELECT * FROM Quo_Info").Rows);
	}

	[Fact]
	public void ASalesCodePickedFromTheListOfANewSalesCodeLineIsSavedWithTheCustomer()
	{
		Clean();
		Trader("HQ", "ACME", "Acme Shipping", true);
		Ui.Run(() =>
		{
			frmCustList list = OpenList();
			UltraGrid custs = Ui.Find<UltraGrid>(list, "ugCust");
			Ui.ClickRow(custs, Row(custs, "ACME"), 2);
			frmCust cust = Ui.Open<frmCust>();
			try
			{
				Tab(cust, 5);
				UltraGrid wording = Ui.Find<UltraGrid>(cust, "ugCustSales");
				Ui.Click(cust, "butCustDescAdd");
				// Picking FRT from the uddCustSales drop-down fills sales_descr with Freight, the
				// description seeded in SaleCode, and the picked code is what reaches
				// CustSales_Info.
				CellList.Pick(wording, wording.Rows[0].Cells["sales_code"], Ui.Find<UltraDropDown>(cust, "uddCustSales"), "code", "FRT");
				Assert.Equal("Freight", wording.Rows[0].Cells["sales_descr"].Value);
				Ui.Click(cust, "butSave");
				Assert.Contains("Record saved", Ui.LastMessage);
			}
			finally { cust.Close(); list.Close(); }
		});
		Assert.Equal("FRT", Db.Query("WorkRef", "SELECT sales_code FROM CustSales_Info WHERE cust_code = 'ACME'").Rows[0][0]);
	}
}
