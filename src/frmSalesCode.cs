/*
 * Maintains the sales codes of the current branch in a Windows form. LoadTable opens the SaleCode
 * and Chart tables into the shared MasterAdapter.ds dataset and binds the grid to a filterable
 * DataView over SaleCode. The lAdd flag, switched by AddMode, decides whether a save inserts a new
 * row or updates the row with the same branch and code. FllSalesDtl copies a grid row into the
 * editors, or clears them when given null. Saving runs confirmation, mandatory checks and GL code
 * validation before the changed row is pushed through the SaleCode adapter, and printing builds a
 * separate query table for a Crystal report.
 */
using System;
using System.Drawing;
using System.Configuration;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;

namespace ra.ce.fin.finMaster
{
	public class frmSalesCode : System.Windows.Forms.Form
    {
        /// <summary>
        /// True while the form is in add mode. saveRec reads it to choose between inserting and
        /// updating, and txtSCode_KeyPress reads it to block typing into the code box while
        /// editing.
        /// </summary>
        bool lAdd = false;
        string sTitle;
        string rptTitle;
        /// <summary>
        /// Holds the "SalesSql" table that LoadSqlTable fills and the report uses as its data
        /// source.
        /// </summary>
        DataSet dsSales = new DataSet();
        /// <summary>
        /// A new ReportDocument is created and assigned here on each print.
        /// </summary>
        CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSCode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button butNew;
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butDelete;
        private System.Windows.Forms.Button butPrint;
        private System.Windows.Forms.Button butCancel;
        private System.Windows.Forms.Button butExit;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkSaleTax;
        internal System.Windows.Forms.Label lblMode;
        internal System.Windows.Forms.Label lblTitle;
        internal System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button butPGC;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button butWGC;
        private System.Windows.Forms.CheckBox chkAnyJobAnaliysis;
        private System.Windows.Forms.RadioButton rbDirect;
        private System.Windows.Forms.RadioButton rbNonDirect;
        private System.Windows.Forms.NumericUpDown nmupdownSTR;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSaleCode;
        /// <summary>
        /// View over the shared SaleCode table that the grid is bound to, so changing RowFilter
        /// narrows what the grid shows without touching the data.
        /// </summary>
        DataView dvFilter = new DataView();
        private System.Windows.Forms.GroupBox gbSearch;
        private System.Windows.Forms.TextBox txtFillter;
        private System.Windows.Forms.ComboBox cmbFillerBy;
        private System.Windows.Forms.Button butFillter;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePnL;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeWIP;
        private System.Windows.Forms.Label lblWIP;
        private System.Windows.Forms.Label lblPnL;

		private System.ComponentModel.Container components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private ComboBox cboSystemID;
        private Label label8;

		public frmSalesCode()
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
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.butPGC = new System.Windows.Forms.Button();
            this.umePnL = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.lblPnL = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.umeWIP = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.chkAnyJobAnaliysis = new System.Windows.Forms.CheckBox();
            this.lblWIP = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.butWGC = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nmupdownSTR = new System.Windows.Forms.NumericUpDown();
            this.chkSaleTax = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbNonDirect = new System.Windows.Forms.RadioButton();
            this.rbDirect = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSCode = new System.Windows.Forms.TextBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butPrint = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butNew = new System.Windows.Forms.Button();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ugSaleCode = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.txtFillter = new System.Windows.Forms.TextBox();
            this.cmbFillerBy = new System.Windows.Forms.ComboBox();
            this.butFillter = new System.Windows.Forms.Button();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.label8 = new System.Windows.Forms.Label();
            this.cboSystemID = new System.Windows.Forms.ComboBox();
            this.ultraTabPageControl1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nmupdownSTR)).BeginInit();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSaleCode)).BeginInit();
            this.gbSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.butPGC);
            this.ultraTabPageControl1.Controls.Add(this.umePnL);
            this.ultraTabPageControl1.Controls.Add(this.label10);
            this.ultraTabPageControl1.Controls.Add(this.lblPnL);
            this.ultraTabPageControl1.Controls.Add(this.groupBox5);
            this.ultraTabPageControl1.Controls.Add(this.groupBox3);
            this.ultraTabPageControl1.Controls.Add(this.groupBox4);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(516, 133);
            // 
            // butPGC
            // 
            this.butPGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPGC.Location = new System.Drawing.Point(200, 8);
            this.butPGC.Name = "butPGC";
            this.butPGC.Size = new System.Drawing.Size(20, 20);
            this.butPGC.TabIndex = 3;
            this.butPGC.Click += new System.EventHandler(this.butPGC_Click);
            // 
            // umePnL
            // 
            this.umePnL.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umePnL.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umePnL.Location = new System.Drawing.Point(96, 8);
            this.umePnL.Name = "umePnL";
            this.umePnL.Size = new System.Drawing.Size(96, 20);
            this.umePnL.TabIndex = 4;
            this.umePnL.TextChanged += new System.EventHandler(this.umePnL_TextChanged);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(16, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(72, 23);
            this.label10.TabIndex = 12;
            this.label10.Text = "P/L GL Code";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPnL
            // 
            this.lblPnL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPnL.Location = new System.Drawing.Point(232, 8);
            this.lblPnL.Name = "lblPnL";
            this.lblPnL.Size = new System.Drawing.Size(264, 16);
            this.lblPnL.TabIndex = 18;
            this.lblPnL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.umeWIP);
            this.groupBox5.Controls.Add(this.chkAnyJobAnaliysis);
            this.groupBox5.Controls.Add(this.lblWIP);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.butWGC);
            this.groupBox5.Location = new System.Drawing.Point(16, 80);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(488, 48);
            this.groupBox5.TabIndex = 24;
            this.groupBox5.TabStop = false;
            // 
            // umeWIP
            // 
            this.umeWIP.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeWIP.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeWIP.Location = new System.Drawing.Point(88, 16);
            this.umeWIP.Name = "umeWIP";
            this.umeWIP.Size = new System.Drawing.Size(88, 20);
            this.umeWIP.TabIndex = 9;
            this.umeWIP.TextChanged += new System.EventHandler(this.umeWIP_TextChanged);
            // 
            // chkAnyJobAnaliysis
            // 
            this.chkAnyJobAnaliysis.Location = new System.Drawing.Point(4, -2);
            this.chkAnyJobAnaliysis.Name = "chkAnyJobAnaliysis";
            this.chkAnyJobAnaliysis.Size = new System.Drawing.Size(112, 16);
            this.chkAnyJobAnaliysis.TabIndex = 8;
            this.chkAnyJobAnaliysis.Text = "Any Job Analysis";
            this.chkAnyJobAnaliysis.CheckedChanged += new System.EventHandler(this.chkAnyJobAnaliysis_CheckedChanged);
            // 
            // lblWIP
            // 
            this.lblWIP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblWIP.Location = new System.Drawing.Point(216, 15);
            this.lblWIP.Name = "lblWIP";
            this.lblWIP.Size = new System.Drawing.Size(256, 23);
            this.lblWIP.TabIndex = 32;
            this.lblWIP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(80, 23);
            this.label9.TabIndex = 29;
            this.label9.Text = "WIP GL Code";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butWGC
            // 
            this.butWGC.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butWGC.Location = new System.Drawing.Point(184, 16);
            this.butWGC.Name = "butWGC";
            this.butWGC.Size = new System.Drawing.Size(20, 20);
            this.butWGC.TabIndex = 100;
            this.butWGC.Click += new System.EventHandler(this.butWGC_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nmupdownSTR);
            this.groupBox3.Controls.Add(this.chkSaleTax);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Location = new System.Drawing.Point(256, 32);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(160, 40);
            this.groupBox3.TabIndex = 99;
            this.groupBox3.TabStop = false;
            // 
            // nmupdownSTR
            // 
            this.nmupdownSTR.DecimalPlaces = 2;
            this.nmupdownSTR.Location = new System.Drawing.Point(56, 16);
            this.nmupdownSTR.Name = "nmupdownSTR";
            this.nmupdownSTR.Size = new System.Drawing.Size(72, 20);
            this.nmupdownSTR.TabIndex = 7;
            this.nmupdownSTR.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // chkSaleTax
            // 
            this.chkSaleTax.Location = new System.Drawing.Point(8, 0);
            this.chkSaleTax.Name = "chkSaleTax";
            this.chkSaleTax.Size = new System.Drawing.Size(104, 16);
            this.chkSaleTax.TabIndex = 6;
            this.chkSaleTax.Text = "Service Tax";
            this.chkSaleTax.CheckedChanged += new System.EventHandler(this.chkSaleTax_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(136, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(12, 23);
            this.label4.TabIndex = 100;
            this.label4.Text = "%";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 23);
            this.label7.TabIndex = 97;
            this.label7.Text = "Rate";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.rbNonDirect);
            this.groupBox4.Controls.Add(this.rbDirect);
            this.groupBox4.Location = new System.Drawing.Point(16, 32);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(228, 40);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Category";
            // 
            // rbNonDirect
            // 
            this.rbNonDirect.Location = new System.Drawing.Point(114, 16);
            this.rbNonDirect.Name = "rbNonDirect";
            this.rbNonDirect.Size = new System.Drawing.Size(108, 16);
            this.rbNonDirect.TabIndex = 1;
            this.rbNonDirect.Text = "Non Direct-Sales";
            // 
            // rbDirect
            // 
            this.rbDirect.Checked = true;
            this.rbDirect.Location = new System.Drawing.Point(12, 16);
            this.rbDirect.Name = "rbDirect";
            this.rbDirect.Size = new System.Drawing.Size(88, 16);
            this.rbDirect.TabIndex = 0;
            this.rbDirect.TabStop = true;
            this.rbDirect.Text = "Direct-Sales";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.cboSystemID);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtDesc);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtSCode);
            this.groupBox1.Controls.Add(this.lblMode);
            this.groupBox1.Location = new System.Drawing.Point(8, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(536, 227);
            this.groupBox1.TabIndex = 88;
            this.groupBox1.TabStop = false;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(72, 40);
            this.txtDesc.MaxLength = 30;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(272, 20);
            this.txtDesc.TabIndex = 2;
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
            this.label1.Size = new System.Drawing.Size(64, 23);
            this.label1.TabIndex = 3;
            this.label1.Text = "Sales Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtSCode
            // 
            this.txtSCode.Location = new System.Drawing.Point(72, 17);
            this.txtSCode.MaxLength = 6;
            this.txtSCode.Name = "txtSCode";
            this.txtSCode.Size = new System.Drawing.Size(72, 20);
            this.txtSCode.TabIndex = 1;
            this.txtSCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSCode_KeyPress);
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMode.ForeColor = System.Drawing.Color.White;
            this.lblMode.Location = new System.Drawing.Point(432, 9);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(98, 20);
            this.lblMode.TabIndex = 93;
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.butExit);
            this.groupBox2.Controls.Add(this.butCancel);
            this.groupBox2.Controls.Add(this.butPrint);
            this.groupBox2.Controls.Add(this.butDelete);
            this.groupBox2.Controls.Add(this.butSave);
            this.groupBox2.Controls.Add(this.butNew);
            this.groupBox2.Location = new System.Drawing.Point(544, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(56, 255);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            // 
            // butExit
            // 
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(6, 211);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(44, 36);
            this.butExit.TabIndex = 19;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butCancel
            // 
            this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCancel.Location = new System.Drawing.Point(6, 171);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(44, 36);
            this.butCancel.TabIndex = 18;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butPrint
            // 
            this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrint.Location = new System.Drawing.Point(6, 131);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(44, 36);
            this.butPrint.TabIndex = 17;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butDelete
            // 
            this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDelete.Location = new System.Drawing.Point(6, 91);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(44, 36);
            this.butDelete.TabIndex = 16;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butSave
            // 
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(6, 51);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(44, 36);
            this.butSave.TabIndex = 15;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butNew
            // 
            this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNew.Location = new System.Drawing.Point(6, 11);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(44, 36);
            this.butNew.TabIndex = 14;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(432, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(160, 28);
            this.lblUser.TabIndex = 92;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(616, 28);
            this.lblTitle.TabIndex = 91;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(136, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(12, 23);
            this.label5.TabIndex = 100;
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 12);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(56, 23);
            this.label3.TabIndex = 97;
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 23);
            this.label6.TabIndex = 29;
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ugSaleCode
            // 
            this.ugSaleCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugSaleCode.Location = new System.Drawing.Point(8, 320);
            this.ugSaleCode.Name = "ugSaleCode";
            this.ugSaleCode.Size = new System.Drawing.Size(536, 168);
            this.ugSaleCode.TabIndex = 13;
            this.ugSaleCode.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugSaleCode_KeyUp);
            this.ugSaleCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugSaleCode_MouseDown);
            this.ugSaleCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugSaleCode_InitializeLayout);
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearch.Controls.Add(this.txtFillter);
            this.gbSearch.Controls.Add(this.cmbFillerBy);
            this.gbSearch.Controls.Add(this.butFillter);
            this.gbSearch.Location = new System.Drawing.Point(8, 264);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(536, 50);
            this.gbSearch.TabIndex = 4;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Fillter By";
            // 
            // txtFillter
            // 
            this.txtFillter.Location = new System.Drawing.Point(134, 18);
            this.txtFillter.Name = "txtFillter";
            this.txtFillter.Size = new System.Drawing.Size(250, 20);
            this.txtFillter.TabIndex = 11;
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
            // ultraTabControl1
            // 
            this.ultraTabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.ultraTabPageControl1);
            this.ultraTabControl1.Location = new System.Drawing.Point(16, 100);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(520, 156);
            this.ultraTabControl1.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VS2005;
            this.ultraTabControl1.TabIndex = 3;
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Parameter Setting";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(516, 133);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(362, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(52, 13);
            this.label8.TabIndex = 94;
            this.label8.Text = "SystemID";
            // 
            // cboSystemID
            // 
            this.cboSystemID.FormattingEnabled = true;
            this.cboSystemID.Items.AddRange(new object[] {
            "WMS",
            "MSMS"});
            this.cboSystemID.Location = new System.Drawing.Point(423, 39);
            this.cboSystemID.Name = "cboSystemID";
            this.cboSystemID.Size = new System.Drawing.Size(75, 21);
            this.cboSystemID.TabIndex = 95;
            // 
            // frmSalesCode
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(616, 493);
            this.Controls.Add(this.ultraTabControl1);
            this.Controls.Add(this.gbSearch);
            this.Controls.Add(this.ugSaleCode);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "frmSalesCode";
            this.Load += new System.EventHandler(this.frmSalesCode_Load);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nmupdownSTR)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugSaleCode)).EndInit();
            this.gbSearch.ResumeLayout(false);
            this.gbSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// SetUI runs before LoadTable so the styling is in place even if the tables fail to open.
		/// On such a failure the form stays open without entering add mode.
		/// </summary>
		private void frmSalesCode_Load(object sender, System.EventArgs e)
		{
			SetUI();
			this.Text = "Sales Code Maintainance";
            sTitle = "     Sales Code Maintainance";
            lblTitle.Text = sTitle;
            if (!LoadTable())
                return;
			AddMode(true);
		}

		/// <summary>
		/// Switches the form between add and edit. Add clears the editors and unlocks the code box.
		/// Edit loads the active grid row, or the first row when none is active, and locks the code
		/// box, because the code identifies the row that will be updated.
		/// </summary>
		private void AddMode(bool add)
		{
			UltraGridRow ugRow = null;
			if (add)
			{
				lAdd = true;
				// A null row clears every editor and unchecks both checkboxes.
				FllSalesDtl(ugRow);
        // The tax checkbox has just been cleared, so the rate starts disabled until
        // chkSaleTax_CheckedChanged enables it again.
        nmupdownSTR.Enabled = false;
				rbDirect.Checked = true;
				rbNonDirect.Checked = false;
        butNew.Enabled = false;
        butDelete.Enabled = false;
        butPrint.Enabled = true;
        butWGC.Enabled = false;

				txtSCode.BackColor = StandardUI.clrMand;
                txtSCode.ForeColor = StandardUI.clrNon;
                txtSCode.Font = StandardUI.DefKeyFont;
				txtSCode.Enabled = true;

				lblMode.Text = StdLblMode.New;
				txtSCode.Focus();
			}
			else
			{
				lAdd = false;
				// With an empty grid ugRow stays null, so FllSalesDtl clears the editors even
				// though the form is in edit mode.
				if (ugSaleCode.Rows.Count > 0)
				{
                    if (ugSaleCode.ActiveRow == null)
                    {
                        // When no row is active, the first row is made active and selected so the
                        // editors have a record to show.
                        ugRow = ugSaleCode.Rows[0];
                        ugSaleCode.Focus();
                        ugSaleCode.ActiveRow = ugRow;
                        ugSaleCode.ActiveRow.Selected = true;
                    }
                    else
                    { 
                       ugRow = ugSaleCode.ActiveRow;
                       ugSaleCode.ActiveRow.Selected = true; 
                    }
				}
				lblMode.Text = StdLblMode.Edit;
				FllSalesDtl(ugRow);
                butNew.Enabled = true;
                butDelete.Enabled = true;
                butPrint.Enabled = true;
                
                // The category keeps the stored value just loaded; with no row it falls back to direct.
                rbDirect.Checked = (ugRow == null || rbDirect.Checked);
				rbNonDirect.Checked = !rbDirect.Checked;

				// The code box is locked with the key colours. KeyPress also swallows input now
				// that lAdd is false.
				txtSCode.BackColor = StandardUI.clrKey;
                txtSCode.ForeColor = StandardUI.clrKeyFr;
                txtSCode.Font = StandardUI.KeyFont;
                txtSCode.Enabled = false;

				txtDesc.Focus();
			}
		}

		/// <summary>
		/// Opens the SaleCode table and then the Chart table for the branch through MasterOpenTb.
		/// It returns false after showing the error if either open fails or anything throws. On
		/// success it binds the grid through dvFilter.
		/// </summary>
		private bool LoadTable()
		{
			bool success = false;
			try
			{
				if (!MasterOpenTb.SaleCode(Profile.pBranch))
				{
                    StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return success;
				}
				if (!MasterOpenTb.Chart(Profile.pBranch))
				{
                    StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return success;
				}
				// Because the view wraps the shared table, rows added or deleted later through
				// MasterAdapter.ds show up in the grid directly.
				dvFilter.Table = MasterAdapter.ds.Tables[MasterTBName.SaleCode];

                ugSaleCode.DataSource = dvFilter; 
				success = true;
			}
			catch (Exception ex)
			{
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadTable");
				success = false;
			}
			return success;
		}

		/// <summary>
		/// Applies the standard styling and button images, marks the mandatory fields, sets up the
		/// grid and GL masks, and picks the default filter field. Any exception is reported, not
		/// rethrown.
		/// </summary>
		private void SetUI()
        {
            try
            {
                StandardUI.SetLblUsrPro(ref lblTitle);
				StandardUI.SetLblUsrPro(ref lblUser);
                StandardUI.SetLblModePro(ref lblMode);
                StandardUI.SetFrmPro(this);
                StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New, StandardUI.LargeBtnSize);
                StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
                StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete, StandardUI.LargeBtnSize);
                StandardUI.SetBtnPro(ref butPrint, ref frmImage.ImgLst32, (int)StdBtnImg32.Preview, StandardUI.LargeBtnSize);
                StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel, StandardUI.LargeBtnSize);
				StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);

				StandardUI.SetBtnPro(ref butPGC, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch, StandardUI.SmallBtnSize);
				StandardUI.SetBtnPro(ref butWGC, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch, StandardUI.SmallBtnSize);
                StandardUI.SetHorizonBtn(ref butFillter, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Filter);

                Control[] oField;
                // When FullFinance is "N", the P/L GL code is not marked mandatory, which matches
                // ChkMandatory and ChkValidation. A missing setting is null, which does not equal
                // "N", so it gets full-finance handling.
                if (ConfigurationSettings.AppSettings["FullFinance"] == "N")
                {
                    oField = new Control[] { txtSCode, txtDesc };
                }
                else
                {
                    oField = new Control[] { txtSCode, txtDesc, umePnL };
                }
                StandardUI.SetMandatoryField(ref oField, StandardUI.clrMand);
				StandardUI.SetUGrid(ref ugSaleCode);
                // Clicking a cell selects the whole row, because editing happens in the fields
                // above the grid, not in the grid.
                ugSaleCode.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
                
				oField = new Control[] { groupBox1, groupBox2, groupBox3, groupBox4, groupBox5 };
                StandardUI.SetGBPro(ref oField);

                FinUIUtility.SetUMaskEditGLFormat(ref umePnL);
                FinUIUtility.SetUMaskEditGLFormat(ref umeWIP);

                // Index 0 is "Code", so the filter starts on the code column.
                cmbFillerBy.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                StandardMsgBox.GeneralError(ex.Message, "Load Details");
            }
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

        /// <summary>
        /// Enables the WIP GL editor and its lookup button only while job analysis is checked.
        /// </summary>
        private void AJAChked_Change()
        {
            umeWIP.Enabled = (chkAnyJobAnaliysis.Checked);
            butWGC.Enabled = (chkAnyJobAnaliysis.Checked);
        }

		/// <summary>
		/// Hides the internal columns, sets captions, widths and number or GL formats, then makes
		/// every column ActivateOnly so the grid cannot be edited in place.
		/// </summary>
		private void ugSaleCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
            e.Layout.Bands[0].Columns["branch"].Hidden = true;
            e.Layout.Bands[0].Columns["any_tax"].Hidden = true;
            e.Layout.Bands[0].Columns["sales_category"].Hidden = true;
            e.Layout.Bands[0].Columns["required_ja"].Hidden = true;
            e.Layout.Bands[0].Columns["hidden"].Hidden = true;
            e.Layout.Bands[0].Columns["beenused"].Hidden = true; 
            e.Layout.Bands[0].Columns["code"].Header.Caption = "Code";
            e.Layout.Bands[0].Columns["code"].Width = 80;
            e.Layout.Bands[0].Columns["descr"].Header.Caption = "Description";
            e.Layout.Bands[0].Columns["descr"].Width = 350;

            UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["tax_rate"], "Service Tax", 80);
            UWinGridUtil.SetUColGLFormat(e.Layout.Bands[0].Columns["act_glcode"], "P/L GL Code", 150);
            UWinGridUtil.SetUColGLFormat(e.Layout.Bands[0].Columns["est_glcode"], "WIP GL Code", 150);

            for (int i = 0; i < e.Layout.Bands[0].Columns.Count; i++)
                e.Layout.Bands[0].Columns[i].CellActivation = Activation.ActivateOnly;
		}

        /// <summary>
        /// Opens the chart lookup for the branch and copies the returned code into the P/L field
        /// when the lookup reports a choice.
        /// </summary>
        private void butPGC_Click(object sender, System.EventArgs e)
        {
            if (MasterLookupTb.Chart(Profile.pBranch, ""))
                umePnL.Value = MasterLookupTb.sReturn;
        }

        private void txtWGC_TextChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Same lookup as butPGC_Click, but it fills the WIP GL field.
        /// </summary>
        private void butWGC_Click(object sender, System.EventArgs e)
        {
            if (MasterLookupTb.Chart(Profile.pBranch, ""))
                umeWIP.Value = MasterLookupTb.sReturn;
        }

		/// <summary>
		/// Drops unsaved edits by reloading the active row through edit mode.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		/// <summary>
		/// The order is general confirmation, mandatory fields, then chart validation. saveRec asks
		/// a second, mode-specific question before writing.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!StandardMsgBox.SaveConfirmation())
				return;
			if (!ChkMandatory())
			{
				return;
			}
			if (!ChkValidation())
			{
				return;
			}
			saveRec();
		}

		/// <summary>
		/// Builds or finds the DataRow, copies the editors into it, and pushes the SaleCode table
		/// through its adapter. On failure the row's changes are rolled back.
		/// </summary>
		private void saveRec()
		{
			DataRow DR = null;
			int iCntRow = 0;
			// Single quotes are doubled before being embedded. For example, code O'K becomes
			// code='O''K'.
			string sSql = "Select count(*) From " + MasterTBName.SaleCode 
				+ " Where branch='" + Profile.pBranch.Replace("'", "''") + "' and code='" + txtSCode.Text.Trim().Replace("'", "''") + "'";
			if (lAdd)
			{
				// A false result from ChkPrimary is taken to mean the code already exists for this
				// branch, so the insert is refused.
				if (!sqlFinance.ChkPrimary(sSql))
				{
					StdMsgBox.PrimaryKeyExist("Sales Code");
					return;
				}
				if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to save this record?", "Save Confirmation"))
				{
					return;
				}
				// The new row gets its key columns now but is added to the table only after all
				// fields are set.
				DR = MasterAdapter.ds.Tables[MasterTBName.SaleCode].NewRow();
				DR["branch"] = Profile.pBranch;
                DR["code"] = txtSCode.Text.Trim();
			}
			else
			{
				if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation"))
				{
					return;
				}
				// Edit mode finds the stored row by branch and code in the shared table, not
				// through the grid row.
				DataRow[] foundRow = MasterAdapter.ds.Tables[MasterTBName.SaleCode].Select("branch='" + Profile.pBranch.Replace("'", "''") +
					"' and code='" + txtSCode.Text.Trim().Replace("'", "''") + "'");
				if (foundRow.Length > 0)
					DR = foundRow[0];
			}
			DR["descr"] = txtDesc.Text.Trim();
			DR["any_tax"] = chkSaleTax.Checked;
            // An unchecked tax box stores a rate of 0, whatever value the spinner holds.
            if (chkSaleTax.Checked)
                DR["tax_rate"] = nmupdownSTR.Value;
            else
                DR["tax_rate"] = 0;
            // "1" means direct sales and "0" means non-direct. FllSalesDtl reads back "1" as
            // direct.
            DR["sales_category"] = rbDirect.Checked ? "1" : "0";
            DR["required_ja"] = chkAnyJobAnaliysis.Checked;

            if (umePnL.Value.ToString() == "")
            {
                DR["act_glcode"] = "";
            }
            else
            {
                DR["act_glcode"] = umePnL.Value.ToString();
            }
            // The WIP GL code is kept only when job analysis is required. Otherwise it is stored
            // empty.
            DR["est_glcode"] = (chkAnyJobAnaliysis.Checked ? umeWIP.Value.ToString() : "");
            
			if (lAdd)
				MasterAdapter.ds.Tables[MasterTBName.SaleCode].Rows.Add(DR);
			if (!sqlFinance.UpdateTable(MasterTBName.SaleCode, ref MasterAdapter.adSaleCode, ref MasterAdapter.ds))
			{
				StandardMsgBox.UpdateError(MasterTBName.SaleCode, sqlFinance.GetErrorMsg);
				// For a newly added row, RejectChanges removes it from the table. For an edited
				// row, it restores the values it had before.
				DR.RejectChanges();
				return;
			}
			// AddMode(false) resets the mode label to Edit, so the Saved label is set after it.
			AddMode(false);
            // AddMode(false) resets the label to Edit, so the Saved label is set after it.
            lblMode.Text = StdLblMode.Saved;
			StandardMsgBox.GeneralInformation("Record successfully saved", "Information");
		}

		/// <summary>
		/// Checks the GL codes against the branch chart. Empty codes are skipped. The P/L code is
		/// checked only when FullFinance is not "N". A WIP code is checked whenever one is entered.
		/// </summary>
		private bool ChkValidation()
		{
			if (ConfigurationSettings.AppSettings["FullFinance"] == "N")
			{ 
			}
			else
			{
                if (umePnL.Value.ToString() != "")
				{
                    if (!MasterValidCode.Chart(Profile.pBranch, umePnL.Value.ToString(), ""))
					{
                        StdMsgBox.InvalidCode(umePnL);
						return false;
					}
				}
			}
            if (umeWIP.Value.ToString() != "")
            {
                if (!MasterValidCode.Chart(Profile.pBranch, umeWIP.Value.ToString(), ""))
                {
                    StdMsgBox.InvalidCode(umeWIP);
                    return false;
                }
            }
			return true;
		}

		/// <summary>
		/// Checks in order: code, description, the WIP code when job analysis is ticked, then the
		/// P/L code unless FullFinance is "N". The first failure shows its message and returns
		/// false.
		/// </summary>
		private bool ChkMandatory()
		{
            if (txtSCode.Text.Trim() == "")
                return StandardMsgBox.MandatoryFail(ref txtSCode, "Sales Code");
            else if (txtDesc.Text.Trim() == "")
                return StandardMsgBox.MandatoryFail(ref txtDesc, "Sales Description");
            else if (chkAnyJobAnaliysis.Checked && umeWIP.Value.ToString() == "")
            {
                StandardMsgBox.GeneralError("WIP GL Code is mandatory", "Missing Information");
                return false;
            }
            else
            {
              if (ConfigurationSettings.AppSettings["FullFinance"] == "N")
                {
                }
               else 
                {
                  if (umePnL.Value.ToString() == "")
                  {
                    StandardMsgBox.GeneralError("P/L GL Code is mandatory", "Missing Information");
                    return false;
                   }
                }
	        }
            return true;
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DelRec();
		}

		/// <summary>
		/// Refuses to delete when nothing is active or when InvItm rows still refer to the code.
		/// Otherwise it confirms, deletes the row from the shared table, saves, and moves the
		/// editors to the first remaining row.
		/// </summary>
		private void DelRec()
		{
			int iCnt = 0;
			if (ugSaleCode.Rows.Count == 0)
				return;
			if (ugSaleCode.ActiveRow == null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......", "Invalid Delete Performance");
				return;
            }
			string sCode = ugSaleCode.ActiveRow.Cells["code"].Value.ToString();
            // Counts the InvItm rows whose sales_code equals the selected code. Any count above
            // zero blocks the delete.
            string sSql = "Select count(*) from InvItm where sales_code='" + sCode.Replace("'", "''") + "'";
			if (!sqlFinance.ExecuteScalarNumRec(sSql, ref iCnt))
			{
				StandardMsgBox.GeneralError(sqlFinance.GetErrorMsg.ToString(), "Record Deleted Fail");
			}
			else if (iCnt > 0)
			{
				StandardMsgBox.GeneralError("This sales code is been used can not delete.", "Record Deleted Fail" );
			}
			else 
			{
				if (!StandardMsgBox.DeleteConfirm())
				{
					return;
				}

				DataRow[] foundRows = MasterAdapter.ds.Tables [MasterTBName.SaleCode].Select("code='" + sCode.Replace("'", "''") +"'");
				if (foundRows.Length > 0)
				{
					// Delete only marks the row. UpdateTable then sends the delete through the
					// adapter.
					foundRows[0].Delete();
					if (!sqlFinance.UpdateTable(MasterTBName.SaleCode, ref MasterAdapter.adSaleCode, ref MasterAdapter.ds))
					{
						StandardMsgBox.UpdateError(MasterTBName.SaleCode, sqlFinance.GetErrorMsg);
						return;
					}
				}
				lblMode.Text = StdLblMode.Deleted;
				// After the delete the first row becomes active and is shown. AddMode resets the
				// label to Edit, so Deleted is set again.
				if (ugSaleCode.Rows.Count > 0)
				{
                    ugSaleCode.ActiveRow = ugSaleCode.Rows[0];
                    ugSaleCode.Rows[0].Selected = true;
                    AddMode(false);
                    lblMode.Text = StdLblMode.Deleted;
				}
				else
				{
					// With no rows left, edit mode clears the editors.
					AddMode(false);
				}
			}
		}

		/// <summary>
		/// Refreshes the SalesSql table, then loads RptSalesCode.rpt from Reports\Master under the
		/// application base folder. The user name is wrapped in quotes so the report formula treats
		/// it as a string literal.
		/// </summary>
		private void butPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
                rptTitle = "Sales Code Listing";
				if (!LoadSqlTable())
					return;
				oRpt = new CrystalDecisions.CrystalReports.Engine.ReportDocument();
				string sReportPath = AppDomain.CurrentDomain.BaseDirectory + @"Reports\Master\RptSalesCode.rpt";
				oRpt.Load(sReportPath);
				oRpt.SetDataSource(dsSales.Tables["SalesSql"]);
				oRpt.DataDefinition.FormulaFields["User"].Text = "'" + Profile.pUser + "'";
                MasterRpt.fMdi = this;
                MasterRpt.ShowReport(rptTitle, oRpt, false);
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "CallReport");
			}
		}

		/// <summary>
		/// Queries the code, branch, description and tax columns of the branch into dsSales, then
		/// adds a text column that shows any_tax as "Yes" or "No" for the report.
		/// </summary>
		private bool LoadSqlTable()
		{
			try
			{
                string sSql = "Select code,branch,descr,any_tax,tax_rate from SaleCode "
                     + "Where branch = '" + Profile.pBranch.Replace("'", "''") + "'"; 
			    if (!sqlFinance.OpenTable("SalesSql", sSql, ref dsSales, ref MasterAdapter.adGeneral))
			    {
                    StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "SalesSql");
				    return false;
			    }
			    // The Contains check stops a later print from adding the "tax" column a second
			    // time if the table already has it.
			    if (!dsSales.Tables["SalesSql"].Columns.Contains("tax"))
			    {
				    DataColumn oCol;
				    oCol = new DataColumn("tax", System.Type.GetType("System.String"));
				    dsSales.Tables["SalesSql"].Columns.Add(oCol);
			    }
                foreach (DataRow DR in dsSales.Tables["SalesSql"].Rows)
                {
                    if (ConvertUtil.ConvertObjToBool(DR["any_tax"]))
                        DR["tax"] = "Yes";
                    else
                        DR["tax"] = "No";
                }                 
                return true;
			}
			catch (Exception ex)
			{
                StdMsgBox.GeneralErr(ex.TargetSite.ToString() + "\n" + ex.Source + "\n" 
						+ ex.Message, "Message");
				return false;
			}
		}

        /// <summary>
        /// Copies a grid row into the editors, or clears them for null. The tax checkbox is set
        /// before the rate and the job-analysis checkbox before the WIP code, because each later
        /// line reads the earlier checkbox. Errors are shown, not thrown.
        /// </summary>
        private void  FllSalesDtl(UltraGridRow uRow)
            {
              try
              {
                txtSCode.Text = (uRow == null ? "" : uRow.Cells["code"].Value.ToString()); 
                txtDesc.Text = (uRow == null ? "" : uRow.Cells["descr"].Value.ToString());
                chkSaleTax.Checked = (uRow == null ? false : (bool)uRow.Cells["any_tax"].Value);
                // The rate is read only when the tax box is checked, and that box is false for a
                // null row, so no cell is read then.
                nmupdownSTR.Value = (chkSaleTax.Checked ? Convert.ToDecimal(uRow.Cells["tax_rate"].Value.ToString()) : 0);
                rbDirect.Checked = (uRow == null ? false : uRow.Cells["sales_category"].Value.ToString() == "1");
                chkAnyJobAnaliysis.Checked = (uRow == null ? false : (bool)uRow.Cells["required_ja"].Value);
                umeWIP.Value = (uRow == null ? "" : chkAnyJobAnaliysis.Checked ? uRow.Cells["est_glcode"].Value.ToString() : "");

                umePnL.Value = (uRow == null ? "" : uRow.Cells["act_glcode"].Value.ToString());
              }
              catch (Exception ex)
              {
                  StdMsgBox.GeneralErr(ex.Message, "Load Details");
              }
            }
            
		/// <summary>
		/// On a single left click, finds the grid row under the pointer. Clicks that hit no row,
		/// such as on a header or empty space, return early.
		/// </summary>
		private void ugSaleCode_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				if (e.Clicks == 1) 
				{
					UltraGridRow uRow = null;
					Infragistics.Win.UIElement oUIElement = this.ugSaleCode.DisplayLayout.UIElement.ElementFromPoint
						(new System.Drawing.Point(e.X, e.Y));
					uRow = (Infragistics.Win.UltraWinGrid.UltraGridRow) oUIElement.GetContext
						( typeof( Infragistics.Win.UltraWinGrid.UltraGridRow ) );
					if (uRow == null)
					{
						return;
					}
                    // AddMode(false) fills the editors from the active row, so the clicked row is
                    // filled again afterwards to make sure the editors show the row under the
                    // pointer.
                    AddMode(false);
                    FllSalesDtl(uRow);
				}
			}
		}

		private void txtSCode_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
       {
			e.Handled = !lAdd;
		}

		/// <summary>
		/// Arrow and Tab keys move the active row, so the editors are refilled from it. The mode
		/// and lAdd are left unchanged.
		/// </summary>
		private void ugSaleCode_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right 
                || e.KeyCode == Keys.Down || e.KeyCode == Keys.Tab)
			{
                if (ugSaleCode.ActiveRow == null)
                {
                    return;
                }
                FllSalesDtl(ugSaleCode.ActiveRow);
			}
		}
        
        private void chkAnyJobAnaliysis_CheckedChanged(object sender, System.EventArgs e)
        {
            AJAChked_Change();
        }

        private void chkSaleTax_CheckedChanged(object sender, System.EventArgs e)
        {
            nmupdownSTR.Enabled = chkSaleTax.Checked;
        }

		private void butPrintF_Click(object sender, System.EventArgs e)
		{
			StartPrint();
		}

		private void StartPrint()
		{
		}

        /// <summary>
        /// Shows the chart description of the typed P/L code beside the field on each text change.
        /// </summary>
        private void umePnL_TextChanged(object sender, System.EventArgs e)
        {
            lblPnL.Text = MasterGetDescr.Chart(Profile.pBranch, umePnL.Value.ToString(), ""); 
        }

        private void umeWIP_TextChanged(object sender, System.EventArgs e)
        {
            lblWIP.Text = MasterGetDescr.Chart(Profile.pBranch, umeWIP.Value.ToString(), "");
        }

        /// <summary>
        /// Builds a LIKE filter with wildcards on both sides for the chosen column. For example,
        /// "SV" under Code gives code like '%SV%'. Empty text matches every row, and an index
        /// outside 0 to 3 leaves the filter empty, which shows all rows.
        /// </summary>
        private void butFillter_Click(object sender, System.EventArgs e)
        {
            string sFilter = "";
            string sText = txtFillter.Text.Replace("'", "''");
            if(cmbFillerBy.SelectedIndex == 0)
                sFilter = "code like '%" + sText + "%'";
            else if(cmbFillerBy.SelectedIndex == 1)
                sFilter = "descr like '%" + sText + "%'";
            else if(cmbFillerBy.SelectedIndex == 2)
                sFilter = "act_glcode like '%" + sText + "%'";             
            else if (cmbFillerBy.SelectedIndex == 3)
                sFilter = "est_glcode like '%" + sText + "%'";

            dvFilter.RowFilter = sFilter;
        }
    }
}
