/*
 * Checks the New Batch dialog against BatchSetting. With auto numbering on, it proposes the next
 * number right-aligned in five characters, saves the batch with the user's name and moves the
 * counter up. With auto numbering off, the number must be typed in and must not be in use already.
 */
using System.Windows.Forms;
using ra.ce.fin.finMaster;
using Xunit;

public class BatchTests
{
	[Fact]
	public void ANewARBatchIsSavedWithTheProposedNumberAndADuplicateOrEmptyNumberIsRefused()
	{
		Db.Exec("Finance", "DELETE FROM ARBatch");
		Db.Exec("Finance", "UPDATE BatchSetting SET auto_batch_no = 1, next_batch_no = 7 WHERE branch = 'HQ' AND module_id = 'AR'");

		Ui.Dialog<frmNewBatch>(() => Ui.Menu("Batch", "New Batch AR"), frm =>
		{
			// next_batch_no 7 shows as four spaces then 7, and it is stored in that same padded
			// form.
			Assert.Equal("    7", Ui.Find<TextBox>(frm, "txtBatchNo").Text);
			Ui.Find<TextBox>(frm, "txtBatchDesc").Text = "December receipts";
			Ui.Click(frm, "butSave");
			// bSelect is set by a successful save and stays false when the save is refused.
			Assert.True(frm.bSelect);
		});
		var batch = Db.Query("Finance", "SELECT descr, created_by FROM ARBatch WHERE branch = 'HQ' AND batch_no = '    7'");
		Assert.Equal("December receipts", batch.Rows[0]["descr"]);
		Assert.Equal("ADMIN", batch.Rows[0]["created_by"]);
		// The counter moves from 7 to 8 after the batch is saved.
		Assert.Equal(8, Db.Query("Finance", "SELECT next_batch_no FROM BatchSetting WHERE module_id = 'AR'").Rows[0][0]);

		Db.Exec("Finance", "UPDATE BatchSetting SET auto_batch_no = 0 WHERE module_id = 'AR'");
		// The finally block turns auto numbering back on even when an assertion fails, so later
		// tests see the usual setting.
		try
		{
			Ui.Dialog<frmNewBatch>(() => Ui.Menu("Batch", "New Batch AR"), frm =>
			{
				Ui.Find<TextBox>(frm, "txtBatchDesc").Text = "Again";
				Ui.Click(frm, "butSave");
				Assert.Contains("Batch No is mandatory", Ui.LastMessage);
				Ui.Find<TextBox>(frm, "txtBatchNo").Text = "    7";
				Ui.Click(frm, "butSave");
				Assert.Contains("This batch no has been used", Ui.LastMessage);
				Assert.False(frm.bSelect);
				Ui.Click(frm, "butExit");
			});
			Assert.Equal(1, Db.Query("Finance", "SELECT * FROM ARBatch").Rows.Count);
		}
		finally { Db.Exec("Finance", "UPDATE BatchSetting SET auto_batch_no = 1 WHERE module_id = 'AR'"); }
	}

	[Fact]
	public void EveryNewBatchItemOfTheMenuOpensOnTheBranchsOwnNumbering()
	{
		// Each module's menu item is expected to open the dialog with a read-only batch number;
		// the module name is the assertion message.
		foreach (string module in new[] { "BL", "AR", "AP", "CBRC", "CBPV", "GL" })
			Ui.Dialog<frmNewBatch>(() => Ui.Menu("Batch", "New Batch " + module), frm =>
			{
				Assert.True(Ui.Find<TextBox>(frm, "txtBatchNo").ReadOnly, module);
				Ui.Click(frm, "butExit");
			});
	}
}
