/*
 * Edits the detail descriptions stored in ProductCat for one product group and the current branch.
 * Loading fills one DataSet with Product, productCat, SaleCode and SaleCodePort tables. The group
 * combo lists Product codes, and picking a group reloads that group's ProductCat rows and copies
 * them into ProductCate_Clone, which the grid is bound to. Add and Remove work on that copy, and
 * Remove also marks the matching ProductCat rows deleted. Save validates the copy, rewrites the
 * group's ProductCat rows from it, sends the changes to the database in one transaction and then
 * rebuilds the grid.
 */
#region Using Derective
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;

using ra.ce.common;
using ra.ce.fin.finMasterLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
#endregion

namespace ra.ce.fin.finMaster
{
	public class frmProductCat : System.Windows.Forms.Form
	{
        internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ComboBox cbGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Row picked in a sales dropdown; uddSales_RowSelected sets it and ug_AfterCellListCloseUp
		/// reads it, returning early while it is null.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow ChartRow;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private System.Windows.Forms.ContextMenu cMnuList;
		private System.Windows.Forms.MenuItem mnuNewCharge;
		private Infragistics.Win.UltraWinGrid.UltraGrid ug;
		/// <summary>
		/// Holds every table the form uses, keyed by name; the grid edits ProductCate_Clone while
		/// ProductCat holds the rows that are written back.
		/// </summary>
		DataSet		ds = new DataSet();
		DataView	dv = new DataView();
		private string sTitle = "";
		/// <summary>
		/// After the first SetDataTable call this is the table bound to the grid; after later calls
		/// it is a separate copy whose rows were merged into that table.
		/// </summary>
		DataTable	dtProductClone = new DataTable();
		Infragistics.Win.ValueList objValueList = new Infragistics.Win.ValueList();
		private System.ComponentModel.Container components = null;


		public frmProductCat()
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

		#region Designer

		private void InitializeComponent()
		{
            this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butSave = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.ug = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cMnuList = new System.Windows.Forms.ContextMenu();
			this.mnuNewCharge = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ug)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(416, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(224, 28);
			this.lblUser.TabIndex = 149;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(662, 28);
			this.lblTitle.TabIndex = 148;
			this.lblTitle.Text = "     Template Charges";
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.lblDesc,
																					 this.cbGroup,
																					 this.label1,
																					 this.butSave,
																					 this.butExit});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(640, 64);
			this.groupBox1.TabIndex = 150;
			this.groupBox1.TabStop = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDesc.Location = new System.Drawing.Point(152, 27);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(344, 16);
			this.lblDesc.TabIndex = 155;
			// 
			// cbGroup
			// 
			this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroup.Location = new System.Drawing.Point(72, 24);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(72, 21);
			this.cbGroup.TabIndex = 2;
			this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Group";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(520, 16);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(48, 39);
			this.butSave.TabIndex = 153;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(576, 16);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(48, 39);
			this.butExit.TabIndex = 154;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butRemove,
																					this.butAdd,
																					this.ug});
			this.groupBox2.Location = new System.Drawing.Point(8, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(640, 384);
			this.groupBox2.TabIndex = 151;
			this.groupBox2.TabStop = false;
			// 
			// butRemove
			// 
			this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(576, 72);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(48, 39);
			this.butRemove.TabIndex = 155;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(576, 24);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(48, 39);
			this.butAdd.TabIndex = 154;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// ug
			// 
			this.ug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ug.Cursor = System.Windows.Forms.Cursors.Default;
			this.ug.Location = new System.Drawing.Point(8, 16);
			this.ug.Name = "ug";
			this.ug.Size = new System.Drawing.Size(560, 360);
			this.ug.TabIndex = 150;
			this.ug.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ug_InitializeLayout);
			this.ug.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ug_AfterCellUpdate);
			this.ug.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ug_AfterCellListCloseUp);
			// 
			// cMnuList
			// 
			this.cMnuList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuNewCharge});
			// 
			// mnuNewCharge
			// 
			this.mnuNewCharge.Index = 0;
			this.mnuNewCharge.Text = "Add Charge Detail";
			// 
			// frmProductCat
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(662, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTitle});
			this.Name = "frmProductCat";
			this.Text = "Product Categories";
			this.Load += new System.EventHandler(this.frmProductCat_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ug)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region Buttons
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Stops before saving if the user declines or checkCodeGrid fails, so in those cases the
		/// grid keeps its edits.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!StandardMsgBox.SaveConfirmation())
				return ;

			if (!checkCodeGrid())
				return ;
			
			if(SaveRec())
				StdMsgBox.SaveSuccess();

			// Runs whether or not the save succeeded, rebuilding the grid copy for the selected
			// group.
			SetDataTable();

		}

		#endregion

		#region Save
		/// <summary>
		/// Stages the changes in ProductCat first, and only calls UpdateTb to write to the database
		/// if staging succeeded; any exception is reported and gives false.
		/// </summary>
		private bool SaveRec()
		{
			bool bbOk = false;
			try{
				if (SaveRecMain())
				{
					if (UpdateTb()) bbOk = true;
				}
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRec");
				bbOk = false;
			}
			return bbOk;
		}

		/// <summary>
		/// Replaces the group's stored rows with the grid contents: first it deletes each stored
		/// row that a surviving grid row came from, then it adds every surviving grid row again.
		/// For example, with loaded rows A and B, where B is edited to C, D is added and A is
		/// removed, the B row is deleted, nothing matches D, and C and D are added.
		/// </summary>
		private bool SaveRecMain()
		{
			bool bbOk = false;
			try{
				////delete
				int i = 0;
				DataRow drow;
				string sCode;
				string sDesc;
				string sbranch;
				DataRow[] drv = null;
				for (i = 0;i < ds.Tables["ProductCate_Clone"].Rows.Count;i++)
				{
					// Rows deleted in the grid copy are skipped, because reading a field of a
					// Deleted row throws; their ProductCat rows were already handled by
					// deleteRecord.
					if (ds.Tables["ProductCate_Clone"].Rows[i].RowState == DataRowState.Deleted)
					{
					}
					else
					{
						drow = ds.Tables["ProductCate_Clone"].Rows[i];		
						sCode = drow["code"].ToString();
						// A modified row is stored under its loaded description, so the original
						// version is used; added rows have no original and use the current value.
						sDesc = drow.RowState == DataRowState.Modified ? drow["dtlDescr", DataRowVersion.Original].ToString() : drow["dtlDescr"].ToString();
						sbranch = drow["branch"].ToString();
						// Matching on all three columns, using the description as loaded, means only
						// rows still present in the grid are removed here; rows the user deleted were
						// already removed from ProductCat by deleteRecord.
						drv = ds.Tables["ProductCat"].Select("code ='" + SqlQuote(sCode) + "' and branch = '" + SqlQuote(sbranch) + "' and dtlDescr ='" + SqlQuote(sDesc) + "' ");
						if (drv.Length > 0)
						{
							DataRow	row = null;
							for(int j = 0; j < drv.Length; j++)
							{
								row = drv[j];
								row.Delete();
							}
						}
					}
				}

				////isert and update
				for (i = 0;i < ds.Tables["ProductCate_Clone"].Rows.Count;i++)
				{
					if (ds.Tables["ProductCate_Clone"].Rows[i].RowState == DataRowState.Deleted)
					{

					}
					else
					{
						drow = ds.Tables["ProductCate_Clone"].Rows[i];		
						sCode = drow["code"].ToString();
						sDesc = drow["dtlDescr"].ToString();
						// The new row takes its code from the combo and its branch from the
						// profile, not from the grid row's own columns.
						DataRow drNew = ds.Tables["ProductCat"].NewRow();
						drNew["code"] = cbGroup.Text;
						drNew["branch"] = Profile.pBranch;
						drNew["dtlDescr"] = drow["dtlDescr"];
						ds.Tables["ProductCat"].Rows.Add(drNew);
					}
				}

				bbOk = true;
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRecMain");
				bbOk = false;
			}
			return bbOk;
		}


		#endregion

		#region check 
		/// <summary>
		/// Doubles single quotes for use inside quoted literals in both DataTable.Select filters
		/// and SQL text, so a'b becomes a''b; null gives an empty string.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Accepts any description, so the close-up handler always takes its first branch.
		/// </summary>
		bool checkCode(string dtlDescr)
		{
            return true;
            }

        /// <summary>
        /// Rejects the save at the first grid row that has an empty description or whose code and
        /// description appear more than once in the grid copy. A DBNull cell reads as an empty
        /// string; any exception is reported and gives false.
        /// </summary>
        bool checkCodeGrid()
        {
        bool bCheck = false;
        string descr = "";
        string code ="";
        try{

            foreach (UltraGridRow rowItem in ug.Rows) 
            {
                descr = rowItem.Cells["dtlDescr"].Value.ToString();
                code = rowItem.Cells["code"].Value.ToString();
                if(descr == "")
                {
                    StandardMsgBox.GeneralInformation("Must have a Description for this sales code ["+code+"].","");
                    return false;
                }
                else
                {
                    
                    // Select only returns current rows, so rows already deleted do not count; a
                    // length above 1 means this row has a duplicate.
                    DataRow[] drows = ds.Tables["ProductCate_Clone"].Select("code='"+SqlQuote(code)+"' and dtlDescr ='"+SqlQuote(descr)+"'");
                    if(drows.Length>1)
                    {
                        StdMsgBox.RecExist("Description :"+descr);
                        bCheck = false;
                        return bCheck;
                    }
                }
            }
    		bCheck = true;

        }catch(Exception ex){
            StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "checkCodeGrid");
            bCheck = false;
        }
            return bCheck;
        }


        /// <summary>
        /// Tells whether SaleCodePort has any row with the given code; LoadTable fills that table
        /// with a TOP 0 query.
        /// </summary>
        bool GetPortRange(string scode)
        {
            string sFilter = "code = '" + SqlQuote(scode) + "'";
            DataRow[] rows = ds.Tables["SaleCodePort"].Select(sFilter);
            if(rows.Length>0)
                return true;
            else
                return false;
        }
		#endregion

		#region DatabaseOper
		/// <summary>
		/// Sends the pending ProductCat changes through adProductCate inside one finance
		/// transaction, rolling back and reporting if the update returns false or throws.
		/// </summary>
		private bool UpdateTb()
		{
			bool	bbOk = false;
			try {
				ceSqlMethod.sqlFinance.BeginTrans();

				// Binds the adapter's commands to the open transaction so that UpdateTable runs
				// inside it.
				ComSqlUtil.SetTrans(ref MasterAdapter.adProductCate, ceSqlMethod.sqlFinance.GetTransaction,true,true,true);
				if(!ceSqlMethod.sqlFinance.UpdateTable("ProductCat",ref MasterAdapter.adProductCate,ref ds))
				{
					ceSqlMethod.sqlFinance.RollbackTrans();
					StdMsgBox.UpdateError("ProductCat",ceSqlMethod.sqlFinance.GetErrorMsg );
					return bbOk;
				}
				
				ceSqlMethod.sqlFinance.CommitTrans();
				bbOk = true;
			}
			catch (Exception ex)
			{
				
				ceSqlMethod.sqlFinance.RollbackTrans();		
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "UpdateTb");
				bbOk = false;
			}
			finally
			{
				// Also runs after the early return on a failed update, so the adapter is released
				// on every path.
				ComSqlUtil.FreeTrans(ref MasterAdapter.adProductCate);
			}
			return bbOk;
		}


		#endregion

		#region UI and Data
		/// <summary>
		/// Applies the shared look to the form, labels, grid and buttons, and gives each button an
		/// image from the shared 32-pixel list.
		/// </summary>
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetBtnPro(ref butSave,ref frmImage.ImgLst32,(int)StdBtnImg32.Save);		
			StandardUI.SetBtnPro(ref butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit);		
			StandardUI.SetBtnPro(ref butAdd,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butCopyAttachment);		
			StandardUI.SetBtnPro(ref butRemove,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butRemove);		
			StandardUI.SetUGrid(ref ug);
			StandardUI.SetLblPro(ref lblDesc);
		}

		/// <summary>
		/// Fills the lookup tables in order and stops at the first one that fails to open,
		/// reporting it and returning false so that the load handler closes the form.
		/// </summary>
		private bool LoadTable()
		{
			try{
				string sSql = "SELECT * FROM Product ";
				if(!ceSqlMethod.sqlFinance.OpenTable("Product",sSql ,ref ds,ref MasterAdapter.adGeneral))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"Product");
					return false;
				}

				sSql = "SELECT * FROM productCat ";
				MasterAdapter.SetProductCateAdapter();
				if(!ceSqlMethod.sqlFinance.OpenTable("productCat",sSql,ref ds,ref MasterAdapter.adProductCate))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"productCat");
					return false;
				}

                sSql = "SELECT SaleCode.code,SaleCode.descr " + 
                    " FROM SaleCode " +
                    " WHERE SaleCode.branch = '" + SqlQuote(Profile.pBranch) + "'";
                if(!ceSqlMethod.sqlFinance.OpenTable("SaleCode",sSql ,ref ds,ref MasterAdapter.adGeneral))
                {
                    StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"SaleCode");
                    return false;
                }

                // load port range
                sSql = "SELECT TOP 0 SaleCode.code,SaleCode.descr " + 
                        " FROM SaleCode " +
                        " WHERE SaleCode.branch = '" + SqlQuote(Profile.pBranch) + "'";
                // TOP 0 returns no rows, so this table gets SaleCode's columns without any data.
                if(!ceSqlMethod.sqlFinance.OpenTable("SaleCodePort",sSql ,ref ds,ref MasterAdapter.adGeneral))
                {
                    StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"SaleCodePort");
                    return false;
                }

				return true;
			}
			catch(Exception ex)
			{
                StdMsgBox.GeneralErr(ex.TargetSite.ToString() + "\n" + ex.Source + "\n" + ex.Message, "InvBatch");
				return false;
			}
		}



		/// <summary>
		/// Adds the items in Product row order, so combo index n matches Product row n.
		/// </summary>
		private void SetCboBox()
		{
			cbGroup.Items.Clear();
			for (int i = 0 ; i <= ds.Tables["Product"].Rows.Count-1 ; i++)
			{
				string dtlDescr = ds.Tables["Product"].Rows[i]["code"].ToString();
				cbGroup.Items.Add(dtlDescr);
			}
		}

		/// <summary>
		/// Needs at least one Product row, because setting index 0 on an empty combo throws; the
		/// change of index also raises SelectedIndexChanged, which loads the grid.
		/// </summary>
		private void SetDefaultValue()
		{
			cbGroup.SelectedIndex = 0;
			lblDesc.Text = ds.Tables["Product"].Rows[0]["Descr"].ToString();
		}

		/// <summary>
		/// The caption and width for dtlDescr are each set twice, and the later values are the ones
		/// that stay.
		/// </summary>
		private void ug_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//Hien thi
			ug.DisplayLayout.Bands[0].Columns["code"].Hidden = true;
			ug.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
			ug.DisplayLayout.Bands[0].Columns["dtlDescr"].Header.Caption = "Sales Code";
			ug.DisplayLayout.Bands[0].Columns["dtlDescr"].Width = 50;
			ug.DisplayLayout.Bands[0].Columns["dtlDescr"].CellAppearance.TextHAlign = HAlign.Center;
			ug.DisplayLayout.Bands[0].Columns["dtlDescr"].Header.Caption = "Descrption";
			ug.DisplayLayout.Bands[0].Columns["dtlDescr"].Width = 180;
		}
		
		/// <summary>
		/// Reloads ProductCat for the selected group and branch, then refills ProductCate_Clone
		/// with a copy of it, so that grid edits never touch ProductCat directly. Errors are
		/// reported and give false.
		/// </summary>
		private bool SetDataTable()
		{
			try{
				// Only rows for the selected group and the current branch are loaded; grid rows
				// added here carry the current branch.
				string Sql = "SELECT * FROM ProductCat WHERE code = '" + SqlQuote(Convert.ToString(cbGroup.SelectedItem)) + "' AND branch = '" + SqlQuote(Profile.pBranch) + "'";
				MasterAdapter.SetInvTemplateCharge();
				if(!ceSqlMethod.sqlFinance.OpenTable("ProductCat",Sql ,ref ds,ref MasterAdapter.adProductCate))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"ProductCat");
					return false;
				}

				// The first call adds the copy itself to the DataSet; later calls keep the
				// existing table so the grid binding stays on one table object.
				if(!ds.Tables.Contains("ProductCate_Clone"))
				{
					dtProductClone = ds.Tables["ProductCat"].Copy();
					dtProductClone.TableName = "ProductCate_Clone";
					ds.Tables.Add(dtProductClone);
				}
				else
				{
					// The table is cleared and the fresh copy is merged into it by name through
					// the DataSet.
					dtProductClone = ds.Tables["ProductCat"].Copy();
					dtProductClone.TableName = "ProductCate_Clone";
					ds.Tables["ProductCate_Clone"].Clear();
					ds.Tables["ProductCate_Clone"].DataSet.Merge(dtProductClone);
				}

				// Rebinding makes the grid show the refilled rows and raises InitializeLayout
				// again.
				ug.DataSource = ds.Tables["ProductCate_Clone"];

				return true;
			}
			catch (Exception ex)
			{

				StdMsgBox.GeneralErr(ex.TargetSite.ToString()  + "\n" + ex.Source + "\n" + ex.Message, "ProductCate_Clone");
				return false;
			}
		}
		#endregion

		/// <summary>
		/// Shows the selected group's Product description, or blank when no row matches, and then
		/// reloads the grid for that group.
		/// </summary>
		private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataRow [] drRow = ds.Tables["Product"].Select("Code='" + SqlQuote(Convert.ToString(cbGroup.SelectedItem)) + "'");
			if(drRow.Length>0)
				lblDesc.Text = drRow[0]["Descr"].ToString();
			else
				lblDesc.Text = "";
			if(!SetDataTable())
			{
				
			}

		}

		#region Grid Event 
		/// <summary>
		/// The new row starts with an empty description, so checkCodeGrid rejects the save until
		/// the user fills it in.
		/// </summary>
		private void butAdd_Click(object sender, System.EventArgs e)
		{
			DataRow drw = ds.Tables["ProductCate_Clone"].NewRow();
			drw["code"] = cbGroup.Text;
			drw["dtlDescr"]  = "";
			drw["branch"] =Profile.pBranch;
			ds.Tables["ProductCate_Clone"].Rows.Add(drw);
		}

		/// <summary>
		/// Nothing happens unless at least one grid row is selected.
		/// </summary>
		private void butRemove_Click(object sender, System.EventArgs e)
		{
			if (ug.Selected.Rows.Count==0)
				return ;
			deleteRecord("I");
		}

		/// <summary>
		/// Removes the selected rows from the grid and marks every matching row, by code, description
		/// and branch, as deleted in both ProductCat and the grid copy; the argument is not used.
		/// </summary>
		bool deleteRecord(string statusCharge)
		{
			bool isOk = false;
			try{
				string code = "";
				string dtlDescr = "";
				string branch = "";
				DataRow[] drows = null;
				DataRow[] drowsTemp = null;

				// Key values are read before DeleteSelectedRows, because the selected rows are gone
				// after that call.
				int nSel = ug.Selected.Rows.Count;
				DataRow[] selRows = new DataRow[nSel];
				string[] filters = new string[nSel];
				string[] catFilters = new string[nSel];
				for(int k = 0; k < nSel; k++)
				{
					UltraGridRow selRow = ug.Selected.Rows[k];
					code = selRow.Cells["code"].Value.ToString();
					dtlDescr = selRow.Cells["dtlDescr"].Value.ToString();
					branch = selRow.Cells["branch"].Value.ToString();
					selRows[k] = ((DataRowView)selRow.ListObject).Row;
					filters[k] = "code = '" + SqlQuote(code) +"' and dtlDescr ='"+ SqlQuote(dtlDescr) +"' and branch ='" + SqlQuote(branch) +"'";
					// An edited row is stored under the description it was loaded with.
					if (selRows[k].RowState == DataRowState.Modified)
						dtlDescr = selRows[k]["dtlDescr", DataRowVersion.Original].ToString();
					catFilters[k] = "code = '" + SqlQuote(code) +"' and dtlDescr ='"+ SqlQuote(dtlDescr) +"' and branch ='" + SqlQuote(branch) +"'";
				}

				// Deletes the selected grid rows; rows kept by the grid, as when the prompt is
				// cancelled, are left in ProductCat.
				ug.DeleteSelectedRows();

				for(int k = 0; k < nSel; k++)
				{
					// Only rows that the grid actually removed go on: a removed added row becomes
					// Detached and a removed loaded row becomes Deleted.
					if (selRows[k].RowState != DataRowState.Deleted && selRows[k].RowState != DataRowState.Detached)
						continue;
					// Select skips deleted rows, so the second query finds any other grid rows
					// with the same values, and those duplicates are deleted as well.
					drows = ds.Tables["ProductCat"].Select(catFilters[k]);
					drowsTemp = ds.Tables["ProductCate_Clone"].Select(filters[k]);

					if(drows!=null){
						if (drows.Length >0)
						{
							DataRow	row = null;
							for(int i = 0; i < drows.Length; i++)
							{
								row = drows[i];
								row.Delete();
							}
						}
					}
					
					if(drowsTemp!=null){
						if (drowsTemp.Length >0)
						{
							DataRow	rowTemp = null;
							for(int i = 0; i < drowsTemp.Length; i++)
							{
								rowTemp = drowsTemp[i];
								rowTemp.Delete();
							}
						}
					}
				}
				isOk = true;
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "deleteRecord");
				isOk = false;
			}
			return isOk;
		}

		/// <summary>
		/// Records the row chosen in a sales dropdown for use when its list closes.
		/// </summary>
		private void uddSales_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			ChartRow = e.Row;
		}

		/// <summary>
		/// When a list closes in the column captioned Description and a dropdown row was chosen,
		/// copies that row's code and description into the grid row and sets the branch to the
		/// current profile branch.
		/// </summary>
		private void ug_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			switch(e.Cell.Column.Header.Caption)
			{
				case "Description":
					if(ChartRow == null)
						return ;
					if(checkCode(e.Cell.Row.Cells["dtlDescr"].Text))
					{
						e.Cell.Row.Cells["code"].Value = ChartRow.Cells["code"].Value.ToString();
						e.Cell.Row.Cells["dtlDescr"].Value = ChartRow.Cells["dtlDescr"].Value.ToString();
						e.Cell.Row.Cells["branch"].Value = Profile.pBranch;
					}
					else
						e.Cell.Row.Cells["code"].Value = "";
					break;
			}
		}
		#endregion

		/// <summary>
		/// Order matters: the UI is styled first, the tables must be loaded before the combo is
		/// filled, and the default group is selected before the grid is loaded. If loading fails,
		/// the form closes.
		/// </summary>
		private void frmProductCat_Load(object sender, System.EventArgs e)
		{
			SetUI();
			if(!LoadTable())
			{
				this.Close();
				return;
			}
			SetCboBox();
			SetDefaultValue();
			if(!SetDataTable())
			{
			
			}

		}
		private void ug_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
		
		}

		}
	}
