/*
 * Edits the template rebate rows of the current branch, where each row pairs a template code with
 * a from and a to sales code picked from the branch's SaleCode list. Load fills the shared DataSet
 * with SaleCode and the template's rows, binds the grid through a DataView, then attaches two
 * drop-downs over SaleCode to the from and to columns. bAdd sets the mode: true opens an empty
 * grid with an editable code box, and false loads the rows of sCode with the box locked. Save
 * checks the box and the grid, checks a new code against the database, and writes the table's
 * changes through the templateRebate adapter in one transaction. Delete removes the code's rows in
 * the branch once no Rebate_Sales row refers to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmTemplateRebate : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared store for the SaleCode list and the template's rows; the drop-downs, the grid and
		/// the save all reach these tables by name.
		/// </summary>
		private System.Data.DataSet ds = new System.Data.DataSet();
		/// <summary>
		/// View over the TemplateRebate table that the grid is bound to; SetDataTable points it at
		/// the table again on each reload.
		/// </summary>
		private System.Data.DataView dv = new System.Data.DataView();
		private string sTitle = "";
		private Infragistics.Win.ValueList objValueList = new Infragistics.Win.ValueList();
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Mode flag read by Load, Save, the data query and checkCodeGrid: true means a new
		/// template (empty grid, editable code), false means an existing one named by sCode. Save,
		/// New and Delete set it to true; Cancel and Lookup set it to false.
		/// </summary>
		public bool bAdd = false;
		/// <summary>
		/// Template code put in the box and loaded on open when bAdd is false; it is not read in
		/// add mode.
		/// </summary>
		public string sCode = "";
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddSales;
		/// <summary>
		/// Last row picked in uddSales, kept so the cell close-up handler can copy its code into
		/// the grid; only uddSales's RowSelected sets it.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow ChartRow;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private Infragistics.Win.UltraWinGrid.UltraGrid ug;
		private System.Windows.Forms.ContextMenu cMnuList;
		private System.Windows.Forms.MenuItem mnuNewCharge;
		private System.Data.DataTable dtChargeDtlClone = new System.Data.DataTable();
		private System.Data.DataTable dtChargeClone = new System.Data.DataTable();
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddSalesTo;
		/// <summary>
		/// Holds at most 6 characters, set by MaxLength in the designer code.
		/// </summary>
		private System.Windows.Forms.TextBox txtSCode;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butLookup;
	
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmTemplateRebate()
		{
			//
			// Required for Windows Form Designer support
			//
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
			this.txtSCode = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butSave = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uddSalesTo = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.uddSales = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.ug = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cMnuList = new System.Windows.Forms.ContextMenu();
			this.mnuNewCharge = new System.Windows.Forms.MenuItem();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butLookup = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uddSalesTo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ug)).BeginInit();
			this.groupBox3.SuspendLayout();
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
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtSCode,
																					this.label1});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(592, 64);
			this.groupBox1.TabIndex = 150;
			this.groupBox1.TabStop = false;
			// 
			// txtSCode
			// 
			this.txtSCode.Location = new System.Drawing.Point(160, 24);
			this.txtSCode.MaxLength = 6;
			this.txtSCode.Name = "txtSCode";
			this.txtSCode.Size = new System.Drawing.Size(144, 20);
			this.txtSCode.TabIndex = 156;
			this.txtSCode.Text = "";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(136, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Template Rebate Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(8, 48);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 153;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(8, 168);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 154;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom)));
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.uddSalesTo,
																					this.uddSales,
																					this.butRemove,
																					this.butAdd,
																					this.ug});
			this.groupBox2.Location = new System.Drawing.Point(8, 96);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(592, 392);
			this.groupBox2.TabIndex = 151;
			this.groupBox2.TabStop = false;
			// 
			// uddSalesTo
			// 
			this.uddSalesTo.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddSalesTo.DisplayMember = "";
			this.uddSalesTo.Location = new System.Drawing.Point(336, 80);
			this.uddSalesTo.Name = "uddSalesTo";
			this.uddSalesTo.Size = new System.Drawing.Size(128, 96);
			this.uddSalesTo.TabIndex = 157;
			this.uddSalesTo.Text = "ultraDropDown1";
			this.uddSalesTo.ValueMember = "";
			this.uddSalesTo.Visible = false;
			// 
			// uddSales
			// 
			this.uddSales.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddSales.DisplayMember = "";
			this.uddSales.Location = new System.Drawing.Point(88, 80);
			this.uddSales.Name = "uddSales";
			this.uddSales.Size = new System.Drawing.Size(128, 96);
			this.uddSales.TabIndex = 156;
			this.uddSales.Text = "ultraDropDown1";
			this.uddSales.ValueMember = "";
			this.uddSales.Visible = false;
			this.uddSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uddSales_InitializeLayout);
			this.uddSales.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.uddSales_RowSelected);
			// 
			// butRemove
			// 
			this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(536, 64);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(48, 39);
			this.butRemove.TabIndex = 155;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(536, 16);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(48, 39);
			this.butAdd.TabIndex = 154;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// ug
			// 
			this.ug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom)));
			this.ug.Cursor = System.Windows.Forms.Cursors.Default;
			this.ug.Location = new System.Drawing.Point(8, 16);
			this.ug.Name = "ug";
			this.ug.Size = new System.Drawing.Size(520, 368);
			this.ug.TabIndex = 150;
			this.ug.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ug_InitializeLayout);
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
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butCancel,
																					this.butDelete,
																					this.butNew,
																					this.butSave,
																					this.butExit});
			this.groupBox3.Location = new System.Drawing.Point(600, 32);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(56, 208);
			this.groupBox3.TabIndex = 152;
			this.groupBox3.TabStop = false;
			// 
			// butLookup
			// 
			this.butLookup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLookup.Location = new System.Drawing.Point(608, 288);
			this.butLookup.Name = "butLookup";
			this.butLookup.Size = new System.Drawing.Size(44, 36);
			this.butLookup.TabIndex = 20;
			this.butLookup.Click += new System.EventHandler(this.butLookup_Click);
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(8, 128);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 18;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(8, 88);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 16;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(8, 8);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 14;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// frmTemplateRebate
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(662, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTitle,
																		  this.butLookup});
			this.Name = "frmTemplateRebate";
			this.Text = "Template Rebate";
			this.Load += new System.EventHandler(this.frmTemplateRebate_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uddSalesTo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ug)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region CLASS METHODS
		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// An empty code stops the save before any grid check; a code of spaces alone passes
			// this test.
			if (txtSCode.Text == "")
			{
				MessageBox.Show("Invalid Template Rebate Code...","Invalid Entry");
				txtSCode.Focus();
				return;
			}
			// The rows of a new template take the code in the box at save, whenever Add was pressed.
			if (bAdd)
				foreach (System.Data.DataRow dr in ds.Tables["templateRebate"].Select())
					dr["code"] = txtSCode.Text;

			// The checks run in this order: every row needs both sales codes, then, for a new
			// template, the code must be unused in the branch and no from, code and to triple may
			// repeat. Each check shows its own message and ends the save.
			if (!ChkUGridMandatory())
				return;
			

			if (!checkCodeGrid())
			{
				return;
			}

          // The form resets to add mode only once SaveRec succeeds; a failed save keeps the rows
          // on screen.
          if(!SaveRec())
              return;
          StdMsgBox.SaveSuccess();
		  bAdd = true;
		  txtSCode.Enabled = true;
		  txtSCode.Text = "";	
		  // With bAdd now true this reload runs the top 0 query, leaving an empty grid for the
		  // next template.
		  SetDataTable();
		}


		/// <summary>
		/// Returns true only when both SaveRecMain and the database update succeed; an exception is
		/// reported and becomes false.
		/// </summary>
		private bool SaveRec()
		{
			bool b;
			try
			{
				
				if (SaveRecMain())
				{
					System.Data.DataTable dt;
					dt = ds.Tables["templateRebate"];
					b = UpdateTb();

					
				}
				else
					b = false;
				
				return b;
				
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message,"SaveRec");
				b = false;
			}
			return b;
		}


		/// <summary>
		/// Returns true with no other work, so the outcome of SaveRec rests on UpdateTb alone.
		/// </summary>
		private bool SaveRecMain()
		{
			bool b;
			try
			{
				b = true;
				return b;
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message,"SaveRecMain");
				b = false;
			}
			return b;
		}

		/// <summary>
		/// Replaces the Inv_Template_Dtl rows of each code and sales_code pair in Inv_ChgDtl_Clone
		/// with fresh copies. All deletes run in a first pass before any row is added, so when two
		/// clone rows share a pair, the second one's delete cannot remove the row just added for
		/// the first.
		/// </summary>
		private bool SaveRecDetail()
		{
			bool b;
			try
			{
				int i;
				i = 0;
				while (i < ds.Tables["Inv_ChgDtl_Clone"].Rows.Count )
				{
					// Rows already marked deleted are skipped, because reading the fields of a
					// deleted DataRow throws.
					if(ds.Tables["Inv_ChgDtl_Clone"].Rows[i].RowState != System.Data.DataRowState.Deleted)
					{
						System.Data.DataRow dr;
						string scode,sSaleCode;

		
						dr = ds.Tables["Inv_ChgDtl_Clone"].Rows[i];
						
						scode = dr["code"].ToString();
						sSaleCode = dr["sales_code"].ToString();
						
						System.Data.DataRow[] rows;
						rows = ds.Tables["Inv_Template_Dtl"].Select("code ='" + scode + "' and sales_code ='" + sSaleCode + "' " );
					
						if (rows.Length > 0 )
						{
							System.Data.DataRow dr1;
							dr1 = null;

							int s;
							for (s=0;s<rows.Length;s++)
							{
								dr1 = rows[s];
								dr1.Delete();
							}

						}

						
					}
					i += 1;
				}	

				i = 0;
				while (i < ds.Tables["Inv_ChgDtl_Clone"].Rows.Count )
				{

					if(ds.Tables["Inv_ChgDtl_Clone"].Rows[i].RowState != System.Data.DataRowState.Deleted)
					{
						System.Data.DataRow dr;

		
						dr = ds.Tables["Inv_ChgDtl_Clone"].Rows[i];
		
						System.Data.DataRow drNew;
						drNew = ds.Tables["Inv_Template_Dtl"].NewRow();
						drNew["code"] = dr["code"].ToString().Trim();
						drNew["sales_code"] = dr["sales_code"].ToString().Trim();
						
						// The container amounts are read as strings and converted to double by
						// ConvertUtil; code and sales_code are trimmed, while frmNo and toNo are
						// copied as they are.
						drNew["cont20"] = ce.common.ConvertUtil.ConvertStrToDouble(dr["cont20"].ToString());
						drNew["cont40"] = ce.common.ConvertUtil.ConvertStrToDouble(dr["cont40"].ToString());
						drNew["cont45"] = ce.common.ConvertUtil.ConvertStrToDouble(dr["cont45"].ToString());
						drNew["frmNo"] = dr["frmNo"];
						drNew["toNo"] = dr["toNo"];

						ds.Tables["Inv_Template_Dtl"].Rows.Add(drNew);
					}
					i += 1;
				}			

                b = true;
				return b;
				
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message,"SaveRecDetail");
				b = false;
			}
			return b;
		}

		private bool checkCode(string salesCode)
		{
			return true;
		}

		/// <summary>
		/// Only a new template is checked, and in edit mode the method returns true at once. The
		/// database count comes first, so the grid is searched for repeats only when the code is
		/// free in the branch.
		/// </summary>
		private bool checkCodeGrid()
		{
			bool b;
			try
			{
				string frm,code,to;
				frm = "";
				code = "";
				to = "";
				
				bool stvalid = false;

				if(bAdd)
				{
				System.Data.DataRow[] dr;
				// Every grid row of a new template holds its code, so the code counts as a
				// duplicate when a saved template of the branch already has it.
				int nSaved = 0;
				// The branch and the typed code are passed as @p0 and @p1; if the query itself
				// fails, its error is shown and the save stops.
				if (!ceSqlMethod.sqlFinance.ExecuteScalarNumRec("SELECT COUNT(*) FROM TemplateRebate WHERE branch = @p0 AND code = @p1", ref nSaved, Profile.pBranch, txtSCode.Text))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "SaveRec");
					return false;
				}
				  if (nSaved > 0)
				  {
						StdMsgBox.RecExist("Template Rebate Code :" + txtSCode.Text);
						b = false;
						return b;
				   }
				   else
					{
					// Each grid row is looked up in the table by its from, code and to values, and
					// more than one match means the triple repeats. Example: two rows A to B under
					// code X both match, Select returns 2, and "Sales Code :A" is reported.
					foreach(Infragistics.Win.UltraWinGrid.UltraGridRow row in ug.Rows)
					{
						
						frm = row.Cells["sales_frm"].Value.ToString();
						code = row.Cells["code"].Value.ToString();
						to = row.Cells["sales_to"].Value.ToString();

						System.Data.DataRow[] drnew;
						// The lowercase and capitalized table names both resolve to the table
						// opened in SetDataTable, since DataSet table lookup falls back to a
						// case-insensitive match when only one table fits.
						drnew = ds.Tables["TemplateRebate"].Select("sales_frm='"+  frm + "' and code ='" + code + "' and sales_to = '" + to + "'");
						if (drnew.Length > 1)
						{
							StdMsgBox.RecExist("Sales Code :" + frm);
							b = false;
							return b;
						}
					}
													
					}

				}

			b = true;
			return b;
				
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message,"SaveRec");
				b = false;
			}
			return b;
			
		}

        /// <summary>
        /// Returns true when the SaleCodePort table in ds holds at least one row for the code; it
        /// runs no query of its own.
        /// </summary>
        private bool GetPortRange(string scode)
		{
			string strSQL;
			strSQL = "code = '" + scode + "'";
			System.Data.DataRow[] dr;
			dr = ds.Tables["SaleCodePort"].Select(strSQL);
			if (dr.Length > 0 )
				return true;
			else
				return false;
		}

		/// <summary>
		/// Writes the pending changes of the templateRebate table through adTemplateRebate inside
		/// one transaction. A failed update or an exception rolls the transaction back and returns
		/// false, and the finally block calls FreeTrans on the adapter whatever the outcome,
		/// pairing with SetTrans.
		/// </summary>
		private bool UpdateTb()
		{
			bool b = false;
			try
			{
				ceSqlMethod.sqlFinance.BeginTrans();

				// The adapter is tied to the transaction begun above before UpdateTable runs, so
				// its commands take part in the commit or rollback.
				ComSqlUtil.SetTrans(ref MasterAdapter.adTemplateRebate,ceSqlMethod.sqlFinance.GetTransaction,true,true,true);


				if (!ceSqlMethod.sqlFinance.UpdateTable("templateRebate",ref MasterAdapter.adTemplateRebate,ref ds))
				{
					ceSqlMethod.sqlFinance.RollbackTrans();						
					StdMsgBox.UpdateError("templateRebate",ceSqlMethod.sqlFinance.GetErrorMsg);
					return b;
				}

		

				ceSqlMethod.sqlFinance.CommitTrans();

				b = true;

			}
			catch(Exception er)
			{
				ceSqlMethod.sqlFinance.RollbackTrans();

		
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message,"SaveRec");
				b = false;

			}
			finally
			{	
				ComSqlUtil.FreeTrans(ref MasterAdapter.adTemplateRebate);

			}
			return b;

		}
		#endregion

		#region DEVELOPER METHODS
		/// <summary>
		/// Order matters here. LoadTable must fill SaleCode and SetDataTable must bind the grid
		/// before SetDropDownGrid reads both. The code box is filled before SetDataTable because
		/// the query filters on its text.
		/// </summary>
		private void frmTemplateRebate_Load(object sender, System.EventArgs e)
		{
			SetUI();

			if (!bAdd)
			{	txtSCode.Text = sCode;
				txtSCode.Enabled = false;
			}
			else
				txtSCode.Enabled = true;

			if (!LoadTable())
			{
				// Without the SaleCode list the drop-downs have nothing to offer, so the form
				// closes.
				Close();
				return;
			}

			SetCboBox();
			SetDefaultValue();


			// When the load fails, the drop-downs are never attached to the grid columns.
			if(!SetDataTable())
				return;

			SetDropDownGrid();
			SetDropDownPortGrid();

		}
		#endregion

		#region USER-INTERFACE AND PROGRAM CODE DS
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);

			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);
			StandardUI.SetBtnPro(ref butLookup, ref frmImage.ImgLst32, 13);
			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref butDelete,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);
			StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel);
			StandardUI.SetBtnPro(ref butAdd,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butCopyAttachment); 
			StandardUI.SetBtnPro(ref butRemove,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butRemove); 
			

			StandardUI.SetUGrid(ref ug);
			StandardUI.SetUDropDown(ref uddSales);
			StandardUI.SetUDropDown(ref uddSalesTo);
		}

		/// <summary>
		/// Doubles each single quote so the text can sit inside a quoted SQL literal, and turns
		/// null into an empty string. Example: a'b becomes a''b.
		/// </summary>
		private string SqlStr(string s)
		{
			if (s == null)
				return "";
			return s.Replace("'", "''");
		}

		private bool LoadTable()
		{	try
			{
				// Loads the code and description of every sales code of the user's branch into the
				// SaleCode table used by both drop-downs.
				string strSQL = "SELECT SaleCode.code,SaleCode.descr FROM SaleCode WHERE SaleCode.branch = '" + SqlStr(Profile.pBranch) + "'";

				if ( !ceSqlMethod.sqlFinance.OpenTable("SaleCode",strSQL,ref ds,ref MasterAdapter.adGeneral)  ) 
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"SaleCode");
					return false;
				}

				return true;
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.TargetSite.ToString() + "\n" + er.Source + "\n" + er.Message,"InvBatch");
				return false;
			}

		}

		private void SetCboBox()
		{

		}//SetCboBox

		private void SetDefaultValue() 
		{
		}
		#endregion

		#region DATATABLE
		/// <summary>
		/// Fires when the grid binds to the view. Branch and code stay hidden because the rows take
		/// them from the form. The captions set here are the text that the switch in
		/// ug_AfterCellListCloseUp compares against.
		/// </summary>
		private void ug_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			
			ug.DisplayLayout.Bands[0].Columns["code"].Hidden = true;
			ug.DisplayLayout.Bands[0].Columns["branch"].Hidden = true;
			
			ug.DisplayLayout.Bands[0].Columns["sales_Frm"].Header.Caption = "Sales Code From";
			ug.DisplayLayout.Bands[0].Columns["sales_Frm"].Width = 150;
			ug.DisplayLayout.Bands[0].Columns["sales_Frm"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			
			ug.DisplayLayout.Bands[0].Columns["sales_To"].Header.Caption = "Sales Code To ";
			ug.DisplayLayout.Bands[0].Columns["sales_To"].Width = 150;
			ug.DisplayLayout.Bands[0].Columns["sales_To"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
		}


		/// <summary>
		/// Reloads the grid from the database for the code in the box and returns false after
		/// showing the error if the query fails. In add mode the top 0 query returns no rows but
		/// still brings the four columns, so the grid has its layout and new rows can be added.
		/// </summary>
		private bool SetDataTable()
		{
			try
			{
				string strSQL = "";

                if(bAdd)
					strSQL = "SELECT top 0 branch, code, sales_Frm, sales_To FROM templateRebate WHERE code = '" + SqlStr(txtSCode.Text) + "'" ;
				else
					strSQL = "SELECT branch, code, sales_Frm, sales_To FROM templateRebate WHERE code = '" + SqlStr(txtSCode.Text) + "'" ;


				// The adapter is prepared before OpenTable uses it; UpdateTb later saves through
				// the same adapter.
				MasterAdapter.SetTemplateRebate();
				
				if ( !ceSqlMethod.sqlFinance.OpenTable("TemplateRebate",strSQL,ref ds,ref MasterAdapter.adTemplateRebate)  ) 
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"TemplateRebate");
					return false;
				}

			
				dv.Table = ds.Tables["TemplateRebate"];
				ug.DataSource = dv;

				return true;
			}
			catch(Exception er)
			{
				StdMsgBox.GeneralErr(er.TargetSite.ToString() + "\n" + er.Source + "\n" + er.Message,"Inv_Template_charge");
				return false;
			}

		}



		/// <summary>
		/// Links Inv_Charge_Clone to Inv_ChgDtl_Clone on the pair code and sales_code, and false
		/// means no constraints are created. The Contains check keeps a second call from adding the
		/// relation again, which would throw on the duplicate name.
		/// </summary>
		private void SetTableRelation()
		{

			if (!ds.Relations.Contains("Inv_Temp"))
			{
				System.Data.DataColumn[] c1 = { ds.Tables["Inv_Charge_Clone"].Columns["code"],ds.Tables["Inv_Charge_Clone"].Columns["sales_code"] };
				System.Data.DataColumn[] c2 = { ds.Tables["Inv_ChgDtl_Clone"].Columns["code"],ds.Tables["Inv_ChgDtl_Clone"].Columns["sales_code"] };
				ds.Relations.Add("Inv_Temp",c1,c2,false);

			}
		}

		#endregion

		#region  DROPDOWN GRID
		private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Binds both drop-downs to the same SaleCode table, showing code and description but
		/// storing only the code. Setting them as the value lists of sales_Frm and sales_To makes
		/// those cells pick from that list.
		/// </summary>
		private void SetDropDownGrid()
		{

			// 1. SALES CODE FROM COMBO

			uddSales.Width = 400;
			uddSales.DataSource = ds.Tables["SaleCode"];
			uddSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			uddSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			uddSales.DisplayLayout.Bands[0].Columns["code"].Width = 150;
			uddSales.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
			uddSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			uddSales.ValueMember = "code";
			uddSales.DisplayMember = "code";

			// 2. SALES CODE TO COMBO

			uddSalesTo.Width = 400;
			uddSalesTo.DataSource = ds.Tables["SaleCode"];
			uddSalesTo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			uddSalesTo.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			uddSalesTo.DisplayLayout.Bands[0].Columns["code"].Width = 150;
			uddSalesTo.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
			uddSalesTo.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			uddSalesTo.ValueMember = "code";
			uddSalesTo.DisplayMember = "code";

			// SET GRID ASSIGN TO DROPDOWN



			ug.DisplayLayout.Bands[0].Columns["sales_Frm"].ValueList = uddSales;

			ug.DisplayLayout.Bands[0].Columns["sales_To"].ValueList = uddSalesTo;
		}

		private void SetDropDownPortGrid()
		{

		}

		private void butAdd_Click(object sender, System.EventArgs e)
		{
			System.Data.DataRow ndr;
	
			// The new row takes the branch and the code typed in the box at the time Add is
			// pressed. In a new template, Save gives the rows the code in the box again.
			ndr = ds.Tables["templateRebate"].NewRow();

			ndr["branch"] = Profile.pBranch.ToString();
			ndr["code"] = txtSCode.Text;
			ndr["sales_Frm"] = "";
			ndr["sales_To"] = "";
	
			// Adding to the table shows the row in the grid through the bound view; it is written
			// to the database only when Save runs UpdateTb.
			ds.Tables["templateRebate"].Rows.Add(ndr);
		}

		private void butRemove_Click(object sender, System.EventArgs e)
		{
			// Needs at least one grid row and an active row, then asks for confirmation before
			// deleting.
			if(ug.Rows.Count == 0)
				return;

			if( ug.ActiveRow == null )
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......", "Invalid Delete Performance");
				return;
			}

			if(!StandardMsgBox.DeleteConfirm())
				return;

			// false turns off the grid's own prompt, since confirmation was already asked; the
			// change stays in the DataSet until Save runs UpdateTb.
			ug.DeleteSelectedRows(false);
		}

		#endregion		

		private void uddSales_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			ChartRow = e.Row;
		}

		/// <summary>
		/// Runs after a cell's drop-down list closes and writes the code of ChartRow into that
		/// cell; if no drop-down row has been picked yet, the cell is left unchanged.
		/// </summary>
		private void ug_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			switch(e.Cell.Column.Header.Caption)
			{
				case "Sales Code From":
					if(ChartRow == null)
						return;
					// checkCode returns true for any text, so this branch is always taken and the
					// cell takes ChartRow's code.
					if(checkCode( e.Cell.Row.Cells["sales_Frm"].Text ))
						e.Cell.Row.Cells["sales_Frm"].Value = ChartRow.Cells["code"].Value.ToString();
					else
						e.Cell.Row.Cells["sales_Frm"].Value = "";
					break;
				case "Sales Code To":
					if(ChartRow == null)
						return;


					if(checkCode( e.Cell.Row.Cells["sales_To"].Text ))
						e.Cell.Row.Cells["sales_To"].Value = ChartRow.Cells["code"].Value.ToString();
					else
						e.Cell.Row.Cells["sales_To"].Value = "";
					
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Walks the top-level grid rows from the first and stops at the first row with an empty
		/// from or to code. It then shows a message, makes that cell active and puts it in edit
		/// mode so the user can type at once. It returns true when every row has both codes, and
		/// also when the grid has no rows.
		/// </summary>
		private bool ChkUGridMandatory()
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow row = ug.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
			bool errFlag = false;

			while(row != null)
			{
				if( row.Cells["sales_Frm"].Text == "")
				{
					MessageBox.Show("Invalid Sale Code From...","Invalid Entry");
					ug.ActiveCell = row.Cells["sales_Frm"];
					errFlag = true;
					break;
				}

				if( row.Cells["sales_To"].Text == "")
				{
					MessageBox.Show("Invalid Sale Code To...","Invalid Entry");
					ug.ActiveCell = row.Cells["sales_To"];
					errFlag = true;
					break;
				}
				row = row.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
			}
			if(errFlag)
			{
				ug.Focus();
				ug.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);
				return false;
			}
			return true;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow row = ug.ActiveRow;
		}

		/// <summary>
		/// Switches to add mode with an empty, editable code box, then reloads so the grid starts
		/// empty.
		/// </summary>
		private void butNew_Click(object sender, System.EventArgs e)
		{
			bAdd = true;
			txtSCode.Text = "";
			txtSCode.Enabled = true;
			SetDataTable();
		}

		private void butLookup_Click(object sender, System.EventArgs e)
		{
			// Only switches the mode flag; nothing is reloaded here.
			bAdd = false;

		}

		private void uddSales_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DeleteRec();
		}


		/// <summary>
		/// Deletes the template only after confirmation and only when no Rebate_Sales row of the
		/// branch has the code as its sales_code.
		/// </summary>
		private void DeleteRec()
		{ 
			if(!StandardMsgBox.DeleteConfirm())
				return;

			bool hasLinked = false;
			string sql;
			sql = "Select * from Rebate_Sales where branch = '" + SqlStr(Profile.pBranch) + "' AND sales_code ='" + SqlStr(txtSCode.Text) +"'";
			hasLinked = false;
			// A false return means the query failed, which ends the delete with its error; on
			// success hasLinked tells whether a row was found.
			if (ceSqlMethod.sqlFinance.RecordExist(sql, ref hasLinked))
				{
				if (hasLinked)
				{
					StdMsgBox.GeneralInformation("Template Rebate Code has been used. Delete Aborted.","Message");
					return;
				}
			}
			else
			{
				StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg,"DelRec");
				return;
			}

			

			System.Data.DataRow[] dr;
			// The local table must hold a row for this branch and code, which means the template
			// was loaded; otherwise the delete is refused.
			dr =  ds.Tables[MasterTBName.templateRebate].Select("branch = '" + Profile.pBranch + "' AND code = '" + txtSCode.Text + "'") ;

			if(dr.Length >0)
			{
				// Removes every row of the code in the branch with one SQL statement, outside the
				// adapter and outside a transaction.
				sql = "delete from " + MasterTBName.templateRebate + " where branch = '" + SqlStr(Profile.pBranch) + "' AND code = '" + SqlStr(txtSCode.Text) + "'";
				if(!ceSqlMethod.sqlFinance.ExecuteNonQuery(sql))
				{
					StandardMsgBox.GeneralError("Delete From " + MasterTBName.templateRebate +" Fail", ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
			}
			else
			{
				StdMsgBox.GeneralErr("Unable to find Template Rebate Code  " + txtSCode.Text + " in Template Rebate", "UpdateDelTemplateRebate");
				return;
			}


		  // Back in add mode the reload returns no rows, while the code box keeps the deleted
		  // code.
		  bAdd = true;
		  txtSCode.Enabled = true;
		  SetDataTable();
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			// Leaves add mode and reloads the rows saved under the code now in the box.
			bAdd = false;
			SetDataTable();
		}
	}
}
