/*
 * Builds the MDI main window and its menu bar in the constructor, so each screen opens from a menu
 * click. The File menu is added first. Every other item goes through AddItem, which creates a top
 * menu the first time its caption is used, so top menus appear in order of first use. Most screens
 * open through Open, which calls UIUtility.OpenSingleForm with true. Batch-maintenance items pass
 * false, and new-batch items show a modal dialog instead.
 */
using System;
using System.Windows.Forms;

using ra.ce.common;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// The main window: an MDI parent with one menu item per screen.
	/// </summary>
	public class frmMain : Form
	{
		private MenuStrip menu;

		public frmMain()
		{
			menu = new MenuStrip();
			ToolStripMenuItem file = new ToolStripMenuItem("&File");
			file.DropDownItems.Add("E&xit", null, delegate { Close(); });
			menu.Items.Add(file);
			Controls.Add(menu);
			MainMenuStrip = menu;
			IsMdiContainer = true;
			// The caption is read from Profile only here, so a later change to the branch or user
			// name does not show in the title.
			Text = "Finance Master - " + Profile.pBranch + " - " + Profile.pUserName;
			Size = new System.Drawing.Size(1024, 768);
			WindowState = FormWindowState.Maximized;

			foreach (string module in new string[] { "BL", "AR", "AP", "CBRC", "CBPV", "GL" })
			{
				// Copying the loop value into a local declared inside the loop gives each
				// anonymous delegate its own module code. Each click then opens the batch form for
				// its own module.
				string m = module;
				AddItem("&Batch", "New Batch " + m, delegate
				{
					frmNewBatch frm = new frmNewBatch();
					frm.sModule = m;
					frm.ShowDialog(this);
				});
			}
			foreach (string table in new string[] { TableName_Batch.BLBatch, TableName_Batch.ARBatch, TableName_Batch.APBatch, TableName_Batch.CBBatch, TableName_Batch.GLBatch })
			{
				string t = table;
				AddItem("&Batch", "Batch Maintenance " + t, delegate
				{
					// ok starts false and is passed by reference, and the form is opened only if
					// the NewBatchForm constructor leaves it true.
					bool ok = false;
					Form frm = new NewBatchForm(t, ref ok);
					if (ok) UIUtility.OpenSingleForm(ref frm, this, false);
				});
			}
			AddItem("&Codes", "Sources", delegate { Open(new frmSource()); });
			AddItem("&Codes", "Vendor Service Codes", delegate { Open(new frmVendServiceCode()); });
			AddItem("&Periods", "Financial Periods", delegate { Open(new frmFinancialPeriod()); });
			AddItem("&Banks", "Bank List", delegate { Open(new frmBankList()); });
			// Codes already exists as a top menu, so this item joins it and Codes keeps its place
			// ahead of Banks.
			AddItem("&Codes", "Sales Codes", delegate { Open(new frmSalesCode()); });
			AddItem("&Codes", "Purchase Codes", delegate { Open(new frmPurchaseCode()); });
			AddItem("&Codes", "Purchase Codes (Expenses)", delegate { Open(new frmPurchase()); });
			AddItem("&Codes", "Products", delegate { Open(new frmProduct()); });
			AddItem("&Codes", "Product Categories", delegate { Open(new frmProductCat()); });
			AddItem("&Codes", "Hidden Charge Groups", delegate { Open(new frmHiddenChrgGroup()); });
			AddItem("&Vendors", "Vendor List", delegate { Open(new frmVendorList()); });
			AddItem("&Vendors", "Vendor Direct Costs", delegate { Open(new frmVendDirectCost()); });
			AddItem("&Customers", "Customer List", delegate { Open(new frmCustList()); });
			AddItem("&Settings", "Holiday Calendar", delegate { Open(new frmCaldHoliday()); });
			AddItem("&Settings", "Draft Bill Template", delegate { Open(new frmDraftBillTemp()); });
			AddItem("&Chart", "Chart Template", delegate { Open(new frmChartTemplate()); });
			AddItem("&Chart", "Chart Generation Wizard", delegate { Open(new frmChartGenWzd()); });
			AddItem("&Chart", "Chart Grouping", delegate { Open(new frmChartGrouping()); });
			AddItem("&Templates", "Customer Template Charges", delegate { Open(new frmTemplateChgrCust()); });
			AddItem("&Templates", "Charge Templates", delegate { Open(new frmTemplateChgr()); });
			AddItem("&Templates", "Template Charge Payees", delegate { Open(new frmTemplateChrgPayee()); });
			AddItem("&Templates", "Rebate Templates", delegate { Open(new frmTemplateRebList()); });
			AddItem("&Settings", "System Settings", delegate { Open(new frmSetting()); });
		}

		private void Open(Form frm)
		{
			UIUtility.OpenSingleForm(ref frm, this, true);
		}

		/// <summary>
		/// Adds an item under the named top menu.
		/// </summary>
		private void AddItem(string top, string text, EventHandler click)
		{
			ToolStripMenuItem parent = null;
			// The match compares the caption exactly, ampersand included, so "&Codes" matches but
			// "Codes" would start a second top menu.
			foreach (ToolStripMenuItem item in menu.Items)
				if (item.Text == top) parent = item;
			if (parent == null) menu.Items.Add(parent = new ToolStripMenuItem(top));
			parent.DropDownItems.Add(text, null, click);
		}
	}
}
