/*
 * Windows Forms screen for keeping the purchase/expense codes of the current branch. On load it
 * styles the controls, fills the shared MasterAdapter dataset with the branch's purchase codes and
 * the chart of accounts, binds a filterable view of the codes to the grid, and opens in new-record
 * mode. Clicking a grid row or moving through it with the arrow keys copies that row into the edit
 * fields. Save runs confirmation, the mandatory checks, the GL-code validation and then saveRec.
 * The lAdd flag decides whether saveRec inserts a row or updates one.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;
using System.Data;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmPurchase.
	/// </summary>
	public class frmPurchase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Title text that the load handler builds and copies into lblTitle.
		/// </summary>
		private string sTitle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TabPage tpFinancialParaSet;
		private System.Windows.Forms.Label lblPGC;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPGC;
		private System.Windows.Forms.Button butPGC;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.RadioButton optAJAN;
		private System.Windows.Forms.RadioButton optAJAY;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.TextBox txtPCode;
		private System.Windows.Forms.TabControl tcPurcCode;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Label lblWGC;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtWGC;
		private System.Windows.Forms.Button butWGC;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.CheckBox chkAnyJobAnalysis;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.Label lblUser;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugPurchase;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.TextBox txtFillter;
		private System.Windows.Forms.ComboBox cmbFillerBy;
		private System.Windows.Forms.Button butFillter;
		private System.Windows.Forms.Button butPrintF;
		/// <summary>
		/// True while the form is in new-record mode. saveRec reads it to choose between insert and
		/// update, and txtPCode_KeyPress reads it to allow typing in the code box.
		/// </summary>
		private bool lAdd = false;
		/// <summary>
		/// View over the PurchaseCode table that the grid is bound to, so the filter button can
		/// narrow the visible rows by setting RowFilter without reloading from the database.
		/// </summary>
		private System.Data.DataView dvFilter = new DataView();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmPurchase()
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
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.lblMode = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.tcPurcCode = new System.Windows.Forms.TabControl();
			this.tpFinancialParaSet = new System.Windows.Forms.TabPage();
			this.lblPGC = new System.Windows.Forms.Label();
			this.txtPGC = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.butPGC = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.chkAnyJobAnalysis = new System.Windows.Forms.CheckBox();
			this.lblWGC = new System.Windows.Forms.Label();
			this.txtWGC = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.butWGC = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.optAJAN = new System.Windows.Forms.RadioButton();
			this.optAJAY = new System.Windows.Forms.RadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.lblUser = new System.Windows.Forms.Label();
			this.ugPurchase = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.butPrintF = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.tcPurcCode.SuspendLayout();
			this.tpFinancialParaSet.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPurchase)).BeginInit();
			this.gbSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butPrint,
																					this.butExit,
																					this.butCancel,
																					this.butDelete,
																					this.butSave,
																					this.butNew});
			this.groupBox2.Location = new System.Drawing.Point(517, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(59, 254);
			this.groupBox2.TabIndex = 95;
			this.groupBox2.TabStop = false;
			// 
			// butPrint
			// 
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(6, 130);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(44, 36);
			this.butPrint.TabIndex = 6;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 210);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 5;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(6, 170);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 4;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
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
			// lblMode
			// 
			this.lblMode.Location = new System.Drawing.Point(400, 8);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 92;
			// 
			// lblTitle
			// 
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(592, 28);
			this.lblTitle.TabIndex = 91;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtPCode,
																					this.tcPurcCode,
																					this.label2,
																					this.label1,
																					this.txtDesc,
																					this.lblMode});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 180);
			this.groupBox1.TabIndex = 93;
			this.groupBox1.TabStop = false;
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(88, 17);
			this.txtPCode.MaxLength = 6;
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(72, 20);
			this.txtPCode.TabIndex = 1;
			this.txtPCode.Text = "";
			this.txtPCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPCode_KeyPress);
			// 
			// tcPurcCode
			// 
			this.tcPurcCode.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.tpFinancialParaSet});
			this.tcPurcCode.Location = new System.Drawing.Point(8, 64);
			this.tcPurcCode.Name = "tcPurcCode";
			this.tcPurcCode.SelectedIndex = 0;
			this.tcPurcCode.Size = new System.Drawing.Size(488, 108);
			this.tcPurcCode.TabIndex = 5;
			// 
			// tpFinancialParaSet
			// 
			this.tpFinancialParaSet.Controls.AddRange(new System.Windows.Forms.Control[] {
																							 this.lblPGC,
																							 this.txtPGC,
																							 this.butPGC,
																							 this.label7,
																							 this.groupBox3});
			this.tpFinancialParaSet.Location = new System.Drawing.Point(4, 22);
			this.tpFinancialParaSet.Name = "tpFinancialParaSet";
			this.tpFinancialParaSet.Size = new System.Drawing.Size(480, 82);
			this.tpFinancialParaSet.TabIndex = 1;
			this.tpFinancialParaSet.Text = "Parameter Setting";
			this.tpFinancialParaSet.Visible = false;
			// 
			// lblPGC
			// 
			this.lblPGC.Location = new System.Drawing.Point(199, 5);
			this.lblPGC.Name = "lblPGC";
			this.lblPGC.Size = new System.Drawing.Size(264, 23);
			this.lblPGC.TabIndex = 18;
			this.lblPGC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPGC
			// 
			this.txtPGC.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtPGC.InputMask = "######-####";
			this.txtPGC.Location = new System.Drawing.Point(95, 5);
			this.txtPGC.Name = "txtPGC";
			this.txtPGC.Size = new System.Drawing.Size(80, 20);
			this.txtPGC.TabIndex = 16;
			this.txtPGC.TabStop = false;
			this.txtPGC.Text = "-";
			this.txtPGC.TextChanged += new System.EventHandler(this.txtPGC_TextChanged);
			this.txtPGC.TabIndexChanged += new System.EventHandler(this.txtPGC_LostFocus);
			this.txtPGC.Leave += new System.EventHandler(this.txtPGC_LostFocus);
			// 
			// butPGC
			// 
			this.butPGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPGC.Location = new System.Drawing.Point(175, 5);
			this.butPGC.Name = "butPGC";
			this.butPGC.Size = new System.Drawing.Size(20, 20);
			this.butPGC.TabIndex = 14;
			this.butPGC.Click += new System.EventHandler(this.butPGC_Click);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(15, 5);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 23);
			this.label7.TabIndex = 12;
			this.label7.Text = "P/L GL Code";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.chkAnyJobAnalysis,
																					this.lblWGC,
																					this.txtWGC,
																					this.butWGC,
																					this.label6,
																					this.optAJAN,
																					this.optAJAY});
			this.groupBox3.Location = new System.Drawing.Point(8, 32);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(464, 46);
			this.groupBox3.TabIndex = 10;
			this.groupBox3.TabStop = false;
			// 
			// chkAnyJobAnalysis
			// 
			this.chkAnyJobAnalysis.Location = new System.Drawing.Point(3, 0);
			this.chkAnyJobAnalysis.Name = "chkAnyJobAnalysis";
			this.chkAnyJobAnalysis.Size = new System.Drawing.Size(112, 16);
			this.chkAnyJobAnalysis.TabIndex = 24;
			this.chkAnyJobAnalysis.Text = "Any Job Analysis";
			this.chkAnyJobAnalysis.CheckedChanged += new System.EventHandler(this.chkAnyJobAnalysis_CheckedChanged);
			// 
			// lblWGC
			// 
			this.lblWGC.Location = new System.Drawing.Point(191, 17);
			this.lblWGC.Name = "lblWGC";
			this.lblWGC.Size = new System.Drawing.Size(265, 23);
			this.lblWGC.TabIndex = 23;
			this.lblWGC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtWGC
			// 
			this.txtWGC.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtWGC.InputMask = "######-####";
			this.txtWGC.Location = new System.Drawing.Point(87, 17);
			this.txtWGC.Name = "txtWGC";
			this.txtWGC.Size = new System.Drawing.Size(80, 20);
			this.txtWGC.TabIndex = 22;
			this.txtWGC.TabStop = false;
			this.txtWGC.Text = "-";
			this.txtWGC.TextChanged += new System.EventHandler(this.txtWGC_TextChanged);
			this.txtWGC.TabIndexChanged += new System.EventHandler(this.txtWGC_LostFocus);
			this.txtWGC.Leave += new System.EventHandler(this.txtWGC_LostFocus);
			// 
			// butWGC
			// 
			this.butWGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butWGC.Location = new System.Drawing.Point(167, 17);
			this.butWGC.Name = "butWGC";
			this.butWGC.Size = new System.Drawing.Size(20, 20);
			this.butWGC.TabIndex = 21;
			this.butWGC.Click += new System.EventHandler(this.butWGC_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(7, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 20;
			this.label6.Text = "WIP GL Code";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// optAJAN
			// 
			this.optAJAN.Location = new System.Drawing.Point(388, 22);
			this.optAJAN.Name = "optAJAN";
			this.optAJAN.Size = new System.Drawing.Size(40, 16);
			this.optAJAN.TabIndex = 1;
			this.optAJAN.Text = "No";
			// 
			// optAJAY
			// 
			this.optAJAY.Location = new System.Drawing.Point(336, 22);
			this.optAJAY.Name = "optAJAY";
			this.optAJAY.Size = new System.Drawing.Size(48, 16);
			this.optAJAY.TabIndex = 0;
			this.optAJAY.Text = "Yes";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 4;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 3;
			this.label1.Text = "Purchase Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(88, 40);
			this.txtDesc.MaxLength = 35;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(392, 20);
			this.txtDesc.TabIndex = 2;
			this.txtDesc.Text = "";
			// 
			// lblUser
			// 
			this.lblUser.Location = new System.Drawing.Point(456, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(120, 28);
			this.lblUser.TabIndex = 96;
			// 
			// ugPurchase
			// 
			this.ugPurchase.Location = new System.Drawing.Point(8, 266);
			this.ugPurchase.Name = "ugPurchase";
			this.ugPurchase.Size = new System.Drawing.Size(504, 222);
			this.ugPurchase.TabIndex = 94;
			this.ugPurchase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugPurchase_InitializeLayout);
			this.ugPurchase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPurchase_MouseDown);
			this.ugPurchase.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugPurchase_KeyUp);
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtFillter,
																				   this.cmbFillerBy,
																				   this.butFillter,
																				   this.butPrintF});
			this.gbSearch.Location = new System.Drawing.Point(10, 216);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(502, 50);
			this.gbSearch.TabIndex = 97;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Fillter By";
			// 
			// txtFillter
			// 
			this.txtFillter.Location = new System.Drawing.Point(134, 18);
			this.txtFillter.Name = "txtFillter";
			this.txtFillter.Size = new System.Drawing.Size(210, 20);
			this.txtFillter.TabIndex = 1;
			this.txtFillter.Text = "";
			// 
			// cmbFillerBy
			// 
			this.cmbFillerBy.Items.AddRange(new object[] {
															 "Code",
															 "Description",
															 "P\\L GL Code",
															 "WIP GL Code"});
			this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
			this.cmbFillerBy.Name = "cmbFillerBy";
			this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
			this.cmbFillerBy.TabIndex = 0;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(352, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 2;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// butPrintF
			// 
			this.butPrintF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butPrintF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrintF.Location = new System.Drawing.Point(424, 12);
			this.butPrintF.Name = "butPrintF";
			this.butPrintF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.butPrintF.Size = new System.Drawing.Size(70, 30);
			this.butPrintF.TabIndex = 3;
			this.butPrintF.Click += new System.EventHandler(this.butPrintF_Click);
			// 
			// frmPurchase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(580, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbSearch,
																		  this.ugPurchase,
																		  this.lblUser,
																		  this.groupBox2,
																		  this.lblTitle,
																		  this.groupBox1});
			this.Name = "frmPurchase";
			this.Load += new System.EventHandler(this.frmPurchase_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.tcPurcCode.ResumeLayout(false);
			this.tpFinancialParaSet.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugPurchase)).EndInit();
			this.gbSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// SetUI runs first so the shared styling is in place before any text is set. Add mode is
		/// entered only after both tables load.
		/// </summary>
		private void frmPurchase_Load(object sender, System.EventArgs e)
		{
			SetUI();
			this.Text ="Purchase / Expense Code Maintenance";
			lblMode.Text = "New";
			sTitle = "     Purchase / Expense Code Maintenance";
			lblTitle.Text = sTitle;
			// If either table fails to open, the error has already been shown and the form stays
			// open in its styled but empty state.
			if (!LoadTable()) return;
			
			AddMode(true);
		}
		/// <summary>
		/// Applies the shared look to buttons, labels, group boxes, tab page and grid. Only txtDesc
		/// and txtPGC get the mandatory colour here; txtWGC is coloured by AJAChked_Change
		/// according to the checkbox.
		/// </summary>
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);
			
			StandardUI.SetBtnPro(ref butNew ,ref frmImage.ImgLst32,(int)StdBtnImg32.New,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butSave ,ref frmImage.ImgLst32,(int)StdBtnImg32.Save,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butDelete ,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butPrint ,ref frmImage.ImgLst32,(int)StdBtnImg32.Preview,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butCancel ,ref frmImage.ImgLst32,(int)StdBtnImg32.Cancel,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butExit ,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit,StandardUI.LargeBtnSize); 
			StandardUI.SetBtnPro(ref butPGC ,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch,StandardUI.SmallBtnSize); 
			StandardUI.SetBtnPro(ref butWGC ,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch,StandardUI.SmallBtnSize); 
			StandardUI.SetHorizonBtn(ref butFillter,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter); 
			StandardUI.SetHorizonBtn(ref butPrintF,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Printer);
			Control[] cMand = {txtDesc,txtPGC};
			StandardUI.SetMandatoryField(ref cMand,StandardUI.clrMand);
			Control[] tc = {tpFinancialParaSet};
			StandardUI.SetTCPro(ref tc);
			StandardUI.SetUGrid(ref ugPurchase);
			// A click selects the whole row. Together with the ActivateOnly cells set in
			// InitializeLayout, this keeps the grid read-only, so edits go through the text boxes.
			ugPurchase.DisplayLayout.Override.CellClickAction =  CellClickAction.RowSelect ;
			Control[] gb = {groupBox1,groupBox2,groupBox3};
			StandardUI.SetGBPro(ref gb);
			Label[] lblFinPara = {lblPGC,lblWGC};
			StandardUI.SetLblPro(ref lblFinPara);
		}
		/// <summary>
		/// With add true, passing a null row clears every field and the code box is unlocked as a
		/// mandatory entry. With add false, the active row, or else the first row, is loaded and
		/// the code box is locked as the record key. On an empty grid oRow stays null, so the
		/// fields clear but the mode label still reads Edit.
		/// </summary>
		private void AddMode(bool add)
		{
			UltraGridRow oRow=null;
			if (add)
			{
				lAdd = true;
				FllPurchaseDtl(oRow);

				// Clearing the fields unchecks the checkbox, but CheckedChanged fires only on a
				// real change, so the WIP code controls are disabled here explicitly as well.
				txtWGC.Enabled = false;
				butNew.Enabled = false;
				butDelete.Enabled = false;
				butWGC.Enabled = false;

				txtPCode.BackColor = StandardUI.clrMand;
				txtPCode.ForeColor = StandardUI.clrNon;
				txtPCode.Font = StandardUI.DefKeyFont;
				txtPCode.Enabled = true;
				
				lblMode.Text = StdLblMode.New;
				txtPCode.Focus();
			}
			else
			{
				lAdd = false;
				if (ugPurchase.Rows.Count > 0)
				{
					// With no active row yet, the first row is made active and selected so that
					// later edits and deletes have a row to act on.
					if (ugPurchase.ActiveRow == null)
					{
						oRow = ugPurchase.Rows[0];
						ugPurchase.Focus();
						ugPurchase.ActiveRow = oRow;
						ugPurchase.ActiveRow.Selected =true;
					}
					else
					{
						oRow = ugPurchase.ActiveRow;
						ugPurchase.ActiveRow.Selected =true;
					}
				}
				lblMode.Text = StdLblMode.Edit;
				FllPurchaseDtl(oRow);
				butNew.Enabled = true;
				butDelete .Enabled =true ;
				txtPCode.BackColor = StandardUI.clrKey;
				txtPCode.ForeColor = StandardUI.clrKeyFr;
				txtPCode.Font = StandardUI.KeyFont;
				txtPCode.Enabled = false;
				txtDesc.Focus();
			}
		}
		/// <summary>
		/// A null row clears the fields. The checkbox is set before txtWGC because the WIP code is
		/// shown only when the row's required_ja is true; otherwise the box is blanked. Both
		/// description labels are then looked up from the chart for the current branch.
		/// </summary>
		private void FllPurchaseDtl(UltraGridRow uRow)
		{
			txtPCode.Text= uRow==null?"":uRow.Cells["code"].Value.ToString();
			txtDesc.Text= uRow==null?"":uRow.Cells["descr"].Value.ToString();
			// The && short-circuit keeps a null row from being dereferenced. The cast expects
			// required_ja to hold a boolean.
			chkAnyJobAnalysis.Checked =uRow!=null && (bool)uRow.Cells["required_ja"].Value ;
			txtWGC.Value =chkAnyJobAnalysis.Checked ?uRow.Cells["est_glcode"].Value:"";
			txtPGC.Value=uRow==null?"":uRow.Cells["act_glcode"].Value;
			lblWGC.Text = MasterGetDescr.Chart(Profile.pBranch, txtWGC.Value.ToString(), "");
			lblPGC.Text  = MasterGetDescr.Chart(Profile.pBranch, txtPGC.Value.ToString(), "");
		}
		/// <summary>
		/// Opens the branch's purchase codes and chart into MasterAdapter.ds under their table
		/// names. Each table gets its own adapter, so later saves and deletes can write the table
		/// back. The chart table also feeds both lookup dialogs. The method returns false at the
		/// first failure, after showing the error.
		/// </summary>
		private bool LoadTable() 
		{
			// Load Purchase Code Info into DataSet
			string stSql = "select * from " + MasterTBName.PurchaseCode + " where Branch ='" + Profile.pBranch + "' order by Code";
			MasterAdapter.SetPurchaseCode();
			if (!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.PurchaseCode,stSql, ref MasterAdapter.ds, ref MasterAdapter.adPurchaseCode))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.PurchaseCode);
				return false;
			}
			// The grid is bound to the view, not the table, so that RowFilter in butFillter_Click
			// affects what it shows.
			dvFilter.Table =MasterAdapter.ds.Tables[MasterTBName.PurchaseCode];
			ugPurchase.DataSource = dvFilter;
			stSql = "Select * from " + MasterTBName.Chart + " where branch='" + Profile.pBranch + "' Order by Code";
			MasterAdapter.SetChartAdapter();
			if (!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.Chart,stSql, ref MasterAdapter.ds, ref MasterAdapter.adChart))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.Chart);
				return false;
			}
			return true;
		}
		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Hides the internal columns, sets captions and widths, and masks both GL-code columns
		/// with the configured GL code format. Raw data mode keeps mask literals out of the stored
		/// value, while the display and clipboard modes show them. The final loop makes every
		/// column ActivateOnly so that no cell can be edited.
		/// </summary>
		private void ugPurchase_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["required_ja"].Hidden = true;
			e.Layout.Bands[0].Columns["beenused"].Hidden = true;			
			e.Layout.Bands[0].Columns["code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["descr"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["act_glcode"].FieldLen = 11; 
			e.Layout.Bands[0].Columns["act_glcode"].Header.Caption = "P/L GL Code";
			e.Layout.Bands[0].Columns["act_glcode"].CellAppearance.TextHAlign  = Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["act_glcode"].MaskInput = FinancialSetting.GLCodeFormat ;
			e.Layout.Bands[0].Columns["act_glcode"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw; 
			e.Layout.Bands[0].Columns["act_glcode"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw; 
			e.Layout.Bands[0].Columns["act_glcode"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth; 
			e.Layout.Bands[0].Columns["act_glcode"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["est_glcode"].FieldLen = 11; 
			e.Layout.Bands[0].Columns["est_glcode"].Header.Caption = "WIP GL Code";
			e.Layout.Bands[0].Columns["est_glcode"].CellAppearance.TextHAlign  = Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["est_glcode"].MaskInput = FinancialSetting.GLCodeFormat ;
			e.Layout.Bands[0].Columns["est_glcode"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw; 
			e.Layout.Bands[0].Columns["est_glcode"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw; 
			e.Layout.Bands[0].Columns["est_glcode"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth; 
			e.Layout.Bands[0].Columns["est_glcode"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["code"].Width = 80;
			e.Layout.Bands[0].Columns["descr"].Width = 300;
			e.Layout.Bands[0].Columns["act_glcode"].Width = 160; 
			e.Layout.Bands[0].Columns["est_glcode"].Width = 160;
			foreach (UltraGridBand band in  ugPurchase.DisplayLayout.Bands)
				foreach (UltraGridColumn column in band.Columns )
					column.CellActivation = Activation.ActivateOnly;  
		}

		/// <summary>
		/// Shows the chart lookup with code and description columns. On a pick, sSelected[0] is the
		/// code and sSelected[1] the description. Setting Text first fires TextChanged, which looks
		/// the label up again. The label is then overwritten with the dialog's description, so that
		/// description is what stays.
		/// </summary>
		private void butWGC_Click(object sender, System.EventArgs e)
		{
			frmLookup lkpForm = new frmLookup();
			lkpForm.FillList("Lookup Table - Chart",MasterAdapter.ds.Tables[MasterTBName.Chart],"","code,descr","Code,Description","100,200",",");
			lkpForm.ShowDialog();
			if (lkpForm.bSelect)
			{
				txtWGC.Text = lkpForm.sSelected[0];
				lblWGC.Text  = lkpForm.sSelected[1];
			}
		}

		/// <summary>
		/// Same lookup as the WIP button, filling the P/L GL code and its label.
		/// </summary>
		private void butPGC_Click(object sender, System.EventArgs e)
		{
			frmLookup lkpForm = new frmLookup();
			lkpForm.FillList("Lookup Table - Chart",MasterAdapter.ds.Tables[MasterTBName.Chart],"","code,descr","Code,Description","100,200",",");
			lkpForm.ShowDialog();
			if (lkpForm.bSelect)
			{
				txtPGC.Text = lkpForm.sSelected[0];
				lblPGC.Text  = lkpForm.sSelected[1];
			}
		}
		/// <summary>
		/// Keeps the WIP code tied to the checkbox: when checked, the field and its lookup button
		/// are enabled and shown in the mandatory colour; when unchecked, they are disabled and
		/// uncoloured.
		/// </summary>
		private  void AJAChked_Change()
		{
			txtWGC.Appearance.BackColor  = chkAnyJobAnalysis.Checked ? StandardUI.clrMand : StandardUI.clrNon;
			txtWGC.Enabled = chkAnyJobAnalysis.Checked;
			butWGC.Enabled = chkAnyJobAnalysis.Checked;
		}
		
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DelRec();
		}
		/// <summary>
		/// Deletes the grid's active record by finding its code in the in-memory table. The row is
		/// marked deleted and UpdateTable writes that back through the adapter. On a failed update
		/// the error is shown and the mode label is left as it was.
		/// </summary>
		private void DelRec()
		{
			if (ugPurchase.Rows.Count==0)
			{
				return;
			}
			if (ugPurchase.ActiveRow == null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return ;
			}
			
			string strTemp=ugPurchase.ActiveRow.Cells["code"].Value.ToString();
			// The code is read before the confirmation dialog, while the active row is still
			// known.
			if(!StandardMsgBox.DeleteConfirm())
			{return;}
			DataRow[] lcRow = MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Select("code='" + strTemp + "'");
			if (lcRow.Length !=0)
			{
				lcRow[0].Delete();
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.PurchaseCode,ref MasterAdapter.adPurchaseCode,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.PurchaseCode,ceSqlMethod.sqlFinance.GetErrorMsg);
					return ;
				}
			}
			lblMode.Text = StdLblMode.Deleted ;
			// Rows remaining: the first becomes active and selected. None remaining:
			// AddMode(false) gets a null row and clears the fields.
			if( ugPurchase.Rows.Count > 0)
			{
				ugPurchase.ActiveRow  = ugPurchase.Rows[0] ;
				ugPurchase.Rows[0].Selected  = true;
			}
			else
			{
				AddMode(false); 
			}
		}
		/// <summary>
		/// After a navigation key has moved the active row, the detail fields are refilled from it
		/// so they follow the keyboard selection.
		/// </summary>
		private void ugPurchase_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down||e.KeyCode == Keys.Tab) 
			{
				if (ugPurchase.ActiveRow == null)
				{return;}
				FllPurchaseDtl(ugPurchase.ActiveRow);	
			}
		}

		/// <summary>
		/// Hit-tests the point of a single left click to find the row under the cursor. GetContext
		/// gives null on headers or empty space, and the click is then ignored. AddMode loads from
		/// the active row, which need not be the clicked one, so the clicked row is loaded again
		/// afterwards.
		/// </summary>
		private void ugPurchase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left &&  e.Clicks == 1) 
			{ 							
				UltraGridRow oClickedRow = null;					 
				Infragistics.Win.UIElement oUIElement = ugPurchase.DisplayLayout.UIElement.ElementFromPoint(new Point( e.X, e.Y ));
				oClickedRow =  (UltraGridRow) oUIElement.GetContext(typeof(UltraGridRow));
				if (oClickedRow == null)
				{return;}
				AddMode(false);
				FllPurchaseDtl( oClickedRow);				
			}
		}
		/// <summary>
		/// Marking every keystroke handled outside add mode means the key code can be typed only
		/// for a new record.
		/// </summary>
		private void txtPCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled = !lAdd;
		}
		/// <summary>
		/// Refreshes the description label as the WIP code changes, whether by typing, lookup or
		/// FllPurchaseDtl.
		/// </summary>
		private void txtWGC_TextChanged(object sender, System.EventArgs e)
		{
			lblWGC.Text = MasterGetDescr.Chart(Profile.pBranch,txtWGC.Text, "");
		}
		private void txtPGC_TextChanged(object sender, System.EventArgs e)
		{
			lblPGC.Text = MasterGetDescr.Chart(Profile.pBranch,txtPGC.Text, "");
		}
		/// <summary>
		/// Wired to both Leave and TabIndexChanged. When the P/L code fails validation, focus is
		/// sent back so the user stays in the field.
		/// </summary>
		private void txtPGC_LostFocus(object sender, EventArgs e)
		{
			if (!ChkValidation("PGC")) txtPGC.Focus();
		}

		private void txtWGC_LostFocus(object sender, EventArgs e)
		{
			if (!ChkValidation("WGC")) txtWGC.Focus();
		}
		#region Save/Del Record

		/// <summary>
		/// Order matters here: confirmation, then the mandatory checks, then the chart lookup of
		/// both GL codes. Only when all pass does saveRec run, and it asks its own second question.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!StandardMsgBox.SaveConfirmation()) return;
			if (!ChkMandatory()) return;
			if (!ChkValidation("Both")) return;
			saveRec();
		}
	
		/// <summary>
		/// In add mode, a count query on branch and code goes to ChkPrimary, and a false result is
		/// reported as an existing code. A new row gets branch and code only on insert. In edit
		/// mode the row is found in memory by branch and code. A failed update rolls the row's
		/// pending changes back with RejectChanges.
		/// </summary>
		private void saveRec()
		{
			DataRow oRow=null;
			string stSql = "Select count(*) From " + MasterTBName.PurchaseCode + " Where branch='" + Profile.pBranch + "' and code='" + txtPCode.Text.Trim().Replace("'", "''") + "'" ;
			if (lAdd ) 
			{
				if (!ceSqlMethod.sqlFinance.ChkPrimary(stSql))
				{
					StdMsgBox.PrimaryKeyExist("Purchase Code");
					return;
				}
				if (System.Windows.Forms.DialogResult.No ==  StandardMsgBox.GeneralQuestion("Do you want to save this record?", "Save Confirmation")) 
				{return;}

				oRow  = MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].NewRow();
				oRow["branch"] = Profile.pBranch;
				oRow["code"] = txtPCode.Text.Trim();
			}
			else
			{			
				if (System.Windows.Forms.DialogResult.No  == StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation"))
				{return;}
				DataRow[] lcRows  = MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Select("branch='" + Profile.pBranch + "' and code='" + txtPCode.Text.Trim()  + "'");
				if (lcRows.Length > 0)
					oRow = lcRows[0];
			}
			oRow["descr"] = txtDesc.Text.Trim();
			oRow["required_ja"] = chkAnyJobAnalysis.Checked;
			oRow["act_glcode"] = txtPGC.Value.ToString();
			// With job analysis unchecked, the stored WIP code is blank even if the box still
			// shows a value.
			oRow["est_glcode"] =  chkAnyJobAnalysis.Checked? txtWGC.Value.ToString() : "";
			// Only a new row needs to be added to the table; an edited row is already in it.
			if( lAdd) MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Rows.Add(oRow);
			if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.PurchaseCode,ref MasterAdapter.adPurchaseCode,ref MasterAdapter.ds))
			{
				StandardMsgBox.UpdateError(MasterTBName.PurchaseCode,ceSqlMethod.sqlFinance.GetErrorMsg);
				oRow.RejectChanges();
				return;
			}
			// AddMode(false) reloads the active row and locks the code. The Saved label is set
			// afterwards so it replaces the Edit label.
			AddMode(false);
			lblMode.Text = StdLblMode.Saved;
			StandardMsgBox.GeneralInformation("Record successfully saved","Information");
		}

		/// <summary>
		/// chkField selects "WGC", "PGC" or "Both". Each check counts chart rows whose code equals
		/// the field value. Only a successful count of zero rejects, so a query that fails to run
		/// lets the value pass. The WIP code is checked only while job analysis is ticked.
		/// TotalNumber is reused, so the P/L count overwrites the WIP count.
		/// </summary>
		private bool ChkValidation(string chkField)
		{
			int TotalNumber=0 ;
			string stSql;
			if (chkField.Equals("WGC") ||chkField.Equals("Both") )
			{
				if (chkAnyJobAnalysis.Checked)
				{
					stSql = "Select count(*) from " + MasterTBName.Chart + " where code='" + txtWGC.Value.ToString().Replace("'", "''") + "'";
					if (ceSqlMethod.sqlFinance.ExecuteScalarNumRec(stSql, ref TotalNumber))
					{if (TotalNumber ==0)
					 {
						 StandardMsgBox.GeneralError("WIP GL Code is invalid......","Invalid Entry");
						 return false;
					 }}
				}
			}
			if (chkField.Equals("PGC") ||chkField.Equals("Both") )
			{
				stSql = "Select count(*) from " + MasterTBName.Chart + " where code='" + txtPGC.Value.ToString().Replace("'", "''") + "'";
				if (ceSqlMethod.sqlFinance.ExecuteScalarNumRec(stSql, ref TotalNumber))
				{
					if (TotalNumber ==0)
					{
						StandardMsgBox.GeneralError("P/L GL Code is invalid......","Invalid Entry");
						return false;
					}
				}
			}
			return true;
		}
		#endregion
		/// <summary>
		/// Checks run in order and stop at the first gap: code, then description, then the WIP code
		/// when job analysis is ticked. The P/L code is not checked here; ChkValidation checks it
		/// against the chart.
		/// </summary>
		private bool ChkMandatory()
		{
			if (txtPCode.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtPCode,"Purchase Code");
			else if (txtDesc.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtDesc, "Purchase Description");
			else if (chkAnyJobAnalysis.Checked && txtWGC.Value.ToString()=="")
			{
				StandardMsgBox.GeneralError("WIP GL Code is mandatory", "Missing Information");
				return false;
			}
			return true;
		}
		private void chkAnyJobAnalysis_CheckedChanged(object sender, System.EventArgs e)
		{
			AJAChked_Change();
		}

		#region Print
		private void butPrint_Click(object sender, System.EventArgs e)
		{
			StartPrint();
		}
		private void butPrintF_Click(object sender, System.EventArgs e)
		{
			StartPrint();
		}
		/// <summary>
		/// Builds the report data through PreparePurchaseRpt, loads the report file from the
		/// application's Reports\Master folder, binds its PurchaseSql table and shows the preview.
		/// Any exception is shown in a message instead of escaping. The grid filter is not passed
		/// on, so both print buttons produce the same listing.
		/// </summary>
		private void StartPrint()
		{
			try
			{
				DataSet dsPurchase = new DataSet();
				new FinanceMasterReports().PreparePurchaseRpt(ref dsPurchase);
				CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
				oRpt.Load(AppDomain.CurrentDomain.BaseDirectory + @"Reports\Master\RptPurchaseCode.rpt");
				oRpt.SetDataSource(dsPurchase.Tables["PurchaseSql"]);
				// The quotes make the formula a string literal; a user name ABC becomes 'ABC'.
				oRpt.DataDefinition.FormulaFields["User"].Text = "'" + Profile.pUser + "'";
				MasterRpt.fMdi = this;
				MasterRpt.ShowReport("Purchase Code Listing", oRpt, false);
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "CallReport");
			}
		}
		#endregion

		/// <summary>
		/// Indexes 0 to 3 of the combo map to code, descr, act_glcode and est_glcode, each matched
		/// as a substring. For example, Description with oil gives descr like '%oil%'. Single
		/// quotes are doubled so they stay literal. With nothing selected the filter stays empty,
		/// which shows all rows again.
		/// </summary>
		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string strFilter="";
			string strFind = txtFillter.Text.Replace("'", "''");
			if (cmbFillerBy.SelectedIndex==0)
				strFilter = "code like '%" + strFind + "%'";
			else if(cmbFillerBy.SelectedIndex==1)
				strFilter = "descr like '%" + strFind + "%'";
			else if(cmbFillerBy.SelectedIndex==2)
				strFilter = "act_glcode like '%" + strFind + "%'";
			else if (cmbFillerBy.SelectedIndex==3)
				strFilter = "est_glcode like '%" + strFind + "%'";
			dvFilter.RowFilter= strFilter;
		}
	}
}
