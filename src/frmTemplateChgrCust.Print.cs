/*
 * Button handlers for the charge-customer template form, all working on the form's shared dataset
 * `ds`, the grid `ug` and the `remove` flag. Print first links the dataset's temporary tables with
 * relations and then previews an `rptTempChgr` report bound to the whole dataset. Save runs
 * validation, stores the record, then resets the form and reloads its data.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;

namespace ra.ce.fin.finMaster
{
	public partial class frmTemplateChgrCust : System.Windows.Forms.Form
	{
                private void butExit_Click(object sender, System.EventArgs e)
                {
                    this.Close();
                }

                private void butPrint_Click(object sender, System.EventArgs e)
                {
                    // The relations must exist before the report is bound, so the report can
                    // follow them from parent rows to child rows.
                    SetDataTableRelation();
                    ra.ce.fin.finMaster.TempChgrReports.rptTempChgr rpt= new ra.ce.fin.finMaster.TempChgrReports.rptTempChgr();
                    // The whole dataset is passed rather than one table, so the report can reach
                    // every table and relation in it.
                    rpt.DataSource= this.ds;
                    rpt.ShowPreview();                    
                }

                /// <summary>
                /// Adds four named relations to `ds`, each only if a relation with that name is not
                /// already there, so a second Print click does not add a duplicate name and fail.
                /// Passing false as the last argument creates no unique or foreign-key constraints,
                /// so parent key values need not be unique and child rows without a parent are
                /// allowed. All five temporary tables must already be in `ds`, or the column
                /// lookups fail.
                /// </summary>
                private void SetDataTableRelation()
                {
                    if  (!ds.Relations.Contains("ChgCustItm_ChgCust"))
                    {
                        // TempChgCustItm is the parent and TempChgCust the child, matched on
                        // transaction type, branch, customer code and sale code.
                        System.Data.DataColumn[] ac_chgCustItm = new System.Data.DataColumn[4];
                        ac_chgCustItm[0] = ds.Tables["TempChgCustItm"].Columns["CC_TrxType"];
                        ac_chgCustItm[1] = ds.Tables["TempChgCustItm"].Columns["branch"];
                        ac_chgCustItm[2] = ds.Tables["TempChgCustItm"].Columns["cust_code"];
                        ac_chgCustItm[3] = ds.Tables["TempChgCustItm"].Columns["sale_code"];

                        System.Data.DataColumn[] ac_chgCust = new System.Data.DataColumn[4];
                        ac_chgCust[0] = ds.Tables["TempChgCust"].Columns["CC_TrxType"];
                        ac_chgCust[1] = ds.Tables["TempChgCust"].Columns["branch"];
                        ac_chgCust[2] = ds.Tables["TempChgCust"].Columns["cust_code"];
                        ac_chgCust[3] = ds.Tables["TempChgCust"].Columns["sale_code"];
                        ds.Relations.Add("ChgCustItm_ChgCust", ac_chgCustItm, ac_chgCust, false);
                    }
                    // TempChgCustHdr parents TempChgCustItm on three columns; the header side uses
                    // `TrxType` here, while the next two relations use `CC_TrxType`.
                    if  (!ds.Relations.Contains("ChgCustHdr_ChgCustItm"))
                    {
                        System.Data.DataColumn[] ac_chgCusthdr = new System.Data.DataColumn[3];
                        ac_chgCusthdr[0] = ds.Tables["TempChgCustHdr"].Columns["TrxType"];
                        ac_chgCusthdr[1] = ds.Tables["TempChgCustHdr"].Columns["branch"];
                        ac_chgCusthdr[2] = ds.Tables["TempChgCustHdr"].Columns["cust_code"];                        
                        
                        System.Data.DataColumn[] ac_chgCustItmHdr = new System.Data.DataColumn[3];
                        ac_chgCustItmHdr[0] = ds.Tables["TempChgCustItm"].Columns["trxType"];
                        ac_chgCustItmHdr[1] = ds.Tables["TempChgCustItm"].Columns["branch"];
                        ac_chgCustItmHdr[2] = ds.Tables["TempChgCustItm"].Columns["cust_code"];                        
                        ds.Relations.Add("ChgCustHdr_ChgCustItm", ac_chgCusthdr, ac_chgCustItmHdr, false);
                    }

                    // The Cont and Ton relations share the same three header key columns and
                    // differ only in the child table.
                    if  (!ds.Relations.Contains("ChgCustHdr_ChgCustCont"))
                    {
                        System.Data.DataColumn[] ac_chgCusthdr = new System.Data.DataColumn[3];
                        ac_chgCusthdr[0] = ds.Tables["TempChgCustHdr"].Columns["CC_TrxType"];
                        ac_chgCusthdr[1] = ds.Tables["TempChgCustHdr"].Columns["branch"];
                        ac_chgCusthdr[2] = ds.Tables["TempChgCustHdr"].Columns["cust_code"];                        
                        
                        System.Data.DataColumn[] ac_chgCustItmHdr = new System.Data.DataColumn[3];
                        ac_chgCustItmHdr[0] = ds.Tables["TempChgCust_Cont"].Columns["cc_trxType"];
                        ac_chgCustItmHdr[1] = ds.Tables["TempChgCust_Cont"].Columns["branch"];
                        ac_chgCustItmHdr[2] = ds.Tables["TempChgCust_Cont"].Columns["cust_code"];                        
                        ds.Relations.Add("ChgCustHdr_ChgCustCont", ac_chgCusthdr, ac_chgCustItmHdr, false);
                    }
                    if  (!ds.Relations.Contains("ChgCustHdr_ChgCustTon"))
                    {
                        System.Data.DataColumn[] ac_chgCusthdr = new System.Data.DataColumn[3];
                        ac_chgCusthdr[0] = ds.Tables["TempChgCustHdr"].Columns["CC_TrxType"];
                        ac_chgCusthdr[1] = ds.Tables["TempChgCustHdr"].Columns["branch"];
                        ac_chgCusthdr[2] = ds.Tables["TempChgCustHdr"].Columns["cust_code"];                        
                        
                        System.Data.DataColumn[] ac_chgCustItmHdr = new System.Data.DataColumn[3];
                        ac_chgCustItmHdr[0] = ds.Tables["TempChgCust_Ton"].Columns["cc_trxType"];
                        ac_chgCustItmHdr[1] = ds.Tables["TempChgCust_Ton"].Columns["branch"];
                        ac_chgCustItmHdr[2] = ds.Tables["TempChgCust_Ton"].Columns["cust_code"];                        
                        ds.Relations.Add("ChgCustHdr_ChgCustTon", ac_chgCusthdr, ac_chgCustItmHdr, false);
                    }

                }

                private void butSave_Click(object sender, System.EventArgs e)
                {
                    // General validation runs first; nothing below runs if it fails.
                    if  (!ChkValidation())
                        return;
                    // The grid's mandatory-field check is skipped when `remove` is true.
                    if (!remove)
                    {
                        if  (!ChkUGridMandatory())
                            return;
                    }
                    // If `SaveRec` fails, the form keeps its current data and the `remove` flag is
                    // left as it is.
                    if  (SaveRec())
                    {
                        StdMsgBox.SaveSuccess();
                        InitRec();
                        // The grid is unbound before `LoadDataTable` runs, and the form closes if
                        // the reload fails.
                        ug.DataSource=null;
                        if  (!LoadDataTable())
                            this.Close();
                        // `remove` is cleared only after a successful save, so the next save runs
                        // the grid check again.
                        remove=false;
                    }
                }
	}
}
