/*
 * Validates the charge-template entry form before it is accepted, and wires two input handlers.
 * ChkValidation checks fields in a fixed order and stops at the first failure, moving focus to the
 * offending control. The transaction-type handler fills txtCode with a prefix. The sale-code
 * handler depends on that code being set first: leaving txtSaleCode then enables groupBox5 and
 * loads the contact table, or closes the form if loading fails.
 */
#region Using Directives

using System;
using System.Windows.Forms; 
using Infragistics.Win.UltraWinGrid;

using ra.ce.fin.finMasterLib;
using ra.ce.common;


#endregion

// ***** IMPORT PACKAGES ***** //
using ce_sys = System.Windows.Forms;


namespace ra.ce.fin.finMaster
{
    public partial class frmTemplateChgrCust : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when every check passes. For blank mandatory fields it returns
        /// whatever StdMsgBox.MandatoryFail returns. Branch lookups for customer and sale code run
        /// last, so they only see fields already known to be non-blank.
        /// </summary>
        private bool ChkValidation()
        {
            try
            {
                if (txtCode.Text.Trim() == "")
                    return StdMsgBox.MandatoryFail(ref txtCode, "Code");

                if (txtCustCode.Text.Trim() == "")
                    return StdMsgBox.MandatoryFail(ref txtCustCode, "Customer");

                if (txtSaleCode.Text.Trim() == "")
                    return StdMsgBox.MandatoryFail(ref txtSaleCode, "Sale Code");

                // Status needs one of the two radio buttons checked. Focus goes to rbFixed either
                // way.
                if (!rbFixed.Checked && !rbNonFixed.Checked)
                    return StdMsgBox.MandatoryFail(ref rbFixed, "Status");

                if (rbFixed.Checked)
                {

                    if (txtFixRate.Text.Trim() == "")
                    {
                        return StdMsgBox.MandatoryFail(ref txtFixRate, "Fixed Rate");
                    }

                    // A non-blank fixed rate must also pass IsNumber, or the save is refused.
                    if (!IsNumber(txtFixRate.Text.Trim()))
                    {
                        MessageBox.Show("Invalid Fixed Rate value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtFixRate.Focus();
                        return false;
                    }

                }
                else
                {
                    // Only option index 1 of cboNonFixed has sub-rate rules. Any other index
                    // passes with no rate checks.
                    if (cboNonFixed.SelectedIndex == 1)
                    {

                        // Each ticked sub-rate option is checked on its own, and the first one
                        // that fails ends validation.
                        if (chkMinimumRate.Checked)
                        {
                            if (!IsNumber( txtMR.Text.Trim() ))
                            {
                                MessageBox.Show("Invalid Minimum Rate value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtMR.Focus();
                                return false;
                            }
                        }

                        if (chkTM.Checked)
                        {
                            if (!IsNumber( txtTM.Text.Trim() ))
                            {
                                MessageBox.Show("Invalid Per Tonnage / M3 value.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtTM.Focus();
                                return false;
                            }
                        }

                        if (chkTon.Checked)
                        {
                            // Per-tonnage rates live in the ugTonnage grid, so at least one row is
                            // required. Focus then moves to txtFrTon.
                            if (ugTonnage.Rows.Count <= 0)
                            {
                                MessageBox.Show("Please add Per Tonnage rate.", "Invalid Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                txtFrTon.Focus();
                                return false;
                            }
                        }

                    }

                }

                // The blank check above already ensures this text is not empty. The untrimmed text
                // is what gets passed to the lookup.
                if (txtCustCode.Text != "")
                {
                    if (!MasterValidCode.Customer(Profile.pBranch, txtCustCode.Text))
                    {
                        StdMsgBox.InvalidCode(txtCustCode);
                        return false;
                    }
                }


                if (txtSaleCode.Text.Trim() != "")
                {
                    if (!MasterValidCode.SaleCode(Profile.pBranch, txtSaleCode.Text.Trim()))
                    {
                        StdMsgBox.InvalidCode(txtSaleCode);
                        return false;
                    }
                }

                return true;

            }
            catch (Exception ex)
            {
                // Exceptions are shown as the failing method, its source and the message on
                // separate lines, and count as a failed validation.
                StdMsgBox.GeneralErr(ex.TargetSite.ToString() + "\n" + ex.Source + "\n" + ex.Message, "ChkValidation");
                return false;
            }
        }

        /// <summary>
        /// For example, index 0 gives "IMP" and index 1 gives "EXP". Any other index, including -1
        /// when nothing is selected, clears the code.
        /// </summary>
        private void cbotrxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbotrxType.SelectedIndex == 0) {
                txtCode.Text = "IMP";
            }
            else if (cbotrxType.SelectedIndex == 1) {
                txtCode.Text = "EXP";
            }
            else {
                txtCode.Text = "";
            }
        }

        private void txtSaleCode_Leave(object sender, EventArgs e)
        {
            if (txtSaleCode.Text.Trim() != "")
            {
                // A sale code is ignored until txtCode is filled. When SaleCodeStatus returns
                // false, nothing changes.
                if (txtCode.Text.ToString().Trim() == "")
                    StdMsgBox.GeneralInfo("Code cannot be blank!");
                else if (MasterGetDescr.SaleCodeStatus(Profile.pBranch, txtSaleCode.Text.Trim()) == true)
                {
                    groupBox5.Enabled = true;
                    if (!LoadContInfoTable())
                        Close();
                }
            }
        }
       

       
    }
}
