/*
 * Adds or edits one vendor row of the branch's Vendor table, held in MasterAdapter.ds. Load reads
 * the branch's vendors, then either fills the fields from the row for sVendorCode or clears them
 * for a new entry. AddMode sets bAdd, and SaveRec reads it to choose between inserting a new row
 * and updating the one found. Save asks for confirmation, checks the fields, writes the row and
 * pushes the table through MasterAdapter.adVendor, undoing the change if that fails. It then
 * refreshes any open vendor list and switches to edit mode. The caller must set sVendorCode and
 * bAdd before the form loads, because Load reads them.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// One vendor of the branch (Vendor table). Opened by frmVendorList with sVendorCode and bAdd
	/// set: bAdd true opens a blank vendor to add, false the vendor sVendorCode to edit. A save
	/// writes the row of MasterAdapter.ds through MasterAdapter.adVendor and refreshes the list.
	/// </summary>
	public class frmVendorAcct : System.Windows.Forms.Form
	{
		#region Declaration
		/// <summary>
		/// Code of the vendor that Load shows when bAdd is false; InitRec empties it and a
		/// successful SaveRec sets it to the saved code.
		/// </summary>
		public string sVendorCode = "";
		/// <summary>
		/// Read by Load and set by AddMode; SaveRec inserts a row when it is true and requires an
		/// existing row when it is false.
		/// </summary>
		public bool bAdd = false;
		private string sTitle;
		#endregion

		#region General Declaration
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtBizCategory;
		private System.Windows.Forms.TextBox txtAdd1;
		private System.Windows.Forms.TextBox txtAdd2;
		private System.Windows.Forms.TextBox txtAdd3;
		private System.Windows.Forms.TextBox txtAdd4;
		private System.Windows.Forms.TextBox txtTel;
		private System.Windows.Forms.TextBox txtFax;
		private System.Windows.Forms.TextBox txtTerms;
		private System.Windows.Forms.TextBox txtCreditLimit;
		private System.Windows.Forms.TextBox txtCtrlAcct;
		private System.Windows.Forms.RadioButton rbActiveY;
		private System.Windows.Forms.RadioButton rbActiveN;
		private System.ComponentModel.Container components = null;
		#endregion

		public frmVendorAcct()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Computer Generated Code
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblMode = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.txtName = new System.Windows.Forms.TextBox();
			this.txtBizCategory = new System.Windows.Forms.TextBox();
			this.txtAdd1 = new System.Windows.Forms.TextBox();
			this.txtAdd2 = new System.Windows.Forms.TextBox();
			this.txtAdd3 = new System.Windows.Forms.TextBox();
			this.txtAdd4 = new System.Windows.Forms.TextBox();
			this.txtTel = new System.Windows.Forms.TextBox();
			this.txtFax = new System.Windows.Forms.TextBox();
			this.txtTerms = new System.Windows.Forms.TextBox();
			this.txtCreditLimit = new System.Windows.Forms.TextBox();
			this.txtCtrlAcct = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.rbActiveY = new System.Windows.Forms.RadioButton();
			this.rbActiveN = new System.Windows.Forms.RadioButton();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(344, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(248, 28);
			this.lblUser.TabIndex = 54;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(600, 28);
			this.lblTitle.TabIndex = 53;
			// 
			// lblMode
			// 
			this.lblMode.Location = new System.Drawing.Point(12, 34);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(100, 20);
			this.lblMode.TabIndex = 55;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.butExit);
			this.groupBox1.Controls.Add(this.butSave);
			this.groupBox1.Controls.Add(this.butNew);
			this.groupBox1.Location = new System.Drawing.Point(510, 56);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(82, 208);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(4, 12);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(75, 60);
			this.butNew.TabIndex = 0;
			this.butNew.Text = "New";
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(4, 76);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(75, 60);
			this.butSave.TabIndex = 1;
			this.butSave.Text = "Save";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(4, 140);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(75, 60);
			this.butExit.TabIndex = 2;
			this.butExit.Text = "Exit";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.txtCode);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.txtName);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.txtBizCategory);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.txtAdd1);
			this.groupBox2.Controls.Add(this.txtAdd2);
			this.groupBox2.Controls.Add(this.txtAdd3);
			this.groupBox2.Controls.Add(this.txtAdd4);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.txtTel);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.txtFax);
			this.groupBox2.Controls.Add(this.label7);
			this.groupBox2.Controls.Add(this.txtTerms);
			this.groupBox2.Controls.Add(this.label8);
			this.groupBox2.Controls.Add(this.txtCreditLimit);
			this.groupBox2.Controls.Add(this.label9);
			this.groupBox2.Controls.Add(this.txtCtrlAcct);
			this.groupBox2.Controls.Add(this.label10);
			this.groupBox2.Controls.Add(this.groupBox3);
			this.groupBox2.Location = new System.Drawing.Point(12, 56);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(490, 352);
			this.groupBox2.TabIndex = 0;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Vendor Details";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 20);
			this.label1.Text = "Vendor Code";
			// 
			// txtCode
			// 
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(128, 20);
			this.txtCode.MaxLength = 6;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(80, 20);
			this.txtCode.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(110, 20);
			this.label2.Text = "Vendor Name";
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(128, 46);
			this.txtName.MaxLength = 35;
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(340, 20);
			this.txtName.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 74);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(110, 20);
			this.label3.Text = "Category Type";
			// 
			// txtBizCategory
			// 
			this.txtBizCategory.Location = new System.Drawing.Point(128, 72);
			this.txtBizCategory.MaxLength = 35;
			this.txtBizCategory.Name = "txtBizCategory";
			this.txtBizCategory.Size = new System.Drawing.Size(340, 20);
			this.txtBizCategory.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(12, 100);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(110, 20);
			this.label4.Text = "Address";
			// 
			// txtAdd1
			// 
			this.txtAdd1.Location = new System.Drawing.Point(128, 98);
			this.txtAdd1.MaxLength = 35;
			this.txtAdd1.Name = "txtAdd1";
			this.txtAdd1.Size = new System.Drawing.Size(340, 20);
			this.txtAdd1.TabIndex = 3;
			// 
			// txtAdd2
			// 
			this.txtAdd2.Location = new System.Drawing.Point(128, 122);
			this.txtAdd2.MaxLength = 35;
			this.txtAdd2.Name = "txtAdd2";
			this.txtAdd2.Size = new System.Drawing.Size(340, 20);
			this.txtAdd2.TabIndex = 4;
			// 
			// txtAdd3
			// 
			this.txtAdd3.Location = new System.Drawing.Point(128, 146);
			this.txtAdd3.MaxLength = 35;
			this.txtAdd3.Name = "txtAdd3";
			this.txtAdd3.Size = new System.Drawing.Size(340, 20);
			this.txtAdd3.TabIndex = 5;
			// 
			// txtAdd4
			// 
			this.txtAdd4.Location = new System.Drawing.Point(128, 170);
			this.txtAdd4.MaxLength = 35;
			this.txtAdd4.Name = "txtAdd4";
			this.txtAdd4.Size = new System.Drawing.Size(340, 20);
			this.txtAdd4.TabIndex = 6;
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(12, 198);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(110, 20);
			this.label5.Text = "Tel";
			// 
			// txtTel
			// 
			this.txtTel.Location = new System.Drawing.Point(128, 196);
			this.txtTel.MaxLength = 20;
			this.txtTel.Name = "txtTel";
			this.txtTel.Size = new System.Drawing.Size(130, 20);
			this.txtTel.TabIndex = 7;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(268, 198);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(40, 20);
			this.label6.Text = "Fax";
			// 
			// txtFax
			// 
			this.txtFax.Location = new System.Drawing.Point(338, 196);
			this.txtFax.MaxLength = 20;
			this.txtFax.Name = "txtFax";
			this.txtFax.Size = new System.Drawing.Size(130, 20);
			this.txtFax.TabIndex = 8;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(12, 224);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(110, 20);
			this.label7.Text = "Terms";
			// 
			// txtTerms
			// 
			this.txtTerms.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtTerms.Location = new System.Drawing.Point(128, 222);
			this.txtTerms.MaxLength = 6;
			this.txtTerms.Name = "txtTerms";
			this.txtTerms.Size = new System.Drawing.Size(80, 20);
			this.txtTerms.TabIndex = 9;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(12, 250);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(110, 20);
			this.label8.Text = "Credit Limit";
			// 
			// txtCreditLimit
			// 
			this.txtCreditLimit.Location = new System.Drawing.Point(128, 248);
			this.txtCreditLimit.MaxLength = 18;
			this.txtCreditLimit.Name = "txtCreditLimit";
			this.txtCreditLimit.Size = new System.Drawing.Size(130, 20);
			this.txtCreditLimit.TabIndex = 10;
			this.txtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label9
			// 
			this.label9.Location = new System.Drawing.Point(12, 276);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(110, 20);
			this.label9.Text = "Control Account";
			// 
			// txtCtrlAcct
			// 
			this.txtCtrlAcct.Location = new System.Drawing.Point(128, 274);
			this.txtCtrlAcct.MaxLength = 20;
			this.txtCtrlAcct.Name = "txtCtrlAcct";
			this.txtCtrlAcct.Size = new System.Drawing.Size(130, 20);
			this.txtCtrlAcct.TabIndex = 11;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 312);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(110, 20);
			this.label10.Text = "Status";
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.rbActiveY);
			this.groupBox3.Controls.Add(this.rbActiveN);
			this.groupBox3.Location = new System.Drawing.Point(128, 298);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(200, 40);
			this.groupBox3.TabIndex = 12;
			this.groupBox3.TabStop = false;
			// 
			// rbActiveY
			// 
			this.rbActiveY.Checked = true;
			this.rbActiveY.Location = new System.Drawing.Point(10, 12);
			this.rbActiveY.Name = "rbActiveY";
			this.rbActiveY.Size = new System.Drawing.Size(80, 22);
			this.rbActiveY.TabIndex = 0;
			this.rbActiveY.TabStop = true;
			this.rbActiveY.Text = "Active";
			// 
			// rbActiveN
			// 
			this.rbActiveN.Location = new System.Drawing.Point(100, 12);
			this.rbActiveN.Name = "rbActiveN";
			this.rbActiveN.Size = new System.Drawing.Size(80, 22);
			this.rbActiveN.TabIndex = 1;
			this.rbActiveN.Text = "Closed";
			// 
			// frmVendorAcct
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(600, 420);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblMode);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Name = "frmVendorAcct";
			this.Text = "Vendor Account";
			this.Load += new System.EventHandler(this.frmVendorAcct_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Forms Control
		private void frmVendorAcct_Load(object sender, System.EventArgs e)
		{
			try
			{
				sTitle = "     Vendor Account";
				lblTitle.Text = sTitle;
				lblUser.Text = "User:  " + Profile.pUser;
				SetUI();

				// The vendors of the branch are read afresh, so the row edited here is the one in
				// the database; the list shows the same table.
				if (!MasterOpenTb.Vendor(Profile.pBranch))
				{
					// Returning here skips AddMode, so lblMode stays empty and bAdd keeps the
					// caller's value.
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg, MasterTBName.Vendor);
					return;
				}

				// A vendor missing from the table sends the form into add mode rather than leaving
				// an empty edit screen with a locked code.
				if (!bAdd && !LoadRec(sVendorCode))
				{
					StdMsgBox.RecNoFound("Vendor " + sVendorCode);
					bAdd = true;
				}
				AddMode(bAdd);
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "FormLoad");
			}
		}
		#endregion

		#region General Function
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);

			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);
			StandardUI.SetLblModePro(ref lblMode);

			StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);

			Control[] arrControl = { txtName };
			StandardUI.SetMandatoryField(ref arrControl, StandardUI.clrMand);
			arrControl = new Control[] { groupBox1, groupBox2 };
			StandardUI.SetGBPro(ref arrControl);
		}

		/// <summary>
		/// Add mode clears the fields and unlocks the code; edit mode locks the code.
		/// </summary>
		private void AddMode(bool add)
		{
			// The StandardUI key methods take a Control by ref, and a TextBox field cannot be
			// passed as ref Control, so it is copied into a Control local first.
			Control code = txtCode;
			bAdd = add;
			if (add)
			{
				// InitRec also empties sVendorCode, so after New the form no longer refers to the
				// previous vendor.
				InitRec();
				StandardUI.SetKeyActive(ref code);
				lblMode.Text = StdLblMode.New;
				txtCode.Focus();
			}
			else
			{
				StandardUI.SetKeyDeactive(ref code);
				lblMode.Text = StdLblMode.Edit;
				txtName.Focus();
			}
		}

		private void InitRec()
		{
			sVendorCode = "";
			txtCode.Text = "";
			txtName.Text = "";
			txtBizCategory.Text = "";
			txtAdd1.Text = "";
			txtAdd2.Text = "";
			txtAdd3.Text = "";
			txtAdd4.Text = "";
			txtTel.Text = "";
			txtFax.Text = "";
			txtTerms.Text = "";
			// The credit limit starts in the same two-decimal form that LoadRec shows.
			txtCreditLimit.Text = "0.00";
			txtCtrlAcct.Text = "";
			rbActiveY.Checked = true;
		}

		/// <summary>The row of the vendor in MasterAdapter.ds, or null.</summary>
		private DataRow FindVendor(string code)
		{
			// Single quotes are doubled so the code stays inside the Select filter's string
			// literal; for example, O'K becomes 'O''K'.
			DataRow[] drRow = MasterAdapter.ds.Tables[MasterTBName.Vendor].Select("code = '" + code.Replace("'", "''") + "'");
			// If several rows match, only the first is used.
			return drRow.Length > 0 ? drRow[0] : null;
		}

		/// <summary>Shows the vendor's columns; false when the vendor is not there.</summary>
		private bool LoadRec(string code)
		{
			DataRow dr = FindVendor(code);
			if (dr == null) return false;

			txtCode.Text = dr["code"].ToString();
			txtName.Text = dr["name"].ToString();
			txtBizCategory.Text = dr["biz_category"].ToString();
			txtAdd1.Text = dr["add1"].ToString();
			txtAdd2.Text = dr["add2"].ToString();
			txtAdd3.Text = dr["add3"].ToString();
			txtAdd4.Text = dr["add4"].ToString();
			txtTel.Text = dr["tel"].ToString();
			txtFax.Text = dr["fax"].ToString();
			txtTerms.Text = dr["terms_code"].ToString();
			// The limit is shown with two decimals; for example, 1500 becomes "1500.00".
			txtCreditLimit.Text = ConvertUtil.ConvertObjToDouble(dr["credit_limit"]).ToString("0.00");
			txtCtrlAcct.Text = dr["ctrl_acct"].ToString();
			// Only "C" checks Closed; any other value, empty included, shows Active.
			if (dr["status"].ToString() == "C") rbActiveN.Checked = true;
			else rbActiveY.Checked = true;
			return true;
		}

		private bool ChkMandatory()
		{
			// Code and name are tested after Trim, so input of only spaces counts as empty;
			// MandatoryFail's result is returned as the check's result.
			if (txtCode.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtCode, "Vendor Code");
			if (txtName.Text.Trim() == "")
				return StandardMsgBox.MandatoryFail(ref txtName, "Vendor Name");
			double limit;
			// An empty limit passes this check, and SaveRec converts it with ConvertStrToDouble;
			// only text that is neither empty nor a number is refused.
			if (txtCreditLimit.Text.Trim() != "" && !double.TryParse(txtCreditLimit.Text, out limit))
			{
				StdMsgBox.GeneralInformation("Credit Limit must be a number.", "Invalid Entry");
				txtCreditLimit.Focus();
				return false;
			}
			return true;
		}

		/// <summary>
		/// Adds or updates the vendor's row and saves the Vendor table; a failed save takes the
		/// change back.
		/// </summary>
		private bool SaveRec()
		{
			DataTable dt = MasterAdapter.ds.Tables[MasterTBName.Vendor];
			string sCode = txtCode.Text.Trim();
			// One lookup serves two checks: the duplicate-code check in add mode and the
			// missing-row check in edit mode.
			DataRow dr = FindVendor(sCode);

			try
			{
				if (bAdd)
				{
					if (dr != null)
					{
						StdMsgBox.PrimaryKeyExist("Vendor Code");
						return false;
					}
					// Branch and code are written only on new rows; in edit mode txtCode is
					// locked, so sCode is the code that was loaded.
					dr = dt.NewRow();
					dr["branch"] = Profile.pBranch;
					dr["code"] = sCode;
				}
				else if (dr == null)
				{
					StdMsgBox.RecNoFound("Vendor " + sCode);
					return false;
				}

				dr["name"] = txtName.Text.Trim();
				dr["biz_category"] = txtBizCategory.Text.Trim();
				dr["add1"] = txtAdd1.Text.Trim();
				dr["add2"] = txtAdd2.Text.Trim();
				dr["add3"] = txtAdd3.Text.Trim();
				dr["add4"] = txtAdd4.Text.Trim();
				dr["tel"] = txtTel.Text.Trim();
				dr["fax"] = txtFax.Text.Trim();
				dr["terms_code"] = txtTerms.Text.Trim();
				dr["credit_limit"] = ConvertUtil.ConvertStrToDouble(txtCreditLimit.Text);
				dr["ctrl_acct"] = txtCtrlAcct.Text.Trim();
				// Both columns come from the same radio button: Closed gives "C" and true, and
				// Active gives "A" and false, which matches the "C" test in LoadRec.
				dr["status"] = rbActiveN.Checked ? "C" : "A";
				dr["closed"] = rbActiveN.Checked;
				dr["update_by"] = Profile.pUser;
				dr["update_on"] = DateTime.Now;
				// A new row joins the table only after all its columns are filled.
				if (bAdd) dt.Rows.Add(dr);

				if (!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Vendor, ref MasterAdapter.adVendor, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.Vendor, ceSqlMethod.sqlFinance.GetErrorMsg);
					// RejectChanges undoes every pending change in the Vendor table: an added row
					// is dropped and edited values go back to their last accepted state.
					dt.RejectChanges();
					return false;
				}
				// Set only after the database update succeeds.
				sVendorCode = sCode;
				return true;
			}
			catch (Exception er)
			{
				StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "SaveRec");
				dt.RejectChanges();
				return false;
			}
		}

		/// <summary>The open vendor list shows the change.</summary>
		private void RefreshList()
		{
			// Every open frmVendorList is refreshed, not just the first one found.
			foreach (Form frm in Application.OpenForms)
			{
				if (frm is frmVendorList)
				{
					((frmVendorList)frm).RefreshFrm();
				}
			}
		}
		#endregion

		#region Forms Buttons
		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Confirmation comes before validation, so a declined save neither checks nor changes
			// anything.
			if (!StandardMsgBox.SaveConfirmation()) return;
			if (!ChkMandatory()) return;

			if (SaveRec())
			{
				StdMsgBox.SaveSuccess();
				RefreshList();
				// After an add, edit mode locks the code, so a second Save updates the same row
				// instead of failing as a duplicate.
				AddMode(false);
			}
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		#endregion
	}
}
