/*
 * Maintains the cost-centre, department and activity code lists that form segments of the GL code
 * format, each stored as one category of rows in a single finance table. On load, SetMask splits
 * the GL code format into segment masks and decides which tabs show. SetUI styles the form and
 * hides tabs, OpenTable fills three tables of the shared MasterAdapter.ds and binds one grid to
 * each, and SetGrid hides helper columns and makes the grids read-only. The active tab drives the
 * editor: SetEntries sets the caption, the code mask and finCategory, and activating a grid row
 * copies its code and description into the editor. Saving looks up the code within the active
 * category, adds a row when none matches or else replaces its description, then writes that table
 * back through the shared adapter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmChartTemplate.
	/// </summary>
	public class frmChartTemplate : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.GroupBox gbxGeneral;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabSetting;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblUser;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TextBox txtDescr;
		private System.Windows.Forms.Label lblDescr;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCost;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugDept;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugAct;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Label lblCapt;
		internal System.Windows.Forms.Label Label1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeCode;
		private System.Windows.Forms.Button butDel;
		internal System.Windows.Forms.Button btnWzd;

		DataSet ds = new DataSet();
		/// <summary>
		/// Set only by SetMask, according to how many segments the GL code format has; SetUI uses
		/// them to show or hide the CS and DP tabs, and the AC tab is never hidden.
		/// </summary>
		bool onCS = false;
		bool onDP = false;
		bool onAC = true;
		bool bAdd = true;

		/// <summary>
		/// Input masks for the code editor, filled by SetMask and read through GetMask; a mask
		/// stays empty when the format has no such segment.
		/// </summary>
		string csMask = "";
		string dpMask = "";
		string acMask = "";
		/// <summary>
		/// Category value of the active tab ("CAC", "CAD" or "CAA"), set by SetEntries;
		/// UpdateFinTable uses it both to find a row and to fill a new one, so it must match the
		/// tab that picks the table.
		/// </summary>
		string finCategory = "";

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmChartTemplate()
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
            Infragistics.Win.UltraWinTabControl.UltraTab CS = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab DP = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab AC = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugCost = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugDept = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ugAct = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbxGeneral = new System.Windows.Forms.GroupBox();
            this.butDel = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butNew = new System.Windows.Forms.Button();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uTabSetting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.umeCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.Label1 = new System.Windows.Forms.Label();
            this.lblCapt = new System.Windows.Forms.Label();
            this.txtDescr = new System.Windows.Forms.TextBox();
            this.lblDescr = new System.Windows.Forms.Label();
            this.btnWzd = new System.Windows.Forms.Button();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCost)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDept)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugAct)).BeginInit();
            this.gbxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabSetting)).BeginInit();
            this.uTabSetting.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.ugCost);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 21);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(609, 313);
            // 
            // ugCost
            // 
            this.ugCost.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugCost.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugCost.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugCost.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugCost.Location = new System.Drawing.Point(8, 8);
            this.ugCost.Name = "ugCost";
            this.ugCost.Size = new System.Drawing.Size(592, 296);
            this.ugCost.TabIndex = 107;
            this.ugCost.AfterRowActivate += new System.EventHandler(this.ugAllGrid_AfterRowActivate);
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.ugDept);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(609, 313);
            // 
            // ugDept
            // 
            this.ugDept.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugDept.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugDept.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugDept.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugDept.Location = new System.Drawing.Point(8, 8);
            this.ugDept.Name = "ugDept";
            this.ugDept.Size = new System.Drawing.Size(592, 296);
            this.ugDept.TabIndex = 132;
            this.ugDept.AfterRowActivate += new System.EventHandler(this.ugAllGrid_AfterRowActivate);
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.ugAct);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(609, 313);
            // 
            // ugAct
            // 
            this.ugAct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugAct.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugAct.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugAct.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugAct.Location = new System.Drawing.Point(8, 8);
            this.ugAct.Name = "ugAct";
            this.ugAct.Size = new System.Drawing.Size(592, 296);
            this.ugAct.TabIndex = 108;
            this.ugAct.AfterRowActivate += new System.EventHandler(this.ugAllGrid_AfterRowActivate);
            // 
            // gbxGeneral
            // 
            this.gbxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxGeneral.Controls.Add(this.butDel);
            this.gbxGeneral.Controls.Add(this.butExit);
            this.gbxGeneral.Controls.Add(this.butSave);
            this.gbxGeneral.Controls.Add(this.butNew);
            this.gbxGeneral.Location = new System.Drawing.Point(630, 40);
            this.gbxGeneral.Name = "gbxGeneral";
            this.gbxGeneral.Size = new System.Drawing.Size(67, 208);
            this.gbxGeneral.TabIndex = 89;
            this.gbxGeneral.TabStop = false;
            // 
            // butDel
            // 
            this.butDel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDel.Location = new System.Drawing.Point(8, 109);
            this.butDel.Name = "butDel";
            this.butDel.Size = new System.Drawing.Size(48, 40);
            this.butDel.TabIndex = 92;
            // 
            // butExit
            // 
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(8, 158);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(48, 40);
            this.butExit.TabIndex = 91;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butSave
            // 
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(8, 61);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(48, 40);
            this.butSave.TabIndex = 90;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butNew
            // 
            this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNew.Location = new System.Drawing.Point(8, 14);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(48, 40);
            this.butNew.TabIndex = 38;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(609, 313);
            // 
            // uTabSetting
            // 
            this.uTabSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabSetting.BackColor = System.Drawing.SystemColors.Control;
            this.uTabSetting.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl5);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl2);
            this.uTabSetting.Controls.Add(this.ultraTabPageControl6);
            this.uTabSetting.Location = new System.Drawing.Point(8, 152);
            this.uTabSetting.Name = "uTabSetting";
            this.uTabSetting.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabSetting.Size = new System.Drawing.Size(613, 336);
            this.uTabSetting.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.VisualStudio;
            this.uTabSetting.SupportThemes = false;
            this.uTabSetting.TabIndex = 88;
            CS.Key = "CS";
            CS.TabPage = this.ultraTabPageControl2;
            CS.Text = "Cost Center";
            DP.Key = "DP";
            DP.TabPage = this.ultraTabPageControl5;
            DP.Text = "Department";
            AC.Key = "AC";
            AC.TabPage = this.ultraTabPageControl6;
            AC.Text = "Activities";
            this.uTabSetting.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            CS,
            DP,
            AC});
            this.uTabSetting.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabSetting_SelectedTabChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(704, 30);
            this.lblTitle.TabIndex = 129;
            this.lblTitle.Text = "   Chart of Accounts Template";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(480, -1);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(208, 30);
            this.lblUser.TabIndex = 130;
            this.lblUser.Text = "User";
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox8.Controls.Add(this.umeCode);
            this.groupBox8.Controls.Add(this.Label1);
            this.groupBox8.Controls.Add(this.lblCapt);
            this.groupBox8.Controls.Add(this.txtDescr);
            this.groupBox8.Controls.Add(this.lblDescr);
            this.groupBox8.Location = new System.Drawing.Point(8, 40);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(616, 104);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            // 
            // umeCode
            // 
            this.umeCode.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.RawText;
            this.umeCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeCode.Location = new System.Drawing.Point(80, 48);
            this.umeCode.Name = "umeCode";
            this.umeCode.Size = new System.Drawing.Size(64, 20);
            this.umeCode.TabIndex = 55;
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(24, 48);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(48, 16);
            this.Label1.TabIndex = 56;
            this.Label1.Text = "Code";
            this.Label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCapt
            // 
            this.lblCapt.BackColor = System.Drawing.SystemColors.ControlDark;
            this.lblCapt.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCapt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblCapt.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.lblCapt.Location = new System.Drawing.Point(3, 16);
            this.lblCapt.Name = "lblCapt";
            this.lblCapt.Size = new System.Drawing.Size(610, 24);
            this.lblCapt.TabIndex = 42;
            this.lblCapt.Text = "COST CENTER";
            this.lblCapt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtDescr
            // 
            this.txtDescr.Location = new System.Drawing.Point(80, 72);
            this.txtDescr.Name = "txtDescr";
            this.txtDescr.Size = new System.Drawing.Size(304, 20);
            this.txtDescr.TabIndex = 6;
            this.txtDescr.Text = "";
            // 
            // lblDescr
            // 
            this.lblDescr.Location = new System.Drawing.Point(8, 72);
            this.lblDescr.Name = "lblDescr";
            this.lblDescr.Size = new System.Drawing.Size(64, 21);
            this.lblDescr.TabIndex = 7;
            this.lblDescr.Text = "Description";
            this.lblDescr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnWzd
            // 
            this.btnWzd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWzd.BackColor = System.Drawing.Color.Red;
            this.btnWzd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnWzd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnWzd.Location = new System.Drawing.Point(640, 264);
            this.btnWzd.Name = "btnWzd";
            this.btnWzd.Size = new System.Drawing.Size(44, 35);
            this.btnWzd.TabIndex = 131;
            this.btnWzd.Click += new System.EventHandler(this.btnWzd_Click);
            // 
            // frmChartTemplate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(704, 494);
            this.Controls.Add(this.btnWzd);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.gbxGeneral);
            this.Controls.Add(this.uTabSetting);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.groupBox8);
            this.Name = "frmChartTemplate";
            this.Text = "Chart of account template";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSetting_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCost)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDept)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugAct)).EndInit();
            this.gbxGeneral.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTabSetting)).EndInit();
            this.uTabSetting.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// SetMask must run before SetUI, because SetUI hides tabs by the flags SetMask sets and
		/// applies the masks. SetGrid must run after OpenTable, because it looks up columns of the
		/// bound tables.
		/// </summary>
		private void frmSetting_Load(object sender, System.EventArgs e)
		{
			try 
			{
				SetMask();
				SetUI();

				// OpenTable has already shown its own message, so the form just closes.
				if (!  OpenTable()) 
				{ 
					//If the tables cannot be opened
					Close();
					return;
				}

				SetGrid();
				LoadRec();
			}
			catch (Exception ex) 
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "FormLoad");
			}
		}




		private void SetUI()
		{
			StandardUI.SetFrmPro(this);

			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);

			StandardUI.SetUGrid(ref ugCost);
			StandardUI.SetUGrid(ref ugDept);
			StandardUI.SetUGrid(ref ugAct);
			
			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, StandardUI.btnNew);  
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, StandardUI.btnSave);  
			StandardUI.SetBtnPro(ref butDel, ref frmImage.ImgLst32, StandardUI.btnDel);  
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, StandardUI.btnExit);  

			// Prepares the editor for whichever tab is active at start.
			SetEntries(uTabSetting.ActiveTab.Key);

			uTabSetting.Tabs["CS"].Visible = onCS;
			uTabSetting.Tabs["DP"].Visible = onDP;
		}

		/// <summary>
		/// The column keys come from OpenTable's select list. Grid cells are not editable; changes
		/// are made only through the code and description boxes.
		/// </summary>
		private void SetGrid()
		{
			// to set NOT to edit category and print order
			ugCost.DisplayLayout.Bands[0].Columns["type"].Hidden = true;
			ugCost.DisplayLayout.Bands[0].Columns["category"].Hidden = true;
			ugCost.DisplayLayout.Bands[0].Columns["print_order"].Hidden = true;
			ugCost.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			ugCost.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			foreach(Infragistics.Win.UltraWinGrid.UltraGridBand band in ugCost.DisplayLayout.Bands)
			{
				foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
					column.CellActivation =  Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			}

			// to set NOT to edit category and print order
			ugDept.DisplayLayout.Bands[0].Columns["type"].Hidden = true;
			ugDept.DisplayLayout.Bands[0].Columns["category"].Hidden = true;
			ugDept.DisplayLayout.Bands[0].Columns["print_order"].Hidden = true;
			ugDept.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			ugDept.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";

			foreach(Infragistics.Win.UltraWinGrid.UltraGridBand band in ugDept.DisplayLayout.Bands)
			{
				foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
					column.CellActivation =  Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			}

			// to set NOT to edit category and print order
			ugAct.DisplayLayout.Bands[0].Columns["type"].Hidden = true;
			ugAct.DisplayLayout.Bands[0].Columns["category"].Hidden = true;
			ugAct.DisplayLayout.Bands[0].Columns["print_order"].Hidden = true;
			ugAct.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			ugAct.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			foreach(Infragistics.Win.UltraWinGrid.UltraGridBand band in ugAct.DisplayLayout.Bands)
			{
				foreach(Infragistics.Win.UltraWinGrid.UltraGridColumn column in band.Columns)
					column.CellActivation =  Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			}
		}




		private void LoadRec()
		{
			try 
			{
			}
			catch (Exception ex) 
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadRec");
			}
		}


		/// <summary>
		/// Opens the two master tables first, then fills one DataTable per category and binds it to
		/// its grid; returns false at the first failure, after showing a message.
		/// </summary>
		private bool OpenTable()
		{
			bool retVal = false;
			try 
			{
				if (! MasterOpenTb.DefValueSetting(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return retVal;
				}

				if (! MasterOpenTb.Chart(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return retVal;
				}
				
				// Open for cost centre
				MasterAdapter.SetFinTableAdapter();
				// All three queries read the same finance table and differ only in Category, so
				// each category lands in its own DataTable of the shared DataSet, sorted by code.
				string strSql = "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table + " where  Category= 'CAC' order by code";
				if (! ceSqlMethod.sqlFinance.OpenTable("CostCentre", strSql, ref MasterAdapter.ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, "CostCentre");
					return retVal;
				}
				ugCost.DataSource = MasterAdapter.ds.Tables["CostCentre"];
				
				// Open for department
				MasterAdapter.SetFinTableAdapter();
				strSql = "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table + " where  Category= 'CAD' order by code";
				if (! ceSqlMethod.sqlFinance.OpenTable("Department", strSql, ref MasterAdapter.ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, "Department");
					return retVal;
				}
				ugDept.DataSource = MasterAdapter.ds.Tables["Department"];

				// Open for Activity
				MasterAdapter.SetFinTableAdapter();
				strSql = "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table + " where  Category= 'CAA' order by code";
				if (! ceSqlMethod.sqlFinance.OpenTable("Activity", strSql, ref MasterAdapter.ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, "Activity");
					return retVal;
				}
				ugAct.DataSource = MasterAdapter.ds.Tables["Activity"];


				retVal = true;
			}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "OpenTable");
			}
			return retVal;
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (SaveRec())
				StdMsgBox.SaveSuccess();	//Save successfully
		}

		/// <summary>
		/// Validates, writes the active tab's table, then accepts changes across the whole DataSet
		/// only after the write succeeded. An exception rejects every pending change in the
		/// DataSet.
		/// </summary>
		private bool SaveRec()
		{
			bool retVal = false;

			try 
			{
				// first mandantory
				if (! chkMandatory())
					return retVal;
                
				// update the table
				if (! UpdateFinTable())
					return retVal;

				// accept all the changes made
				MasterAdapter.ds.AcceptChanges();

				retVal = true;
			}
			catch (Exception ex) 
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRec");
				MasterAdapter.ds.RejectChanges();
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Returns false if the database write fails or an exception occurs; on a write failure
		/// only the active table's pending changes are rejected.
		/// </summary>
		private bool UpdateFinTable()
		{
			DataRow dataRow = null;
			bool retVal = true;

			try 
			{

				// first decide which table to update
				string tableName = "";
				// The table follows the same tab key that SetEntries used to set finCategory, so
				// table and category agree.
				switch(this.uTabSetting.ActiveTab.Key)
				{
					case "CS":
						tableName = "CostCentre";
						break;
					case "DP":
						tableName = "Department";
						break;
					case "AC":
						tableName = "Activity";
						break;
				}

				// find the record
				bool bAdd = false;
				// For example, on the DP tab with code "12 " typed, the criteria become category
				// ='CAD' and code = '12'.
				string criteria = "category ='" + finCategory + "' and code = '" + umeCode.Value.ToString().Trim() + "'";
				if (! DataUtil.FindRec(ref dataRow, MasterAdapter.ds, tableName, criteria) || dataRow == null)
				{
					// if add new then assign a record
					dataRow = MasterAdapter.ds.Tables[tableName].NewRow();
					bAdd = true;
					dataRow["category"] = finCategory;
					dataRow["code"] = umeCode.Value.ToString();
				}
				// Set for both new and found rows, so saving an existing code replaces its
				// description.
				dataRow["descr"] = this.txtDescr.Text;  // description
				if (bAdd)
					MasterAdapter.ds.Tables[tableName].Rows.Add(dataRow);

				// update table
				if (! ceSqlMethod.sqlFinance.UpdateTable(tableName	, ref MasterAdapter.adFinTable, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(tableName, ceSqlMethod.sqlFinance.GetErrorMsg);
					// Discards the failed row so that the grid matches the database again.
					MasterAdapter.ds.Tables[tableName].RejectChanges();
					retVal = false;
				}

			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Update Template");
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Checks the code before the description, so only one message is shown per save attempt.
		/// </summary>
		private bool chkMandatory()
		{
			if(umeCode.Value.ToString().Trim() == "")
			{
				StdMsgBox.GeneralInfo("Cannot have a blank code");
				return false;
			}
			else if(this.txtDescr.Text.Trim() == "")
			{
				StdMsgBox.GeneralInfo("Cannot have a blank description");
				return false;
			}
			else
				return true;
		}

		private void uTabSetting_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
		{
			SetEntries(uTabSetting.ActiveTab.Key);
		}

		/// <summary>
		/// The mask is set before the value is cleared, so the editor starts empty under the new
		/// mask.
		/// </summary>
		private void SetCostCenter()
		{
			this.lblCapt.Text = "COST CENTER";
			this.umeCode.InputMask = GetMask("CS");
			this.umeCode.Value = "";
			finCategory = "CAC";
		}

		private void SetDepartment()
		{
			this.lblCapt.Text = "DEPARTMENT";
			this.umeCode.InputMask = GetMask("DP");
			this.umeCode.Value = "";
			finCategory = "CAD";
		}

		/// <summary>
		/// Unlike the other two setters, this one does not clear the code; SetEntries clears both
		/// boxes after any of them runs.
		/// </summary>
		private void SetActivities()
		{
			this.lblCapt.Text = "ACTIVITIES";
			this.umeCode.InputMask = GetMask("AC");
			finCategory = "CAA";
		}

		/// <summary>
		/// Walks the GL code format from right to left, splitting on '-'. The rightmost segment
		/// becomes the activity mask, the next the department mask, and a third the cost-centre
		/// mask. For "99-999-9999": the dash at index 6 yields acMask "9999", the dash at index 2
		/// yields dpMask "999", and after the loop i is 2, so csMask becomes "99" and onCS turns
		/// true. With no dash the whole format becomes acMask.
		/// </summary>
		void SetMask()
		{
			int i=0;
			char[] chrAry = FinancialSetting.GLCodeFormat.Trim().ToCharArray();
			
			int iLen = 0;
			int pLen = 0;

			for(int k = chrAry.Length-1; k >= 0; k--)
			{
				// pLen is the start of the segment just passed (the index after this dash) and
				// iLen is its length.
				if(chrAry.GetValue(k).ToString() == "-")
				{
					if(i==0)
					{
						onAC = true;
						acMask = FinancialSetting.GLCodeFormat.Substring(pLen, iLen);
					}
				
					if(i==1)
					{
						onDP = true;
						dpMask = FinancialSetting.GLCodeFormat.Substring(pLen, iLen);
					}

					// -1, so that the increment below brings the count to 0 and the dash itself is
					// not counted in the next segment.
					iLen = -1;
					i++;
				}

				pLen = k;
				iLen++;
			}

			// After the loop, the leftmost segment is still pending; the number of dashes seen
			// decides which mask it becomes.
			if(i==0)
			{
				onAC = true;
				acMask = FinancialSetting.GLCodeFormat.Substring(pLen, iLen);
			}

			if(i==1)
			{
				onDP = true;
				dpMask = FinancialSetting.GLCodeFormat.Substring(pLen, iLen);
			}

			if(i==2)
			{
				onCS = true;
				csMask = FinancialSetting.GLCodeFormat.Substring(pLen, iLen);
			}
		}

		/// <summary>
		/// Any key other than CS, DP or AC gives an empty mask.
		/// </summary>
		string GetMask(string type)
		{
			string strRetVal = "";
			switch(type)
			{
				case "CS":
					strRetVal = csMask;
					break;

				case "DP":
					strRetVal = dpMask;
					break;

				case "AC":
					strRetVal = acMask;
					break;

			}
			return strRetVal;
		}


		/// <summary>
		/// Also clears both boxes, so switching tabs never carries a code from one category into
		/// another.
		/// </summary>
		void SetEntries(string type)
		{
			switch(type)
			{
				case "CS":
					SetCostCenter();
					break;

				case "DP":
					SetDepartment();
					break;
				
				case "AC":
					SetActivities();
					break;
			}
			umeCode.Value = "";
			txtDescr.Text = "";
		}

		/// <summary>
		/// Reads the active row of the grid that belongs to the given tab key.
		/// </summary>
		void SetValue(string type)
		{
			switch(type)
			{
				case "CS":
					umeCode.Value = ugCost.ActiveRow.Cells["code"].Value.ToString();
					txtDescr.Text = ugCost.ActiveRow.Cells["descr"].Value.ToString();
					break;

				case "DP":
					umeCode.Value = ugDept.ActiveRow.Cells["code"].Value.ToString();
					txtDescr.Text = ugDept.ActiveRow.Cells["descr"].Value.ToString();
					break;
				
				case "AC":
					umeCode.Value = ugAct.ActiveRow.Cells["code"].Value.ToString();
					txtDescr.Text = ugAct.ActiveRow.Cells["descr"].Value.ToString();
					break;
			}
		}

		/// <summary>
		/// Shared by all three grids; it uses the active tab's key, not the sender, to pick the
		/// grid.
		/// </summary>
		private void ugAllGrid_AfterRowActivate(object sender, System.EventArgs e)
		{
			SetValue(uTabSetting.ActiveTab.Key);
		}

		/// <summary>
		/// Only clears the editor; a later save adds a new row unless the typed code already exists
		/// in the active category.
		/// </summary>
		private void butNew_Click(object sender, System.EventArgs e)
		{
			umeCode.Value = "";
			txtDescr.Text = "";

			umeCode.Focus();
		}

		/// <summary>
		/// Opens the chart generation wizard through UIUtility.OpenSingleForm, passing this form.
		/// </summary>
		private void btnWzd_Click(object sender, System.EventArgs e)
		{
			frmChartGenWzd fChartGenWzd = new frmChartGenWzd();

			Form fm = fChartGenWzd;
			UIUtility.OpenSingleForm(ref fm, this, true);
		}


	}
}
