/*
 * Maintains the product codes of the current branch, each with a description and a GL code, in a
 * form that pairs an entry panel with a filterable grid. On load the product and chart tables are
 * opened into the shared MasterAdapter dataset, and the grid is bound through a DataView so
 * filtering only narrows what is shown. AddMode switches between entering a new code, with the key
 * editable, and editing the active grid row, with the key locked, and it sets the lAdd flag that
 * SaveRec reads. Save and delete change the shared table and push it through
 * MasterAdapter.adProduct. Print runs a separate joined query into a private dataset for the
 * report.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using CrystalDecisions.CrystalReports.Engine;
using Infragistics.Win.UltraWinGrid;

using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;

namespace ra.ce.fin.finMaster
{
	public class frmProduct : System.Windows.Forms.Form
	{
		 /// <summary>
		 /// True while the panel holds a new record. SaveRec uses it to choose between adding a row
		 /// and updating the matching one.
		 /// </summary>
		 private bool lAdd=false;
		 private string sTitle;
		 private string rptTitle;
		 /// <summary>
		 /// Holds only the "ProdSql" result used by the printed listing, kept apart from the shared
		 /// master dataset.
		 /// </summary>
		 private DataSet dsProd=new DataSet();
		 private ReportDocument oRpt=null;

		 /// <summary>
		 /// Sits between the shared product table and the grid, so RowFilter narrows the rows shown
		 /// without touching the table.
		 /// </summary>
		 private DataView dvFilter=new DataView();
		 internal System.Windows.Forms.Label lblTitle;
		 internal System.Windows.Forms.Label lblUser;
		 private System.Windows.Forms.GroupBox groupBox1;
		 private System.Windows.Forms.TextBox txtDesc;
		 private System.Windows.Forms.Label label2;
		 private System.Windows.Forms.Label label1;
		 private System.Windows.Forms.Label label3;
		 private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeGLCode;
		 private System.Windows.Forms.Label lblGLDesc;
		 private System.Windows.Forms.GroupBox groupBox2;
		 private System.Windows.Forms.GroupBox gbSearch;
		 private System.Windows.Forms.TextBox txtFillter;
		 private System.Windows.Forms.ComboBox cmbFillerBy;
		 private System.Windows.Forms.Button butFillter;
		 private Infragistics.Win.UltraWinGrid.UltraGrid ugProd;
		 private System.Windows.Forms.GroupBox groupBox3;
		 private System.Windows.Forms.Button butExit;
		 private System.Windows.Forms.Button butPrint;
		 private System.Windows.Forms.Button butDelete;
		 private System.Windows.Forms.Button butSave;
		 private System.Windows.Forms.Button butNew;
		 internal System.Windows.Forms.Label lblMode;
		 private System.Windows.Forms.TextBox txtPCode;
		 private System.Windows.Forms.Button butLkpGL;
		 private System.Windows.Forms.Button butCancel;
		 private System.ComponentModel.Container components = null;
	
		public frmProduct()
		{
			InitializeComponent();
		}
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components!=null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds the controls and wires their events; sizes, colours and images are overridden
		/// later in SetUI.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butLkpGL = new System.Windows.Forms.Button();
			this.lblGLDesc = new System.Windows.Forms.Label();
			this.umeGLCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ugProd = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugProd)).BeginInit();
			this.gbSearch.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(688, 32);
			this.lblTitle.TabIndex = 0;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(496, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(160, 28);
			this.lblUser.TabIndex = 93;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butLkpGL,
																					this.lblGLDesc,
																					this.umeGLCode,
																					this.label3,
																					this.txtDesc,
																					this.label2,
																					this.label1,
																					this.txtPCode,
																					this.lblMode});
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(608, 96);
			this.groupBox1.TabIndex = 94;
			this.groupBox1.TabStop = false;
			// 
			// butLkpGL
			// 
			this.butLkpGL.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLkpGL.Location = new System.Drawing.Point(219, 64);
			this.butLkpGL.Name = "butLkpGL";
			this.butLkpGL.Size = new System.Drawing.Size(20, 20);
			this.butLkpGL.TabIndex = 15;
			this.butLkpGL.Click += new System.EventHandler(this.butLkpGL_Click);
			// 
			// lblGLDesc
			// 
			this.lblGLDesc.Location = new System.Drawing.Point(246, 65);
			this.lblGLDesc.Name = "lblGLDesc";
			this.lblGLDesc.Size = new System.Drawing.Size(357, 21);
			this.lblGLDesc.TabIndex = 14;
			this.lblGLDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// umeGLCode
			// 
			this.umeGLCode.Location = new System.Drawing.Point(102, 64);
			this.umeGLCode.Name = "umeGLCode";
			this.umeGLCode.Size = new System.Drawing.Size(112, 20);
			this.umeGLCode.TabIndex = 13;
			this.umeGLCode.TextChanged += new System.EventHandler(this.umeGLCode_TextChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 64);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 12;
			this.label3.Text = "GL Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(101, 40);
			this.txtDesc.MaxLength = 30;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(331, 20);
			this.txtDesc.TabIndex = 10;
			this.txtDesc.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Product Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(101, 16);
			this.txtPCode.MaxLength = 6;
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(72, 20);
			this.txtPCode.TabIndex = 7;
			this.txtPCode.Text = "";
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(488, 16);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 97;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.ugProd,
																					this.gbSearch});
			this.groupBox2.Location = new System.Drawing.Point(8, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(608, 352);
			this.groupBox2.TabIndex = 95;
			this.groupBox2.TabStop = false;
			// 
			// ugProd
			// 
			this.ugProd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ugProd.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugProd.Location = new System.Drawing.Point(8, 64);
			this.ugProd.Name = "ugProd";
			this.ugProd.Size = new System.Drawing.Size(592, 280);
			this.ugProd.TabIndex = 100;
			this.ugProd.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugProd_InitializeLayout);
			this.ugProd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugProd_MouseDown);
			this.ugProd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugProd_KeyUp);
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtFillter,
																				   this.cmbFillerBy,
																				   this.butFillter});
			this.gbSearch.Location = new System.Drawing.Point(9, 9);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(591, 50);
			this.gbSearch.TabIndex = 99;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Fillter By";
			// 
			// txtFillter
			// 
			this.txtFillter.Location = new System.Drawing.Point(134, 18);
			this.txtFillter.Name = "txtFillter";
			this.txtFillter.Size = new System.Drawing.Size(250, 20);
			this.txtFillter.TabIndex = 1;
			this.txtFillter.Text = "";
			// 
			// cmbFillerBy
			// 
			this.cmbFillerBy.Items.AddRange(new object[] {
															 "Code",
															 "Description",
															 "GL Code"});
			this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
			this.cmbFillerBy.Name = "cmbFillerBy";
			this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
			this.cmbFillerBy.TabIndex = 0;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(392, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 2;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butCancel,
																					this.butExit,
																					this.butPrint,
																					this.butDelete,
																					this.butSave,
																					this.butNew});
			this.groupBox3.Location = new System.Drawing.Point(623, 39);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(56, 257);
			this.groupBox3.TabIndex = 96;
			this.groupBox3.TabStop = false;
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(6, 172);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 6;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 214);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 5;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butPrint
			// 
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(6, 131);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(44, 36);
			this.butPrint.TabIndex = 3;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(6, 91);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 2;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(6, 51);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 1;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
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
			// frmProduct
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTitle});
			this.Name = "frmProduct";
			this.Load += new System.EventHandler(this.frmProduct_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugProd)).EndInit();
			this.gbSearch.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#region --- Event --------------
		private void frmProduct_Load(object sender, System.EventArgs e)
		{
			// Styling runs first so the grid and masked editor are set up before the tables are
			// bound.
			SetUI();
			this.Text="Product Code Maintainance";
			sTitle="     Product Code Maintainance";
			lblTitle.Text=sTitle;
			lblUser.Text="User:  "+Profile.pUser;
			// If either table fails to open, the form stays open but never enters new-entry mode.
			if(!LoadTable()) return;
			AddMode(true);
		}
		private void SetUI()
		{
			StandardUI.SetLblUsrPro(ref lblTitle); StandardUI.SetLblUsrPro(ref lblUser); StandardUI.SetLblModePro(ref lblMode);
			StandardUI.SetFrmPro(this);
			StandardUI.SetBtnPro(ref butNew,ref frmImage.ImgLst32,(int)StdBtnImg32.New,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butSave,ref frmImage.ImgLst32,(int)StdBtnImg32.Save,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butDelete,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butPrint,ref frmImage.ImgLst32,(int)StdBtnImg32.Preview,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butCancel,ref frmImage.ImgLst32,(int)StdBtnImg32.Cancel,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butLkpGL,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch);
			StandardUI.SetHorizonBtn(ref butFillter,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter);

			// These three fields are coloured as mandatory; ChkMandatory enforces the same three
			// on save.
			Control[] ctlMand=new Control[] {txtPCode, txtDesc, umeGLCode};
			StandardUI.SetMandatoryField(ref ctlMand,StandardUI.clrMand); 			
			StandardUI.SetUGrid(ref ugProd);
			// Clicking any cell selects the whole row, matching how the mouse and key handlers
			// load full records.
			ugProd.DisplayLayout.Override.CellClickAction=CellClickAction.RowSelect;
			Control[] ctlGB=new Control[] {groupBox1,groupBox2,groupBox3,gbSearch};
			StandardUI.SetGBPro(ref ctlGB);

			umeGLCode.InputMask=FinancialSetting.GLCodeFormat;
			// In Raw data mode, Value holds only the typed characters without mask literals, so an
			// untouched editor reads as an empty string in the checks below.
			umeGLCode.DataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			umeGLCode.DisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			// Defaults the filter to the Code column so butFillter_Click always has a column to
			// match.
			cmbFillerBy.SelectedIndex=0;
		}
		#endregion
		#region --- Load Table -------------
		private bool LoadTable()
		{
			bool OK=false;
			try
			{
				// The product table is opened first and the chart table second; both must succeed,
				// since chart lookups back the GL description and validation.
				if(!MasterOpenTb.Product(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return OK;
				}
				if(!MasterOpenTb.Chart(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return OK;
				}
				this.dvFilter.Table=MasterAdapter.ds.Tables[MasterTBName.Product];
				// The grid is bound to the view, not the table, so a filter set later takes effect
				// in the grid at once.
				ugProd.DataSource=dvFilter;		
				OK=true;
			}
			catch(System.Exception err)
			{
				StdMsgBox.GeneralErr(err.Source+"\n"+ err.Message,"LoadTable");
				OK=false;
			}
			return OK;			
		}			
		#endregion
		#region --- Add/Edit Mode ---------------------
		/// <summary>
		/// With add set to true, the panel is cleared and the key becomes editable. With false, the
		/// active row is shown, or the first row if none is active, and the key is locked so an
		/// edit cannot change the primary key.
		/// </summary>
		private void AddMode(bool add)
		{
			UltraGridRow prow=null;
			if(add)
			{
				lAdd=true;
				LoadProdRec(null);
				butNew.Enabled=false;
				butDelete.Enabled=false;
				butPrint.Enabled=true;
				txtPCode.BackColor=StandardUI.clrMand;
				txtPCode.ForeColor=StandardUI.clrNon;
				txtPCode.Font=StandardUI.DefKeyFont;
				txtPCode.Enabled=true;
				lblMode.Text=StdLblMode.New;
				txtPCode.Focus();
			}
			else
			{
				lAdd=false;
				//---- Focus on Grid Row ---
				if( ugProd.Rows.Count>0)
				{
					if(ugProd.ActiveRow==null)
					{
						// With no active row, the first grid row is made active so the edit panel
						// is never left blank while rows exist.
						prow=ugProd.Rows[0];
						ugProd.Focus();
						ugProd.ActiveRow=prow;
						ugProd.ActiveRow.Selected=true;
					}
					else
					{
						prow=ugProd.ActiveRow;
						ugProd.ActiveRow.Selected=true;
					}
				}
				lblMode.Text=StdLblMode.Edit;
				LoadProdRec(prow);
				butNew.Enabled=true;
				butDelete.Enabled=true;
				butPrint.Enabled=true;
				txtPCode.BackColor=StandardUI.clrKey;
				txtPCode.ForeColor=StandardUI.clrKeyFr;
				txtPCode.Font=StandardUI.KeyFont;
				txtPCode.Enabled=false;
				txtDesc.Focus();
			}
		}
		#endregion
		#region --- Load Record ---
		/// <summary>
		/// A null row clears all three fields, which is how new-entry mode starts empty.
		/// </summary>
		private void LoadProdRec(UltraGridRow uRow)
		{
			txtPCode.Text=uRow==null ? "" : uRow.Cells["code"].Value.ToString();
			txtDesc.Text=uRow==null ? "" : uRow.Cells["descr"].Value.ToString();
			umeGLCode.Value=uRow==null ? "" :uRow.Cells["gl_code"].Value.ToString();
		}
		#endregion
		#region --- Button Events -------------
		private void butLkpGL_Click(object sender, System.EventArgs e)
		{
			if(MasterLookupTb.Chart(Profile.pBranch,""))				
				umeGLCode.Value=MasterLookupTb.sReturn;
		}
		private void umeGLCode_TextChanged(object sender, System.EventArgs e)
		{
			// Fires on every keystroke, so the label tracks the GL code as it is typed or returned
			// by the lookup.
			lblGLDesc.Text=MasterGetDescr.Chart(Profile.pBranch, umeGLCode.Value.ToString(),"");
		}
		#region --- butFilter ----
		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string Filter="";
			// Single quotes are doubled for the RowFilter expression; for example, O'Neil on
			// Description gives descr like '%O''Neil%'. If no index matches, Filter stays empty,
			// which removes any filter and shows every row.
			string FilterText=txtFillter.Text.Replace("'","''");
			if(cmbFillerBy.SelectedIndex==0)
				Filter="code like '%"+FilterText+"%'";
			else if(cmbFillerBy.SelectedIndex==1)
				Filter="descr like '%"+FilterText+"%'";
			else if(cmbFillerBy.SelectedIndex==2)
				Filter="gl_code like '%"+FilterText+"%'";
			dvFilter.RowFilter=Filter;
		}
		#endregion
		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}
		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#region --- Save --------
		private void butSave_Click(object sender, System.EventArgs e)
		{
			// The checks run in order: confirmation, then required fields, then the GL code
			// against the chart. The first failure stops the save.
			if(!StandardMsgBox.SaveConfirmation())
				return;
			if(!ChkMandatory())
				return;
			if(!ChkValidation())
				return;

			SaveRec();
		}
		private bool ChkMandatory()
		{
			if(txtPCode.Text.Trim()=="")						return StandardMsgBox.MandatoryFail(ref txtPCode,"Product Code");
			else if(txtDesc.Text.Trim()=="")					return StandardMsgBox.MandatoryFail(ref txtDesc,"Description");
			else if(umeGLCode.Value.ToString()=="")
			{
				StandardMsgBox.GeneralError("GL Code is mandatory","Missing Information");
				return false;
			}
			return true;
		}
		private bool ChkValidation()
		{
			// After ChkMandatory this is always non-empty; the check is whether the code exists in
			// the branch's chart.
			if(umeGLCode.Value.ToString()!="")
			{
				if(!MasterValidCode.Chart(Profile.pBranch, umeGLCode.Value.ToString(),""))
				{
					StdMsgBox.InvalidCode(umeGLCode);
					return false;
				}
			}
			return true;
		}
		private void SaveRec()
		{
			DataRow uRow=null;
			string SafeBranch=Profile.pBranch.Replace("'","''");
			string SafeCode=txtPCode.Text.Trim().Replace("'","''");
			// This count query checks the branch and code pair against the database itself, not
			// only the loaded rows.
			string PrimaryCase="Select count(*) From "+MasterTBName.Product+" Where branch='"+SafeBranch+"' and code='"+SafeCode+"'";
			if(lAdd)
			{
				// When ChkPrimary returns false, the message reports the code as already existing,
				// and nothing is saved.
				if(!ceSqlMethod.sqlFinance.ChkPrimary(PrimaryCase))
				{
					StdMsgBox.PrimaryKeyExist("Product Code");
					return;
				}
				// Confirm Save?
				if(DialogResult.No==StandardMsgBox.GeneralQuestion("Do you want to save this record?","Save Confirmation"))
					return;
				// Branch and code are set only on a new row; on an edit they come from the row
				// already found.
				uRow=MasterAdapter.ds.Tables[MasterTBName.Product].NewRow();
				uRow["branch"]=Profile.pBranch;
				// ------Primary Keys-----
				uRow["code"]=txtPCode.Text.Trim();
				// ------------------------
			}
			else
			{
				// Confirm Save?
				if(DialogResult.No==StandardMsgBox.GeneralQuestion("Do you want to edit this record?","Save Confirmation"))
					return;
				// An edit finds its row by branch and the locked code, the same pair checked for
				// new records.
				DataRow[] uRows=MasterAdapter.ds.Tables[MasterTBName.Product].Select("branch='"+
					SafeBranch+"' and code='"+SafeCode+"'");
				if(uRows.Length>0)
					uRow=uRows[0];
			}
			// ------Other Table Fields-----
			uRow["descr"]=txtDesc.Text.Trim();
			uRow["gl_code"]=umeGLCode.Value.ToString();
			// ----------------------
			if(lAdd)
				MasterAdapter.ds.Tables[MasterTBName.Product].Rows.Add(uRow);
			if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Product,ref MasterAdapter.adProduct,ref MasterAdapter.ds))
			{
				StandardMsgBox.UpdateError(MasterTBName.Product,ceSqlMethod.sqlFinance.GetErrorMsg);
				// Undoes the field changes on this row so the in-memory table does not keep values
				// the database refused.
				uRow.RejectChanges();
				return;
			}
			// Reloads the active row into the panel and locks the key; the mode label is then
			// replaced with Saved.
			AddMode(false);

			// Pass Save Condition
			lblMode.Text=StdLblMode.Saved;
			StdMsgBox.SaveSuccess();
		}

		#endregion
		#region --- Delete --------------
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DelRec();
		}
		private void DelRec()
		{
			int RecCount=0;
			if(ugProd.Rows.Count==0)
				return;
			if(ugProd.ActiveRow==null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return;
			}
			// The code is read from the active grid row, not from the text box, so the highlighted
			// record is the one deleted.
			string DelCase=ugProd.ActiveRow.Cells["code"].Value.ToString();
			string SafeDelCase=DelCase.Replace("'","''");
			string SrcCase="Select count(*) from PRItm where prod_code='"+SafeDelCase+"'";
			// Deletion is refused if the lookup fails or if any PRItm row still refers to this
			// product code.
			if(!ceSqlMethod.sqlFinance.ExecuteScalarNumRec(SrcCase,ref RecCount))
			{
				StandardMsgBox.GeneralError(ceSqlMethod.sqlFinance.GetErrorMsg.ToString(),"Record Deleted Fail");
				return;
			}
			else if(RecCount > 0)
			{
				StandardMsgBox.GeneralError("This product code is been used can not delete.", "Record Deleted Fail");
				return;
			}

			if(!StandardMsgBox.DeleteConfirm())
				return;
			// Marks the row deleted; the update then sends the delete to the database.
			DataRow[] dRows=MasterAdapter.ds.Tables[MasterTBName.Product].Select("code='"+SafeDelCase+"'");
			if(dRows.Length >0)
			{
				dRows[0].Delete();
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Product,ref MasterAdapter.adProduct, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.Product,ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
			}
			lblMode.Text=StdLblMode.Deleted;
			// When rows remain, the first row is made active and the form switches to new-entry
			// mode. With no rows left, edit mode is entered with nothing to load.
			if(ugProd.Rows.Count >0)
			{
				ugProd.ActiveRow=ugProd.Rows[0];
				ugProd.Rows[0].Selected=true;
				AddMode(true);
			}
			else
				AddMode(false);
		}
		#endregion
		#region --- Print --------
		private void butPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				rptTitle="Product Code Listing";
				// The report needs its own query result, so a failed query stops printing before
				// the report file is loaded.
				if(!LoadSqlTable()) return;
				oRpt=new ReportDocument();
				// The report file is resolved relative to the application's base directory.
				string RptFileName=AppDomain.CurrentDomain.BaseDirectory+"Reports\\Master\\RptProduct.rpt";
				oRpt.Load(RptFileName);
					
				oRpt.SetDataSource(dsProd.Tables["ProdSql"]);
				// The user name is wrapped in quotes so the formula receives it as a string
				// literal.
				oRpt.DataDefinition.FormulaFields["User"].Text="'"+Profile.pUser+"'";

				MasterRpt.fMdi=this;
				MasterRpt.ShowReport(rptTitle,oRpt,false);
			}
			catch(System.Exception err)
			{
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message,"Print Report");
			}
		}
		private bool LoadSqlTable()
		{
			try
			{
				// The left outer join keeps products whose GL code has no chart entry, giving them
				// a null gl_descr instead of dropping them from the listing.
				string ProdSql="Select Product.code AS code,Product.descr AS descr,Product.gl_code AS gl_code,Chart.descr AS gl_descr from Product "+
					" LEFT OUTER JOIN Chart ON Product.gl_code = Chart.code AND  Product.branch = Chart.branch " +
					" WHERE Product.branch = " + "'"+Profile.pBranch.Replace("'","''")+"'";
				if(!ceSqlMethod.sqlFinance.OpenTable("ProdSql",ProdSql,ref dsProd,ref MasterAdapter.adGeneral))
				{
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"ProdSql");
					return false;
				}
				return true;
			}
			catch(System.Exception err)
			{
				StdMsgBox.GeneralErr( err.TargetSite.ToString()+"\n"+err.Source+"\n"+err.Message,"Message");
				return false;
			}
		}
		#endregion
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}
		#endregion
		#region --- Event ---
		private void ugProd_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{			e.Layout.Bands[0].Columns["branch"].Hidden=true;

			e.Layout.Bands[0].Columns["code"].Header.Caption="Product Code";
			e.Layout.Bands[0].Columns["code"].Width=80;
			
			e.Layout.Bands[0].Columns["descr"].Header.Caption="Description";
			e.Layout.Bands[0].Columns["descr"].Width=150;

			e.Layout.Bands[0].Columns["gl_code"].Header.Caption="GL Code";
			e.Layout.Bands[0].Columns["gl_code"].Width=80;
			e.Layout.Bands[0].Columns["gl_code"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
			// The mask is applied only when a GL format is set, so the grid shows GL codes the
			// same way as the editor above.
			if(FinancialSetting.GLCodeFormat!="")
			{
				e.Layout.Bands[0].Columns["gl_code"].MaskInput=FinancialSetting.GLCodeFormat;
				e.Layout.Bands[0].Columns["gl_code"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
				e.Layout.Bands[0].Columns["gl_code"].MaskClipMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
				e.Layout.Bands[0].Columns["gl_code"].MaskDisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			}
		}
		private void ugProd_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// After keyboard navigation, the new active row is loaded into the panel without
			// changing the current mode.
			if(e.KeyCode==Keys.Up || e.KeyCode==Keys.Left || e.KeyCode==Keys.Right || e.KeyCode==Keys.Down || e.KeyCode==Keys.Tab)
			{
				if(ugProd.ActiveRow==null) return;
				LoadProdRec(ugProd.ActiveRow);
			}	
		}
		private void ugProd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button==MouseButtons.Left && e.Clicks==1)
			{
				UltraGridRow uRow=null;
				Infragistics.Win.UIElement mousedownElement;
				// Hit-tests the click point; clicks on headers or empty space have no row context
				// and return early.
				mousedownElement =ugProd.DisplayLayout.UIElement.ElementFromPoint (new Point (e.X, e.Y));			
				uRow=(UltraGridRow)mousedownElement.GetContext (typeof(UltraGridRow));
				if(uRow==null) { return;}				
				// AddMode(false) loads the current active row first; the next call then shows the
				// row actually clicked.
				AddMode(false);
				LoadProdRec(uRow);
			}		
		}
		#endregion
	}
}
