/*
 * Maintains purchase and expense codes for the current branch. A read-only grid lists the codes
 * from the shared MasterAdapter dataset through a filterable DataView, and the text boxes above it
 * show and edit one record. The lAdd flag, set by AddMode, decides whether those fields hold a new
 * code or the grid's active row; saveRec and the code box's key handler both read it. Saving runs
 * confirmation, mandatory and chart-code checks, then writes to the shared PurchaseCode table and
 * pushes it to the database through sqlFinance.UpdateTable. Deleting first counts uses of the code
 * in DMItm and refuses if there are any. Printing loads a separate branch query into a private
 * DataSet for a Crystal Reports template, and the Load handler must run LoadTable before any of
 * this works.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Drawing.Imaging;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;

namespace ra.ce.fin.finMaster
{
	public class frmPurchaseCode : System.Windows.Forms.Form
	{
		/// <summary>
		/// True while the detail fields hold a new, unsaved code. AddMode sets it, saveRec uses it
		/// to choose between inserting and updating, and txtPCode_KeyPress uses it to block typing
		/// into the key field.
		/// </summary>
		private bool lAdd=false;
		private string sTitle, rptTitle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.TextBox txtPCode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugPurchase;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtPGC;
		private System.Windows.Forms.CheckBox chkAnyJobAnalysis;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit txtWGC;
		private System.Windows.Forms.Button butPrint;
		internal System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.Button butWGC;
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button butPGC;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tpFinancialParaSet;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Holds only the report query built by LoadSqlTable, kept apart from the shared
		/// MasterAdapter dataset the grid is bound to.
		/// </summary>
		private System.Data.DataSet dsPurchase = new System.Data.DataSet();
		private CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt=null;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.ComboBox cmbFillerBy;
		private System.Windows.Forms.Button butFillter;
		private System.Windows.Forms.TextBox txtFillter;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.RadioButton optAJAN;
		private System.Windows.Forms.RadioButton optAJAY;
		private System.Windows.Forms.GroupBox groupBox4;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.Label lblWGC;
        private System.Windows.Forms.Label lblPGC;
		/// <summary>
		/// View over the shared PurchaseCode table. The grid is bound to this view and not to the
		/// table, so the filter button narrows what the grid shows without touching the table.
		/// </summary>
		private System.Data.DataView dvFilter=new DataView();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls here; styling and data binding wait for the Load event.
		/// </summary>
		public frmPurchaseCode()
		{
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
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.tpFinancialParaSet = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label3 = new System.Windows.Forms.Label();
			this.txtPGC = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtWGC = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			this.chkAnyJobAnalysis = new System.Windows.Forms.CheckBox();
			this.lblWGC = new System.Windows.Forms.Label();
			this.butWGC = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.lblPGC = new System.Windows.Forms.Label();
			this.butPGC = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ugPurchase = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.optAJAN = new System.Windows.Forms.RadioButton();
			this.optAJAY = new System.Windows.Forms.RadioButton();
			this.tpFinancialParaSet.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
			this.ultraTabControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugPurchase)).BeginInit();
			this.gbSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// tpFinancialParaSet
			// 
			this.tpFinancialParaSet.Controls.AddRange(new System.Windows.Forms.Control[] {
																							  this.label3,
																							  this.txtPGC,
																							  this.groupBox4,
																							  this.lblPGC,
																							  this.butPGC});
			this.tpFinancialParaSet.Location = new System.Drawing.Point(2, 21);
			this.tpFinancialParaSet.Name = "tpFinancialParaSet";
			this.tpFinancialParaSet.Size = new System.Drawing.Size(484, 89);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 8);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(80, 23);
			this.label3.TabIndex = 21;
			this.label3.Text = "P\\L GL Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtPGC
			// 
			this.txtPGC.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.txtPGC.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtPGC.Location = new System.Drawing.Point(96, 8);
			this.txtPGC.Name = "txtPGC";
			this.txtPGC.Size = new System.Drawing.Size(80, 20);
			this.txtPGC.TabIndex = 19;
			this.txtPGC.TextChanged += new System.EventHandler(this.txtPGC_TextChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.txtWGC,
																					this.chkAnyJobAnalysis,
																					this.lblWGC,
																					this.butWGC,
																					this.label4,
																					this.radioButton1,
																					this.radioButton2});
			this.groupBox4.Location = new System.Drawing.Point(16, 32);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(464, 46);
			this.groupBox4.TabIndex = 10;
			this.groupBox4.TabStop = false;
			// 
			// txtWGC
			// 
			this.txtWGC.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.txtWGC.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
			this.txtWGC.Location = new System.Drawing.Point(80, 16);
			this.txtWGC.Name = "txtWGC";
			this.txtWGC.Size = new System.Drawing.Size(88, 20);
			this.txtWGC.TabIndex = 25;
			this.txtWGC.TextChanged += new System.EventHandler(this.txtWGC_TextChanged);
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
			this.lblWGC.Location = new System.Drawing.Point(192, 17);
			this.lblWGC.Name = "lblWGC";
			this.lblWGC.Size = new System.Drawing.Size(264, 23);
			this.lblWGC.TabIndex = 23;
			this.lblWGC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butWGC
			// 
			this.butWGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butWGC.Location = new System.Drawing.Point(168, 16);
			this.butWGC.Name = "butWGC";
			this.butWGC.Size = new System.Drawing.Size(20, 20);
			this.butWGC.TabIndex = 21;
			this.butWGC.Click += new System.EventHandler(this.butWGC_Click);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 17);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(80, 23);
			this.label4.TabIndex = 20;
			this.label4.Text = "WIP GL Code";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioButton1
			// 
			this.radioButton1.Location = new System.Drawing.Point(388, 22);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(40, 16);
			this.radioButton1.TabIndex = 1;
			this.radioButton1.Text = "No";
			// 
			// radioButton2
			// 
			this.radioButton2.Location = new System.Drawing.Point(336, 22);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(48, 16);
			this.radioButton2.TabIndex = 0;
			this.radioButton2.Text = "Yes";
			// 
			// lblPGC
			// 
			this.lblPGC.Location = new System.Drawing.Point(200, 8);
			this.lblPGC.Name = "lblPGC";
			this.lblPGC.Size = new System.Drawing.Size(264, 23);
			this.lblPGC.TabIndex = 18;
			this.lblPGC.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butPGC
			// 
			this.butPGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPGC.Location = new System.Drawing.Point(176, 8);
			this.butPGC.Name = "butPGC";
			this.butPGC.Size = new System.Drawing.Size(20, 20);
			this.butPGC.TabIndex = 14;
			this.butPGC.Click += new System.EventHandler(this.butPGC_Click);
			// 
			// groupBox2
			// 
            this.groupBox2.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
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
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblMode,
																					this.txtPCode,
																					this.label2,
																					this.label1,
																					this.txtDesc,
																					this.ultraTabControl1});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(504, 180);
			this.groupBox1.TabIndex = 93;
			this.groupBox1.TabStop = false;
			// 
			// lblMode
			// 
            this.lblMode.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(400, 8);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 94;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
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
			// ultraTabControl1
			// 
            this.ultraTabControl1.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.ultraTabControl1.BackColor = System.Drawing.Color.Transparent;
			this.ultraTabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
																						   this.ultraTabSharedControlsPage2,
																						   this.tpFinancialParaSet});
			this.ultraTabControl1.Location = new System.Drawing.Point(8, 64);
			this.ultraTabControl1.Name = "ultraTabControl1";
			this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage2;
			this.ultraTabControl1.Size = new System.Drawing.Size(488, 112);
			this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
			this.ultraTabControl1.TabIndex = 102;
			ultraTab5.TabPage = this.tpFinancialParaSet;
			ultraTab5.Text = "Parameter Setting";
			this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
																									   ultraTab5});
			// 
			// ultraTabSharedControlsPage2
			// 
			this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
			this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(484, 89);
			// 
			// ugPurchase
			// 
			this.ugPurchase.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ugPurchase.Location = new System.Drawing.Point(8, 266);
			this.ugPurchase.Name = "ugPurchase";
			this.ugPurchase.Size = new System.Drawing.Size(504, 222);
			this.ugPurchase.TabIndex = 94;
			this.ugPurchase.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugPurchase_MouseDown);
			this.ugPurchase.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugPurchase_KeyUp);
			this.ugPurchase.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugPurchase_InitializeLayout);
			// 
			// lblUser
			// 
            this.lblUser.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(424, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(160, 28);
			this.lblUser.TabIndex = 99;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(580, 28);
			this.lblTitle.TabIndex = 98;
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbSearch.Controls.AddRange(new System.Windows.Forms.Control[] {
																				   this.txtFillter,
																				   this.cmbFillerBy,
																				   this.butFillter});
			this.gbSearch.Location = new System.Drawing.Point(8, 216);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(504, 48);
			this.gbSearch.TabIndex = 100;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Fillter By";
			// 
			// txtFillter
			// 
			this.txtFillter.Location = new System.Drawing.Point(136, 18);
			this.txtFillter.MaxLength = 6;
			this.txtFillter.Name = "txtFillter";
			this.txtFillter.Size = new System.Drawing.Size(248, 20);
			this.txtFillter.TabIndex = 13;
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
			this.cmbFillerBy.TabIndex = 10;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(392, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 12;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(7, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(80, 23);
			this.label6.TabIndex = 20;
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
			// frmPurchase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(580, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.gbSearch,
																		  this.lblUser,
																		  this.lblTitle,
																		  this.ugPurchase,
																		  this.groupBox2,
																		  this.groupBox1});
			this.Name = "frmPurchaseCode";
			this.Load += new System.EventHandler(this.frmPurchase_Load);
			this.tpFinancialParaSet.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
			this.ultraTabControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugPurchase)).EndInit();
			this.gbSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form initial and loading
		private void frmPurchase_Load(object sender, System.EventArgs e)
		{
			SetUI();
			this.Text="Purchase / Expense Code Maintenance";
			lblMode.Text= "New";
			sTitle="     Purchase / Expense Code Maintenance";
			lblTitle.Text=sTitle;
			// If either table fails to open, the form stays on screen without a bound grid and
			// without entering add mode.
			if(!LoadTable())return;
			AddMode(true);
		}

		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);
			StandardUI.SetBtnPro(ref butNew,ref frmImage.ImgLst32,(int)StdBtnImg32.New, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butSave,ref frmImage.ImgLst32,(int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butDelete,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butPrint,ref frmImage.ImgLst32,(int)StdBtnImg32.Preview, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butCancel,ref frmImage.ImgLst32,(int)StdBtnImg32.Cancel, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butPGC,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch, StandardUI.SmallBtnSize);
			StandardUI.SetBtnPro(ref butWGC,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch, StandardUI.SmallBtnSize);
			StandardUI.SetHorizonBtn(ref butFillter,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter);

			ultraTabControl1.BackColor=BackColor;
			// Description and P\L GL code get the mandatory colour. The WIP code gets it later, in
			// AJAChked_Change, only when job analysis is ticked.
			Control[] conArr={txtDesc, txtPGC};
			StandardUI.SetMandatoryField(ref conArr,StandardUI.clrMand);
			StandardUI.SetUGrid(ref ugPurchase);
			// A click anywhere on a row selects the whole row, which fits the grid being
			// read-only.
			ugPurchase.DisplayLayout.Override.CellClickAction=CellClickAction.RowSelect;
			Control[] contArr={groupBox1, groupBox2, groupBox4};
			StandardUI.SetGBPro(ref contArr);
			// Both GL boxes take the shared GL code mask so that their raw values match the grid
			// columns, which use the same FinancialSetting format.
			FinUIUtility.SetUMaskEditGLFormat(ref txtPGC);
			FinUIUtility.SetUMaskEditGLFormat(ref txtWGC);
		}

		#endregion
		
		#region Add / Edit Mode
		/// <summary>
		/// Switches the form between entering a new code (add true) and editing the grid's active
		/// row (add false), and refills the detail fields to match.
		/// </summary>
		private void AddMode(bool add)
		{
			// Left null in add mode, so FllPurchaseDtl blanks every field.
			Infragistics.Win.UltraWinGrid.UltraGridRow uRow=null;
			if (add)
			{
				lAdd=true;
				FllPurchaseDtl(uRow);
				// Job analysis is unticked after the blanking above, so the WIP code starts
				// locked.
				txtWGC.Enabled=false;
			
				butNew.Enabled=false;
				butDelete.Enabled=false;
				butWGC.Enabled=false;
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
				if(ugPurchase.Rows.Count>0)
				{
					// With no active row, the first row is made active, so edit mode shows a
					// record whenever the grid has any. If the grid is empty, uRow stays null and
					// the fields are cleared.
					if(ugPurchase.ActiveRow==null)
					{
						uRow=ugPurchase.Rows[0];
						ugPurchase.Focus();
						ugPurchase.ActiveRow=uRow;
						ugPurchase.ActiveRow.Selected=true;
					}
					else
					{
						uRow=ugPurchase.ActiveRow;
						ugPurchase.ActiveRow.Selected=true;
					}
				}
				lblMode.Text=StdLblMode.Edit;
				FllPurchaseDtl(uRow);
				butNew.Enabled=true;
				butDelete.Enabled=true;
				txtPCode.BackColor=StandardUI.clrKey;
				txtPCode.ForeColor=StandardUI.clrKeyFr;
				txtPCode.Font=StandardUI.KeyFont;
				// The key code cannot change in edit mode, because saveRec finds the row to update
				// by this code.
				txtPCode.Enabled=false;
				txtDesc.Focus();
			}
		}
		
		/// <summary>
		/// Copies one grid row into the detail fields, or clears them when uRow is null.
		/// </summary>
		private void FllPurchaseDtl(Infragistics.Win.UltraWinGrid.UltraGridRow uRow)
		{
			txtPCode.Text=(uRow==null ? "" : uRow.Cells["code"].Value.ToString());
			txtDesc.Text=(uRow==null ? "" : uRow.Cells["descr"].Value.ToString());
			// Setting Checked raises CheckedChanged, which enables or locks the WIP controls. It
			// must come before the next line, which reads the new Checked value.
			chkAnyJobAnalysis.Checked=(uRow==null ? false : (bool)uRow.Cells["required_ja"].Value);
			// A stored WIP code is shown only when the row requires job analysis. This matches
			// saveRec, which stores an empty WIP code when the box is unticked.
			txtWGC.Value=(chkAnyJobAnalysis.Checked ? uRow.Cells["est_glcode"].Value : "");
		   txtPGC.Value=(uRow==null ? "" : uRow.Cells["act_glcode"].Value);
			// The description labels are refreshed here directly, and also from the TextChanged
			// handlers when the user types.
			lblWGC.Text=MasterGetDescr.Chart(Profile.pBranch,txtWGC.Value.ToString(),"");
            lblPGC.Text=MasterGetDescr.Chart(Profile.pBranch,txtPGC.Value.ToString(),"");
		}

		#endregion

		#region Load all table
		/// <summary>
		/// Opens the PurchaseCode and Chart tables for the branch into MasterAdapter.ds and binds
		/// the grid to the view. It returns false after showing an error if either open fails or
		/// anything throws.
		/// </summary>
		private bool LoadTable()
		{
			bool ret=false;
			try
			{
				if (!MasterOpenTb.PurchaseCode(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);return ret;
				}
				if (!MasterOpenTb.Chart(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);return ret;
				}
				dvFilter.Table=MasterAdapter.ds.Tables[MasterTBName.PurchaseCode];
				ugPurchase.DataSource=dvFilter;
				ret=true;
			}
			catch(Exception msg)
			{
				StdMsgBox.GeneralErr(msg.Source + "\n" + msg.Message , "LoadTable");
				ret=false;
			}
			return ret;
		}

		#endregion

		#region Exit
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#endregion

		#region ugPurchase InitializeLayout
		/// <summary>
		/// Hides the branch and job-analysis flag columns and gives both GL columns the GL mask.
		/// Raw data mode keeps the stored value free of mask literals, while display and clipboard
		/// include them.
		/// </summary>
		private void ugPurchase_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["branch"].Hidden=true;
			e.Layout.Bands[0].Columns["required_ja"].Hidden=true;
			e.Layout.Bands[0].Columns["code"].Header.Caption="Code";
			e.Layout.Bands[0].Columns["descr"].Header.Caption="Description";
			e.Layout.Bands[0].Columns["act_glcode"].FieldLen=11;
			e.Layout.Bands[0].Columns["act_glcode"].Header.Caption="P/L GL Code";
			e.Layout.Bands[0].Columns["act_glcode"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["act_glcode"].MaskInput=FinancialSetting.GLCodeFormat;	
			e.Layout.Bands[0].Columns["act_glcode"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["act_glcode"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["act_glcode"].MaskClipMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["act_glcode"].MaskDisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["est_glcode"].FieldLen=11;
			e.Layout.Bands[0].Columns["est_glcode"].Header.Caption="WIP GL Code";
			e.Layout.Bands[0].Columns["est_glcode"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["est_glcode"].MaskInput=FinancialSetting.GLCodeFormat;	
			e.Layout.Bands[0].Columns["est_glcode"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["est_glcode"].MaskDataMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			e.Layout.Bands[0].Columns["est_glcode"].MaskClipMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["est_glcode"].MaskDisplayMode=Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			e.Layout.Bands[0].Columns["code"].Width=80;
			e.Layout.Bands[0].Columns["descr"].Width=300;
			e.Layout.Bands[0].Columns["act_glcode"].Width=160;
			e.Layout.Bands[0].Columns["est_glcode"].Width=160;
			// Every column is locked, so edits can only go through the detail boxes and the Save
			// button.
			foreach(UltraGridBand band in ugPurchase.DisplayLayout.Bands)
			{
				foreach( UltraGridColumn col in band.Columns)
					col.CellActivation = Activation.NoEdit;
			}
		}

		#endregion	

		#region Search 

		#region txtWGC Changed
		private void txtWGC_TextChanged(object sender, System.EventArgs e)
		{
			this.lblWGC.Text=MasterGetDescr.Chart(Profile.pBranch,txtWGC.Value.ToString(),"");		
		}
		#endregion

		#region txtPGC Changed
		private void txtPGC_TextChanged(object sender, System.EventArgs e)
		{
			this.lblPGC.Text=MasterGetDescr.Chart(Profile.pBranch,txtPGC.Value.ToString(),"");		
		}
		#endregion
		#region  Behaviour Lookup



		/// <summary>
		/// Opens the chart lookup for the branch. The chosen code is copied into the box only when
		/// the lookup returns true, so a cancelled lookup leaves the old value.
		/// </summary>
		private void butWGC_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Chart(Profile.pBranch,""))
				txtWGC.Value=MasterLookupTb.sReturn;
		}

		private void butPGC_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Chart(Profile.pBranch,""))
            	txtPGC.Value=MasterLookupTb.sReturn;		
		}


		#endregion
		#endregion
	
		#region Any Job Analysis Control
		/// <summary>
		/// Enables the WIP code box and its lookup button only when job analysis is ticked, and
		/// colours the box as mandatory then. Unticking does not clear the value, but saveRec
		/// stores an empty WIP code in that case.
		/// </summary>
		private void AJAChked_Change()
		{
			
			txtWGC.Appearance.BackColor=(chkAnyJobAnalysis.Checked ? StandardUI.clrMand : StandardUI.clrNon);
			txtWGC.Enabled=chkAnyJobAnalysis.Checked;
			butWGC.Enabled=chkAnyJobAnalysis.Checked;


		}
		#endregion

		#region Cancel 
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);		
		}

		#endregion

		#region New
		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		#endregion

		#region Delete
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DelRec();
		}

		/// <summary>
		/// Deletes the active row's code after checking that no DMItm record refers to it. For
		/// example, a count of 3 DMItm rows with this purchase_code stops the delete before the
		/// user is asked to confirm.
		/// </summary>
		private void DelRec()
		{
            int iNoOfRecords = 0;
			// An empty grid has nothing to delete, so the handler does nothing.
			if(ugPurchase.Rows.Count==0)
			{
			}
			else if(ugPurchase.ActiveRow==null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
			}
			else
			{
                string sCode = ugPurchase.ActiveRow.Cells["code"].Value.ToString();
                string sSql = "Select count(*) from DMItm where "+
                                "purchase_code='"+SqlEsc(sCode)+"'";
                if (!sqlFinance.ExecuteScalarNumRec(sSql,ref iNoOfRecords))
                {
                    StandardMsgBox.GeneralError(sqlFinance.GetErrorMsg.ToString(),"Record Deleted Fail");
                    return;
                }
                if (iNoOfRecords > 0)
                {
                    StandardMsgBox.GeneralError("This purchase code is been used can not delete.","Record Deleted Fail");
                    return;
                }
                if(!StandardMsgBox.DeleteConfirm())
				{
					return;
				}
				// Finds the in-memory row for the code. Delete only marks it, and UpdateTable
				// sends the delete to the database.
				DataRow[] drArr=MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Select("code='" + sCode + "'");
				if(drArr.Length>0)
				{
					drArr[0].Delete();
					if(!sqlFinance.UpdateTable(MasterTBName.PurchaseCode, ref MasterAdapter.adPurchaseCode, ref MasterAdapter.ds))
					{
						StandardMsgBox.UpdateError(MasterTBName.PurchaseCode, sqlFinance.GetErrorMsg);return;
					}
				}
				lblMode.Text=StdLblMode.Deleted;	
				if(ugPurchase.Rows.Count>0)
				{
					ugPurchase.ActiveRow=ugPurchase.Rows[0];
					ugPurchase.Rows[0].Selected=true;
					AddMode(false);
					// Set again because AddMode(false) has just replaced the label with Edit.
					lblMode.Text=StdLblMode.Deleted;
				}
				else
				{
					AddMode(false);
				}
			}
		}
		#endregion

		#region draw Grid 

		/// <summary>
		/// Arrow and Tab keys move the active row, so after the key is released the detail fields
		/// are refilled from the new active row. The mode is not changed here.
		/// </summary>
		private void ugPurchase_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode==System.Windows.Forms.Keys.Up || e.KeyCode==System.Windows.Forms.Keys.Left ||
				e.KeyCode==System.Windows.Forms.Keys.Right || e.KeyCode==System.Windows.Forms.Keys.Down ||
				e.KeyCode==System.Windows.Forms.Keys.Tab)
			{
				if(ugPurchase.ActiveRow==null)
				{
					return;
				}
				FllPurchaseDtl(ugPurchase.ActiveRow);
			}
		}

		private void ugPurchase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Handles only a single left click; a double click or another button is ignored.
			if(e.Button==System.Windows.Forms.MouseButtons.Left & e.Clicks==1)
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow uRow=null;
				// Hit-tests the click point. GetContext returns the row under the cursor, or null
				// on a header or empty area, and in that case nothing changes.
				Infragistics.Win.UIElement aUIElement=ugPurchase.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X,e.Y));
				uRow=(Infragistics.Win.UltraWinGrid.UltraGridRow)aUIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));
				if(uRow==null)
				{
					return;
				}
				// AddMode(false) leaves add mode and fills from whatever row is active at this
				// point. The next line then overwrites the fields with the row that was actually
				// clicked.
				AddMode(false);
				FllPurchaseDtl(uRow);
			}
		}
		#endregion
		
		#region Key Behavior
		private void txtPCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Swallows every key typed into the code box unless a new record is being entered.
			e.Handled=!lAdd;
		}

		#endregion

		#region Save 
		/// <summary>
		/// Stops at the first check that fails, in this order: the user's confirmation, then
		/// required fields, then chart-code validity. Only then does it write.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!StandardMsgBox.SaveConfirmation())
				return;
			if (!ChkMandatory())
				return;
			if (!ChkValidation())
				return;
			saveRec();
		}

		/// <summary>
		/// Inserts a new row when lAdd is set, otherwise updates the row whose branch and code
		/// match the key field. It then pushes the shared table to the database.
		/// </summary>
		private void saveRec()
		{
			DataRow drPurchase=null;
            int iNoOfRecords = 0;
            string sSql;

            // Counts rows with this branch and code. For a new record, ChkPrimary returning false
            // is treated as the code already existing.
            sSql="Select count(*) From "+MasterTBName.PurchaseCode+
                " Where branch='"+SqlEsc(Profile.pBranch)+
                "' and code='"+SqlEsc(txtPCode.Text.Trim())+"'";
			if (lAdd)
			{
                if (!sqlFinance.ChkPrimary(sSql))
				{
					StdMsgBox.PrimaryKeyExist("Purchase Code");
					return;
				}
				if(System.Windows.Forms.DialogResult.No==StandardMsgBox.GeneralQuestion("Do you want to save this record?","Save Confirmation"))
				{
					return;
				}
				drPurchase=MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].NewRow();
				drPurchase["branch"]=Profile.pBranch;
				drPurchase["code"]=txtPCode.Text.Trim();
			}
			else
			{
				if(System.Windows.Forms.DialogResult.No==StandardMsgBox.GeneralQuestion("Do you want to edit this record?","Save Confirmation"))
				{
					return;
				}
				DataRow[] drArr=MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Select("branch='"+Profile.pBranch+"' and code='"+txtPCode.Text.Trim()+"'");
				if(drArr.Length>0) drPurchase=drArr[0];
			}
			drPurchase["descr"]=txtDesc.Text.Trim();
			drPurchase["required_ja"]=chkAnyJobAnalysis.Checked;
			drPurchase["act_glcode"]=txtPGC.Value.ToString();
            drPurchase["est_glcode"] = (chkAnyJobAnalysis.Checked ? txtWGC.Value.ToString() : "");
			
			// A new row joins the table only after all its fields are set. Edited rows were
			// changed in place above.
			if(lAdd) MasterAdapter.ds.Tables[MasterTBName.PurchaseCode].Rows.Add(drPurchase);
			if(!sqlFinance.UpdateTable(MasterTBName.PurchaseCode, ref MasterAdapter.adPurchaseCode,ref MasterAdapter.ds))
			{
					StandardMsgBox.UpdateError(MasterTBName.PurchaseCode, sqlFinance.GetErrorMsg);
					// Undoes the in-memory change after a failed database update. For a newly
					// added row, DataRow.RejectChanges removes it from the table.
					drPurchase.RejectChanges();
					return;
			}
			// Returns to edit mode on the saved row, and the next line replaces the Edit label
			// with Saved.
			AddMode(false);
			lblMode.Text=StdLblMode.Saved;
			StandardMsgBox.GeneralInformation("Record successfully saved","Information");
		}

		/// <summary>
		/// Doubles each single quote so that a value can sit inside a quoted SQL literal. For
		/// example, O'Brien becomes O''Brien; null is returned as is.
		/// </summary>
		private static string SqlEsc(string value)
		{
			return value==null ? value : value.Replace("'","''");
		}
		#endregion

		#region Saving Validation
		/// <summary>
		/// Checks each GL code box against the branch chart. An empty box is skipped, so only codes
		/// that were typed in can fail here.
		/// </summary>
		private bool ChkValidation()
		{
			if(txtWGC.Value.ToString()!="")
			{
				if(!MasterValidCode.Chart(Profile.pBranch,txtWGC.Value.ToString(),""))
				{
					StdMsgBox.InvalidCode(txtWGC);return false;
				}
			}
			if(txtPGC.Value.ToString()!="")
			{
				if(!MasterValidCode.Chart(Profile.pBranch,txtPGC.Value.ToString(),""))
				{
					StdMsgBox.InvalidCode(txtPGC);return false;
				}
			}
			return true;
		}

		#region Saving Mandatory
		/// <summary>
		/// Returns false at the first missing field, after the message box helper has reported it.
		/// The WIP code is required only when job analysis is ticked.
		/// </summary>
		private bool ChkMandatory()
		{
			if(txtPCode.Text.Trim()=="")		return (StandardMsgBox.MandatoryFail(ref txtPCode,"Purchase Code"));
			else if(txtDesc.Text.Trim()=="")		return (StandardMsgBox.MandatoryFail(ref txtDesc,"Purchase Description"));
			else if (chkAnyJobAnalysis.Checked && txtWGC.Value.ToString()=="") 
			{
				StandardMsgBox.GeneralError("WIP GL Code is mandatory","Missing Information");
				return false;
			}
			else return true;
		}
		#endregion

		#endregion

		#region ChkJobAnalysis  event
		private void chkAnyJobAnalysis_CheckedChanged(object sender, System.EventArgs e)
		{
			AJAChked_Change();
		}
		#endregion	
		
		#region Finance Set Up Sql
		/// <summary>
		/// Loads code, description and both GL codes for the current branch into the PurchaseSql
		/// table of dsPurchase, which the report uses as its data source.
		/// </summary>
		private bool LoadSqlTable()
		{
            try
            {
                string sSql = "Select code,descr,act_glcode,est_glcode from PurchaseCode Where "+
                   "branch = '"+SqlEsc(Profile.pBranch)+"'";
                if(!sqlFinance.OpenTable("PurchaseSql",sSql,ref dsPurchase,ref MasterAdapter.adGeneral))
                {
                    StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg,"PurchaseSql");return false;
                }
                return true;
            }
            catch (Exception msg)
            {
                StdMsgBox.GeneralErr(msg.TargetSite.ToString()+"\n"+msg.Source+"\n"+msg.Message,"Message");
                return false;
            }
		}

		#endregion

		#region Call Setup Report
		private void butPrint_Click(object sender, System.EventArgs e)
		{
            try
            {
                rptTitle="Purchase Code Listing";
                if(!this.LoadSqlTable()) return;
                oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
                // The template path is built from the application's base directory, so the Reports
                // folder must sit beside the executable.
                string stTemplatePath = AppDomain.CurrentDomain.BaseDirectory + @"Reports\Master\RptPurchaseCode.rpt";
                oRpt.Load(stTemplatePath);
                oRpt.SetDataSource(dsPurchase.Tables["PurchaseSql"]);
                // The user name is wrapped in single quotes so the report formula sees it as a
                // string literal.
                oRpt.DataDefinition.FormulaFields["User"].Text = "'" +
                                                                   Profile.pUser +
                                                                    "'";
                MasterRpt.fMdi = this;
                MasterRpt.ShowReport(rptTitle, oRpt, false);
            }
            catch(Exception msg)
            {
                StdMsgBox.GeneralErr(msg.Source+"\n"+msg.Message,"CallReport");
            }
		}

		#endregion


		#region Fillter Method

		/// <summary>
		/// Builds a LIKE filter on the column chosen in the combo box, matching the text anywhere
		/// in the value. For example, Description with "fuel" gives descr like '%fuel%'.
		/// </summary>
		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string aa="";
			if (cmbFillerBy.SelectedIndex==0)
				aa="code like '%"+this.txtFillter.Text+"%'";	
			else if (cmbFillerBy.SelectedIndex==1)
				aa="descr like '%"+this.txtFillter.Text+"%'";
            else if (cmbFillerBy.SelectedIndex == 2)
                aa = "act_glcode like '%" + this.txtFillter.Text + "%'";
            else if (cmbFillerBy.SelectedIndex == 3)
                aa = "est_glcode like '%" + this.txtFillter.Text + "%'";
			// When no column is chosen, aa stays empty and assigning it clears any earlier filter,
			// so the grid shows all rows again.
			dvFilter.RowFilter=aa;

		}



		#endregion


		
	}
}
