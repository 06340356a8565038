/*
 * Loads, shows and saves per-customer charge templates for the logged-in branch. Form load runs
 * SetUI, LoadMasterTable, LoadDataTable and SetCombo in that order. The load methods fill the
 * form's dataset ds, and MasterAdapter.ds, with read-only display tables and three editable
 * tables: TempChgCust, TempChgCust_Cont and TempChgCust_Ton. The grid ug is bound through dv as a
 * three-level view of customer, code and sales code. UpdateTb renumbers print_order for the
 * selected customer, code and transaction type, then writes all three editable tables in one
 * transaction on sqlFinance; the single-table update methods each write one table in its own
 * transaction. The loading and saving methods catch exceptions, report them through StdMsgBox and
 * return false.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMasterLib;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;

namespace ra.ce.fin.finMaster
{
    public partial class frmTemplateChgrCust : System.Windows.Forms.Form
    {
        #region "FormEvent/Function"

        /// <summary>
        /// Saves the edited template in one database transaction. It first renumbers print_order
        /// for the current selection, then writes TempChgCust, TempChgCust_Cont and
        /// TempChgCust_Ton, in that order, through their MasterAdapter adapters. It returns true
        /// only after CommitTrans. A failed update or an exception rolls the transaction back, so
        /// none of the three tables is left partly saved.
        /// </summary>
        private bool UpdateTb()
        {
            bool blnReturn = false;

            try
            {
                //Update Row Sequence
                String sDefault = "branch='" + ra.ce.common.Profile.pBranch
                       + "' and cust_code='" + txtCustCode.Text.ToString().Replace("'", "''") +
                    "' and cc_trxtype='" + txtCode.Text.ToString().Replace("'", "''") +
                   "' and trxtype='" + cbotrxType.Text.ToString().Substring(0, 2).ToUpper().Replace("'", "''") + "'";

                // The filter built above matches on the logged-in branch, the customer code, the
                // code in txtCode and the first two characters of cbotrxType upper-cased. For
                // example, combo text starting with "Export" gives trxtype 'EX'. Single quotes in
                // the text are doubled so they stay inside the filter's string literals. Combo
                // text shorter than two characters makes Substring throw, which lands in the catch
                // below, and the method returns false.
                System.Data.DataRow[] dataRow = ds.Tables["TempChgCust"].Select(sDefault);
                // Numbers the matching rows 1, 2, 3 and so on, in the order Select returns them,
                // whatever print_order they held before; three matching rows end up as 1, 2 and 3.
                // Rows of other customers, codes or transaction types keep their print_order.
                int i = 1;
                foreach (System.Data.DataRow foundRow in dataRow)
                {
                    foundRow["print_order"] = i;
                    i++;
                }

                // The transaction opened here is attached to each adapter by SetTrans just before
                // that adapter's UpdateTable call, so all three writes share it and commit or roll
                // back together.
                ceSqlMethod.sqlFinance.BeginTrans();
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                // Each failure path rolls back, shows the table name with the error text from
                // sqlFinance and returns false. The tables after the failing one are not
                // attempted.
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust", ref MasterAdapter.adInvTemplateChargeCust, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust_Cont, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust_Cont", ref MasterAdapter.adInvTemplateChargeCust_Cont, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust_Cont", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust_Ton, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust_Ton", ref MasterAdapter.adInvTemplateChargeCust_Ton, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust_Ton", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }

                // Reached only after all three tables have updated without error.
                ceSqlMethod.sqlFinance.CommitTrans();

                blnReturn = true;
            }
            catch (Exception err)
            {
                // An exception from any step, including the renumbering before BeginTrans, is
                // shown under the caption SaveRec, and the method returns false.
                ceSqlMethod.sqlFinance.RollbackTrans();
                ra.ce.common.StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRec");
                blnReturn = false;
            }
            finally
            {
                // Runs on success, failure and exception alike, and releases the transaction from
                // the TempChgCust adapter.
                ComSqlUtil.FreeTrans(ref MasterAdapter.adInvTemplateChargeCust);
            }
            return blnReturn;
        }

        /// <summary>
        /// Writes only the TempChgCust table of ds, in its own transaction and without renumbering
        /// print_order. It returns true once committed. On a failed update or an exception it rolls
        /// back, shows the error and returns false.
        /// </summary>
        private bool UpdateTempChgCust()
        {
            bool blnReturn = false;

            try
            {
                ceSqlMethod.sqlFinance.BeginTrans();
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust", ref MasterAdapter.adInvTemplateChargeCust, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }
                ceSqlMethod.sqlFinance.CommitTrans();

                blnReturn = true;
            }
            catch (Exception err)
            {
                ceSqlMethod.sqlFinance.RollbackTrans();
                ra.ce.common.StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRec");
                blnReturn = false;
            }
            finally
            {
                ComSqlUtil.FreeTrans(ref MasterAdapter.adInvTemplateChargeCust);
            }
            return blnReturn;
        }

        /// <summary>
        /// Follows the same pattern as UpdateTempChgCust but for TempChgCust_Cont alone, so a save
        /// here leaves TempChgCust and TempChgCust_Ton untouched.
        /// </summary>
        private bool UpdateTempChgCust_Cont()
        {
            bool blnReturn = false;

            try
            {
                ceSqlMethod.sqlFinance.BeginTrans();
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust_Cont, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust_Cont", ref MasterAdapter.adInvTemplateChargeCust_Cont, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust_Cont", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }
                ceSqlMethod.sqlFinance.CommitTrans();

                blnReturn = true;
            }
            catch (Exception err)
            {
                ceSqlMethod.sqlFinance.RollbackTrans();
                ra.ce.common.StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRec");
                blnReturn = false;
            }
            finally
            {
                ComSqlUtil.FreeTrans(ref MasterAdapter.adInvTemplateChargeCust);
            }
            return blnReturn;
        }

        /// <summary>
        /// Follows the same pattern for TempChgCust_Ton alone, through adInvTemplateChargeCust_Ton,
        /// committing only that table's changes.
        /// </summary>
        private bool UpdateTempChgCust_Ton()
        {
            bool blnReturn = false;

            try
            {
                ceSqlMethod.sqlFinance.BeginTrans();
                ComSqlUtil.SetTrans(ref MasterAdapter.adInvTemplateChargeCust_Ton, ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
                if (!ceSqlMethod.sqlFinance.UpdateTable("TempChgCust_Ton", ref MasterAdapter.adInvTemplateChargeCust_Ton, ref ds))
                {
                    ceSqlMethod.sqlFinance.RollbackTrans();
                    ra.ce.common.StdMsgBox.UpdateError("TempChgCust_Ton", ceSqlMethod.sqlFinance.GetErrorMsg);
                    return blnReturn;
                }
                ceSqlMethod.sqlFinance.CommitTrans();

                blnReturn = true;
            }
            catch (Exception err)
            {
                ceSqlMethod.sqlFinance.RollbackTrans();
                ra.ce.common.StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRec");
                blnReturn = false;
            }
            finally
            {
                ComSqlUtil.FreeTrans(ref MasterAdapter.adInvTemplateChargeCust);
            }
            return blnReturn;
        }

        /// <summary>
        /// Controls are styled first, then the shared lookup tables are opened, then the form's own
        /// tables are loaded and bound to the grid, and only after that does SetCombo run. A failed
        /// load asks the form to close.
        /// </summary>
        private void frmCT_Load(object sender, System.EventArgs e)
        {
            SetUI();
            if (!LoadMasterTable())
                Close();
            if (!LoadDataTable())
                Close();
            SetCombo();
            // The fixed-rate group box is shown only when the fixed option is already checked at
            // load; otherwise its visibility is left as the designer set it.
            if (rbFixed.Checked)
            {
                gbxFixedRate.Visible = true;
            }


            // These two controls are hidden on every load, whichever rate option is selected.
            groupBox6.Visible = false;
            cboNonFixed.Visible = false;
        }

        /// <summary>
        /// Applies the shared StandardUI styling to the form, labels, buttons, grids and drop-down.
        /// Each button takes its image from the 32- or 16-pixel image list at the given index.
        /// </summary>
        private void SetUI()
        {
            StandardUI.SetFrmPro(this);
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);

            StandardUI.SetBtnPro(ref butSave, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImg32.Save);
            StandardUI.SetBtnPro(ref butExit, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImg32.Exit);
            StandardUI.SetBtnPro(ref butPrint, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImg32.Preview);
            StandardUI.SetBtnPro(ref butAdd, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImgNo32.butCopyAttachment);
            StandardUI.SetBtnPro(ref butRemove, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);
            StandardUI.SetBtnPro(ref butLkpCust, ref ra.ce.common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);

            StandardUI.SetBtnPro(ref btnLkpCode, ref ra.ce.common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butNew, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImg32.New);
            StandardUI.SetBtnPro(ref butDelete, ref ra.ce.common.frmImage.ImgLst32, (int)StdBtnImg32.Delete);
            StandardUI.SetBtnPro(ref btnLkpSaleCode, ref ra.ce.common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);

            StandardUI.SetUGrid(ref ug);
            StandardUI.SetUGrid(ref ugContInfo);
            StandardUI.SetUDropDown(ref uddSales);
            StandardUI.SetLblPro(ref lblCustDesc);
            StandardUI.SetLblPro(ref lblCodeDesc);
            StandardUI.SetLblPro(ref lblSaleDescr);
            StandardUI.SetUGrid(ref ugTonnage);

            StandardUI.SetBtnPro(ref btnUp, ref ra.ce.common.frmImage.ImgLst16, 2);
            StandardUI.SetBtnPro(ref btnDown, ref ra.ce.common.frmImage.ImgLst16, 3);



            // Customer code, code and sales code are flagged as mandatory fields and coloured with
            // StandardUI.clrMand.
            Control[] aControl = new Control[] { this.txtCode, txtCustCode, txtSaleCode };
            StandardUI.SetMandatoryField(ref aControl, StandardUI.clrMand);
        }

        /// <summary>
        /// Opens the lookup tables the form depends on: the branch's customers, a TempChgCust
        /// summary joined to Traders in MasterAdapter.ds, and the branch's sales codes. It stops at
        /// the first failure, shows its message and returns false, so the load handler can close
        /// the form.
        /// </summary>
        private bool LoadMasterTable()
        {
            try
            {
                String SQLStatement = "";

                if (!MasterOpenTb.Customer(ra.ce.common.Profile.pBranch))
                {
                    StdMsgBox.GeneralErr(MasterOpenTb.errMsg, MasterTBName.Customer);
                    return false;
                }


                SQLStatement = "SELECT T.CC_TrxType,T.branch, T.cust_code, TR.name "
                                + "FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  "
                                + "where T.branch='" + ra.ce.common.Profile.pBranch + "' ";

                // The '#' is a placeholder for the database that holds Traders. It is replaced
                // with the sqlWorkRef database name, so Traders is read from that database while
                // TempChgCust is read over the finance connection. The same replacement follows
                // every query below that joins Traders.
                SQLStatement = SQLStatement.Replace("#", ceSqlMethod.sqlWorkRef.SqlDatabaseName);

                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCust", SQLStatement, ref MasterAdapter.ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCust");
                    return false;
                }


                if (!MasterOpenTb.SaleCode(ra.ce.common.Profile.pBranch))
                {
                    StdMsgBox.GeneralErr(MasterOpenTb.errMsg, MasterTBName.SaleCode);
                    return false;
                }


                return true;
            }
            catch (Exception err)
            {
                // Any exception is shown with the failing method, source and message, and the load
                // is reported as failed.
                StdMsgBox.GeneralErr(err.TargetSite.ToString() + "\n" + err.Source + "\n" + err.Message, "InvBatch");
                return false;
            }
        }

        /// <summary>
        /// Fills ds with every table the grid and editors use, stopping at the first failure with a
        /// message and false. The first three tables are nested views: TempChgCustMaster has one
        /// row per customer, TempChgCustHdr one row per customer, code and transaction type, and
        /// TempChgCustItm one row per sales code ordered by print_order. A non-empty txtCustCode
        /// narrows these three to that customer; an empty one loads every customer in the branch.
        /// </summary>
        private bool LoadDataTable()
        {
            String SQLStatement;

            try
            {
                SQLStatement = "";
                if (txtCustCode.Text != "")
                    SQLStatement = "SELECT DISTINCT T.cust_code,T.branch, TR.name "
                                    + " FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  "
                                    + " where T.branch='" + ra.ce.common.Profile.pBranch + "' and T.cust_code='" + this.txtCustCode.Text.Replace("'", "''") + "' ";
                else
                    SQLStatement = "SELECT DISTINCT T.cust_code, T.branch, TR.name "
                                   + "FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  "
                                   + "where T.branch='" + ra.ce.common.Profile.pBranch + "' ";
                SQLStatement = SQLStatement.Replace("#", ceSqlMethod.sqlWorkRef.SqlDatabaseName);
                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCustMaster",     //Customer Header
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCustMaster");
                    return false;
                }
                if (txtCustCode.Text != "")
                    SQLStatement = "SELECT DISTINCT T.CC_TrxType,T.cust_code,T.branch, TR.name,T.Trxtype "
                                      + " FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  "
                                      + " where T.branch='" + ra.ce.common.Profile.pBranch + "' and T.cust_code='" + this.txtCustCode.Text.Replace("'", "''") + "' ";
                else
                    SQLStatement = "SELECT DISTINCT T.CC_TrxType,T.cust_code, T.branch, TR.name,T.Trxtype "
                                  + "FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  "
                                  + "where T.branch='" + ra.ce.common.Profile.pBranch + "' ";
                SQLStatement = SQLStatement.Replace("#", ceSqlMethod.sqlWorkRef.SqlDatabaseName);
                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCustHdr",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCustHdr");
                    return false;
                }

                // This query also inner-joins SaleCode, so a template line whose sale_code has no
                // SaleCode row does not appear in TempChgCustItm.
                if (txtCustCode.Text != "")
                    SQLStatement = "SELECT DISTINCT T.CC_TrxType,T.sale_code, T.cust_code,T.branch, S.descr, TR.name,T.print_order,T.trxtype " +
                                      " FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  inner join SaleCode S on T.sale_code = S.code " +
                                      " where T.branch='" + ra.ce.common.Profile.pBranch + "' and T.cust_code='" + this.txtCustCode.Text.Replace("'", "''") + "' order by T.print_order asc";
                else
                    SQLStatement = "SELECT DISTINCT T.CC_TrxType,T.sale_code, T.cust_code,T.branch,  S.descr, TR.name,T.print_order,T.trxtype " +
                                   " FROM TempChgCust T inner join #.dbo.Traders TR on T.cust_code = TR.Trader  inner join SaleCode S on T.sale_code = S.code " +
                                   " where T.branch='" + ra.ce.common.Profile.pBranch + "' order by T.print_order asc";
                SQLStatement = SQLStatement.Replace("#", ceSqlMethod.sqlWorkRef.SqlDatabaseName);
                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCustItm",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCustItm");
                    return false;
                }

                // Container-rate lines are joined to their TempChgCust row on code, customer and
                // sales code. This query is narrowed by txtCode instead of by customer, so with a
                // code entered it holds that code's lines for every customer in the branch.
                if (txtCode.Text != "")
                    SQLStatement = "SELECT T.CC_TrxType,T.branch,T.cust_code, T.sale_code, S.descr, TR.name,c.contsize, c.cont_frqty," +
                                "c.normal_rate, c.cont_toqty, c.discount_rate,T.rate_option,T.print_order " +
                                "FROM TempChgCust T inner join TempchgCust_Cont c on t.cc_trxType=c.CC_TrxType and t.cust_code=c.cust_code and t.sale_code=c.sale_code inner join #.dbo.Traders TR on T.cust_code = TR.Trader " +
                                " inner join SaleCode S on T.sale_code = S.code " +
                                " where T.branch='" + ra.ce.common.Profile.pBranch + "' and T.CC_TrxType='" + this.txtCode.Text.Replace("'", "''") + "' ";
                else
                    SQLStatement = "SELECT T.CC_TrxType,T.branch,T.cust_code, T.sale_code, S.descr, TR.name,c.contsize, c.cont_frqty," +
                                   "c.normal_rate, c.cont_toqty, c.discount_rate,T.rate_option,T.print_order " +
                                   "FROM TempChgCust T inner join TempchgCust_Cont c on t.cc_trxType=c.CC_TrxType and t.cust_code=c.cust_code and t.sale_code=c.sale_code inner join #.dbo.Traders TR on T.cust_code = TR.Trader " +
                                   " inner join SaleCode S on T.sale_code = S.code " +
                                   " where T.branch='" + ra.ce.common.Profile.pBranch + "' ";
                SQLStatement = SQLStatement.Replace("#", ceSqlMethod.sqlWorkRef.SqlDatabaseName);
                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCustItm4",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCustItm");
                    return false;
                }
                #region
                // The editable tables follow. Each selects its base table's columns for the branch
                // and is preceded by its MasterAdapter.SetInvTemplateChargeCust call. These are
                // the tables that UpdateTb and the single-table update methods write back through
                // the matching MasterAdapter adapter.
                SQLStatement = "Select branch,cust_code,sale_code,rate_option,fixed_rate,CC_TrxType,print_order,trxtype " +
                                " from TempChgCust " +
                                " where branch='" + ra.ce.common.Profile.pBranch + "'";

                MasterAdapter.SetInvTemplateChargeCust();
                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCust",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCust_Cont");
                    return false;
                }


                // Rates per container size and quantity range, stored under the same branch,
                // customer, sales code and cc_trxType as their TempChgCust row.
                SQLStatement = "Select branch,cust_code,sale_code,normal_rate,discount_rate,contsize,cont_frqty,cont_toqty,cc_trxType " +
                                " from TempChgCust_Cont " +
                                " where branch='" + ra.ce.common.Profile.pBranch + "'";

                MasterAdapter.SetInvTemplateChargeCust_Cont();

                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCust_Cont",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCust_Cont");
                    return false;
                }



                // Tonnage rates with a frtonnage to totonnage range and a discount type, stored
                // under the same key.
                SQLStatement = "Select branch,cust_code,sale_code,rate,discount_type,frtonnage,totonnage,cc_trxType  " +
                                " from TempChgCust_Ton " +
                                " where branch='" + ra.ce.common.Profile.pBranch + "'";

                MasterAdapter.SetInvTemplateChargeCust_Ton();

                if (!ceSqlMethod.sqlFinance.OpenTable("TempChgCust_Ton",
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCust_Ton");
                    return false;
                }

                // The branch's sales codes and their descriptions, loaded into the form's own
                // dataset.
                SQLStatement = "SELECT SaleCode.code,SaleCode.descr FROM SaleCode " +
                    "WHERE SaleCode.branch = '" + ra.ce.common.Profile.pBranch + "'";

                if (!ceSqlMethod.sqlFinance.OpenTable("SaleCode",      //SALES CODE
                    SQLStatement, ref ds, ref MasterAdapter.adGeneral))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "SaleCode");
                    return false;
                }

                #endregion

                // Unlike the queries above, this one has no branch condition, so AllCharge holds
                // the template rows of every branch.
                SQLStatement = "SELECT *" +
                                " From TempChgCust";
                if (!ceSqlMethod.sqlFinance.OpenTable("AllCharge",
                    SQLStatement, ref ds))
                {
                    ra.ce.common.StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "TempChgCust");
                    return false;
                }





                // Customers are opened again, through the overload that takes the form's dataset
                // ds.
                if (!MasterOpenTb.Customer(ra.ce.common.Profile.pBranch, ref ds))
                {
                    StdMsgBox.OpenTableErr(MasterOpenTb.errMsg, MasterTBName.Customer);
                    return false;
                }

                // The list is cleared first so that a reload does not add the three entries twice.
                // It maps the stored codes IM, EX and GN to the text shown in band 1's trxtype
                // column.
                statusValueList.ValueListItems.Clear();
                statusValueList.ValueListItems.Add("IM", "IMPORT");
                statusValueList.ValueListItems.Add("EX", "EXPORT");
                statusValueList.ValueListItems.Add("GN", "OTHERS");

                // The grid is detached before SetTableRelation works on the dataset, then rebound
                // through dv to TempChgCustMaster, so the customer rows form band 0.
                ug.DataSource = null;

                SetTableRelation();

                dv.Table = ds.Tables["TempChgCustMaster"];
                ug.DataSource = dv;
                // Must run after the grid is bound, because it addresses the bands and columns
                // that the binding creates.
                setUGDisplayLayout();

                return true;
            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.TargetSite.ToString() + "\n" + err.Source + "\n" + err.Message, "Template Charge Customer");
                return false;
            }

        }
        /// <summary>
        /// Sets captions, widths, alignment and visibility for the three grid bands, looking
        /// columns up by key. Band 0 carries the TempChgCustMaster columns, band 1 the
        /// TempChgCustHdr columns and band 2 the TempChgCustItm columns, so the keys here must
        /// match the column names selected in LoadDataTable.
        /// </summary>
        private void setUGDisplayLayout()
        {
            this.ug.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;

            this.ug.DisplayLayout.Bands[0].Columns["cust_code"].Header.Caption = "Customer Code";
            this.ug.DisplayLayout.Bands[0].Columns["cust_code"].Width = 50;
            this.ug.DisplayLayout.Bands[0].Columns["cust_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ug.DisplayLayout.Bands[0].Columns["cust_code"].AutoEdit = false;

            this.ug.DisplayLayout.Bands[0].Columns["name"].Header.Caption = "Customer Name";
            this.ug.DisplayLayout.Bands[0].Columns["name"].Width = 250;
            this.ug.DisplayLayout.Bands[0].Columns["name"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ug.DisplayLayout.Bands[0].Columns["name"].AutoEdit = false;


            // Band 1 hides the columns repeated from its parent customer row, leaving only the
            // code and the transaction type visible.
            this.ug.DisplayLayout.Bands[1].Columns["branch"].Hidden = true;

            this.ug.DisplayLayout.Bands[1].Columns["cust_code"].Hidden = true;

            this.ug.DisplayLayout.Bands[1].Columns["name"].Hidden = true;

            this.ug.DisplayLayout.Bands[1].Columns["CC_trxType"].Header.Caption = "Code";
            this.ug.DisplayLayout.Bands[1].Columns["CC_trxType"].Width = 50;
            this.ug.DisplayLayout.Bands[1].Columns["CC_trxType"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            this.ug.DisplayLayout.Bands[1].Columns["CC_trxType"].AutoEdit = false;


            this.ug.DisplayLayout.Bands[1].Columns["trxtype"].Header.Caption = "Transaction Type";
            this.ug.DisplayLayout.Bands[1].Columns["trxtype"].Width = 50;
            this.ug.DisplayLayout.Bands[1].Columns["trxtype"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
            // Displays IMPORT, EXPORT or OTHERS in place of the stored two-letter code.
            this.ug.DisplayLayout.Bands[1].Columns["trxtype"].ValueList = statusValueList;


            // Band 2 hides every column repeated from the upper bands, leaving sale_code,
            // print_order and descr visible.
            this.ug.DisplayLayout.Bands[2].Columns["branch"].Hidden = true;

            this.ug.DisplayLayout.Bands[2].Columns["cust_code"].Hidden = true;

            this.ug.DisplayLayout.Bands[2].Columns["name"].Hidden = true;

            this.ug.DisplayLayout.Bands[2].Columns["CC_trxType"].Hidden = true;

            this.ug.DisplayLayout.Bands[2].Columns["trxType"].Hidden = true;

            this.ug.DisplayLayout.Bands[2].Columns["sale_code"].Header.Caption = "Sales Code";
            this.ug.DisplayLayout.Bands[2].Columns["sale_code"].Width = 50;
            this.ug.DisplayLayout.Bands[2].Columns["sale_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            this.ug.DisplayLayout.Bands[2].Columns["print_order"].Header.Caption = "Print Order";
            this.ug.DisplayLayout.Bands[2].Columns["print_order"].Width = 50;
            this.ug.DisplayLayout.Bands[2].Columns["print_order"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;

            this.ug.DisplayLayout.Bands[2].Columns["descr"].Header.Caption = "Description";
            this.ug.DisplayLayout.Bands[2].Columns["descr"].Width = 200;
            this.ug.DisplayLayout.Bands[2].Columns["descr"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;


            // Every column of every band is then set to NoEdit. This leaves the whole grid
            // read-only, including the columns given AutoEdit or a value list above.
            for (Int32 Band = 0; Band < this.ug.DisplayLayout.Bands.Count; Band++)
            {
                for (Int32 Col = 0; Col < this.ug.DisplayLayout.Bands[Band].Columns.Count; Col++)

                    this.ug.DisplayLayout.Bands[Band].Columns[Col].CellActivation = Activation.NoEdit;
            }
        }
        #endregion
    }
}
