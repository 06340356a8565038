/*
 * Merges the charge template entered on the form into three tables of the DataSet ds, wrapped
 * between two calls to UpdateTb whose boolean results decide whether the merge runs and whether
 * SaveRec reports success. TempChgCust holds one row per branch, customer, sale code and
 * transaction code (txtCode). TempChgCust_Cont holds container-band lines under that key, and
 * TempChgCust_Ton holds MR, TM and TON tonnage lines under it. ContInfo supplies the source rows
 * for the fixed, NOC and TON cases, while the MR and TM rates come from text boxes. bAdd, rbFixed,
 * cboNonFixed and the three check boxes choose which branch runs, and each branch inserts missing
 * rows and updates found rows without deleting them.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;

namespace ra.ce.fin.finMaster
{
    public partial class frmTemplateChgrCust : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when the first UpdateTb call returns true, no exception is thrown
        /// during the merge, and the closing UpdateTb call also returns true. Any exception goes to
        /// the catch at the end and yields false. This includes a Select expression error, a
        /// FormatException from Convert.ToInt32, or a null SelectedValue. Rows that were added,
        /// changed or deleted in ds before the exception stay as they are, because nothing here
        /// calls RejectChanges.
        /// </summary>
        private bool SaveRec()
        {
            // Every path below assigns this value before the return, so the false default only
            // matters for reading order.
            bool functionReturnValue = false;
            // R is reused as the scratch new row for inserts into all three tables. Each insert
            // assigns a fresh NewRow to it before filling it and adding it.
            DataRow R = null;
            try
            {
                // UpdateTb runs before any row is touched. A false result skips all merging and
                // the second call, and SaveRec returns false.
                if ((UpdateTb() == true))
                {
                    // bAdd picks the add path, which updates rows it finds. The other path
                    // inserts rows that are missing and updates the rates of rows it finds.
                    if ((bAdd == true))
                    {
                        // rbFixed selects the fixed-rate template. This branch writes only
                        // TempChgCust rows and creates no container or tonnage lines.
                        if (rbFixed.Checked == true)
                        {
                            // DataTable.Select with only a filter returns current rows. Rows
                            // marked Deleted are therefore not found, while rows added earlier in
                            // this session, and not yet accepted, are found.
                            DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() +"'and cc_trxtype='"+ txtCode.Text.ToString() +"'");
                            // When no row matches, one new TempChgCust row is added per ContInfo
                            // row. They all share the text-box key and differ only in the
                            // fixed_rate, print_order and trxtype copied from ContInfo. For
                            // example, three ContInfo rows give three new rows, each with
                            // rate_option F. An empty ContInfo adds nothing.
                            if (R5.Length < 1)
                            {
                                foreach (DataRow Ri in ds.Tables["ContInfo"].Rows)
                                {
                                    R = ds.Tables["TempChgCust"].NewRow();
                                    R["branch"] = ra.ce.common.Profile.pBranch;
                                    R["cust_code"] = txtCustCode.Text.ToString();
                                    R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                    R["rate_option"] = "F";
                                    R["fixed_rate"] = Ri["fixed_rate"];                  
                                    R["CC_TrxType"] = txtCode.Text.ToString();
                                    R["print_order"] = Ri["print_order"];
                                    R["trxtype"] = Ri["trxtype"];
                                    ds.Tables["TempChgCust"].Rows.Add(R);
                                }
                            }
                            else
                            {
                                // An existing row keeps its print_order. Only the first match
                                // receives the text from txtFixRate and the value picked in
                                // cbotrxType. The text is converted by the DataColumn on
                                // assignment; text the column type cannot hold throws and ends in
                                // the catch.
                                R5[0]["fixed_rate"] = txtFixRate.Text.ToString();
                                R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();
                            }
                        }
                        else
                        {
                            // NOC selects the container-band template, and any other value goes to
                            // the tonnage branch further down. If SelectedValue is null, ToString
                            // throws and the catch returns false.
                            if (cboNonFixed.SelectedValue.ToString() == "NOC")
                            {
                                // Each ContInfo row serves both as a TempChgCust key source and as
                                // a band line. Reading a column of a ContInfo row in Deleted state
                                // throws DeletedRowInaccessibleException, which ends in the catch.
                                foreach (DataRow Ri in ds.Tables["ContInfo"].Rows)
                                {
                                    // This lookup takes customer, sale code and transaction code
                                    // from the ContInfo row, while an inserted row takes them from
                                    // the text boxes. An insert in one iteration is visible to
                                    // Select in the next. So later ContInfo rows with the same key
                                    // update that row instead of adding another.
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString()  +"' and cc_trxtype='"+Ri["cc_trxtype"].ToString() +"'");
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        // A new row copies rate_option straight from ContInfo. An
                                        // existing row instead gets it recomputed from cboNonFixed
                                        // a few lines below.
                                        R["rate_option"] = Ri["rate_option"].ToString();
                                        R["fixed_rate"] = Ri["fixed_rate"];
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["print_order"] = Ri["print_order"];
                                        R["trxtype"] = Ri["trxtype"];
                                        ds.Tables["TempChgCust"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        // For an existing row, trxtype comes from cbotrxType and
                                        // the ContInfo values are ignored.
                                        R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();

                                        // Index 0 maps to NFCon and every other index maps to
                                        // NFTon; for example, index 2 gives NFTon. The NOC value
                                        // itself is never stored on the row.
                                        if (cboNonFixed.SelectedIndex == 0)
                                            R5[0]["rate_option"] = "NFCon";
                                        else
                                            R5[0]["rate_option"] = "NFTon";

                                        
                                    }

                                    // A band line is identified by the full key plus contsize and
                                    // the from/to quantity range, all compared as quoted text. Two
                                    // ContInfo rows that differ only in rates resolve to the same
                                    // line, and the later row's rates are the ones kept.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Cont"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString()  +
                                        "' and cc_trxtype='"+Ri["cc_trxtype"].ToString()+"' and contsize='"+Ri["contsize"].ToString()+"'  and cont_frqty='"+Ri["cont_frqty"].ToString()+
                                        "' and cont_toqty='"+Ri["cont_toqty"].ToString()+"' ");
                                    if (R6.Length < 1)
                                    {
                                        // A new band line takes branch from Profile.pBranch and
                                        // the key from the text boxes. Its size, range and rates
                                        // come from the ContInfo row.
                                        R = ds.Tables["TempChgCust_Cont"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        // Values are assigned as strings, and the DataColumn
                                        // converts them to its own type on assignment.
                                        R["normal_rate"] = Ri["normal_rate"].ToString();
                                        R["discount_rate"] = Ri["discount_rate"].ToString();
                                        R["contsize"] = Ri["contsize"].ToString();
                                        R["cont_frqty"] = Ri["cont_frqty"].ToString();
                                        R["cont_toqty"] = Ri["cont_toqty"].ToString();
                                        ds.Tables["TempChgCust_Cont"].Rows.Add(R);

                                    }
                                    else
                                    {
                                        // R2 is the first matching band. Its range is rewritten
                                        // with the same values it was matched on, and its normal
                                        // and discount rates take the ContInfo values.
                                        DataRow R2 = R6[0];
                                        R2["cont_frqty"] = Ri["cont_frqty"].ToString();
                                        R2["cont_toqty"] = Ri["cont_toqty"].ToString();
                                        R2["normal_rate"] = Ri["normal_rate"].ToString();
                                        R2["discount_rate"] = Ri["discount_rate"].ToString();
                                    }
                                    
                                }
                            }
                            else
                            {   
                                
                                // Running is the print_order given to a TempChgCust row created by
                                // the MR, TM or TON-without-bands cases below. It is computed
                                // once, before any of them insert, so all three use the same
                                // value.
                                int Running = 0;
                                // The view filters on customer and transaction code only, not on
                                // branch or sale code, and counts only current rows. The DESC sort
                                // has no effect on Count. For example, four existing rows give
                                // Running 5.
                                DataView dvTC = new DataView(ds.Tables["TempChgCust"], "cust_code = '" + txtCustCode.Text + "' and CC_TrxType= '" + txtCode.Text + "'", "print_order DESC", DataViewRowState.CurrentRows);
                                if (dvTC.Count > 0)
                                {
                                    Running = (dvTC.Count + 1);
                                }
                                else
                                {
                                    // With no rows the result is 1, which equals count plus one,
                                    // so both branches follow the same rule.
                                    Running = 1;
                                }

                                // The three check boxes are handled independently and in this
                                // order: chkMinimumRate (MR), then chkTM (TM), then chkTon (TON).
                                // A ticked box ensures the TempChgCust row and writes its line in
                                // TempChgCust_Ton. An unticked box deletes that type of line for
                                // the key.
                                if (chkMinimumRate.Checked == true)
                                {
                                    // If this block inserts the TempChgCust row, the TM and TON
                                    // blocks below find it with the same Select and update it. So
                                    // at most one row is created here for the text-box key.
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString()+ "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                                    
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        // A new row always starts as NFTon with fixed_rate 0,
                                        // whatever cboNonFixed shows. Only an existing row can
                                        // become NFCon, when the index is 0.
                                        R["rate_option"] = "NFTon";
                                        R["fixed_rate"] = 0;
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["print_order"] = Running;
                                        R["trxtype"] = cbotrxType.SelectedValue.ToString();
                                        ds.Tables["TempChgCust"].Rows.Add(R);

                                    }
                                    else
                                    {
                                        R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();

                                        if (cboNonFixed.SelectedIndex == 0)
                                            R5[0]["rate_option"] = "NFCon";
                                        else
                                            R5[0]["rate_option"] = "NFTon";

                                    }


                                    // Select returns every MR line for the key, but only the first
                                    // one is updated. Its rate comes from txtMR.
                                    DataRow[] R5c = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='MR'");
                                    if (R5c.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust_Ton"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        // MR and TM lines carry frtonnage and totonnage of 0
                                        // because they are tied to no tonnage band. Only
                                        // discount_type tells them apart from TON lines.
                                        R["discount_type"] = "MR";
                                        R["rate"] = txtMR.Text.ToString();
                                        R["frtonnage"] = 0;
                                        R["totonnage"] = 0;
                                        ds.Tables["TempChgCust_Ton"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R5c[0]["rate"] = txtMR.Text.ToString();
                                        
                                    }
                                }
                                else
                                {
                                    // Unticking removes every MR line for the key. Delete removes
                                    // a row added since the last AcceptChanges outright. Other
                                    // rows stay in Deleted state until the changes are accepted.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='MR'");
                                    if (R6.Length > 0)
                                    {
                                        foreach (DataRow Ri in R6)
                                        {
                                            Ri.Delete();
                                        }
                                    }

                                }

                                // TM handling follows the MR block step for step, with txtTM
                                // supplying the rate and discount_type TM identifying the line.
                                if (chkTM.Checked == true)
                                {
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["rate_option"] = "NFTon";
                                        R["fixed_rate"] = 0;
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        // This is the Running value computed once above, so it
                                        // matches what the MR block would have used.
                                        R["print_order"] = Running;
                                        R["trxtype"] = cbotrxType.SelectedValue.ToString();
                                        ds.Tables["TempChgCust"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();

                                        if (cboNonFixed.SelectedIndex == 0)
                                            R5[0]["rate_option"] = "NFCon";
                                        else
                                            R5[0]["rate_option"] = "NFTon";

                                    }
                                     
                                    // This lookup includes discount_type TM, so MR and TON lines
                                    // for the same key are never matched or overwritten here.
                                    DataRow[] R5c = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TM'");
                                    if (R5c.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust_Ton"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["discount_type"] = "TM";
                                        R["rate"] = txtTM.Text.ToString();
                                        R["frtonnage"] = 0;
                                        R["totonnage"] = 0;
                                        ds.Tables["TempChgCust_Ton"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R5c[0]["rate"] = txtTM.Text.ToString();

                                    }

                                }
                                else
                                {
                                    // Only TM lines are deleted. The MR and TON lines and the
                                    // TempChgCust row are left in place.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TM'");
                                    if (R6.Length > 0)
                                    {
                                        foreach (DataRow Ri in R6)
                                        {
                                            Ri.Delete();
                                        }
                                    }
                                }

                                // TON lines come from ContInfo, one per tonnage band, rather than
                                // from a text box.
                                if (chkTon.Checked == true)
                                {
                                    DataRow[] Rci;
                                    // Only ContInfo rows tagged TON are used; other ContInfo rows
                                    // are ignored in this branch.
                                    Rci = ds.Tables["ContInfo"].Select("discount_type='TON'");
                                    if (Rci.Length > 0)
                                    {
                                        foreach (DataRow Ri in Rci)
                                        {
                                            // As in the NOC loop, the lookup uses the ContInfo
                                            // row's key and an insert uses the text-box key.
                                            DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString() + "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "'");
                                            if (R5.Length < 1)
                                            {
                                                R = ds.Tables["TempChgCust"].NewRow();
                                                R["branch"] = ra.ce.common.Profile.pBranch;
                                                R["cust_code"] = txtCustCode.Text.ToString();
                                                R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                                // A new row is set to NFTon, but fixed_rate,
                                                // print_order and trxtype are copied from ContInfo
                                                // instead of using Running or cbotrxType.
                                                R["rate_option"] = "NFTon";
                                                R["fixed_rate"] = Ri["fixed_rate"];
                                                R["CC_TrxType"] = txtCode.Text.ToString();
                                                R["print_order"] = Ri["print_order"];
                                                R["trxtype"] = Ri["trxtype"];
                                                ds.Tables["TempChgCust"].Rows.Add(R);
                                            }
                                            else
                                            {
                                                R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();

                                                if (cboNonFixed.SelectedIndex == 0)
                                                    R5[0]["rate_option"] = "NFCon";
                                                else
                                                    R5[0]["rate_option"] = "NFTon";
                                            }

                                            // A TON line is matched by key plus band bounds, both
                                            // parsed with Convert.ToInt32 from their text. Text
                                            // that is not an integer throws FormatException, which
                                            // the catch handles; this includes empty text from
                                            // DBNull or 10.5. For example, bounds 0 and 500 build
                                            // the filter frtonnage='0' and totonnage='500'.
                                            DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString()  +
                                                "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "' and discount_type='TON' and frtonnage='" + Convert.ToInt32(Ri["frtonnage"].ToString()) + "' and totonnage='" + Convert.ToInt32(Ri["totonnage"].ToString()) + "'");

                                            if (R6.Length < 1)
                                            {
                                                // A new TON line stores the parsed integer bounds
                                                // and the rate as text taken from the ContInfo row.
                                                R = ds.Tables["TempChgCust_Ton"].NewRow();
                                                R["branch"] = ra.ce.common.Profile.pBranch;
                                                R["cust_code"] = txtCustCode.Text.ToString();
                                                R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                                R["CC_TrxType"] = txtCode.Text.ToString();
                                                R["discount_type"] = "TON";
                                                R["rate"] = Ri["rate"].ToString();
                                                R["frtonnage"] = Convert.ToInt32(Ri["frtonnage"].ToString());
                                                R["totonnage"] = Convert.ToInt32(Ri["totonnage"].ToString());
                                                ds.Tables["TempChgCust_Ton"].Rows.Add(R);

                                            }
                                            else
                                            {
                                                // The first matching band receives the ContInfo
                                                // rate, and its bounds are rewritten with the same
                                                // integers it was matched on.
                                                DataRow R2 = R6[0];
                                                R2["rate"] = Ri["rate"].ToString();
                                                R2["frtonnage"] = Convert.ToInt32(Ri["frtonnage"].ToString());
                                                R2["totonnage"] = Convert.ToInt32(Ri["totonnage"].ToString());                                       
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // If the box is ticked but no ContInfo row is tagged TON,
                                        // only the TempChgCust row is ensured. No TON line is
                                        // written, and any existing TON lines stay.
                                        DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                                        if (R5.Length < 1)
                                        {
                                            R = ds.Tables["TempChgCust"].NewRow();
                                            R["branch"] = ra.ce.common.Profile.pBranch;
                                            R["cust_code"] = txtCustCode.Text.ToString();
                                            R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                            R["rate_option"] = "NFTon";
                                            R["fixed_rate"] = 0;
                                            R["CC_TrxType"] = txtCode.Text.ToString();
                                            R["print_order"] = Running;
                                            R["trxtype"] = cbotrxType.SelectedValue.ToString();
                                            ds.Tables["TempChgCust"].Rows.Add(R);
                                        }
                                        else
                                        {
                                            R5[0]["trxtype"] = cbotrxType.SelectedValue.ToString();

                                            if (cboNonFixed.SelectedIndex == 0)
                                                R5[0]["rate_option"] = "NFCon";
                                            else
                                                R5[0]["rate_option"] = "NFTon";
                                        }
                                    }
                                }
                                    else
                                {
                                    // Unticking deletes every TON line for the key, whatever its
                                    // band.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TON'");
                                    if (R6.Length > 0)
                                    {
                                        foreach (DataRow Ri in R6)
                                        {
                                            Ri.Delete();
                                        }
                                    }

                                }

                            }

                        }
                    }
                    else
                    {
                        // In the edit path, an existing TempChgCust row is never changed except
                        // for fixed_rate in this fixed branch. Its rate_option, print_order and
                        // trxtype stay as they were.
                        if (rbFixed.Checked == true)
                        {
                            // This lookup includes cc_trxtype, so only a header for the same
                            // transaction type stops the insert. trxtype is not
                            // set on these rows.
                            DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                            // A missing row again becomes one row per ContInfo row, all sharing
                            // the text-box key. So three ContInfo rows give three rows with
                            // rate_option F.
                            if (R5.Length < 1)
                            {
                                foreach (DataRow Ri in ds.Tables["ContInfo"].Rows)
                                {
                                    R = ds.Tables["TempChgCust"].NewRow();
                                    R["branch"] = ra.ce.common.Profile.pBranch;
                                    R["cust_code"] = txtCustCode.Text.ToString();
                                    R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                    R["rate_option"] = "F";
                                    R["fixed_rate"] = Ri["fixed_rate"];
                                    R["CC_TrxType"] = txtCode.Text.ToString();
                                    R["print_order"] = Ri["print_order"];
                                    ds.Tables["TempChgCust"].Rows.Add(R);
                                }
                            }
                            else
                                R5[0]["fixed_rate"] = txtFixRate.Text.ToString();
                        }
                        else
                        {
                            // NOC edit: the band merge matches the add path, but a TempChgCust row
                            // that already exists is left untouched.
                            if (cboNonFixed.SelectedValue.ToString() == "NOC")
                            {
                                // AcceptChanges commits ContInfo's pending edits: Deleted rows are
                                // removed and the rest become Unchanged. The loop therefore never
                                // reads a Deleted row, whose column access would throw.
                                // Afterwards, RowState and GetChanges on ContInfo report no
                                // pending changes.
                                ds.Tables["ContInfo"].AcceptChanges();
                                foreach (DataRow Ri in ds.Tables["ContInfo"].Rows)
                                {
                                    // The row is matched by the ContInfo row's own key. When a
                                    // match is found, nothing on it is changed.
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString() + "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "'");
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        // Here rate_option is copied from ContInfo rather than
                                        // derived from cboNonFixed's index.
                                        R["rate_option"] = Ri["rate_option"].ToString();
                                        R["fixed_rate"] = Ri["fixed_rate"];
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["print_order"] = Ri["print_order"];
                                        ds.Tables["TempChgCust"].Rows.Add(R);
                                    }

                                    // The same band key is used as in the add path. Existing lines
                                    // have their rates updated.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Cont"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString() +
                                        "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "' and contsize='" + Ri["contsize"].ToString() + "'  and cont_frqty='" + Ri["cont_frqty"].ToString() +
                                        "' and cont_toqty='" + Ri["cont_toqty"].ToString() + "' ");
                                    if (R6.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust_Cont"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["normal_rate"] = Ri["normal_rate"].ToString();
                                        R["discount_rate"] = Ri["discount_rate"].ToString();
                                        R["contsize"] = Ri["contsize"].ToString();
                                        R["cont_frqty"] = Ri["cont_frqty"].ToString();
                                        R["cont_toqty"] = Ri["cont_toqty"].ToString();
                                        ds.Tables["TempChgCust_Cont"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R6[0]["normal_rate"] = Ri["normal_rate"].ToString();
                                        R6[0]["discount_rate"] = Ri["discount_rate"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                // Running follows the same rule as in the add path: the number of
                                // current rows for this customer and transaction code, plus one.
                                int Running = 0;
                                DataView dvTC = new DataView(ds.Tables["TempChgCust"], "cust_code = '" + txtCustCode.Text + "' and CC_TrxType= '" + txtCode.Text + "'", "print_order DESC", DataViewRowState.CurrentRows);
                                if (dvTC.Count > 0)
                                {
                                    Running = (dvTC.Count + 1);
                                }
                                else
                                {
                                    Running = 1;
                                }

                                // As in the add path, unticking a box deletes its lines.
                                if (chkMinimumRate.Checked == true)
                                {
                                    // An existing TempChgCust row is left as it is. Only a missing
                                    // row is added, with NFTon, fixed_rate 0 and Running, and with
                                    // no trxtype.
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString()+ "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["rate_option"] = "NFTon";
                                        R["fixed_rate"] = 0;
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["print_order"] = Running;
                                        ds.Tables["TempChgCust"].Rows.Add(R);
                                    }

                                    // An MR line that already exists takes the rate from txtMR.
                                    DataRow[] R5c = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString()  + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='MR'");
                                    // A missing MR line is created with bounds 0 and 0, the same
                                    // shape as in the add path.
                                    if (R5c.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust_Ton"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["discount_type"] = "MR";
                                        R["rate"] = txtMR.Text.ToString();
                                        R["frtonnage"] = 0;
                                        R["totonnage"] = 0;
                                        ds.Tables["TempChgCust_Ton"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R5c[0]["rate"] = txtMR.Text.ToString();
                                    }

                                }
                                else
                                {
                                    // Select returns an empty array when nothing matches, so the
                                    // loop simply does nothing and needs no Length check.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='MR'");
                                    foreach (DataRow Ri in R6)
                                    {
                                        Ri.Delete();
                                    }
                                }



                                // TM edit: the TempChgCust row is added only if missing, then the
                                // TM line is inserted or given the rate from txtTM.
                                if (chkTM.Checked == true)
                                {
                                    DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString()+ "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                                    if (R5.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["rate_option"] = "NFTon";
                                        R["fixed_rate"] = 0;
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["print_order"] = Running;
                                        ds.Tables["TempChgCust"].Rows.Add(R);
                                    }

                                    // discount_type TM keeps this lookup apart from the MR line
                                    // written just above for the same key.
                                    DataRow[] R5c = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TM'");
                                    if (R5c.Length < 1)
                                    {
                                        R = ds.Tables["TempChgCust_Ton"].NewRow();
                                        R["branch"] = ra.ce.common.Profile.pBranch;
                                        R["cust_code"] = txtCustCode.Text.ToString();
                                        R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                        R["CC_TrxType"] = txtCode.Text.ToString();
                                        R["discount_type"] = "TM";
                                        R["rate"] = txtTM.Text.ToString();
                                        R["frtonnage"] = 0;
                                        R["totonnage"] = 0;
                                        ds.Tables["TempChgCust_Ton"].Rows.Add(R);
                                    }
                                    else
                                    {
                                        R5c[0]["rate"] = txtTM.Text.ToString();
                                    }

                                }
                                else
                                {
                                    // Deletes only the TM lines for the key. MR and TON lines
                                    // stay.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TM'");
                                    foreach (DataRow Ri in R6)
                                    {
                                        Ri.Delete();
                                    }
                                }

                                // Tonnage edit. If no ContInfo row is tagged TON, nothing is
                                // written, not even a missing TempChgCust row.
                                if (chkTon.Checked == true)
                                {
                                    DataRow[] R5t;
                                    R5t = ds.Tables["ContInfo"].Select("discount_type='TON'");
                                    if (R5t.Length > 0)
                                    {
                                        foreach (DataRow Ri in R5t)
                                        {
                                            // A missing TempChgCust row is added with rate_option,
                                            // fixed_rate and print_order from the ContInfo row. An
                                            // existing row is not touched.
                                            DataRow[] R5 = ds.Tables["TempChgCust"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString() + "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "'");
                                            if (R5.Length < 1)
                                            {
                                                R = ds.Tables["TempChgCust"].NewRow();
                                                R["branch"] = ra.ce.common.Profile.pBranch;
                                                R["cust_code"] = txtCustCode.Text.ToString();
                                                R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                                R["rate_option"] = Ri["rate_option"].ToString();
                                                R["fixed_rate"] = Ri["fixed_rate"];
                                                R["CC_TrxType"] = txtCode.Text.ToString();
                                                R["print_order"] = Ri["print_order"];
                                                ds.Tables["TempChgCust"].Rows.Add(R);
                                            }

                                            // The band match uses the same Convert.ToInt32 parsing
                                            // as the add path, so bounds that are not integers
                                            // throw and end the save.
                                            DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + Ri["cust_code"].ToString() + "' and Sale_code='" + Ri["sale_code"].ToString() +
                                                "' and cc_trxtype='" + Ri["cc_trxtype"].ToString() + "' and discount_type='TON' and frtonnage='" + Convert.ToInt32(Ri["frtonnage"].ToString()) + "' and totonnage='" + Convert.ToInt32(Ri["totonnage"].ToString()) + "'");

                                            // For an existing TON line only the rate is refreshed,
                                            // since the bounds were part of the match.
                                            if (R6.Length < 1)
                                            {
                                                R = ds.Tables["TempChgCust_Ton"].NewRow();
                                                R["branch"] = ra.ce.common.Profile.pBranch;
                                                R["cust_code"] = txtCustCode.Text.ToString();
                                                R["sale_code"] = txtSaleCode.Text.ToString().Trim();
                                                R["CC_TrxType"] = txtCode.Text.ToString();
                                                R["discount_type"] = "TON";
                                                R["rate"] = Ri["rate"].ToString();
                                                R["frtonnage"] = Convert.ToInt32(Ri["frtonnage"].ToString());
                                                R["totonnage"] = Convert.ToInt32(Ri["totonnage"].ToString());
                                                ds.Tables["TempChgCust_Ton"].Rows.Add(R);

                                            }
                                            else
                                                R6[0]["rate"] = Ri["rate"].ToString();

                                        }
                                    }
                                }
                                else
                                {
                                    // Unticked: every TON line for the key is removed, whatever
                                    // its band.
                                    DataRow[] R6 = ds.Tables["TempChgCust_Ton"].Select("branch='" + ra.ce.common.Profile.pBranch + "' and cust_code='" + txtCustCode.Text.ToString() + "' and Sale_code='" + txtSaleCode.Text.ToString() + "' and cc_trxtype='" + txtCode.Text.ToString() + "' and discount_type='TON'");
                                    foreach (DataRow Ri in R6)
                                    {
                                        Ri.Delete();
                                    }
                                }
                            }

                        }
                    }

                    // UpdateTb is called again after all merging, and its result becomes SaveRec's
                    // return value. A false result returns false even though rows in ds have
                    // already been changed.
                    functionReturnValue = UpdateTb();

                }
                else
                    functionReturnValue = false;
            }
            catch (Exception ex)
            {
                // The message joins the exception's source and message on a newline and passes
                // SaveRec as the second argument. The method then returns false.
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRec");
                functionReturnValue = false;
            }
            return functionReturnValue;
        }
    }
}
