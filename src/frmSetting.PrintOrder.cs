/*
 * Runs the print-order grid and the lookup fields of the settings form. The grid shows rows of
 * MasterAdapter's Fin_Table. The up and down buttons park the active row's print_order on a
 * sentinel value, shift the neighbouring order by one, and write the target order back to the
 * parked row. They then rebind the grid to a freshly sorted DataView. The remaining handlers fill
 * text boxes from MasterLookupTb and refresh matching description labels through MasterGetDescr on
 * each text change, and two format boxes preview a sample number.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;

using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmSetting.
	/// </summary>
	public partial class frmSetting : System.Windows.Forms.Form
	{
		#region ugSetting ===================================
		/// <summary>
		/// Hides the key columns and leaves print_order visible, so users see the order but not the
		/// keys it is stored with.
		/// </summary>
		private void ugSetting_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["category"].Hidden = true;
			e.Layout.Bands[0].Columns["code"].Hidden = true;

			// ActivateOnly lets the cell take focus but not be edited, so order changes only go
			// through butUp and butDown.
			e.Layout.Bands[0].Columns["print_order"].CellActivation = Activation.ActivateOnly;
			e.Layout.Bands[0].Columns["print_order"].Header.Caption = "Print Order";
			e.Layout.Bands[0].Columns["print_order"].Width = 60;

			e.Layout.Bands[0].Columns["Descr"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["Descr"].Width = 200;

			e.Layout.Bands[0].Columns["Type"].Header.Caption = "Type";
			e.Layout.Bands[0].Columns["Type"].Width = 80;

			e.Layout.Bands[0].Columns["type"].Hidden = true;
		}
		#endregion

		private void butUp_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no row is active, and assumes print_order holds an int; print_order values are taken
			// to run 1..n with no gaps, since they are also used as grid row positions below.
			if (ugSetting.ActiveRow == null) return;
			int intPrintOrderActiveRow = (int)ugSetting.ActiveRow.Cells["print_order"].Value;
			// The target position is one above the active row, clamped at 1. For example, active 3
			// gives 2, and active 1 stays 1.
			int intPrintOrder = intPrintOrderActiveRow - 1 <= 1 ? 1 : intPrintOrderActiveRow - 1;
			string strPrintOrder = ugSetting.ActiveRow.Cells["print_order"].ToString();
			string strCategory = ugSetting.ActiveRow.Cells["Category"].ToString();
			System.Data.DataRow drEdit;
			// Finds the active row in the table by its order and category, with both values
			// compared as quoted text.
			System.Data.DataRow[] foundRows = MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Select("print_order = '" + ugSetting.ActiveRow.Cells["print_order"].Value.ToString() + "' and Category = '" + ugSetting.ActiveRow.Cells["Category"].Value.ToString() +"'");
			if(foundRows.Length > 0)
			{			
				drEdit=foundRows[0];
				// 999 parks the moving row so that the loop below can tell it apart from the row
				// it swaps with.
				drEdit["print_order"] = 999;
			}			
			DataView dv = new DataView(MasterAdapter.ds.Tables[MasterTBName.Fin_Table], "", "print_order ASC", DataViewRowState.CurrentRows);
			// Walking the view, every row holding the target order, of any category, moves down by
			// one, and the parked row takes the target. With active 3, the row at 2 becomes 3 and
			// the parked row becomes 2.
			foreach (DataRowView row in dv) 
			{
				int i = (int)row["print_order"];
				int j = i;
				if (i == intPrintOrder)
				{
					j = j + 1;
					row["print_order"] = j;
				}
				else if (i == 999) row["print_order"] = intPrintOrder;
			}
			dv.Sort = "print_order ASC";
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			// Rebinding refreshes the grid with the resorted view. The new order minus one is then
			// used as a zero-based row index to keep the moved row active and selected.
			ugSetting.DataSource = dv;
			ugSetting.Rows[intPrintOrder-1].Activate();
			ugSetting.Rows[intPrintOrder-1].Selected=true;
		}

		private void butDown_Click(object sender, System.EventArgs e)
		{
			if (ugSetting.ActiveRow == null) return;
			int intPrintOrderActiveRow = (int)ugSetting.ActiveRow.Cells["print_order"].Value;
			string strPrintOrder = ugSetting.ActiveRow.Cells["print_order"].ToString();
			string strCategory = ugSetting.ActiveRow.Cells["Category"].ToString();
			// Scans every row in the table, whatever its category, for the highest print_order,
			// which caps how far a row can move down.
			int largest = 0;
			DataRow[] foundRows = MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Select(); 
			foreach (DataRow drRowToSearch in foundRows) 
			{
				DataRow dataRow = drRowToSearch;
				int size = int.Parse(dataRow["print_order"].ToString());
				if (largest < size) largest = size;
			}
			// The target is one below the active row, clamped at the largest order. For example,
			// active 2 with largest 5 gives 3, and active 5 stays 5.
			int intPrintOrder = intPrintOrderActiveRow + 1 >= largest ? largest : intPrintOrderActiveRow + 1;
			System.Data.DataRow drEdit;
			System.Data.DataRow[] foundRows1 = MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Select("print_order = '" + ugSetting.ActiveRow.Cells["print_order"].Value.ToString() + "' and Category = '" + ugSetting.ActiveRow.Cells["Category"].Value.ToString() +"'"); 
			if(foundRows1.Length > 0)
			{			
				drEdit=foundRows1[0];
				// 0 parks the moving row below every order in the 1..n run, mirroring the 999 used
				// by butUp.
				drEdit["print_order"] = 0;
			}			
			// Walking in descending order, the row at the target order moves up by one and the
			// parked row takes the target. With active 2 and target 3, the row at 3 becomes 2 and
			// the parked row becomes 3.
			DataView dv = new DataView(MasterAdapter.ds.Tables[MasterTBName.Fin_Table], "", "print_order DESC", DataViewRowState.CurrentRows);
			foreach (DataRowView row in dv) 
			{
				int i = (int)row["print_order"];
				int j = i;
				if (i == intPrintOrder)
				{
					j = j - 1;
					row["print_order"] = j;
				}
				else if (i == 0) row["print_order"] = intPrintOrder;
			}
			// Re-sorts ascending before rebinding so that grid positions follow print_order again.
			dv.Sort = "print_order ASC";
			dv.RowStateFilter = DataViewRowState.CurrentRows;
			ugSetting.DataSource = dv;
			ugSetting.Rows[intPrintOrder-1].Activate();
			ugSetting.Rows[intPrintOrder-1].Selected=true;
		}

		#region Interests ====================
		private void butIntersts_Click(object sender, System.EventArgs e)
		{
			// Chart returns true when it yields a value, which is then read from sReturn. On
			// false, the field keeps its current value.
			if(MasterLookupTb.Chart(Profile.pBranch, "GL")) this.umeInterests.Value = MasterLookupTb.sReturn;
		}
		#endregion

		#region BankCharges ==================
		private void butBankCharges_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Chart(Profile.pBranch, "GL")) this.umeBankCharges.Value = MasterLookupTb.sReturn;
		}
		#endregion

		#region Depreciation =================
		private void butDepreciation_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Chart(Profile.pBranch, "GL")) this.umeDepreciation.Value = MasterLookupTb.sReturn;
		}
		#endregion

		#region txtPIrnPrefix ==================
		private void butIRNSource_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Source(Profile.pBranch, "AP")) this.txtPIrnPrefix.Text =  MasterLookupTb.sReturn;
		}
		private void txtPIrnPrefix_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit, whether typed or filled by the lookup button, re-reads the description
			// for the current code.
			this.lblAPIRNSc.Text =  MasterGetDescr.Source(Profile.pBranch, txtPIrnPrefix.Text,"AP");
		}
		#endregion

		private void uTabSetting_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
		}

		#region PRSourceLookup ==================
		private void butPRsc_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Source(Profile.pBranch, "AP")) this.txtPRsc.Text =  MasterLookupTb.sReturn;
		}
		private void txtPRsc_TextChanged(object sender, System.EventArgs e)
		{
			this.lblPRsc.Text =  MasterGetDescr.Source(Profile.pBranch, txtPRsc.Text,"AP");
		}
		#endregion
		
		private void rbGJobRelatedN_CheckedChanged(object sender, System.EventArgs e)
		{
			// While rbGJobRelatedN is checked, cmbOpLink is disabled and set to "N". When it is
			// cleared, the combo is enabled again.
			if(rbGJobRelatedN.Checked == false) cmbOpLink.Enabled = true;
			else 
			{
				cmbOpLink.Enabled = false;
				cmbOpLink.SelectedValue = "N";
			}

		}

		#region INW SourceLookup ==================
		private void butInwSource_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Source(Profile.pBranch, "BL")) this.txtInwSource.Text =  MasterLookupTb.sReturn;
		}
		#endregion

		#region OTW SourceLookup ==================
		private void butOtwSource_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Source(Profile.pBranch, "BL")) this.txtOtwSource.Text =  MasterLookupTb.sReturn;
		}
		#endregion

		#region txtInwSource ==================
		private void txtInwSource_TextChanged(object sender, System.EventArgs e)
		{
			this.lblInwSource.Text =  MasterGetDescr.Source(Profile.pBranch, txtInwSource.Text,"BL");
		}
		#endregion

		#region txtOtwSource ==================
		private void txtOtwSource_TextChanged(object sender, System.EventArgs e)
		{
			this.lblOtwSource.Text =  MasterGetDescr.Source(Profile.pBranch, txtOtwSource.Text,"BL");
		}
		#endregion

		#region Lolo Sale Code ==================
		private void butBloloSales_Click(object sender, System.EventArgs e)
		{
			// The SaleCode lookup takes no branch, though the description call that follows does.
			if(MasterLookupTb.SaleCode()) this.txtLoloSalecode.Text =  MasterLookupTb.sReturn;
		}

		private void txtLoloSalecode_TextChanged(object sender, System.EventArgs e)
		{
			this.lblLoloSaleCode.Text =  MasterGetDescr.SaleCode(Profile.pBranch, txtLoloSalecode.Text);
		}
		#endregion

		#region Mat Storage ==================
		private void butBmtStorage_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.SaleCode()) this.txtMtstorage.Text =  MasterLookupTb.sReturn;
		}
		private void txtMtstorage_TextChanged(object sender, System.EventArgs e)
		{
			this.lblMtStorage.Text =  MasterGetDescr.SaleCode(Profile.pBranch, txtMtstorage.Text);

		}
		#endregion

		#region CntSource ==================
		private void butCntSource_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Source(Profile.pBranch, "CB")) this.txtCntSource.Text =  MasterLookupTb.sReturn;

		}
		#endregion

		#region Contra GL Code ==================
		private void butContraGL_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Chart(Profile.pBranch, "CB")) this.umeContra.Text =  MasterLookupTb.sReturn;

		}

		private void umeContra_TextChanged(object sender, System.EventArgs e)
		{
			// Reads the editor's Value rather than its Text, unlike the other description
			// handlers.
			this.lblContraGLCode.Text =  MasterGetDescr.Chart(Profile.pBranch, umeContra.Value.ToString(),"CB");
		}
		#endregion

		private void txtCntSource_TextChanged(object sender, System.EventArgs e)
		{
			this.lblCBContraSource.Text =  MasterGetDescr.Source(Profile.pBranch, txtCntSource.Text,"CB");
		}

		private void txtUnitPriceFormat_TextChanged(object sender, System.EventArgs e)
		{
			// Formats a fixed sample of 10000 with the typed format string so the label previews
			// the result. An exception from a format still being typed is swallowed, leaving the
			// previous preview in place.
			double unitPrice = 10000;
			try
			{
				this.lblUnitPriceAmt.Text = unitPrice.ToString(txtUnitPriceFormat.Text);
			}
			catch
			{

			}
		}

		private void txtQtyFormat_TextChanged(object sender, System.EventArgs e)
		{
			// Gives the same preview as the unit price box, for quantities.
			double qty = 10000;
			try
			{
				this.lblQty.Text =  qty.ToString(txtQtyFormat.Text);
			}
			catch
			{

			}
		}

	}
}
