/*
 * Implements the rate-entry side of the customer charge template form, keeping the customer, sale
 * code and transaction code boxes in step with the working tables in the shared DataSet ds.
 * Choosing a sale code loads joined template, container and tonnage rows into ContInfo through
 * LoadContInfoTable, which also sets the fixed or non-fixed controls and binds the grids.
 * butAddSaleCode_Click adds container quantity ranges to ContInfo after checking them against
 * existing ranges. rbNonFixed_CheckedChanged removes non-fixed rows from ContInfo and from the
 * TempChgCust, TempChgCust_Cont and TempChgCust_Ton tables, then reloads each of those for the
 * current branch. InitRec and InitRec2 reset the entry fields between records.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using System.IO.IsolatedStorage;
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
    public partial class frmTemplateChgrCust : System.Windows.Forms.Form
    {

        /// <summary>
        /// CheckedChanged fires on both checking and unchecking, so the panel switch below runs
        /// every time, while the row cleanup runs only when rbFixed is checked at that moment.
        /// </summary>
        private void rbNonFixed_CheckedChanged(object sender, System.EventArgs e)
        {
            gbxNonFixed.Visible = true;
            gbxFixedRate.Visible = false;
            cboNonFixed.Visible = true;
            groupBox6.Visible = true;

            // Holds the result of the most recent update call and decides only whether that table
            // is reloaded; each update overwrites it.
            bool b = true;
            if (rbFixed.Checked)
            {
                // Non-fixed container (NFCon) and tonnage (NFTon) rows for this customer and sale
                // code are removed from the working ContInfo table, whatever the transaction code.
                DataRow[] dr = ds.Tables["continfo"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and rate_option='NFCon'");
                if (dr.Length > 0)
                {
                    for (int i = 0; i < dr.Length; i++)
                        dr[i].Delete();
                }

                DataRow[] dr2 = ds.Tables["continfo"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and rate_option='NFTon'");
                if (dr2.Length > 0)
                {
                    for (int i = 0; i < dr2.Length; i++)
                        dr2[i].Delete();
                }
                // AcceptChanges on the DataSet commits every table, so the ContInfo rows marked
                // Deleted above are removed for good. The TempChgCust, _Cont and _Ton deletions
                // below come after this call, so they stay marked Deleted until their update
                // methods run.
                ds.AcceptChanges();

                // Unlike the ContInfo cleanup, these rows are also matched on branch and
                // transaction code, so other branches and transaction types keep their template
                // rows.
                DataRow[] dr3 = ds.Tables["TempChgCust"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and rate_option='NFCon' and branch='" + Profile.pBranch + "' and cc_trxtype='" + txtCode.Text.ToString() +"'");
                if (dr3.Length > 0)
                {
                    for (int i = 0; i < dr3.Length; i++)
                        dr3[i].Delete();

                    // The outcome of UpdateTempChgCust decides whether the table is reloaded; when
                    // it returns false, the rows stay marked Deleted in ds and nothing is
                    // reloaded.
                    b = UpdateTempChgCust();

                    if (b)
                    {
                        // The reload pulls all TempChgCust rows for the branch, not just this
                        // customer, so the table stays complete for later filters such as the
                        // print-order count.
                        string sql = "Select branch,cust_code,sale_code,rate_option,fixed_rate,CC_TrxType,print_order ,trxtype from TempChgCust  where branch='" + Profile.pBranch + "'";
                        MasterAdapter.SetInvTemplateChargeCust();

                        if (!sqlFinance.OpenTable("TempChgCust", sql, ref ds, ref MasterAdapter.adGeneral))
                        {
                            StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "TempChgCust");
                            // Returning here also skips the NFTon, container and tonnage cleanup
                            // that follows.
                            return;
                        }
                    }
                }

                DataRow[] dr4 = ds.Tables["TempChgCust"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and rate_option='NFTon' and branch='" + Profile.pBranch + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                if (dr4.Length > 0)
                {
                    for (int i = 0; i < dr4.Length; i++)
                        dr4[i].Delete();

                    b = UpdateTempChgCust();

                    if (b)
                    {
                        string sql = "Select branch,cust_code,sale_code,rate_option,fixed_rate,CC_TrxType,print_order ,trxtype from TempChgCust  where branch='" + Profile.pBranch + "'";
                        MasterAdapter.SetInvTemplateChargeCust();

                        if (!sqlFinance.OpenTable("TempChgCust", sql, ref ds, ref MasterAdapter.adGeneral))
                        {
                            StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "TempChgCust");
                            return;
                        }
                    }
                }


                //for container size setup only
                DataRow[] dr2_ = ds.Tables["TempChgCust_Cont"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and branch='" + Profile.pBranch + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                // Container rows are matched without a rate option, so every container range for
                // this customer, sale code and transaction code is removed.
                if (dr2_.Length > 0)
                {
                    for (int i = 0; i < dr2_.Length; i++)
                        dr2_[i].Delete();

                    b = UpdateTempChgCust_Cont();

                    if (b)
                    {
                        string sql = "Select branch,cust_code,sale_code,normal_rate,discount_rate,contsize,cont_frqty,cont_toqty,cc_trxType  from TempChgCust_Cont  where branch='" + Profile.pBranch + "'";
                        MasterAdapter.SetInvTemplateChargeCust_Cont();

                        if (!sqlFinance.OpenTable("TempChgCust_Cont", sql, ref ds, ref MasterAdapter.adGeneral))
                        {
                            StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "TempChgCust_Cont");
                            return;
                        }
                    }
                }

                // Tonnage rows are matched by customer, sale code, branch and transaction code,
                // so other transaction types keep their tonnage ranges.
                DataRow[] dr3_ = ds.Tables["TempChgCust_Ton"].Select("cust_code='" + txtCustCode.Text.ToString() + "' and sale_code='" + txtSaleCode.Text.ToString() + "' and branch='" + Profile.pBranch + "' and cc_trxtype='" + txtCode.Text.ToString() + "'");
                if (dr3_.Length > 0)
                {
                    for (int i = 0; i < dr3_.Length; i++)
                        dr3_[i].Delete();

                    b = UpdateTempChgCust_Ton();

                    if (b)
                    {
                        string sql = "Select branch,cust_code,sale_code,rate,discount_type,frtonnage,totonnage,cc_trxType   from TempChgCust_Ton  where branch='" + Profile.pBranch + "'";
                        MasterAdapter.SetInvTemplateChargeCust_Ton();

                        if (!sqlFinance.OpenTable("TempChgCust_Ton", sql, ref ds, ref MasterAdapter.adGeneral))
                        {
                            StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "TempChgCust_Ton");
                            return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// The lookup returns false when nothing is chosen. Setting the text raises
        /// txtSaleCode_TextChanged, which loads the rates for the chosen code.
        /// </summary>
        private void btnLkpSaleCode_Click(object sender, EventArgs e)
        {
            if (MasterLookupTb.SaleCode())
                txtSaleCode.Text = MasterLookupTb.sReturn;
        }

        /// <summary>
        /// Blank text is ignored, so clearing the box in InitRec or InitRec2 does not trigger a
        /// load. The description is filled in for any non-blank code, but the entry group is
        /// enabled and ContInfo loaded only when SaleCodeStatus returns true. A failed load closes
        /// the form.
        /// </summary>
        private void txtSaleCode_TextChanged(object sender, EventArgs e)
        {
            if (txtSaleCode.Text.Trim() != "")
            {
                lblSaleDescr.Text = MasterGetDescr.SaleCode(Profile.pBranch, txtSaleCode.Text);
                if (MasterGetDescr.SaleCodeStatus(Profile.pBranch, txtSaleCode.Text.Trim()))
                {
                    groupBox5.Enabled = true;
                    if (!LoadContInfoTable())
                        Close();
                }
            }
        }

        /// <summary>
        /// Puts the form into add mode and lets the transaction code be edited before the fields
        /// are reset.
        /// </summary>
        private void butNew_Click(object sender, EventArgs e)
        {
            bAdd = true;
            txtCustCode.Text = "";
            txtCode.Enabled = true;
            InitRec2();
        }

        /// <summary>
        /// Clears the entry fields but keeps the customer code and transaction type, then detaches
        /// the grid ug from its data source.
        /// </summary>
        private void InitRec()
        {
            txtSaleCode.Text = "";
            cboContSize.Text = "";
            txtFrQty.Text = "";
            txtToQty.Text = "";
            txtNormalRate.Text = "";
            txtDiscountRate.Text = "";
            txtFixRate.Text = "";
            lblSaleDescr.Text = "";

            rbFixed.Checked = true;
            chkMinimumRate.Checked = false;
            txtMR.Text = "";
            chkTM.Checked = false;
            txtTM.Text = "";
            chkTon.Checked = false;
            cboContainerSize.Text = "";
            txtRate.Text = "";
            txtFrTon.Text = "";
            txtToTon.Text = "";

            // Rows.Clear removes the rows outright rather than marking them Deleted, so the
            // AcceptChanges that follows has no ContInfo deletions to record. It does commit
            // pending changes in every other table of ds.
            if (ds.Tables.Contains("ContInfo"))
            {
                ds.Tables["ContInfo"].Rows.Clear();
            }
            ds.AcceptChanges();

            ug.DataSource = null;
            ug.Refresh();
        }

        /// <summary>
        /// Unlike InitRec, this also clears the customer code, puts the transaction type combo back
        /// on its first entry and the code box back to "IMP", and leaves ug bound.
        /// </summary>
        private void InitRec2()
        {
            txtCustCode.Text = "";
            txtSaleCode.Text = "";
            cboContSize.Text = "";
            txtFrQty.Text = "";
            txtToQty.Text = "";
            txtNormalRate.Text = "";
            txtDiscountRate.Text = "";
            txtFixRate.Text = "";
            lblSaleDescr.Text = "";

            rbFixed.Checked = true;
            chkMinimumRate.Checked = false;
            txtMR.Text = "";
            chkTM.Checked = false;
            txtTM.Text = "";
            chkTon.Checked = false;
            cboContainerSize.Text = "";
            txtRate.Text = "";
            txtFrTon.Text = "";
            txtToTon.Text = "";
            cbotrxType.SelectedIndex = 0;
            txtCode.Text = "IMP";

            if (ds.Tables.Contains("ContInfo"))
            {
                ds.Tables["ContInfo"].Rows.Clear();
            }
            ds.AcceptChanges();

            ug.Refresh();
        }

        /// <summary>
        /// Leaves only the container size, quantity range and rate columns visible. It must run
        /// after ugContInfo is bound, because the columns come from the bound ContInfo table.
        /// </summary>
        private void set_ugContInfo_DisplayLayout()
        {
            ugContInfo.DisplayLayout.Bands[0].Columns["CC_TrxType"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["cust_code"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["sale_code"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["descr"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["name"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["rate_option"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["print_order"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["fixed_rate"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["discount_type"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["frtonnage"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["totonnage"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["rate"].Hidden = true;
            ugContInfo.DisplayLayout.Bands[0].Columns["trxtype"].Hidden = true;

            ugContInfo.DisplayLayout.Bands[0].Columns["contsize"].Header.Caption = "Cont. Size";
            ugContInfo.DisplayLayout.Bands[0].Columns["cont_frqty"].Header.Caption = "From Qty";
            ugContInfo.DisplayLayout.Bands[0].Columns["normal_rate"].Header.Caption = "Normal Rate";
            ugContInfo.DisplayLayout.Bands[0].Columns["cont_toqty"].Header.Caption = "To Qty";
            ugContInfo.DisplayLayout.Bands[0].Columns["discount_rate"].Header.Caption = "Discount Rate";

            // Every column is read-only, so rows change only through the entry fields and
            // butAddSaleCode_Click.
            for (int i = 0; i < ugContInfo.DisplayLayout.Bands[0].Columns.Count; i++)
                ugContInfo.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;

        }

        /// <summary>
        /// Shows only the tonnage range and its rate, placed in that order at positions 0, 1 and 2,
        /// and makes every column read-only.
        /// </summary>
        private void set_ugTonnage_DisplayLayout()
        {
            ugTonnage.DisplayLayout.Bands[0].Columns["CC_TrxType"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["cust_code"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["sale_code"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["descr"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["name"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["rate_option"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["print_order"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["fixed_rate"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["discount_type"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["discount_rate"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["normal_rate"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["contsize"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["cont_frqty"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["cont_toqty"].Hidden = true;
            ugTonnage.DisplayLayout.Bands[0].Columns["trxtype"].Hidden = true;

            ugTonnage.DisplayLayout.Bands[0].Columns["frtonnage"].Header.Caption = "From Tonnage";
            ugTonnage.DisplayLayout.Bands[0].Columns["frtonnage"].Header.VisiblePosition = 0;
            ugTonnage.DisplayLayout.Bands[0].Columns["totonnage"].Header.Caption = "To Tonnage";
            ugTonnage.DisplayLayout.Bands[0].Columns["totonnage"].Header.VisiblePosition = 1;
            ugTonnage.DisplayLayout.Bands[0].Columns["rate"].Header.Caption = "Rate";
            ugTonnage.DisplayLayout.Bands[0].Columns["rate"].Header.VisiblePosition = 2;

            for (int i = 0; i < ugTonnage.DisplayLayout.Bands[0].Columns.Count; i++)
                ugTonnage.DisplayLayout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;

        }

        /// <summary>
        /// Returns false, after showing an error, when the table cannot be opened or any step
        /// throws; txtSaleCode_TextChanged closes the form in that case.
        /// </summary>
        private bool LoadContInfoTable()
        {
            try
            {
                string sql = "";
                // The query is built only when customer, sale code and transaction code are all
                // filled in; otherwise sql stays empty and is passed to OpenTable as it is.
                if (txtCustCode.Text.Trim() != "" && txtSaleCode.Text.Trim() != "" && txtCode.Text.Trim() != "")
                {
                    // Both rate tables are left-joined on transaction code, sale code and
                    // customer, so one template row with 2 container ranges and 3 tonnage rows
                    // yields 6 result rows. The inner joins drop template rows without a matching
                    // trader or sale code. Quotes in the codes are doubled for the SQL literals.
                    sql = " SELECT T.CC_TrxType,T.branch,T.cust_code, T.sale_code, S.descr,TR.name, c.contsize, c.cont_frqty,c.normal_rate, c.cont_toqty, c.discount_rate,T.rate_option,t.print_order,t.fixed_rate,tn.Discount_Type,tn.rate,tn.FrTonnage,tn.totonnage,T.trxtype  FROM TempChgCust T left outer join TempChgCust_Cont c on t.cc_trxType=c.CC_TrxType and t.sale_code=c.sale_code and t.cust_code=c.cust_code inner join #.dbo.Traders TR on T.cust_code = TR.Trader  left outer join TempChgCust_Ton tn on t.cc_trxType=tn.CC_TrxType and t.sale_code=tn.sale_code and t.cust_code=tn.cust_code inner join SaleCode S on T.sale_code = S.code  where T.branch='" + Profile.pBranch + "' and T.cust_code = '" + txtCustCode.Text.Trim().Replace("'", "''") + "' and T.sale_code = '" + txtSaleCode.Text.Trim().Replace("'", "''") + "' and T.CC_trxType = '" + txtCode.Text.Trim().Replace("'", "''") + "'";
                    // Each "#" in the query text is replaced by the work database name, which puts
                    // the Traders table in that database.
                    sql = sql.Replace("#", sqlWorkRef.SqlDatabaseName);
                }

                if (!sqlFinance.OpenTable("ContInfo", sql, ref ds, ref MasterAdapter.adGeneral))
                {
                    StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "ContInfo");
                    return false;
                }
                DataRow dr = null;
                // DataSet table lookups ignore case when only one table matches, so "contInfo" and
                // "ContInfo" refer to the same table. A row with rate option "F" marks the
                // template as fixed-rate.
                DataRow[] dr2 = ds.Tables["contInfo"].Select("cust_code = '" + txtCustCode.Text.Trim() + "' and sale_code = '" + txtSaleCode.Text.Trim() + "' and CC_trxType = '" + txtCode.Text.Trim() + "' and rate_option = 'F'");
                if (dr2.Length == 0)
                {
                    DataRow[] dr4 = ds.Tables["contInfo"].Select();
                    if (dr4.Length > 0)
                    {
                        // Only the first row's rate option is checked; NFCon means container-based
                        // rates, and any other value goes to the tonnage branch.
                        if (dr4[0]["rate_option"].ToString() == "NFCon")
                        {
                            rbNonFixed.Checked = true;
                            cboNonFixed.SelectedValue = "NOC";
                            txtFixRate.Text = "";
                            cbotrxType.SelectedValue = dr4[0]["trxtype"].ToString();
                            ugContInfo.DataSource = ds.Tables["ContInfo"];
                            set_ugContInfo_DisplayLayout();
                        }
                        else
                        {
                            // All three options are cleared in one pass before any is set in the
                            // next loop. If they were set and cleared row by row, a TM row read
                            // after an MR row would uncheck the minimum rate again.
                            foreach (DataRow dr3 in dr4)
                            {
                                if (dr3["discount_type"].ToString() == "MR" || dr3["discount_type"].ToString() == "TM" || dr3["discount_type"].ToString() == "TON")
                                {
                                    chkMinimumRate.Checked = false;
                                    chkTM.Checked = false;
                                    chkTon.Checked = false;
                                    txtMR.Text = "";
                                    txtTM.Text = "";
                                    cbotrxType.SelectedValue = dr3["trxtype"].ToString();
                                }
                            }
                            // One row can set at most one option, so rows with MR, TM and TON
                            // together check all three. The transaction type combo ends up with
                            // the trxtype of the last matching row.
                            foreach (DataRow dr3 in dr4)
                            {
                                if (dr3["discount_type"].ToString() == "MR")
                                {
                                    rbNonFixed.Checked = true;
                                    cboNonFixed.SelectedValue = "TON";
                                    chkMinimumRate.Checked = true;
                                    txtMR.Text = dr3["rate"].ToString();
                                    cbotrxType.SelectedValue = dr3["trxtype"].ToString();
                                }
                                if (dr3["discount_type"].ToString() == "TM")
                                {
                                    rbNonFixed.Checked = true;
                                    cboNonFixed.SelectedValue = "TON";
                                    chkTM.Checked = true;
                                    txtTM.Text = dr3["rate"].ToString();
                                    cbotrxType.SelectedValue = dr3["trxtype"].ToString();
                                }
                                if (dr3["discount_type"].ToString() == "TON")
                                {
                                    rbNonFixed.Checked = true;
                                    cboNonFixed.SelectedValue = "TON";
                                    cbotrxType.SelectedValue = dr3["trxtype"].ToString();
                                    chkTon.Checked = true;
                                    chkContainerSize.Checked = true;

                                    // The tonnage grid gets a view of only the TON rows of
                                    // ContInfo, and CurrentRows leaves out any row marked Deleted.
                                    DataView dvTonnage = new DataView(ds.Tables["ContInfo"], "discount_type='TON'", "", DataViewRowState.CurrentRows);

                                    ugTonnage.DataSource = dvTonnage;
                                    set_ugTonnage_DisplayLayout();
                                }
                            }
                        }//end else ---Non Fixed
                    }
                }
                else
                {//fixed rate
                    rbFixed.Checked = true;
                    txtFixRate.Text = Convert.ToString(dr2[0]["fixed_rate"].ToString());
                    cbotrxType.SelectedValue = dr2[0]["trxtype"].ToString();

                    // The grid is bound to an emptied copy of ContInfo, so it shows the column
                    // layout with no rows while ds keeps the loaded fixed-rate row. The dataset
                    // field is replaced on each fixed-rate load.
                    dataset = ds.Copy();
                    dataset.Tables["ContInfo"].Clear();

                    ugContInfo.DataSource = dataset.Tables["ContInfo"];
                    set_ugContInfo_DisplayLayout();
                }

                return true;
            }
            catch (Exception err)
            {
                // The error text puts together the method, source and message of the exception.
                StdMsgBox.GeneralErr(err.TargetSite.ToString() + "\n" + err.Source + "\n" + err.Message, "InvBatch");
                return false;
            }
        }

        /// <summary>
        /// Adds a container quantity range for the current customer, sale code and transaction
        /// code. The range is checked against ranges already held for the same container size, and
        /// a repeat of an existing range changes that range's rates instead of adding a row.
        /// </summary>
        private void butAddSaleCode_Click(object sender, EventArgs e)
        {
            if (!ChkContInfoMandatory())
                return;

            DataRow dr = null;
            string cust, sale, code;
            string ro;
            int row;

            cust = txtCustCode.Text.Trim();
            sale = txtSaleCode.Text.Trim();
            code = txtCode.Text.Trim();

            // The rate option is "F" for fixed and "NFCon" otherwise, and is used to keep only
            // matching rows in the table.
            ro = "F";
            if (!rbFixed.Checked)
                ro = "NFCon";

            // Delete only marks an Unchanged row, so index positions hold during this loop. A row
            // still in Added state would be removed at once and shift the rows after it.
            for (int i = 0; i < ds.Tables["contInfo"].Rows.Count; i++)
            {
                if (ds.Tables["contInfo"].Rows[i]["cust_code"].ToString().Trim() != cust || ds.Tables["contInfo"].Rows[i]["sale_code"].ToString().Trim() != sale || ds.Tables["contInfo"].Rows[i]["CC_TrxType"].ToString().Trim() != code || ds.Tables["contInfo"].Rows[i]["rate_option"].ToString().Trim() != ro)
                    ds.Tables["contInfo"].Rows[i].Delete();
            }
            // Only ContInfo is committed here, which removes the marked rows so the searches below
            // see just the matching rate option.
            ds.Tables["contInfo"].AcceptChanges();

            int printorder = 0;

            // The print order is the count of this customer's TempChgCust rows for the transaction
            // code plus one, whatever their sale code, and the sort order does not affect it. With
            // 3 rows whose print orders are 1, 2 and 5, the new value is 4.
            DataView drv = new DataView(ds.Tables["TempChgCust"], "cust_code = '" + txtCustCode.Text + "' and CC_TrxType= '" + txtCode.Text + "'", "print_order DESC", DataViewRowState.CurrentRows);

            if (drv.Count > 0)
            {
                printorder = drv.Count + 1;
            }
            else
            {
                printorder = 1; 
            }

            // The container size text is matched as typed, without trimming, so a stray space
            // means no existing range is found and the row is added without a range check.
            DataRow[] dr3 = ds.Tables["contInfo"].Select("cust_code = '" + txtCustCode.Text.Trim() + "' and sale_code = '" + txtSaleCode.Text.Trim() + "' and contsize = '" + cboContSize.Text + "' and CC_TrxType = '" + txtCode.Text.Trim() + "'");

            if (dr3.Length == 0)
            {
                dr = ds.Tables["ContInfo"].NewRow();
                dr["CC_trxType"] = txtCode.Text;
                dr["branch"] = Profile.pBranch;
                dr["cust_code"] = txtCustCode.Text;
                dr["sale_code"] = txtSaleCode.Text.Trim();
                dr["contsize"] = cboContSize.Text;
                dr["cont_frqty"] = txtFrQty.Text;
                dr["normal_rate"] = txtNormalRate.Text;
                dr["cont_toqty"] = txtToQty.Text;
                dr["discount_rate"] = txtDiscountRate.Text;
                dr["rate_option"] = "NFCon";
                dr["print_order"] = printorder;
                dr["fixed_rate"] = 0;
                dr["trxtype"] = Convert.ToString(cbotrxType.SelectedValue);
                ds.Tables["ContInfo"].Rows.Add(dr);
            }
            else
            {
                dr = dr3[0];

                bool allowadd = false;

                // Each existing range for the size is compared with the new one, and the row is
                // added only if it overlaps none of them. With an existing 1 to 10, a new 11
                // to 20 is added because 11 is above 10, while 5 to 20 is refused.
                foreach (DataRow dr4 in dr3)
                {
                    // Convert.ToInt32 throws on blank or non-numeric text in either the stored row
                    // or the entry fields, and nothing in this handler catches it.
                    row = Convert.ToInt32(dr4["cont_frqty"].ToString());
                    int row2 = Convert.ToInt32(dr4["cont_toqty"].ToString());
                    int frqty = Convert.ToInt32(txtFrQty.Text.ToString());
                    int toqty = Convert.ToInt32(txtToQty.Text.ToString());

                    if ((frqty < row) && (toqty >= row))
                    {
                        StdMsgBox.GeneralErr("The range is already exist !", "Information");
                        allowadd = false;
                        break;
                    }
                    else if ((frqty == row) && (toqty == row2))
                    {
                        StdMsgBox.GeneralErr("The range is already exist !", "Information");
                        // An exact repeat of a range updates that row's rates in place. With an
                        // existing 1 to 10 at rate 50, entering 1 to 10 at rate 60 shows the
                        // message, changes the row's normal rate to 60 and adds nothing.
                        dr4["normal_rate"] = txtNormalRate.Text;
                        dr4["discount_rate"] = txtDiscountRate.Text;
                        allowadd = false;
                        break;
                    }
                    else if ((frqty == row) && (toqty > row2))
                    {
                        StdMsgBox.GeneralErr("The range is already exist !", "Information");
                        allowadd = false;
                        break;
                    }
                    else if ((frqty > row2) || (toqty < row))
                        allowadd = true;
                    else
                    {
                        StdMsgBox.GeneralErr("The range is already exist !", "Information");
                        allowadd = false;
                        break;
                    }
                }
                // allowadd is true only when the loop finished without a break, that is when every
                // existing range lay entirely above or below the new one.
                if (allowadd)
                {
                    dr = ds.Tables["ContInfo"].NewRow();
                    dr["CC_trxType"] = txtCode.Text;
                    dr["branch"] = Profile.pBranch;
                    dr["cust_code"] = txtCustCode.Text;
                    dr["sale_code"] = txtSaleCode.Text.Trim();
                    dr["contsize"] = cboContSize.Text;
                    dr["cont_frqty"] = txtFrQty.Text;
                    dr["normal_rate"] = txtNormalRate.Text;
                    dr["cont_toqty"] = txtToQty.Text;
                    dr["discount_rate"] = txtDiscountRate.Text;
                    dr["rate_option"] = "NFCon";
                    dr["print_order"] = printorder;
                    dr["fixed_rate"] = 0;
                    dr["trxtype"] = Convert.ToString(cbotrxType.SelectedValue);
                    ds.Tables["ContInfo"].Rows.Add(dr);
                }
            }
            // Committing the whole DataSet marks the new row and any in-place rate change as
            // Unchanged.
            ds.AcceptChanges();
            //ugcontinfo.datasource needs to follow ds.tables.cont..so it keeps update once add a new row.
            ugContInfo.DataSource = ds.Tables["ContInfo"];

            // The layout is applied again after rebinding so the hidden columns, captions and
            // read-only cells hold for the bound table.
            set_ugContInfo_DisplayLayout();
        }
    }
}
