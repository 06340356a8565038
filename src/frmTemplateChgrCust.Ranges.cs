/*
 * Maintains the range entries of a customer charge template held in the form's DataSet ds,
 * together with the print order of the charge rows. Container quantity ranges (with normal and
 * discount prices) and tonnage ranges (with a rate, marked discount_type TON) are stored in the
 * contInfo table. ChkContInfoMandatory and ChkTonnage validate the edit boxes through IsNumber
 * before an add, and the grid MouseDown handlers copy a clicked row back into those boxes. Deletes
 * remove matching rows from contInfo and the matching TempChgCust_Cont or TempChgCust_Ton rows,
 * then call the matching update method. The up and down buttons swap print_order values in
 * TempChgCust through a parking value, save with UpdateTempChgCust, and then call InitRec and
 * LoadDataTable.
 */
namespace ra.ce.fin.finMaster
{
	using System;
	using System.Data;
	using System.Data.SqlClient;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Text.RegularExpressions;
	using ra.ce.common;
	using Infragistics.Win;
	using Infragistics.Win.UltraWinGrid;

	public partial class frmTemplateChgrCust : System.Windows.Forms.Form
	{
		#region Methods

        #region ChkContInfoMandatory
        /// <summary>
        /// Checks the container range boxes in a fixed order and stops at the first failure, so
        /// each call shows at most one message. Blank fields return whatever
        /// StdMsgBox.MandatoryFail returns. Quantities must pass IsNumber and contain no dot, so
        /// "12" passes and "12.0" fails, while the two prices may hold a dot. Last, the bounds are
        /// compared as doubles: From 10 and To 5 fails, From 5 and To 5 passes, because only To
        /// &lt; From is rejected.
        /// </summary>
        private bool ChkContInfoMandatory()
        {
            // The combo text is compared untrimmed, unlike the text boxes, so text made only of
            // spaces passes this check.
            if (cboContSize.Text == "")
                return StdMsgBox.MandatoryFail(ref cboContSize, "Cont. Size");
            else if (txtFrQty.Text.Trim() == "")
                return StdMsgBox.MandatoryFail(ref txtFrQty, "From Qty");
            else if (txtToQty.Text.Trim() == "")
                return StdMsgBox.MandatoryFail(ref txtToQty, "To Qty");
            else if (txtNormalRate.Text.Trim() == "")
                return StdMsgBox.MandatoryFail(ref txtNormalRate, "Normal Price");
            else if (txtDiscountRate.Text.Trim() == "")
                return StdMsgBox.MandatoryFail(ref txtDiscountRate, "Discount Price");
            else if (!IsNumber(txtFrQty.Text.Trim()) || txtFrQty.Text.Contains("."))
            {
                // On a bad format, focus moves to the offending box so the user can correct it,
                // and false stops the caller's add.
                MessageBox.Show("Invalid From Qty value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtFrQty.Focus();
                return false;
            }
            else if (!IsNumber(txtToQty.Text.Trim()) || txtToQty.Text.Contains("."))
            {
                MessageBox.Show("Invalid To Qty value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtToQty.Focus();
                return false;
            }
            else if (!IsNumber(txtNormalRate.Text.Trim()))
            {
                MessageBox.Show("Invalid Normal Price value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtNormalRate.Focus();
                return false;
            }
            else if (!IsNumber(txtDiscountRate.Text.Trim()))
            {
                MessageBox.Show("Invalid Discount Price value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtDiscountRate.Focus();
                return false;
            }
            else if (Convert.ToDouble(txtToQty.Text) < Convert.ToDouble(txtFrQty.Text))
            {
                StdMsgBox.GeneralInformation("To Cont. Qty must bigger than From Cont. Qty!", "");
                return false;
            }
            else
                return true;
        }
        #endregion

        #region ChkTonnage
		/// <summary>
		/// Applies the same first-failure-wins order as ChkContInfoMandatory to the tonnage boxes.
		/// From and To must be dot-free numbers, the rate may have decimals, and equal bounds (for
		/// example 5 to 5) are accepted.
		/// </summary>
		private bool ChkTonnage()
		{
			if (txtFrTon.Text.Trim() == "")
				return StdMsgBox.MandatoryFail(ref txtFrTon, "From Tonnage");
			else if (txtToTon.Text.Trim() == "")
				return StdMsgBox.MandatoryFail(ref txtToTon, "To Tonnage");
			else if (txtRate.Text.Trim() == "")
				return StdMsgBox.MandatoryFail(ref txtRate, "Rate");
			else if (!IsNumber(txtFrTon.Text.Trim()) || txtFrTon.Text.Contains("."))
			{
				MessageBox.Show("Invalid From Tonnage value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtFrTon.Focus();
				return false;
			}
			else if (!IsNumber(txtToTon.Text.Trim()) || txtToTon.Text.Contains("."))
			{
				MessageBox.Show("Invalid To Tonnage value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtToTon.Focus();
				return false;
			}
			else if (!IsNumber(txtRate.Text.Trim()))
			{
				MessageBox.Show("Invalid Rate value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				txtRate.Focus();
				return false;
			}
            else if (Convert.ToDouble(txtToTon.Text) < Convert.ToDouble(txtFrTon.Text))
            {
                StdMsgBox.GeneralInformation("To Tonnage must bigger than From Tonnage!", "");
                return false;
            }
			else
				return true;
		}
		#endregion		
                
        /// <summary>
        /// Used to make numeric, dot(.) and '-' letting can be typed only, other can't be type in the textbox
        /// </summary>
        /// <param name="strNumber"></param>
        /// <returns></returns>
        private bool IsNumber(String strNumber)
        {
            // All four tests must agree. The first rejects any character other than a digit, dot
            // or minus. The next two reject a second dot or a second minus anywhere in the string.
            // The last requires the real or integer shape. Traces: "-3.5" and ".5" pass; "5-"
            // fails because the real pattern needs digits at the end; "3." fails because at least
            // one digit must follow the dot; "" fails because a digit is always required.
            Regex objNotNumberPattern = new Regex("[^0-9.-]");
            Regex objTwoDotPattern = new Regex("[0-9]*[.][0-9]*[.][0-9]*");
            Regex objTwoMinusPattern = new Regex("[0-9]*[-][0-9]*[-][0-9]*");
            // The leading part allows one optional sign or dot (or "-." together) or a digit, and
            // the [0-9]+ before $ forces the value to end in a digit.
            String strValidRealPattern = "^([-]|[.]|[-.]|[0-9])[0-9]*[.]*[0-9]+$";
            String strValidIntegerPattern = "^[-]?[0-9]+$";
            Regex objNumberPattern = new Regex("(" + strValidRealPattern + ")|(" + strValidIntegerPattern + ")");

            // The && chain short-circuits, so the combined pattern is only tried on strings that
            // passed the character and repetition tests.
            return !objNotNumberPattern.IsMatch(strNumber) &&
            !objTwoDotPattern.IsMatch(strNumber) &&
            !objTwoMinusPattern.IsMatch(strNumber) &&
            objNumberPattern.IsMatch(strNumber);
        }
		/// <summary>
		/// Used to clear all textbox on the page 
		/// </summary> 

        #region butNewSaleCode_Click
        private void butNewSaleCode_Click(object sender, System.EventArgs e)
        {
            // Only the edit boxes are reset; the contInfo rows and the grid stay as they are.
            cboContSize.Text = "";
            txtFrQty.Clear();
            txtToQty.Clear();
            txtNormalRate.Clear();
            txtDiscountRate.Clear();
        }
		#endregion

        #region butDelSaleCode_Click
         /// <summary>
         /// The key values are read from the grid's ActiveRow, while the guard checks
         /// Selected.Rows, so the row that gets deleted is the active one.
         /// </summary>
         private void butDelSaleCode_Click(object sender, System.EventArgs e)
        {
            bAdd = false;
            string sCustCode = "";
            string sSaleCode = "";
            string sCont = "";
            string sCCTrxType = "";
            string sContFrQty = "";
            string sContToQty = "";
            System.Data.DataRow row = null;

            if (ugContInfo.Selected.Rows.Count == 0)
            {
                StdMsgBox.GeneralInfo("Please select a Container size to delete.");
                return;
            }

            if (!StdMsgBox.DeleteConfirm()) return;

            // Selection is tested again after the confirmation dialog, and the method returns
            // without a message if it is now empty.
            if (ugContInfo.Selected.Rows.Count == 0)
            {
                return;
            }
            sCustCode = ugContInfo.ActiveRow.Cells["cust_code"].Value.ToString().Trim();
            sSaleCode = ugContInfo.ActiveRow.Cells["sale_code"].Value.ToString().Trim();
            sCont = ugContInfo.ActiveRow.Cells["contsize"].Value.ToString().Trim();
            sCCTrxType = ugContInfo.ActiveRow.Cells["CC_trxtype"].Value.ToString().Trim();
            sContFrQty = ugContInfo.ActiveRow.Cells["cont_frqty"].Value.ToString().Trim();
            sContToQty = ugContInfo.ActiveRow.Cells["cont_toqty"].Value.ToString().Trim();

            // Every contInfo row whose six trimmed key values equal the active row's values,
            // compared as strings, is marked for deletion.
            for (int i = 0; i < ds.Tables["contInfo"].Rows.Count; i++)
            {
                if (ds.Tables["contInfo"].Rows[i]["cust_code"].ToString().Trim() == sCustCode &&
                    ds.Tables["contInfo"].Rows[i]["sale_code"].ToString().Trim() == sSaleCode &&
                    ds.Tables["contInfo"].Rows[i]["CC_trxtype"].ToString().Trim() == sCCTrxType &&
                    ds.Tables["contInfo"].Rows[i]["contsize"].ToString().Trim() == sCont &&
                    ds.Tables["contInfo"].Rows[i]["cont_frqty"].ToString().Trim() == sContFrQty &&
                    ds.Tables["contInfo"].Rows[i]["cont_toqty"].ToString().Trim() == sContToQty)
                    ds.Tables["contInfo"].Rows[i].Delete();
            }
            // AcceptChanges turns the marked rows into real removals in contInfo, so no pending
            // delete remains in that table. Database removal goes through TempChgCust_Cont below.
            ds.Tables["contInfo"].AcceptChanges();
            //-- delete in Temp_Cont 
            //-- based on now viewing grp
            string sTemp;
            DataRow[] rows;
            bool bUpdate;
            // The filter adds Profile.pBranch to the same six keys. Quantities are compared as
            // quoted strings, so they must match the stored text form.
            sTemp = "branch='" + Profile.pBranch + "' and CC_trxtype='" + sCCTrxType + "' and cust_code='" + sCustCode + "' and sale_code='" + sSaleCode + "' and contsize='" + sCont + "' and cont_frqty='" + sContFrQty + "' and cont_toqty='" + sContToQty + "'";
            rows = ds.Tables["TempChgCust_Cont"].Select(sTemp);
            bUpdate = false;
            // The matching rows are only marked Deleted. No AcceptChanges is called on
            // TempChgCust_Cont, so they are still pending when UpdateTempChgCust_Cont runs.
            if (rows.Length > 0)
            {
                foreach (DataRow dr in rows)
                {
                    row = dr;
                    row.Delete();
                }
            }
            //-- Update data to database
           
            bUpdate = UpdateTempChgCust_Cont();
            	
 }
 #endregion

        #region ugContInfo_MouseDown
		/// <summary>
		/// A single left click hit-tests the pointer position to find the grid element under it.
		/// GetContext then walks up to the owning row.
		/// </summary>
		private void ugContInfo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if ( e.Clicks==1 && e.Button == MouseButtons.Left )
			{							
				
				// Here we need to get the object that was clicked on.
				UIElement			aUIElement = ugContInfo.DisplayLayout.UIElement.ElementFromPoint( new Point( e.X, e.Y ) );
				UltraGridRow		myRow;

				myRow = (UltraGridRow) aUIElement.GetContext( typeof( UltraGridRow ) );				

				// GetContext gives null when the click is not inside a row, for example on a
				// header or empty space, and then nothing is copied.
				if (myRow == null)
					return;

				// The displayed cell text, trimmed, is loaded into the five container edit boxes;
				// the grid data itself is not changed.
				cboContSize.Text = myRow.Cells["contsize"].Text.Trim();
				txtFrQty.Text = myRow.Cells["cont_frqty"].Text.Trim();
                txtNormalRate.Text = myRow.Cells["normal_rate"].Text.Trim();
				txtToQty.Text = myRow.Cells["cont_toqty"].Text.Trim();
				txtDiscountRate.Text = myRow.Cells["discount_rate"].Text.Trim();												
            }					
		}
		#endregion

		#region cboContSize_TextChanged
		private void cboContSize_TextChanged(object sender, System.EventArgs e)
		{
		}

        #endregion

        #region butDelete_Click
		/// <summary>
		/// Does nothing when no row is selected. After confirmation, the band of the active row
		/// decides the flag for removeRecord: the first three bands pass true and rows of any other
		/// band pass false.
		/// </summary>
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			if (ug.Selected.Rows.Count == 0)
				return;

            if (ug.Selected.Rows.Count == 0)
            {
                StdMsgBox.GeneralInfo("Please select a record to delete.");
                return;
            }

			if (!StdMsgBox.DeleteConfirm()) return;

			if (ug.ActiveRow.Band == ug.DisplayLayout.Bands[0])     //-- No Order Charge
				removeRecord(true);
			else if (ug.ActiveRow.Band == ug.DisplayLayout.Bands[1])     //-- Fix Order Charge
                removeRecord(true);
			else if (ug.ActiveRow.Band == ug.DisplayLayout.Bands[2])     //-- Other Charge
                removeRecord(true);
			else
				removeRecord(false);
		}
		#endregion
                	
        #region btnUp_Click
		/// <summary>
		/// Moves the active band-2 row one place up. The row is parked at 999, the row holding the
		/// target order is pushed down by one, and the parked row takes the target order. Trace
		/// with orders A1 B2 C3, moving B: the target is 1, B becomes 999, A goes 1 to 2, B goes
		/// 999 to 1, giving B1 A2 C3. Moving A gives a target of 1 again, so A returns to 1
		/// unchanged.
		/// </summary>
		private void btnUp_Click(object sender, System.EventArgs e)
		{
			UltraGridRow row = ug.ActiveRow;

			if (row == null || row.Band.Index != 2) return;		

			//-- get the new order of the selected row (new order -1, less than 1 then change to 1)
			int iOrder = (int)row.Cells["print_order"].Value;
			// Clamped at 1: an order of 1 or 2 gives 1, and 5 gives 4.
			int iNewOrder = (iOrder - 1 <= 1 ? 1 : iOrder - 1);
            string sCustCode = row.Cells["cust_code"].Value.ToString();
			string sSaleCode = row.Cells["sale_code"].Value.ToString();
            string sCCTrxType = row.Cells["CC_trxType"].Value.ToString();

			//-- used to allocate an empty spare order slot for an exchange
			DataRow dr;
			DataRow[] drs;		
			DataTable dt = ds.Tables["TempChgCust"];
							
			//-- set the selected row order to 999
			drs = dt.Select("branch='" + Profile.pBranch +
				"' and cust_code='" + sCustCode + 
                "' and sale_code='" + sSaleCode +
                "' and cc_trxtype='" + sCCTrxType +
                "' and print_order = '" + row.Cells["print_order"].Value.ToString() + "'");
			// Only the first match is parked; the Select also filters on branch and sale_code and
			// compares print_order as a string.
			if (drs.Length > 0)
			{
				dr = drs[0];
				dr["print_order"] = 999;				
			}
							
			//-- loop to find the old rec with new print_order, and xchange the order(print_order)
			//-- also find the 999(empty slot) then change to current viewing orders -1 
			DataView dvCustChg = new 
				DataView(ds.Tables["TempChgCust"], 
				"cc_trxtype='" + txtCode.Text.ToString() + 
				"' and cust_code='" + txtCustCode.Text.ToString() +								
				"'", "print_order ASC", DataViewRowState.CurrentRows);	

			// The view is filtered by the form's txtCode and txtCustCode rather than by the
			// clicked row's cells, and the 999 slot only matches the row parked above.
			foreach (DataRowView drv in dvCustChg)
			{	
				int iChangeOrder = (int)drv["print_order"];
				int iNewChangeOrder = iChangeOrder;

				if (iChangeOrder == iNewOrder)
				{
					iNewChangeOrder+=1;
					drv["print_order"] = iNewChangeOrder;
				}
				else if (iChangeOrder == 999)
					drv["print_order"] = iNewOrder;
			}
						
			//--Save to Database
			bool bUpdate = false;
			// The save runs before InitRec and LoadDataTable are called, so the reload sees the
			// new orders.
			bUpdate = UpdateTempChgCust();
			
			InitRec();
			LoadDataTable();														
		}
        #endregion

		#region btnDown_Click
        /// <summary>
        /// Moves the active band-2 row one place down, the mirror of btnUp_Click, with 0 as the
        /// parking value. Trace with orders A1 B2 C3, moving B: the maximum is 3 and the target is
        /// 3, so B becomes 0, C goes 3 to 2, and B goes 0 to 3, giving A1 C2 B3. Moving C gives a
        /// target of 3, so C returns to 3.
        /// </summary>
        private void btnDown_Click(object sender, System.EventArgs e)
        {
            UltraGridRow row = ug.ActiveRow;

            if (row == null || row.Band.Index != 2) return;

            //-- store the current selected row order
            int iOrder = (int)row.Cells["print_order"].Value;
            string sCustCode = row.Cells["cust_code"].Value.ToString();
            string sSaleCode = row.Cells["sale_code"].Value.ToString();
            string sCCTrxType = row.Cells["CC_trxType"].Value.ToString();
            string sTrxType = row.Cells["trxType"].Value.ToString();


            //-- find the max order record (new added), order should +1
            int iMaxOrder = 0;

            DataRow dr;
            DataRow[] drs;
            DataTable dt = ds.Tables["TempChgCust"];

            // The highest order is taken over rows with the same branch, customer, CC_trxType and
            // trxtype, without filtering on sale_code.
            drs = dt.Select("branch='" + Profile.pBranch +
                "' and cust_code='" + sCustCode +
                "' and cc_trxtype='" + sCCTrxType +
                "' and trxtype='" + sTrxType +
                "'");
            foreach (DataRow dr1 in drs)
            {
                dr = dr1;
                // int.Parse needs print_order to be an integer string, or it throws. With no
                // matching rows, iMaxOrder stays 0.
                if (iMaxOrder < int.Parse(dr["print_order"].ToString()))
                    iMaxOrder = int.Parse(dr["print_order"].ToString());
            }

            //-- get the new order of the selected row (new order +1, not less than the max order then change to max order)
            int iNewOrder = (iOrder + 1 >= iMaxOrder ? iMaxOrder : iOrder + 1);

			//-- used to allocate an empty spare order slot for an exchange			
			DataRow[] rows;
			DataTable dt2 = ds.Tables["TempChgCust"];
							
			//-- set the selected row order to 0
			rows = dt2.Select("branch='" + Profile.pBranch +
				"' and cust_code='" + sCustCode +
				"' and sale_code='" + sSaleCode + 
                "' and cc_trxtype='" + sCCTrxType +
				"' and print_order = '" + row.Cells["print_order"].Value.ToString() +
                "' and trxtype='" + sTrxType + "'");
			if (rows.Length > 0)
			{
				dr = rows[0];
				// 0 serves as the parking value because the orders assigned by btnAddbyTonnage
				// start at 1.
				dr["print_order"] = 0;				
			}			
	        
			//-- loop to find the old rec with new print_order, and xchange the order(print_order)
			//-- also find the 0(empty slot) then change to current viewing orders +1 
			DataView dvCustChg = new 
				DataView(ds.Tables["TempChgCust"], 
				"cc_trxtype='" + txtCode.Text.ToString() + 
				"' and cust_code='" + txtCustCode.Text.ToString() + 
                "' and trxtype='" + sTrxType + "'", 
                "print_order Desc", 
				DataViewRowState.CurrentRows);	

			// Rows are visited in descending order, and the view is also limited to the clicked
			// row's trxtype.
			foreach (DataRowView drv in dvCustChg)
			{	
				int iChangeOrder = (int)drv["print_order"];
				int iNewChangeOrder = iChangeOrder;

				if (iChangeOrder == iNewOrder)
				{
					iNewChangeOrder-=1;
					drv["print_order"] = iNewChangeOrder;
				}
				else if (iChangeOrder == 0)
					drv["print_order"] = iNewOrder;
			}
						
			//--Save to Database
			bool bUpdate = false;
			bUpdate = UpdateTempChgCust();
			
			InitRec();
			LoadDataTable();														
		}
        #endregion

		#region SetCombo
		/// <summary>
		/// Fills the status combo and the invoice type combo from FinMasterFixArray.
		/// </summary>
		private void SetCombo()
		{			
			FinMasterFixArray.SetFinMasterStatusCbo(ref cboNonFixed);
			FinMasterFixArray.SetFinMasterInvTypeCbo(ref cbotrxType);
		}
		#endregion

		#region cboNonFixed_SelectedIndexChanged
		private void cboNonFixed_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The "as string" cast yields null when SelectedValue is not a string, so any value
			// other than "NOC" shows the tonnage tab and hides the container tab.
			if ((cboNonFixed.SelectedValue as string) == "NOC")
			{
				uTabCustOrgDoc.Tabs["ByCont"].Visible = true;
				uTabCustOrgDoc.Tabs["ByTonnage"].Visible = false;
			}
			else
			{
				uTabCustOrgDoc.Tabs["ByTonnage"].Visible = true;
				uTabCustOrgDoc.Tabs["ByCont"].Visible = false;
			}
		}
        #endregion

		#region Checkbox
		private void chkMinimumRate_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only visibility changes; any text already in txtMR is kept.
			if (chkMinimumRate.Checked == true)
				txtMR.Visible = true;
			else if (chkMinimumRate.Checked == false)
				txtMR.Visible = false;
		}

		private void chkTM_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unlike txtMR, txtTM is also emptied when it is hidden, so a hidden value is not
			// kept.
			if (chkTM.Checked == true)
			{ txtTM.Visible = true; }
			else if (chkTM.Checked == false)
			{ txtTM.Visible = false; txtTM.Text = ""; }						
		}							

		/// <summary>
		/// Shows or hides groupBox4 to follow the tonnage checkbox.
		/// </summary>
		private void chkTon_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkTon.Checked == true)
				groupBox4.Visible = true;
			else if (chkTon.Checked== false )
				groupBox4.Visible = false;
		}

		private void chkContainerSize_CheckedChanged(object sender, System.EventArgs e)
		{
				if (chkContainerSize.Checked == true)
					cboContainerSize.Visible = false;
				else if (chkContainerSize.Checked== false )
					cboContainerSize.Visible = false;
		}
		#endregion

        #region btnAddbyTonnage_Click
        /// <summary>
        /// Validates with ChkTonnage, then deletes this customer's contInfo rows whose rate_option
        /// is "F". If chkTon is checked, it adds the new TON range unless it overlaps an existing
        /// one. Finally it accepts all changes and rebinds the tonnage grid. When chkTon is
        /// unchecked, the deletion and the accept still happen, but no row is added.
        /// </summary>
        private void btnAddbyTonnage_Click(object sender, System.EventArgs e)
        {
            if (!ChkTonnage())
                return;

            DataRow row = null;
            string sCustCode = txtCustCode.Text;
            string sSaleCode = txtSaleCode.Text.Trim();
            string sCode = txtCode.Text;
            string ContOption = "F";


            // txtCustCode and txtCode are compared untrimmed against trimmed cell values, while
            // sale_code is trimmed on both sides.
            for (int i = 0; i < ds.Tables["contInfo"].Rows.Count; i++)
            {
                if (ds.Tables["contInfo"].Rows[i]["cust_code"].ToString().Trim() == sCustCode &&
                    ds.Tables["contInfo"].Rows[i]["sale_code"].ToString().Trim() == sSaleCode &&
                    ds.Tables["contInfo"].Rows[i]["CC_TrxType"].ToString().Trim() == sCode &&
                    ds.Tables["contInfo"].Rows[i]["rate_option"].ToString().Trim() == ContOption
                    )
                    ds.Tables["contInfo"].Rows[i].Delete();
            }
            
      			int iPrintOrder = 0;
			DataView dvPrintOrder = new DataView(ds.Tables["TempChgCust"],
				"cust_code = '" + txtCustCode.Text + 
				"' and CC_TrxType= '" + txtCode.Text + "'"
				,"print_order DESC", DataViewRowState.CurrentRows);
			if (dvPrintOrder.Count > 0)
			{
				// The new print order is the number of TempChgCust rows for this customer and
				// CC_TrxType plus one: 3 rows give 4, and none gives 1.
				iPrintOrder = dvPrintOrder.Count +1  ;
			}
			else 
			{
				iPrintOrder =1;
			}

            if (chkTon.Checked)
            {
            //check whether range is overlapping again other existing range (for add only)
                    DataRow[] rowtons;
                    // Looks for existing TON ranges for the same customer, sale code and
                    // CC_TrxType; the branch is not part of this filter.
                    rowtons = ds.Tables["contInfo"].Select("cust_code = '" + txtCustCode.Text.Trim()
                + "' and sale_code = '" + txtSaleCode.Text.Trim()
                + "' and CC_TrxType = '" + txtCode.Text.Trim()
                + "' and discount_type='TON'" );

                if (rowtons.Length == 0)
                {
                    // The first TON range for these keys is added without an overlap check.
                    // Discount and fixed rates are set to 0, and the text values are converted by
                    // the column types.
                    row = ds.Tables["ContInfo"].NewRow();
                    row["CC_trxType"] = txtCode.Text;
                    row["branch"] = Profile.pBranch;
                    row["cust_code"] = txtCustCode.Text;
                    row["sale_code"] = txtSaleCode.Text.Trim();
                    row["frtonnage"] = txtFrTon.Text;
                    row["rate"] = txtRate.Text;
                    row["totonnage"] = txtToTon.Text;
                    row["discount_rate"] = 0;
                    row["rate_option"] = "NFTon";
                    row["print_order"] = iPrintOrder;
                    row["fixed_rate"] = 0;
                    row["discount_type"] = "TON";
                    row["trxtype"] = Convert.ToString(cbotrxType.SelectedValue);
                    ds.Tables["ContInfo"].Rows.Add(row);
                }
                else
                {
                    row = rowtons[0];

                    bool blnIsRangeAllowtoAdd;
                    blnIsRangeAllowtoAdd = true;

                    // blnIsRangeAllowtoAdd starts true and is cleared by any row in rowtons that
                    // rejects the range. A message is shown for each row that rejects the range.
                    foreach (DataRow rtns in rowtons)
                    {
                        // Tonnage values are whole numbers: ChkTonnage refuses decimals.
                        int dbFrTon = Convert.ToInt32(rtns["frtonnage"].ToString());
                        int dbToTon = Convert.ToInt32(rtns["totonnage"].ToString());

                        int iFrTon = Convert.ToInt32(txtFrTon.Text.ToString());
                        int iToTon = Convert.ToInt32(txtToTon.Text.ToString());

                        if (iFrTon < dbFrTon && iToTon >= dbFrTon)
                        {
                            StdMsgBox.GeneralErr("The range is already exist !", "Information");
                            blnIsRangeAllowtoAdd = false;
                        }
                        else if (iFrTon == dbFrTon && iToTon == dbToTon)
                        {
                            StdMsgBox.GeneralErr("The range is already exist !", "Information");
                            // An exact match refuses the add but still writes the entered rate
                            // into the existing row. The AcceptChanges below keeps that edit in
                            // the DataSet.
                            rtns["rate"] = txtRate.Text;
                            blnIsRangeAllowtoAdd = false;
                        }
                        else if (iFrTon == dbFrTon && iToTon > dbToTon)
                        {
                            StdMsgBox.GeneralErr("The range is already exist !", "Information");
                            blnIsRangeAllowtoAdd = false;
                        }
                        else if (iFrTon >= dbFrTon && iFrTon <= dbToTon)
                        {
                            StdMsgBox.GeneralErr("The range is already exist !", "Information");
                            blnIsRangeAllowtoAdd = false;
                        }
                        else
                        {
                            continue;
                        }
                    }

                    // The row is added only if no existing range rejected it, and it gets the same
                    // field values as the first-range branch.
                    if (blnIsRangeAllowtoAdd)
                    {
                        row = ds.Tables["ContInfo"].NewRow();
                        row["CC_trxType"] = txtCode.Text;
                        row["branch"] = Profile.pBranch;
                        row["cust_code"] = txtCustCode.Text;
                        row["sale_code"] = txtSaleCode.Text.Trim();
                        row["frtonnage"] = txtFrTon.Text;
                        row["rate"] = txtRate.Text;
                        row["totonnage"] = txtToTon.Text;
                        row["discount_rate"] = 0;
                        row["rate_option"] = "NFTon";
                        row["print_order"] = iPrintOrder;
                        row["fixed_rate"] = 0;
                        row["discount_type"] = "TON";
                        row["trxtype"] = Convert.ToString(cbotrxType.SelectedValue);
                        ds.Tables["ContInfo"].Rows.Add(row);
                    }
                }
            }

            // ds.AcceptChanges commits every table in the DataSet, so any row still marked as
            // added, modified or deleted anywhere in ds stops being a pending change after this
            // point.
            ds.AcceptChanges();
            // The grid is bound to all TON rows in ContInfo, because the view filters only on
            // discount_type, and the display layout is reapplied after each rebinding.
            DataView dv = new DataView(ds.Tables["ContInfo"], "discount_type='TON'", "", DataViewRowState.CurrentRows);
            ugTonnage.DataSource = dv;
            set_ugTonnage_DisplayLayout();
        }
        #endregion
          
        #region btnNewTonnage_Click
        /// <summary>
        /// Resets the tonnage edit boxes and the container size combo; table data is untouched.
        /// </summary>
        private void btnNewTonnage_Click(object sender, System.EventArgs e)
        {
            cboContainerSize.Text = "";
            txtFrTon.Clear();
            txtToTon.Clear(); ;
            txtRate.Clear();
        }
		#endregion

        # region btnDeleteTonnage_Click
        /// <summary>
        /// Mirrors butDelSaleCode_Click for tonnage ranges. It takes five key values from
        /// ugTonnage's active row, deletes the matching contInfo rows and accepts that table, marks
        /// the matching TON rows in TempChgCust_Ton as Deleted, and then calls
        /// UpdateTempChgCust_Ton.
        /// </summary>
        private void btnDeleteTonnage_Click(object sender, System.EventArgs e)
        {
            bAdd = false;
            string sCustCode = "";
            string sSaleCode = "";
            string sCont = "";
            string sCCTrxType = "";
            string sfrton = "";
            string stoton = "";
            System.Data.DataRow row = null;

            if (ugTonnage.Selected.Rows.Count == 0)
            {
                StdMsgBox.GeneralInfo("Please select a Container size to delete.");
                return;
            }

            if (!StdMsgBox.DeleteConfirm()) 
                return;

            if (ugTonnage.Selected.Rows.Count == 0)
            {
                return;
            }

            sCustCode = ugTonnage.ActiveRow.Cells["cust_code"].Value.ToString().Trim();
            sSaleCode = ugTonnage.ActiveRow.Cells["sale_code"].Value.ToString().Trim();
            sfrton = ugTonnage.ActiveRow.Cells["frtonnage"].Value.ToString().Trim();
            stoton = ugTonnage.ActiveRow.Cells["totonnage"].Value.ToString().Trim();
            sCCTrxType = ugTonnage.ActiveRow.Cells["CC_trxtype"].Value.ToString().Trim();

            // Rows are matched on customer, sale code, CC_trxtype and both tonnage bounds compared
            // as trimmed strings; container size is not part of the match.
            for (int i = 0; i < ds.Tables["contInfo"].Rows.Count; i++)
            {
                if (ds.Tables["contInfo"].Rows[i]["cust_code"].ToString().Trim() == sCustCode &&
                    ds.Tables["contInfo"].Rows[i]["sale_code"].ToString().Trim() == sSaleCode &&
                    ds.Tables["contInfo"].Rows[i]["CC_trxtype"].ToString().Trim() == sCCTrxType &&
                    ds.Tables["contInfo"].Rows[i]["frtonnage"].ToString().Trim() == sfrton &&
                    ds.Tables["contInfo"].Rows[i]["totonnage"].ToString().Trim() == stoton
                    )
                    ds.Tables["contInfo"].Rows[i].Delete();
            }
            ds.Tables["contInfo"].AcceptChanges();

            //-- delete in Temp_Ton 
            //-- based on now viewing grp
            string sTemp;
            DataRow[] rows;
            bool bUpdate;
            // The filter adds Profile.pBranch and discount_type TON to the keys, and the tonnage
            // bounds are compared as quoted strings.
            sTemp = "branch='" + Profile.pBranch + "' and CC_trxtype='" + sCCTrxType
                + "' and cust_code='" + sCustCode + "' and sale_code='" + sSaleCode 
                + "'and discount_type='TON' and frtonnage='" + sfrton + "' and totonnage='" + stoton + "'";

            rows = ds.Tables["TempChgCust_Ton"].Select(sTemp);
            bUpdate = false;

            // These rows stay marked Deleted, with no AcceptChanges on TempChgCust_Ton, so they
            // are still pending for UpdateTempChgCust_Ton.
            if (rows.Length > 0)
            {
                foreach (DataRow dr in rows)
                {
                    row = dr;
                    row.Delete();
                }
            }
            //-- Update data to database
            
            bUpdate = UpdateTempChgCust_Ton();
        }
        #endregion

        #region ugTonnage_MouseDown
        /// <summary>
        /// The hit test is the same as in ugContInfo_MouseDown. A single left click on a row copies
        /// its rate and tonnage bounds into the tonnage edit boxes, and clicks outside a row are
        /// ignored.
        /// </summary>
        private void ugTonnage_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Clicks == 1 && e.Button == MouseButtons.Left)
            {
                // Here we need to get the object that was clicked on.
                UIElement aUIElement = ugTonnage.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                UltraGridRow myRow;
                myRow = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));

                if (myRow == null)
                    return;
                txtRate.Text = myRow.Cells["rate"].Text.Trim();
                txtFrTon.Text = myRow.Cells["frtonnage"].Text.Trim();
                txtToTon.Text = myRow.Cells["totonnage"].Text.Trim();             
            }
        }
		#endregion

		#endregion
	}
}
