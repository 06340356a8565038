/*
 * Fills a new combo box from FinMasterFixArray and counts its items, clearing the shared
 * FinFixArray.ds tables first so no earlier fill carries over; the invoice types appear only when
 * job-related mode is on and the op link is CC.
 */
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using Xunit;

public class FixArrayTests
{
	static int Fill(bool status)
	{
		FinFixArray.ds.Tables.Clear();
		ComboBox cbo = new ComboBox();
		// A BindingContext lets the data-bound items appear without the combo being placed on a
		// form.
		cbo.BindingContext = new BindingContext();
		if (status) FinMasterFixArray.SetFinMasterStatusCbo(ref cbo);
		else FinMasterFixArray.SetFinMasterInvTypeCbo(ref cbo);
		return cbo.Items.Count;
	}

	[Fact]
	public void TheStatusListHasItsTwoRowsWithTheSRISetting()
	{
		Ui.Run(() => Assert.Equal(2, Fill(true)));
	}

	[Fact]
	public void TheInvoiceTypesNeedJobRelatedModeAndTheCCLink()
	{
		Ui.Run(() =>
		{
			try
			{
				SystemSetting.bJobRelated = true;
				SystemSetting.sOpLink = "CC";
				Assert.Equal(10, Fill(false));
				SystemSetting.sOpLink = "XX";
				Assert.Equal(0, Fill(false));
				SystemSetting.bJobRelated = false;
				SystemSetting.sOpLink = "CC";
				Assert.Equal(0, Fill(false));
			}
			finally { SystemSetting.bJobRelated = false; SystemSetting.sOpLink = ""; }
		});
	}
}
