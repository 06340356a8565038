using System.Data;
using ra.ce.fin.finMaster;
using Xunit;

public class FinanceMasterReportsTests
{
	[Fact]
	public void EachPrepareFillsTheListingOfTheBranchAndTheBankListingHasEveryBank()
	{
		// The program's start sets the session's branch, which the reports read; it must have run
		// even when this test runs first.
		Ui.Run(() => { });
		foreach (string table in new[] { "Chart", "SaleCode", "PurchaseCode", "Customer", "Bank", "BankDetail", "DraftBillTemplate" })
			Db.Exec("Finance", "DELETE FROM " + table);
		foreach (string branch in new[] { "HQ", "BR2" })
		{
			Db.Exec("Finance", "INSERT INTO Chart (branch, code, descr, category) VALUES (@p0, '100-00-0000', 'Cash', 'A'), (@p0, '050-00-0000', 'Bank', 'A')", branch);
			Db.Exec("Finance", "INSERT INTO SaleCode (branch, code, descr, any_tax, tax_rate) VALUES (@p0, 'FRT', 'Freight', 1, 6)", branch);
			Db.Exec("Finance", "INSERT INTO PurchaseCode (branch, code, descr, act_glcode, est_glcode) VALUES (@p0, 'HAUL', 'Haulage', '500', '510')", branch);
			Db.Exec("Finance", "INSERT INTO Customer (branch, code, name, tel) VALUES (@p0, 'C1', 'Acme ' + @p0, '123')", branch);
			Db.Exec("Finance", "INSERT INTO Bank (branch, code, descr) VALUES (@p0, 'MBB' + @p0, 'Maybank')", branch);
			Db.Exec("Finance", "INSERT INTO BankDetail (branch, code, acct_no) VALUES (@p0, 'MBB' + @p0, '0001')", branch);
			Db.Exec("Finance", "INSERT INTO DraftBillTemplate (branch, line_no, sales_code) VALUES (@p0, 1, 'FRT')", branch);
		}

		var reports = new FinanceMasterReports();
		var ds = new DataSet();
		reports.PrepareChart(ref ds);
		reports.PrepareSalesRpt(ref ds);
		reports.PreparePurchaseRpt(ref ds);
		reports.PrepareCustomerRpt(ref ds);
		reports.PrepareChartRpt(ref ds);
		reports.PrepareDraftBillPreview(ref ds);
		reports.PrepareBankRpt(ref ds);

		Assert.Equal(2, ds.Tables["ChartOfAcc"].Rows.Count);
		Assert.Equal("050-00-0000", ds.Tables["ChartSql"].Rows[0]["code"]);
		Assert.Equal(2, ds.Tables["ChartSql"].Rows.Count);
		Assert.Equal(6m, ds.Tables["SalesSql"].Rows[0]["tax_rate"]);
		Assert.Single(ds.Tables["PurchaseSql"].Rows);
		Assert.Equal("Acme HQ", ds.Tables["CustomerSql"].Rows[0]["name"]);
		Assert.Single(ds.Tables["CustomerSql"].Rows);
		Assert.Single(ds.Tables["DraftBillTemplate"].Rows);
		Assert.Equal(2, ds.Tables["BankSql"].Rows.Count);

		reports.PreparePreviewReport(ref ds);
		Assert.Empty(ds.Tables["BankSql"].Rows);
	}
}
