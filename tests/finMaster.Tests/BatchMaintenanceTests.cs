/*
 * Drives the AR batch maintenance form, which lists, adds, edits and deletes rows of ARBatch in
 * the TableDB database. Its finance period lookup is filled from the Finance database's Financial
 * table and is expected to offer only open periods. A batch is chosen by ticking its gridSelect
 * check cell before pressing Edit or Delete. The tests check that a posted batch, or one with
 * transactions, can be neither edited nor deleted. They also check that the ticked row is the one
 * acted on even after the grid has been sorted.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using ra.ce.fin.finMaster;
using Xunit;

public class BatchMaintenanceTests
{
	[Fact]
	public void ABatchOfAnOpenPeriodIsAddedEditedAndDeletedButAPostedOrUsedBatchIsKept()
	{
		Db.Exec("TableDB", "DELETE FROM ARBatch");
		// The financial years as Periods > Financial Periods keeps them.
		Db.Exec("Finance", "DELETE FROM Financial");
		// P02 is closed, so the period lookup is expected to list P01 alone.
		Db.Exec("Finance", "INSERT INTO Financial (branch, code, descr, period, Closed) VALUES ('HQ', 'P01', 'January', 1, 0), ('HQ', 'P02', 'February', 2, 1)");
		// B8 is posted and B9 has three transactions; each stands for one reason a batch is
		// locked.
		Db.Exec("TableDB", "INSERT INTO ARBatch (BranchID, BatchNo, FinancePeriod, Description, TotalTrx, PostedYN) VALUES ('HQ', 'B8', 'P01', 'Posted', 0, 'Y'), ('HQ', 'B9', 'P01', 'Used', 3, 'N')");
		Ui.Run(() =>
		{
			Ui.Menu("Batch", "Batch Maintenance ARBatch");
			NewBatchForm frm = Ui.Open<NewBatchForm>();
			GridControl grid = Ui.Find<GridControl>(frm, "gridListing");
			LookUpEdit period = Ui.Find<LookUpEdit>(frm, "txtFinancePeriod");
			Assert.Equal(new[] { "P01" }, ((DataTable)period.Properties.DataSource).Rows.Cast<DataRow>().Select(r => r["code"].ToString()));

			Ui.Find<SimpleButton>(frm, "NewButton").PerformClick();
			Ui.Find<TextEdit>(frm, "txtBatchID").Text = "B1";
			period.EditValue = "P01";
			Ui.Find<TextEdit>(frm, "txtDescription").Text = "January sales";
			Ui.Find<SimpleButton>(frm, "SaveButton").PerformClick();
			Assert.Contains("Successfully save", Ui.LastMessage);
			DataTable listed = (DataTable)grid.DataSource;
			// B1's position is read from the listing's DataTable rather than assumed, since the
			// two seeded batches are listed as well.
			int b1 = listed.Rows.IndexOf(listed.Select("BatchNo = 'B1'").Single());

			Ui.ClickCheckCell(grid, b1, "gridSelect");
			Ui.Find<SimpleButton>(frm, "EditButton").PerformClick();
			Ui.Find<TextEdit>(frm, "txtDescription").Text = "January invoices";
			Ui.Find<SimpleButton>(frm, "SaveButton").PerformClick();
			Assert.Equal("January invoices", Db.Query("TableDB", "SELECT Description FROM ARBatch WHERE BatchNo = 'B1'").Rows[0][0].ToString().Trim());

			foreach (string batch in new[] { "B8", "B9" })
			{
				int row = listed.Rows.IndexOf(listed.Select("BatchNo = '" + batch + "'").Single());
				Ui.ClickCheckCell(grid, row, "gridSelect");
				Ui.Find<SimpleButton>(frm, "EditButton").PerformClick();
				// Edit and Delete are both refused, naming posted for B8 and used for B9.
				Assert.Contains(batch == "B8" ? "already posted" : "already used", Ui.LastMessage);
				Ui.Find<SimpleButton>(frm, "DeleteButton").PerformClick();
				Assert.Contains(batch == "B8" ? "already posted" : "already used", Ui.LastMessage);
				// Ticking the cell again clears it, so only the next batch is selected on the
				// following pass.
				Ui.ClickCheckCell(grid, row, "gridSelect");
			}

			b1 = listed.Rows.IndexOf(listed.Select("BatchNo = 'B1'").Single());
			Ui.ClickCheckCell(grid, b1, "gridSelect");
			Ui.Find<SimpleButton>(frm, "DeleteButton").PerformClick();
			Assert.Contains("Record Deleted", Ui.LastMessage);
			frm.Close();
		});
		// Only B1 was deleted; the locked B8 and B9 remain.
		Assert.Equal(new[] { "B8", "B9" }, Db.Query("TableDB", "SELECT BatchNo FROM ARBatch ORDER BY BatchNo").Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()));
	}
	[Fact]
	public void TheBatchTickedInASortedListIsTheOneDeleted()
	{
		Db.Exec("TableDB", "DELETE FROM ARBatch");
		Db.Exec("TableDB", "INSERT INTO ARBatch (BranchID, BatchNo, FinancePeriod, Description, TotalTrx, PostedYN) VALUES ('HQ', 'B2', 'P01', 'February', 0, 'N'), ('HQ', 'B3', 'P01', 'March', 0, 'N')");
		Ui.Run(() =>
		{
			Ui.Menu("Batch", "Batch Maintenance ARBatch");
			NewBatchForm frm = Ui.Open<NewBatchForm>();
			GridControl grid = Ui.Find<GridControl>(frm, "gridListing");
			DataGridView view = Ui.Descendants(grid).OfType<DataGridView>().First();
			// Sorting the grid's inner view in descending order puts B3 on top, so the display
			// order no longer matches the data order.
			view.Sort(view.Columns.Cast<DataGridViewColumn>().First(c => c.DataPropertyName == "BatchNo"), System.ComponentModel.ListSortDirection.Descending);
			// Display row 0 is B3, so B3 must be the batch deleted, leaving B2.
			Ui.ClickCheckCell(grid, 0, "gridSelect");
			Ui.Find<SimpleButton>(frm, "DeleteButton").PerformClick();
			Assert.Contains("Record Deleted", Ui.LastMessage);
			frm.Close();
		});
		Assert.Equal(new[] { "B2" }, Db.Query("TableDB", "SELECT BatchNo FROM ARBatch").Rows.Cast<DataRow>().Select(r => r[0].ToString().Trim()));
	}
}
