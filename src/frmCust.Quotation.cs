/*
 * Manages the quotation and customer sales-description tabs of the customer form. Editing happens
 * on clone tables (Quo_Info_Clone, Quo_Hdr_Clone and Quo_Itm_Clone behind the three bands of
 * ugQuo, and CustSales_Info_Clone behind ugCustSales). Two drop-downs over the SaleCode table
 * supply the codes, and checkCodeExist blocks duplicates before a code is kept. On save, the clone
 * rows are copied into the master tables by deleting the matching master rows and adding fresh
 * copies. Only SaveCustSales writes to the database itself. Closing the form removes the clones
 * and all relations from the shared MasterAdapter.ds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using CrystalDecisions.CrystalReports.Engine;
using ra.ce.common;
using ra.ce.fin.finMasterLib;

using DevExpress.XtraReports.UI;

using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;


namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmCust.
	/// </summary> 
	public partial class frmCust : System.Windows.Forms.Form
	{
        private void ugQuo_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // Keyed on the header caption text, not the column key, so this case applies only
            // while the column's caption reads exactly "Sales Code".
            switch (e.Cell.Column.Header.Caption)
            {
                case "Sales Code":
                    {
                        // ChartRow is the drop-down row last highlighted, stored by
                        // uddSales_RowSelected; until one has been highlighted there is nothing to
                        // copy.
                        if (ChartRow == null) return;
                        // When the code is not yet used in this quotation, saved or not, the code and
                        // description of the picked drop-down row are copied into the line. A
                        // duplicate code is cleared back to empty.
                        if (checkCodeExist(e.Cell.Row.Cells["sales_code"].Text, e.Cell.Row.Cells["quo_code"].Text, "Quo_Hdr_Clone"))
                        {
                            e.Cell.Row.Cells["sales_code"].Value = ChartRow.Cells["code"].Value.ToString();
                            e.Cell.Row.Cells["sales_descr"].Value = ChartRow.Cells["descr"].Value.ToString();
                        }
                        else
                            e.Cell.Row.Cells["sales_code"].Value = "";
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true when the code is free to use, and false when a clash is found or the lookup
        /// fails. So a true result means "not present", whatever the name suggests.
        /// </summary>
        private bool checkCodeExist(string sCode, string qCode, string tableName)
        {
            bool status = false;
            try
            {
                DataRow[] dRow = null;
                // With a quotation code the search is limited to that quotation, so the same sales
                // code may appear once under Q1 and once under Q2. With an empty qCode the whole
                // table is searched, so a code may appear only once in it.
                if (qCode != "")
                    dRow = MasterAdapter.ds.Tables[tableName].Select("quo_code='" + qCode + "' and sales_code = '" + sCode + "'");
                else
                    dRow = MasterAdapter.ds.Tables[tableName].Select("sales_code = '" + sCode + "'");

                // The message is shown here, so callers only have to clear the cell.
                if (dRow.Length > 0)
                {
                    StdMsgBox.RecExist("Sales Code");
                    status = false;
                    return status;
                }

                status = true;
            }
            catch (Exception err)
            {
                // A filter that Select cannot parse, such as one built from a code containing an
                // apostrophe, throws. The error is reported, and the false result makes the caller
                // clear the code.
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "checkCodeExist");
                status = false;

            }
            return status;
        }

        private void ugQuo_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // Only a single right-click that lands on a grid row installs cMnuList as the
                // grid's context menu; a click on a header or an empty area returns before the
                // assignment.
                if (e.Clicks == 1 && e.Button == MouseButtons.Right)
                {
                    // MouseEventArgs gives coordinates relative to the grid, which is what
                    // ElementFromPoint expects.
                    object objElement = ugQuo.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

                    // GetContext looks up the element chain for the row the point belongs to and
                    // yields null outside any row.
                    UltraGridRow quoRow = (UltraGridRow)((UIElement)objElement).GetContext(typeof(UltraGridRow));
                    if (quoRow == null) return;
                    ugQuo.ContextMenu = cMnuList;
                }
            }
            catch (System.Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "ugInq_MouseDown");
            }
        }

        /// <summary>
        /// Binds both sales-code drop-downs to the same SaleCode table and attaches them as value
        /// lists: uddSales to the sales_code column of ugQuo's second band, and uddCustSales to
        /// ugCustSales's first band. Both store and show the code itself, so each close-up handler
        /// has to fill the description separately. The band indexes must already exist, so the
        /// grids need their data bound before this runs.
        /// </summary>
        private void SetDropDownGrid()
        {
            this.uddSales.DataSource = MasterAdapter.ds.Tables["SaleCode"];
            uddSales.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            uddSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uddSales.DisplayLayout.Bands[0].Columns["code"].Width = 50;
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddSales.ValueMember = "code";
            uddSales.DisplayMember = "code";
            ugQuo.DisplayLayout.Bands[1].Columns["sales_code"].ValueList = uddSales;

            this.uddCustSales.DataSource = MasterAdapter.ds.Tables["SaleCode"];
            uddCustSales.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
            uddCustSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uddCustSales.DisplayLayout.Bands[0].Columns["code"].Width = 50;
            uddCustSales.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
            uddCustSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddCustSales.ValueMember = "code";
            uddCustSales.DisplayMember = "code";
            ugCustSales.DisplayLayout.Bands[0].Columns["sales_code"].ValueList = uddCustSales;

        }

        /// <summary>
        /// Adds a quotation to the clone behind ugQuo's top band. quo_code starts empty and must be
        /// keyed in before mnuNewCharge_Click will attach charges to it. cust_code comes from the
        /// customer code box.
        /// </summary>
        private void butQuoAdd_Click(object sender, System.EventArgs e)
        {
            DataRow dRow = MasterAdapter.ds.Tables["Quo_Info_Clone"].NewRow();

            dRow["quo_code"] = "";
            dRow["cust_code"] = txtCode.Text;

            MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows.Add(dRow);
        }

        /// <summary>
        /// Hides the SaleCode columns not needed for picking, leaving only code and descr visible
        /// in the list.
        /// </summary>
        private void uddSales_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            uddSales.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["any_tax"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["tax_rate"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["sales_category"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["required_ja"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["act_glcode"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["est_glcode"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["hidden"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["beenused"].Hidden = true;
            uddSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Quotation Code";
            uddSales.DisplayLayout.Bands[0].Columns["code"].Width = 150;
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddSales.DisplayLayout.Bands[0].Columns["descr"].Width = 300;
        }

        /// <summary>
        /// Remembers the highlighted drop-down row in the form field ChartRow for
        /// ugQuo_AfterCellListCloseUp. The field is never reset here, so it keeps the last row
        /// highlighted.
        /// </summary>
        private void uddSales_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            ChartRow = e.Row;
        }

        /// <summary>
        /// Adds a child line under the active ugQuo row: a charge header under a quotation (band
        /// 0), or an item range under a charge header (band 1). A row in band 2 matches neither
        /// branch, so the grid is only refreshed.
        /// </summary>
        private void mnuNewCharge_Click(object sender, System.EventArgs e)
        {
            try
            {
                // ActiveRow is null when no row is active; the Cells access then throws and the
                // catch reports it.
                UltraGridRow quoRow = ugQuo.ActiveRow;

                string sQuo = "";

                sQuo = quoRow.Cells["quo_code"].Value.ToString();
                // Every band carries quo_code, so this check applies at all levels. A quotation
                // still holding the empty code set by butQuoAdd_Click is refused.
                if (sQuo == "")
                {
                    StdMsgBox.GeneralErr("Please key in the quotation code . ", "Error insert Charge Detail");
                    return;
                }

                if (quoRow.Band.Index == 0)
                {
                    // Making the parent active before AddNew makes the grid add the new row under
                    // this parent.
                    ugQuo.ActiveRow = quoRow;
                    UltraGridRow row = ugQuo.DisplayLayout.Bands[1].AddNew();
                    DataRow dNewRow = MasterAdapter.ds.Tables[MasterTBName.Quo_Hdr].NewRow();

                    // Child rows repeat their parent's key fields, trimmed. New headers get zero
                    // container rates, optional false and type "F".
                    row.Cells["quo_code"].Value = quoRow.Cells["quo_code"].Value.ToString().Trim();
                    row.Cells["cust_code"].Value = txtCode.Text;
                    row.Cells["sales_code"].Value = "";
                    row.Cells["sales_descr"].Value = "";
                    row.Cells["cont20"].Value = 0.0;
                    row.Cells["cont40"].Value = 0.0;
                    row.Cells["cont45"].Value = 0.0;
                    row.Cells["optional"].Value = false;
                    row.Cells["type"].Value = "F";
                }

                if (quoRow.Band.Index == 1)
                {
                    // Only a charge header whose type is not "F" takes item ranges. New headers
                    // start as "F", so the type has to be changed before ranges can be added.
                    if (!quoRow.Cells["type"].Value.ToString().Equals("F"))
                    {
                        ugQuo.ActiveRow = quoRow;
                        UltraGridRow row = ugQuo.DisplayLayout.Bands[2].AddNew();
                        row.Cells["quo_code"].Value = quoRow.Cells["quo_code"].Value.ToString().Trim();
                        row.Cells["sales_code"].Value = quoRow.Cells["sales_code"].Value.ToString().Trim();
                        row.Cells["cont20"].Value = 0.0;
                        row.Cells["cont40"].Value = 0.0;
                        row.Cells["cont45"].Value = 0.0;
                        // frmNo and toNo start at 0. Together with quo_code and sales_code they
                        // form the key that SaveRecDetail matches Quo_Itm rows on.
                        row.Cells["frmNo"].Value = 0;
                        row.Cells["toNo"].Value = 0;
                    }
                }

                ugQuo.Refresh();

                // AddNew moves the active row to the new line, so the clicked row is made active
                // again.
                ugQuo.ActiveRow = quoRow;
                // Accepting changes here turns the newly added band rows into Unchanged rows, so
                // the clone tables hold no pending inserts for them; the save methods copy every
                // clone row that is not Deleted, whatever its state. Only the clones: the rows
                // waiting in the other tables (contacts, bank guarantees) stay for the save.
                MasterAdapter.ds.Tables["Quo_Info_Clone"].AcceptChanges();
                MasterAdapter.ds.Tables["Quo_Hdr_Clone"].AcceptChanges();
                MasterAdapter.ds.Tables["Quo_Itm_Clone"].AcceptChanges();
            }
            catch (System.Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "ugInq_MouseDown");
            }
        }

        /// <summary>
        /// Stages quotation and charge-header edits into Quo_Info and Quo_Hdr by replacement. For
        /// every clone row, live or deleted, the matching master rows are deleted; then each live
        /// clone row is added back as a new master row. Nothing is written to the database here.
        /// False comes only after an exception has been reported.
        /// </summary>
        private bool SaveRecMain()
        {
            bool status = false;
            try
            {
                #region preprocess
                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows.Count; iCntr++)
                {
                    DataRow dR = MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows[iCntr];
                    // A row deleted in the grid is matched on the values it was loaded with.
                    DataRowVersion version = dR.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    string quoCode = dR["quo_code", version].ToString();
                    string custCode = dR["cust_code", version].ToString();

                    // Select skips rows already Deleted, so when two clone rows share a key the
                    // second finds nothing left to delete. For example, clone Q1/C1 against an
                    // Unchanged master row Q1/C1: the master row is marked Deleted, then the
                    // second pass appends an Added Q1/C1 row, so the table holds a delete followed
                    // by an insert.
                    DataRow[] drFind = MasterAdapter.ds.Tables["Quo_Info"].Select("quo_code ='" + quoCode + "' and cust_code ='" + custCode + "' ");
                    if (drFind.Length > 0)
                    {
                        DataRow dDel = null;
                        for (int i = 0; i < drFind.Length; i++)
                        {
                            dDel = drFind[i];
                            // Delete on a row that is itself still Added removes it outright. So
                            // calling this again before the table is written replaces the previous
                            // call's rows instead of piling up copies.
                            dDel.Delete();
                        }
                    }
                }

                // The add pass starts only after every deletion is done, so a freshly added row
                // can never be matched and deleted by a later clone row. Master rows whose keys
                // appear in no clone row are left as they are.
                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows.Count; iCntr++)
                {
                    if (MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows[iCntr].RowState == DataRowState.Deleted)
                        continue;

                    DataRow dC = MasterAdapter.ds.Tables["Quo_Info_Clone"].Rows[iCntr];
                    DataRow dMaster = MasterAdapter.ds.Tables["Quo_Info"].NewRow();
                    dMaster["quo_code"] = dC["quo_code"];
                    // The customer is taken from the code box, not from the clone row.
                    dMaster["cust_code"] = txtCode.Text;
                    dMaster["std_fr"] = dC["std_fr"];
                    dMaster["std_to"] = dC["std_to"];
                    dMaster["remark"] = dC["remark"];

                    MasterAdapter.ds.Tables["Quo_Info"].Rows.Add(dMaster);
                }


                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Rows.Count; iCntr++)
                {
                    DataRow dR = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Rows[iCntr];
                    // A row deleted in the grid is matched on the values it was loaded with.
                    DataRowVersion version = dR.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    string quoCode = dR["quo_code", version].ToString();
                    string custCode = dR["cust_code", version].ToString();
                    string salesCode = dR["sales_code", version].ToString();

                    // Charge headers are matched on quotation, customer and sales code together.
                    DataRow[] drFind = MasterAdapter.ds.Tables["Quo_Hdr"].Select("quo_code ='" + quoCode + "' and cust_code ='" + custCode + "' and sales_code = '" + salesCode + "'");
                    if (drFind.Length > 0)
                    {
                        DataRow dDel = null;
                        for (int i = 0; i < drFind.Length; i++)
                        {
                            dDel = drFind[i];
                            dDel.Delete();
                        }
                    }
                }

                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Rows.Count; iCntr++)
                {
                    if (MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Rows[iCntr].RowState == DataRowState.Deleted)
                        continue;

                    DataRow dC = MasterAdapter.ds.Tables["Quo_Hdr_Clone"].Rows[iCntr];
                    DataRow dMaster = MasterAdapter.ds.Tables["Quo_Hdr"].NewRow();
                    dMaster["quo_code"] = dC["quo_code"];
                    dMaster["cust_code"] = txtCode.Text;
                    dMaster["sales_code"] = dC["sales_code"];
                    dMaster["sales_descr"] = dC["sales_descr"];
                    dMaster["cont20"] = dC["cont20"];
                    dMaster["cont40"] = dC["cont40"];
                    dMaster["cont45"] = dC["cont45"];
                    dMaster["optional"] = dC["optional"];
                    dMaster["type"] = dC["type"];

                    MasterAdapter.ds.Tables["Quo_Hdr"].Rows.Add(dMaster);
                }
                #endregion

                status = true;
            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRecMain");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Replaces the contents of CustSales_Info with the clone's rows, then writes the table
        /// through its adapter. Unlike the quotation saves, this one reaches the database. A false
        /// return comes with a message already shown, either the adapter's error text or the
        /// exception.
        /// </summary>
        private bool SaveCustSales()
        {
            bool status = false;
            try
            {
                #region preprocess
                // Every row not yet deleted is marked for deletion, changed or not. The update
                // therefore issues a delete for each loaded row and an insert for each clone row.
                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Rows.Count; iCntr++)
                {
                    if (MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Rows[iCntr].RowState == DataRowState.Deleted)
                        continue;
                    else
                        MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Rows[iCntr].Delete();
                }

                // Rows removed in the grid are absent or Deleted in the clone and are not copied
                // back, which is how a removal reaches the database.
                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows.Count; iCntr++)
                {
                    if (MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows[iCntr].RowState == DataRowState.Deleted)
                        continue;

                    DataRow dC = MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows[iCntr];
                    DataRow dMaster = MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].NewRow();
                    dMaster["branch"] = dC["branch"];
                    dMaster["cust_code"] = dC["cust_code"];
                    dMaster["sales_code"] = dC["sales_code"];
                    dMaster["cust_descr"] = dC["cust_descr"];

                    MasterAdapter.ds.Tables[MasterTBName.CustSales_Info].Rows.Add(dMaster);
                }
                #endregion

                // UpdateTable takes the table name, adapter and dataset by ref, and its result
                // becomes the return value.
                status = ceSqlMethod.sqlWorkRef.UpdateTable(MasterTBName.CustSales_Info, ref MasterAdapter.adCustSales_Info, ref MasterAdapter.ds);
                if (!status)
                    StdMsgBox.UpdateError(MasterTBName.CustSales_Info, ceSqlMethod.sqlWorkRef.GetErrorMsg);
            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveCustSales");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Stages item-range edits from Quo_Itm_Clone into Quo_Itm with the same delete-then-add
        /// passes as SaveRecMain. Rows are keyed on quotation, sales code and the from/to numbers,
        /// with no customer code involved. Nothing is written to the database here.
        /// </summary>
        private bool SaveRecDetail()
        {
            bool status = false;
            try
            {
                #region preprocess
                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Itm_Clone"].Rows.Count; iCntr++)
                {
                    DataRow dR = MasterAdapter.ds.Tables["Quo_Itm_Clone"].Rows[iCntr];
                    // A row deleted in the grid is matched on the values it was loaded with.
                    DataRowVersion version = dR.RowState == DataRowState.Deleted ? DataRowVersion.Original : DataRowVersion.Current;
                    string quoCode = dR["quo_code", version].ToString();
                    string salesCode = dR["sales_code", version].ToString();
                    string frmNo = dR["frmNo", version].ToString();
                    string toNo = dR["toNo", version].ToString();


                    DataRow[] drFind = MasterAdapter.ds.Tables["Quo_Itm"].Select("quo_code ='" + quoCode + "' and sales_code = '" + salesCode + "' and frmNo = '" + frmNo + "' and toNo = '" + toNo + "'");
                    if (drFind.Length > 0)
                    {
                        DataRow dDel = null;
                        for (int i = 0; i < drFind.Length; i++)
                        {
                            dDel = drFind[i];
                            dDel.Delete();
                        }
                    }

                }

                for (int iCntr = 0; iCntr < MasterAdapter.ds.Tables["Quo_Itm_Clone"].Rows.Count; iCntr++)
                {
                    if (MasterAdapter.ds.Tables["Quo_Itm_Clone"].Rows[iCntr].RowState == DataRowState.Deleted)
                        continue;

                    DataRow dC = MasterAdapter.ds.Tables["Quo_Itm_Clone"].Rows[iCntr];
                    DataRow dMaster = MasterAdapter.ds.Tables["Quo_Itm"].NewRow();
                    // Key text is trimmed on the copy. Rates are rebuilt from their text form
                    // through ConvertUtil.ConvertStrToDouble, so a DBNull rate reaches the
                    // converter as an empty string.
                    dMaster["quo_code"] = dC["quo_code"].ToString().Trim();
                    dMaster["sales_code"] = dC["sales_code"].ToString().Trim();
                    dMaster["cont20"] = ConvertUtil.ConvertStrToDouble(dC["cont20"].ToString());
                    dMaster["cont40"] = ConvertUtil.ConvertStrToDouble(dC["cont40"].ToString());
                    dMaster["cont45"] = ConvertUtil.ConvertStrToDouble(dC["cont45"].ToString());
                    dMaster["frmNo"] = dC["frmNo"];
                    dMaster["toNo"] = dC["toNo"];

                    MasterAdapter.ds.Tables["Quo_Itm"].Rows.Add(dMaster);
                }
                #endregion
                status = true;
            }
            catch (Exception err)
            {
                StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "SaveRecDetail");
                status = false;
            }
            return status;
        }

        /// <summary>
        /// Hides the same SaleCode columns as uddSales_InitializeLayout, with the code column
        /// captioned for the customer list.
        /// </summary>
        private void uddCustSales_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            uddCustSales.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["any_tax"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["tax_rate"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["sales_category"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["required_ja"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["act_glcode"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["est_glcode"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["hidden"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["beenused"].Hidden = true;
            uddCustSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Sales Code";
            uddCustSales.DisplayLayout.Bands[0].Columns["code"].Width = 150;
            uddCustSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddCustSales.DisplayLayout.Bands[0].Columns["descr"].Width = 300;
        }

        /// <summary>
        /// Customer and branch are hidden because butCustDescAdd_Click fills them. sales_descr is
        /// ActivateOnly, so it can be focused but not typed into, since the close-up handler fills
        /// it. cust_descr is the free-text column.
        /// </summary>
        private void ugCustSales_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            ugCustSales.DisplayLayout.Bands[0].Columns["cust_code"].Hidden = true;
            ugCustSales.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;

            ugCustSales.DisplayLayout.Bands[0].Columns["sales_code"].Header.Caption = "Sales Code";
            ugCustSales.DisplayLayout.Bands[0].Columns["sales_code"].Width = 70;

            ugCustSales.DisplayLayout.Bands[0].Columns["sales_descr"].Header.Caption = "Sales Description";
            ugCustSales.DisplayLayout.Bands[0].Columns["sales_descr"].Width = 150;
            ugCustSales.DisplayLayout.Bands[0].Columns["sales_descr"].CellActivation = Activation.ActivateOnly;

            ugCustSales.DisplayLayout.Bands[0].Columns["cust_descr"].Header.Caption = "Cust Description";
            ugCustSales.DisplayLayout.Bands[0].Columns["cust_descr"].Width = 150;

            e.Layout.Bands[0].Columns["cust_descr"].CellActivation = Activation.AllowEdit;
        }

        private void ugCustSales_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            // An empty choice leaves the row unchanged.
            if (e.Cell.Text == "")
                return;

            switch (e.Cell.Column.Header.Caption)
            {
                case "Sales Code":
                    {
                        if (uddCustSales == null) return;
                        // The empty quotation code makes the check span the whole clone, so each
                        // sales code may appear only once in the list. The description is then
                        // looked up by the user's branch and the cell text, not taken from the
                        // drop-down row.
                        if (checkCodeExist(e.Cell.Row.Cells["sales_code"].Text, "", "CustSales_Info_Clone"))
                            e.Cell.Row.Cells["sales_descr"].Value = MasterGetDescr.SaleCode(Profile.pBranch, e.Cell.Text);
                        else
                        {
                            // A duplicate is blanked; checkCodeExist has already shown the
                            // message.
                            e.Cell.Row.Cells["sales_code"].Value = "";
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// New rows start with the user's branch and this customer, plus empty code and texts to
        /// fill in the grid. SaveCustSales copies branch and cust_code from these values.
        /// </summary>
        private void butCustDescAdd_Click(object sender, System.EventArgs e)
        {
            DataRow dRow = MasterAdapter.ds.Tables["CustSales_Info_Clone"].NewRow();

            dRow["branch"] = Profile.pBranch;
            dRow["cust_code"] = txtCode.Text;
            dRow["sales_code"] = "";
            dRow["sales_descr"] = "";
            dRow["cust_descr"] = "";

            MasterAdapter.ds.Tables["CustSales_Info_Clone"].Rows.Add(dRow);
        }

        private void butCustDescRmv_Click(object sender, System.EventArgs e)
        {
            // The false argument suppresses the grid's confirmation prompt. Removed rows leave the
            // clone, either dropped or in Deleted state, and SaveCustSales copies neither back.
            ugCustSales.DeleteSelectedRows(false);
        }

        /// <summary>
        /// The guarantee expiry date is used only with the Bk option: its handler enables the
        /// picker, and the Co and Ca handlers disable it.
        /// </summary>
        private void rbGuaranteeCo_CheckedChanged(object sender, System.EventArgs e)
        {
            dtpBGexpDate.Enabled = false;
        }

        private void rbGuaranteeCa_CheckedChanged(object sender, System.EventArgs e)
        {
            dtpBGexpDate.Enabled = false;
        }

        private void rbGuaranteeBk_CheckedChanged(object sender, System.EventArgs e)
        {
            dtpBGexpDate.Enabled = true;
        }

        /// <summary>
        /// Removes the clone tables and all relations from the shared dataset when the form closes.
        /// </summary>
        private void frmCust_Closed(object sender, System.EventArgs e)
        {
            // Relations go first, because a DataSet refuses to remove a table that takes part in a
            // relation. Every relation in the dataset is cleared, not only the clones' relations.
            MasterAdapter.ds.Relations.Clear();
            // Each removal is guarded by Contains, so closing works even when a clone was never
            // created. Removing the clones frees their names for tables added again later.
            if (MasterAdapter.ds.Tables.Contains("Quo_Info_Clone"))
                MasterAdapter.ds.Tables.Remove("Quo_Info_Clone");
            if (MasterAdapter.ds.Tables.Contains("Quo_Hdr_Clone"))
                MasterAdapter.ds.Tables.Remove("Quo_Hdr_Clone");
            if (MasterAdapter.ds.Tables.Contains("Quo_Itm_Clone"))
                MasterAdapter.ds.Tables.Remove("Quo_Itm_Clone");
            
            if (MasterAdapter.ds.Tables.Contains("CustSales_Info_Clone"))
                MasterAdapter.ds.Tables.Remove("CustSales_Info_Clone");
        }

        /// <summary>
        /// Lists pending CRM customers, lets the user pick one, and loads it according to its type.
        /// </summary>
        private void butImpCRM_Click(object sender, System.EventArgs e)
        {
            // The lookup depends on this load. On failure the error text is shown and nothing else
            // runs, including the record count.
            if (!MasterOpenTb.CRMCustomer("WHERE statusname = 'Pending'"))
            {
                StdMsgBox.GeneralInfo(MasterOpenTb.errMsg);
                return;
            }
            // The lookup fills the form fields sCompanyID and sType by ref. The type is compared
            // in upper case, and any other type loads nothing.
            if (MasterLookupTb.CRMCustomer(ref sCompanyID, ref sType))
            {
                if (sType.ToUpper() == "POTENTIAL COMPANY")
                    LoadCRMCust(sCompanyID);
                else if (sType.ToUpper() == "NON-ACCOUNT HOLDER")
                    LoadTrader(sCompanyID);
            }

            // The count is refreshed whether or not a customer was loaded.
            lblTotalRec.Text = dvContact.Count.ToString();
        }
	}
}
