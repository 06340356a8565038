/*
 * Lists the current branch's customers in a grid and lets the user filter them by code or name,
 * open a detail form to add or edit one, delete one, or print the list. GetCustomer opens the
 * customer table for the login branch, and FilterCustomer points the shared view dv at that table,
 * applies the search text and updates the record count. The grid is bound to dv. The detail form's
 * OnChange event calls GetCustomer again, so the list refreshes after a save. Deleting runs
 * DelRec, which refuses customers that have transactions and otherwise clears or removes the
 * related rows in a fixed order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;

using ra.ce.common;
using ra.ce.fin.finMasterLib;
using ra.ce.fin.masterRpt;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmCustList.
	/// </summary>
	public class frmCustList : System.Windows.Forms.Form
	{

		#region Windows Designer Code 
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCust;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butNew;
		internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTotalRec;
		private System.Windows.Forms.Label lblTotalRecCap;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butPrint;
		private System.Windows.Forms.Button butSearch;
		private System.Windows.Forms.TextBox txtSearch;
		private System.Windows.Forms.ComboBox cboSearch;
		private System.ComponentModel.Container components = null;

		public frmCustList()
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

		private void InitializeComponent()
		{
			this.ugCust = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTotalRec = new System.Windows.Forms.Label();
			this.lblTotalRecCap = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.butPrint = new System.Windows.Forms.Button();
			this.butSearch = new System.Windows.Forms.Button();
			this.txtSearch = new System.Windows.Forms.TextBox();
			this.cboSearch = new System.Windows.Forms.ComboBox();
			((System.ComponentModel.ISupportInitialize)(this.ugCust)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugCust
			// 
			this.ugCust.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ugCust.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugCust.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugCust.Location = new System.Drawing.Point(6, 120);
			this.ugCust.Name = "ugCust";
			this.ugCust.Size = new System.Drawing.Size(568, 352);
			this.ugCust.TabIndex = 67;
			this.ugCust.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugCust_MouseDown);
			this.ugCust.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugCust_InitializeLayout);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butExit,
																					this.butDelete,
																					this.butNew});
			this.groupBox1.Location = new System.Drawing.Point(580, 40);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(64, 148);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(12, 102);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 2;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(12, 58);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 1;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(12, 14);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(656, 30);
			this.lblTitle.TabIndex = 61;
			this.lblTitle.Text = "     Customer List Maintenance";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(426, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(216, 30);
			this.lblUser.TabIndex = 62;
			// 
			// lblTotalRec
			// 
			this.lblTotalRec.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalRec.Location = new System.Drawing.Point(474, 96);
			this.lblTotalRec.Name = "lblTotalRec";
			this.lblTotalRec.TabIndex = 66;
			this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTotalRecCap
			// 
			this.lblTotalRecCap.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblTotalRecCap.Location = new System.Drawing.Point(380, 96);
			this.lblTotalRecCap.Name = "lblTotalRecCap";
			this.lblTotalRecCap.TabIndex = 65;
			this.lblTotalRecCap.Text = "Total Record(s)";
			this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butPrint,
																					this.butSearch,
																					this.txtSearch,
																					this.cboSearch});
			this.groupBox2.Location = new System.Drawing.Point(6, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(568, 56);
			this.groupBox2.TabIndex = 64;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Search Customer Details";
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
			this.cboSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSearch.Items.AddRange(new object[] {
														   "Code",
														   "Name"});
			this.cboSearch.Location = new System.Drawing.Point(16, 24);
			this.cboSearch.Name = "cboSearch";
			this.cboSearch.Size = new System.Drawing.Size(121, 21);
			this.cboSearch.TabIndex = 0;
			// 
			// frmCustList
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(656, 477);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		   this.lblUser,
																		   this.ugCust,
																		   this.groupBox1,
																		   this.lblTitle,
																		   this.lblTotalRec,
																		   this.lblTotalRecCap,
																		   this.groupBox2});
			this.Name = "frmCustList";
			this.Text = "Customer Listing";
			this.Load += new System.EventHandler(this.frmCustList_Load);
			((System.ComponentModel.ISupportInitialize)(this.ugCust)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private DataSet ds = new DataSet();
		/// <summary>
		/// View over the shared customer table in MasterAdapter.ds. FilterCustomer sets its table
		/// and row filter, and the grid is bound to it.
		/// </summary>
		private DataView dv = new DataView();

		private void frmCustList_Load(object sender, System.EventArgs e)
		{
			try
			{
				// SetUI runs first so the grid is styled and the search combo has a selection
				// before data is bound.
				SetUI();
				GetCustomer();
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "FormLoad");
			}
			
		}
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser); 
			StandardUI.SetUGrid(ref ugCust);
			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32,(int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32,(int)StdBtnImg32.Delete);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32,(int)StdBtnImg32.Exit);
			StandardUI.SetHorizonBtn(ref butSearch, ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter);
			StandardUI.SetHorizonBtn(ref butPrint, ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Printer);
			// Index 0 is "Code", so searches filter by code until the user picks "Name".
			cboSearch.SelectedIndex=0;
		}
		private void GetCustomer()
		{
			try
			{
				// If the table cannot be opened, the error is shown and the grid keeps whatever
				// data source it had.
				if (!MasterOpenTb.CustomerOpen(Profile.pBranch))
				{
					StdMsgBox.GeneralInfo(MasterOpenTb.errMsg); return;							
				}

				// Re-reads the table and reapplies the current search text, so a refresh after an
				// edit or delete keeps the user's filter.
				FilterCustomer();
								
				ugCust.DataSource = dv;
			}
			catch (Exception e)
			{
				StdMsgBox.GeneralErr(e.Source + "\n" + e.Message, "GetCustomer");
			}
			
		}
	
		/// <summary>
		/// Hides the address, contact, account and billing columns so that code and name are the
		/// main visible fields. Columns not named here keep their default visibility.
		/// </summary>
		private void ugCust_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["used_bill_addr"].Hidden = true;
			e.Layout.Bands[0].Columns["add1"].Hidden = true;
			e.Layout.Bands[0].Columns["add2"].Hidden = true;
			e.Layout.Bands[0].Columns["add3"].Hidden = true;
			e.Layout.Bands[0].Columns["add4"].Hidden = true;
			e.Layout.Bands[0].Columns["del_add1"].Hidden = true;
			e.Layout.Bands[0].Columns["del_add2"].Hidden = true;
			e.Layout.Bands[0].Columns["del_add3"].Hidden = true;
			e.Layout.Bands[0].Columns["del_add4"].Hidden = true;
			e.Layout.Bands[0].Columns["tel"].Hidden = true;
			e.Layout.Bands[0].Columns["fax"].Hidden = true;
			e.Layout.Bands[0].Columns["roc_no"].Hidden = true;
			e.Layout.Bands[0].Columns["terms_code"].Hidden = true;
			e.Layout.Bands[0].Columns["ctrl_acct"].Hidden = true;
			e.Layout.Bands[0].Columns["credit_limit"].Hidden = true;
			e.Layout.Bands[0].Columns["mthly_bill"].Hidden = true;
			e.Layout.Bands[0].Columns["show_ref"].Hidden = true;
			e.Layout.Bands[0].Columns["cust_ref_code"].Hidden = true;

			e.Layout.Bands[0].Columns["code"].Header.Caption = "Code";
			e.Layout.Bands[0].Columns["code"].Width = 100;

			e.Layout.Bands[0].Columns["name"].Header.Caption = "Name";
			e.Layout.Bands[0].Columns["name"].Width = 300;

			e.Layout.Bands[0].Columns["tel"].Header.Caption = "Tel";
			e.Layout.Bands[0].Columns["tel"].Format			= SystemSetting.TelFormat;
			e.Layout.Bands[0].Columns["tel"].Width = 120;

			e.Layout.Bands[0].Columns["fax"].Header.Caption = "Fax";
			e.Layout.Bands[0].Columns["fax"].Width = 120;
			e.Layout.Bands[0].Columns["fax"].Format			= SystemSetting.FaxFormat;
			e.Layout.Bands[0].Columns["print_duedate"].Hidden = true;


		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			OpenCustForm(true);
		}

		/// <summary>
		/// add = true starts a blank record for the login branch. Otherwise branch, code and ROC
		/// number come from the grid's active row, so an edit needs ActiveRow to be non-null.
		/// </summary>
		private void OpenCustForm(bool add)
		{			
			string branch									= Profile.pBranch;
			string code										= "";
			string rocNo									= ""; 
				
			if (!add)
			{
				branch					=  ugCust.ActiveRow.Cells["branch"].Value.ToString();
				code					=  ugCust.ActiveRow.Cells["code"].Value.ToString();
				rocNo					=  ugCust.ActiveRow.Cells["roc_no"].Value.ToString();
			}

			frmCust fsp = new frmCust(add, branch, code, rocNo);
			// Any change saved in the detail form calls GetCustomer, which reloads and refilters
			// this list.
			fsp.OnChange += new RefreshCustList(GetCustomer);
			Form fsp1 = fsp;
			UIUtility.OpenSingleForm(ref fsp1, this, false);
		}

		private void ugCust_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a left double-click opens a customer. A single click just selects the row,
			// because CellClickAction is RowSelect.
			if (e.Button == MouseButtons.Left && e.Clicks == 2) 
			{   
				UltraGridRow selectedRow = null; 
				Infragistics.Win.UIElement elementObject = this.ugCust.DisplayLayout.UIElement.ElementFromPoint(new Point (e.X, e.Y)); 
				// GetContext returns null when the point is on a header or empty space, so no form
				// opens there. OpenCustForm then reads ActiveRow, not this hit-tested row.
				selectedRow = (UltraGridRow) elementObject.GetContext (typeof(UltraGridRow));  
				if (selectedRow == null ) 
					return;
				OpenCustForm(false);
			} 
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void butSearch_Click(object sender, System.EventArgs e)
		{
			FilterCustomer();
		}

		/// <summary>
		/// Rebinds to the current customer table and then filters it. For example, choosing Name
		/// and typing O'Brien% gives the filter name like '%O''Brien[%]%'. Empty text clears the
		/// filter. The count label always shows the rows left in the view.
		/// </summary>
		private void FilterCustomer()
		{

			dv.Table						= MasterAdapter.ds.Tables[MasterTBName.Customer];
			if (txtSearch.Text != "")
			{
				// By Code
				if (cboSearch.SelectedIndex == 0)
					dv.RowFilter				= "code like '%" + EscapeFilterValue(txtSearch.Text) + "%'";

				// By Name
				else
					dv.RowFilter				= "name like '%" + EscapeFilterValue(txtSearch.Text) + "%'";
			}
			else
				dv.RowFilter				= "";
			
			lblTotalRec.Text				= dv.Count.ToString();

		}

		/// <summary>
		/// Brackets *, %, [ and ] so they match as plain characters in a DataView LIKE, and doubles
		/// single quotes to end the string literal safely. For example, 50% becomes 50[%].
		/// </summary>
		private static string EscapeFilterValue(string value)
		{
			System.Text.StringBuilder sb	= new System.Text.StringBuilder();
			foreach (char c in value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
					sb.Append('[').Append(c).Append(']');
				else if (c == '\'')
					sb.Append("''");
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		/// <summary>
		/// Turns null into an empty string and doubles single quotes for a SQL string literal. For
		/// example, O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no row is active, so the cell reads below always have a row.
			if (ugCust.ActiveRow == null )
				return;

			if (!StdMsgBox.DeleteConfirm())
				return;

			string branch									=  ugCust.ActiveRow.Cells["branch"].Value.ToString();
			string code										=  ugCust.ActiveRow.Cells["code"].Value.ToString();
			string rocNo									=  ugCust.ActiveRow.Cells["roc_no"].Value.ToString();

			// The list is reloaded only when every delete step succeeded.
			if (DelRec(branch, code, rocNo)) 
			{
				StdMsgBox.DeleteSuccess();
				GetCustomer();
			}
		}

		/// <summary>
		/// Returns true only if the customer is unused and all four steps succeed. The steps stop
		/// at the first that returns false, and the ones already run are not undone here.
		/// </summary>
		private bool DelRec(string sBranch, string sCode, string sRoc)
		{
			bool isSuccess						= false;
 
			// Looks for any transaction in InvArBoth for this branch and customer code. Any match
			// blocks the delete.
			string selStr						= "Select  branch, doc_no, batch_no, trx_type, inv_type, doc_type,"
				+ " cust_code, trx_date, doc_date, curr, "
				+ " rate, amount, note_amt, paid_amt, ref_no, "
				+ " approved,  printed, full_paid_on, paid, "
				+ " statistic, is_draft, inv_is_draft, is_dispute, "
				+ " fr_module, bil_posted, ar_posted, cancel, "
				+ " status, preprint_no, is_cms,  source "
				+ " from InvArBoth where branch = '" + SqlText(sBranch)
				+ "' AND cust_code='" + SqlText(sCode) + "'";

			bool hasRecord						= false;
			// RecordExist returning false means the query itself failed, which is reported
			// differently from "customer in use".
			if (ceSqlMethod.sqlFinance.RecordExist(selStr, ref hasRecord))
			{
				if (hasRecord)
				{
					StdMsgBox.GeneralInformation("Customer has been used. Delete Aborted.", "Message");
					return isSuccess;
					
				}
			}
			else
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "DelRec");
				return isSuccess;
			}


			// Order: trader flag, customer account, contacts, bank guarantees. The trader, account
			// and guarantee steps use the finance connection's tables, and the trader and contact
			// steps use sqlWorkRef.
			if (!UpdateTrader(sBranch, sRoc, sCode))
				return isSuccess;

			if (!DeleteCustAcct(sBranch, sCode)) 
				return isSuccess;

			if (!DeleteContact(sBranch, sRoc))
				return isSuccess;

			if (!DeleteBank(sBranch, sRoc))
				return isSuccess;

			isSuccess							= true;
			return isSuccess;
		}

		/// <summary>
		/// Deletes the branch's bank guarantees of the ROC number.
		/// </summary>
		private bool DeleteBank(string branch, string code)
		{
			bool isSuccess						= false;
			string sqlStr						= "";
			try
			{
				// The second parameter holds the ROC number passed by DelRec and is matched
				// against roc_no.
				sqlStr							= "Delete from BankGuarantee where branch = '" + SqlText(branch) + "' and roc_no = '" + SqlText(code) + "'";
				isSuccess						= ceSqlMethod.sqlFinance.ExecuteNonQuery(sqlStr);
				if (!isSuccess)
					StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "DeleteBankGurantee");
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" +er.Message, "DeleteBank");
				isSuccess						= false;
			}

			return isSuccess;
		}

		private bool DeleteContact(string branch, string roc)
		{
			bool isSuccess						= false;
			string sqlStr						= "";
			try
			{
				sqlStr							= "Delete from Contact where branch = '" + SqlText(branch) + "' and roc_no = '" + SqlText(roc) + "'";
				// Contacts are deleted through the sqlWorkRef connection, not the finance one.
				isSuccess						= ceSqlMethod.sqlWorkRef.ExecuteNonQuery(sqlStr);
				if (!isSuccess)
					StdMsgBox.GeneralErr(ceSqlMethod.sqlWorkRef.GetErrorMsg, "DeleteContact");
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "DeleteContact");
				isSuccess						= false;
			}

			return isSuccess;
		}

		private bool UpdateTrader(string sBranch, string sRoc, string Scode)
		{
			bool isSuccess						= false;
			string sqlStr						= "";
			try {
				// Clears is_cust on the trader matching the ROC number and customer code in the
				// login branch. The trader row itself stays.
				sqlStr							= "Update " + MasterTBName.Trader + " set is_cust = 0 where branch = '" + SqlText(Profile.pBranch)
					+ "' and roc_no = '" + SqlText(sRoc) + "' and trader ='" + SqlText(Scode) + "'";
				isSuccess						= ceSqlMethod.sqlWorkRef.ExecuteNonQuery(sqlStr);
				if (!isSuccess)
				{
					StandardMsgBox.UpdateError(ceSqlMethod.sqlWorkRef.GetErrorMsg, "UpdateTrader");
					return isSuccess;
				}		
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "UpdateTrader");
				isSuccess						= false;
			}

			return isSuccess;
		}

		private bool DeleteCustAcct(string branch, string code)
		{
			bool isSuccess						= false;
			string sqlStr						= "";
			try
			{
				// Removes the customer account row by branch and code. A failure is shown as an
				// information message and stops DelRec.
				sqlStr							= "Delete from CustAcct where branch = '" + SqlText(branch) + "' and code = '" + SqlText(code) + "'";
				isSuccess						= ceSqlMethod.sqlFinance.ExecuteNonQuery(sqlStr);
				if (!isSuccess)
				{
					StdMsgBox.GeneralInfo(ceSqlMethod.sqlFinance.GetErrorMsg);
					return isSuccess;
				}
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "UpdateCustCtrl");
				isSuccess						= false;
			}

			return isSuccess;
		}

		private void butPrint_Click(object sender, System.EventArgs e)
		{
			try
			{
				CrystalDecisions.CrystalReports.Engine.ReportDocument reportDocument = new CrystalDecisions.CrystalReports.Engine.ReportDocument();

				reportDocument = new masterRpt.Reports.RptCustomer();
				// The report is fed the whole customer table, not dv, so the printout ignores the
				// search filter.
				reportDocument.SetDataSource(MasterAdapter.ds.Tables[MasterTBName.Customer]);
				// The user name is wrapped in quotes so the formula field treats it as a string
				// literal.
				reportDocument.DataDefinition.FormulaFields["User"].Text = "'"+ Profile.pUser + "'";

				// Sets this form as the report's parent before showing it.
				ra.ce.fin.masterRpt.MasterRpt.fMdi = this;
				ra.ce.fin.masterRpt.MasterRpt.ShowReport("Customer Listing", reportDocument, false);
			}
			catch (Exception ex)
			{
				StdMsgBox.ShowCatchErr(ex);
			}
		}
	}
}
