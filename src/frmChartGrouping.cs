/*
 * Maintains one report grouping code for the current branch together with the GL accounts that
 * belong to it; membership is stored on each account row in one of three group columns, chosen by
 * the report type. LoadTable opens the shared ChartGrouping and Chart master tables and queries
 * the group's accounts into the local ChartGroup table shown in the grid. AddMode switches between
 * new and edit mode by reloading that query. SaveRec stamps the group code onto the matching Chart
 * rows, then UpdateAllTb commits both master tables in one transaction. The lAdd flag set by
 * AddMode decides both the query and whether SaveRec inserts or updates.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finLib;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster 
{
	/// <summary>
	/// Form whose header fields hold the grouping code, description and report type, and whose grid
	/// lists the GL accounts of that group.
	/// </summary>
	public class frmChartGrouping : System.Windows.Forms.Form
	{
		string  sTitle, rptTitle ; 
		internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		internal System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.TextBox txtPCode;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Button butAdd;
		private System.Windows.Forms.Button butInsert;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Label lblTotal;
		private System.Windows.Forms.Label lblBGInvTotal;
		private UltraDropDown uDropDownChart;
		private UltraGrid ugItm;
		private System.Windows.Forms.ComboBox rptType;
		private System.Windows.Forms.Label label3;
		private Button butDelete;
		private Button butLookup;
		/// <summary>
		/// True in new mode: LoadTable then fetches only the grid's columns with no rows, and
		/// SaveRec inserts a ChartGrouping row instead of updating one.
		/// </summary>
		bool lAdd = false ;
		/// <summary>
		/// Stays false until LoadTable has finished once, so the combo change raised by SetCbo
		/// during load skips refiltering a dropdown that has no data source yet.
		/// </summary>
		bool lAdd2 = false;
		DataSet dsProd = new DataSet();
		private CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = null;
		/// <summary>
		/// View over the shared Chart master table that feeds the GL code dropdown;
		/// rptType_SelectedIndexChanged narrows it by category.
		/// </summary>
		DataView dvFilter = new DataView();
		/// <summary>
		/// Holds the local ChartGroup table, one row per account in the group, bound to the grid.
		/// </summary>
		System.Data.DataSet ds = new System.Data.DataSet();
		/// <summary>
		/// Category codes with display names for the grid's rptCategory column; LoadTable clears
		/// and refills it on every load.
		/// </summary>
		ValueList objValueList = new ValueList ();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public frmChartGrouping()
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
				if(components != null)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChartGrouping));
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.rptType = new System.Windows.Forms.ComboBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.butAdd = new System.Windows.Forms.Button();
			this.butInsert = new System.Windows.Forms.Button();
			this.butRemove = new System.Windows.Forms.Button();
			this.lblTotal = new System.Windows.Forms.Label();
			this.lblBGInvTotal = new System.Windows.Forms.Label();
			this.uDropDownChart = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ugItm = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butLookup = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uDropDownChart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugItm)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(688, 32);
			this.lblTitle.TabIndex = 0;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.rptType);
			this.groupBox1.Controls.Add(this.txtDesc);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtPCode);
			this.groupBox1.Controls.Add(this.lblMode);
			this.groupBox1.Location = new System.Drawing.Point(8, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(608, 96);
			this.groupBox1.TabIndex = 94;
			this.groupBox1.TabStop = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 23);
			this.label3.TabIndex = 99;
			this.label3.Text = "Report Type";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rptType
			// 
			this.rptType.Location = new System.Drawing.Point(101, 16);
			this.rptType.Name = "rptType";
			this.rptType.Size = new System.Drawing.Size(328, 21);
			this.rptType.TabIndex = 98;
			this.rptType.SelectedIndexChanged += new System.EventHandler(this.rptType_SelectedIndexChanged);
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(101, 64);
			this.txtDesc.MaxLength = 30;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(331, 20);
			this.txtDesc.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 64);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = " Grouping Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(101, 40);
			this.txtPCode.MaxLength = 6;
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(72, 20);
			this.txtPCode.TabIndex = 7;
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
			this.groupBox2.Controls.Add(this.groupBox5);
			this.groupBox2.Location = new System.Drawing.Point(8, 136);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(608, 352);
			this.groupBox2.TabIndex = 95;
			this.groupBox2.TabStop = false;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.groupBox4);
			this.groupBox5.Controls.Add(this.lblTotal);
			this.groupBox5.Controls.Add(this.lblBGInvTotal);
			this.groupBox5.Controls.Add(this.uDropDownChart);
			this.groupBox5.Controls.Add(this.ugItm);
			this.groupBox5.Location = new System.Drawing.Point(8, 8);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(592, 336);
			this.groupBox5.TabIndex = 100;
			this.groupBox5.TabStop = false;
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox4.Controls.Add(this.butAdd);
			this.groupBox4.Controls.Add(this.butInsert);
			this.groupBox4.Controls.Add(this.butRemove);
			this.groupBox4.Location = new System.Drawing.Point(528, 9);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(56, 144);
			this.groupBox4.TabIndex = 22;
			this.groupBox4.TabStop = false;
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(5, 16);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(44, 36);
			this.butAdd.TabIndex = 23;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// butInsert
			// 
			this.butInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butInsert.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butInsert.Image = ((System.Drawing.Image)(resources.GetObject("butInsert.Image")));
			this.butInsert.Location = new System.Drawing.Point(5, 56);
			this.butInsert.Name = "butInsert";
			this.butInsert.Size = new System.Drawing.Size(44, 36);
			this.butInsert.TabIndex = 24;
			this.butInsert.Click += new System.EventHandler(this.butInsert_Click);
			// 
			// butRemove
			// 
			this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(5, 96);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(44, 36);
			this.butRemove.TabIndex = 25;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// lblTotal
			// 
			this.lblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotal.BackColor = System.Drawing.Color.Gold;
			this.lblTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTotal.ForeColor = System.Drawing.Color.Black;
			this.lblTotal.Location = new System.Drawing.Point(408, 312);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(112, 20);
			this.lblTotal.TabIndex = 137;
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblBGInvTotal
			// 
			this.lblBGInvTotal.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.lblBGInvTotal.BackColor = System.Drawing.Color.SteelBlue;
			this.lblBGInvTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblBGInvTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblBGInvTotal.ForeColor = System.Drawing.Color.White;
			this.lblBGInvTotal.Location = new System.Drawing.Point(8, 312);
			this.lblBGInvTotal.Name = "lblBGInvTotal";
			this.lblBGInvTotal.Size = new System.Drawing.Size(496, 20);
			this.lblBGInvTotal.TabIndex = 135;
			this.lblBGInvTotal.Text = "Total";
			this.lblBGInvTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// uDropDownChart
			// 
			this.uDropDownChart.Cursor = System.Windows.Forms.Cursors.Hand;
			this.uDropDownChart.DisplayMember = "";
			this.uDropDownChart.Location = new System.Drawing.Point(8, 16);
			this.uDropDownChart.Name = "uDropDownChart";
			this.uDropDownChart.Size = new System.Drawing.Size(264, 96);
			this.uDropDownChart.TabIndex = 75;
			this.uDropDownChart.Text = "ultraDropDown1";
			this.uDropDownChart.ValueMember = "";
			this.uDropDownChart.Visible = false;
			this.uDropDownChart.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uDropDownChart_InitializeLayout);
			// 
			// ugItm
			// 
			this.ugItm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
			this.ugItm.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugItm.Location = new System.Drawing.Point(8, 8);
			this.ugItm.Name = "ugItm";
			this.ugItm.Size = new System.Drawing.Size(511, 296);
			this.ugItm.TabIndex = 26;
			this.ugItm.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugItm_InitializeLayout);
			this.ugItm.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItm_AfterCellUpdate);
			this.ugItm.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugItm_AfterCellListCloseUp);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.butLookup);
			this.groupBox3.Controls.Add(this.butCancel);
			this.groupBox3.Controls.Add(this.butExit);
			this.groupBox3.Controls.Add(this.butDelete);
			this.groupBox3.Controls.Add(this.butSave);
			this.groupBox3.Controls.Add(this.butNew);
			this.groupBox3.Location = new System.Drawing.Point(623, 39);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(56, 249);
			this.groupBox3.TabIndex = 96;
			this.groupBox3.TabStop = false;
			// 
			// butLookup
			// 
			this.butLookup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLookup.Location = new System.Drawing.Point(6, 128);
			this.butLookup.Name = "butLookup";
			this.butLookup.Size = new System.Drawing.Size(44, 36);
			this.butLookup.TabIndex = 29;
			this.butLookup.Click += new System.EventHandler(this.butLookup_Click);
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(6, 168);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 6;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 208);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 5;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(6, 88);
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
			// butPrint
			// 
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(624, 304);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(44, 36);
			this.butPrint.TabIndex = 3;
			this.butPrint.Visible = false;
			// 
			// frmChartGrouping
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(688, 493);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.butPrint);
			this.Name = "frmChartGrouping";
			this.Load += new System.EventHandler(this.frmChartGrouping_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uDropDownChart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugItm)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Load
		/// <summary>
		/// AddMode(true) already runs LoadTable, which binds the dropdown to the Chart view, so
		/// SetMainGrid can configure the dropdown's code column afterwards; if the later LoadTable
		/// fails, the grid set-up is skipped.
		/// </summary>
		private void frmChartGrouping_Load(object sender, System.EventArgs e) {
			SetUI();
			SetCbo();
			this.Text = "Sales Code Grouping Maintainance";
			sTitle = "     Sales Code Grouping Maintainance";
			lblTitle.Text = sTitle;
			lblUser.Text = "User:  " + Profile.pUser;
			AddMode(true);
			if(!LoadTable()) return;
			SetMainGrid();
		}

		private void SetMainGrid() {
			// Rebinds the grid and makes the dropdown the editor for gl_code, storing and showing
			// the account code; these settings are applied after the dropdown's own layout event,
			// over its caption and width.
			ugItm.DataSource = ds.Tables["ChartGroup"];
			uDropDownChart.DisplayLayout.Bands[0].Columns["code"].Width = 120;
			uDropDownChart.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uDropDownChart.ValueMember = "code";
            uDropDownChart.DisplayMember = "code";
            ugItm.DisplayLayout.Bands[0].Columns["gl_code"].ValueList = uDropDownChart;
            // Raw data mode keeps the stored value free of mask literals while display and
            // clipboard include them, so the cell text seen by ugItm_AfterCellListCloseUp can
            // carry literals, which that handler strips.
            ugItm.DisplayLayout.Bands[0].Columns["gl_code"].MaskInput = FinancialSetting.GLCodeFormat;
            ugItm.DisplayLayout.Bands[0].Columns["gl_code"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            ugItm.DisplayLayout.Bands[0].Columns["gl_code"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            ugItm.DisplayLayout.Bands[0].Columns["gl_code"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;

		}

		

		#endregion
		private void SetCbo() {
			// Selecting index 0 raises rptType_SelectedIndexChanged, which does nothing yet
			// because lAdd2 is still false.
			FinFixArray.SetGLGroupRptTypeCbo(ref rptType);
			rptType.SelectedIndex = 0;
		}

		private void SetUI() {
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);
			StandardUI.SetFrmPro(this);
			// Large buttons get the standard size; the three grid-panel buttons below use the
			// overload without a size.
			StandardUI.SetBtnPro(ref butLookup, ref frmImage.ImgLst32, 13, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butPrint, ref frmImage.ImgLst32, (int)StdBtnImg32.Preview, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butAdd, ref frmImage.ImgLst32,(int)StdBtnImgNo32.butCopyAttachment);
			StandardUI.SetBtnPro(ref butInsert, ref frmImage.ImgLst32,(int)StdBtnImg32.Insert);
			StandardUI.SetBtnPro(ref butRemove, ref frmImage.ImgLst32,(int)StdBtnImgNo32.butRemove);
			Control[]  c = {txtPCode,txtDesc};
			StandardUI.SetUGrid(ref ugItm);
			Control[] cGB = {groupBox1,groupBox2,groupBox3};
			StandardUI.SetGBPro(ref cGB);
		}

		/// <summary>
		/// Returns false after showing a message if either master table or the ChartGroup query
		/// cannot be opened; only a full success sets lAdd2.
		/// </summary>
		private bool LoadTable() {
			bool lSucess = false;
			try {
				if (!MasterOpenTb.ChartGrouping(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return lSucess;
				}
				if (!MasterOpenTb.Chart(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return lSucess;
				}
				// The dropdown reads the shared Chart table through dvFilter, so it shares rows
				// with the table that SaveRec, DelRec and butRemove_Click edit.
				dvFilter.Table = MasterAdapter.ds.Tables[MasterTBName.Chart];
				uDropDownChart.DataSource = dvFilter;

				string strSql = "";
				// Quotes are doubled so a code containing an apostrophe stays inside the SQL
				// literal; for example O'R becomes O''R.
				string sCode = txtPCode.Text.Trim().Replace("'", "''");
                // In new mode TOP 0 returns the column layout with no rows, giving the grid an
                // empty table that butAdd and butInsert can add to. Otherwise each row is one
                // account whose RnE, GL or balance-sheet group column holds the entered code,
                // joined to its ChartGrouping row; a code with no accounts yields no rows.
                if (lAdd) strSql = "SELECT TOP 0 ChartGrouping.code, ChartGrouping.branch, ChartGrouping.descr, ChartGrouping.type, chart.rptCategory, Chart.code AS gl_code, Chart.descr AS gl_descr,  Chart.rptGpSummRnE, Chart.rptGpSummGL,Chart.rptBalanceSheet  FROM ChartGrouping INNER JOIN  Chart ON ChartGrouping.branch = Chart.branch  WHERE (ChartGrouping.code = Chart.rptGpSummRnE) OR (ChartGrouping.code = Chart.rptGpSummGL) OR (ChartGrouping.code = Chart.rptBalanceSheet)";
				else strSql = "SELECT ChartGrouping.code, ChartGrouping.branch, ChartGrouping.descr, ChartGrouping.type, Chart.rptCategory, Chart.code AS gl_code, Chart.descr AS gl_descr,  Chart.rptGpSummRnE, Chart.rptGpSummGL, Chart.rptBalanceSheet FROM ChartGrouping INNER JOIN  Chart ON ChartGrouping.branch = Chart.branch  WHERE (ChartGrouping.code = Chart.rptGpSummRnE and Chart.rptGpSummRnE = '" + sCode + "') OR (ChartGrouping.code = Chart.rptGpSummGL  and Chart.rptGpSummGL = '" + sCode + "') or (ChartGrouping.code = Chart.rptBalanceSheet  and Chart.rptBalanceSheet = '" + sCode + "')";

				MasterAdapter.SetGeneralAdapter();
				if(!sqlFinance.OpenTable("ChartGroup", strSql, ref ds, ref MasterAdapter.adGeneral)) {
					StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg,"ChartGroup");
					return false;
				}
				ugItm.DataSource = ds.Tables["ChartGroup"];
				// The list is cleared first because LoadTable runs on every mode change; the grid
				// column refers to this same instance, so items added after binding still appear.
				objValueList.ValueListItems.Clear();
				objValueList.ValueListItems.Add("OR","Operating Revenue");
				objValueList.ValueListItems.Add("OC","Operating Cost");
				objValueList.ValueListItems.Add("MPE","Marketing and Promotion Expenses");
				objValueList.ValueListItems.Add("OE","Overhead Expenses");
				objValueList.ValueListItems.Add("BCI","Bank Charges and Interest");
				objValueList.ValueListItems.Add("D","Depreciation");
				objValueList.ValueListItems.Add("T","Tax");
				lSucess = true;
				lAdd2 = true;
			} catch(Exception err) {
				// Any exception is reported with its source and the method name, and LoadTable
				// returns false without setting lAdd2.
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message,"LoadTable");
				lSucess = false;
			}
			return lSucess;
		}

		/// <summary>
		/// Builds a five-column string table named chartGroup in ds the first time, and on later
		/// calls only empties the existing one.
		/// </summary>
		private void CreateChartGroupTb() {
			if(!ds.Tables.Contains("chartGroup")) {
				DataTable dt = new DataTable("chartGroup");
				dt.Columns.Add("branch",System.Type.GetType("System.String"));
				dt.Columns.Add("code",System.Type.GetType("System.String"));
				dt.Columns.Add("gl_code",System.Type.GetType("System.String"));
				dt.Columns.Add("descr",System.Type.GetType("System.String"));
				dt.Columns.Add("rptCategory",System.Type.GetType("System.String"));
				ds.Tables.Add(dt);
			} else {
				ds.Tables["chartGroup"].Rows.Clear();
			}
		}

		#region General

		/// <summary>
		/// Both branches reload the grid through LoadTable after setting lAdd, since the query
		/// depends on that flag. In edit mode the active row, or else the first row, supplies the
		/// code, description and type shown above the grid; with no rows uRow stays null and
		/// LoadProdRec clears the fields.
		/// </summary>
		private void AddMode(bool add) {
			UltraGridRow uRow= null;
			if(add) {
				lAdd = true;
				butNew.Enabled = false;
				butDelete.Enabled = false;
				butPrint.Enabled = true;
				txtPCode.BackColor = StandardUI.clrMand;
				txtPCode.ForeColor = StandardUI.clrNon;
				txtPCode.Font = StandardUI.DefKeyFont;
				txtPCode.Enabled = true;
				lblMode.Text = StdLblMode.New;
				txtPCode.Focus();
				// lAdd is already true, so the query ignores the old code in txtPCode;
				// LoadProdRec(null) then blanks the fields.
				LoadTable();
				LoadProdRec(uRow);
			} else {
				lAdd = false;
				// The query filters on the current txtPCode text, so callers such as
				// butLookup_Click set the code before switching to edit mode.
				LoadTable();
				if(ugItm.Rows.Count>0)
				{ 
					if(ugItm.ActiveRow == null ) {
						uRow = ugItm.Rows[0];
						ugItm.Focus();
						ugItm.ActiveRow = uRow;
						ugItm.ActiveRow.Selected = true;  
				}
				else
				{
					uRow = ugItm.ActiveRow;
					ugItm.ActiveRow.Selected = true;  
				}
				}
				txtPCode.Enabled = false;
				txtDesc.Focus();
				lblMode.Text = StdLblMode.Edit;
				LoadProdRec(uRow);
			}
			// These lines run after either branch, so in both modes the buttons end enabled and
			// txtPCode gets the key styling.
			butNew.Enabled = true;
			butDelete.Enabled = true;
			butPrint.Enabled = true;
			txtPCode.BackColor = StandardUI.clrKey;
			txtPCode.ForeColor = StandardUI.clrKeyFr;
			txtPCode.Font = StandardUI.KeyFont;
		}

		/// <summary>
		/// Maps the stored type RnE, GL or BS to combo index 0, 1 or 2; any other value leaves the
		/// combo as it is. A change of index raises rptType_SelectedIndexChanged and so refilters
		/// the dropdown.
		/// </summary>
		private void LoadProdRec(UltraGridRow uRow) {
			txtPCode.Text = (uRow == null)?"":uRow.Cells["code"].Value.ToString();
			txtDesc.Text = (uRow == null)?"":uRow.Cells["descr"].Value.ToString();
			if (uRow == null) rptType.SelectedIndex = 0; else
			{
				if (uRow.Cells["type"].Value.ToString() == "RnE") rptType.SelectedIndex = 0;
				else if (uRow.Cells["type"].Value.ToString() == "GL") rptType.SelectedIndex = 1;
				else if (uRow.Cells["type"].Value.ToString() == "BS") rptType.SelectedIndex = 2;
			}
		}

		#endregion

		#region Manipulation

		private void butNew_Click(object sender, System.EventArgs e) {
			AddMode(true);
		}

		private void butExit_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// The general save confirmation comes before the mandatory check, and SaveRec then asks a
		/// second add or edit question.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e) {
			if(!StandardMsgBox.SaveConfirmation()) return;
			if(!ChkMandatory()) return;
			SaveRec();
		}

		/// <summary>
		/// Code is checked before description; the result of MandatoryFail for the first blank
		/// field is returned.
		/// </summary>
		private bool ChkMandatory() {
			if(txtPCode.Text.Trim() == "") return StandardMsgBox.MandatoryFail(ref txtPCode,"Grouping Code");
			if(txtDesc.Text.Trim() =="") return StandardMsgBox.MandatoryFail(ref txtDesc, "Description");
			return true;
		}

		/// <summary>
		/// Changes the shared master tables in memory first: a ChartGrouping row is inserted in new
		/// mode or updated in edit mode, then each grid row for this code whose account exists
		/// marks that Chart account with the code. Nothing reaches the database until UpdateAllTb
		/// commits both tables; if it fails, the form is not reloaded.
		/// </summary>
		private void SaveRec() {
			bool lSucess = false;
			try {
				DataRow dR=null;
				int iCnt = 0;
                // Key lookup by branch and code; in new mode a false result from ChkPrimary is
                // reported as an existing key and nothing is saved.
                string strSql = "Select count(*) From " + MasterTBName.ChartGrouping + " Where branch='"+Profile.pBranch+"' and code='"+txtPCode.Text.Trim().Replace("'", "''")+"'";
				if (lAdd) {
					if (!sqlFinance.ChkPrimary(strSql)) {
						StdMsgBox.PrimaryKeyExist("Grouping Code");
						return;
					}
					if( System.Windows.Forms.DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to save this record?","Save Confirmation")) {
							return;
					}

					// A new group is added only when the grid has at least one account row; with
					// an empty grid no ChartGrouping row is created.
					if(ds.Tables["ChartGroup"].Rows.Count >0)
					{                   
						dR = MasterAdapter.ds.Tables[MasterTBName.ChartGrouping].NewRow();
						dR["code"] = txtPCode.Text.Trim();
						dR["branch"] = Profile.pBranch;
					    dR["descr"] = txtDesc.Text.Trim();
						dR["type"] = rptType.SelectedValue.ToString();
						MasterAdapter.ds.Tables[MasterTBName.ChartGrouping].Rows.Add(dR);
                    }

				} else {
                    if (System.Windows.Forms.DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation"))
                    {
							return;
					}
                 
						// Only the first match is updated; if none exists in the master table,
						// only the account columns below change.
						DataRow[] dRow = MasterAdapter.ds.Tables[MasterTBName.ChartGrouping].Select("branch='"+Profile.pBranch+"' and code='"+txtPCode.Text.Trim()+"'");
						if (dRow.Length >0) {
							dR = dRow[0];
							dR["descr"] = txtDesc.Text.Trim();
							dR["type"] = rptType.SelectedValue.ToString();
						}
                    
				}

                DataRow DRsave;
                DataRow[] av;
                DataRow[] DRsave1;

                DRsave = null;
                av = null;

                // Collects the grid rows for this branch and code; rows added by butAdd or
                // butInsert carry the code typed at that time.
                DRsave1 = ds.Tables["ChartGroup"].Select("branch='"+Profile.pBranch+"' and code='"+txtPCode.Text.Trim()+"'");
                if (DRsave1.Length > 0)
                {
                    for(int a = 0;a<DRsave1.Length;a++)
                    {
                        DRsave = DRsave1[a] ;
                        av = null;
                        if (DRsave["gl_code"].ToString() == "7003007001")
                            StdMsgBox.GeneralInfo("AA");
                        // Finds the Chart row for the grid row's GL code, and the combo index
                        // picks the column that receives the group code. For example with index 0,
                        // code REV1 and grid accounts 4001 and 4002, both Chart rows get
                        // rptGpSummRnE = REV1 and take rptCategory from the grid; only index 0
                        // copies the category.
                        av = MasterAdapter.ds.Tables[MasterTBName.Chart].Select("code='" + DRsave["gl_code"].ToString() + "' and branch ='"+Profile.pBranch+"'");
                        if (av.Length > 0)
                        {
                            if (rptType.SelectedIndex == 0)
                            {
                                if (DRsave.RowState == DataRowState.Deleted)
                                    av[0]["rptGpSummRnE"] = "";
                                else av[0]["rptGpSummRnE"] = txtPCode.Text.Trim();
                                av[0]["rptCategory"] = DRsave["rptCategory"].ToString();
                            }
                            else if (rptType.SelectedIndex == 1)
                            {
                                if (DRsave.RowState == DataRowState.Deleted)
                                    av[0]["rptGpSummGL"] = "";
                                else av[0]["rptGpSummGL"] = txtPCode.Text.Trim();
                            }
                            else if (rptType.SelectedIndex == 2)
                            {
                                if (DRsave.RowState == DataRowState.Deleted)
                                    av[0]["rptBalanceSheet"] = "";
                                else av[0]["rptBalanceSheet"] = txtPCode.Text.Trim();
                            }
                        }
                    }
                }

                // On success AddMode(lAdd) reloads the grid from the database; after a new group
                // it returns to an empty new form.
                if(!UpdateAllTb()) return ;
				AddMode(lAdd);
				lblMode.Text = StdLblMode.Saved;
                 
				StdMsgBox.SaveSuccess();

			} catch(Exception err) {
				StdMsgBox.GeneralErr(err.Source +"\n"+ err.Message, "SaveRec");
			}
		}

        /// <summary>
        /// Writes Chart before ChartGrouping in one transaction with both adapters enlisted; a
        /// failed update or an exception rolls back both, and the finally block detaches the
        /// transaction from the adapters on every path.
        /// </summary>
        private bool UpdateAllTb() {
            bool lSucess = false;
            
            try 
            {          
                    sqlFinance.BeginTrans();
                    ComSqlUtil.SetTrans(ref MasterAdapter.adChart, sqlFinance.GetTransaction, true, true, true);
                    ComSqlUtil.SetTrans(ref MasterAdapter.adChartGrouping, sqlFinance.GetTransaction, true, true, true);
                    
                    if(!sqlFinance.UpdateTable(MasterTBName.Chart,ref MasterAdapter.adChart, ref MasterAdapter.ds)) {
                        sqlFinance.RollbackTrans();
                        StdMsgBox.UpdateError(MasterTBName.Chart, sqlFinance.GetErrorMsg);
                        return lSucess;
                    }
          
                    if(!sqlFinance.UpdateTable(MasterTBName.ChartGrouping,ref MasterAdapter.adChartGrouping, ref MasterAdapter.ds)) {
                        sqlFinance.RollbackTrans();
                        StdMsgBox.UpdateError(MasterTBName.ChartGrouping, sqlFinance.GetErrorMsg);
                        return lSucess;
                    }
               
                sqlFinance.CommitTrans();
                lSucess = true;
            } catch(Exception err) {
                sqlFinance.RollbackTrans();
                StdMsgBox.GeneralErr(err.Source +"\n"+ err.Message, "UpdateAllTb");
                lSucess = false;
            }
            finally 
            {                     
                ComSqlUtil.FreeTrans(ref MasterAdapter.adChart);
                ComSqlUtil.FreeTrans(ref MasterAdapter.adChartGrouping);
            }           
            return lSucess;
        }


		private void butDelete_Click(object sender, System.EventArgs e) {
			DelRec();
		}

		/// <summary>
		/// Deletes the group named in the active grid row and clears its code from its accounts.
		/// Unlike SaveRec, each update goes straight to the database without a transaction: the
		/// group row first, then the Chart table once per account, stopping at the first failure.
		/// </summary>
		private void DelRec() {
			int iCnt = 0;
			if (ugItm.Rows.Count == 0) return;
			if(ugItm.ActiveRow == null ) {
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......", "Invalid Delete Performance");
				return ;
			}
			string pcode = ugItm.ActiveRow.Cells["code"].Value.ToString();
			string glcode = ugItm.ActiveRow.Cells["gl_code"].Value.ToString() ;
			string type = ugItm.ActiveRow.Cells["type"].Value.ToString();
			string br = ugItm.ActiveRow.Cells["branch"].Value.ToString();
			string selection = "";
			string field = "";

			// The row's stored type picks the Chart column searched below: RnE, GL and BS map to
			// the three group columns.
			if (type == "RnE") field = "rptGpSummRnE";
			else if (type == "GL") field = "rptGpSummGL";
			else if (type == "BS") field = "rptBalanceSheet";


			if( !StandardMsgBox.DeleteConfirm()) {
				return ;
			}
			// Matches on code alone, and only the first match is deleted.
			DataRow[] drDel1 = MasterAdapter.ds.Tables[MasterTBName.ChartGrouping].Select("code='" + pcode + "'");
			if (drDel1.Length>0) {
				drDel1[0].Delete();
				if(!sqlFinance.UpdateTable(MasterTBName.ChartGrouping, ref MasterAdapter.adChartGrouping, ref MasterAdapter.ds)) {
					StandardMsgBox.UpdateError(MasterTBName.ChartGrouping, sqlFinance.GetErrorMsg);
					return ;
				}
			}

			// Every account of the group is located by the group code in the column of the row's
			// type, without branch. Which column is cleared follows the current combo selection
			// rather than the type read from the row above.
			DataRow[] drDel = MasterAdapter.ds.Tables[MasterTBName.Chart].Select(field + "='" + pcode + "'");
			for (int i = 0; i < drDel.Length; i++) {
				if (rptType.SelectedIndex == 0 ) drDel[i]["rptGpSummRnE"] = "";
				else if (rptType.SelectedIndex == 1 ) drDel[i]["rptGpSummGL"] = "";
				else if (rptType.SelectedIndex == 2 ) drDel[i]["rptBalanceSheet"] = "";
				if(!sqlFinance.UpdateTable(MasterTBName.Chart, ref MasterAdapter.adChart, ref MasterAdapter.ds)) {
					StandardMsgBox.UpdateError(MasterTBName.Chart, sqlFinance.GetErrorMsg);
					return ;
				}
			}

			lblMode.Text = StdLblMode.Deleted;

			// The grid has not been reloaded at this point, so the count is that of the rows shown
			// before the delete; both AddMode paths reload it.
			if(ugItm.Rows.Count > 0) { 
				ugItm.ActiveRow = ugItm.Rows[0];
				ugItm.Rows[0].Selected = true;
				AddMode(true);
			}
			else  
				AddMode(false);
		}

		  
		/// <summary>
		/// Loads each product of the branch into dsProd as ProdSql with the description of its GL
		/// account; the left join keeps products whose account is missing, with no account
		/// description.
		/// </summary>
		private bool LoadSqlTable() {
			try {
				string strSql = "Select Product.code AS code,Product.descr AS descr,Product.gl_code AS gl_code,Chart.descr AS gl_descr from Product  LEFT OUTER JOIN Chart ON Product.gl_code = Chart.code AND  Product.branch = Chart.branch  WHERE Product.branch = '"+Profile.pBranch+"'";
				if (!sqlFinance.OpenTable("ProdSql",strSql,ref this.dsProd,ref MasterAdapter.adGeneral)) {
					StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg,"ProdSql");
					return false;
				}
				return true;
			} catch(Exception err) {
				StdMsgBox.GeneralErr(err.TargetSite + "\n" + err.Source + "\n" + err.Message,"Message");
				return false;
			}
		}


		#endregion

		/// <summary>
		/// Returns to edit mode, reloading the grid for the code currently in txtPCode.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e) {
			AddMode(false);
		}

		/// <summary>
		/// Hides the key and group columns so that only the GL code, its description and its report
		/// category (picked from objValueList) are shown.
		/// The mask is applied only when a GL code format is configured.
		/// </summary>
		private void ugItm_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["code"].Hidden = true;
			e.Layout.Bands[0].Columns["type"].Hidden = true;
			e.Layout.Bands[0].Columns["descr"].Hidden = true;
			e.Layout.Bands[0].Columns["rptGpSummRnE"].Hidden = true;
			e.Layout.Bands[0].Columns["rptGpSummGL"].Hidden = true;
			e.Layout.Bands[0].Columns["rptBalanceSheet"].Hidden = true;
			e.Layout.Bands[0].Columns["rptCategory"].ValueList = objValueList;
			e.Layout.Bands[0].Columns["rptCategory"].Header.Caption = "Category";
			e.Layout.Bands[0].Columns["gl_code"].Header.Caption = "GL Code";
			e.Layout.Bands[0].Columns["gl_code"].Width = 80;
			e.Layout.Bands[0].Columns["gl_code"].CellAppearance.TextHAlign = HAlign.Center;
			e.Layout.Bands[0].Columns["gl_descr"].Header.Caption = "Description";
			if (FinancialSetting.GLCodeFormat != "") {
				e.Layout.Bands[0].Columns["gl_code"].MaskInput = FinancialSetting.GLCodeFormat;
				e.Layout.Bands[0].Columns["gl_code"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
				e.Layout.Bands[0].Columns["gl_code"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
				e.Layout.Bands[0].Columns["gl_code"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
			}
		}

        private void ugItm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        private void ugItm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {

        }

		private void ugItm_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
        }

		/// <summary>
		/// The column is recognised by the GL Code caption given in ugItm_InitializeLayout, so
		/// renaming that caption stops this lookup. Dashes are removed from the displayed text
		/// before the lookup, for example 4001-002 becomes 4001002, and the description found is
		/// written to the row's Gl_Descr cell.
		/// </summary>
		private void ugItm_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e) {
			if (e.Cell.Text == "") return;
			string cName = e.Cell.Column.Header.Caption;
			switch (cName) {
				case "GL Code":
					if (uDropDownChart == null) return;
					e.Cell.Row.Cells["Gl_Descr"].Value = MasterGetDescr.Chart(Profile.pBranch,e.Cell.Text.Replace("-",""),"");
					return;
			}
		}

		/// <summary>
		/// Hides every column in every band, then shows only code and description, widening the
		/// dropdown to fit both.
		/// </summary>
		private void uDropDownChart_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e) {
			for (int ix = 0 ; ix < e.Layout.Bands.Count; ix++) {
				for (int iy = 0; iy < e.Layout.Bands[ix].Columns.Count ; iy ++) e.Layout.Bands[ix].Columns[iy].Hidden = true;
			}
			uDropDownChart.Width = 400;
			e.Layout.Bands[0].Columns["code"].Hidden = false;
			e.Layout.Bands[0].Columns["code"].Header.Caption ="GL Code";
			e.Layout.Bands[0].Columns["code"].Width = 100;
			e.Layout.Bands[0].Columns["descr"].Hidden = false;
			e.Layout.Bands[0].Columns["descr"].Header.Caption ="Description";
			e.Layout.Bands[0].Columns["descr"].Width = 300;
            e.Layout.Bands[0].Columns["code"].MaskInput = FinancialSetting.GLCodeFormat;
            e.Layout.Bands[0].Columns["code"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            e.Layout.Bands[0].Columns["code"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            e.Layout.Bands[0].Columns["code"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
		}

		/// <summary>
		/// Appends an empty account row for the current code and description once both are filled
		/// in. The hidden group column for the chosen type gets the marker RnE, GL or BS; SaveRec
		/// does not read these markers and writes the code to Chart by the combo index.
		/// </summary>
		private void butAdd_Click(object sender, System.EventArgs e) {
			if(!ChkMandatory()) return;
			DataRow dR = ds.Tables["ChartGroup"].NewRow();
			dR["branch"] = Profile.pBranch;
			dR["code"] = txtPCode.Text;
			dR["descr"] = txtDesc.Text;			
			dR["gl_code"] = "";
			dR["gl_descr"] = "";
			dR["rptCategory"] = "";
			if (rptType.SelectedIndex == 0 ) dR["rptGpSummRnE"] = "RnE";
			else if (rptType.SelectedIndex == 1 ) dR["rptGpSummGL"] = "GL";
			else if (rptType.SelectedIndex == 2 ) dR["rptBalanceSheet"] = "BS";
			ds.Tables["ChartGroup"].Rows.Add(dR);
		}

		private void butRemove_Click(object sender, System.EventArgs e)
		{
            // Clears the combo-chosen group column on the Chart row for the active row's GL code;
            // the change stays in the shared table until the next Chart update. The grid then
            // deletes its selected rows, which may differ from the active row.
            if (ugItm.ActiveRow == null) return;
            DataRow[] dRow = MasterAdapter.ds.Tables[MasterTBName.Chart].
                Select("code='" + ugItm.ActiveRow.Cells["gl_code"].Value.ToString() + "' and branch ='" + Profile.pBranch + "'");
           
                if (dRow.Length > 0)
                {
                    if (rptType.SelectedIndex == 0)
                    {
                        dRow[0]["rptGpSummRnE"] = "";
                    }
                    else if (rptType.SelectedIndex == 1)
                    {
                        dRow[0]["rptGpSummGL"] = "";
                    }
                    else if (rptType.SelectedIndex == 2)
                    {
                        dRow[0]["rptBalanceSheet"] = "";
                    }
                }

			ugItm.DeleteSelectedRows(true);
		}

		private void butLookup_Click(object sender, System.EventArgs e)
		{
			// Opens the lookup for grouping codes; on a selection its first two values become the
			// code and description, and AddMode(false) loads that group's accounts for editing.
			frmULookupDoc f = new frmULookupDoc("MSTGLGROUP");			
			f.ShowDialog();
			if (!f.bSelected) return;
			txtPCode.Text = f.sSelected[0];
			txtDesc.Text = f.sSelected[1];
			AddMode(false);
		}

		/// <summary>
		/// Types 0 and 1 list all accounts; type 2 limits the dropdown to the six listed category
		/// codes.
		/// </summary>
		private void rptType_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (lAdd2) {
				if (rptType.SelectedIndex == 0 || rptType.SelectedIndex == 1) {
					dvFilter.RowFilter = "";
				}
				else {
					dvFilter.RowFilter = "category = 'CA' OR category = 'NCA' OR category = 'CNR' OR category = 'CL'OR category = 'NCL' OR category = 'AD' ";
				}
				uDropDownChart.DataSource = dvFilter;
			}
		}

		/// <summary>
		/// Same as butAdd_Click but without the mandatory check, so a row can be appended with an
		/// empty code or description; new rows always go to the end of the table.
		/// </summary>
		private void butInsert_Click(object sender, System.EventArgs e)
		{
            DataRow dR = ds.Tables["ChartGroup"].NewRow();
			dR["branch"] = Profile.pBranch;
			dR["code"] = txtPCode.Text;
			dR["descr"] = txtDesc.Text;			
			dR["gl_code"] = "";
			dR["gl_descr"] = "";
			dR["rptCategory"] = "";
			if (rptType.SelectedIndex == 0 ) dR["rptGpSummRnE"] = "RnE";
			else if (rptType.SelectedIndex == 1 ) dR["rptGpSummGL"] = "GL";
			else if (rptType.SelectedIndex == 2 ) dR["rptBalanceSheet"] = "BS";
			ds.Tables["ChartGroup"].Rows.Add(dR);
		}
	}
    
}
