/*
 * Maintains a branch's financial years and the periods within each year. On load it fills the year
 * list (today's year ±10) and the period-count list (12 or 13), applies the standard look, and
 * loads the Financial, Period and UnclosedAudit tables for the user's branch into the shared
 * MasterAdapter.ds. It then starts in add mode. Periods are edited in a local table bound to
 * ultraGrid1: LoadGrid fills it from stored rows for the code in txtCode, CreatePeriod generates
 * rows from dtpFrom, and ultraGrid1_CellChange ripples any date edit through the other rows and
 * the pickers. Saving and deleting copy the rows back into MasterAdapter.ds and write the three
 * tables in turn through sqlFinance. The lAdd flag switches add and edit behaviour, and
 * DirectAffect stops date changes from rebuilding the grid while a grid edit is running.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finMasterLib;


namespace ra.ce.fin.finMaster
{
	public class frmFinancialPeriod : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		//	Logic Control
		private bool DirectAffect = true;

		internal System.Windows.Forms.GroupBox groupBox2;
		internal System.Windows.Forms.Button butNew;
		internal System.Windows.Forms.Button butCancel;
		internal System.Windows.Forms.Button butExit;
		internal System.Windows.Forms.Button butDelete;
		internal System.Windows.Forms.Button butSave;

		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butCode;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCodeDesc;
		private System.Windows.Forms.TextBox txtCode;
		/// <summary>
		/// Hidden four-character box whose key presses go through NumericKeyPress; the year
		/// actually saved comes from cboYear.
		/// </summary>
		private System.Windows.Forms.TextBox txtYear;
		private System.Windows.Forms.ComboBox cboPeriod;
		internal System.Windows.Forms.Button butPeriod;
		private System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblMode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.DateTimePicker dtpTo;
		private System.Windows.Forms.DateTimePicker dtpFrom;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.ComboBox cboYear;
		private System.Windows.Forms.ImageList imgLst36x28;
		private System.ComponentModel.IContainer components;

		public frmFinancialPeriod()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing )
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires the handlers: the five buttons in groupBox2, the lookup and
		/// period buttons, txtCode and both combos, dtpFrom's ValueChanged, the grid's
		/// InitializeLayout and CellChange, and the form's Load, Closed and Enter events.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFinancialPeriod));
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butNew = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cboYear = new System.Windows.Forms.ComboBox();
			this.cboPeriod = new System.Windows.Forms.ComboBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.butPeriod = new System.Windows.Forms.Button();
			this.txtYear = new System.Windows.Forms.TextBox();
			this.butCode = new System.Windows.Forms.Button();
			this.txtCodeDesc = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.dtpTo = new System.Windows.Forms.DateTimePicker();
			this.dtpFrom = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.imgLst36x28 = new System.Windows.Forms.ImageList(this.components);
			this.groupBox2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butNew,
																					this.butCancel,
																					this.butExit,
																					this.butDelete,
																					this.butSave});
			this.groupBox2.Location = new System.Drawing.Point(496, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(63, 224);
			this.groupBox2.TabIndex = 79;
			this.groupBox2.TabStop = false;
			// 
			// butNew
			// 
			this.butNew.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(9, 15);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 9;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butCancel
			// 
			this.butCancel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(9, 138);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 35);
			this.butCancel.TabIndex = 13;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(9, 179);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 35);
			this.butExit.TabIndex = 14;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(9, 95);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 38);
			this.butDelete.TabIndex = 12;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butSave
			// 
			this.butSave.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(9, 55);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 11;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cboYear,
																					this.cboPeriod,
																					this.lblMode,
																					this.butPeriod,
																					this.txtYear,
																					this.butCode,
																					this.txtCodeDesc,
																					this.txtCode,
																					this.label4,
																					this.label3,
																					this.label1,
																					this.groupBox3});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(480, 112);
			this.groupBox1.TabIndex = 77;
			this.groupBox1.TabStop = false;
			// 
			// cboYear
			// 
			this.cboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboYear.Location = new System.Drawing.Point(48, 40);
			this.cboYear.MaxLength = 4;
			this.cboYear.Name = "cboYear";
			this.cboYear.Size = new System.Drawing.Size(104, 21);
			this.cboYear.TabIndex = 90;
			this.cboYear.SelectedIndexChanged += new System.EventHandler(this.cboYear_SelectedIndexChanged);
			// 
			// cboPeriod
			// 
			this.cboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPeriod.Location = new System.Drawing.Point(296, 38);
			this.cboPeriod.Name = "cboPeriod";
			this.cboPeriod.Size = new System.Drawing.Size(96, 21);
			this.cboPeriod.TabIndex = 8;
			this.cboPeriod.TextChanged += new System.EventHandler(this.cboPeriod_TextChanged);
			this.cboPeriod.SelectedIndexChanged += new System.EventHandler(this.cboPeriod_SelectedIndexChanged);
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMode.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.Location = new System.Drawing.Point(408, 16);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(56, 17);
			this.lblMode.TabIndex = 88;
			// 
			// butPeriod
			// 
			this.butPeriod.Cursor = System.Windows.Forms.Cursors.Hand;
			this.butPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPeriod.Location = new System.Drawing.Point(400, 64);
			this.butPeriod.Name = "butPeriod";
			this.butPeriod.Size = new System.Drawing.Size(44, 38);
			this.butPeriod.TabIndex = 11;
			this.butPeriod.Click += new System.EventHandler(this.butPeriod_Click);
			// 
			// txtYear
			// 
			this.txtYear.Location = new System.Drawing.Point(456, 40);
			this.txtYear.MaxLength = 4;
			this.txtYear.Name = "txtYear";
			this.txtYear.Size = new System.Drawing.Size(8, 20);
			this.txtYear.TabIndex = 5;
			this.txtYear.Text = "";
			this.txtYear.Visible = false;
			this.txtYear.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NumericKeyPress);
			// 
			// butCode
			// 
			this.butCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCode.Location = new System.Drawing.Point(131, 14);
			this.butCode.Name = "butCode";
			this.butCode.Size = new System.Drawing.Size(20, 20);
			this.butCode.TabIndex = 2;
			this.butCode.Click += new System.EventHandler(this.butCode_Click);
			// 
			// txtCodeDesc
			// 
			this.txtCodeDesc.Location = new System.Drawing.Point(154, 14);
			this.txtCodeDesc.MaxLength = 35;
			this.txtCodeDesc.Name = "txtCodeDesc";
			this.txtCodeDesc.Size = new System.Drawing.Size(236, 20);
			this.txtCodeDesc.TabIndex = 3;
			this.txtCodeDesc.Text = "";
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(48, 14);
			this.txtCode.MaxLength = 6;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(80, 20);
			this.txtCode.TabIndex = 1;
			this.txtCode.Text = "";
			this.txtCode.TextChanged += new System.EventHandler(this.txtCode_TextChanged);
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(6, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(34, 12);
			this.label4.TabIndex = 3;
			this.label4.Text = "Year";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(224, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(74, 12);
			this.label3.TabIndex = 2;
			this.label3.Text = "No Of Period";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(6, 18);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.dtpTo,
																					this.dtpFrom,
																					this.label6,
																					this.label5});
			this.groupBox3.Location = new System.Drawing.Point(8, 64);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(384, 40);
			this.groupBox3.TabIndex = 89;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Period";
			// 
			// dtpTo
			// 
			this.dtpTo.CustomFormat = "";
			this.dtpTo.Location = new System.Drawing.Point(256, 13);
			this.dtpTo.Name = "dtpTo";
			this.dtpTo.Size = new System.Drawing.Size(96, 20);
			this.dtpTo.TabIndex = 99;
			this.dtpTo.Value = new System.DateTime(2002, 7, 6, 0, 0, 0, 0);
			// 
			// dtpFrom
			// 
			this.dtpFrom.CustomFormat = "";
			this.dtpFrom.Location = new System.Drawing.Point(104, 13);
			this.dtpFrom.Name = "dtpFrom";
			this.dtpFrom.Size = new System.Drawing.Size(96, 20);
			this.dtpFrom.TabIndex = 98;
			this.dtpFrom.Value = new System.DateTime(2002, 7, 6, 0, 0, 0, 0);
			this.dtpFrom.ValueChanged += new System.EventHandler(this.dtpFrom_ValueChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(232, 17);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(32, 12);
			this.label6.TabIndex = 97;
			this.label6.Text = "To";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(56, 17);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(34, 12);
			this.label5.TabIndex = 96;
			this.label5.Text = "From";
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.lblUser.Location = new System.Drawing.Point(392, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(160, 28);
			this.lblUser.TabIndex = 85;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(568, 28);
			this.lblTitle.TabIndex = 84;
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.ultraGrid1.Location = new System.Drawing.Point(8, 152);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(480, 320);
			this.ultraGrid1.TabIndex = 86;
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid1_CellChange);
			// 
			// imgLst36x28
			// 
			this.imgLst36x28.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
			this.imgLst36x28.ImageSize = new System.Drawing.Size(36, 28);
			this.imgLst36x28.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgLst36x28.ImageStream")));
			this.imgLst36x28.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// frmFinancialPeriod
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(568, 480);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.ultraGrid1,
																		  this.lblUser,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblTitle});
			this.Name = "frmFinancialPeriod";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmFinancialPeriod_Load);
			this.Closed += new System.EventHandler(this.frmFinancialPeriod_Closed);
			this.Enter += new System.EventHandler(this.frmFinancialPeriod_Enter);
			this.groupBox2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the financial-code lookup and, on a true result, switches to edit mode before
		/// writing the chosen code into txtCode. The order matters: txtCode_TextChanged only loads
		/// a record while lAdd is false, so setting the text first in add mode would leave the
		/// header fields and grid empty.
		/// </summary>
		private void butCode_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Financial()) 
			{
				AddMode(false);
				txtCode.Text = MasterLookupTb.sReturn;
			}
		}

		# region "Load Table & UI"

		/// <summary>
		/// Name of the single table in localds that backs ultraGrid1.
		/// </summary>
		string Period = "Period" ;
		/// <summary>
		/// Allowed period counts, held as strings. Index 0, "12", is treated as calendar months and
		/// the other choice as 28-day blocks by CalcDtpToValue, CreatePeriod and
		/// ultraGrid1_CellChange.
		/// </summary>
		string[] Periods = new string[] {"12", "13"} ;
		/// <summary>
		/// Working copy of one code's periods, kept apart from MasterAdapter.ds so grid edits reach
		/// the shared Period table only when butSave_Click copies them across.
		/// </summary>
		System.Data.DataSet localds = new DataSet();

		/// <summary>
		/// Fills both combos, styles the form and shows the user, then loads the three shared
		/// tables. If any load fails, it stops after the error message, before the grid is bound or
		/// a mode is set. Otherwise the grid is built once, and AddMode(true) leaves the form ready
		/// for a new code with an empty grid.
		/// </summary>
		private void frmFinancialPeriod_Load(object sender, System.EventArgs e)
		{
			try 
			{

				LoadCboYear();
				LoadCboPeriod() ;
				SetUI() ;

				this.Text = "Financial Period Maintainance";
				lblUser.Text = "User: " + Profile.pUserName ;
				lblTitle.Text = "   Financial Period" ;
				if (!LoadTable()) return ;

				LoadGrid() ;

				AddMode(true) ;
			}
			catch(Exception ex) 
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Message") ;
			}
		}

		/// <summary>
		/// Rebuilds the grid's source from scratch. The first call defines the eight columns; later
		/// calls keep that schema but drop every row, so unsaved generated or edited periods are
		/// lost. In add mode the table stays empty. In edit mode it receives each shared Period row
		/// whose f_code equals the trimmed txtCode, in stored order (LoadTable sorts by code and
		/// period).
		/// </summary>
		private void LoadGrid() 
		{
			if (! localds.Tables.Contains(Period) ) 
			{
				localds.Tables.Add(Period) ;
				localds.Tables[Period].Columns.Add("f_code", System.Type.GetType("System.String")) ;
				localds.Tables[Period].Columns.Add("period", System.Type.GetType("System.Int16")) ;
				localds.Tables[Period].Columns.Add("std_date", System.Type.GetType("System.DateTime")) ;
				localds.Tables[Period].Columns.Add("end_date", System.Type.GetType("System.DateTime")) ;
				localds.Tables[Period].Columns.Add("closed_GL", System.Type.GetType("System.Boolean")) ;
				localds.Tables[Period].Columns.Add("open/close", System.Type.GetType("System.String")) ;
				localds.Tables[Period].Columns.Add("closed_GL_Ref", System.Type.GetType("System.Boolean")) ;
				localds.Tables[Period].Columns.Add("branch", System.Type.GetType("System.String")) ;
			}
			else localds.Tables[Period].Rows.Clear() ;

			if (!lAdd) 
			{
				DataRow[] dsr = MasterAdapter.ds.Tables[MasterTBName.Period].Select("f_code='" + SqlText(txtCode.Text.Trim()) + "'") ;
				foreach(DataRow dr in dsr) 
				{
					DataRow drLocal = localds.Tables[Period].NewRow() ;
					drLocal["f_code"] = dr["f_code"] ;
					drLocal["period"] = dr["period"] ;
					drLocal["std_date"] = dr["std_date"] ;
					drLocal["end_date"] = dr["end_date"] ;
					drLocal["closed_GL"] = dr["closed_GL"] ;
					// Open/Close text mirrors the stored flag. closed_GL_Ref keeps the flag as
					// loaded, so butSave_Click can find periods the user reopened (now false,
					// loaded true).
					drLocal["open/close"] = (drLocal["closed_GL"].Equals(true) ? "Close":"Open");
					drLocal["closed_GL_Ref"] = dr["closed_GL"] ;
					drLocal["branch"] = dr["branch"] ;
					localds.Tables[Period].Rows.Add(drLocal);
				}
			}

			ultraGrid1.DataSource = localds.Tables[Period] ;
			ultraGrid1.DataBind() ;
		}

		/// <summary>
		/// Lists integer years in ascending order: ten before today's year, the year itself, and
		/// ten after, 21 entries. For a current year Y the list runs Y-10 to Y+10. Items are boxed
		/// ints, so cboYear.Text and GetComboIndex work on their text.
		/// </summary>
		private void LoadCboYear()
		{
			if (cboYear.Items.Count > 0) 
				cboYear.Items.Clear();

			int intMinus = 10;
			int intPlus = 10;
			int iYear = System.DateTime.Today.Year;
			for(int i = intMinus; i > 0; i--) 
				cboYear.Items.Add(iYear - i);
			for(int i = 0; i <= intPlus; i++) 
				cboYear.Items.Add(iYear + i);
			
		}
		/// <summary>
		/// Items are the strings from Periods, which is what ChkValidation's
		/// Items.Contains(cboPeriod.Text) compares against.
		/// </summary>
		private void LoadCboPeriod() 
		{
			if (cboPeriod.Items.Count > 0) 
				cboPeriod.Items.Clear();

			foreach( string s in Periods)
				cboPeriod.Items.Add(s);
		}

		/// <summary>
		/// Loads Financial, Period and UnclosedAudit into the shared MasterAdapter.ds, each after
		/// its adapter is prepared, so later UpdateTable calls write changes back through the same
		/// adapters. It stops at the first failure, shows the error and returns false; tables
		/// already loaded stay loaded.
		/// </summary>
		private bool LoadTable() 
		{
			MasterAdapter.SetFinancialYearAdapter();

			string sSql = "Select * from " + MasterTBName.Financial + " WHERE Branch = '" + SqlText(Profile.pBranch) + "'" ;
			if (!sqlFinance.OpenTable(MasterTBName.Financial, sSql, ref MasterAdapter.ds, ref MasterAdapter.adFinancialYear)) 
			{
				StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.Financial) ;
				return false ;
			}

			MasterAdapter.SetPeriodAdapter();

			sSql = "Select * from " + MasterTBName.Period + " WHERE Branch = '" + SqlText(Profile.pBranch) + "' order by f_code,period" ;
			if (!sqlFinance.OpenTable(MasterTBName.Period, sSql, ref MasterAdapter.ds, ref MasterAdapter.adPeriod)) 
			{
				StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.Period) ;
				return false ;
			}

			MasterAdapter.SetUnclosedAudit();

			// Unlike the two tables above, the audit table is read for all branches.
			sSql = "Select * from " + MasterTBName.UnclosedAudit ;
			if (!sqlFinance.OpenTable(MasterTBName.UnclosedAudit, sSql, ref MasterAdapter.ds, ref MasterAdapter.adUnclosedAudit)) 
			{
				StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, MasterTBName.UnclosedAudit) ;
				return false ;
			}

			return true ;
		}

		private void SetUI() 
		{
			StandardUI.SetFrmPro(this) ;

			StandardUI.SetLblUsrPro(ref lblTitle) ;
			StandardUI.SetLblUsrPro(ref lblUser) ;

			StandardUI.SetLblModePro(ref lblMode) ;

			StandardUI.SetBtnPro(ref butPeriod, ref imgLst36x28, 0, StandardUI.LargeBtnSize) ;

			StandardUI.SetBtnPro(ref butCode, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch, StandardUI.SmallBtnSize) ;

			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New, StandardUI.LargeBtnSize) ;
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize) ;
			StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete, StandardUI.LargeBtnSize) ;
			StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel, StandardUI.LargeBtnSize) ;
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize) ;

			Control[] objGBArr = null ;
			objGBArr = new Control[3] {groupBox1,groupBox2,groupBox3} ;
			StandardUI.SetGBPro(ref objGBArr) ;

			// These four inputs get the mandatory colour; ChkMandatory enforces the same four in
			// the same order.
			objGBArr = new Control[4] {txtCode, txtCodeDesc, cboPeriod, cboYear} ;
			StandardUI.SetMandatoryField(ref objGBArr, StandardUI.clrMand) ;
	        			
			DateTimePicker[] objDTP = new DateTimePicker[2] {dtpFrom, dtpTo} ;
			StandardUI.SetDtpPro(ref objDTP) ;

			StandardUI.SetUGrid(ref ultraGrid1) ;

			// Added here and removed again in frmFinancialPeriod_Closed.
			this.cboYear.KeyPress += new KeyPressEventHandler(UIUtility.NumericKeyPress);
		}

		# endregion "Load Table & UI"

		#region "Add Mode"

		/// <summary>
		/// True while a new code is being entered. It decides whether LoadGrid fills from stored
		/// data, whether txtCode_TextChanged reacts, whether ChkValidation runs its checks, and
		/// whether butSave_Click inserts or updates.
		/// </summary>
		private bool lAdd = false;
		/// <summary>
		/// Add mode enables the description, year, period count, start date and generate button,
		/// and disables New and Delete; edit mode does the reverse. dtpTo stays disabled in both,
		/// since its value is always derived. The method ends with LoadGrid so the grid matches the
		/// mode: empty for add, the stored periods of txtCode for edit.
		/// </summary>
		private void AddMode(bool add)
		{
			this.butNew.Enabled = !add ;
			this.butDelete.Enabled = !add ;
			this.butPeriod.Visible = add ;

			this.txtCodeDesc.Enabled = add ;
			this.cboYear.Enabled = add ;
			this.cboPeriod.Enabled = add ;
			dtpFrom.Enabled = add ;
			dtpTo.Enabled = false ;

			txtCode.Focus() ;

			Control obj = txtCode;

			if (add)
			{
				// lAdd is set before txtCode is cleared, so the resulting TextChanged event is
				// ignored rather than looking up an empty code. Clearing the combo selections also
				// fires their SelectedIndexChanged, which reloads the grid.
				lAdd = true;
				this.txtCode.Text = "";
				this.txtCodeDesc.Text = "";
				this.cboYear.SelectedIndex = -1 ;
				this.cboPeriod.SelectedIndex = -1 ;
				StandardUI.SetKeyActive(ref obj);
				lblMode.Text = StdLblMode.New ;
				txtCode.Focus() ;
			}
			else
			{
				lAdd = false;
				StandardUI.SetKeyDeactive(ref obj);
				lblMode.Text = StdLblMode.Edit ;
			}

			LoadGrid() ;
		}

		private void SetInit(bool lNew)
		{}
		private void EnableButton(bool lEnable) 
		{}

		/// <summary>
		/// Returns the index of the first item whose text starts with strMatch, or -1 when none
		/// does. Because it is a prefix match, "1" would pick "12".
		/// </summary>
		private int GetComboIndex(ComboBox combo1, string strMatch)
		{
			int x = combo1.FindString(strMatch);
			return( x );
		}

		/// <summary>
		/// In edit mode, every change to txtCode looks the code up in the loaded Financial table.
		/// With no match, the header fields are cleared and dtpFrom is reset to today. With a
		/// match, the description, year, period count and start date are shown. The period count is
		/// selected before dtpFrom is set, so the dtpFrom change computes dtpTo through
		/// dtpFrom_ValueChanged for the right count. Each combo or date assignment also reloads the
		/// grid, and LoadGrid runs once more at the end.
		/// </summary>
		private void txtCode_TextChanged(object sender, System.EventArgs e)
		{
			if (lAdd == false)
			{
				DataRow[] dra = MasterAdapter.ds.Tables[MasterTBName.Financial].Select("code='" + SqlText(txtCode.Text) + "'");
				if (dra.Length == 0) 
				{
					this.txtCodeDesc.Text = "";
					this.cboYear.SelectedIndex = -1 ;
					cboYear.Text = "";
					this.cboPeriod.SelectedIndex = -1 ;
					cboPeriod.Text = "";
					
					dtpFrom.Value = System.DateTime.Today;
				}
				else 
				{
					// Keeps lAdd false, refreshes the controls for edit mode and reloads the grid.
					AddMode(false) ;
					this.txtCodeDesc.Text = dra[0]["descr"].ToString();
					this.cboYear.SelectedIndex = GetComboIndex(cboYear,dra[0]["year1"].ToString()) ;
					this.cboPeriod.SelectedIndex = GetComboIndex(cboPeriod, dra[0]["period"].ToString()) ;
					dtpFrom.Value = System.DateTime.Parse(dra[0]["std_date"].ToString());
				}

				LoadGrid() ;

			}
		}

		private void InitPeriod()
		{
		}
		
		private void LoadFinancial(){}
		private void InitFinancial(){}
		
		#endregion

		# region "Save & Delete"

		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true) ;
		}

		/// <summary>
		/// Writes the header row, then the period rows keyed by the old code, then unclosed audit
		/// rows. The three tables are pushed in the order Financial, Period, UnclosedAudit. A later
		/// failure does not roll back tables already written, and the form stays in its current
		/// mode.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			try 
			{
			//	Can update
				if (!StandardMsgBox.SaveConfirmation()) 
				{
					return ;
				}

			//	Input Check
				if (!ChkMandatory())
					return;

			// Check Validation
				if (!ChkValidation())
					return ;

				// The old code comes from the first grid row, which LoadGrid filled for the code
				// originally looked up. It locates the header, periods and audit rows to update
				// even when txtCode has since been changed. It is empty in add mode or when the
				// grid has no rows.
				string strOldCode = lAdd.Equals(true) ? "" : (ultraGrid1.Rows.Count == 0 ? "" : ultraGrid1.Rows[0].Cells["f_code"].Value.ToString());
				string strNewCode = this.txtCode.Text.Trim();

				string strSql;
				// Counts rows with the new code in this branch; a false result from ChkPrimary is
				// reported as an existing key.
				strSql = "Select count(*) From Financial Where Code = '" + SqlText(strNewCode) + "' and Branch='"+SqlText(Profile.pBranch)+"'";
				DataRow drMas = null;
				DataRow[] draMas = null;

				if (lAdd) 
				{
					if (! sqlFinance.ChkPrimary(strSql)) 
					{
						StdMsgBox.PrimaryKeyExist("Financial Code") ;
						return ;
					}

					if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to add this record?", "Save Confirmation")) 
					{
						return ;
					}

					drMas = MasterAdapter.ds.Tables[MasterTBName.Financial].NewRow() ;
					drMas["code"] = strNewCode ;
					drMas["branch"] = Profile.pBranch ;
					
				}
				else 
				{
					// In edit mode the duplicate check runs only when the code text differs from
					// the old code.
					if (String.Compare(strOldCode,strNewCode)!= 0) 
					{
						if (! sqlFinance.ChkPrimary(strSql)) 
						{
							StdMsgBox.PrimaryKeyExist("Financial Code") ;
							return ;
						}
					}

					draMas = MasterAdapter.ds.Tables[MasterTBName.Financial].Select("code = '" + strOldCode + "'") ;
					if (draMas.Length == 0) 
					{
						StandardMsgBox.GeneralError("Update Fail.", "Update Error");
						return ;
					}
					drMas = draMas[0] ;

					if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation")) 
					{
						return;
					}
				}

				// Header fields come from the inputs for both add and edit. Closed is reset to 0
				// on every save, and a new row is added to the table only after it is filled.
				drMas["descr"] = this.txtCodeDesc.Text ;
				drMas["std_date"] = dtpFrom.Value ;
				drMas["end_date"] = dtpTo.Value ;
				drMas["period"] = cboPeriod.Text  ;
				drMas["year1"] = cboYear.Text ;
				drMas["Closed"] = 0 ;
				if (lAdd) MasterAdapter.ds.Tables[MasterTBName.Financial].Rows.Add(drMas) ;

		//	Update Period
	
				bool lNew =  false ;

				// Each grid row is matched to a stored period by old code and period number. A
				// match is updated in place with dates and closed flag; a row without a match
				// becomes a new Period row under the new code and the user's branch. In add mode
				// the old code is empty, so only rows stored with an empty code could match.
				foreach (DataRow dr in localds.Tables[Period].Rows)
				{
					drMas = null ;
					lNew =  false ;
					draMas = MasterAdapter.ds.Tables[MasterTBName.Period].Select("f_code = '" + strOldCode + "' and period='" + dr["period"].ToString() + "'") ;
					if (draMas.Length == 0) 
					{
						lNew =  true ;
						drMas = MasterAdapter.ds.Tables[MasterTBName.Period].NewRow() ;
						drMas["f_code"] = strNewCode ;
						drMas["period"] = dr["period"] ;
						drMas["branch"] = Profile.pBranch ;
						
					}
					else drMas = draMas[0] ;

					drMas["std_date"] = dr["std_date"] ;
					drMas["end_date"] = dr["end_date"] ;
					drMas["closed_GL"] = dr["closed_GL"] ;
					if (lNew) MasterAdapter.ds.Tables[MasterTBName.Period].Rows.Add(drMas) ;
				}

		//	Unclosed Audit

				DataRow[] drS = localds.Tables[Period].Select("closed_GL=0 and closed_GL_Ref=1");

				// drS holds the periods the user reopened: loaded as closed (closed_GL_Ref true)
				// and now open. Each gets an UnclosedAudit row for its period, new or reused,
				// stamped with the current user and today. Example: period 3 loaded closed and
				// then unticked gives one audit row for period 3; a period newly ticked closed
				// gives none.
				foreach (DataRow dr in drS)
				{
					drMas = null ;
					lNew =  false ;
					draMas = MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].Select("f_code='"+ strOldCode +"' and period='" + dr["period"].ToString() + "'") ;
					if (draMas.Length == 0) 
					{
						lNew =  true ;
						drMas = MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].NewRow() ;
						drMas["f_code"] = strNewCode ;
						drMas["period"] = dr["period"] ;
					}
					else drMas = draMas[0] ;

					drMas["unclosed_by"] = Profile.pUser ;
					drMas["unclosed_date"] = System.DateTime.Today ;
					if (lNew) MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].Rows.Add(drMas) ;
				}

		//	Save Table

				if (! sqlFinance.UpdateTable(MasterTBName.Financial, ref MasterAdapter.adFinancialYear, ref MasterAdapter.ds)) 
				{
					// Only a failure at this first write rejects pending changes in all three
					// tables; the later branches reject just the tables not yet written.
					StandardMsgBox.UpdateError(MasterTBName.Financial, sqlFinance.GetErrorMsg);
					MasterAdapter.ds.Tables[MasterTBName.Financial].RejectChanges() ;
					MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
					MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
				}
				else 
				{
					if (! sqlFinance.UpdateTable(MasterTBName.Period, ref MasterAdapter.adPeriod, ref MasterAdapter.ds)) 
					{
						StandardMsgBox.UpdateError(MasterTBName.Period, sqlFinance.GetErrorMsg);
						MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
						MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
						return ;
					}
					else 
					{
						if (! sqlFinance.UpdateTable(MasterTBName.UnclosedAudit, ref MasterAdapter.adUnclosedAudit, ref MasterAdapter.ds)) 
						{
							StandardMsgBox.UpdateError(MasterTBName.UnclosedAudit, sqlFinance.GetErrorMsg);
							MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
							return ;
						}
					}

					// After all three writes succeed, AddMode(false) switches to edit mode and
					// reloads the grid; the mode label is then overwritten with Saved.
					AddMode(false);
					StandardMsgBox.GeneralInformation("Record successfully saved", "Information");
					lblMode.Text = StdLblMode.Saved;
					LoadGrid();
				}
			}

			catch(Exception ex) 
			{
				StandardMsgBox.GeneralError("Update Fail.\n" + ex.Message, "Update Error");
				MasterAdapter.ds.Tables[MasterTBName.Financial].RejectChanges() ;
				MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
				MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
			}

		}

		/// <summary>
		/// Doubles each single quote so the value can sit inside a quoted SQL or DataTable.Select
		/// literal, e.g. a'b becomes a''b; null is returned unchanged.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// Formats with the invariant culture as yyyyMMdd plus a 24-hour time, keeping the time
		/// part, so the range in butDelete_Click's queries does not depend on regional settings.
		/// </summary>
		private static string SqlDate(DateTime value)
		{
			return value.ToString("yyyyMMdd HH:mm:ss", CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Runs its checks only in add mode; in edit mode it always returns true. A new record is
		/// refused if its code is already in the loaded Financial table, or its year is already
		/// used by any header there (the table holds only this branch). It is also refused if the
		/// period count is not one of the combo's items, or if any grid row starts before dtpFrom
		/// or ends after dtpTo; that row is selected. An empty grid passes the row check.
		/// </summary>
		private bool ChkValidation()
		{
			if (lAdd) 
			{
				DataRow[] dr = MasterAdapter.ds.Tables[MasterTBName.Financial].Select("code='" + txtCode.Text.Trim() + "'") ;
				if (dr.Length > 0) 
				{
					StandardMsgBox.GeneralInformation("Financial code: " + txtCode.Text.Trim() + " is already exist......Create period fail.", "Code Existing");
					txtCode.Focus() ;
					txtCode.SelectAll() ;
					return false ;
				}

				dr = MasterAdapter.ds.Tables[MasterTBName.Financial].Select("year1='" + cboYear.Text.Trim() + "'") ;
				if (dr.Length > 0) 
				{
					StandardMsgBox.GeneralInformation("Year: " + cboYear.Text.Trim() + " is already exist......Each year can only has one Financial Period.", "Year Existing");
					cboYear.Focus() ;
					cboYear.SelectAll() ;
					return false ;
				}



				if (! cboPeriod.Items.Contains(cboPeriod.Text.Trim())) 
				{
					StandardMsgBox.GeneralInformation("Invalid No of Period: " + cboPeriod.Text.Trim(), "Invalid No of Period");
					cboPeriod.Focus() ;
					return false ;
				}

				this.ultraGrid1.Focus() ;

				foreach(UltraGridRow dr1 in this.ultraGrid1.Rows)
				{
					if ((System.DateTime)dr1.Cells["Std_Date"].Value < dtpFrom.Value) 
					{
						dr1.Selected = true ;
						StandardMsgBox.GeneralInformation("This started date is less than " + dtpFrom.Value.ToShortDateString(), "Invalid Period");
						return false ;
					}
					if ((System.DateTime)dr1.Cells["End_Date"].Value > dtpTo.Value) 
					{
						dr1.Selected = true ;
						StandardMsgBox.GeneralInformation("This ended date is later than " + dtpTo.Value.ToShortDateString(), "Invalid Period");
						return false ;
					}
				}
			}
			return true ;
		}


		/// <summary>
		/// Checks code, description, year and period count in that order and returns the result of
		/// the first MandatoryFail. A combo counts as missing when nothing is selected or its text
		/// is empty.
		/// </summary>
		private bool ChkMandatory()
		{
			if (txtCode.Text == "")
				return StandardMsgBox.MandatoryFail(ref txtCode,"Code");
			else if (txtCodeDesc.Text == "")
				return StandardMsgBox.MandatoryFail(ref txtCodeDesc,"Description");
			else if (cboYear.SelectedIndex == -1 || cboYear.Text == "")
				return StandardMsgBox.MandatoryFail(ref cboYear,"Year");
			else if (cboPeriod.SelectedIndex == -1 || cboPeriod.Text == "")
				return StandardMsgBox.MandatoryFail(ref cboPeriod,"No of Period");
			return true;
		}
		private bool ChkPeriodClash()
		{
			bool lOK = false;

			return lOK;
		}

		/// <summary>
		/// Deletion is refused while any GL header, current (GLHdr) or history (HGLHdr), for this
		/// branch has a transaction or document date inside the year's dtpFrom..dtpTo range. The
		/// range is compared as culture-invariant date strings.
		/// </summary>
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			
			try	
			{
			//	Check exist
				DataRow[] draMas = MasterAdapter.ds.Tables[MasterTBName.Financial].Select("code='" + txtCode.Text.Trim() + "'") ;
				// A code not found in the loaded Financial table is ignored without a message.
				if (draMas.Length == 0)
					return ;

			// Check Document Created
				int iCnt =0 ;

				// The range is read from the pickers, which txtCode_TextChanged filled from the
				// stored header. Both ends are inclusive, and the upper bound carries dtpTo's time
				// part.
				string strSql = "Select count(*) from GLHdr where branch='"+SqlText(Profile.pBranch)+"' and ((trx_date >= '" + SqlDate(dtpFrom.Value) + "' and trx_date <= '"+ SqlDate(dtpTo.Value) +"') or (doc_date >= '" + SqlDate(dtpFrom.Value) + "' and doc_date <= '" + SqlDate(dtpTo.Value) + "'))";
				if (! sqlFinance.ExecuteScalarNumRec(strSql, ref iCnt)) 
				{
					StandardMsgBox.GeneralError(sqlFinance.GetErrorMsg.ToString(),"Record Deleted Fail") ;
					return ;
				}
				
				if (iCnt > 0) 
				{
					StandardMsgBox.GeneralError("This period is been used can not delete.", "Record Deleted Fail") ;
					return ;
				}

				iCnt =0 ;

				// Same test against the history headers; a count above zero in either table blocks
				// the delete.
				strSql = "Select count(*) from HGLHdr where branch='"+SqlText(Profile.pBranch)+"' and ((trx_date >= '" + SqlDate(dtpFrom.Value) + "' and trx_date <= '"+ SqlDate(dtpTo.Value) +"') or (doc_date >= '" + SqlDate(dtpFrom.Value) + "' and doc_date <= '" + SqlDate(dtpTo.Value) + "'))";
				if (! sqlFinance.ExecuteScalarNumRec(strSql, ref iCnt)) 
				{
					StandardMsgBox.GeneralError(sqlFinance.GetErrorMsg.ToString(),"Record Deleted Fail") ;
					return ;
				}

				if (iCnt > 0) 
				{
					StandardMsgBox.GeneralError("This period is been used can not delete.", "Record Deleted Fail") ;
					return ;
				}

			//	Can Delete

				if (! StandardMsgBox.DeleteConfirm()) 
				{
					return ;
				}

			//	Group Setup Detail

				DataRow[] draCOAGrpSetUp = MasterAdapter.ds.Tables[MasterTBName.Period].Select("f_code='" + draMas[0]["code"].ToString() + "'") ;
				// Rows are only marked deleted in memory: every Period row and every UnclosedAudit
				// row with this code, then the header itself. Nothing reaches the database until
				// the UpdateTable chain below, which writes Financial first.
				foreach(DataRow dr1 in draCOAGrpSetUp)
					dr1.Delete() ;

				DataRow[] UnclosedAudit = MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].Select("f_code='" + draMas[0]["code"].ToString() + "'") ;
				
				foreach(DataRow dr in UnclosedAudit)
					dr.Delete() ;

				draMas[0].Delete() ;


				if (! sqlFinance.UpdateTable(MasterTBName.Financial, ref MasterAdapter.adFinancialYear, ref MasterAdapter.ds)) 
				{
					 StandardMsgBox.UpdateError(MasterTBName.Financial, sqlFinance.GetErrorMsg);
					MasterAdapter.ds.Tables[MasterTBName.Financial].RejectChanges() ;
					MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
					MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
				}
				else 
				{
					if (! sqlFinance.UpdateTable(MasterTBName.Period, ref MasterAdapter.adPeriod, ref MasterAdapter.ds)) 
					{
						StandardMsgBox.UpdateError(MasterTBName.Period, sqlFinance.GetErrorMsg);
						MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
						MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
						return ;
					}
					else 
					{
						if (! sqlFinance.UpdateTable(MasterTBName.UnclosedAudit, ref MasterAdapter.adUnclosedAudit, ref MasterAdapter.ds)) 
						{
							StandardMsgBox.UpdateError(MasterTBName.UnclosedAudit, sqlFinance.GetErrorMsg);
							MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
							return ;
						}
					}
					// On success the form stays in edit mode with the deleted code still in
					// txtCode. LoadGrid then finds no current rows for it and shows an empty grid.
					StandardMsgBox.GeneralInformation("Record successfully Deleted", "Information");
					lblMode.Text = StdLblMode.Deleted;
					LoadGrid();
				}
				
			}
			catch(Exception ex) 
			{
				StandardMsgBox.GeneralError("Update Fail.\n" + ex.Message, "Update Error");
				MasterAdapter.ds.Tables[MasterTBName.Period].RejectChanges() ;
				MasterAdapter.ds.Tables[MasterTBName.UnclosedAudit].RejectChanges() ;
				MasterAdapter.ds.Tables[MasterTBName.Financial].RejectChanges() ;
			}
		}

		private bool ChkDelRules()
		{
			bool chkOK = true;

			return chkOK;
		}

		# endregion "Save"

		/// <summary>
		/// Cancel does not clear the inputs; it switches to edit mode and reloads the grid for
		/// whatever code is in txtCode.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false) ;
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// A start-date change normally rebuilds the grid, which in add mode discards generated
		/// periods. During a grid edit DirectAffect is false, so the rows being rewritten survive.
		/// dtpTo is recomputed in both cases.
		/// </summary>
		private void dtpFrom_ValueChanged(object sender, System.EventArgs e)
		{
			if (DirectAffect) LoadGrid() ;

			CalcDtpToValue();
		}

		private void dtpTo_ValueChanged(object sender, System.EventArgs e)
		{
		}

		private void CalcDtpToValue()
		{
//			1 month = 28 days
			if (this.cboPeriod.Text.Trim() == "")
			{
			}
			else
			{
				// if period = 12
				if(cboPeriod.SelectedIndex == 0)
				{
					// Twelve periods: one year after the start, less a day. A start on the 1st of
					// a month ends on the last day of the previous month a year later.
					dtpTo.Value = dtpFrom.Value.AddYears(1).AddDays(-1);
				}
					// else, if period = 13
				else
				{
					// The other count (13): the count times 28 days after the start, 364 days for
					// 13. CreatePeriod later sets dtpTo to its last period end, which is start
					// plus 363 days.
					dtpTo.Value = dtpFrom.Value.AddDays(System.Convert.ToDouble(cboPeriod.SelectedItem.ToString()) * 28);
				}
			}
		}

		/// <summary>
		/// LoadGrid runs first so that, in add mode, pressing the button again replaces the
		/// generated rows instead of appending to them. The button is visible only in add mode.
		/// </summary>
		private void butPeriod_Click(object sender, System.EventArgs e)
		{
			LoadGrid() ;
			CreatePeriod() ;
		}

		/// <summary>
		/// Fills the local table with one row per period from dtpFrom, after the same mandatory and
		/// add-mode checks used on save. The grid was just emptied, so ChkValidation's row-date
		/// loop has nothing to check here. Rows get an empty code, period numbers from 1 and an
		/// open flag; the real code is supplied when saving.
		/// </summary>
		private void CreatePeriod()
		{
			//	Input Check
			if (!ChkMandatory())
				return ;

			// Check Existing Record
			if (!ChkValidation())
				return ;

			// Text is "12" or "13" here, because ChkMandatory requires a selection in a
			// dropdown-list combo.
			if (int.Parse(cboPeriod.Text) > 0)
			{
				DateTime stdDate = dtpFrom.Value ;
				DateTime endDate  = (stdDate).AddMonths(1).AddDays(-1);

				if (cboPeriod.Text == Periods[0])
				{
					for(int i = 0; i < int.Parse(cboPeriod.Text); i++)
					{
						if (i != 0 ) 
						{
							// Each start is the previous start plus one month, and its end is the
							// day before the start one month later. AddMonths clamps to short
							// months, and the clamp carries forward: a start on the 31st followed
							// by a 30-day month moves to the 30th, and later starts stay on the
							// 30th or earlier.
							stdDate = stdDate.AddMonths(1) ;
							endDate = stdDate.AddMonths(1).AddDays(-1);
						}

						DataRow dr = localds.Tables[Period].NewRow() ;
						dr["f_code"] = "" ;
						dr["std_date"] = stdDate ;
						dr["end_date"] = endDate ;
						dr["period"] = i+1 ;
						dr["closed_GL"] = false ;
						dr["open/close"] = (dr["closed_GL"].Equals(true) ? "Close":"Open");
						dr["closed_GL_Ref"] = dr["closed_GL"];
						dr["branch"] = dr["branch"] ;
						localds.Tables[Period].Rows.Add(dr);
					}
				}
				else
				{
					// 28-day blocks: period n runs from start + 28(n-1) to that date plus 27 days,
					// so 13 periods cover 364 days ending on start + 363.
					endDate = stdDate.AddDays(27);
					for(int i = 0; i < int.Parse(cboPeriod.Text); i++)
					{
						if (i != 0 ) 
						{
							stdDate = endDate.AddDays(1) ;
							endDate = stdDate.AddDays(27);
						}

						DataRow dr = localds.Tables[Period].NewRow() ;
						dr["f_code"] = "" ;
						dr["std_date"] = stdDate ;
						dr["end_date"] = endDate ;
						dr["period"] = i+1 ;
						dr["closed_GL"] = false ;
						dr["open/close"] = (dr["closed_GL"].Equals(true) ? "Close":"Open");
						dr["closed_GL_Ref"] = dr["closed_GL"];
						dr["branch"] = dr["branch"] ;
						localds.Tables[Period].Rows.Add(dr);
					}
				}
				// dtpTo takes the last period's end, replacing the value CalcDtpToValue derived.
				dtpTo.Value = endDate;
			}
		}

		/// <summary>
		/// Lets dtpTo be edited only while no period count is entered.
		/// </summary>
		private void txtPeriod_TextChanged(object sender, System.EventArgs e)
		{
			if (cboPeriod.Text == "") dtpTo.Enabled = true ;
			else dtpTo.Enabled = false;
		}

		private void dtpFrom_Leave(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Shows a message, focuses cboPeriod and returns false when no period count is chosen.
		/// </summary>
		private bool ChkCreatePeriodMandatory()
		{
			bool lOK = true;

			if (cboPeriod.Text == "" )
			{
				MessageBox.Show("Period is mandatory......", "Missing Data");
				cboPeriod.Focus() ;
				lOK = false;
			}

			return lOK;
		}

		/// <summary>
		/// Delegates to the shared numeric key filter; wired to txtYear in InitializeComponent.
		/// </summary>
		private void NumericKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			UIUtility.NumericKeyPress(sender, e);
		}

		private void cboPeriod_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Hides the code, branch and loaded-flag columns and makes the period number and
		/// Open/Close text read-only. The dates and the closed flag stay editable and are handled
		/// by ultraGrid1_CellChange. Dates use the system-wide date format.
		/// </summary>
		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			ultraGrid1.DisplayLayout.Bands[0].Columns["f_code"].Hidden = true ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["branch"].Hidden = true ;
			
			ultraGrid1.DisplayLayout.Bands[0].Columns["period"].Header.Caption = "Period" ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["period"].CellAppearance.TextHAlign = HAlign.Center;
			ultraGrid1.DisplayLayout.Bands[0].Columns["period"].Width = 120 ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["period"].CellActivation = Activation.NoEdit;

			ultraGrid1.DisplayLayout.Bands[0].Columns["std_date"].Header.Caption = "Start Date" ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["std_date"].CellAppearance.TextHAlign = HAlign.Center;
			ultraGrid1.DisplayLayout.Bands[0].Columns["std_date"].Width = 200 ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["std_date"].Format = SystemSetting.DateFormat ;

			ultraGrid1.DisplayLayout.Bands[0].Columns["end_date"].Header.Caption = "End Date" ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["end_date"].CellAppearance.TextHAlign = HAlign.Center;
			ultraGrid1.DisplayLayout.Bands[0].Columns["end_date"].Width = 200 ;
			ultraGrid1.DisplayLayout.Bands[0].Columns["end_date"].Format = SystemSetting.DateFormat ;

			ultraGrid1.DisplayLayout.Bands[0].Columns["closed_GL"].Header.Caption = "Closed Period?";
			ultraGrid1.DisplayLayout.Bands[0].Columns["closed_GL"].CellAppearance.TextHAlign= HAlign.Center;
			ultraGrid1.DisplayLayout.Bands[0].Columns["closed_GL"].Width = 120;

			ultraGrid1.DisplayLayout.Bands[0].Columns["open/close"].Header.Caption = "Open/Close";
			ultraGrid1.DisplayLayout.Bands[0].Columns["open/close"].Width = 120;
			ultraGrid1.DisplayLayout.Bands[0].Columns["open/close"].CellActivation = Activation.NoEdit;
			ultraGrid1.DisplayLayout.Bands[0].Columns["open/close"].CellAppearance.TextHAlign = HAlign.Center;

			ultraGrid1.DisplayLayout.Bands[0].Columns["closed_GL_Ref"].Hidden = true  ;
		}

		/// <summary>
		/// Removing a new delegate for the same static method unhooks the one added in SetUI, since
		/// delegates compare equal by target and method.
		/// </summary>
		private void frmFinancialPeriod_Closed(object sender, System.EventArgs e)
		{
			this.cboYear.KeyPress -= new KeyPressEventHandler(UIUtility.NumericKeyPress);
		}

		private void frmFinancialPeriod_Enter(object sender, System.EventArgs e)
		{
	
		}

		/// <summary>
		/// Keeps the other rows and both pickers consistent when one cell changes. During
		/// CellChange a cell's Value still holds the value from before the edit, while Text holds
		/// what is being typed. The date cases therefore read Text, and the closed case derives the
		/// new state from the old Value.
		/// </summary>
		private void ultraGrid1_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			try 
			{
				DirectAffect =  false ;

				switch (e.Cell.Column.Key)
				{
					case "closed_GL" :
						// An old Value of true means the box is being cleared, so the row now
						// reads Open. The flag is then written back from that label and is true
						// only for Close.
						e.Cell.Row.Cells["Open/Close"].Value = (e.Cell.Value.Equals(true) ? "Open" : "Close" ); 
						e.Cell.Row.Cells["closed_GL"].Value = ( (e.Cell.Row.Cells["Open/Close"].Value.ToString() == "Open" ? 0 : 1) == 1 ) ; 
						break ;
					case "std_date" : 
						int iRow = e.Cell.Row.Index;
						DateTime cellStdDate;
						try 
						{
							// Text that is not yet a complete date, such as part-way through
							// typing, ends the handling with nothing changed and DirectAffect
							// restored.
							cellStdDate = System.Convert.ToDateTime(e.Cell.Row.Cells["std_date"].Text);
						}
						catch(FormatException) 
						{
							DirectAffect = true ;
							return ;
						}
						DateTime stdDate = cellStdDate;
						DateTime endDate = stdDate;

						// Backward
						for(int i = iRow - 1; i >= 0; i--) 
						{
							// Walking back from the edited row, each earlier row ends the day
							// before the next row starts and begins one month (12 periods) or 27
							// days (13) before its own end. Example with 13: row 1's start set to
							// D gives row 0 ending D-1 and starting D-28, row 1 ending D+27, and
							// row 2 starting D+28. After this loop stdDate holds row 0's start,
							// which goes to dtpFrom.
							endDate = stdDate.AddDays(-1);
							ultraGrid1.Rows[i].Cells["end_date"].Value = endDate;
							if (cboPeriod.SelectedIndex == 0)
								stdDate = endDate.AddDays(1).AddMonths(-1);
							else
								stdDate = endDate.AddDays(-27);

							ultraGrid1.Rows[i].Cells["std_date"].Value = stdDate;
						}

						// Set dtpFrom
						this.dtpFrom.Value = stdDate;

						// Forward
						if (cboPeriod.SelectedIndex == 0)
							endDate = cellStdDate.AddMonths(1).AddDays(-1);
						else
							endDate = cellStdDate.AddDays(27);

						// The dtpFrom assignment above runs dtpFrom_ValueChanged, which with
						// DirectAffect false only recomputes dtpTo; the last end from the forward
						// loop then overwrites dtpTo.
						ultraGrid1.Rows[iRow].Cells["end_date"].Value = endDate;
						
						// Set for the rest of the rows
						for(int i = iRow + 1; i <= ultraGrid1.Rows.Count - 1; i++) 
						{
							stdDate = endDate.AddDays(1);
							ultraGrid1.Rows[i].Cells["std_date"].Value = stdDate;
							if (cboPeriod.SelectedIndex == 0)
								endDate = stdDate.AddMonths(1).AddDays(-1);
							else
								endDate = stdDate.AddDays(27);

							ultraGrid1.Rows[i].Cells["end_date"].Value = endDate;
						}

						// Set dtpTo
						this.dtpTo.Value = endDate;
						break;
					case "end_date" :
						int iRow1 = e.Cell.Row.Index;

						DateTime cellEndDate;
						try 
						{
							cellEndDate = System.Convert.ToDateTime(e.Cell.Row.Cells["end_date"].Text);
						}
						catch(FormatException) 
						{
							DirectAffect = true ;
							return ;
						}
						// An edited end date E ripples forward first: each later row starts the
						// day after the previous end. The edited row's start and the earlier rows
						// are then recomputed backward, and dtpFrom is set last. That assignment
						// runs dtpFrom_ValueChanged, so CalcDtpToValue recomputes dtpTo after the
						// value taken from the forward loop. Example with 13: E on row 0 gives row
						// 0 a start of E-27 and row 1 a start of E+1.
						DateTime endDate1 = cellEndDate;
						DateTime stdDate1 = endDate1;

						// Set the rest of records
						for(int i = iRow1 + 1; i <= ultraGrid1.Rows.Count - 1; i++) 
						{
							stdDate1 = endDate1.AddDays(1);
							ultraGrid1.Rows[i].Cells["std_date"].Value = stdDate1;
							if (cboPeriod.SelectedIndex == 0)
								endDate1 = stdDate1.AddMonths(1).AddDays(-1);
							else
								endDate1 = stdDate1.AddDays(27);

							ultraGrid1.Rows[i].Cells["end_date"].Value = endDate1;
						}

						// Set dtpTo
						this.dtpTo.Value = endDate1;

						// Backward
						if (cboPeriod.SelectedIndex == 0)
							stdDate1 = cellEndDate.AddDays(1).AddMonths(-1);
						else
							stdDate1 = cellEndDate.AddDays(-27);

						// The edited row's start is recomputed from its end date. With 12 periods
						// an end of 30 Apr gives 1 Apr: the day is added before the month is taken
						// off, so AddMonths(-1) does not clamp.
						this.ultraGrid1.Rows[iRow1].Cells["std_date"].Value = stdDate1;

						//	for the rest of the records
						for (int j = iRow1 - 1; j >= 0; j--)
						{
							endDate1 = stdDate1.AddDays(-1);
							ultraGrid1.Rows[j].Cells["end_date"].Value = endDate1;
							if (cboPeriod.SelectedIndex == 0)
								stdDate1 = endDate1.AddDays(1).AddMonths(-1);
							else
								stdDate1 = endDate1.AddDays(-27);

							ultraGrid1.Rows[j].Cells["std_date"].Value = stdDate1;
						}

						// Set dtpFrom
						this.dtpFrom.Value = stdDate1;

						break ;
				}
				DirectAffect =  true ;
			}
			catch(Exception ex) 
			{
				MessageBox.Show(ex.Source + "\n" + ex.Message);
			}
		}

		/// <summary>
		/// Changing the year or the period count rebuilds the grid. In add mode this drops any
		/// generated periods, so butPeriod must be pressed again.
		/// </summary>
		private void cboYear_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadGrid() ;
		}

		private void cboPeriod_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			LoadGrid() ;
		}

	}
}
