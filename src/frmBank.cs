/*
 * Edits one bank of a branch and its accounts. Load opens the shared Bank and BankDetail tables of
 * MasterAdapter.ds when they are absent, then makes dtAcct, an empty copy of BankDetail's
 * structure, which the account grid shows through dvAcct. The account fields work on that copy
 * only: a grid click fills them, OK writes them by account number, Remove deletes the grid's
 * active account. Save checks the bank fields, writes the bank row into the shared Bank table and
 * matches the shared BankDetail rows to the copy, then updates Bank before BankDetail. When an
 * update fails, the pending changes of those tables are rejected.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// One bank and its accounts. The bank is kept in MasterAdapter.ds (the tables the bank list
	/// shows), so a save shows at once in the list. The accounts are edited in a copy of the
	/// bank's BankDetail rows, which Save writes back.
	/// </summary>
	public class frmBank : System.Windows.Forms.Form
	{
		private string sBranch = "";
		/// <summary>
		/// The code of the bank being edited; empty in add mode and set to the saved code after a
		/// good save.
		/// </summary>
		private string sCode = "";
		/// <summary>
		/// Chooses insert or update in SaveRec and whether the code field is open; the constructors
		/// set it and AddMode changes it.
		/// </summary>
		private bool bAdd = true;
		/// <summary>
		/// Null until LoadTable runs, so AddMode and LoadRec can only follow a LoadTable that
		/// returned true.
		/// </summary>
		private DataTable dtAcct = null;
		/// <summary>
		/// A DataView shows current rows by default, so accounts marked deleted in dtAcct drop out
		/// of the grid while they wait for AcceptChanges.
		/// </summary>
		private DataView dvAcct = new DataView();

		internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ComboBox cboBankType;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtDescr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtAdd1;
		private System.Windows.Forms.TextBox txtAdd2;
		private System.Windows.Forms.TextBox txtAdd3;
		private System.Windows.Forms.TextBox txtAdd4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtTel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtContact;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox txtBankBranchCode;
		private System.Windows.Forms.CheckBox chkLimit;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneChequeLimit;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtAcctNo;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.ComboBox cboAcctType;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtCtrlAcct;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneOpenBal;
		private System.Windows.Forms.Button butAcctNew;
		private System.Windows.Forms.Button butAcctOK;
		private System.Windows.Forms.Button butAcctRemove;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugAcct;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.ComponentModel.Container components = null;

		/// <summary>A new bank of the branch.</summary>
		public frmBank(string branch)
		{
			InitializeComponent();
			sBranch = branch;
			bAdd = true;
		}

		/// <summary>The bank of the branch with this code.</summary>
		public frmBank(string branch, string code)
		{
			InitializeComponent();
			sBranch = branch;
			sCode = code;
			bAdd = false;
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
		/// The account grid allows no edits or deletes; accounts change only through the fields
		/// above it and the New, OK and Remove buttons.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblMode = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cboBankType = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDescr = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtAdd1 = new System.Windows.Forms.TextBox();
			this.txtAdd2 = new System.Windows.Forms.TextBox();
			this.txtAdd3 = new System.Windows.Forms.TextBox();
			this.txtAdd4 = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.txtTel = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtContact = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtBankBranchCode = new System.Windows.Forms.TextBox();
			this.chkLimit = new System.Windows.Forms.CheckBox();
			this.uneChequeLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label9 = new System.Windows.Forms.Label();
			this.txtAcctNo = new System.Windows.Forms.TextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.cboAcctType = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtCtrlAcct = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.uneOpenBal = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.butAcctNew = new System.Windows.Forms.Button();
			this.butAcctOK = new System.Windows.Forms.Button();
			this.butAcctRemove = new System.Windows.Forms.Button();
			this.ugAcct = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butNew = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.uneChequeLimit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uneOpenBal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugAcct)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(696, 28);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "     Bank";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(464, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(232, 28);
			this.lblUser.TabIndex = 1;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMode
			// 
			this.lblMode.Location = new System.Drawing.Point(456, 34);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(120, 20);
			this.lblMode.TabIndex = 2;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label1,
																					this.txtCode,
																					this.label2,
																					this.cboBankType,
																					this.label3,
																					this.txtDescr,
																					this.label4,
																					this.txtAdd1,
																					this.txtAdd2,
																					this.txtAdd3,
																					this.txtAdd4,
																					this.label5,
																					this.txtTel,
																					this.label6,
																					this.txtFax,
																					this.label7,
																					this.txtContact,
																					this.label8,
																					this.txtBankBranchCode,
																					this.chkLimit,
																					this.uneChequeLimit});
			this.groupBox1.Location = new System.Drawing.Point(16, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(560, 244);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Bank Details";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(104, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Code";
			// 
			// txtCode
			// 
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(120, 20);
			this.txtCode.MaxLength = 10;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(130, 20);
			this.txtCode.TabIndex = 1;
			this.txtCode.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(270, 22);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 16);
			this.label2.TabIndex = 2;
			this.label2.Text = "Bank Type";
			// 
			// cboBankType
			// 
			this.cboBankType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboBankType.Location = new System.Drawing.Point(360, 20);
			this.cboBankType.Name = "cboBankType";
			this.cboBankType.Size = new System.Drawing.Size(150, 21);
			this.cboBankType.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(104, 16);
			this.label3.TabIndex = 4;
			this.label3.Text = "Description";
			// 
			// txtDescr
			// 
			this.txtDescr.Location = new System.Drawing.Point(120, 44);
			this.txtDescr.MaxLength = 50;
			this.txtDescr.Name = "txtDescr";
			this.txtDescr.Size = new System.Drawing.Size(390, 20);
			this.txtDescr.TabIndex = 5;
			this.txtDescr.Text = "";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 70);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 16);
			this.label4.TabIndex = 6;
			this.label4.Text = "Address";
			// 
			// txtAdd1
			// 
			this.txtAdd1.Location = new System.Drawing.Point(120, 68);
			this.txtAdd1.MaxLength = 40;
			this.txtAdd1.Name = "txtAdd1";
			this.txtAdd1.Size = new System.Drawing.Size(390, 20);
			this.txtAdd1.TabIndex = 7;
			this.txtAdd1.Text = "";
			// 
			// txtAdd2
			// 
			this.txtAdd2.Location = new System.Drawing.Point(120, 92);
			this.txtAdd2.MaxLength = 40;
			this.txtAdd2.Name = "txtAdd2";
			this.txtAdd2.Size = new System.Drawing.Size(390, 20);
			this.txtAdd2.TabIndex = 8;
			this.txtAdd2.Text = "";
			// 
			// txtAdd3
			// 
			this.txtAdd3.Location = new System.Drawing.Point(120, 116);
			this.txtAdd3.MaxLength = 40;
			this.txtAdd3.Name = "txtAdd3";
			this.txtAdd3.Size = new System.Drawing.Size(390, 20);
			this.txtAdd3.TabIndex = 9;
			this.txtAdd3.Text = "";
			// 
			// txtAdd4
			// 
			this.txtAdd4.Location = new System.Drawing.Point(120, 140);
			this.txtAdd4.MaxLength = 40;
			this.txtAdd4.Name = "txtAdd4";
			this.txtAdd4.Size = new System.Drawing.Size(390, 20);
			this.txtAdd4.TabIndex = 10;
			this.txtAdd4.Text = "";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 166);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(104, 16);
			this.label5.TabIndex = 11;
			this.label5.Text = "Tel";
			// 
			// txtTel
			// 
			this.txtTel.Location = new System.Drawing.Point(120, 164);
			this.txtTel.MaxLength = 20;
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(130, 20);
			this.txtTel.TabIndex = 12;
			this.txtTel.Text = "";
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(270, 166);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(88, 16);
			this.label6.TabIndex = 13;
			this.label6.Text = "Fax";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(360, 164);
			this.txtFax.MaxLength = 20;
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(150, 20);
			this.txtFax.TabIndex = 14;
			this.txtFax.Text = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 190);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(104, 16);
			this.label7.TabIndex = 15;
			this.label7.Text = "Contact";
			// 
			// txtContact
			// 
			this.txtContact.Location = new System.Drawing.Point(120, 188);
			this.txtContact.MaxLength = 40;
			this.txtContact.Name = "txtContact";
			this.txtContact.Size = new System.Drawing.Size(130, 20);
			this.txtContact.TabIndex = 16;
			this.txtContact.Text = "";
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(270, 190);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(88, 16);
			this.label8.TabIndex = 17;
			this.label8.Text = "Branch Code";
			// 
			// txtBankBranchCode
			// 
			this.txtBankBranchCode.Location = new System.Drawing.Point(360, 188);
			this.txtBankBranchCode.MaxLength = 10;
			this.txtBankBranchCode.Name = "txtBankBranchCode";
			this.txtBankBranchCode.Size = new System.Drawing.Size(150, 20);
			this.txtBankBranchCode.TabIndex = 18;
			this.txtBankBranchCode.Text = "";
			// 
			// chkLimit
			// 
			this.chkLimit.Location = new System.Drawing.Point(12, 212);
			this.chkLimit.Name = "chkLimit";
			this.chkLimit.Size = new System.Drawing.Size(104, 20);
			this.chkLimit.TabIndex = 19;
			this.chkLimit.Text = "Cheque Limit";
			this.chkLimit.CheckedChanged += new System.EventHandler(this.chkLimit_CheckedChanged);
			// 
			// uneChequeLimit
			// 
			this.uneChequeLimit.FormatString = "#,##0.00";
			this.uneChequeLimit.Location = new System.Drawing.Point(120, 212);
			this.uneChequeLimit.Name = "uneChequeLimit";
			this.uneChequeLimit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneChequeLimit.Size = new System.Drawing.Size(130, 20);
			this.uneChequeLimit.TabIndex = 20;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.label9,
																					this.txtAcctNo,
																					this.label10,
																					this.cboAcctType,
																					this.label11,
																					this.txtCtrlAcct,
																					this.label12,
																					this.uneOpenBal,
																					this.butAcctNew,
																					this.butAcctOK,
																					this.butAcctRemove,
																					this.ugAcct});
			this.groupBox2.Location = new System.Drawing.Point(16, 304);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(560, 244);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Accounts";
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 22);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(104, 16);
			this.label9.TabIndex = 0;
			this.label9.Text = "Account No";
			// 
			// txtAcctNo
			// 
			this.txtAcctNo.Location = new System.Drawing.Point(120, 20);
			this.txtAcctNo.MaxLength = 20;
			this.txtAcctNo.Name = "txtAcctNo";
			this.txtAcctNo.Size = new System.Drawing.Size(130, 20);
			this.txtAcctNo.TabIndex = 1;
			this.txtAcctNo.Text = "";
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(270, 22);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(88, 16);
			this.label10.TabIndex = 2;
			this.label10.Text = "Account Type";
			// 
			// cboAcctType
			// 
			this.cboAcctType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboAcctType.Location = new System.Drawing.Point(360, 20);
			this.cboAcctType.Name = "cboAcctType";
			this.cboAcctType.Size = new System.Drawing.Size(150, 21);
			this.cboAcctType.TabIndex = 3;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 46);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(104, 16);
			this.label11.TabIndex = 4;
			this.label11.Text = "Control Account";
			// 
			// txtCtrlAcct
			// 
			this.txtCtrlAcct.Location = new System.Drawing.Point(120, 44);
			this.txtCtrlAcct.MaxLength = 20;
			this.txtCtrlAcct.Name = "txtCtrlAcct";
			this.txtCtrlAcct.Size = new System.Drawing.Size(130, 20);
			this.txtCtrlAcct.TabIndex = 5;
			this.txtCtrlAcct.Text = "";
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(270, 46);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(88, 16);
			this.label12.TabIndex = 6;
			this.label12.Text = "Opening Bal.";
			// 
			// uneOpenBal
			// 
			this.uneOpenBal.FormatString = "#,##0.00";
			this.uneOpenBal.Location = new System.Drawing.Point(360, 44);
			this.uneOpenBal.Name = "uneOpenBal";
			this.uneOpenBal.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
			this.uneOpenBal.Size = new System.Drawing.Size(150, 20);
			this.uneOpenBal.TabIndex = 7;
			// 
			// butAcctNew
			// 
			this.butAcctNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAcctNew.Location = new System.Drawing.Point(120, 70);
			this.butAcctNew.Name = "butAcctNew";
			this.butAcctNew.Size = new System.Drawing.Size(75, 24);
			this.butAcctNew.TabIndex = 8;
			this.butAcctNew.Text = "New";
			this.butAcctNew.Click += new System.EventHandler(this.butAcctNew_Click);
			// 
			// butAcctOK
			// 
			this.butAcctOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAcctOK.Location = new System.Drawing.Point(200, 70);
			this.butAcctOK.Name = "butAcctOK";
			this.butAcctOK.Size = new System.Drawing.Size(75, 24);
			this.butAcctOK.TabIndex = 9;
			this.butAcctOK.Text = "OK";
			this.butAcctOK.Click += new System.EventHandler(this.butAcctOK_Click);
			// 
			// butAcctRemove
			// 
			this.butAcctRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAcctRemove.Location = new System.Drawing.Point(280, 70);
			this.butAcctRemove.Name = "butAcctRemove";
			this.butAcctRemove.Size = new System.Drawing.Size(75, 24);
			this.butAcctRemove.TabIndex = 10;
			this.butAcctRemove.Text = "Remove";
			this.butAcctRemove.Click += new System.EventHandler(this.butAcctRemove_Click);
			// 
			// ugAcct
			// 
			this.ugAcct.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugAcct.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugAcct.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugAcct.Location = new System.Drawing.Point(12, 102);
			this.ugAcct.Name = "ugAcct";
			this.ugAcct.Size = new System.Drawing.Size(536, 130);
			this.ugAcct.TabIndex = 11;
			this.ugAcct.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugAcct_MouseDown);
			this.ugAcct.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugAcct_InitializeLayout);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butNew,
																					this.butSave,
																					this.butExit});
			this.groupBox3.Location = new System.Drawing.Point(592, 56);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(88, 212);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(6, 16);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(75, 60);
			this.butNew.TabIndex = 0;
			this.butNew.Text = "New";
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(6, 80);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(75, 60);
			this.butSave.TabIndex = 1;
			this.butSave.Text = "Save";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 144);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(75, 60);
			this.butExit.TabIndex = 2;
			this.butExit.Text = "Exit";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// frmBank
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(696, 560);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox3,
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblMode,
																		  this.lblUser,
																		  this.lblTitle});
			this.Name = "frmBank";
			this.Text = "Bank";
			this.Load += new System.EventHandler(this.frmBank_Load);
			((System.ComponentModel.ISupportInitialize)(this.uneChequeLimit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uneOpenBal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugAcct)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void frmBank_Load(object sender, System.EventArgs e)
		{
			try
			{
				// SetUI must come before LoadTable: binding the grid raises
				// ugAcct_InitializeLayout, which reads the account type table that SetUI builds.
				SetUI();
				lblUser.Text = "User:  " + Profile.pUser;

				// LoadTable must succeed before AddMode or LoadRec, as both use dtAcct.
				if (!LoadTable())
					return;

				if (bAdd)
					AddMode(true);
				else
					LoadRec();
			}
			catch (Exception ex)
			{
				// After an error the form stays open with whatever was loaded.
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "FormLoad");
			}
		}

		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref this.lblTitle);
			StandardUI.SetLblUsrPro(ref this.lblUser);
			StandardUI.SetLblModePro(ref this.lblMode);

			StandardUI.SetBtnPro(ref this.butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref this.butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref this.butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);

			Control[] ctlArr = {this.groupBox1, this.groupBox2, this.groupBox3};
			StandardUI.SetGBPro(ref ctlArr);

			// The account fields are marked mandatory here but are checked by butAcctOK_Click, not
			// by ChkMandatory.
			Control[] ctlMand = {this.txtCode, this.txtDescr, this.cboBankType, this.txtAcctNo, this.cboAcctType};
			StandardUI.SetMandatoryField(ref ctlMand, StandardUI.clrMand);

			StandardUI.SetUGrid(ref this.ugAcct);

			// The bank list builds these lists too; an open list keeps its own value lists.
			if (!FinFixArray.ds.Tables.Contains(FinFixArray.BankTypeTb))
				FinFixArray.SetBankType();
			if (!FinFixArray.ds.Tables.Contains(FinFixArray.BankAcctTypeTb))
				FinFixArray.SetBankAccType();
			FinFixArray.SetCBODataSource(ref this.cboBankType, FinFixArray.BankTypeTb);
			FinFixArray.SetCBODataSource(ref this.cboAcctType, FinFixArray.BankAcctTypeTb);
		}

		/// <summary>
		/// Doubles single quotes so a value fits inside a quoted literal in a DataTable filter; A'B
		/// becomes A''B, and the filter reads code = 'A''B'.
		/// </summary>
		private static string SqlText(string value)
		{
			return value.Replace("'", "''");
		}

		/// <summary>
		/// The banks and accounts of the branch, opened unless the bank list has them open, and
		/// this form's copy of the accounts.
		/// </summary>
		private bool LoadTable()
		{
			try
			{
				// The table is opened only when the set lacks it; one already in the set is used
				// as it stands.
				if (!MasterAdapter.ds.Tables.Contains(MasterTBName.Bank) && !MasterOpenTb.Bank(sBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg, MasterTBName.Bank);
					return false;
				}

				if (!MasterAdapter.ds.Tables.Contains(MasterTBName.BankDetail) && !MasterOpenTb.BankDetail(sBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg, MasterTBName.BankDetail);
					return false;
				}

				// Clone takes the columns and constraints but no rows; LoadRec fills the copy.
				dtAcct = MasterAdapter.ds.Tables[MasterTBName.BankDetail].Clone();
				dtAcct.TableName = "Acct";
				dvAcct.Table = dtAcct;
				// Binding the view raises ugAcct_InitializeLayout.
				ugAcct.DataSource = dvAcct;
				return true;
			}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadTable");
				return false;
			}
		}

		private void ugAcct_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			// Each named column must exist in BankDetail; a missing name throws inside the layout
			// event.
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["code"].Hidden = true;
			e.Layout.Bands[0].Columns["bank_mark"].Hidden = true;

			e.Layout.Bands[0].Columns["acct_no"].Header.Caption = "Account No";
			e.Layout.Bands[0].Columns["acct_no"].Width = 110;

			e.Layout.Bands[0].Columns["acct_type"].Header.Caption = "Account Type";
			e.Layout.Bands[0].Columns["acct_type"].Width = 110;

			e.Layout.Bands[0].Columns["ctrl_acct"].Header.Caption = "Control Account";
			e.Layout.Bands[0].Columns["ctrl_acct"].Width = 100;

			UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["opening_bal"], "Opening Balance", 95);
			UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["balance"], "Balance", 95);

			// Hooks the account type table to the acct_type column through its code and descr
			// columns.
			UWinGridUtil.SetValueList(FinFixArray.ds.Tables[FinFixArray.BankAcctTypeTb], ugAcct, "acctType", "code", "descr", 0, "acct_type");
		}

		/// <summary>
		/// Add mode (true): empty fields, the code open for a new bank. Otherwise the code of the
		/// saved bank is locked.
		/// </summary>
		private void AddMode(bool add)
		{
			// A local is needed because SetKeyActive and SetKeyDeactive take the control by ref.
			Control ctl = txtCode;
			bAdd = add;
			if (add)
			{
				sCode = "";
				txtCode.Text = "";
				txtDescr.Text = "";
				// Each combo falls back to its first item, or to no item when the list is empty.
				cboBankType.SelectedIndex = cboBankType.Items.Count > 0 ? 0 : -1;
				txtAdd1.Text = "";
				txtAdd2.Text = "";
				txtAdd3.Text = "";
				txtAdd4.Text = "";
				txtTel.Text = "";
				txtFax.Text = "";
				txtContact.Text = "";
				txtBankBranchCode.Text = "";
				chkLimit.Checked = false;
				uneChequeLimit.Value = 0;
				uneChequeLimit.Enabled = false;
				// Clear removes the rows outright rather than marking them deleted, so nothing of
				// the previous bank is left in the copy.
				dtAcct.Clear();
				InitAcct();

				StandardUI.SetKeyActive(ref ctl);
				lblMode.Text = StdLblMode.New;
				butNew.Enabled = false;
				txtCode.Focus();
			}
			else
			{
				// The code is the key of SaveRec's filter; locking it keeps the save on the bank
				// that was loaded.
				StandardUI.SetKeyDeactive(ref ctl);
				lblMode.Text = StdLblMode.Edit;
				butNew.Enabled = true;
				txtDescr.Focus();
			}
		}

		/// <summary>The bank sCode of the branch and a copy of its accounts.</summary>
		private void LoadRec()
		{
			DataRow dr = null;
			// FindRec returns false on a lookup error, with the message in errMsg; true with dr
			// still null means no such bank.
			if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables[MasterTBName.Bank], "branch = '" + SqlText(sBranch) + "' and code = '" + SqlText(sCode) + "'"))
			{
				StdMsgBox.GeneralInfo(DataUtil.errMsg);
				return;
			}
			if (dr == null)
			{
				StdMsgBox.RecNoFound("Bank " + sCode);
				// A missing bank turns the form into a new bank rather than closing it.
				AddMode(true);
				return;
			}

			txtCode.Text = dr["code"].ToString();
			txtDescr.Text = dr["descr"].ToString();
			cboBankType.SelectedValue = dr["bank_type"].ToString();
			txtAdd1.Text = dr["add1"].ToString();
			txtAdd2.Text = dr["add2"].ToString();
			txtAdd3.Text = dr["add3"].ToString();
			txtAdd4.Text = dr["add4"].ToString();
			txtTel.Text = dr["tel"].ToString();
			txtFax.Text = dr["fax"].ToString();
			txtContact.Text = dr["contact"].ToString();
			txtBankBranchCode.Text = dr["bank_branch_code"].ToString();
			chkLimit.Checked = ConvertUtil.ConvertObjToBool(dr["is_limit"]);
			uneChequeLimit.Value = dr["cheque_limit"];
			uneChequeLimit.Enabled = chkLimit.Checked;

			dtAcct.Clear();
			// The bank's accounts are copied in account number order; the shared rows stay
			// untouched until Save.
			foreach (DataRow drAcct in MasterAdapter.ds.Tables[MasterTBName.BankDetail].Select("branch = '" + SqlText(sBranch) + "' and code = '" + SqlText(sCode) + "'", "acct_no"))
				dtAcct.ImportRow(drAcct);
			// The copy starts with no pending changes, so a later Remove marks these rows deleted,
			// and Save sees them gone.
			dtAcct.AcceptChanges();
			InitAcct();

			AddMode(false);
		}

		private void chkLimit_CheckedChanged(object sender, System.EventArgs e)
		{
			// Only the editor is switched; an unchecked limit is stored as 0 by SaveRec.
			uneChequeLimit.Enabled = chkLimit.Checked;
		}

		// ----------------- Accounts ------------------
		private void InitAcct()
		{
			txtAcctNo.Text = "";
			cboAcctType.SelectedIndex = cboAcctType.Items.Count > 0 ? 0 : -1;
			txtCtrlAcct.Text = "";
			uneOpenBal.Value = 0;
		}

		private void butAcctNew_Click(object sender, System.EventArgs e)
		{
			InitAcct();
			txtAcctNo.Focus();
		}

		private void ugAcct_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// The hit test finds the row under the mouse; headers and empty grid space give a
				// null row, which is ignored.
				UltraGridRow uRow = (UltraGridRow)ugAcct.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y)).GetContext(typeof(UltraGridRow));
				if (uRow == null)
					return;

				// The clicked account fills the fields; OK then changes that account, as it looks
				// accounts up by number.
				txtAcctNo.Text = uRow.Cells["acct_no"].Value.ToString();
				cboAcctType.SelectedValue = uRow.Cells["acct_type"].Value.ToString();
				txtCtrlAcct.Text = uRow.Cells["ctrl_acct"].Value.ToString();
				uneOpenBal.Value = uRow.Cells["opening_bal"].Value;
			}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "ugAcct_MouseDown");
			}
		}

		/// <summary>
		/// Puts the account fields into the account list: the account with this number is
		/// changed, or a new one is added. Its balance moves with its opening balance.
		/// </summary>
		private void butAcctOK_Click(object sender, System.EventArgs e)
		{
			if (txtAcctNo.Text.Trim() == "")
			{
				StdMsgBox.MandatoryFail(ref txtAcctNo, "Account No");
				return;
			}
			if (cboAcctType.SelectedIndex < 0)
			{
				StdMsgBox.MandatoryFail(ref cboAcctType, "Account Type");
				return;
			}

			double openBal = ConvertUtil.ConvertObjToDouble(uneOpenBal.Value);
			DataRow dr = null;
			// In the copy, which holds one bank, the account number alone is the key.
			if (!DataUtil.FindRec(ref dr, dtAcct, "acct_no = '" + SqlText(txtAcctNo.Text.Trim()) + "'"))
			{
				StdMsgBox.GeneralInfo(DataUtil.errMsg);
				return;
			}

			// A changed account number in the fields adds a new account; the one loaded before
			// stays in the list.
			if (dr == null)
			{
				dr = dtAcct.NewRow();
				dr["branch"] = sBranch;
				dr["acct_no"] = txtAcctNo.Text.Trim();
				// A new account's balance starts at its opening balance.
				dr["balance"] = openBal;
			}
			else
			{
				// The balance keeps its movements: balance 1500, old opening 1000, new opening
				// 1200 gives 1500 + 1200 - 1000 = 1700.
				dr["balance"] = ConvertUtil.ConvertObjToDouble(dr["balance"]) + openBal - ConvertUtil.ConvertObjToDouble(dr["opening_bal"]);
			}
			dr["acct_type"] = cboAcctType.SelectedValue.ToString();
			dr["ctrl_acct"] = txtCtrlAcct.Text.Trim();
			dr["opening_bal"] = openBal;
			// Only a new row is still detached; a found row was changed in place.
			if (dr.RowState == DataRowState.Detached)
				dtAcct.Rows.Add(dr);

			InitAcct();
		}

		private void butAcctRemove_Click(object sender, System.EventArgs e)
		{
			if (ugAcct.ActiveRow == null)
			{
				StdMsgBox.GeneralInformation("Please select an account to remove......", "Invalid Remove Performance");
				return;
			}

			// The active grid row, not the account field, picks the account; Delete marks a loaded
			// row deleted and drops an added one at once.
			foreach (DataRow dr in dtAcct.Select("acct_no = '" + SqlText(ugAcct.ActiveRow.Cells["acct_no"].Value.ToString()) + "'"))
				dr.Delete();
			InitAcct();
		}

		// ----------------- Bank ------------------
		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private bool ChkMandatory()
		{
			// The first empty field stops the check, and MandatoryFail's result is returned.
			if (txtCode.Text.Trim() == "")
				return StdMsgBox.MandatoryFail(ref txtCode, "Bank Code");
			if (txtDescr.Text.Trim() == "")
				return StdMsgBox.MandatoryFail(ref txtDescr, "Description");
			if (cboBankType.SelectedIndex < 0)
				return StdMsgBox.MandatoryFail(ref cboBankType, "Bank Type");
			return true;
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!ChkMandatory())
				return;

			// Nothing is written unless the user confirms.
			if (!StandardMsgBox.SaveConfirmation())
				return;

			if (SaveRec())
			{
				// AddMode(false) locks the code of the saved bank and sets the Edit label, which
				// Saved then replaces.
				AddMode(false);
				lblMode.Text = StdLblMode.Saved;
				StdMsgBox.SaveSuccess();
			}
		}

		/// <summary>
		/// Writes the bank and its accounts into the tables of the list, then to the database.
		/// When the database refuses, the tables drop the changes again.
		/// </summary>
		private bool SaveRec()
		{
			DataTable dtBank = MasterAdapter.ds.Tables[MasterTBName.Bank];
			DataTable dtDetail = MasterAdapter.ds.Tables[MasterTBName.BankDetail];
			DataRow dr = null;
			string code = txtCode.Text.Trim();
			// In edit mode the code field is locked, so this code is the loaded sCode.
			string filter = "branch = '" + SqlText(sBranch) + "' and code = '" + SqlText(code) + "'";

			try
			{
				if (!DataUtil.FindRec(ref dr, dtBank, filter))
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return false;
				}

				if (bAdd)
				{
					// A new bank may not reuse the code of a bank already in the table.
					if (dr != null)
					{
						StdMsgBox.PrimaryKeyExist("Bank Code");
						txtCode.Focus();
						return false;
					}
					dr = dtBank.NewRow();
					dr["branch"] = sBranch;
					dr["code"] = code;
				}
				else if (dr == null)
				{
					StdMsgBox.RecNoFound("Bank " + code);
					return false;
				}

				dr["descr"] = txtDescr.Text.Trim();
				dr["bank_type"] = cboBankType.SelectedValue.ToString();
				dr["add1"] = txtAdd1.Text.Trim();
				dr["add2"] = txtAdd2.Text.Trim();
				dr["add3"] = txtAdd3.Text.Trim();
				dr["add4"] = txtAdd4.Text.Trim();
				dr["tel"] = txtTel.Text.Trim();
				dr["fax"] = txtFax.Text.Trim();
				dr["contact"] = txtContact.Text.Trim();
				dr["bank_branch_code"] = txtBankBranchCode.Text.Trim();
				dr["is_limit"] = chkLimit.Checked;
				dr["cheque_limit"] = chkLimit.Checked ? ConvertUtil.ConvertObjToDouble(uneChequeLimit.Value) : 0;
				// A found bank row was changed in place; only a new one is added.
				if (bAdd)
					dtBank.Rows.Add(dr);

				// Accounts gone from the copy are deleted, the others changed or added.
				foreach (DataRow drDetail in dtDetail.Select(filter))
				{
					DataRow[] drAcct = dtAcct.Select("acct_no = '" + SqlText(drDetail["acct_no"].ToString()) + "'");
					if (drAcct.Length == 0)
						drDetail.Delete();
					else
						CopyAcct(drAcct[0], drDetail);
				}
				// After the first pass every account in both tables is updated, so this pass adds
				// only accounts that are new to the bank.
				foreach (DataRow drAcct in dtAcct.Select())
				{
					if (dtDetail.Select(filter + " and acct_no = '" + SqlText(drAcct["acct_no"].ToString()) + "'").Length > 0)
						continue;
					DataRow drDetail = dtDetail.NewRow();
					drDetail["branch"] = sBranch;
					drDetail["code"] = code;
					drDetail["acct_no"] = drAcct["acct_no"];
					CopyAcct(drAcct, drDetail);
					dtDetail.Rows.Add(drDetail);
				}

				// Bank goes first, as its accounts hang on its code; if it fails, the account
				// changes are dropped with it.
				if (!MasterTbUpdate.Bank())
				{
					StdMsgBox.UpdateError(MasterTBName.Bank, MasterTbUpdate.errMsg);
					// RejectChanges undoes every pending change in the table, not only this bank's
					// rows.
					dtDetail.RejectChanges();
					dtBank.RejectChanges();
					return false;
				}

				// By now the bank update has passed, so only the account changes are rejected and
				// the bank table is left alone.
				if (!MasterTbUpdate.BankDetail())
				{
					StdMsgBox.UpdateError(MasterTBName.BankDetail, MasterTbUpdate.errMsg);
					dtDetail.RejectChanges();
					return false;
				}

				sCode = code;
				// AcceptChanges drops the rows marked deleted and settles the copy, so it matches
				// the shared table for the next save.
				dtAcct.AcceptChanges();
				return true;
			}
			catch (Exception ex)
			{
				// Any exception drops the pending changes of both tables, whichever update had
				// run.
				dtDetail.RejectChanges();
				dtBank.RejectChanges();
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRec");
				return false;
			}
		}

		/// <summary>
		/// Copies only the non-key columns; branch, code and acct_no are set by the caller for a
		/// new row and are equal already for a matched one.
		/// </summary>
		private static void CopyAcct(DataRow from, DataRow to)
		{
			to["acct_type"] = from["acct_type"];
			to["ctrl_acct"] = from["ctrl_acct"];
			to["opening_bal"] = from["opening_bal"];
			to["balance"] = from["balance"];
		}
	}
}
