/*
 * Lists the current branch's banks in a grid, with each bank's account rows as a second band. From
 * the grid the user can filter, print a listing, open a bank for adding or editing, and delete a
 * bank or an account. On load, SetUI styles the controls and fills the lookup tables. LoadTable
 * then opens the Bank and BankDetail tables in the shared master dataset, relates them and binds
 * the grid through dvFilter, and GetFDList loads BankFD and BankFDItm into the local ds that
 * DelRec later checks and deletes from. Grid mouse presses record uRow, which both double-click
 * opening and Delete depend on, and closing the form removes the bank relation.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.masterRpt;
using ra.ce.fin.finLib;
using ra.ce.fin.cbLib;
using ra.ce.fin.finMasterLib;
using CrystalDecisions.CrystalReports.Engine;

namespace ra.ce.fin.finMaster
{
	public class frmBankList : System.Windows.Forms.Form
	{
		public Form fMdi;
		/// <summary>
		/// Holds the BankSql table that LoadSqlTable fills for the printed listing.
		/// </summary>
		private DataSet dsBank = new DataSet();
		private bool bAdd = true;
		public string rptTitle;
		/// <summary>
		/// Local dataset holding BankFD and BankFDItm, loaded by GetFDList and written back through
		/// the CBFDAdapter adapters in DelRec.
		/// </summary>
		private DataSet ds = new DataSet();
		private ReportDocument oRpt = null;
		/// <summary>
		/// View over the master Bank table that the grid is bound to; searching only changes its
		/// RowFilter, so rows are hidden without reloading data.
		/// </summary>
		private DataView dvFilter = new DataView();
		/// <summary>
		/// Grid row under the most recent mouse press, set in ugBank_MouseDown; butDelete_Click and
		/// DelRec act on this row, not on ActiveRow.
		/// </summary>
		private UltraGridRow uRow = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butNew;
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTotalRecCap;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ComboBox cboSearch;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugBank;
		private System.Windows.Forms.Label lblTotRec;
		private System.ComponentModel.Container components = null;

		public frmBankList()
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
			this.ugBank = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTotalRecCap = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblTotRec = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.butSearch = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.cboSearch = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.ugBank)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugBank
			// 
			this.ugBank.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ugBank.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugBank.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugBank.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugBank.DisplayLayout.Override.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
			this.ugBank.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugBank.Location = new System.Drawing.Point(16, 112);
			this.ugBank.Name = "ugBank";
			this.ugBank.Size = new System.Drawing.Size(568, 360);
			this.ugBank.TabIndex = 67;
			this.ugBank.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugBank_MouseDown);
			this.ugBank.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugBank_InitializeLayout);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butExit,
																					this.butDelete,
																					this.butNew});
			this.groupBox1.Location = new System.Drawing.Point(592, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(64, 148);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(8, 96);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 2;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(8, 56);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 1;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(8, 14);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(440, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(216, 28);
			this.lblUser.TabIndex = 62;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTotalRecCap
			// 
			this.lblTotalRecCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalRecCap.Location = new System.Drawing.Point(388, 88);
			this.lblTotalRecCap.Name = "lblTotalRecCap";
			this.lblTotalRecCap.TabIndex = 65;
			this.lblTotalRecCap.Text = "Total Record(s)";
			this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, (System.Drawing.FontStyle.Bold), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(672, 28);
			this.lblTitle.TabIndex = 61;
			this.lblTitle.Text = "     Bank Maintenance";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblTotRec
			// 
			this.lblTotRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotRec.Location = new System.Drawing.Point(484, 88);
			this.lblTotRec.Name = "lblTotRec";
			this.lblTotRec.TabIndex = 66;
			this.lblTotRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butPrint,
																					this.butSearch,
																					this.txtSearch,
																					this.cboSearch});
			this.groupBox2.Location = new System.Drawing.Point(16, 32);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(568, 56);
			this.groupBox2.TabIndex = 64;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Search Bank Details";
			// 
			// butPrint
			// 
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(482, 20);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(75, 28);
			this.butPrint.TabIndex = 65;
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butSearch
			// 
			this.butSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSearch.Location = new System.Drawing.Point(404, 20);
			this.butSearch.Name = "butSearch";
			this.butSearch.Size = new System.Drawing.Size(75, 28);
			this.butSearch.TabIndex = 2;
			this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
			// 
			// txtSearch
			// 
			this.txtSearch.Location = new System.Drawing.Point(140, 24);
			this.txtSearch.Name = "txtSearch";
			this.txtSearch.Size = new System.Drawing.Size(260, 20);
			this.txtSearch.TabIndex = 1;
			this.txtSearch.Text = "";
			// 
			// cboSearch
			// 
			this.cboSearch.Items.AddRange(new object[] {
														   "Code ",
														   "Name",
														   "Bank Type"});
			this.cboSearch.Location = new System.Drawing.Point(16, 24);
			this.cboSearch.Name = "cboSearch";
			this.cboSearch.Size = new System.Drawing.Size(121, 21);
			this.cboSearch.TabIndex = 0;
			// 
			// frmBankList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(672, 485);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblTotRec,
																		  this.ugBank,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTotalRecCap,
																		  this.lblTitle,
																		  this.groupBox2});
			this.Name = "frmBankList";
			this.Text = "Bank Maintenance";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmBankList_Closing);
			this.Load += new System.EventHandler(this.frmBankList_Load);
			((System.ComponentModel.ISupportInitialize)(this.ugBank)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// SetUI runs first because it fills the bank type lookup tables, and binding the grid in
		/// LoadTable raises InitializeLayout, which reads them. Any exception is shown in a message
		/// box and the form stays open.
		/// </summary>
		private void frmBankList_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetUI();
				LoadTable();
				GetFDList();
			}
			catch (Exception ex)
			{
				ra.ce.common.StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "FormLoad");
			}
		}

		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref this.lblTitle);
			StandardUI.SetLblUsrPro(ref this.lblUser);

			StandardUI.SetBtnPro(ref this.butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref this.butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete);
			StandardUI.SetBtnPro(ref this.butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);
			StandardUI.SetHorizonBtn(ref this.butSearch, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Filter);
			StandardUI.SetHorizonBtn(ref this.butPrint, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Printer);

			Control[] ctlArr = {this.groupBox1, this.groupBox2};
			StandardUI.SetGBPro(ref ctlArr);

			StandardUI.SetUGrid(ref this.ugBank);
			
			// These fill the FinFixArray tables that ugBank_InitializeLayout turns into value
			// lists for bank_type and acct_type.
			FinFixArray.SetBankType();
			FinFixArray.SetBankAccType();

			// Index 0 makes a search filter on the code column by default.
			cboSearch.SelectedIndex = 0;
		}

		/// <summary>
		/// Loads BankFD and then BankFDItm for the current branch, each sorted by code and account
		/// number. It stops at the first failure, so BankFDItm is never opened if BankFD fails. The
		/// adapters are prepared here because DelRec later reuses them to write deletions back.
		/// </summary>
		private bool GetFDList()
		{
			bool yes = false;
			string queryString = "";

			try
			{
				CBFDAdapter.SetBankFDAd();
				queryString = "Select * from BankFD where branch = '" + SqlEscape(Profile.pBranch) + "' order by code,acct_no";

				if (!sqlFinance.OpenTable ( "BankFD", queryString, ref ds, ref CBFDAdapter.adBankFD))
				{
					StdMsgBox.OpenTableErr ( sqlFinance.GetErrorMsg);
					return yes;
				}

				CBFDAdapter.SetBankFDItmAd(); 

				queryString ="Select * from BankFDItm where branch = '"+SqlEscape(Profile.pBranch)+"' order by code,acct_no";
				if (!sqlFinance.OpenTable ( "BankFDItm", queryString, ref ds, ref CBFDAdapter.adBankFDItm))
				{
					StdMsgBox.OpenTableErr ( sqlFinance.GetErrorMsg);
					return yes;
				}

				yes = true;
			}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "GetFDList");
				yes = false;
			}
		

			return yes;
		}

		/// <summary>
		/// Doubles single quotes so the branch value stays inside its quoted SQL literal, for
		/// example O'Neil becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string SqlEscape(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Opens Bank and BankDetail for the branch, then builds the relation that gives the grid
		/// its account band. It stops and shows the module's errMsg at the first step that fails,
		/// and only after all three succeed is the grid bound to the Bank table through dvFilter.
		/// </summary>
		private bool LoadTable()
		{
			bool yes = false;

			try
			{
				if (!MasterOpenTb.Bank(Profile.pBranch))
				{
					StdMsgBox.GeneralInfo(MasterOpenTb.errMsg);
					return yes;
				}

				if (!MasterOpenTb.BankDetail(Profile.pBranch))
				{
					StdMsgBox.GeneralInfo(MasterOpenTb.errMsg);
					return yes;
				}

				if (!MasterTbRelation.Bank())
				{
					StdMsgBox.GeneralInfo(MasterTbRelation.errMsg);
					return yes;
				}


				dvFilter.Table = MasterAdapter.ds.Tables[MasterTBName.Bank];
				ugBank.DataSource = dvFilter;

			}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadTable");
				yes = false;
			}


			return yes;
		}

		/// <summary>
		/// Band 0 is the Bank table; band 1 only exists when the bank relation is present, so
		/// account columns are configured only when there are two bands. The value lists show
		/// descriptions for the stored type codes.
		/// </summary>
		private void ugBank_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["is_limit"].Hidden = true;
			e.Layout.Bands[0].Columns["cheque_limit"].Hidden = true;

			e.Layout.Bands[0].Columns["code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["code"].Width = 100;
			
			e.Layout.Bands[0].Columns["descr"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["descr"].Width = 350;
			
			e.Layout.Bands[0].Columns["bank_type"].Header.Caption = "Bank Type";
			e.Layout.Bands[0].Columns["bank_type"].Width = 120;

			e.Layout.Bands[0].Columns["add1"].Hidden = true;
			e.Layout.Bands[0].Columns["add2"].Hidden = true;
			e.Layout.Bands[0].Columns["add3"].Hidden = true;
			e.Layout.Bands[0].Columns["add4"].Hidden = true;

			e.Layout.Bands[0].Columns["tel"].Header.Caption = "Tel";
			e.Layout.Bands[0].Columns["tel"].Width = 100;

			e.Layout.Bands[0].Columns["fax"].Hidden = true;

			e.Layout.Bands[0].Columns["contact"].Header.Caption = "Contact";
			e.Layout.Bands[0].Columns["contact"].Width = 200;

			e.Layout.Bands[0].Columns["bank_branch_code"].Hidden = true;

			UWinGridUtil.SetValueList(FinFixArray.ds.Tables[FinFixArray.BankTypeTb], ugBank, "bankType", "code", "descr", 0, "bank_type");

			if (e.Layout.Bands.Count == 2)
			{
				e.Layout.Bands[1].Columns["branch"].Hidden = true;
				e.Layout.Bands[1].Columns["code"].Hidden = true;			
				e.Layout.Bands[1].Columns["acct_no"].Header.Caption = "Account No";
				e.Layout.Bands[1].Columns["acct_no"].Width = 150;
			
				e.Layout.Bands[1].Columns["acct_type"].Header.Caption = "Account Type";
				e.Layout.Bands[1].Columns["acct_type"].Width = 200;

				e.Layout.Bands[1].Columns["ctrl_acct"].Hidden = true;
				e.Layout.Bands[1].Columns["bank_mark"].Hidden = true;

				UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[1].Columns["opening_bal"], "Opening Balance", 120);
				UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[1].Columns["balance"], "Balance", 120);

				UWinGridUtil.SetValueList(FinFixArray.ds.Tables[FinFixArray.BankAcctTypeTb], ugBank, "acctType", "code", "descr", 1, "acct_type");
			}
		}

		/// <summary>
		/// Every press, not only double clicks, records the row under the pointer, so a single
		/// click picks the row that Delete will act on. A double left click on a row opens that
		/// bank for editing.
		/// </summary>
		private void ugBank_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				uRow = null;
				Infragistics.Win.UIElement aUIElement = ugBank.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
				uRow = (UltraGridRow)aUIElement.GetContext(typeof(UltraGridRow));
               
				if (e.Button == MouseButtons.Left && e.Clicks == 2)
				{
					if (uRow == null) 
					{
						return;
					}

					OpenBank(false);

				}
			}
			catch ( Exception ex )
			{
				StdMsgBox.GeneralErr ( ex.Source + "\n" + ex.Message, "ugBank_MouseDown" );

			}

		}

		/// <summary>
		/// Branch and code come from ActiveRow, not uRow, and stay empty when there is no active
		/// row. A new bank is opened with only the current branch.
		/// </summary>
		private void OpenBank(bool bAdd)
		{
			string gBranch = "";
			string gCode = "";

			try
			{
				if (ugBank.ActiveRow != null)
				{
					gBranch = ugBank.ActiveRow.Cells["branch"].Value.ToString();
					gCode = ugBank.ActiveRow.Cells["code"].Value.ToString();
				}
				
				Form frm = null;
				if (bAdd)
					frm = new frmBank(Profile.pBranch);
				else
					frm = new frmBank(gBranch, gCode);
				UIUtility.OpenSingleForm(ref frm, this, false);
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadFDInfo");
			}
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			OpenBank(true);
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Removes the bank relation from the shared master dataset; a failure is only reported and
		/// does not cancel the close.
		/// </summary>
		private void frmBankList_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{			
			if (!MasterTbRelation.Remove(MasterTbRelation.RelBank))
				StdMsgBox.GeneralInfo(MasterTbRelation.errMsg);
	
		}

		/// <summary>
		/// The search text is wrapped in % so it matches anywhere in the chosen column; for
		/// example, choosing Name and typing ab gives descr like '%ab%'. The Bank Type choice
		/// matches the value stored in bank_type. An empty filter clears filtering and shows all
		/// rows.
		/// </summary>
		private void butSearch_Click(object sender, System.EventArgs e)
		{
			string sFilter="";
			string sText = EscapeLikeValue(txtSearch.Text);

			if (this.cboSearch.SelectedIndex == 0)
				sFilter = "code like '%" + sText + "%'";
			else if (this.cboSearch.SelectedIndex == 1)
				sFilter = "descr like '%" + sText + "%'";
			else if (this.cboSearch.SelectedIndex == 2)
				sFilter = "bank_type like '%" + sText + "%'";
		
			dvFilter.RowFilter = sFilter;
		}

		/// <summary>
		/// In DataView LIKE expressions * and % are wildcards and [ ] are escape brackets, so each
		/// is wrapped in brackets to match literally, for example 10% becomes 10[%]. Single quotes
		/// are doubled so the text stays inside its string literal.
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			if (value == null)
				return "";

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (char c in value)
			{
				if (c == '[' || c == ']' || c == '*' || c == '%')
					sb.Append('[').Append(c).Append(']');
				else if (c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Fills BankSql in dsBank through the shared general adapter; on failure or exception it
		/// shows a message and returns false, which stops printing.
		/// </summary>
		private bool LoadSqlTable()
		{
			try
			{
				if (!sqlFinance.OpenTable ( "BankSql", GenerateBankSql(), ref dsBank, ref MasterAdapter.adGeneral))
				{
					StdMsgBox.GeneralErr(sqlFinance.GetErrorMsg, "BankSql");

					return false;
				}
				else
					return true;
				

			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.TargetSite.ToString() + "\n" + ex.Source + "\n" + ex.Message, "Message");
				
				return false;
			}
		}

		/// <summary>
		/// Selects a subset of Bank columns for the current branch, ordered by code, with the
		/// branch value quote-escaped.
		/// </summary>
		private string GenerateBankSql()
		{
			string qString="Select Code as code,"
				+ "Branch as Branch, "
				+ "descr as descr,"
				+ "add1 as add1,"
				+ "add2 as add2,"
				+ "add3 as add3,"
				+ "add4 as add4, "
				+ "tel as tel, "
				+ "fax as fax "
				+ "FROM Bank "
				+ "WHERE Bank.branch = '" + SqlEscape(Profile.pBranch) + "' order by code asc";

			return qString;
		}

		/// <summary>
		/// The report file is loaded relative to the application base directory. The User formula
		/// receives the user name wrapped in quotes so the report treats it as a string literal.
		/// </summary>
		private void butPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				rptTitle = "Bank Listing";

				if (!LoadSqlTable()) 
					return;

				oRpt = new ReportDocument();
				string reportPath = AppDomain.CurrentDomain.BaseDirectory + @"Reports\Master\RptBank.rpt";
				oRpt.Load(reportPath);

				oRpt.SetDataSource(dsBank.Tables["BankSql"]);
				oRpt.DataDefinition.FormulaFields["User"].Text = "'" + Profile.pUser + "'";

				MasterRpt.fMdi = this;
				MasterRpt.ShowReport ( this.rptTitle, oRpt, false);
			}
			catch( Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Message");
			}

		}

		// ----------------- Delete Record ------------------
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			// Requires a row chosen by an earlier grid press; the user then confirms before DelRec
			// runs.
			if (uRow == null)
			{
				StdMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return;
			}

			if (!StandardMsgBox.DeleteConfirm())
			{
				return; 
			}

			if (DelRec())
			{
				StdMsgBox.DeleteSuccess();
			}

		}

		/// <summary>
		/// Deletes the row in uRow after two optional confirmations: one when the bank code is in
		/// use, and one when a matching BankFD record exists. Rows are first marked deleted in
		/// memory and then written back to the database. A Bank row is removed only for a band 0
		/// row; for a bank row gAcctNo stays empty, so the detail and FD selects match on an empty
		/// account number.
		/// </summary>
		private bool DelRec()
		{
			DataRow dr = null;
			bool yes=false;
			bool codeUsed = false;

			try
			{
				string gBranch = "";
				string gCode = "";
				string gAcctNo = "";

				gBranch = uRow.Cells["branch"].Value.ToString().Trim();
				gCode = uRow.Cells["code"].Value.ToString().Trim();

				// Only band 1 rows, the accounts, carry acct_no.
				if (uRow.Band.Index == 1)
					gAcctNo = uRow.Cells["acct_no"].Value.ToString().Trim();

				if (!MasterCodeUsed.Bank(gBranch, gCode, ref codeUsed))
				{
					StdMsgBox.GeneralInfo (MasterCodeUsed.errMsg);
					return yes;
				}

				if (codeUsed)
				{
					if (!StdMsgBox.CodeBeenUsedStillDelete("Bank Code"))
						return yes;
				}


				//---> Search FD
				if (!DataUtil.FindRec(ref dr, ds.Tables["BankFD"], "branch='" + gBranch +"' and code = '" + gCode + "' and acct_no ='" + gAcctNo + "'"))
				{
					StdMsgBox.GeneralInfo (DataUtil.errMsg);
					return yes;
				}

				// A non-null dr means a BankFD record exists for this branch, code and account.
				if (dr != null)
				{
					if (!StdMsgBox.CodeBeenUsedStillDelete("Account Code"))
						return yes;
				}


				if (uRow.Band.Index == 0)
				{
					foreach (DataRow dr1 in MasterAdapter.ds.Tables[MasterTBName.Bank].Select("branch = '" + gBranch + "' and code='" + gCode + "'  "))
					{
						dr1.Delete();
					}
				}
				
				foreach (DataRow dr1 in MasterAdapter.ds.Tables[MasterTBName.BankDetail].Select("branch = '" + gBranch + "' and code='" + gCode + "'  and acct_no='" + gAcctNo +"' "))
				{
					dr1.Delete();
				}

				foreach (DataRow dr1 in ds.Tables["BankFD"].Select("branch = '" + gBranch + "'  and code='" + gCode + "' and acct_no='" + gAcctNo + "' "))
				{
					dr1.Delete();
				}

				foreach (DataRow dr1 in ds.Tables["BankFDItm"].Select("branch = '" + gBranch + "' and code='" + gCode + "'  and acct_no='" + gAcctNo + "' "))
				{
					dr1.Delete();
				}


				// Updates run in the order Bank, BankDetail, BankFD, BankFDItm, and each one runs
				// only if the one before it succeeded.
				if (!MasterTbUpdate.Bank())
				{
					StdMsgBox.UpdateError(MasterTbUpdate.errMsg, "Bank");
					return yes;
				}

				if (!MasterTbUpdate.BankDetail())
				{
					StdMsgBox.UpdateError(MasterTbUpdate.errMsg, "BankDetail");
					return yes;
				}

				if (!sqlFinance.UpdateTable("BankFD", ref CBFDAdapter.adBankFD, ref ds))
				{
					StdMsgBox.GeneralInfo (sqlFinance.GetErrorMsg);
					return yes;
				}

				if (!sqlFinance.UpdateTable("BankFDItm", ref CBFDAdapter.adBankFDItm, ref ds))
				{
					StdMsgBox.GeneralInfo (sqlFinance.GetErrorMsg);					
					return yes;
				}

				yes=true;
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "DelRec");
				yes=false;
			}

			return yes;
		}
	}
}
