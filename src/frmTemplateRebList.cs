/*
 * Lists the template rebate codes of the current branch in a two-level grid, where each code row
 * holds its detail rows, and lets the user search, open, add, delete and refresh them. On load the
 * form styles its controls and fills the search combo. LoadTable then reads the distinct codes and
 * the full detail rows into the shared MasterAdapter.ds dataset and links the two tables by code,
 * so the grid shows the details as a child band. A DataView sits between the dataset and the grid,
 * so the search filter survives every rebind. Deleting first checks Rebate_Sales for use of the
 * code, then removes the rows and writes them back through the adapter, while printing loads
 * vendor rows into a separate dataset for a Crystal report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMasterLib;
using CrystalDecisions.CrystalReports.Engine;
using ra.ce.fin.masterRpt;

namespace ra.ce.fin.finMaster
{
    public class frmTemplateRebList : System.Windows.Forms.Form
    {
        private string GBranch;
        private string sTitle;
        /// <summary>
        /// View over the TemplateRebate table that the grid binds to. The search sets its
        /// RowFilter, and because the same view object is rebound after refresh and delete, the
        /// filter stays in force.
        /// </summary>
        private DataView dvFilter = new DataView();
        private string rptTitle = "";
        /// <summary>
        /// Holds only the VendorSql table that the print report reads, kept apart from the shared
        /// MasterAdapter.ds.
        /// </summary>
        private DataSet dsVendor = new DataSet();
        /// <summary>
        /// Replaced by a new ReportDocument on each print.
        /// </summary>
        ReportDocument oRpt = null;
        internal System.Windows.Forms.Label lblUser;
        internal System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button butNew;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Label lblTotalRec;
        private System.Windows.Forms.ComboBox cboSearch;	
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label lblTotalRecCap;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butSearch;
        private System.Windows.Forms.Button butRefresh;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public frmTemplateRebList()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUser = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butNew = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butPrint = new System.Windows.Forms.Button();
            this.butSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.cboSearch = new System.Windows.Forms.ComboBox();
            this.lblTotalRecCap = new System.Windows.Forms.Label();
            this.lblTotalRec = new System.Windows.Forms.Label();
            this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.butRefresh = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(432, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(248, 28);
            this.lblUser.TabIndex = 54;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(696, 28);
            this.lblTitle.TabIndex = 53;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.butExit,
                                                                                    this.butDelete,
                                                                                    this.butNew});
            this.groupBox1.Location = new System.Drawing.Point(634, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(57, 133);
            this.groupBox1.TabIndex = 55;
            this.groupBox1.TabStop = false;
            // 
            // butExit
            // 
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(6, 90);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(44, 36);
            this.butExit.TabIndex = 2;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butDelete
            // 
            this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDelete.Location = new System.Drawing.Point(6, 50);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(44, 36);
            this.butDelete.TabIndex = 1;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butNew
            // 
            this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNew.Location = new System.Drawing.Point(6, 11);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(44, 36);
            this.butNew.TabIndex = 0;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.butRefresh,
                                                                                    this.butPrint,
                                                                                    this.butSearch,
                                                                                    this.txtSearch,
                                                                                    this.cboSearch});
            this.groupBox2.Location = new System.Drawing.Point(12, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(617, 56);
            this.groupBox2.TabIndex = 56;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search Vendor Details";
            // 
            // butPrint
            // 
            this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrint.Location = new System.Drawing.Point(448, 16);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(75, 24);
            this.butPrint.TabIndex = 68;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butSearch
            // 
            this.butSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSearch.Location = new System.Drawing.Point(368, 16);
            this.butSearch.Name = "butSearch";
            this.butSearch.Size = new System.Drawing.Size(75, 24);
            this.butSearch.TabIndex = 67;
            this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(140, 20);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(140, 20);
            this.txtSearch.TabIndex = 1;
            this.txtSearch.Text = "";
            this.txtSearch.TextChanged += new System.EventHandler(this.txtSearch_TextChanged);
            // 
            // cboSearch
            // 
            this.cboSearch.Location = new System.Drawing.Point(16, 20);
            this.cboSearch.Name = "cboSearch";
            this.cboSearch.Size = new System.Drawing.Size(121, 21);
            this.cboSearch.TabIndex = 0;
            // 
            // lblTotalRecCap
            // 
            this.lblTotalRecCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRecCap.Location = new System.Drawing.Point(430, 96);
            this.lblTotalRecCap.Name = "lblTotalRecCap";
            this.lblTotalRecCap.TabIndex = 58;
            this.lblTotalRecCap.Text = "Total Record(s)";
            this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTotalRec
            // 
            this.lblTotalRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalRec.Location = new System.Drawing.Point(529, 96);
            this.lblTotalRec.Name = "lblTotalRec";
            this.lblTotalRec.TabIndex = 59;
            this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraGrid1
            // 
            this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ultraGrid1.Location = new System.Drawing.Point(12, 144);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(617, 200);
            this.ultraGrid1.TabIndex = 60;
            this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
            this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
            // 
            // butRefresh
            // 
            this.butRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRefresh.Location = new System.Drawing.Point(528, 16);
            this.butRefresh.Name = "butRefresh";
            this.butRefresh.Size = new System.Drawing.Size(75, 24);
            this.butRefresh.TabIndex = 69;
            this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
            // 
            // frmTemplateRebList
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(696, 354);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.ultraGrid1,
                                                                          this.lblTotalRec,
                                                                          this.lblTotalRecCap,
                                                                          this.groupBox2,
                                                                          this.groupBox1,
                                                                          this.lblUser,
                                                                          this.lblTitle});
            this.Name = "frmTemplateRebList";
            this.Text = "Template Rebate List";
            this.Load += new System.EventHandler(this.frmTemplateRebList_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, e.g. O'Neil
        /// becomes O''Neil; null becomes an empty string.
        /// </summary>
        private static string QuoteSql(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Escapes text for a DataView LIKE pattern. Quotes are doubled, and the wildcards * and %
        /// as well as the brackets are wrapped in [] so they match literally, e.g. "5%" becomes
        /// "5[%]" and "]" becomes "[]]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            if (value == null) return "";
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '\'') sb.Append("''");
                else if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Loads both tables from the same TemplateRebate database table: "TemplateRebate" gets one
        /// row per distinct code and "TemplateRebateDtl" gets every row of the branch. If either
        /// query fails, it shows the error and returns false before the relation or the grid
        /// binding is touched.
        /// </summary>
        private bool LoadTable()
        {
            MasterAdapter.SetTemplateRebate();
            MasterAdapter.SetGeneralAdapter();
            string sqlstring;
            sqlstring = "Select distinct code From TemplateRebate Where branch = '" + QuoteSql(Profile.pBranch) + "'";
            if (!ceSqlMethod.sqlFinance.OpenTable("TemplateRebate",
                sqlstring,
                ref MasterAdapter.ds,
                ref MasterAdapter.adGeneral))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,
                    "TemplateRebate");
                return false;
            }
            // The detail table is tied to adTemplateRebate, the adapter that butDelete_Click later
            // uses to write deletions back.
            sqlstring = "Select * From TemplateRebate Where branch = '" + QuoteSql(Profile.pBranch) + "'";
            if (!ceSqlMethod.sqlFinance.OpenTable("TemplateRebateDtl",
                sqlstring,
                ref MasterAdapter.ds,
                ref MasterAdapter.adTemplateRebate))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,
                    "TemplateRebateDtl");
                return false;
            }
            // Must run after both tables exist, since it reads their code columns; the relation
            // feeds GetChildRows in delete and the grid's second band.
            SetTableRelation();
            dvFilter.Table = MasterAdapter.ds.Tables["TemplateRebate"];
            ultraGrid1.DataSource = dvFilter;
            return true;
        }
        /// <summary>
        /// The Contains check matters because LoadTable runs again on refresh, and adding a
        /// relation under an existing name throws. Passing false adds no key or foreign-key
        /// constraints, so deleting a parent row does not cascade to its children.
        /// </summary>
        private void SetTableRelation()
        {
            //add relation between template rebate codes and their details
            if (!MasterAdapter.ds.Relations.Contains("template_Rebate"))
                MasterAdapter.ds.Relations.Add("template_Rebate",
                    MasterAdapter.ds.Tables["TemplateRebate"].Columns["code"],
                    MasterAdapter.ds.Tables["TemplateRebateDtl"].Columns["code"],false);       

        }
        private void SetUI()
        {   
            StandardUI.SetFrmPro(this);
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);
            StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New);
            StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete);
            StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);
            StandardUI.SetHorizonBtn(ref butSearch, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Filter);
            StandardUI.SetHorizonBtn(ref butPrint, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Printer);
            StandardUI.SetHorizonBtn(ref butRefresh, ref frmImage.ImgLstHorizont, (int)StandardUI.ImagesHorizont.Refresh);
            System.Windows.Forms.Control[] crl = {this.txtSearch, this.cboSearch};
            StandardUI.SetMandatoryField(ref crl, StandardUI.clrMand);
            crl = new Control[] { this.groupBox1, this.groupBox2};
            StandardUI.SetGBPro(ref crl);
            StandardUI.SetUGrid(ref ultraGrid1);
        }

        /// <summary>
        /// The single entry becomes index 0, which butSearch_Click maps to a filter on the code
        /// column.
        /// </summary>
        private void SetCombo()
        {
            cboSearch.Items.Add("Template Rebate Code");


        }

        private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Lets the user sort on several columns by clicking their headers.
            e.Layout.Override.HeaderClickAction = HeaderClickAction.SortMulti;
        }
        /// <summary>
        /// This reloads the codes and their range rows through LoadTable, as the refresh button does.
        /// </summary>
        public void RefreshFrm()
        {
            // After the reload, rebinding and DataBind push the new rows to the grid, and CountRec
            // updates the total.
            LoadTable();
            ultraGrid1.DataSource = dvFilter; 
            ultraGrid1.DataBind();
            CountRec();
        }
        
        /// <summary>
        /// Bands[1] exists only through the template_Rebate relation, so this must run after a
        /// successful LoadTable, as it does in the load handler. Every column set here is NoEdit,
        /// so these cells cannot be edited in the list.
        /// </summary>
        private void LoadUGrid()
        {
            ultraGrid1.DataSource = dvFilter;  
            ultraGrid1.DataBind();
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Header.Caption = "Code";
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].CellActivation = Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[1].Columns["branch"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[1].Columns["Code"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[1].Columns["Code"].Header.Caption = "Code";
            ultraGrid1.DisplayLayout.Bands[1].Columns["Code"].CellActivation = Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_Frm"].Width = 230;
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_Frm"].Header.Caption = "sales_From";
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_Frm"].CellActivation = Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_To"].Width = 230;
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_To"].Header.Caption = "sales_To";
            ultraGrid1.DisplayLayout.Bands[1].Columns["sales_To"].CellActivation = Activation.NoEdit;

        }

        private void butExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Builds a LIKE filter with a wildcard on each side, e.g. typing AB gives "code like
        /// '%AB%'" and keeps codes that contain AB. With no combo entry selected the index is -1,
        /// the filter stays empty, and all rows show again.
        /// </summary>
        private void butSearch_Click(object sender, System.EventArgs e)
        {
            string sFilterStr = "";
            string sSearch = EscapeLikeValue(txtSearch.Text);

            if (cboSearch.SelectedIndex == 0)
                sFilterStr = "code like '%" + sSearch + "%'";
            else if (cboSearch.SelectedIndex == 1)
                sFilterStr = "sales_Frm like '%" + sSearch + "%'";
            else if (cboSearch.SelectedIndex == 2)
                sFilterStr = "sales_To like '%" + sSearch + "%'";
            dvFilter.RowFilter = sFilterStr;
        }

        /// <summary>
        /// Counts the rows of the table, not of the filtered view, so the total ignores any search.
        /// </summary>
        private void CountRec()
        {
            // count No. of Record
            lblTotalRec.Text = MasterAdapter.ds.Tables["TemplateRebate"].Rows.Count.ToString();
        }

        private void butNew_Click(object sender, System.EventArgs e)
        {
            // An empty code with bAdd true opens the detail form for a new template.
            OpenTemplateReb(true, "");
           
        }

        /// <summary>
        /// Asks for confirmation, refuses when Rebate_Sales still refers to the code, then removes
        /// the code and its detail rows. If no row is active, ActiveRow is null and the catch below
        /// reports the failure. If a detail row is active, the code comes from that row's own code
        /// cell.
        /// </summary>
        private void butDelete_Click(object sender, System.EventArgs e)
        {
            if (!StandardMsgBox.DeleteConfirm()) return;
           
                try
                {
                    string sCode = ultraGrid1.ActiveRow.Cells["code"].Value.ToString();
                    string sqlReceive = "Select * from Rebate_Sales where branch = '" + QuoteSql(Profile.pBranch) + "'" +
                        " AND sales_code ='" + QuoteSql(sCode) + "'";
                    bool userExist = false;
                    // RecordExist returns false when the query itself fails and reports through
                    // the ref flag whether any row matched.
                    if (ceSqlMethod.sqlFinance.RecordExist(sqlReceive, ref userExist))
                    {
                        if (userExist)
                        {
                            StdMsgBox.GeneralInformation("Template Rebate Code has been used. Delete Aborted.","Message");
                            return;
                        }
                    }
                    else
                    {
                        StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "DelRec");
                        return;
                    }
                    // This removes the row in the parent table and its range rows, which the
                    // template adapter deletes from the database. If no row matches, that step
                    // is skipped.
                    DataRow[] rsVendor = (MasterAdapter.ds.Tables["TemplateRebate"].Select("code = '" + QuoteSql(sCode) + "'"));
                    if (rsVendor.Length > 0)
                    {
                        // The relation carries no constraints, so each child row has to be deleted
                        // explicitly before its parent.
                        foreach (DataRow drDtl in rsVendor[0].GetChildRows("template_Rebate")) drDtl.Delete();
                        rsVendor[0].Delete();
                        // Writes the detail deletions through the template adapter; the parent row
                        // exists only in memory and is dropped by AcceptChanges below.
                        if (!ceSqlMethod.sqlFinance.UpdateTable("TemplateRebateDtl",
                            ref MasterAdapter.adTemplateRebate,
                            ref MasterAdapter.ds))
                        {
                            StandardMsgBox.UpdateError("TemplateRebate", ceSqlMethod.sqlFinance.GetErrorMsg);
                            return;
                        }
                    }


                    MasterAdapter.adTemplateRebate.Update(MasterAdapter.ds, "TemplateRebateDtl");
                    StdMsgBox.GeneralInformation("Record has been deleted.", "Record Deleted");
                    // Removes the rows marked deleted from the tables, so the view and CountRec
                    // reflect the deletion.
                    MasterAdapter.ds.AcceptChanges();
                    // The grid is bound to dvFilter again, so the search filter keeps applying.
                    ultraGrid1.DataSource = dvFilter;
                    CountRec();
                

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Delete Fail. Error:\n" + ex.Message);
                    // Undoes every pending change in the shared dataset and restores the rows
                    // marked deleted.
                    MasterAdapter.ds.RejectChanges();
                }
        }

        /// <summary>
        /// Hands the code and the add flag to the detail form through its fields, then opens it
        /// with this form as owner.
        /// </summary>
        private void OpenTemplateReb(bool bAdd, string code)
        {
            frmTemplateRebate frmOp = new frmTemplateRebate();
            frmOp.sCode = code;
            frmOp.bAdd = bAdd;

            Form f = frmOp;
            UIUtility.OpenSingleForm(ref f, this, true);
        }

        private void txtSearch_TextChanged(object sender, System.EventArgs e)
        {
            
        }

        private void butPrint_Click(object sender, System.EventArgs e)
        {
            try
            {    
                // The title is passed on to ShowReport.
                rptTitle = "Vendor Listing";
                if (!LoadSqlTable()) return;
                oRpt = new ReportDocument();
                // The report file is located relative to the application's base directory.
                string appPath = AppDomain.CurrentDomain.BaseDirectory + "Reports\\Master\\RptVendor.rpt";				
                oRpt.Load(appPath);
                oRpt.SetDataSource (dsVendor.Tables["VendorSql"]);				
                // The single quotes make the formula a string literal in the report.
                oRpt.DataDefinition.FormulaFields["User"].Text = "'" + Profile.pUser +"'";				
                // MasterRpt receives this form through its static field before the report is
                // shown.
                ra.ce.fin.masterRpt.MasterRpt.fMdi = this;					
                ra.ce.fin.masterRpt.MasterRpt.ShowReport(rptTitle,oRpt,false);
            }
            catch (Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message,"CallReport");  
            }
        }
        /// <summary>
        /// Fills the VendorSql table in dsVendor with the branch's vendors for the report. It
        /// returns false after showing a message if the query fails or throws.
        /// </summary>
        private bool LoadSqlTable()
        {
            try
            {
                string sqlstring = " Select Vendor.code as code," +
                    "Vendor.name as name,"+
                    "Vendor.add1 as add1,"+
                    "Vendor.add2 as add2," +
                    " Vendor.add3 as add4," +
                    "Vendor.add4 as add3 ," +
                    "Vendor.tel as tel,"+
                    "Vendor.fax as fax " +
                    " from Vendor Where branch = '" + QuoteSql(Profile.pBranch) + "'";
                if (!ceSqlMethod.sqlFinance.OpenTable("VendorSql",sqlstring,ref dsVendor,ref MasterAdapter.adGeneral))
                {
                    StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"VendorSql");
                    return false;
                }
                return true;
            }
            catch(Exception ex)
            {
                StdMsgBox.GeneralErr(ex.TargetSite.ToString()  + "\n" + ex.Source + "\n" + ex.Message,"Message");
                return false;
            }
        }

        /// <summary>
        /// On a left double-click, finds the UI element under the pointer and asks it for the grid
        /// row that contains it. Clicks on a header or an empty area give no row, so nothing opens.
        /// A detail row opens the template of its own code.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left &&
                e.Clicks == 2)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow oRow = null;
                Infragistics.Win.UIElement oUIElement;
                oUIElement = ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
                oRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)oUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
                if (oRow == null)
                {
                    return;
                }

                string code = oRow.Cells["code"].Value.ToString();
                OpenTemplateReb(false, code);

            }
        }

        /// <summary>
        /// SetUI and SetCombo run first. If LoadTable fails, LoadUGrid and CountRec are skipped,
        /// because LoadUGrid needs the bands built from the loaded tables. Any exception is shown
        /// with its source.
        /// </summary>
        private void frmTemplateRebList_Load(object sender, System.EventArgs e)
        {
            try
            {
                GBranch = Profile.pBranch;
                sTitle = "     Template Rebate List";
                lblTitle.Text = sTitle;
                SetUI();
                SetCombo();
                if (!LoadTable()) return;
                LoadUGrid();
                CountRec();
            }
            catch(Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message ,"FormLoad");
            }
        }

        /// <summary>
        /// Does not call LoadUGrid again: LoadTable rebinds the grid to the same view, so the
        /// search filter keeps applying.
        /// </summary>
        private void butRefresh_Click(object sender, System.EventArgs e)
        {
            LoadTable();
            CountRec();
        }
    }
}
