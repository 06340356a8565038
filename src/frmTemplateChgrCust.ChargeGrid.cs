/*
 * Builds and edits per-customer template charge data, shown in ug as levels for customer,
 * transaction type and sale code. SetTableRelation links TempChgCustMaster to TempChgCustHdr by
 * branch and customer, and TempChgCustHdr to TempChgCustItm by branch, customer and both
 * transaction type columns. The two drop-down setup methods attach customer codes to band 0 and
 * sale codes to band 2 of ug. A single left click on a row copies its transaction type, customer
 * and sale code into the edit boxes, and ChkUGridMandatory and rbFixed_CheckedChanged build their
 * row filters from those boxes; removal deletes matching rows at the level of the active band,
 * then saves and reloads.
 */
#region System
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
#endregion

#region Infragistics
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
#endregion

#region RAAppUtils
using ra.ce.common;
using ra.ce.common.ceSqlMethod;
#endregion

#region Custom
using ra.ce.fin.finMasterLib;
#endregion

namespace ra.ce.fin.finMaster
{
	public partial class frmTemplateChgrCust : System.Windows.Forms.Form
	{
		//===================== Subroutine/Functions ======================

		private void SetTableRelation() 
		{
			// A relation name may appear only once in the collection, so any existing relation is
			// dropped before it is added again; this lets the method be called more than once.
			if (ds.Relations.Contains("TemplateChargesByCustomer1"))
				ds.Relations.Remove("TemplateChargesByCustomer1");
			DataColumn[] dcPar1 = new DataColumn[2];
			dcPar1[0] = ds.Tables["TempChgCustMaster"].Columns["branch"];
			dcPar1[1] = ds.Tables["TempChgCustMaster"].Columns["cust_code"];
			DataColumn[] dcChild1 = new DataColumn[2];
			dcChild1[0] = ds.Tables["TempChgCustHdr"].Columns["branch"];
			dcChild1[1] = ds.Tables["TempChgCustHdr"].Columns["cust_code"];
			// Passing false creates no unique or foreign key constraints, so header rows whose
			// branch and cust_code match no master row are still allowed.
			ds.Relations.Add("TemplateChargesByCustomer1", dcPar1, dcChild1, false);

			// The second relation is rebuilt the same way and chains below the first, giving three
			// levels: master to header to item.
			if (ds.Relations.Contains("TemplateChargesByCustomer"))
				ds.Relations.Remove("TemplateChargesByCustomer");
			// Child rows match only when all four values agree; for example, an item with branch
			// B1, customer C1, CC_TrxType T1 and trxtype X falls under the header holding exactly
			// those four values.
			DataColumn[] dcPar2 = new DataColumn[4];
			dcPar2[0] = ds.Tables["TempChgCustHdr"].Columns["branch"];
			dcPar2[1] = ds.Tables["TempChgCustHdr"].Columns["cust_code"];
            dcPar2[2] = this.ds.Tables["TempChgCustHdr"].Columns["CC_TrxType"];
            dcPar2[3] = this.ds.Tables["TempChgCustHdr"].Columns["trxtype"];
			DataColumn[] dcChild2 = new DataColumn[4];
			dcChild2[0] = ds.Tables["TempChgCustItm"].Columns["branch"];
			dcChild2[1] = ds.Tables["TempChgCustItm"].Columns["cust_code"];
            dcChild2[2] = this.ds.Tables["TempChgCustItm"].Columns["CC_TrxType"];
            dcChild2[3] = this.ds.Tables["TempChgCustItm"].Columns["trxtype"];
			// The relation is added with four-part composite keys; the column order in the parent
			// and child arrays must match pair by pair.
			ds.Relations.Add("TemplateChargesByCustomer", dcPar2, dcChild2, false);

		}

        /// <summary>
        /// The lookup uses the text of txtCode, not the combo's selection, and falls back to an
        /// empty label when no Fin_Table row has that code.
        /// </summary>
        private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            //searching fin_table description
            DataRow[] drFinTable = ds.Tables["Fin_Table"].Select("Code='" + txtCode.Text + "'");
            // Only the first matching row's Descr is shown if several rows share the code.
            if (drFinTable.Length > 0)
                lblCustDesc.Text = drFinTable[0]["Descr"].ToString();
            else
                lblCustDesc.Text = "";

        }

        /// <summary>
        /// Binds the SaleCode table to the sale drop-down and attaches it to the sale_code column
        /// of band 2, so ug must already have at least three bands when this runs.
        /// </summary>
        private void SetDropDownSaleGrid()
		{
            uddSales.DataSource = ds.Tables["SaleCode"];

            // SortMulti lets the user sort the drop-down by clicking column headers, including on
            // more than one column.
            uddSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;

            uddSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uddSales.DisplayLayout.Bands[0].Columns["code"].Width = 50;
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";

            // Value and display member are both code, so the grid cell stores and shows the sale
            // code rather than its description.
            uddSales.ValueMember = "code";
            uddSales.DisplayMember = "code";
            
            //value list
            ug.DisplayLayout.Bands[2].Columns["sale_code"].ValueList = uddSales;
        }
        /// <summary>
        /// Binds the shared customer table from MasterAdapter to the customer drop-down and
        /// attaches it to cust_code on band 0; only the code and name columns stay visible.
        /// </summary>
        private void SetDropDownCustGrid()
        {
            // Every column hidden below must exist in this table, because indexing a missing
            // column key here would fail.
            uddCust.DataSource = MasterAdapter.ds.Tables[MasterTBName.Customer];
            
            uddCust.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            uddCust.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uddCust.DisplayLayout.Bands[0].Columns["code"].Width = 80;
            uddCust.DisplayLayout.Bands[0].Columns["name"].Header.Caption = "Name";
            uddCust.DisplayLayout.Bands[0].Columns["name"].Width = 350;
            
            // Address, contact, credit and delivery columns are hidden so the list shows only code
            // and name.
            this.uddCust.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["add1"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["add2"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["add3"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["add4"].Hidden = true;
           
            this.uddCust.DisplayLayout.Bands[0].Columns["tel"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["fax"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["roc_no"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["terms_code"].Hidden = true;
            
            this.uddCust.DisplayLayout.Bands[0].Columns["ctrl_acct"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["credit_limit"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["mthly_bill"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["cust_ref_code"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["show_ref"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["used_bill_addr"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["del_add1"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["del_add2"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["del_add3"].Hidden = true;
            this.uddCust.DisplayLayout.Bands[0].Columns["del_add4"].Hidden = true;
            
            // The cell stores and displays the customer code; the name appears only inside the
            // open list.
            uddCust.ValueMember = "code";
            uddCust.DisplayMember = "code";
            
            //value list
            ug.DisplayLayout.Bands[0].Columns["cust_code"].ValueList = uddCust;
        }

		/// <summary>
		/// Nothing happens when no grid row is selected; removal then works from the active row,
		/// not from the selection.
		/// </summary>
		private void butRemove_Click(object sender, System.EventArgs e)
		{
			if (this.ug.Selected.Rows.Count == 0) 
			{
				return;
			}
			this.removeRecord(true);
		}
		/// <summary>
		/// Builds a row filter that narrows by level: band 0 uses branch and customer, band 1 adds
		/// CC_trxtype, band 2 also adds sale_code, and the same filter is applied to TempChgCust,
		/// TempChgCust_Cont and TempChgCust_Ton. When pBlnMain is false no rows are deleted but the
		/// save and reload steps still run.
		/// </summary>
		private void removeRecord(bool pBlnMain)
		{
			string strSQL;
            string strSaleCode = "", strCustCode = "", strTrxType="";
			// check first level
			if (pBlnMain && ug.ActiveRow.Band == ug.DisplayLayout.Bands[0])
			{
				// remove header info3, header info2 and header info
                strCustCode = ug.ActiveRow.Cells["cust_code"].Value.ToString().Trim();
                // The branch comes from Profile.pBranch rather than the row, so only rows of the
                // current branch are removed; for customer C1 in branch B1 the filter is
                // branch='B1' and cust_code='C1', which removes every transaction type and sale
                // code of that customer.
                strSQL = "branch='" + Profile.pBranch + "' and cust_code='" + strCustCode + "'";
                DataRow[] drGrdDel1 = ds.Tables["TempChgCust"].Select(strSQL);
                if (drGrdDel1.Length > 0)
                {
                    // Delete on a loaded row only marks it deleted, so the rows stay in the table
                    // until changes are saved or accepted.
                    foreach (DataRow drFind in drGrdDel1)
                        drFind.Delete();
                }
                DataRow[] drGrdDel = ds.Tables["TempChgCust_Cont"].Select(strSQL);
				if (drGrdDel.Length > 0)
				{
					foreach (DataRow drFind in drGrdDel)
                        drFind.Delete();
				}
                DataRow[] drGrdDel2 = ds.Tables["TempChgCust_Ton"].Select(strSQL);
                if (drGrdDel2.Length > 0)
                {
                    foreach (DataRow drFind in drGrdDel2)
                        drFind.Delete();
                }
			}
			else if (pBlnMain && ug.ActiveRow.Band == ug.DisplayLayout.Bands[1])
			{
				// remove header info3, header info2 and header info
                strCustCode = ug.ActiveRow.ParentRow.Cells["cust_code"].Value.ToString().Trim();
                strTrxType = ug.ActiveRow.Cells["CC_trxtype"].Value.ToString().Trim();
                // At transaction type level the customer is read from the parent row, and only
                // rows of that one CC_trxtype are removed.
                strSQL = "branch='" + Profile.pBranch + "' and CC_trxtype='" + strTrxType + "' and cust_code='" + strCustCode + "'";
                DataRow[] drGrdDel1 = ds.Tables["TempChgCust"].Select(strSQL);
                if (drGrdDel1.Length > 0)
                {
                    foreach (DataRow drFind in drGrdDel1)
                        drFind.Delete();
                }
                DataRow[] drGrdDel = ds.Tables["TempChgCust_Cont"].Select(strSQL);
				if (drGrdDel.Length > 0)
				{
					foreach (DataRow drFind in drGrdDel)
                        drFind.Delete();
				}
                DataRow[] drGrdDel2 = ds.Tables["TempChgCust_Ton"].Select(strSQL);
                if (drGrdDel2.Length > 0)
                {
                    foreach (DataRow drFind in drGrdDel2)
                        drFind.Delete();
                }
			}
			else if (pBlnMain && ug.ActiveRow.Band == ug.DisplayLayout.Bands[2])
			{
				// remove header info3, header info2 and header info
                strCustCode = ug.ActiveRow.ParentRow.Cells["cust_code"].Value.ToString().Trim();
                strSaleCode = ug.ActiveRow.Cells["sale_code"].Value.ToString().Trim();
                strTrxType = ug.ActiveRow.ParentRow.Cells["CC_trxtype"].Value.ToString().Trim();
                // At sale code level the customer and transaction type come from the parent row
                // and the sale code from the row itself, so only one sale code's rows are removed.
                strSQL = "branch='" + Profile.pBranch + "' and CC_trxtype='" + strTrxType + "' and cust_code='" + strCustCode + "' and sale_code='" + strSaleCode + "'";
                DataRow[] drGrdDel1 = ds.Tables["TempChgCust"].Select(strSQL);
                if (drGrdDel1.Length > 0)
                {
                    foreach (DataRow drFind in drGrdDel1)
                        drFind.Delete();
                }
                DataRow[] drGrdDel = ds.Tables["TempChgCust_Cont"].Select(strSQL);
				if (drGrdDel.Length > 0)
				{
					foreach (DataRow drFind in drGrdDel)
                        drFind.Delete();
				}
                DataRow[] drGrdDel2 = ds.Tables["TempChgCust_Ton"].Select(strSQL);
                if (drGrdDel2.Length > 0)
                {
                    foreach (DataRow drFind in drGrdDel2)
                        drFind.Delete();
                }
			}
			
			// The flag is set and the deletions are done before UpdateTb, InitRec and
			// LoadDataTable run, in that order.
			this.remove = true;
			this.UpdateTb();
			this.InitRec();
            ug.Refresh();
            LoadDataTable();	// Reload data within Template master level
		}

		/// <summary>
		/// Works only when the fixed rate option is checked, and returns true on every path.
		/// </summary>
		private bool ChkUGridMandatory()
		{
			
			int iPrintOrder=0;
            // Filters TempChgCust by the customer and transaction type in the edit boxes; only
            // current rows count, so rows already deleted do not affect the print order.
            if (this.rbFixed.Checked)
            {
                DataView dvRate = new DataView(ds.Tables["TempChgCust"],
                        "cust_code = '" + this.txtCustCode.Text + "' and CC_TrxType= '" + this.txtCode.Text + "'",
                        "print_order DESC", DataViewRowState.CurrentRows);
                if (dvRate.Count > 0)
                {
                    // The new print order is one more than the number of existing rows, not one
                    // more than the highest print_order; with three rows it becomes 4, and with
                    // none it is 1.
                    iPrintOrder = dvRate.Count+1;
                }
                else
                {
                    iPrintOrder = 1;
                }
                // oDRow ends up as either a new ContInfo row or the first existing row for the
                // same customer, sale code and transaction type.
                DataRow oDRow = null;
               
                //Checking the container information for non fixed rate
                DataRow[] drCont = ds.Tables["contInfo"].Select("cust_code = '" + this.txtCustCode.Text + 
                    "' and sale_code = '" + this.txtSaleCode.Text + "' and CC_TrxType = '"+ this.txtCode.Text +
                    "' and rate_option = 'NF'");

                // These values feed the per-row comparison below, where each column value is
                // trimmed before comparing; the customer code and transaction type are not trimmed
                // here.
                string strSale = this.txtSaleCode.Text.Trim();
                string strCustCode = this.txtCustCode.Text;
                string pCC_TrxType = this.txtCode.Text;
               
                // When non-fixed rate rows exist for this key, the whole contInfo table is
                // cleared, not only the matching rows, and the related TempChgCustItm3 rows are
                // deleted.
                if (drCont.Length > 0)
                {                   
                    // DataTable name lookup ignores case when no other table differs only by case,
                    // so contInfo and ContInfo here refer to the same table.
                    ds.Tables["contInfo"].Rows.Clear();
                    //Delete continer size information && contianer template item respective to thier right
                    for (int rowOld = 0; rowOld < ds.Tables["TempChgCustItm3"].Rows.Count; rowOld++)
                    {
                        // A row is deleted only when customer, sale code and transaction type all
                        // match after trimming.
                        if (ds.Tables["TempChgCustItm3"].Rows[rowOld]["cust_code"].ToString().Trim() == strCustCode
                            && ds.Tables["TempChgCustItm3"].Rows[rowOld]["sale_code"].ToString().Trim() == strSale
                            && ds.Tables["TempChgCustItm3"].Rows[rowOld]["CC_TrxType"].ToString().Trim() == pCC_TrxType)
                            
                        ds.Tables["TempChgCustItm3"].Rows[rowOld].Delete();
                    }
                    // Accepting changes on the whole of ds makes every pending change in all its
                    // tables final, not only the deletions above.
                    ds.AcceptChanges();
                }

                //Checking the contianer information for apply fixed rate template charge to from fixed rate charges
                DataRow[] drContf = ds.Tables["contInfo"].Select("cust_code = '" + this.txtCustCode.Text.Trim() +
                    "' and sale_code = '" + this.txtSaleCode.Text.Trim() + "' and CC_TrxType = '" 
                    + this.txtCode.Text.Trim() + "'");

                // With no ContInfo row for this key, a new fixed rate row is created; otherwise
                // only the fixed rate of the first match is updated.
                if (drContf.Length == 0)
                {
                    // The new row's rate_option is F and its Contsize is 0, marking one fixed rate
                    // entry instead of per-container-size rows.
                    oDRow = ds.Tables["ContInfo"].NewRow();
                    oDRow["branch"] = Profile.pBranch;
                    oDRow["cust_code"] = this.txtCustCode.Text;
                    oDRow["CC_TrxType"] = this.txtCode.Text;
                    oDRow["sale_code"] = this.txtSaleCode.Text.Trim();
                    oDRow["fixed_rate"] = this.txtFixRate.Text;
                    oDRow["rate_option"] = "F";
                    // print_order takes the value worked out from the TempChgCust count above.
                    oDRow["print_order"] = iPrintOrder;                                       
                    oDRow["Contsize"] = 0;
                    // An empty string is stored if no transaction type is selected.
                    oDRow["trxtype"] = Convert.ToString(this.cbotrxType.SelectedValue);

                    ds.Tables["ContInfo"].Rows.Add(oDRow);
                }
                else
                {
                    // Only fixed_rate is changed on an existing row; its print order and trxtype
                    // stay as they were.
                    oDRow = drContf[0];
                    oDRow["fixed_rate"] = this.txtFixRate.Text;
                }


            }
            return true;

        }

        /// <summary>
        /// Reacts only to a single left click; the row under the pointer is found from the click
        /// position, and clicks on headers or empty space return with nothing changed.
        /// </summary>
        private void ug_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Every exception inside is caught and ignored, so a row without one of the cells
                // read below simply leaves the edit boxes partly filled.
                if (e.Clicks == 1 && e.Button == MouseButtons.Left)
                {
                    UIElement item = ug.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                    UltraGridRow uRow;

                    // GetContext returns null when the element under the pointer belongs to no
                    // row.
                    uRow = (UltraGridRow)item.GetContext(typeof(UltraGridRow));
                    if (uRow == null)
                        return;

                    // The transaction type and customer boxes are disabled after filling, so they
                    // can only change through another row click.
                    this.txtCode.Text = uRow.Cells["CC_trxtype"].Text.ToString();
                    this.txtCode.Enabled=false;

                    this.txtCustCode.Text = uRow.Cells["cust_code"].Text.ToString();
                    this.txtCustCode.Enabled=false;

                    this.txtSaleCode.Text = uRow.Cells["sale_code"].Text.ToString().Trim();
                    // An empty sale code stops here, leaving groupBox5 and the container data
                    // unchanged.
                    if (this.txtSaleCode.Text.Trim() != "")
                    {
                        // Container editing is enabled only when SaleCodeStatus returns true for
                        // this branch and sale code.
                        if (MasterGetDescr.SaleCodeStatus(Profile.pBranch, this.txtSaleCode.Text.Trim()))
                        {
                            this.groupBox5.Enabled = true;

                            // The form closes if the container table cannot be loaded.
                            if (!LoadContInfoTable())
                                Close();
                        }
                    }   
                }
            }
            catch (Exception)
            {
            }
            
        }

        private void mnuNewCharge_Click(object sender, System.EventArgs e)
        {
            addRow();
        }

        /// <summary>
        /// Adds an empty item row for the customer of the selected row; if no row is selected
        /// nothing is added.
        /// </summary>
        private void addRow()
        {
            try
            {
                string strCustCode="", strCustName="";
                // For band 0 the customer comes from the row itself, otherwise from its parent
                // row.
                if (sltRow != null)
                {
                    // check which level, kalo child level cari parent
                    if (sltRow.Band == ug.DisplayLayout.Bands[0])
                    {
                        strCustCode = sltRow.Cells["cust_code"].Value.ToString().Trim();
                        strCustName = sltRow.Cells["name"].Value.ToString().Trim();
                    }
                    else
                    {
                        strCustCode = sltRow.ParentRow.Cells["cust_code"].Value.ToString().Trim();
                        strCustName = sltRow.ParentRow.Cells["name"].Value.ToString().Trim();
                    }

                    // create new child
                    DataRow drNew = ds.Tables["TempChgCustItm"].NewRow();
                    drNew["branch"] = Profile.pBranch;
                    // New items start with an empty sale code and container size and a quantity
                    // range of 0 to 0, to be filled in the grid.
                    drNew["sale_code"] = "";
                    drNew["cust_code"] = strCustCode;
                    drNew["name"] = strCustName;
                    drNew["contsize"] = "";
                    drNew["cont_frqty"] = "0";
                    drNew["cont_toqty"] = "0";
                    // The row is added to TempChgCustItm, which is the item table of the second
                    // relation, so it shows under the header with the same branch, customer and
                    // both transaction types.
                    ds.Tables["TempChgCustItm"].Rows.Add(drNew);
                    // Accepting changes makes the new row Unchanged, so it is no longer a pending
                    // insert for any later update.
                    ds.AcceptChanges();
                    ug.Refresh();
                }
            }
            catch (Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Add Charge");
            }            
        }

        private void butLkpCust_Click(object sender, System.EventArgs e)
        {
            //lookup masterTables
            if (MasterLookupTb.Customer())
				this.txtCustCode.Text = MasterLookupTb.sReturn;			
        }

        /// <summary>
        /// The description is looked up only when the code exists in the local Customer table; an
        /// empty or unknown code clears the label.
        /// </summary>
        private void txtCustCode_TextChanged(object sender, System.EventArgs e)
        {
            if (txtCustCode.Text != "")
            {
                // The row filter is built from the text box as typed, so the match needs the exact
                // code.
                DataRow[] drDescr = ds.Tables["Customer"].Select("code='" + txtCustCode.Text.ToString() + "'");
                if (drDescr.Length > 0)
                {
                    lblCustDesc.Text = MasterGetDescr.Customer(Profile.pBranch, txtCustCode.Text);
                }
                else
                {
                    lblCustDesc.Text = "";
                }
            }
            else
            {
                lblCustDesc.Text = "";
            }
        }

        private void btnLkpCode_Click(object sender, System.EventArgs e)
        {
            //lookup fin_table

            if (MasterLookupTb.TempChgCust())
                this.txtCode.Text = MasterLookupTb.sReturn;
        }

        /// <summary>
        /// Reloads the data and then rebinds both drop-downs, since they are attached to columns of
        /// bands of ug.
        /// </summary>
        private void butRefresh_Click(object sender, System.EventArgs e)
        {
            if (!LoadDataTable())
                Close();
            SetDropDownCustGrid();
            SetDropDownSaleGrid();
        }

        /// <summary>
        /// Allows only one new customer row with an empty code at a time; a second click while it
        /// exists adds nothing.
        /// </summary>
        private void butAddCust_Click(object sender, System.EventArgs e)
        {
            DataRow[] drChk = ds.Tables["TempChgCust"].Select("cust_code = ''");
            if (drChk.Length == 0)
            {
                DataRow dr = ds.Tables["TempChgCust"].NewRow();
                dr["branch"] = Profile.pBranch;
                dr["cust_code"] = "";
                dr["name"] = "";
                ds.Tables["TempChgCust"].Rows.Add(dr);
            }

        }

        private void ug_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }
        /// <summary>
        /// Returns false and shows a message when any TempChgCustItm row already has this customer
        /// code; true means the code is unused.
        /// </summary>
        private bool chkCustCode(string pStrChk)
        {
            DataRow[] findRow = ds.Tables["TempChgCustItm"].Select("cust_code = '" + pStrChk + "'");
            if (findRow.Length != 0)
            {
                StdMsgBox.RecExist("Customer Code");
                return false;
            }
            return true;
        }

        /// <summary>
        /// A duplicate is a TempChgCustItm2 row matching customer, sale code and container size
        /// together; the same sale code with another container size passes.
        /// </summary>
        private bool chkSalesCode(string pStrChkCust, string pStrChkSale, string pStrChkContSize)
        {
            DataRow[] findRow = ds.Tables["TempChgCustItm2"].Select("cust_code = '" + pStrChkCust + "' and sale_code = '" + pStrChkSale + "' and contsize='" + pStrChkContSize + "'");
            if (findRow.Length != 0)
            {
                MessageBox.Show("Please select different container size & sales code.", "Code Exits");
                return false;
            }
            return true;
        }

        private void ug_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {

        }

        /// <summary>
        /// Keeps the container quantity range ordered as the user edits it; an empty cell is
        /// skipped.
        /// </summary>
        private void ug_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            if (e.Cell.Text == "") return;
            UltraGridRow ultRow = ug.ActiveRow;

            bAdd = false;
            int bfrQty, btoQty;
            // The column is chosen by its header caption, so renaming a caption would stop these
            // checks.
            string pNam = e.Cell.Column.Header.Caption;
            switch (pNam)
            {
                case "From Cont Qty":
                    bfrQty = Convert.ToInt32(ultRow.Cells["cont_frqty"].Text.ToString());
                    btoQty = Convert.ToInt32(ultRow.Cells["cont_toqty"].Text.ToString());

                    // A To quantity of 0 counts as no upper bound here, so From is reset only when
                    // To is set and smaller; for example From 5 with To 3 sets From back to 0.
                    if (btoQty != 0 && btoQty < bfrQty)
                    {
                        MessageBox.Show("To Cont Qty must be bigger than From Cont Qty.");
                        ultRow.Cells["cont_frqty"].Value = 0;
                    }
                    break;
                case "To Cont Qty":
                    bfrQty = Convert.ToInt32(ultRow.Cells["cont_frqty"].Text.ToString());
                    btoQty = Convert.ToInt32(ultRow.Cells["cont_toqty"].Text.ToString());
                    // Here To must not be below From even when it is 0; with From 5 and To 3, To
                    // is reset to 0.
                    if (btoQty < bfrQty)
                    {
                        MessageBox.Show("To Cont Qty must be bigger than From Cont Qty.");
                        ultRow.Cells["cont_toqty"].Value = 0;
                    }
                    break;
            }
        }

        /// <summary>
        /// Shows the fixed rate panel and hides the non-fixed controls each time the event fires,
        /// whichever way the button changed.
        /// </summary>
        private void rbFixed_CheckedChanged(object sender, EventArgs e)
        {
            gbxFixedRate.Visible = true;
            gbxNonFixed.Visible = false;
            cboNonFixed.Visible = false;
            this.groupBox6.Visible = false;

            // bErr holds the result of UpdateTempChgCust; true leads to reloading TempChgCust.
            bool bErr = false;

            //Data Delete From ContInfo
            if (this.rbNonFixed.Checked)
            {
                // Removes fixed rate ContInfo rows for the current customer and sale code, for any
                // transaction type.
                DataRow[] drRows = ds.Tables["continfo"].Select("cust_code='" + this.txtCustCode.Text.ToString() +
                                          "' and sale_code='" + this.txtSaleCode.Text.ToString() + "' and rate_option='F'");

                if (drRows.Length > 0)
                {
                    for (int rowCnt = 0; rowCnt < drRows.Length; rowCnt++)
                       drRows[rowCnt].Delete();
                }
                // Accepting changes on this table removes the deleted rows from it at once.
                ds.Tables["continfo"].AcceptChanges();


                //Checking Fixed Rate TempCharge Cust2
                DataRow[] drSearch = ds.Tables["TempChgCust"].Select("cust_code='" + this.txtCustCode.Text.ToString() +
                                                                         "' and sale_code='" + this.txtSaleCode.Text.ToString() +
                                                                         "' and rate_option='F' and cc_trxtype='" + this.txtCode.Text.ToString() + "' and branch='" + 
                                                                         Profile.pBranch + "'");

                // Only TempChgCust rows of this branch, customer, sale code and transaction type
                // with rate_option F are deleted before saving.
                if (drSearch.Length > 0)
                {
                    //deletion of contsize row : Non fixed rate
                    for (int rowCnt = 0; rowCnt < drSearch.Length; rowCnt++)
                        drSearch[rowCnt].Delete();

                    // The save runs only when at least one fixed rate row was found and deleted.
                    bErr = this.UpdateTempChgCust();
                    if (bErr)
                    {
                         // Single quotes in the branch are doubled to escape them in the SQL
                         // string literal, and a null branch becomes an empty string.
                         string strSQL = "Select branch,cust_code,sale_code,rate_option,fixed_rate,CC_TrxType,print_order ,trxtype from TempChgCust"
                               +" where branch='"+(Profile.pBranch ?? "").Replace("'", "''")+"'";

                    // The adapter is prepared before OpenTable fills TempChgCust again with the
                    // branch's rows.
                    MasterAdapter.SetInvTemplateChargeCust();                
                    // If loading fails the error text is shown; on success nothing more is done
                    // here.
                    if (sqlFinance.OpenTable("TempChgCust", strSQL, ref ds, ref MasterAdapter.adGeneral) == false)
                        StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "TempChgCust");
                    else
                    {
             
                    }
                    }
                    else
                    {

                    }
                  
                }
                else
                { }
            }
        }
    }
}
