/*
 * Keeps the ordered list of sale-code lines that make up a branch's draft bill template. On load
 * it reads the branch's sale codes and template rows into the shared MasterAdapter.ds, then fills
 * a form-local copy, DraftTb, which the grid edits through a Line_no-sorted view. New, insert,
 * move and filter work on DraftTb only. Saving copies DraftTb rows by line number into
 * DraftBillTemplate and sends that table to the database, while deleting renumbers
 * DraftBillTemplate and writes it row by row. The sales_code column picks from a hidden dropdown
 * over the sale codes, and closing the list fills in the description; AddMode sets the buttons and
 * mode label throughout.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;

namespace ra.ce.fin.finMaster
{
	public class frmDraftBillTemp : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as a view over the shared DraftBillTemplate table set up in LoadTable; each
		/// filter click replaces it with a new view over DraftTb.
		/// </summary>
		DataView dvFilter = new DataView();
		/// <summary>
		/// Copied from Profile.pBranch on load and used in the branch filters of save, insert and
		/// the move buttons.
		/// </summary>
		string GBranch  ; 
		string sTitle;
		/// <summary>
		/// Holds DraftTb, the working copy the grid edits; its rows reach the database only when
		/// SaveRec or DeleteRcd copy them into MasterAdapter.ds.
		/// </summary>
		DataSet ds=new DataSet();


		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butInsert;
		private System.Windows.Forms.Button butUp;
		private System.Windows.Forms.Button butDown;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Last row picked in the sale-code dropdown; it keeps its value after the pick, and
		/// AfterCellListCloseUp reads its Code.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow m_dropdownRow;
		private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown1;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butPreview;
		internal System.Windows.Forms.Label lblMode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDraftTemp;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.TextBox txtFillter;
		private System.Windows.Forms.ComboBox cmbFillerBy;
		private System.Windows.Forms.Button butFillter;
		private System.Windows.Forms.Button butPrint;
		
		private System.ComponentModel.Container components = null;

		public frmDraftBillTemp()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// The filter combo's item order, Line No, Code, Description, matches the indexes tested in
		/// butFillter_Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butPreview = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.butInsert = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butUp = new System.Windows.Forms.Button();
			this.butDown = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.lblMode = new System.Windows.Forms.Label();
			this.ugDraftTemp = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDraftTemp)).BeginInit();
			this.gbSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(276, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(248, 28);
			this.lblUser.TabIndex = 52;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(552, 28);
			this.lblTitle.TabIndex = 51;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butPreview,
																					this.butCancel,
																					this.butExit,
																					this.butSave,
																					this.butNew,
																					this.butInsert,
																					this.butDelete});
			this.groupBox1.Location = new System.Drawing.Point(476, 52);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(62, 317);
			this.groupBox1.TabIndex = 53;
			this.groupBox1.TabStop = false;
			// 
			// butPreview
			// 
			this.butPreview.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPreview.Location = new System.Drawing.Point(6, 98);
			this.butPreview.Name = "butPreview";
			this.butPreview.Size = new System.Drawing.Size(50, 40);
			this.butPreview.TabIndex = 6;
			this.butPreview.Click += new System.EventHandler(this.butPreview_Click);
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(6, 227);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(50, 40);
			this.butCancel.TabIndex = 5;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 270);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(50, 40);
			this.butExit.TabIndex = 4;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(6, 141);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(50, 40);
			this.butSave.TabIndex = 1;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(6, 12);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(50, 40);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butInsert
			// 
			this.butInsert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butInsert.Location = new System.Drawing.Point(6, 55);
			this.butInsert.Name = "butInsert";
			this.butInsert.Size = new System.Drawing.Size(50, 40);
			this.butInsert.TabIndex = 3;
			this.butInsert.Click += new System.EventHandler(this.butInsert_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(6, 184);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(50, 40);
			this.butDelete.TabIndex = 2;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butUp
			// 
			this.butUp.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.butUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butUp.Location = new System.Drawing.Point(452, 102);
			this.butUp.Name = "butUp";
			this.butUp.Size = new System.Drawing.Size(20, 20);
			this.butUp.TabIndex = 58;
			this.butUp.Click += new System.EventHandler(this.butUp_Click);
			// 
			// butDown
			// 
			this.butDown.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.butDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDown.Location = new System.Drawing.Point(452, 120);
			this.butDown.Name = "butDown";
			this.butDown.Size = new System.Drawing.Size(20, 20);
			this.butDown.TabIndex = 59;
			this.butDown.Click += new System.EventHandler(this.butDown_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 32);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(144, 16);
			this.label1.TabIndex = 60;
			this.label1.Text = "Please Enter Sales Items :";
			// 
			// ultraDropDown1
			// 
			this.ultraDropDown1.DisplayMember = "";
			this.ultraDropDown1.Location = new System.Drawing.Point(56, 144);
			this.ultraDropDown1.Name = "ultraDropDown1";
			this.ultraDropDown1.Size = new System.Drawing.Size(75, 84);
			this.ultraDropDown1.TabIndex = 61;
			this.ultraDropDown1.Text = "ultraDropDown1";
			this.ultraDropDown1.ValueMember = "";
			this.ultraDropDown1.Visible = false;
			this.ultraDropDown1.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.ultraDropDown1_RowSelected);
			this.ultraDropDown1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraDropDown1_InitializeLayout);
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(434, 30);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 94;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ugDraftTemp
			// 
			this.ugDraftTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ugDraftTemp.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugDraftTemp.Location = new System.Drawing.Point(8, 104);
			this.ugDraftTemp.Name = "ugDraftTemp";
			this.ugDraftTemp.Size = new System.Drawing.Size(440, 240);
			this.ugDraftTemp.TabIndex = 57;
			this.ugDraftTemp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugDraftTemp_MouseDown);
			this.ugDraftTemp.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugDraftTemp_AfterCellListCloseUp);
			this.ugDraftTemp.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugDraftTemp_KeyUp);
			this.ugDraftTemp.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugDraftTemp_InitializeLayout);
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtFillter,
																				   this.cmbFillerBy,
																				   this.butFillter,
																				   this.butPrint});
			this.gbSearch.Location = new System.Drawing.Point(8, 52);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(464, 50);
			this.gbSearch.TabIndex = 95;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Fillter By";
			// 
			// txtFillter
			// 
			this.txtFillter.Location = new System.Drawing.Point(134, 18);
			this.txtFillter.Name = "txtFillter";
			this.txtFillter.Size = new System.Drawing.Size(178, 20);
			this.txtFillter.TabIndex = 1;
			this.txtFillter.Text = "";
			// 
			// cmbFillerBy
			// 
			this.cmbFillerBy.Items.AddRange(new object[] {
															 "Line No",
															 "Code",
															 "Description"});
			this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
			this.cmbFillerBy.Name = "cmbFillerBy";
			this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
			this.cmbFillerBy.TabIndex = 0;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(317, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 2;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// butPrint
			// 
			this.butPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(386, 12);
			this.butPrint.Name = "butPrint";
			this.butPrint.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.butPrint.Size = new System.Drawing.Size(70, 30);
			this.butPrint.TabIndex = 3;
			// 
			// frmDraftBillTemp
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(552, 366);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbSearch,
																		  this.lblMode,
																		  this.ultraDropDown1,
																		  this.label1,
																		  this.butDown,
																		  this.butUp,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTitle,
																		  this.ugDraftTemp});
			this.Name = "frmDraftBillTemp";
			this.Text = "Draft Bill Template";
			this.Load += new System.EventHandler(this.frmDraftBillTemp_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugDraftTemp)).EndInit();
			this.gbSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Set User Interface
		/// <summary>
		/// Setting index 0 makes the filter default to Line No.
		/// </summary>
		private void SetUI()
		{
			//Set form properties
			StandardUI.SetFrmPro(this);
			StandardUI.SetBtnPro(ref butNew,ref frmImage.ImgLst32,(int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref butPreview,ref frmImage.ImgLst32,(int)StdBtnImg32.Preview);
			StandardUI.SetBtnPro(ref butSave,ref frmImage.ImgLst32,(int)StdBtnImg32.Save);
			StandardUI.SetBtnPro(ref butDelete,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete);
			StandardUI.SetBtnPro(ref butInsert,ref frmImage.ImgLst32,(int)StdBtnImg32.Insert);
			StandardUI.SetBtnPro(ref butCancel,ref frmImage.ImgLst32,(int)StdBtnImg32.Cancel);
			StandardUI.SetBtnPro(ref butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit);
			StandardUI.SetBtnPro(ref butUp,ref frmImage.ImgLst16, 2);
			StandardUI.SetBtnPro(ref butDown,ref frmImage.ImgLst16, 3);
			StandardUI.SetHorizonBtn(ref butFillter,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter);
			StandardUI.SetHorizonBtn(ref butPrint,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Printer);
			Control[] myControl={groupBox1};
			StandardUI.SetGBPro(ref myControl);
			StandardUI.SetUGrid(ref ugDraftTemp);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);
			cmbFillerBy.SelectedIndex = 0;
		}
		#endregion

		/// <summary>
		/// The order matters: LoadTable must succeed before DraftTb is filled, SortUGrid then binds
		/// the grid to DraftTb, and SetDropDownGrid needs both the salecode table and the grid's
		/// sales_code column. If LoadTable fails the form stays open with no DraftTb data.
		/// </summary>
		private void frmDraftBillTemp_Load(object sender, System.EventArgs e)
		{
			lblUser.Text="User: "+Profile.pUserName;
			GBranch =Profile.pBranch;
			sTitle="   Draft Bill Template";
			lblTitle.Text=sTitle;
			SetUI();
			if(!LoadTable()) return;
			SetDataTable();
			
			SortUGrid();
			SetDropDownGrid();
			ugDraftTemp.DataBind();
			lblMode.Visible=false;
			
		}
		private void SetDataTable()
		{
			// Fills DraftTb through adDraftBillTemp, the adapter passed to OpenTable in LoadTable.
			MasterAdapter.adDraftBillTemp.Fill(ds,"DraftTb");  
		}
		/// <summary>
		/// Clears the named table first if it exists, so a repeated call replaces its rows instead
		/// of adding to them.
		/// </summary>
		private void FillTable(string tblName,string sql)
		{
			if(MasterAdapter.ds.Tables.Contains(tblName)) MasterAdapter.ds.Tables[tblName].Clear();
			MasterAdapter.adGeneral.SelectCommand = new System.Data.SqlClient.SqlCommand(sql, ceSqlMethod.sqlFinance.GetConnection);
			MasterAdapter.adGeneral.Fill(MasterAdapter.ds, tblName);
		}
		private void SortUGrid()
		{
			// CurrentRows keeps rows marked deleted out of the grid.
			DataView dv = new DataView(ds.Tables["DraftTb"]);
			dv.Sort="Line_no ASC";
			dv.RowStateFilter= DataViewRowState.CurrentRows;
			ugDraftTemp.DataSource = dv;
		}
		//Doubles single quotes so a value can sit inside a quoted literal
		private static string EscapeQuotes(string value)
		{
			// A null value comes back as null; ab'c becomes ab''c.
			return value == null ? value : value.Replace("'", "''");
		}
		/// <summary>
		/// Open required tables for the form and retrieve data into datasets, before binding to the controls.
		/// </summary>
		private bool LoadTable()
		{
			// Both queries are limited to the logged-in branch. Either failure shows the error and
			// returns false, which stops the load.
			MasterAdapter.SetGeneralAdapter();
			//SaleCode
			string strSQL = "Select code, descr, any_tax, tax_rate, sales_category, required_ja, act_glcode, est_glcode, hidden, beenused, branch from salecode where branch='"+EscapeQuotes(Profile.pBranch)+"' Order by Code";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.SaleCode, strSQL, ref MasterAdapter.ds, ref MasterAdapter.adGeneral)) 
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.SaleCode);
				return false;
			}
			MasterAdapter.SetDraftBillTempAdapter();
			strSQL="Select * from DraftBillTemplate where branch='"+EscapeQuotes(Profile.pBranch)+"' Order by line_no";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.DraftBillTemplate, strSQL, ref MasterAdapter.ds, ref MasterAdapter.adDraftBillTemp)) 
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.DraftBillTemplate);
				return false;
			}
			// This first binding is to the shared table; SortUGrid rebinds the grid to DraftTb
			// during load.
			dvFilter.Table = MasterAdapter.ds.Tables[MasterTBName.DraftBillTemplate];
			ugDraftTemp.DataSource = dvFilter;
			return true;
		}

		private void ugDraftTemp_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Line No and Description are read-only, so a line number comes only from new, insert
			// or move, and a description only from the sale-code lookup.
			e.Layout.Override.HeaderClickAction =HeaderClickAction.SortMulti;
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Branch"].Hidden = true;
			//Line_no
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Line_No"].Width = 100;
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Line_No"].Header.Caption = "Line No";
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Line_No"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Line_No"].CellActivation =Activation.NoEdit;
			//sales_Code
			ugDraftTemp.DisplayLayout.Bands[0].Columns["sales_code"].Width = 200;
			ugDraftTemp.DisplayLayout.Bands[0].Columns["sales_code"].Header.Caption="Code";
			//sales_Descr
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Sales_Descr"].Width = 460;
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Sales_Descr"].Header.Caption="Description";
			ugDraftTemp.DisplayLayout.Bands[0].Columns["Sales_Descr"].CellActivation =Activation.NoEdit;
			
		}

		private void ugDraftTemp_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Arrow keys or Tab with a row active put the form in edit mode.
			if(e.KeyCode == System.Windows.Forms.Keys.Up || 
				e.KeyCode == System.Windows.Forms.Keys.Left ||
				e.KeyCode == System.Windows.Forms.Keys.Right ||
				e.KeyCode == System.Windows.Forms.Keys.Down ||
				e.KeyCode == System.Windows.Forms.Keys.Tab)
				{
					if(ugDraftTemp.ActiveRow == null) { return ;}
					AddMode(false);
				}

		}
		//When click cell, that row is selected to update
		private void ugDraftTemp_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a single left click that lands on a grid row switches to edit mode; a click
			// that finds no row changes nothing.
			if(e.Button == MouseButtons.Left && e.Clicks==1) 
			{
				UltraGridRow row = null;
				Infragistics.Win.UIElement aUIElement = ugDraftTemp.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X,e.Y));
				row = (UltraGridRow)aUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
				if(row == null) { return ;}
				AddMode(false);
			} 
		}
		/// <summary>
		/// Set the display property of the ultragrid control
		/// </summary>
		private void SetDropDownGrid()
		{
			// Every salecode column but Code and Descr is hidden, and the dropdown becomes the
			// value list of sales_code, so a pick stores its Code.
			ultraDropDown1.DataSource = MasterAdapter.ds.Tables["salecode"];

			// Hide the column
			ultraDropDown1.DisplayLayout.Bands[0].Columns["Branch"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["any_tax"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["tax_rate"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["sales_category"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["required_ja"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["act_glcode"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["est_glcode"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["hidden"].Hidden = true;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["beenused"].Hidden = true;

			// Set the display name of the first column to be displayed
			ultraDropDown1.DisplayLayout.Bands[0].Columns["Code"].Width = 100;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["Code"].Header.Caption="Code";
			ultraDropDown1.DisplayLayout.Bands[0].Columns["Descr"].Width = 250;
			ultraDropDown1.DisplayLayout.Bands[0].Columns["Descr"].Header.Caption="Description";
			ultraDropDown1.ValueMember = "Code";
			ultraDropDown1.DisplayMember = "Code";
			ugDraftTemp.DisplayLayout.Bands[0].Columns["sales_code"].ValueList = ultraDropDown1 ;
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			// A new line is added only after every existing row passes the mandatory check.
			if(!ChkMandatory()) return; //not submit, just return 
			//Manually create record to datatable			
			newRcd();	
		}

		//Check Mandatory fields before submit.
		// if not fullfil the mandatory requirements, stay at
		//its current offset position. Otherwise return true for
		// a pass.
		private bool ChkMandatory()
		{
			// Walks the top-level rows from the first and stops at the first empty line_no, code
			// or description, in that order, activating that cell and opening it for editing. An
			// empty grid passes.
			UltraGridRow curRow = ugDraftTemp.GetRow(ChildRow.First);
			bool missing = false;
			while (curRow != null)
			{
				if(curRow.Cells["line_no"].Text == "" )
				{
					MessageBox.Show("line_no is mandatory...", "Invalid Entry");
					ugDraftTemp.ActiveCell = curRow.Cells["line_no"];
					missing = true;
					break;
				}
				if(curRow.Cells["sales_Code"].Text == "" )
				{
					MessageBox.Show("Invalid Code...", "Invalid Entry");
					ugDraftTemp.ActiveCell = curRow.Cells["sales_Code"];
					missing = true;
					break;
				}
				if(curRow.Cells["Sales_descr"].Text == "")
				{
					MessageBox.Show("Sales descr is mandatory...", "Invalid Entry");
					ugDraftTemp.ActiveCell = curRow.Cells["Sales_descr"];
					missing = true;
					break;
				}
				curRow = curRow.GetSibling(SiblingRow.Next);
			}
			if(missing)
			{
				this.ugDraftTemp.Focus();
				ugDraftTemp.PerformAction(UltraGridAction.EnterEditMode , false, false);
				return false;
			}
			return true;
		}
		private void newRcd()
		{
			int intmax=0,iline; 
			
			DataRow dr; 
			DataRow [] searchRows = ds.Tables["DraftTb"].Select("Branch= '" + Profile.pBranch + "'" );
			if(searchRows.Length>0)
			{
				foreach(DataRow row in searchRows)
				{
					dr=row;
					iline=int.Parse(dr["Line_No"].ToString()) ;
					if (intmax<iline) intmax=iline;
				}	
			}
			// The added row is taken to be the last in the grid's Rows collection, which is where
			// Branch and Line_no are written.
			ugDraftTemp.DisplayLayout.Bands[0].AddNew();
			iline=intmax+1;
			ugDraftTemp.Rows[ugDraftTemp.Rows.Count -1].Cells["Branch"].Value =Profile.pBranch;	
			ugDraftTemp.Rows[ugDraftTemp.Rows.Count -1].Cells["Line_no"].Value =iline;	
			AddMode(true);
		}
		//When dropdownlist row select , assign row to object m_dropdownRow
		private void ultraDropDown1_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			// Store the row in a member
			this.m_dropdownRow = e.Row;
			AddMode(false);

		}

		/// <summary>
		/// Capture the cell and filled up the data field after the user select the row in dropdownlist
		/// </summary>
		private void ugDraftTemp_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Check the column
			DataRow dr;
			// Only sales_code is handled: the last pick's Code is looked up in salecode and its
			// Descr written to the row, or the description cleared when no code matches. With no
			// pick yet nothing changes.
			switch(e.Cell.Column.Key)
			{
				case "sales_code":
					if(this.m_dropdownRow == null )return;
					DataRow[] searchRows =  MasterAdapter.ds.Tables["salecode"].Select("Code = '" + this.m_dropdownRow.Cells["Code"].Value.ToString()+"'" );
					if (searchRows.Length > 0)
					{
						dr = searchRows[0];
						e.Cell.Row.Cells["sales_Descr"].Value =dr["Descr"].ToString();							
					}
					else
						e.Cell.Row.Cells["sales_Descr"].Value ="";
					return;
			}
		}

		private void SaveRec()
		{
			DataRow dr= null; 
			int x=1;
			if(!ChkMandatory()) return; //not submit, just return 
			//add records to DS
			DataView dv = new DataView(ds.Tables["DraftTb"],"branch = '"+GBranch+"'", "Line_no DESC", DataViewRowState.CurrentRows);
			
			// Each branch row of DraftTb updates the DraftBillTemplate row with the same line_no
			// or is added there as a new row; rows found only in DraftBillTemplate are left as
			// they are.
			foreach(DataRowView rws1 in dv)
			{
				x=(int)rws1["Line_no"];
				DataRow [] searchRows = MasterAdapter.ds.Tables["DraftBillTemplate"].Select("line_no ='"+ rws1["Line_no"].ToString() +"'");
				dr = searchRows.Length > 0 ? searchRows[0] : MasterAdapter.ds.Tables["DraftBillTemplate"].NewRow();
				dr["branch"] = Profile.pBranch;
				dr["line_no"]=x;

				dr["sales_code"] = rws1["sales_code"].ToString();
				dr["sales_descr"] = rws1["sales_descr"].ToString();
				if(searchRows.Length==0) MasterAdapter.ds.Tables["DraftBillTemplate"].Rows.Add(dr);
			}
			try
			{
				// A false result shows the error and leaves the changes pending; an exception
				// rolls back pending changes in the shared DataSet, while DraftTb keeps its edits.
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.DraftBillTemplate, ref MasterAdapter.adDraftBillTemp, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.DraftBillTemplate, ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
				lblMode.Text = StdLblMode.Saved;
				StandardMsgBox.GeneralInformation("Record successfully saved","Information");
				MasterAdapter.ds.AcceptChanges();
			}
			catch(Exception er)
			{
				MessageBox.Show("Update Fail. Error:\n" + er.Message);
				MasterAdapter.ds.RejectChanges();
			}

		}
		private void butInsert_Click(object sender, System.EventArgs e)
		{
			if(!ChkMandatory()) return; //not submit, just return 
			if(ugDraftTemp.ActiveRow == null) { return ;}
			int iRow=0;
			iRow =(int) ugDraftTemp.ActiveRow.Cells["line_no"].Value ;
			DataView dv = new DataView(ds.Tables["DraftTb"], "branch = '" + GBranch + "'", "Line_no DESC", DataViewRowState.CurrentRows);
			int w;
			// The view runs highest line first, so each raised number lands on a line already
			// moved.
			foreach(DataRowView rws1 in dv)
			{
				w=(int)rws1["Line_No"];
				if(w>=iRow)
				{
					w++;
					rws1["line_no"]=w;
				}				
			}

			ugDraftTemp.DisplayLayout.Bands[0].AddNew();	
			ugDraftTemp.Rows[ugDraftTemp.Rows.Count -1].Cells["Branch"].Value =Profile.pBranch;	
			ugDraftTemp.Rows[ugDraftTemp.Rows.Count -1].Cells["Line_no"].Value =iRow;	
			// Re-sorting the same view ascending and rebinding puts the new row in its place in
			// the grid.
			dv.Sort="Line_no ASC";
			dv.RowStateFilter= DataViewRowState.CurrentRows;
			ugDraftTemp.DataSource=dv;
			
			AddMode(true);
			lblMode.Text = StdLblMode.Inserted;
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Edit mode is set before saving, so a failed mandatory check still leaves the form in
			// edit mode.
			AddMode(false);
			SaveRec();
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			if(!StandardMsgBox.DeleteConfirm()) return; 
			AddMode(false);
			DeleteRcd();
		}
		private void DeleteRcd()
		{
			UltraGridRow curRow = null;
			DataRow dr;
			curRow = ugDraftTemp.ActiveRow;
			if(ugDraftTemp.ActiveRow != null) ugDraftTemp.ActiveRow.Selected = true; 
			if(ugDraftTemp.Rows.Count == 0) { return;}  //no rows to delete
			if(ugDraftTemp.ActiveRow == null) 
			{ 
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return ;
			}
			// Removes from DraftTb every row with the active line number; the renumbering below
			// then follows DraftTb.
			foreach(DataRow rws1 in ds.Tables["DraftTb"].Select("Line_no = '" + ugDraftTemp.ActiveRow.Cells["Line_no"].Value.ToString() + "'")) 
			{
				rws1.Delete();
			}
			try
			{
				// The loop walks the DraftBillTemplate rows in line order. Y takes the first
				// row's line number as its starting value. Each row that is
				// still in DraftTb gets the next consecutive number in both tables. For example,
				// deleting line 3 of 1 to 5 leaves 1, 2, 3, 4. Rows no longer in DraftTb are
				// deleted. Each row is sent to the database at once, so a line moves up only once
				// the line above it is free.
				int Y=0;
				foreach(DataRow rws1 in MasterAdapter.ds.Tables["DraftBillTemplate"].Select("", "line_no ASC"))
				{
					if(Y.Equals(0)) Y=(int)rws1["Line_no"];
					DataRow [] searchRows = ds.Tables["DraftTb"].Select("line_no ='"+ rws1["Line_no"].ToString()  + "'");
					if(searchRows.Length > 0)
					{
						dr = searchRows[0];
						rws1["branch"] = Profile.pBranch;
						rws1["line_no"] = Y;
						dr["Line_no"] = Y ;
						rws1["sales_code"] = dr["sales_code"].ToString();
						rws1["sales_descr"] = dr["sales_descr"].ToString();
						Y++;
					}
					else
					{
						DataRow [] searchRow = MasterAdapter.ds.Tables[MasterTBName.DraftBillTemplate].Select("line_no ='"+ rws1["Line_no"].ToString()  + "'");
						// Deleting the row from the shared table makes the next UpdateTable remove
						// it from the database.
						if (searchRow.Length> 0) searchRow[0].Delete();
					}
					if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.DraftBillTemplate, ref MasterAdapter.adDraftBillTemp, ref MasterAdapter.ds))
					{
						StandardMsgBox.UpdateError(MasterTBName.DraftBillTemplate, ceSqlMethod.sqlFinance.GetErrorMsg);
						return;
					}
				}
				// Once the loop finishes, anything still pending is sent to the database and all
				// changes are accepted.
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.DraftBillTemplate, ref MasterAdapter.adDraftBillTemp, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.DraftBillTemplate, ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
				MasterAdapter.ds.AcceptChanges();
				// After a delete the grid shows DraftTb directly rather than a sorted view.
				ugDraftTemp.DataSource=ds.Tables["DraftTb"];
				lblMode.Text = StdLblMode.Deleted;
			}
			catch(Exception er)
			{
				MessageBox.Show("Delete Fail. Error:\n" + er.Message);
				// Only the shared DataSet is rolled back; DraftTb keeps the deletion.
				MasterAdapter.ds.RejectChanges();
			}
		}

		private void butUp_Click(object sender, System.EventArgs e)
		{
			if(ugDraftTemp.ActiveRow == null) { return ;}
			int iRow=0, topRow=1;
			iRow =(int) ugDraftTemp.ActiveRow.Cells["line_no"].Value ;
			topRow = iRow-1 <= 1 ? 1: iRow -1;
			DataTable dt=ds.Tables["DraftTb"]; 
			DataRow [] dif = dt.Select("Line_no = '" +iRow  +"'and branch = '"+GBranch+"'");
			DataRow dr;
			if (dif.Length > 0)
			{
				dr=dif[0];
				dr["Line_no"] = 999 ;
			}
			DataView dv = new DataView(ds.Tables["DraftTb"], "branch = '" + GBranch + "'", "Line_no ASC", DataViewRowState.CurrentRows);
			int x;
			int y;
			foreach(DataRowView rws1 in dv)
			{
				x=(int)rws1["Line_No"];
				y=x;
				if(x==topRow)
				{
					y++;
					rws1["line_no"]=y;
				}
				else if (x==999)
					rws1["line_no"] =topRow;
			}
			dv.Sort="Line_no ASC";
			dv.RowStateFilter= DataViewRowState.CurrentRows;
			ugDraftTemp.DataSource=dv;
			// The grid position topRow - 1 matches the line only while lines run 1, 2, 3 without
			// gaps.
			ugDraftTemp.Rows[topRow-1].Activate();
			ugDraftTemp.Rows[topRow-1].Selected =true;
		}

		private void butDown_Click(object sender, System.EventArgs e)
		{	
			if(ugDraftTemp.ActiveRow == null) { return ;}
			int iRow=0, maxrow=0,downRow=0;
			iRow =(int) ugDraftTemp.ActiveRow.Cells["line_no"].Value ;
			int intmax=0,iline=0; 
			DataRow dr;
			// The highest current line of the branch, found as in newRcd.
			DataRow [] searchRows = ds.Tables["DraftTb"].Select("Branch= '" + Profile.pBranch + "'" );
			if(searchRows.Length>0)
			{
				foreach(DataRow row in searchRows)
				{
					dr=row;
					iline=int.Parse(dr["Line_No"].ToString()) ;
					if (intmax<iline) intmax=iline;
				}	
			}
			maxrow=intmax;

			downRow = iRow+1 >= maxrow ?  maxrow: iRow +1;
			DataTable dt=ds.Tables["DraftTb"]; 
			DataRow [] dif = dt.Select("Line_no = '" +iRow  +"' and branch = '"+GBranch+"'");
			if (dif.Length > 0)
			{
				dr=dif[0];
				dr["Line_no"] = 0 ;
			}
			DataView dv = new DataView(ds.Tables["DraftTb"], "branch = '" + GBranch + "'", "Line_no DESC", DataViewRowState.CurrentRows);
			int q;
			int w;
			foreach(DataRowView rws1 in dv)
			{
				q=(int)rws1["Line_No"];
				w=q;
				if(w==downRow)
				{
					w--;
					rws1["line_no"]=w;
				}
				else if (q==0)
					rws1["line_no"] =downRow;
			}	
			dv.Sort="Line_no ASC";
			dv.RowStateFilter= DataViewRowState.CurrentRows;
			ugDraftTemp.DataSource=dv;
			ugDraftTemp.Rows[downRow-1].Activate();
			ugDraftTemp.Rows[downRow-1].Selected =true;
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}
		/// <summary>
		/// true gives New mode with New and Delete disabled; false gives Edit mode with every
		/// button, Cancel included, enabled. Both show the mode label.
		/// </summary>
		private void AddMode(bool add)
		{
			lblMode.Visible = true;
			if(add)
			{
				butNew.Enabled =false;
				butDelete.Enabled =false;
				butPreview.Enabled =true;
				butSave.Enabled =true;
				butInsert.Enabled = true;
				lblMode.Text = StdLblMode.New;
			}
			else
			{
				lblMode.Text = StdLblMode.Edit;
				butNew.Enabled =true;
				butDelete.Enabled =true;
				butPreview.Enabled =true;
				butCancel.Enabled =true;
				butInsert.Enabled = true;
				butSave.Enabled =true;

			}
		}
		#region Create Preview

		private void butPreview_Click(object sender, System.EventArgs e)
		{
			StartPreview();
		}

		/// <summary>
		/// The report data comes from PrepareDraftBillPreview into a new DataSet, not from the
		/// grid, and the report file is loaded from Reports\Master under the application folder.
		/// Any exception is shown with its source.
		/// </summary>
		private void StartPreview()
		{
			try
			{
				DataSet dsPreview = new DataSet();
				new FinanceMasterReports().PrepareDraftBillPreview(ref dsPreview);
				CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
				oRpt.Load(AppDomain.CurrentDomain.BaseDirectory + @"Reports\Master\RptDraftBillTemp.rpt");
				oRpt.SetDataSource(dsPreview.Tables["DraftBillTemplate"]);
				MasterRpt.fMdi = this;
				MasterRpt.ShowReport(sTitle.Trim(), oRpt, false);
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Preview");
			}
		}
		
		#endregion

		/// <summary>
		/// Builds a LIKE filter on the chosen column, with the text's quotes doubled. An empty text
		/// matches every row. The grid then shows dvFilter, a view over DraftTb in line order.
		/// </summary>
		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string filterStr="";
			if(cmbFillerBy.SelectedIndex == 0 )//Line No
				filterStr="Convert(Line_No, 'System.String') like '%" + EscapeQuotes(txtFillter.Text) + "%'";
			else if(cmbFillerBy.SelectedIndex == 1 )//Code
				filterStr="sales_code like '%" + EscapeQuotes(txtFillter.Text) + "%'";
			else if(cmbFillerBy.SelectedIndex == 2 )//Description
				filterStr="Sales_Descr like '%" + EscapeQuotes(txtFillter.Text) + "%'";
			dvFilter = new DataView(ds.Tables["DraftTb"], filterStr, "Line_no ASC", DataViewRowState.CurrentRows);
			ugDraftTemp.DataSource = dvFilter;
		}

		/// <summary>
		/// Left empty; the dropdown's layout is set in SetDropDownGrid.
		/// </summary>
		private void ultraDropDown1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}




	}
}
