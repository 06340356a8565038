/*
 * Shows the vendors of the signed-in user's branch in a grid, where the user can filter them,
 * delete them, open them for editing or add new ones, and print them as a report. On load the form
 * is styled, the search combo is filled and the vendor and contact tables are opened into the
 * shared MasterAdapter.ds dataset. The vendor table is shown through dvFilter, so a search only
 * changes that view's RowFilter and never queries the database again. Deleting writes the vendor
 * row and its contact rows back through the shared adapters. Printing runs its own query into the
 * form's own dsVendor dataset.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

using ra.ce.common;

using ra.ce.fin.masterRpt;
using ra.ce.fin.masterRpt.Reports;

using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmVendorList : System.Windows.Forms.Form
	{
        #region Declaration
        private string GBranch;
		private string sTitle;
		/// <summary>
		/// View over the shared vendor table that the grid is bound to; the search button sets its
		/// RowFilter, so the shared table itself is never filtered.
		/// </summary>
		private System.Data.DataView dvFilter = new DataView();
        private string rptTitle = "";
        /// <summary>
        /// Dataset used only by the print path, holding the "VendorSql" table that LoadSqlTable
        /// fills for the report.
        /// </summary>
        private System.Data.DataSet dsVendor = new System.Data.DataSet();

        CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = null;
        #endregion
        #region General Declaration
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
   
        private System.ComponentModel.Container components = null;
   		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butSearch;
        #endregion
        
        public frmVendorList()
        {
            InitializeComponent();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #region Computer Generated Code
       
		/// <summary>
		/// Designer layout; besides sizing and anchoring the controls, this is where every button,
		/// grid and load handler below is attached to its event.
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
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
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
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(696, 28);
			this.lblTitle.TabIndex = 53;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.butExit);
			this.groupBox1.Controls.Add(this.butDelete);
			this.groupBox1.Controls.Add(this.butNew);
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
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.butPrint);
			this.groupBox2.Controls.Add(this.butSearch);
			this.groupBox2.Controls.Add(this.txtSearch);
			this.groupBox2.Controls.Add(this.cboSearch);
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
			this.butPrint.Location = new System.Drawing.Point(536, 16);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(75, 24);
			this.butPrint.TabIndex = 68;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butSearch
			// 
			this.butSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSearch.Location = new System.Drawing.Point(456, 16);
			this.butSearch.Name = "butSearch";
			this.butSearch.Size = new System.Drawing.Size(75, 24);
			this.butSearch.TabIndex = 67;
			this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(140, 20);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(260, 20);
			this.txtSearch.TabIndex = 1;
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
			this.lblTotalRecCap.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblTotalRecCap.Location = new System.Drawing.Point(430, 96);
			this.lblTotalRecCap.Name = "lblTotalRecCap";
			this.lblTotalRecCap.Size = new System.Drawing.Size(100, 23);
			this.lblTotalRecCap.TabIndex = 58;
			this.lblTotalRecCap.Text = "Total Record(s)";
			this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTotalRec
			// 
			this.lblTotalRec.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalRec.Location = new System.Drawing.Point(529, 96);
			this.lblTotalRec.Name = "lblTotalRec";
			this.lblTotalRec.Size = new System.Drawing.Size(100, 23);
			this.lblTotalRec.TabIndex = 59;
			this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ultraGrid1.Location = new System.Drawing.Point(12, 128);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(617, 216);
			this.ultraGrid1.TabIndex = 60;
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ultraGrid1_MouseDown);
			// 
			// frmVendorList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 354);
			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this.lblTotalRec);
			this.Controls.Add(this.lblTotalRecCap);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Name = "frmVendorList";
			this.Text = "Vendor Account";
			this.Load += new System.EventHandler(this.frmVendorList_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
        #region Forms Control

        /// <summary>
        /// Runs the setup steps in a fixed order: the combo is filled before any search, and the
        /// grid columns are laid out only after LoadTable has bound the table, because LoadUGrid
        /// looks up columns by name. If LoadTable fails, the grid layout and record count are
        /// skipped.
        /// </summary>
        private void frmVendorList_Load(object sender, System.EventArgs e)
        {
            try
            {
                GBranch = Profile.pBranch;

                sTitle = "     Vendor List";
                lblTitle.Text = sTitle;

                SetUI();
                SetCombo();
                if (!LoadTable()) return;
                LoadUGrid();

                CountRec();
             
            }
            catch (Exception er)
            {
                // Any exception during setup is reported here and the form stays open, possibly
                // only partly set up.
                StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "FormLoad");
            }



        }
        
        #endregion
        #region General Function
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL or DataView literal,
        /// e.g. a'b becomes a''b. A null input returns null, which string concatenation then treats
        /// as empty.
        /// </summary>
        private static string QuoteValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        /// <summary>
        /// Prepares the shared adapters, loads only the current branch's vendors into
        /// MasterAdapter.ds through adVendor, binds them to the grid via dvFilter, and then opens
        /// the contact table that butDelete_Click later searches. It returns false after showing an
        /// error when either open fails.
        /// </summary>
        private bool LoadTable()
        {
             MasterAdapter.SetGeneralAdapter();
             MasterAdapter.SetVendorAdapter();
             MasterAdapter.SetContactAdapter();

             String StrSql = "Select * From " + MasterTBName.Vendor + " Where branch = '" + QuoteValue(Profile.pBranch) + "'";
                if (!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.Vendor, StrSql, ref MasterAdapter.ds, ref MasterAdapter.adVendor))
                {
                    StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.Vendor);
                    return false;
                }
                else
                {
                    dvFilter.Table = MasterAdapter.ds.Tables[MasterTBName.Vendor];
                    ultraGrid1.DataSource = dvFilter;

                    if (!MasterOpenTb.Contact(Profile.pRights))
                    {
                        StdMsgBox.OpenTableErr(MasterOpenTb.errMsg, MasterTBName.Contact);
                        return false;
                    }
                    return true;
                }
            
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

            Control[] arrControl = { txtSearch, cboSearch };
            StandardUI.SetMandatoryField(ref arrControl, StandardUI.clrMand);
            arrControl = new Control[] { groupBox1, groupBox2 };
            StandardUI.SetGBPro(ref arrControl);

            StandardUI.SetUGrid(ref ultraGrid1);
  
        }
        /// <summary>
        /// The order of the items matters: butSearch_Click maps index 0, 1 and 2 to the code, Name
        /// and biz_category columns.
        /// </summary>
        private void SetCombo()
        {
            this.cboSearch.Items.Add("Vendor Code");
            this.cboSearch.Items.Add("Vendor Name");
            this.cboSearch.Items.Add("Category Type");
            cboSearch.Text = "Vendor Code";
        }
         private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // Lets clicks on the column headers sort the grid by more than one column.
            e.Layout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
        }
        public void RefreshFrm()
        {
            // The table the grid is already bound to is emptied and filled again (Fill alone
            // would add every row a second time); RefreshFrm is public so the vendor account form
            // can call it after a save.
            MasterAdapter.ds.Tables[MasterTBName.Vendor].Clear();
            MasterAdapter.adVendor.Fill(MasterAdapter.ds, MasterTBName.Vendor);
            this.ultraGrid1.DataSource = dvFilter;
            this.ultraGrid1.DataBind();
            CountRec();
        }
        /// <summary>
        /// Hides every vendor column except the code, name and category columns, then sizes and
        /// captions those three and makes them read-only. It depends on the vendor table having
        /// each of these column names.
        /// </summary>
        private void LoadUGrid()
        {
            ultraGrid1.DataSource = this.dvFilter;
            ultraGrid1.DataBind();
            ultraGrid1.DisplayLayout.Bands[0].Columns["short_name"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["add1"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["add2"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["add3"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["add4"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["tel"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["fax"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["terms_code"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["ctrl_acct"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["status"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["credit_limit"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["owe"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["open_bf"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["mailbox"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["main_ctrl"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["closed"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["close_descr1"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["close_descr2"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["update_by"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["update_on"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["total_out"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["name2"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["url"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["emailAdd"].Hidden = true;
            // set ultra grid
             
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Width = 100;
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Header.Caption = "Code";
            ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            ultraGrid1.DisplayLayout.Bands[0].Columns["Name"].Width = 230;
            ultraGrid1.DisplayLayout.Bands[0].Columns["Name"].Header.Caption = "Vendor Name";
            ultraGrid1.DisplayLayout.Bands[0].Columns["Name"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

            ultraGrid1.DisplayLayout.Bands[0].Columns["biz_category"].Width = 230;
            ultraGrid1.DisplayLayout.Bands[0].Columns["biz_category"].Header.Caption = "Category Type";
            ultraGrid1.DisplayLayout.Bands[0].Columns["biz_category"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;

        }
        #endregion

        #region Forms Buttons
        private void butExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds a substring match on the column chosen in the combo; for example, index 1 with
        /// text "ab" gives Name like '%ab%'. If no item is selected, stFilter stays empty, and
        /// assigning it clears the RowFilter so every row shows again.
        /// </summary>
        private void butSearch_Click(object sender, System.EventArgs e)
        {
            string stFilter = "";

            if (cboSearch.SelectedIndex == 0)
                stFilter = "code like '%" + QuoteValue(txtSearch.Text) + "%'";
            else if (cboSearch.SelectedIndex == 1)
                stFilter = "Name like '%" + QuoteValue(txtSearch.Text) + "%'";
            else if (cboSearch.SelectedIndex == 2)
                stFilter = "biz_category like '%" + QuoteValue(txtSearch.Text) + "%'";

            dvFilter.RowFilter = stFilter;
        }
        /// <summary>
        /// Shows the row count of the whole vendor table, not of the filtered view, so the figure
        /// does not change when a search narrows the grid.
        /// </summary>
        private void CountRec()
        {
            lblTotalRec.Text =
                MasterAdapter.ds.Tables["vendor"].Rows.Count.ToString();
        }
        /// <summary>
        /// An empty vendor code together with bAdd true opens the account form for entering a new
        /// vendor.
        /// </summary>
        private void butNew_Click(object sender, System.EventArgs e)
        {
            OpenVendor(true, "");
        }
        /// <summary>
        /// After confirmation, the active grid row's vendor is deleted and saved, and then its
        /// contact rows are deleted and saved. If there is no active row or any step throws, the
        /// catch shows the error and rejects all pending changes in the shared dataset, which puts
        /// the deleted rows back.
        /// </summary>
        private void butDelete_Click(object sender, System.EventArgs e)
        {
            int i;

            if (!StandardMsgBox.DeleteConfirm())
                return;


            try
            {
                string sCode = ultraGrid1.ActiveRow.Cells["code"].Value.ToString();

                DataRow[] drRow;
                // The code is looked up again in the underlying table rather than taken from the
                // grid row, so the deletion acts on the DataRow that the adapter saves.
                drRow = MasterAdapter.ds.Tables[MasterTBName.Vendor].Select("code = '" + QuoteValue(sCode) + "'");

                if (drRow.Length > 0)
                {
                    drRow[0].Delete();
                    if (!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Vendor, ref MasterAdapter.adVendor, ref MasterAdapter.ds))
                    {
                        StandardMsgBox.UpdateError(MasterTBName.Vendor, ceSqlMethod.sqlFinance.GetErrorMsg);
                        // Returning here leaves the vendor row marked as deleted but not
                        // committed; no rollback happens on this path.
                        return;
                    }
                }

                // Contacts belong to a vendor through type 'V' and type_code equal to the vendor
                // code; every match is deleted, and there may be none.
                drRow = MasterAdapter.ds.Tables[MasterTBName.Contact].Select("type = 'V' and type_code = '" + QuoteValue(sCode) + "'");
                for(i=0; i<drRow.Length; i++)
                    drRow[i].Delete();
                if (!ceSqlMethod.sqlMaster.UpdateTable(MasterTBName.Contact, ref MasterAdapter.adContact, ref MasterAdapter.ds))
                {
                    StandardMsgBox.UpdateError(MasterTBName.Contact, ceSqlMethod.sqlFinance.GetErrorMsg);
                    return;
                }

                MasterAdapter.adVendor.Update(MasterAdapter.ds, "vendor");
                MasterAdapter.adContact.Update(MasterAdapter.ds, "contact");
                StdMsgBox.GeneralInformation("Record has been deleted.", "Record Deleted");
                // Marks all rows as unchanged so that a later RejectChanges or save does not act
                // on these deletions again.
                MasterAdapter.ds.AcceptChanges();

                // After a delete the grid is bound to dvFilter again, as RefreshFrm does, so the
                // search filter keeps applying.
                ultraGrid1.DataSource = dvFilter;
                CountRec();
            }
            catch (Exception er)
            {
                MessageBox.Show("Delete Fail. Error:\n" + er.Message);
                MasterAdapter.ds.RejectChanges();
            }
        }
        /// <summary>
        /// Passes the code and the add/edit mode to the account form before opening it, with this
        /// form as its owner.
        /// </summary>
        private void OpenVendor(bool bAdd,string vendor)
        {
            frmVendorAcct frmVendorAcct = new frmVendorAcct();
            frmVendorAcct.sVendorCode = vendor;
            frmVendorAcct.bAdd = bAdd;
            
            Form frmAccount = frmVendorAcct;
            UIUtility.OpenSingleForm(ref frmAccount, this, true);
        }
		private void txtSearch_TextChanged(object sender, System.EventArgs e)
		{
		}
        #endregion

        /// <summary>
        /// Loads the report data, binds it to an RptVendor report and sets the report's User
        /// formula to the current user name. The name is wrapped in single quotes so the report
        /// treats it as a text literal. The report is then shown with this form registered as
        /// MasterRpt.fMdi.
        /// </summary>
        private void butPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
               
                rptTitle = "Vendor Listing";
                if (!LoadSqlTable()) return;
                oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                oRpt =  new RptVendor();
                oRpt.SetDataSource(dsVendor.Tables["VendorSql"]);
                oRpt.DataDefinition.FormulaFields["User"].Text = "'" + Profile.pUser + "'";
                MasterRpt.fMdi = this;

                MasterRpt.ShowReport(rptTitle, (CrystalDecisions.CrystalReports.Engine.ReportDocument)oRpt, false);
           
     
            }
            catch (Exception er)
            {
                StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "CallReport");
            }

        }
        /// <summary>
        /// Queries the current branch's vendors with their address and phone columns into dsVendor
        /// under the name "VendorSql", which the report binds to. Any failure shows a message and
        /// returns false, and the print is then cancelled.
        /// </summary>
        private bool LoadSqlTable()
        {
            try
            {
                string StrSql =
                    " Select Vendor.code as code,Vendor.name as name,Vendor.add1 as add1,Vendor.add2 as add2, " +
                    " Vendor.add3 as add4,Vendor.add4 as add3 ,Vendor.tel as tel,Vendor.fax as fax " +
                        " from Vendor Where branch = '" + QuoteValue(Profile.pBranch) + "'";

                if (!ceSqlMethod.sqlFinance.OpenTable("VendorSql", StrSql, ref dsVendor))
                {
                    StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "VendorSql");
                    return false;
                }
                return true;
            }
            catch (Exception er)
            {
                StdMsgBox.GeneralErr(er.TargetSite.ToString() + "\n" + er.Source + "\n" + er.Message, "Message");
                return false;
            }

        }

        /// <summary>
        /// Treats a left double click on a data row as "edit this vendor". The clicked UI element
        /// is resolved to its owning grid row.
        /// </summary>
        private void ultraGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            // on double click, open together with gridrow value
            if (e.Button == MouseButtons.Left && e.Clicks == 2)
            {
                Infragistics.Win.UltraWinGrid.UltraGridRow dgRow = null;

                //return the element that you clicked on
                Infragistics.Win.UIElement clickedElement = ultraGrid1.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));

                // GetContext returns null when the click hits something that has no row, such as a
                // header or empty space, so nothing opens then.
                dgRow = (Infragistics.Win.UltraWinGrid.UltraGridRow)clickedElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
                if (dgRow == null)
                {
                    return;
                }

                string sCode = dgRow.Cells["code"].Value.ToString();
                OpenVendor(false,sCode);

            }
        }
	}

}
