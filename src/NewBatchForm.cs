/*
 * Provides a Windows Forms screen for keeping batch records in the table named by the module ID,
 * listing them in a grid and adding, editing and deleting them. One DataSet holds both the open
 * finance periods for the lookup and the batch table, and the grid binds to that batch table.
 * Saves and deletes change rows in that table, then UpdateDBTable builds insert, update and delete
 * commands and has the SqlDataAdapter write the pending rows. EntryMode tells Save whether to add
 * a row or change an existing one, and EnableControlButton switches between browse and entry
 * states. A client-side SELECT column marks the rows that Edit and Delete act on, and the posted
 * flag and transaction count block changes to batches already in use.
 */
namespace ra.ce.fin.finMaster
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.DXErrorProvider;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using ra.ce.common;
    using ra.ce.fin.finMasterLib;

    public class NewBatchForm : Form
    {
        private GroupControl groupControl1;
        private GroupControl groupControl2;
        private GridControl gridListing;
        private GridView gridViewListing;
        private LabelControl labelControl1;
        private TextEdit txtBatchID;
        private SimpleButton SaveButton;
        private SimpleButton NewButton;
        private LookUpEdit txtFinancePeriod;
        private LabelControl labelControl3;
        private TextEdit txtDescription;
        private LabelControl labelControl2;
        private GroupControl groupControl3;
        private SimpleButton EditButton;
        private SimpleButton DeleteButton;
        private SimpleButton CancelButton;
        private SimpleButton ExitButton;
        /// <summary>
        /// TableDBAccess and TableDBDataset are shared by every load and save; TableDBDataset holds
        /// both the finance-period lookup table and the batch table, each under its own table name.
        /// </summary>
        public DBMethods TableDBAccess = new DBMethods();
        public DataSet TableDBDataset = new DataSet();
        /// <summary>
        /// Fields_Batch stages the values for the row being saved: InitFieldsValue resets it,
        /// SetInputFieldValue copies the entry fields into it, and SaveDBTable reads only from it.
        /// </summary>
        private Fields_NewBatch Fields_Batch = new Fields_NewBatch();
        /// <summary>
        /// EntryMode decides in SaveButton_Click and SaveDBTable whether a new row is added ("NEW")
        /// or an existing in-memory row is looked up and changed; Edit sets "EDIT" and Delete sets
        /// "DELETE".
        /// </summary>
        private string EntryMode = "NEW";
        /// <summary>
        /// DBTable is the batch table name passed in as ModuleID; every query, DataSet table lookup
        /// and generated SQL command uses it.
        /// </summary>
        private string DBTable = "";
        /// <summary>
        /// DBAdapter gets fresh insert, update and delete commands from SetDBCommand before each
        /// Update call.
        /// </summary>
        private SqlDataAdapter DBAdapter = new SqlDataAdapter();
        /// <summary>
        /// mPointer[0] remembers the grid row handle last clicked, so a click on a different row
        /// can clear the SELECT ticks left from the earlier row.
        /// </summary>
        public int[] mPointer = new int[1];
        private GridColumn gridBatchNo;
        private GridColumn gridFinancePeriod;
        private GridColumn gridDescription;
        private GridColumn gridPosted;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gridCreatedDate;
        private GridColumn gridSelect;
        private RepositoryItemCheckEdit repositoryItemSelect;
        private Container components = null;
        private DXValidationProvider dxValidationProvider1;
        private RepositoryItemCheckEdit repositoryItemCheckEdit2;

        /// <summary>
        /// Builds only the controls; DBTable stays empty and no connection is opened.
        /// </summary>
        public NewBatchForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// DBTable is set first; lTrue becomes false when the "TableDB" connection cannot open or
        /// CheckDBTable rejects the five batch table names, and in either case InitializeComponent
        /// is not called, so the form's controls are never created.
        /// </summary>
        public NewBatchForm(string ModuleID, ref bool lTrue)
        {
            lTrue = true;
            this.DBTable = ModuleID;
            if (!this.TableDBAccess.OpenDBConnection("TableDB"))
            {
                lTrue = false;
            }
            else
            {
                string[] strTableSysSource = {
                     TableName_Batch.BLBatch, TableName_Batch.ARBatch, TableName_Batch.APBatch, TableName_Batch.CBBatch, TableName_Batch.GLBatch
                     };
                if (!this.TableDBAccess.CheckDBTable(strTableSysSource))
                {
                    lTrue = false;
                }
                else
                    this.InitializeComponent();
            }
        }

        /// <summary>
        /// The lookup must load first; if it fails, the batch table is not loaded at all and the
        /// grid stays empty.
        /// </summary>
        private void NewBatchForm_Load(object sender, EventArgs e)
        {
            this.Text = "Batch No Maintenance";
            this.EnableControlButton(true);
            if (!this.LoadLookupTable())
                return;
            this.LoadTable();
        }

        /// <summary>
        /// Switches to entry mode with blank fields; EntryMode "NEW" makes Save run the duplicate
        /// check and add a new row.
        /// </summary>
        private void NewButton_Click(object sender, EventArgs e)
        {
            this.EntryMode = "NEW";
            this.EnableControlButton(false);
            this.InitControl();
            this.InitFieldsValue();
            this.dxValidationProvider1.Dispose();
            this.txtBatchID.Enabled = true;
            this.txtBatchID.Focus();
            this.txtDescription.Enabled = true;
            this.txtFinancePeriod.Enabled = true;
        }

        /// <summary>
        /// Leaves entry mode without saving; no DataSet row has been touched yet, since rows are
        /// only changed in SaveDBTable.
        /// </summary>
        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.EntryMode = "NEW";
            this.EnableControlButton(true);
            this.InitControl();
            this.InitFieldsValue();
        }

        /// <summary>
        /// Only after a successful save are the fields cleared, the table reloaded and browse mode
        /// restored, so a failed save or a duplicate leaves the user in entry mode.
        /// </summary>
        private void SaveButton_Click(object sender, EventArgs e)
        {
            if (EntryMode == "NEW")
                if (CheckExist() == true)
                    return;
            SetInputFieldValue();
            if (this.SaveDBTable(this.EntryMode))
            {
                MessageBox.Show("Successfully save!", "Save");
                this.InitControl();
                this.InitFieldsValue();
                this.LoadTable();
                this.EnableControlButton(true);
            }
        }

        /// <summary>
        /// bEnable true is browse mode, with the grid, New, Edit and Delete on and Save, Cancel and
        /// the three fields off; false is entry mode, the reverse. Exit is never changed.
        /// </summary>
        private void EnableControlButton(bool bEnable)
        {
            this.gridListing.Enabled = bEnable;
            this.NewButton.Enabled = bEnable;
            this.EditButton.Enabled = bEnable;
            this.DeleteButton.Enabled = bEnable;
            this.SaveButton.Enabled = !bEnable;
            this.CancelButton.Enabled = !bEnable;
            this.txtBatchID.Enabled = !bEnable;
            this.txtDescription.Enabled = !bEnable;
            txtFinancePeriod.Enabled = !bEnable;
        }

        /// <summary>
        /// Fills the Financial table with periods whose closed flag is '0' and binds the lookup to
        /// it: the stored value is code, while the shown text is CodeValue, e.g. "Q1 - First
        /// quarter - 3", which CodeValue later splits back to "Q1". Returns false after showing a
        /// message when the read fails.
        /// </summary>
        private bool LoadLookupTable()
        {
            bool flag = false;
            string CommandStr = "";
            CommandStr = " Select code, descr, period, code+' - '+descr+' - '+cast(period as char) as CodeValue from " + TableName_Batch.Financial + " WHERE closed='0'";
            if (!TableDBAccess.GetTableRecords(TableName_Batch.Financial, CommandStr, ref TableDBDataset))
            {
                MessageBox.Show("Fail to open" + TableName_Batch.Financial + " table!", "Open Table");
                return flag;
            }
            else
            {
                txtFinancePeriod.Properties.DataSource = TableDBDataset.Tables[TableName_Batch.Financial];
                txtFinancePeriod.Properties.ValueMember = "code";
                txtFinancePeriod.Properties.DisplayMember = "CodeValue";
                // The three popup columns are added to the existing collection, so a second call
                // would add a second set.
                LookUpColumnInfoCollection colls = txtFinancePeriod.Properties.Columns;

                colls.Add(new LookUpColumnInfo("code", "Code", 10));
                colls.Add(new LookUpColumnInfo("descr", "Description", 35));
                colls.Add(new LookUpColumnInfo("period", "Period", 20));

                txtFinancePeriod.Properties.PopupWidth = 400;
                // F1 closes the lookup popup.
                txtFinancePeriod.Properties.CloseUpKey = new KeyShortcut(Keys.F1);
                flag = true;
                return flag;
            }
        }

        /// <summary>
        /// Reads every row of DBTable into the shared DataSet and binds the grid to that table; it
        /// runs at load and again after each successful save.
        /// </summary>
        private void LoadTable()
        {
            string CommandStr = "";
            CommandStr = " Select * from " + DBTable;
            if (!this.TableDBAccess.GetTableRecords(DBTable, CommandStr, ref this.TableDBDataset))
            {
                MessageBox.Show("Fail to open" + DBTable + " table!", "Open Table");
            }
            else
            {
                // SELECT is not in any generated SQL command, so ticking rows changes nothing in
                // the database; the guard skips Add when the table already has the column, since
                // adding a second column of the same name throws.
                DataColumn column = new DataColumn("SELECT", Type.GetType("System.Boolean"));
                if (this.TableDBDataset.Tables[DBTable].Columns.Contains("SELECT") == false)
                {
                    this.TableDBDataset.Tables[DBTable].Columns.Add(column);
                }
                this.gridListing.DataSource = this.TableDBDataset.Tables[DBTable];
            }
        }

        private void InitControl()
        {
            this.txtBatchID.Text = "";
            this.txtDescription.Text = "";
            this.txtFinancePeriod.EditValue = "";
        }

        /// <summary>
        /// Resets the staged values to the defaults a new batch starts with: zero amount and
        /// transaction count, not printed, PostedYN "N", and the current user as creator.
        /// </summary>
        private void InitFieldsValue()
        {
            this.Fields_Batch.BatchNo = "";
            this.Fields_Batch.FinancePeriod = "";
            this.Fields_Batch.Description = "";

            this.Fields_Batch.BatchTotalAmt = 0;
            this.Fields_Batch.TotalTrx = 0;
            this.Fields_Batch.PrintedYN = false;

            this.Fields_Batch.CreatedBy = Profile.pUser;
            // DateCreated holds today's date with no time part.
            this.Fields_Batch.DateCreated = DateTime.Today;
            this.Fields_Batch.PostedYN = "N";
        }

        /// <summary>
        /// Counts rows for the current branch with the typed batch number and the chosen period's
        /// code; single quotes are doubled so a value such as O'B stays inside its SQL literal.
        /// When FetchRecord reports a match, the batch field is cleared and refocused and true
        /// stops the save.
        /// </summary>
        private bool CheckExist()
        {
            bool flag = false;
            string str = "select count(*) from " + this.DBTable + " where BranchID= '" + Profile.pBranch + "' and BatchNo='" + this.txtBatchID.Text.Trim().Replace("'", "''") + "'  AND FinancePeriod='" + this.CodeValue(txtFinancePeriod).Replace("'", "''") + "'";

            flag = this.TableDBAccess.FetchRecord(str);
            if (flag)
            {
                MessageBox.Show("The Batch No is already exist! \nPlease enter new Code.", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.txtBatchID.Text = "";
                this.txtBatchID.Focus();
            }
            return flag;
        }

        /// <summary>
        /// Splits the lookup's displayed text at each '-' and trims the first piece, so "Q1 - First
        /// quarter - 3" gives "Q1" and an empty text gives ""; this relies on the code itself
        /// holding no '-'.
        /// </summary>
        private string CodeValue(LookUpEdit LookupEditor)
        {
            string s = "";
            if (LookupEditor.Text != "")
            {
                string[] strArray = LookupEditor.Text.ToString().Split(new char[] { '-' });
                s = strArray[0].Trim().ToString();
            }
            return s;
        }
        /// <summary>
        /// Must run before SaveDBTable, which reads Fields_Batch and not the controls.
        /// </summary>
        private void SetInputFieldValue()
        {
            this.Fields_Batch.BatchNo = this.txtBatchID.Text.ToString().Trim();
            this.Fields_Batch.FinancePeriod = this.CodeValue(txtFinancePeriod);
            this.Fields_Batch.Description = this.txtDescription.Text.ToString().Trim();
        }

        /// <summary>
        /// In NEW mode a fresh row gets the key and creator columns; otherwise the in-memory row
        /// with the same branch, batch number and period is found. Both paths then overwrite
        /// amount, count, printed and posted columns with whatever Fields_Batch holds, which after
        /// InitFieldsValue are 0, 0, false and "N".
        /// </summary>
        public bool SaveDBTable(string EntryMode)
        {
            bool flag = false;
            DataRow row = null;
            try
            {
                if (EntryMode == "NEW")
                {
                    row = this.TableDBDataset.Tables[this.DBTable].NewRow();
                    row["BranchID"] = Profile.pBranch;
                    row["BatchNo"] = this.Fields_Batch.BatchNo;
                    row["FinancePeriod"] = this.Fields_Batch.FinancePeriod;

                    row["CreatedBy"] = this.Fields_Batch.CreatedBy;
                    row["DateCreated"] = this.Fields_Batch.DateCreated;
                }
                else
                {
                    DataRow[] dataRowArray = this.TableDBDataset.Tables[this.DBTable].Select("BranchID='" + Profile.pBranch + "' and BatchNo='" + this.Fields_Batch.BatchNo + "'  and FinancePeriod='" + this.Fields_Batch.FinancePeriod + "' ");
                    if (dataRowArray.Length > 0)
                        row = dataRowArray[0];
                }
                row["Description"] = this.Fields_Batch.Description;

                row["BatchTotalAmt"] = this.Fields_Batch.BatchTotalAmt;
                row["TotalTrx"] = this.Fields_Batch.TotalTrx;
                row["PrintedYN"] = this.Fields_Batch.PrintedYN;
                row["PostedYN"] = this.Fields_Batch.PostedYN;
                // PostedDate is set to null on every save, new or edited.
                row["PostedDate"] = DBNull.Value;
                row["PostedBy"] = this.Fields_Batch.PostedBy;

                // Rows.Add gives the row Added state so the adapter sends an INSERT for it; an
                // edited row is already in the table with Modified state and gets an UPDATE.
                if (EntryMode == "NEW")
                    this.TableDBDataset.Tables[this.DBTable].Rows.Add(row);

                if (!this.UpdateDBTable())
                    return flag;
                else
                    flag = true;
            }
            catch (Exception ex)
            {
                // Any exception while building or adding the row is shown and the method returns
                // false.
                MessageBox.Show(ex.Source + "\n" + ex.Message, "SaveDBTable");
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Rebuilds the adapter commands and, for the MSSQL database type, has the adapter send one
        /// INSERT, UPDATE or DELETE for each Added, Modified or Deleted row of DBTable. Returns
        /// false only when an exception is caught and shown.
        /// </summary>
        public bool UpdateDBTable()
        {
            bool flag = false;
            try
            {
                this.SetDBCommand();
                if (DBPara.DBType == "MSSQL")
                    this.DBAdapter.Update(this.TableDBDataset, this.DBTable);
                flag = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Source + "\n" + ex.Message, "UpdateDBTable");
            }
            return flag;
        }

        /// <summary>
        /// The three commands are built only for the "MSSQL" database type; for any other value the
        /// adapter's commands are left as they were.
        /// </summary>
        private void SetDBCommand()
        {
            string dbType;
            if ((dbType = DBPara.DBType) != null)
            {
                if (dbType == "MSSQL")
                {
                    SqlCommand sqlCommand1 = new SqlCommand();
                    sqlCommand1.CommandText = "INSERT INTO " + this.DBTable + " (BranchID, BatchNo, FinancePeriod, Description,  BatchTotalAmt, TotalTrx, PrintedYN, CreatedBy, DateCreated, PostedYN, PostedDate,  PostedBy) VALUES (@BranchID, @BatchNo, @FinancePeriod, @Description, @BatchTotalAmt,  @TotalTrx, @PrintedYN, @CreatedBy, @DateCreated, @PostedYN, @PostedDate, @PostedBy) ";
                    this.SetFieldsVar(ref sqlCommand1);
                    this.DBAdapter.InsertCommand = sqlCommand1;
                    SqlCommand sqlCommand2 = new SqlCommand();
                    // UPDATE and DELETE locate the stored row by branch, batch number and period.
                    sqlCommand2.CommandText = "UPDATE " + this.DBTable + " SET BranchID=@BranchID, BatchNo=@BatchNo, FinancePeriod=@FinancePeriod,  Description=@Description, BatchTotalAmt=@BatchTotalAmt, TotalTrx=@TotalTrx, PrintedYN=@PrintedYN,  CreatedBy=@CreatedBy, DateCreated=@DateCreated, PostedYN=@PostedYN, PostedDate=@PostedDate,  PostedBy=@PostedBy  WHERE (BranchID = @OriginalBranchID) and (BatchNo=@OriginalBatchNo) AND (FinancePeriod=@OriginalFinancePeriod)";
                    this.SetFieldsVar(ref sqlCommand2);
                    this.DBAdapter.UpdateCommand = sqlCommand2;
                    SqlCommand sqlCommand3 = new SqlCommand();
                    sqlCommand3.CommandText = "DELETE FROM " + this.DBTable + " WHERE (BranchID = @OriginalBranchID) and (BatchNo=@OriginalBatchNo) AND (FinancePeriod=@OriginalFinancePeriod)";
                    this.SetFieldsVar(ref sqlCommand3);
                    this.DBAdapter.DeleteCommand = sqlCommand3;
                }
            }
        }

        /// <summary>
        /// Each parameter names a DataTable column as its source, so the adapter fills it from each
        /// row it writes; the sizes fix the char lengths sent, e.g. BatchNo as char(5) and
        /// Description as char(50), matching the 50-character limit of the description field.
        /// </summary>
        private void SetFieldsVar(ref SqlCommand cmd)
        {
            cmd.Parameters.Clear();
            cmd.Connection = this.TableDBAccess.MSSQLConnection;
            cmd.CommandType = CommandType.Text;
            cmd.Parameters.Add(new SqlParameter("@BranchID", SqlDbType.Char, 3, "BranchID"));
            cmd.Parameters.Add(new SqlParameter("@BatchNo", SqlDbType.Char, 5, "BatchNo"));
            cmd.Parameters.Add(new SqlParameter("@FinancePeriod", SqlDbType.Char, 10, "FinancePeriod"));
            cmd.Parameters.Add(new SqlParameter("@Description", SqlDbType.Char, 50, "Description"));
            cmd.Parameters.Add(new SqlParameter("@BatchTotalAmt", SqlDbType.Float, 9, "BatchTotalAmt"));
            cmd.Parameters.Add(new SqlParameter("@TotalTrx", SqlDbType.Int, 4, "TotalTrx"));

            cmd.Parameters.Add(new SqlParameter("@PrintedYN", SqlDbType.Bit, 1, "PrintedYN"));
            cmd.Parameters.Add(new SqlParameter("@CreatedBy", SqlDbType.Char, 10, "CreatedBy"));
            cmd.Parameters.Add(new SqlParameter("@DateCreated", SqlDbType.DateTime, 8, "DateCreated"));
            cmd.Parameters.Add(new SqlParameter("@PostedYN", SqlDbType.Char, 1, "PostedYN"));
            cmd.Parameters.Add(new SqlParameter("@PostedDate", SqlDbType.DateTime, 8, "PostedDate"));
            cmd.Parameters.Add(new SqlParameter("@PostedBy", SqlDbType.Char, 10, "PostedBy"));

            // The Original parameters read the same source columns as the SET parameters; because
            // Edit keeps batch number and period disabled, those columns still hold the stored
            // row's key when an UPDATE runs.
            cmd.Parameters.Add(new SqlParameter("@OriginalBranchID", SqlDbType.Char, 3, "BranchID"));
            cmd.Parameters.Add(new SqlParameter("@OriginalBatchNo", SqlDbType.Char, 5, "BatchNo"));
            cmd.Parameters.Add(new SqlParameter("@OriginalFinancePeriod", SqlDbType.Char, 10, "FinancePeriod"));
        }

        /// <summary>
        /// Requires at least one ticked row, but the row it checks is the one whose batch number
        /// and period match the entry fields, as filled by DisplayRecord on the last grid click. A
        /// posted batch or one with transactions stops the edit; otherwise only the description
        /// opens and EntryMode becomes "EDIT".
        /// </summary>
        private void EditButton_Click(object sender, EventArgs e)
        {
            if (this.TableDBDataset.Tables[this.DBTable].Select("SELECT ='true'").Length == 0)
            {
                MessageBox.Show("No Record Selected", "Edit");
            }
            else
            {
                string CondStr = "BatchNo ='" + this.txtBatchID.Text.ToString().Trim() + "' and  FinancePeriod='" + this.CodeValue(txtFinancePeriod) + "'";
                DataRow[] datarow = TableDBDataset.Tables[this.DBTable].Select(CondStr);
                if (datarow.Length > 0)
                {
                    if (!CheckBatchPosted(datarow[0]))
                        return;

                    if (!CheckTotalTrx(datarow[0]))
                        return;
                }

                // EnableControlButton(false) opens all three fields, so the key fields are shut
                // again right after it.
                this.EnableControlButton(false);
                this.txtBatchID.Enabled = false;
                this.txtFinancePeriod.Enabled = false;
                this.txtDescription.Enabled = true;
                this.txtDescription.Focus();
                this.EntryMode = "EDIT";
            }
        }

        /// <summary>
        /// Shows the clicked row in the entry fields, clearing ticks from another row first.
        /// </summary>
        private void gridListing_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = this.gridViewListing.FocusedRowHandle;
            if (this.mPointer.Length > 0)
            {
                if (this.mPointer[0] != focusedRowHandle)
                {
                    // Every ticked row is cleared: once the grid is sorted or filtered, the
                    // remembered handle no longer names the row that was ticked.
                    foreach (DataRow dataRow in this.TableDBDataset.Tables[this.DBTable].Select("SELECT = 'true'"))
                        dataRow["SELECT"] = false;
                    this.mPointer[0] = focusedRowHandle;
                }
            }
            else
                this.mPointer[0] = focusedRowHandle;
            // GetDataRow can return null for a handle with no data row, and the check skips
            // display then.
            DataRow dr = this.gridViewListing.GetDataRow(focusedRowHandle);
            if (dr != null)
                this.DisplayRecord(dr);
        }

        /// <summary>
        /// Fills the entry fields from a grid row and tints them SlateBlue.
        /// </summary>
        private void DisplayRecord(DataRow dr)
        {
            this.txtBatchID.Text = dr["BatchNo"].ToString().Trim();
            this.txtDescription.Text = dr["Description"].ToString().Trim();
            this.txtFinancePeriod.Text = dr["FinancePeriod"].ToString().Trim();
            this.txtBatchID.Properties.Appearance.ForeColor = Color.SlateBlue;
            this.txtDescription.Properties.Appearance.ForeColor = Color.SlateBlue;
            this.txtFinancePeriod.Properties.Appearance.ForeColor = Color.SlateBlue;
        }
        /// <summary>
        /// Runs when a Select check box is clicked: ticks in other rows are cleared when the
        /// focused row changed, then the focused row's SELECT is set true and the row is shown in
        /// the entry fields.
        /// </summary>
        private void repositoryItemSelect_Click(object sender, EventArgs e)
        {
            int focusedRowHandle = this.gridViewListing.FocusedRowHandle;
            if (this.mPointer.Length > 0)
            {
                if (this.mPointer[0] != focusedRowHandle)
                {
                    foreach (DataRow dataRow in this.TableDBDataset.Tables[this.DBTable].Select("SELECT = 'true'"))
                        dataRow["SELECT"] = false;
                    this.mPointer[0] = focusedRowHandle;
                }
                DataRow row1 = this.gridViewListing.GetDataRow(focusedRowHandle);
                if (row1 != null)
                    row1["SELECT"] = true;
            }
            DataRow dr = this.gridViewListing.GetDataRow(focusedRowHandle);
            if (dr != null)
                this.DisplayRecord(dr);
        }

        /// <summary>
        /// Every ticked row is checked before any is removed: one posted batch or one with
        /// transactions ends the whole delete with no row changed. After confirmation the rows are
        /// marked Deleted and UpdateDBTable sends a DELETE for each.
        /// </summary>
        private void DeleteButton_Click(object sender, EventArgs e)
        {
            if (this.TableDBDataset.Tables[this.DBTable].Select("Select = 'true'").Length == 0)
            {
                MessageBox.Show("No record to delete.\nPlease select a record to delete.", "Delete Action");
            }
            else
            {
                foreach (DataRow dr in this.TableDBDataset.Tables[this.DBTable].Select("Select = 'true'"))
                    if (!CheckBatchPosted(dr) || !CheckTotalTrx(dr))
                        return;
                if (DialogResult.Yes != MessageBox.Show("Really want to delete the record?", "Delete Record", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    return;
                DataRow[] dataRowArray;
                int index;
                dataRowArray = this.TableDBDataset.Tables[this.DBTable].Select("Select = 'true'");
                for (index = 0; index < dataRowArray.Length; ++index)
                {
                    DataRow dataRow = dataRowArray[index];
                    // Delete only marks the row; it stays in the table as Deleted until the
                    // adapter's Update writes and accepts the change.
                    dataRow.Delete();
                }
                try
                {
                    this.EntryMode = "DELETE";
                    if (!this.UpdateDBTable())
                        return;
                    MessageBox.Show("Record Deleted! ", "Delete Record");
                    this.InitControl();
                    this.InitFieldsValue();
                    this.EnableControlButton(true);
                    return;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Delete");
                    return;
                }
            }
        }

        /// <summary>
        /// Shows a message and returns false when TotalTrx converts to a number above 0; e.g. a
        /// batch with 3 transactions cannot be edited or deleted, while 0 passes.
        /// </summary>
        private bool CheckTotalTrx(DataRow dr)
        {
            bool flag = false;
            int num = ConvertUtil.ConvertObjToInt(dr["TotalTrx"]);
            if (num > 0)
            {
                MessageBox.Show("Batch No:" + dr["BatchNo"].ToString().Trim() + " Finance Period='" + dr["FinancePeriod"].ToString().Trim() + "'  already used, cannot edit/delete!");
                return flag;
            }
            else
            {
                flag = true;
                return flag;
            }
        }

        /// <summary>
        /// Compares PostedYN, trimmed and upper-cased, with "Y", so "y" and "Y " both count as
        /// posted; any other value, including empty, passes.
        /// </summary>
        private bool CheckBatchPosted(DataRow dr)
        {
            bool flag = false;
            string str = dr["PostedYN"].ToString().Trim();
            if (str.ToUpper().Trim() == "Y")
            {
                MessageBox.Show("Batch No:" + dr["BatchNo"].ToString().Trim() + " Finance Period='" + dr["FinancePeriod"].ToString().Trim() + "'  already posted, cannot edit/delete!");
                return flag;
            }
            else
            {
                flag = true;
                return flag;
            }
        }

        private void ExitButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Disposes the designer container's components along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out the controls and wires their events; in the grid only the Select
        /// column is editable, and the batch field accepts at most 3 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.groupControl1 = new GroupControl();
            this.txtFinancePeriod = new LookUpEdit();
            this.labelControl3 = new LabelControl();
            this.txtDescription = new TextEdit();
            this.labelControl2 = new LabelControl();
            this.txtBatchID = new TextEdit();
            this.labelControl1 = new LabelControl();
            this.groupControl2 = new GroupControl();
            this.gridListing = new GridControl();
            this.gridViewListing = new GridView();
            this.gridBatchNo = new GridColumn();
            this.gridFinancePeriod = new GridColumn();
            this.gridDescription = new GridColumn();
            this.gridPosted = new GridColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.gridCreatedDate = new GridColumn();
            this.gridSelect = new GridColumn();
            this.repositoryItemSelect = new RepositoryItemCheckEdit();
            this.NewButton = new SimpleButton();
            this.SaveButton = new SimpleButton();
            this.groupControl3 = new GroupControl();
            this.ExitButton = new SimpleButton();
            this.CancelButton = new SimpleButton();
            this.EditButton = new SimpleButton();
            this.DeleteButton = new SimpleButton();
            this.dxValidationProvider1 = new DXValidationProvider(this.components);
            this.repositoryItemCheckEdit2 = new RepositoryItemCheckEdit();
            this.groupControl1.BeginInit();
            this.groupControl1.SuspendLayout();
            this.txtFinancePeriod.Properties.BeginInit();
            this.txtDescription.Properties.BeginInit();
            this.txtBatchID.Properties.BeginInit();
            this.groupControl2.BeginInit();
            this.groupControl2.SuspendLayout();
            this.gridListing.BeginInit();
            this.gridViewListing.BeginInit();
            this.repositoryItemCheckEdit1.BeginInit();
            this.repositoryItemSelect.BeginInit();
            this.groupControl3.BeginInit();
            this.groupControl3.SuspendLayout();
            this.dxValidationProvider1.BeginInit();
            this.repositoryItemCheckEdit2.BeginInit();
            this.SuspendLayout();
            this.groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl1.Controls.Add((Control)this.txtFinancePeriod);
            this.groupControl1.Controls.Add((Control)this.labelControl3);
            this.groupControl1.Controls.Add((Control)this.txtDescription);
            this.groupControl1.Controls.Add((Control)this.labelControl2);
            this.groupControl1.Controls.Add((Control)this.txtBatchID);
            this.groupControl1.Controls.Add((Control)this.labelControl1);
            this.groupControl1.Location = new Point(12, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new Size(683, 116);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Entries";
            this.txtFinancePeriod.EnterMoveNextControl = true;
            this.txtFinancePeriod.Location = new Point(108, 84);
            this.txtFinancePeriod.Name = "txtFinancePeriod";
            this.txtFinancePeriod.Properties.AllowNullInput = DefaultBoolean.True;
            this.txtFinancePeriod.Properties.Buttons.AddRange(new EditorButton[] {
      new EditorButton(ButtonPredefines.Combo)});
            this.txtFinancePeriod.Properties.NullText = "";
            this.txtFinancePeriod.Size = new Size(235, 20);
            this.txtFinancePeriod.TabIndex = 5;
            this.labelControl3.Location = new Point(22, 88);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new Size(77, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Finance Period :";
            this.txtDescription.EnterMoveNextControl = true;
            this.txtDescription.Location = new Point(108, 57);
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Properties.MaxLength = 50;
            this.txtDescription.Size = new Size(463, 20);
            this.txtDescription.TabIndex = 3;
            this.labelControl2.Location = new Point(22, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(60, 13);
            this.labelControl2.TabIndex = 2;
            this.labelControl2.Text = "Description :";
            this.txtBatchID.EnterMoveNextControl = true;
            this.txtBatchID.Location = new Point(108, 31);
            this.txtBatchID.Name = "txtBatchID";
            this.txtBatchID.Properties.MaxLength = 3;
            this.txtBatchID.Size = new Size(118, 20);
            this.txtBatchID.TabIndex = 1;
            this.labelControl1.Location = new Point(22, 34);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(48, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Batch ID :";
            this.groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupControl2.Controls.Add((Control)this.gridListing);
            this.groupControl2.Location = new Point(12, 134);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new Size(683, 320);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Listing";
            this.gridListing.Dock = DockStyle.Fill;
            this.gridListing.Location = new Point(2, 20);
            this.gridListing.MainView = (BaseView)this.gridViewListing;
            this.gridListing.Name = "gridListing";
            this.gridListing.RepositoryItems.AddRange(new RepositoryItem[] {
            (RepositoryItem) this.repositoryItemCheckEdit1,
            (RepositoryItem) this.repositoryItemSelect,
            (RepositoryItem) this.repositoryItemCheckEdit2});
            this.gridListing.Size = new Size(679, 298);
            this.gridListing.TabIndex = 0;
            this.gridListing.ViewCollection.AddRange(new BaseView[] {
            (BaseView) this.gridViewListing});
            this.gridListing.Click += new EventHandler(this.gridListing_Click);
            this.gridViewListing.Columns.AddRange(new GridColumn[] {
            this.gridBatchNo,
            this.gridFinancePeriod,
            this.gridDescription,
            this.gridPosted,
            this.gridCreatedDate,
            this.gridSelect});
            this.gridViewListing.GridControl = this.gridListing;
            this.gridViewListing.Name = "gridViewListing";
            this.gridViewListing.OptionsView.ShowAutoFilterRow = true;
            this.gridViewListing.OptionsView.ShowGroupPanel = false;
            this.gridBatchNo.Caption = "Batch No";
            this.gridBatchNo.FieldName = "BatchNo";
            this.gridBatchNo.Name = "gridBatchNo";
            this.gridBatchNo.OptionsColumn.AllowEdit = false;
            this.gridBatchNo.Visible = true;
            this.gridBatchNo.VisibleIndex = 1;
            this.gridBatchNo.Width = 69;
            this.gridFinancePeriod.Caption = "Finance Period";
            this.gridFinancePeriod.FieldName = "FinancePeriod";
            this.gridFinancePeriod.Name = "gridFinancePeriod";
            this.gridFinancePeriod.OptionsColumn.AllowEdit = false;
            this.gridFinancePeriod.Visible = true;
            this.gridFinancePeriod.VisibleIndex = 3;
            this.gridFinancePeriod.Width = 168;
            this.gridDescription.Caption = "Description";
            this.gridDescription.FieldName = "Description";
            this.gridDescription.Name = "gridDescription";
            this.gridDescription.OptionsColumn.AllowEdit = false;
            this.gridDescription.Visible = true;
            this.gridDescription.VisibleIndex = 2;
            this.gridDescription.Width = 228;
            this.gridPosted.Caption = "Posted";
            this.gridPosted.ColumnEdit = (RepositoryItem)this.repositoryItemCheckEdit1;
            this.gridPosted.Name = "gridPosted";
            this.gridPosted.OptionsColumn.AllowEdit = false;
            this.gridPosted.Visible = true;
            this.gridPosted.VisibleIndex = 4;
            this.gridPosted.Width = 71;
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = StyleIndeterminate.Unchecked;
            this.gridCreatedDate.Caption = "Created Date";
            this.gridCreatedDate.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridCreatedDate.DisplayFormat.FormatType = FormatType.DateTime;
            this.gridCreatedDate.FieldName = "DateCreated";
            this.gridCreatedDate.Name = "gridCreatedDate";
            this.gridCreatedDate.OptionsColumn.AllowEdit = false;
            this.gridCreatedDate.Visible = true;
            this.gridCreatedDate.VisibleIndex = 5;
            this.gridCreatedDate.Width = 65;
            this.gridSelect.Caption = "Select";
            this.gridSelect.ColumnEdit = (RepositoryItem)this.repositoryItemSelect;
            this.gridSelect.FieldName = "SELECT";
            this.gridSelect.Name = "gridSelect";
            this.gridSelect.Visible = true;
            this.gridSelect.VisibleIndex = 0;
            this.gridSelect.Width = 57;
            this.repositoryItemSelect.AutoHeight = false;
            this.repositoryItemSelect.Name = "repositoryItemSelect";
            this.repositoryItemSelect.NullStyle = StyleIndeterminate.Unchecked;
            this.repositoryItemSelect.Click += new EventHandler(this.repositoryItemSelect_Click);
            this.NewButton.Location = new Point(15, 23);
            this.NewButton.Name = "NewButton";
            this.NewButton.Size = new Size(68, 37);
            this.NewButton.TabIndex = 6;
            this.NewButton.Text = "New";
            this.NewButton.Click += new EventHandler(this.NewButton_Click);
            this.SaveButton.Location = new Point(15, 64);
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new Size(68, 37);
            this.SaveButton.TabIndex = 7;
            this.SaveButton.Text = "Save";
            this.SaveButton.Click += new EventHandler(this.SaveButton_Click);
            this.groupControl3.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.groupControl3.Controls.Add((Control)this.ExitButton);
            this.groupControl3.Controls.Add((Control)this.CancelButton);
            this.groupControl3.Controls.Add((Control)this.EditButton);
            this.groupControl3.Controls.Add((Control)this.DeleteButton);
            this.groupControl3.Controls.Add((Control)this.SaveButton);
            this.groupControl3.Controls.Add((Control)this.NewButton);
            this.groupControl3.Location = new Point(701, 12);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new Size(99, 343);
            this.groupControl3.TabIndex = 2;
            this.ExitButton.Location = new Point(15, 236);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new Size(68, 37);
            this.ExitButton.TabIndex = 11;
            this.ExitButton.Text = "Exit";
            this.ExitButton.Click += new EventHandler(this.ExitButton_Click);
            this.CancelButton.Location = new Point(15, 193);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new Size(68, 37);
            this.CancelButton.TabIndex = 10;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.EditButton.Location = new Point(15, 150);
            this.EditButton.Name = "EditButton";
            this.EditButton.Size = new Size(68, 37);
            this.EditButton.TabIndex = 9;
            this.EditButton.Text = "Edit";
            this.EditButton.Click += new EventHandler(this.EditButton_Click);
            this.DeleteButton.Location = new Point(15, 107);
            this.DeleteButton.Name = "DeleteButton";
            this.DeleteButton.Size = new Size(68, 37);
            this.DeleteButton.TabIndex = 8;
            this.DeleteButton.Text = "Delete";
            this.DeleteButton.Click += new EventHandler(this.DeleteButton_Click);
            this.repositoryItemCheckEdit2.AutoHeight = false;
            this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(814, 466);
            this.Controls.Add((Control)this.groupControl3);
            this.Controls.Add((Control)this.groupControl2);
            this.Controls.Add((Control)this.groupControl1);
            this.Name = "NewBatchForm";
            this.Text = "New Batch Form";
            this.Load += new EventHandler(this.NewBatchForm_Load);
            this.groupControl1.EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            this.txtFinancePeriod.Properties.EndInit();
            this.txtDescription.Properties.EndInit();
            this.txtBatchID.Properties.EndInit();
            this.groupControl2.EndInit();
            this.groupControl2.ResumeLayout(false);
            this.gridListing.EndInit();
            this.gridViewListing.EndInit();
            this.repositoryItemCheckEdit1.EndInit();
            this.repositoryItemSelect.EndInit();
            this.groupControl3.EndInit();
            this.groupControl3.ResumeLayout(false);
            this.dxValidationProvider1.EndInit();
            this.repositoryItemCheckEdit2.EndInit();
            this.ResumeLayout(false);
        }
    }
}
