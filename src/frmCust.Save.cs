/*
 * Validates and saves one customer record and edits its contact list. The Save button runs the
 * confirmation and checks, then SaveRec, which calls a chain of save steps in a fixed order and
 * stops at the first that returns false. SaveTrader, SaveContact, SaveCustAcct, SaveBank and
 * SaveQuo work on tables in the shared MasterAdapter.ds. SaveTrader and SaveCustAcct take form
 * fields either into a new row when bAdd is set or into an existing row found in memory. Contact
 * rows are added, edited and removed only in memory through butOK, LoadContact and butRemove, and
 * reach the database when SaveContact runs during a save.
 */
using System;
using System.Data; 
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using Infragistics.Win.UltraWinGrid;

using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finLib; 
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public partial class frmCust : System.Windows.Forms.Form
	{
        /// <summary>
        /// Returns false at the first failed check, after its message is shown. It checks the
        /// credit terms, then the control account, then the sales-code grid against the
        /// CustSales_Info_Clone table.
        /// </summary>
        private bool ChkMainValidation()
        {
            string sSalesCode = "";
            string sCustDescr = "";

            // A blank terms field skips the check, so terms are optional here.
            if (txtTerms.Text.Trim() != "")
            {
                if (!MasterValidCode.CreditTerms(txtTerms.Text))
                {
                    StdMsgBox.InvalidCode(txtTerms);
                    return false;
                }
            }

            // AppSettings gives null for a missing key, and null is not equal to "N" or "TMK". So
            // the account check also runs when either key is absent.
            if (ConfigurationSettings.AppSettings["FullFinance"] != "N")
            {
                if (ConfigurationSettings.AppSettings["FV"] != "TMK")
                {
                    if (umeAccCode.Value.ToString() != "")
                    {
                        // This passes the same "ctrl_acct = 1" filter that butCtrlAcct_Click and
                        // umeAccCode_TextChanged use for the lookup and the description.
                        if (!MasterValidCode.Chart(sBranch, umeAccCode.Value.ToString(), ""
                                                    , "ctrl_acct = 1"))
                        {
                            StdMsgBox.InvalidCode(umeAccCode);
                            return false;
                        }
                    }
                }
            }

            #region Validate CustSale here
            UltraGridRow ugRow;
            DataRow[] drRows;
            // The grid rows only supply the codes. The count comes from the clone table, so a code
            // held by rows A and A gives two matches and fails.
            foreach (UltraGridRow ugRowLoop in ugCustSales.Rows)
            {
                ugRow = ugRowLoop;

                sSalesCode = ugRow.Cells["sales_code"].Value.ToString(); 
                // The sales code goes into the filter between single quotes.
                drRows = MasterAdapter.ds.Tables["CustSales_Info_Clone"].Select("sales_code='" + sSalesCode + "' ");
                if (drRows.Length > 1)
                {
                    StdMsgBox.RecExist("Sales Code :" + sSalesCode);
                    return false;
                }
            }

            // This second pass fails only when two or more clone rows for one code have an empty
            // or null cust_descr.
            foreach (UltraGridRow ugRowLoop in ugCustSales.Rows)
            {
                ugRow = ugRowLoop;

                sSalesCode = ugRow.Cells["sales_code"].Value.ToString();
                sCustDescr = ugRow.Cells["cust_descr"].Value.ToString();
                drRows = MasterAdapter.ds.Tables["CustSales_Info_Clone"].Select("sales_code='" + sSalesCode + "' and (cust_descr ='' or cust_descr is null)");
                if (drRows.Length > 1)
                {
                    StdMsgBox.RecExist("Sales Code :" + sSalesCode + "'s Cust Description not allow empty .");
                    return false;
                }
            }
            #endregion

            return true;
        }


        /// <summary>
        /// Confirmation comes before the checks, so the user answers first and then sees any
        /// validation message. Each check shows its own message and returns false, which stops the
        /// save here.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!StandardMsgBox.SaveConfirmation()) { return; }
                if (!ChkMainMandatory()) { return; }
                if (!ChkMainValidation()) { return; }
                if (!ChkCtrlAcct()) { return; }

                if (SaveRec())
                {
                    StdMsgBox.SaveSuccess();
                    // The screen shows only today's date in SystemSetting.DateFormat. SaveTrader
                    // and SaveCustAcct store the date and time.
                    txtUpdateOn.Text = System.DateTime.Today.ToString(SystemSetting.DateFormat);
                    // After a successful save the form leaves add mode, then RefreshLst notifies
                    // any listener.
                    AddMode(false);
                    RefreshLst();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown in the checks or in SaveRec are reported under the label
                // "SaveRec" and are not rethrown.
                StandardMsgBox.GeneralError(ex.Source + "\n" + ex.Message, "SaveRec");
            }
        }

        private void RefreshLst() 
        {
            // onChange is an optional callback, and nothing happens when it is null.
            if(onChange != null)
                onChange(); 
        }

        /// <summary>
        /// Runs nine save steps in order and returns false at the first one that fails. Later steps
        /// are not run, and steps that already ran are not undone here. SaveTrader runs first, so
        /// if its overwrite question is answered No, nothing else is saved.
        /// </summary>
        private bool SaveRec()
        {
	        bool      bRet    = false;


	        try
	        {
                if (!SaveTrader())                  { return bRet; }
                if (!SaveContact())                 { return bRet; }
                if (!SaveCustAcct())                { return bRet; }
                if (!SaveBank())                    { return bRet; }
                if (!SaveRecMain())                 { return bRet; }
                if (!SaveRecDetail())               { return bRet; }
                if (!SaveQuo())                     { return bRet; }
                if (!SaveCustSales())               { return bRet; }
                if (!UpdateStatusCRM())             { return bRet; }

		        // This is reached only when all nine steps returned true.
		        bRet   = true;
	        }
	        catch(Exception e)
	        {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveRec");
		        bRet   = false;
	        }
 
	        return bRet;
        }

        /// <summary>
        /// When the form's own ds holds a non-empty PotentialCustContact table, contact rows whose
        /// roc_no equals the ROC field get the current customer code as type_code. The Contact
        /// table is then written through adContact, whether or not any rows changed.
        /// </summary>
        private bool SaveContact()
        {
	        bool      bRet    = false;


	        try
	        {
                if (ds.Tables.Contains("PotentialCustContact"))
                {
                    if (ds.Tables["PotentialCustContact"].Rows.Count > 0)
                    {
                        if (MasterAdapter.ds.Tables[MasterTBName.Contact].Rows.Count > 0)
                        {
                            DataRow[] drs = MasterAdapter.ds.Tables[MasterTBName.Contact].Select("roc_no = '" + txtROC.Text + "'");
                            for (int i = 0; i < drs.Length; i++)
                            {
                                drs[i]["type_code"] = txtCode.Text;
                            }
                        }
                    }
                }

		        // Contacts go through sqlWorkRef, while bank, quotation and customer-account
		        // tables go through sqlFinance.
		        bRet = sqlWorkRef.UpdateTable(MasterTBName.Contact,
                                        ref MasterAdapter.adContact, 
                                        ref MasterAdapter.ds);
                if (!bRet)
                    StdMsgBox.UpdateError(MasterTBName.Contact,sqlWorkRef.GetErrorMsg); 
	        }
	        catch(Exception e)
	        {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveContact");
		        bRet   = false;
	        }
 
	        return bRet;
        }

        /// <summary>
        /// Sends whatever pending changes the BankGuarantee table holds through adBankGuarantee. No
        /// form fields are copied here.
        /// </summary>
        private bool SaveBank()
        {
            bool      bRet    = false;


            try
            {
                bRet = sqlFinance.UpdateTable(MasterTBName.BankGuarantee,
                                        ref MasterAdapter.adBankGuarantee,
                                        ref MasterAdapter.ds);
                if (!bRet)
                    StdMsgBox.UpdateError(MasterTBName.BankGuarantee, sqlFinance.GetErrorMsg); 
            }
            catch(Exception e)
            {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveBank");
                bRet   = false;
            }
 
            return bRet;
        }

        /// <summary>
        /// Writes the quotation tables in the order Info, Header, Items and stops at the first
        /// failure. The clone tables accept their changes only after all three writes succeed.
        /// </summary>
        private bool SaveQuo()
        {
            bool bRet = false;
            try
            {

                bRet = sqlFinance.UpdateTable(MasterTBName.Quo_Info,
                                        ref MasterAdapter.adQuo_Info,
                                        ref MasterAdapter.ds);
                if (!bRet)
                {
                    StdMsgBox.UpdateError(MasterTBName.Quo_Info, sqlFinance.GetErrorMsg);
                    return bRet;
                }

                bRet = sqlFinance.UpdateTable(MasterTBName.Quo_Hdr,
                                        ref MasterAdapter.adQuo_Hdr,
                                        ref MasterAdapter.ds);
                if (!bRet)
                {
                    StdMsgBox.UpdateError(MasterTBName.Quo_Hdr, sqlFinance.GetErrorMsg);
                    return bRet;
                }

                bRet = sqlFinance.UpdateTable(MasterTBName.Quo_Itm,
                                        ref MasterAdapter.adQuo_Itm,
                                        ref MasterAdapter.ds);
                if (!bRet)
                {
                    StdMsgBox.UpdateError(MasterTBName.Quo_Itm, sqlFinance.GetErrorMsg);
                    return bRet;
                }

                // The clones now hold what is stored, so a line removed after this save is still
                // found by the values it was saved with.
                MasterAdapter.ds.Tables["Quo_Info_Clone"].AcceptChanges();
                MasterAdapter.ds.Tables["Quo_Hdr_Clone"].AcceptChanges();
                MasterAdapter.ds.Tables["Quo_Itm_Clone"].AcceptChanges();
            }
            catch (Exception e)
            {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveQuo");
                bRet = false;
            }
            return bRet;
        }

        /// <summary>
        /// In add mode it checks the Traders table in the database for this branch and code. A
        /// found trader is overwritten only if the user agrees, using its row in memory; otherwise
        /// a new row is built. In edit mode the row in memory must exist. bExist is true only for a
        /// new row, which is added to the table after its fields are filled.
        /// </summary>
        private bool SaveTrader()
        {
	        bool      bRet        = false;
            bool      bFound      = true;
            bool      bExist      = false;
            DataRow   drTrader    = null;
	        string    sSql        = "";

	        try
	        {  
                if (bAdd == true)
                {

                    // Quotes in the code are doubled before it goes into the SQL text.
                    sSql    = "Select branch, roc_no, trader, name, add1, add2, add3, add4, tel, fax, auth_code, salesman, is_cust, is_fa, is_sa, is_ex, is_im, is_hr, is_bo, is_ba, status, "
                            + " closed_desc, update_on, update_by, name2, short_name, emailAdd "
                            + "from Traders where branch = '" + sBranch + "' AND trader = '" + txtCode.Text.Replace("'", "''")
                            + "' ";
		            // A false return means the query itself failed, and its error text is shown.
		            // The existence answer comes back through bFound.
		            if (!sqlWorkRef.RecordExist(sSql, ref bFound))
		            {
                        StdMsgBox.GeneralInfo(sqlWorkRef.GetErrorMsg);
			            return bRet;
		            }

		            if (bFound)
		            {
                        // Answering No returns false, which ends SaveRec before any table is
                        // written.
                        if (StdMsgBox.GeneralQuestion("Update the customer info in trader profile?", "Confirmation") == DialogResult.Yes)
			                bExist      = false;
                        else
                            return bRet;

                        DataTable dtTrader = MasterAdapter.ds.Tables[MasterTBName.Trader];

			            // FindRec returning false means the search failed. A null row afterwards
			            // means no match, and that is handled next.
			            if(DataUtil.FindRec(ref drTrader, dtTrader, "branch = '" + sBranch + "' and trader ='" + txtCode.Text + "'") == false)
			            {
                            StdMsgBox.GeneralInfo(DataUtil.errMsg);
				            return bRet;
			            }

			            if (drTrader == null)
			            {
                            StdMsgBox.RecNoFound("TraderTb");
				            return bRet;
			            }
		            }
		            else 
		            {  
			            bExist     = true;
                        // A new row gets its key columns branch and trader here. The remaining
                        // columns are filled below for both new and existing rows.
                        drTrader   = MasterAdapter.ds.Tables[MasterTBName.Trader].NewRow();
			            drTrader["branch"]    = sBranch;
                        drTrader["trader"]    = txtCode.Text;
                        drTrader["emailAdd"]  = txtEmailAdd.Text; 
		            }
	            }
	            else 
	            {
                    DataTable dtTrader = MasterAdapter.ds.Tables[MasterTBName.Trader];

                    if (DataUtil.FindRec(ref drTrader, dtTrader, "branch = '" + sBranch + "' and trader ='" + txtCode.Text + "'") == false)
		            {
                        StdMsgBox.GeneralInfo(DataUtil.errMsg);
			            return bRet;
		            }

		            if (drTrader == null)
		            {
                        StdMsgBox.RecNoFound("TraderTb");
			            return bRet;
		            }
	            }

	            drTrader["roc_no"]         = txtROC.Text; 
	            drTrader["name"]           = txtName.Text;
	            drTrader["name2"]          = txtName2.Text;
	            drTrader["add1"]           = txtAdd1.Text;
	            drTrader["add2"]           = txtAdd2.Text;
	            drTrader["add3"]           = txtAdd3.Text;
	            drTrader["add4"]           = txtAdd4.Text;  
                drTrader["tel"]            = umePhone.Value.ToString();
                drTrader["fax"]            = umeFax.Value.ToString();
                // is_cust is always set to true for a save from this form.
                drTrader["is_cust"]        = true;
                // The agent flags come from the shared trader-type table, not from this customer,
                // so every trader saved here gets the same flags.
                drTrader["is_fa"]          = IsAgent("fa");
                drTrader["is_sa"]          = IsAgent("sa");
                drTrader["is_ex"]          = IsAgent("ex");
                drTrader["is_im"]          = IsAgent("im");
                drTrader["is_hr"]          = IsAgent("hr");
                drTrader["is_bo"]          = IsAgent("bo");
                drTrader["is_ba"]          = IsAgent("ba");
                // "C" is stored when the inactive button is checked, otherwise "A".
                drTrader["status"]         = rbActiveN.Checked ? "C" : "A";
                drTrader["closed_desc"]    = txtCloseRemark.Text;
                // update_on is written as text in the form "dd/MMM/yyyy HH:mm:ss", on the 24-hour
                // clock.
                drTrader["update_on"]      = DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss"); 
                drTrader["update_by"]      = Profile.pUser;  
                drTrader["salesman"]       = txtSalesman.Text;
                drTrader["emailAdd"]       = txtEmailAdd.Text; 
 
	            // The new row is added only after all of its fields are set.
	            if (bExist == true)
                    MasterAdapter.ds.Tables[MasterTBName.Trader].Rows.Add(drTrader);

                bRet = sqlWorkRef.UpdateTable(MasterTBName.Trader,
                                        ref MasterAdapter.adTrader,
                                        ref MasterAdapter.ds);
                if (!bRet)
                    StdMsgBox.UpdateError("Trader",sqlWorkRef.GetErrorMsg);
	        }
	        catch(Exception e)
	        {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveTrader");
		        bRet    = false;
	        }
	        return bRet; 
        }

        /// <summary>
        /// Returns true only when the shared trader-type table has a row with this code and select
        /// = 1. For example, "fa" with a selected row gives true. A failed search or an exception
        /// gives false after its message.
        /// </summary>
        private bool IsAgent(string type)
        {
            bool bRet = false;
            DataRow dr = null;

            try
            {
                if (!DataUtil.FindRec(ref dr, FinFixArray.ds.Tables[FinFixArray.TraderTypeTb], "code ='" + type + "' and select = 1"))
                {
                    StdMsgBox.GeneralInfo(DataUtil.errMsg);
                    return bRet;
                }
                if (dr != null)
                    bRet = true;
            }

            catch (Exception e)
            {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "IsAgent");
            }

            return bRet;
        }

        /// <summary>
        /// In add mode a code that already exists in CustAcct is rejected, returning false. By then
        /// SaveTrader and SaveContact have already run. In edit mode the row must exist in memory.
        /// The billing fields are then copied from the form, and the table is written through
        /// adCustAcct.
        /// </summary>
        private bool SaveCustAcct()
        {
	        bool      bRet		= false;
	        bool      bFound	= true;
            DataRow   drCustAcct   = null;
	        string    sSql		= "";

	        try
	        {
                if (bAdd == true)
                {

                    // Quotes in the code are doubled here as in SaveTrader.
                    sSql = "Select branch, code, roc_no, terms_code, ctrl_acct, credit_limit, " +
                            "overdue, open_bf, mthly_bill, add1, add2, add3, add4, cust_ref_code, " +
                            "show_ref, total_out, " +
                            " update_on, update_by, used_bill_addr, url, print_duedate from CustAcct where branch = '"
                            + sBranch + "' AND code = '" + txtCode.Text.Replace("'", "''")  + "'";
		            if (!sqlFinance.RecordExist(sSql, ref bFound))
		            {
                        StdMsgBox.GeneralInfo(sqlFinance.GetErrorMsg);
			            return bRet;
		            }

		            if (bFound)
		            {
                        StdMsgBox.PrimaryKeyExist("Customer Code");
			            return bRet;
		            }

                    drCustAcct                   = MasterAdapter.ds.Tables[MasterTBName.CustomerAcct].NewRow();
		            drCustAcct["branch"]         = sBranch;
                    drCustAcct["code"]           = txtCode.Text; 
                    // overdue and open_bf start at zero only on a new row. An edit leaves their
                    // values unchanged.
                    drCustAcct["overdue"]        = 0;
                    drCustAcct["open_bf"]        = 0;
	            }
	            else 
	            {
                    DataTable dtCustAcct = MasterAdapter.ds.Tables[MasterTBName.CustomerAcct];

                    if (DataUtil.FindRec(ref drCustAcct, dtCustAcct, "branch = '" + sBranch + "' and code = '" + txtCode.Text + 
                                        "'") == false)
		            {
                        StdMsgBox.GeneralInfo(DataUtil.errMsg);
			            return bRet;
		            }

		            if (drCustAcct == null)
		            {
                        StdMsgBox.RecNoFound("CustAcctTb");
			            return bRet;
		            }
	            }
	            drCustAcct["roc_no"]       = txtROC.Text; 
	            drCustAcct["terms_code"]   = txtTerms.Text;
                // The account code is stored as shown on screen, and it is blank when the field is
                // empty.
                drCustAcct["ctrl_acct"]    = umeAccCode.Value.ToString(); 
	            drCustAcct["credit_limit"] = uneCreditLimit.Value;
	            // mthly_bill, show_ref and used_bill_addr store booleans from the radio buttons,
	            // while print_duedate stores the text "Y" or "N".
	            drCustAcct["mthly_bill"]   = rbMthlyBillY.Checked;
                drCustAcct["cust_ref_code"] = txtCustRefNo.Text.Trim();
	            drCustAcct["add1"]         = txtBillAdd1.Text;
	            drCustAcct["add2"]         = txtBillAdd2.Text;
	            drCustAcct["add3"]         = txtBillAdd3.Text;
	            drCustAcct["add4"]         = txtBillAdd4.Text;
	            // The timestamp has the same text form as update_on in SaveTrader.
	            drCustAcct["update_on"]    = DateTime.Now.ToString("dd/MMM/yyyy HH:mm:ss");	
	            drCustAcct["update_by"]    = Profile.pUser;  
                drCustAcct["show_ref"]     = rbBilSumY.Checked;
                drCustAcct["used_bill_addr"] = rbOwnAddY.Checked;
                drCustAcct["url"]          = txtURL.Text;
                drCustAcct["print_duedate"] = (rbDueDateY.Checked ? "Y" : "N");

	            if (bAdd == true)
                    MasterAdapter.ds.Tables[MasterTBName.CustomerAcct].Rows.Add(drCustAcct);

                bRet = sqlFinance.UpdateTable(MasterTBName.CustomerAcct,
                                        ref MasterAdapter.adCustAcct, 
                                        ref MasterAdapter.ds);
                if (!bRet)
                    StdMsgBox.UpdateError("CustAcct", sqlFinance.GetErrorMsg);
	        }
	        catch(Exception e)
	        {
                StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "SaveCustAcct");
		        bRet   = false;
	        }
	        return bRet; 
        }

        /// <summary>
        /// The field changes only when the lookup returns true. Setting it raises
        /// txtTerms_TextChanged, which refreshes the description label.
        /// </summary>
        private void butTerms_Click(object sender, System.EventArgs e)
        {
            if (MasterLookupTb.CreditTerm())
                txtTerms.Text = MasterLookupTb.sReturn;
        }

        private void txtTerms_TextChanged(object sender, System.EventArgs e)
        {
            // Recomputed on every keystroke, so the label follows partial input as well.
            lblTerms.Text = MasterGetDescr.CreditTerm(txtTerms.Text); 
        }

        private void butCtrlAcct_Click(object sender, System.EventArgs e)
        {
            // The chosen code goes into umeAccCode, whose TextChanged handler then refreshes
            // lblCtrlAcct.
            if(MasterLookupTb.Chart(sBranch, "", "ctrl_acct=1"))
                umeAccCode.Value = MasterLookupTb.sReturn;
        }

        private void umeAccCode_TextChanged(object sender, System.EventArgs e)
        {
            lblCtrlAcct.Text = MasterGetDescr.Chart(sBranch, umeAccCode.Value.ToString(), ""
                                                , "ctrl_acct=1");
        }

        /// <summary>
        /// Hides the key and detail columns and captions the name, department and position columns.
        /// Every column is then made read-only, so contacts are edited through the detail fields
        /// and butOK, not in the grid.
        /// </summary>
        private void ugContact_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            e.Layout.Bands[0].Columns["branch"].Hidden = true;
            e.Layout.Bands[0].Columns["type"].Hidden = true;
            e.Layout.Bands[0].Columns["type_code"].Hidden = true;
            e.Layout.Bands[0].Columns["line_no"].Hidden = true;
            e.Layout.Bands[0].Columns["module_id"].Hidden = true;
            e.Layout.Bands[0].Columns["tel"].Hidden = true;
            e.Layout.Bands[0].Columns["fax"].Hidden = true;
            e.Layout.Bands[0].Columns["tel_ext"].Hidden = true;
            e.Layout.Bands[0].Columns["any_mailing"].Hidden = true;
            e.Layout.Bands[0].Columns["email"].Hidden = true;
            e.Layout.Bands[0].Columns["roc_no"].Hidden = true;
            e.Layout.Bands[0].Columns["ic"].Hidden = true;

            e.Layout.Bands[0].Columns["contact_name"].Header.Caption = "Contact Person";
            e.Layout.Bands[0].Columns["contact_name"].Width = 150;

            e.Layout.Bands[0].Columns["department"].Header.Caption = "Department";
            e.Layout.Bands[0].Columns["department"].Width = 120;
            e.Layout.Bands[0].Columns["post"].Header.Caption = "Position";
            e.Layout.Bands[0].Columns["post"].Width = 120;

            for (int i = 0; i < e.Layout.Bands[0].Columns.Count; i++) 
                e.Layout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
        }

        /// <summary>
        /// Clears the email each time the mailing choice changes. The field is enabled and shown in
        /// the mandatory colour only when mailing is Yes.
        /// </summary>
        private void rbStatus_Change()
        {
	        txtEmail.Text    = "";
            txtEmail.Enabled = rbMailYes.Checked;
            txtEmail.BackColor = rbMailYes.Checked ? StandardUI.clrMand : StandardUI.clrNon;

            if (rbMailYes.Checked)
                txtEmail.Focus();
        }

        /// <summary>
        /// Both radio buttons call the same routine, so one toggle can run it twice. Clearing the
        /// email twice has the same effect as clearing it once.
        /// </summary>
        private void rbMailYes_CheckedChanged(object sender, System.EventArgs e)
        {
            rbStatus_Change();
        }

        private void rbMailNo_CheckedChanged(object sender, System.EventArgs e)
        {
            rbStatus_Change();
        }

        private bool ChkContactMandatory()
        {
            // When the name is blank, the result of MandatoryFail is returned.
            if (txtContact.Text.Trim() == "")
                return StandardMsgBox.MandatoryFail(ref txtContact, "Contact Person");
            else 
                return true;
        }

        /// <summary>
        /// Always returns true, so butOK depends on the mandatory check alone.
        /// </summary>
        private bool ChkContactValidation()
        {
            return true;
        }

        /// <summary>
        /// Changes only the in-memory Contact table; the database sees the change when SaveContact
        /// runs during a save. In add mode it rejects a name that the database already has for this
        /// customer code, and reports a failed query. In edit mode it finds the row by branch,
        /// customer type, code and the line number in txtLineNo.
        /// </summary>
        private void butOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (!ChkContactMandatory()) { return; }
                if (!ChkContactValidation()) { return; }

                DataRow dr = null;
                DataRow[] drs = null;
                string sql;
                bool bRet;

                if (bAddContact == true)
                {
                    sql = "Select * from " + MasterTBName.Contact +
                                " where type_code='" + txtCode.Text.Replace("'", "''") + "' and contact_name='" + txtContact.Text.Replace("'", "''") + "'";

                    bRet = false;
                    if (sqlWorkRef.RecordExist(sql, ref bRet))
                    {
                        if (bRet)
                        {
                            StdMsgBox.RecExist("Contact Name");
                            txtContact.Focus();
                            txtContact.SelectAll();
                            return;
                        }
                        // The new row is filled below and added to the table only at the end.
                        dr = MasterAdapter.ds.Tables[MasterTBName.Contact].NewRow();
                    }
                    else
                    {
                        StdMsgBox.GeneralErr(sqlWorkRef.GetErrorMsg, "ChkContactExist");
                        return;
                    }
                }
                else 
                {
                    // The line number is put into the filter without quotes, so txtLineNo must
                    // hold a number loaded by LoadContact. Otherwise Select throws, and the catch
                    // below reports it.
                    drs = MasterAdapter.ds.Tables[MasterTBName.Contact].Select("branch = '" + ra.ce.common.Profile.pBranch + "' and type = '" + MasterTbContact.customerType + "' and type_code = '" + txtCode.Text
                                                                                + "' And line_no = " + txtLineNo.Text);

                    if (drs.Length > 0)
                        dr = drs[0];
                    else
                    {
                        StdMsgBox.GeneralErr("Unable to find contact person " + txtContact.Text + " in ContactTb.", "SaveContact");
                        return;
                    }
                }

                dr["branch"] = ra.ce.common.Profile.pBranch;
                dr["type"] = MasterTbContact.customerType;
                dr["type_code"] = txtCode.Text.Trim();
                dr["roc_no"] = txtROC.Text;
                // line_no is one above the current max(line_no) of this customer's contact rows in
                // memory, and this applies in both add and edit mode.
                dr["line_no"] = DataUtil.DTComputeReturnInt(ra.ce.fin.finMasterLib.MasterAdapter.ds.Tables[ra.ce.fin.finMasterLib.MasterTBName.Contact],
                                                                               "max(line_no)",
                                                                               "branch='" + ra.ce.common.Profile.pBranch +
                                                                               "' and " + "type='" + MasterTbContact.customerType +
                                                                               "' and " + "type_code = '" + txtCode.Text + "'") + 1;
                dr["module_id"] = MasterTbContact.finModule;
                dr["contact_name"] = txtContact.Text.Trim();
                dr["department"] = txtDepart.Text.Trim();
                dr["post"] = txtPost.Text.Trim();
                dr["tel"] = umeContactPhone.Value;
                dr["fax"] = umeContactFax.Value;
                dr["tel_ext"] = umeExt.Value.ToString();
                dr["any_mailing"] = rbMailYes.Checked;
                // The email is stored only when mailing is Yes; otherwise it is blanked.
                dr["email"] = (rbMailYes.Checked ? txtEmail.Text.Trim() : "");
                dr["ic"] = txtIC.Text;

                // An edited row already belongs to the table, so only new rows are added.
                if (bAddContact == true)
                    ra.ce.fin.finMasterLib.MasterAdapter.ds.Tables[ra.ce.fin.finMasterLib.MasterTBName.Contact].Rows.Add(dr);

                // The count comes from dvContact, which butNewContact_Click filtered to this
                // customer.
                lblTotalRec.Text = dvContact.Count.ToString();
            }
            catch (Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveContact");
            }
        }

        private void butRemove_Click(object sender, System.EventArgs e)
        {
            // The grid's delete prompt is suppressed by the false argument and by
            // ugContact_BeforeRowsDeleted. The removal reaches the database only when SaveContact
            // runs.
            ugContact.DeleteSelectedRows(false);
            lblTotalRec.Text = dvContact.Count.ToString();
        }

        private void ugContact_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
        {
            e.DisplayPromptMsg = false;
        }

        /// <summary>
        /// Enters contact add mode and binds the grid to this customer's contact rows, sorted by
        /// name. The filter uses the code as it stands at this click, so a later change to the code
        /// does not refilter the grid.
        /// </summary>
        private void butNewContact_Click(object sender, System.EventArgs e)
        {
            AddModeContact(true);

            dvContact.Table = MasterAdapter.ds.Tables[MasterTBName.Contact];
            dvContact.RowFilter = "branch = '" + Profile.pBranch + "' and type = '" + MasterTbContact.customerType + 
                        "' and type_code = '" + txtCode.Text + "'";
            dvContact.Sort = "contact_name";
            ugContact.DataSource = dvContact;
        }

        private void ugContact_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a left double-click opens a contact.
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                UltraGridRow row = null;

                Infragistics.Win.UIElement mouseOverElement = ugContact.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

                // A click on the header or an empty area gives no row and is ignored.
                row = (UltraGridRow)mouseOverElement.GetContext(typeof(UltraGridRow));
                if (row == null) { return; }

                string sLineNo = row.Cells["line_no"].Value.ToString();

                LoadContact(sLineNo);
            }
        }

        /// <summary>
        /// Switches the form to contact edit mode, then fills the detail fields from the row with
        /// this line number. When no row matches, InitRecContact is called instead.
        /// </summary>
        private void LoadContact(string lineNo)
        {
            AddModeContact(false);

            DataRow drContact = null;
            DataRow[] drs = MasterAdapter.ds.Tables[MasterTBName.Contact].Select("branch='" + Profile.pBranch + "' and type = '" + MasterTbContact.customerType + "' and type_code='" + txtCode.Text +
                                                                                    "' and line_no = " + lineNo);

            if (drs.Length > 0)
            {
                drContact = drs[0];

                txtLineNo.Text = drContact["line_no"].ToString();
                txtContact.Text = drContact["contact_name"].ToString();
                txtDepart.Text = drContact["department"].ToString();
                txtPost.Text = drContact["post"].ToString();
                umeContactPhone.Value = drContact["tel"].ToString();
                umeContactFax.Value = drContact["fax"].ToString();
                umeExt.Value = drContact["tel_ext"].ToString();
                // Setting the radio buttons raises rbStatus_Change, which clears the email. So the
                // email must be loaded after them, as it is below.
                rbMailYes.Checked = ConvertUtil.ConvertObjToBool(drContact["any_mailing"]);
                rbMailNo.Checked = !rbMailYes.Checked;
                txtEmail.Text = drContact["email"].ToString();
                txtIC.Text = drContact["ic"].ToString();
            }
            else
                InitRecContact();
        }

        private void butNew_Click(object sender, System.EventArgs e)
        {
            // Starts a new customer entry in add mode.
            AddMode(true);
        }

        /// <summary>
        /// Asks for confirmation, then deletes through DelRec. Only on success does it confirm,
        /// reset the form to add mode and notify the listener; a failed delete leaves the form as
        /// it was.
        /// </summary>
        private void butDelete_Click(object sender, System.EventArgs e)
        {
            if (!StdMsgBox.DeleteConfirm())
                return;
            if (DelRec())
            {
                StdMsgBox.DeleteSuccess();
                AddMode(true);
                RefreshLst();
            }
        }
	}
}
