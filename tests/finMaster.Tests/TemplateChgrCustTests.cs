/*
 * Drives the customer template charges screen end to end on the running program's UI thread,
 * through the Ui helpers. Each test first runs Arrange, which empties and seeds the Finance and
 * WorkRef tables, closes any copy of the screen still open and runs SetSystemValue.Start. The test
 * then opens the screen from the main menu, works its controls and grids by name, and checks both
 * the form and the saved rows. Every test body sits in try/finally, so Settle resets the
 * job-related flag, the op link and FinFixArray's tables whether or not an assertion fails. The
 * print-order, delete and print tests also call ArrangeCharges before opening the screen, so the
 * charges are already listed when it loads.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class TemplateChgrCustTests
{
	/// <summary>
	/// Two customers, three sales codes and no charges. The transaction types (FinMasterFixArray's
	/// invoice types) are listed in job-related mode with the CC link, which the start reads from
	/// the branch's settings as the module ships them.
	/// </summary>
	static void Arrange()
	{
		// The three TempChgCust tables, the customer accounts and the sales codes are all emptied,
		// so a test sees only the rows seeded here and, where it asks for them, in ArrangeCharges.
		foreach (string table in new[] { "TempChgCust", "TempChgCust_Cont", "TempChgCust_Ton", "CustAcct", "SaleCode" })
			Db.Exec("Finance", "DELETE FROM " + table);
		// Traders is in the WorkRef database, apart from the Finance tables cleared above.
		Db.Exec("WorkRef", "DELETE FROM Traders");
		// Each pair is a trader code and name. A customer is added both as a customer trader
		// (is_cust 1, status 'A') in WorkRef and as a CustAcct row in Finance; the first test
		// expects the trader name in lblCustDesc.
		foreach (string[] c in new[] { new[] { "ACME", "Acme Trading" }, new[] { "BETA", "Beta Logistics" } })
		{
			Db.Exec("WorkRef", "INSERT INTO Traders (branch, trader, name, is_cust, status) VALUES ('HQ', @p0, @p1, 1, 'A')", c[0], c[1]);
			Db.Exec("Finance", "INSERT INTO CustAcct (branch, code) VALUES ('HQ', @p0)", c[0]);
		}
		// The descr values come back on the screen as lblSaleDescr, as the first test checks for
		// FRT.
		Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr) VALUES ('HQ', 'FRT', 'Freight'), ('HQ', 'THC', 'Terminal Handling'), ('HQ', 'HAUL', 'Haulage')");
		// ToList copies OpenForms before any form closes, because closing a form changes that
		// collection during the loop. With no copy left open, Ui.Open, which returns the last open
		// form of the type, finds the new screen.
		Ui.Run(() => { foreach (Form open in Application.OpenForms.OfType<frmTemplateChgrCust>().ToList()) open.Close(); });
		// Start returns false when it fails, and this assertion stops the test there instead of
		// letting the screen open on a failed start.
		Assert.True(SetSystemValue.Start());
		FinFixArray.ds.Tables.Clear();
	}

	/// <summary>Customer ACME's template code IMP (imports) with the fixed-rate charges FRT (print order 1) and HAUL (3) and THC (2) in two container-quantity bands.</summary>
	static void ArrangeCharges()
	{
		// Three ACME charges under template code IMP, all with trxtype IM. Print orders 1, 2 and 3
		// give the list order FRT, THC, HAUL that the print-order test checks first. THC is
		// non-fixed (NFCon) with a fixed rate of 0, and its rates are the bands below.
		Db.Exec("Finance", "INSERT INTO TempChgCust (branch, cust_code, sale_code, CC_TrxType, trxtype, rate_option, fixed_rate, print_order) VALUES " +
			"('HQ', 'ACME', 'FRT', 'IMP', 'IM', 'F', 100, 1), ('HQ', 'ACME', 'THC', 'IMP', 'IM', 'NFCon', 0, 2), ('HQ', 'ACME', 'HAUL', 'IMP', 'IM', 'F', 50, 3)");
		// Both bands are for size 20 and are split by container quantity, 1 to 10 and 11 to 20.
		// The delete test removes the band from 11, and the print test expects both bands in the
		// preview.
		Db.Exec("Finance", "INSERT INTO TempChgCust_Cont (branch, cust_code, sale_code, cc_trxType, contsize, cont_frqty, cont_toqty, normal_rate, discount_rate) VALUES " +
			"('HQ', 'ACME', 'THC', 'IMP', '20', 1, 10, 100, 90), ('HQ', 'ACME', 'THC', 'IMP', '20', 11, 20, 95, 85)");
	}

	/// <summary>
	/// Sets bJobRelated back to false and sOpLink back to empty, and clears FinFixArray's dataset
	/// tables; runs in every test's finally block.
	/// </summary>
	static void Settle()
	{
		SystemSetting.bJobRelated = false;
		SystemSetting.sOpLink = "";
		FinFixArray.ds.Tables.Clear();
	}

	/// <summary>
	/// Ui.Run blocks until the lambda has run on the UI thread, so frm has been assigned by the
	/// time it is returned.
	/// </summary>
	static frmTemplateChgrCust OpenScreen()
	{
		frmTemplateChgrCust frm = null;
		Ui.Run(() =>
		{
			Ui.Menu("Templates", "Customer Template Charges");
			frm = Ui.Open<frmTemplateChgrCust>();
		});
		return frm;
	}

	/// <summary>Picks the customer and the sales code through their lookups.</summary>
	static void PickCharge(frmTemplateChgrCust frm, string customer, string saleCode)
	{
		CodeScreens.Pick(frm, "butLkpCust", customer);
		CodeScreens.Pick(frm, "btnLkpSaleCode", saleCode);
	}

	/// <summary>
	/// Ui.Find searches every nested control and uses Single, so this throws when no control or
	/// more than one control has the name, and the cast throws when the control is of another type.
	/// </summary>
	static T F<T>(Form frm, string name) where T : Control
	{
		return Ui.Find<T>(frm, name);
	}

	/// <summary>
	/// Matches any template code. Callers use Single or Rows[0], so "exactly one row" is asserted
	/// by them and not here.
	/// </summary>
	static DataTable Charge(string saleCode)
	{
		return Db.Query("Finance", "SELECT * FROM TempChgCust WHERE branch = 'HQ' AND cust_code = 'ACME' AND sale_code = @p0", saleCode);
	}

	/// <summary>
	/// Values go in as text, as a user types them. Each click of butAddSaleCode adds one band row
	/// to ugContInfo, which the two-band test counts.
	/// </summary>
	static void AddBand(frmTemplateChgrCust frm, string size, string from, string to, string normal, string discount)
	{
		F<ComboBox>(frm, "cboContSize").Text = size;
		F<TextBox>(frm, "txtFrQty").Text = from;
		F<TextBox>(frm, "txtToQty").Text = to;
		F<TextBox>(frm, "txtNormalRate").Text = normal;
		F<TextBox>(frm, "txtDiscountRate").Text = discount;
		Ui.Click(frm, "butAddSaleCode");
	}

	/// <summary>
	/// The tonnage form of AddBand: each click of btnAddbyTonnage adds one row to ugTonnage.
	/// </summary>
	static void AddTonnage(frmTemplateChgrCust frm, string from, string to, string rate)
	{
		F<TextBox>(frm, "txtFrTon").Text = from;
		F<TextBox>(frm, "txtToTon").Text = to;
		F<TextBox>(frm, "txtRate").Text = rate;
		Ui.Click(frm, "btnAddbyTonnage");
	}

	/// <summary>The charges (band 2 rows) of the list grid, customer ACME, template code IMP.</summary>
	static UltraGridRow[] Charges(frmTemplateChgrCust frm)
	{
		// The list grid has three band levels: customer, then template code, then charge. Single
		// throws if ACME, or IMP under it, is shown other than exactly once.
		UltraGrid ug = F<UltraGrid>(frm, "ug");
		UltraGridRow customer = ug.Rows.Cast<UltraGridRow>().Single(r => r.Cells["cust_code"].Value.ToString() == "ACME");
		UltraGridRow code = customer.ChildBands[0].Rows.Cast<UltraGridRow>().Single(r => r.Cells["CC_TrxType"].Value.ToString() == "IMP");
		// ChildBands[0] is the first child band, the one holding the template codes, and below
		// them the charges.
		return code.ChildBands[0].Rows.Cast<UltraGridRow>().ToArray();
	}

	/// <summary>Clicks the charge of the sales code in the list grid, as a user does, and selects it.</summary>
	static void ClickCharge(frmTemplateChgrCust frm, string saleCode)
	{
		UltraGrid ug = F<UltraGrid>(frm, "ug");
		UltraGridRow row = Charges(frm).Single(r => r.Cells["sale_code"].Value.ToString() == saleCode);
		// ClickRow looks for the row's on-screen point by probing the grid, and throws when the
		// row is not shown. It then raises the grid's MouseDown there. The row is made active
		// before that and selected after it.
		ug.ActiveRow = row;
		Ui.ClickRow(ug, row);
		row.Selected = true;
	}

	/// <summary>
	/// Reads the first matching row, so it throws when the charge no longer exists instead of
	/// returning a default.
	/// </summary>
	static int PrintOrder(string saleCode)
	{
		return Convert.ToInt32(Charge(saleCode).Rows[0]["print_order"]);
	}

	[Fact]
	public void AFixedRateChargeIsSavedAndReopenedThroughTheLookups()
	{
		Arrange();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			// The screen opens with template code IMP already filled in, so this save uses it
			// without a pick; the reopen below picks IMP through its lookup instead.
			Ui.Run(() => Assert.Equal("IMP", F<TextBox>(frm, "txtCode").Text));
			PickCharge(frm, "ACME", "FRT");
			Ui.Run(() =>
			{
				Assert.Equal("Acme Trading", F<Label>(frm, "lblCustDesc").Text);
				Assert.Equal("Freight", F<Label>(frm, "lblSaleDescr").Text);
				// A new charge starts as fixed rate.
				Assert.True(F<RadioButton>(frm, "rbFixed").Checked);
				F<TextBox>(frm, "txtFixRate").Text = "150";
				Ui.Click(frm, "butSave");
				// LastMessage is the last message box as "caption: text". Ui's timer answers each
				// box with OK or Yes when no answer is queued.
				Assert.Equal("Save: Record saved.", Ui.LastMessage);
				frm.Close();
			});
			// Single also proves the save added exactly one row for FRT.
			DataRow saved = Charge("FRT").Rows.Cast<DataRow>().Single();
			Assert.Equal("IMP", saved["CC_TrxType"]);
			Assert.Equal("IM", saved["trxtype"]);
			Assert.Equal("F", saved["rate_option"]);
			Assert.Equal(150m, saved["fixed_rate"]);
			// Print order 1 is expected because FRT is the only charge of the template.
			Assert.Equal(1, Convert.ToInt32(saved["print_order"]));

			frm = OpenScreen();
			CodeScreens.Pick(frm, "btnLkpCode", "IMP");
			PickCharge(frm, "ACME", "FRT");
			Ui.Run(() =>
			{
				Assert.True(F<RadioButton>(frm, "rbFixed").Checked);
				Assert.Equal(150m, decimal.Parse(F<TextBox>(frm, "txtFixRate").Text));
				// Reopening loads the saved charge without adding a second one to the list grid.
				Assert.Single(Charges(frm));
				frm.Close();
			});
		}
		finally { Settle(); }
	}

	[Fact]
	public void ANonFixedChargeWithTwoContainerQuantityBandsIsSavedAndReopened()
	{
		Arrange();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			PickCharge(frm, "ACME", "THC");
			Ui.Run(() =>
			{
				// PerformClick raises the radio button's click, as a user's click would, and the
				// group of non-fixed fields is expected to show.
				F<RadioButton>(frm, "rbNonFixed").PerformClick();
				Assert.True(F<GroupBox>(frm, "gbxNonFixed").Visible);
				// cboNonFixed starts at NOC. Saved with that choice, the charge's rate_option is
				// NFCon (checked after the save).
				Assert.Equal("NOC", F<ComboBox>(frm, "cboNonFixed").SelectedValue);
				AddBand(frm, "20", "1", "10", "100", "90");
				AddBand(frm, "20", "11", "20", "95", "85");
				Assert.Equal(2, F<UltraGrid>(frm, "ugContInfo").Rows.Count);
				Ui.Click(frm, "butSave");
				Assert.Equal("Save: Record saved.", Ui.LastMessage);
				frm.Close();
			});
			Assert.Equal("NFCon", Charge("THC").Rows.Cast<DataRow>().Single()["rate_option"]);
			// ORDER BY cont_frqty puts the 11 to 20 band at index 1 for the checks below.
			DataTable bands = Db.Query("Finance", "SELECT contsize, cont_frqty, cont_toqty, normal_rate, discount_rate FROM TempChgCust_Cont WHERE cust_code = 'ACME' AND sale_code = 'THC' AND cc_trxType = 'IMP' ORDER BY cont_frqty");
			Assert.Equal(2, bands.Rows.Count);
			Assert.Equal("20", bands.Rows[1]["contsize"]);
			Assert.Equal(11, Convert.ToInt32(bands.Rows[1]["cont_frqty"]));
			Assert.Equal(20, Convert.ToInt32(bands.Rows[1]["cont_toqty"]));
			Assert.Equal(95m, bands.Rows[1]["normal_rate"]);
			Assert.Equal(85m, bands.Rows[1]["discount_rate"]);

			frm = OpenScreen();
			PickCharge(frm, "ACME", "THC");
			Ui.Run(() =>
			{
				Assert.True(F<RadioButton>(frm, "rbNonFixed").Checked);
				UltraGrid grid = F<UltraGrid>(frm, "ugContInfo");
				// Row order in ugContInfo is not relied on: the from-quantities are sorted as
				// numbers before the comparison.
				Assert.Equal(new[] { "1", "11" }, grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells["cont_frqty"].Value.ToString()).OrderBy(s => int.Parse(s)).ToArray());
				frm.Close();
			});
		}
		finally { Settle(); }
	}

	[Fact]
	public void ATonnageChargeWithTwoBandsAndAMinimumRateIsSavedAndReopened()
	{
		Arrange();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			PickCharge(frm, "ACME", "HAUL");
			Ui.Run(() =>
			{
				F<RadioButton>(frm, "rbNonFixed").PerformClick();
				// TON selects the tonnage rates. The saved rate_option is then NFTon.
				F<ComboBox>(frm, "cboNonFixed").SelectedValue = "TON";
				// Sets both a minimum rate of 500 and the by-tonnage bands on the same charge.
				F<CheckBox>(frm, "chkMinimumRate").Checked = true;
				F<TextBox>(frm, "txtMR").Text = "500";
				F<CheckBox>(frm, "chkTon").Checked = true;
				AddTonnage(frm, "0", "10", "20");
				AddTonnage(frm, "11", "20", "18");
				Assert.Equal(2, F<UltraGrid>(frm, "ugTonnage").Rows.Count);
				Ui.Click(frm, "butSave");
				Assert.Equal("Save: Record saved.", Ui.LastMessage);
				frm.Close();
			});
			Assert.Equal("NFTon", Charge("HAUL").Rows.Cast<DataRow>().Single()["rate_option"]);
			DataTable lines = Db.Query("Finance", "SELECT discount_type, frtonnage, totonnage, rate FROM TempChgCust_Ton WHERE cust_code = 'ACME' AND sale_code = 'HAUL' AND cc_trxType = 'IMP' ORDER BY discount_type, frtonnage");
			// The minimum rate is stored as its own TempChgCust_Ton line with discount_type MR and
			// tonnage 0 to 0, next to the two TON lines. ORDER BY discount_type puts it first, and
			// the "0" format turns a stored rate such as 20.00 into "20".
			Assert.Equal(new[] { "MR 0-0 500", "TON 0-10 20", "TON 11-20 18" },
				lines.Rows.Cast<DataRow>().Select(r => r["discount_type"] + " " + r["frtonnage"] + "-" + r["totonnage"] + " " + Convert.ToDecimal(r["rate"]).ToString("0")).ToArray());

			frm = OpenScreen();
			PickCharge(frm, "ACME", "HAUL");
			Ui.Run(() =>
			{
				Assert.True(F<RadioButton>(frm, "rbNonFixed").Checked);
				Assert.True(F<CheckBox>(frm, "chkMinimumRate").Checked);
				Assert.Equal(500m, decimal.Parse(F<TextBox>(frm, "txtMR").Text));
				Assert.True(F<CheckBox>(frm, "chkTon").Checked);
				Assert.Equal(2, F<UltraGrid>(frm, "ugTonnage").Rows.Count);
				frm.Close();
			});
		}
		finally { Settle(); }
	}

	[Fact]
	public void AMissingOrInvalidCustomerOrSalesCodeIsRefused()
	{
		Arrange();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			Ui.Run(() =>
			{
				// With every field empty, the customer is checked first. Once a customer is typed,
				// the sales code is the next field refused.
				Ui.Click(frm, "butSave");
				Assert.Equal("Mandatory: Customer is mandatory.", Ui.LastMessage);
				// Codes are typed into the text boxes here, not picked through the lookups.
				F<TextBox>(frm, "txtCustCode").Text = "ACME";
				Ui.Click(frm, "butSave");
				Assert.Equal("Mandatory: Sale Code is mandatory.", Ui.LastMessage);

				F<TextBox>(frm, "txtSaleCode").Text = "NOPE";
				// With an unknown sales code typed, groupBox5 is disabled.
				Assert.False(F<GroupBox>(frm, "groupBox5").Enabled);
				F<TextBox>(frm, "txtFixRate").Text = "10";
				Ui.Click(frm, "butSave");
				Assert.Equal("Invalid: Invalid code.", Ui.LastMessage);

				F<TextBox>(frm, "txtCustCode").Text = "NOBODY";
				F<TextBox>(frm, "txtSaleCode").Text = "FRT";
				// An unknown customer code leaves the customer description empty.
				Assert.Equal("", F<Label>(frm, "lblCustDesc").Text);
				F<TextBox>(frm, "txtFixRate").Text = "10";
				// Counting the messages proves the refused save shows exactly one message box, not
				// several.
				int shown = Ui.Messages.Count;
				Ui.Click(frm, "butSave");
				Assert.Equal(shown + 1, Ui.Messages.Count);
				Assert.Equal("Invalid: Invalid code.", Ui.LastMessage);
				frm.Close();
			});
			// None of the refused saves wrote a charge.
			Assert.Empty(Db.Query("Finance", "SELECT * FROM TempChgCust").Rows);
		}
		finally { Settle(); }
	}

	[Fact]
	public void ChargesMoveUpAndDownInPrintOrderAndABandLineAndAChargeAreDeleted()
	{
		Arrange();
		ArrangeCharges();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			Ui.Run(() =>
			{
				// The list follows print_order 1, 2, 3 as seeded by ArrangeCharges.
				Assert.Equal(new[] { "FRT", "THC", "HAUL" }, Charges(frm).Select(r => r.Cells["sale_code"].Value.ToString()).ToArray());
				ClickCharge(frm, "THC");
				// Clicking a charge row loads it into the entry fields, customer code included.
				Assert.Equal("ACME", F<TextBox>(frm, "txtCustCode").Text);
				Ui.Click(frm, "btnUp");
			});
			// btnUp swaps THC with the charge above it: THC goes from 2 to 1, FRT from 1 to 2, and
			// HAUL keeps 3. The database is read outside Ui.Run, after the click has returned.
			Assert.Equal(new[] { 2, 1, 3 }, new[] { PrintOrder("FRT"), PrintOrder("THC"), PrintOrder("HAUL") });
			Ui.Run(() =>
			{
				// THC is clicked again and moved down, which undoes the swap back to 1, 2, 3.
				ClickCharge(frm, "THC");
				Ui.Click(frm, "btnDown");
			});
			Assert.Equal(new[] { 1, 2, 3 }, new[] { PrintOrder("FRT"), PrintOrder("THC"), PrintOrder("HAUL") });

			Ui.Run(() =>
			{
				ClickCharge(frm, "THC");
				Assert.True(F<RadioButton>(frm, "rbNonFixed").Checked);
				UltraGrid bands = F<UltraGrid>(frm, "ugContInfo");
				// The band from 11 is made active and selected before butDelSaleCode; only that
				// band is expected to go.
				UltraGridRow band = bands.Rows.Cast<UltraGridRow>().Single(r => r.Cells["cont_frqty"].Value.ToString() == "11");
				bands.ActiveRow = band;
				band.Selected = true;
				Ui.Click(frm, "butDelSaleCode");
				Assert.Equal(1, bands.Rows.Count);
			});
			DataTable left = Db.Query("Finance", "SELECT cont_frqty FROM TempChgCust_Cont WHERE cust_code = 'ACME' AND sale_code = 'THC'");
			// The deletion is already in the database without a save, and only the 1 to 10 band is
			// left.
			Assert.Equal(1, Convert.ToInt32(left.Rows.Cast<DataRow>().Single()["cont_frqty"]));

			Ui.Run(() =>
			{
				ClickCharge(frm, "HAUL");
				Ui.Click(frm, "butDelete");
				// Delete asks for confirmation, and Ui answers it Yes because no other answer is
				// queued.
				Assert.Equal("Confirm: Delete the selected record?", Ui.LastMessage);
				Assert.Equal(new[] { "FRT", "THC" }, Charges(frm).Select(r => r.Cells["sale_code"].Value.ToString()).ToArray());
				frm.Close();
			});
			Assert.Empty(Charge("HAUL").Rows);
			// With HAUL gone, FRT and THC keep print orders 1 and 2.
			Assert.Equal(new[] { 1, 2 }, new[] { PrintOrder("FRT"), PrintOrder("THC") });
			// Deleting HAUL leaves the remaining THC band alone.
			Assert.Single(Db.Query("Finance", "SELECT * FROM TempChgCust_Cont WHERE sale_code = 'THC'").Rows);
		}
		finally { Settle(); }
	}

	[Fact]
	public void PrintPreviewsTheCustomersCharges()
	{
		Arrange();
		ArrangeCharges();
		try
		{
			frmTemplateChgrCust frm = OpenScreen();
			Ui.Run(() => Ui.Click(frm, "butPrint"));
			Ui.Run(() =>
			{
				// Last takes the newest preview window with this title, in case more than one is
				// open.
				Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Text == "Preview - rptTempChgr");
				// The preview's data is read from its grids, each found by the name of its
				// DataView's table. First throws when no grid shows a table of that name.
				DataGridView[] grids = Grids(preview).ToArray();
				DataView customers = grids.Select(g => g.DataSource as DataView).First(v => v != null && v.Table.TableName == "TempChgCustMaster");
				Assert.Equal("ACME", customers.Cast<DataRowView>().Single()["cust_code"]);
				DataView charges = grids.Select(g => g.DataSource as DataView).First(v => v != null && v.Table.TableName == "TempChgCustItm");
				// Sorted before comparing, so the preview's row order does not matter.
				Assert.Equal(new[] { "FRT", "HAUL", "THC" }, charges.Cast<DataRowView>().Select(r => r["sale_code"].ToString()).OrderBy(c => c).ToArray());
				DataView bands = grids.Select(g => g.DataSource as DataView).First(v => v != null && v.Table.TableName == "TempChgCust_Cont");
				Assert.Equal(2, bands.Count);
				preview.Close();
				frm.Close();
			});
		}
		finally { Settle(); }
	}

	/// <summary>
	/// Walks the control tree depth first and yields every DataGridView at any depth, including
	/// controls nested inside another grid.
	/// </summary>
	static System.Collections.Generic.IEnumerable<DataGridView> Grids(Control c)
	{
		foreach (Control child in c.Controls)
		{
			if (child is DataGridView) yield return (DataGridView)child;
			foreach (DataGridView g in Grids(child)) yield return g;
		}
	}
}
