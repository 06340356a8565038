/*
 * Maintains branch-scoped groups of hidden sales charges: each group has a code and description,
 * plus a list of sale codes linked to it. On load, the sale code, group and relation tables are
 * opened into the shared MasterAdapter.ds, and an empty joined schema is opened into the form's
 * own ds. ultraGrid1 lists groups through dvFilter, and ultraGrid2 shows the joined relation rows
 * for the code in txtCode, which InitField re-queries whenever the group changes. AddMode sets
 * bAdd, and Save uses it to choose between inserting and updating. Save and Delete write groups
 * first and relations second, each through its own adapter.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmHiddenChrgGroup : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid2;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.TextBox txtDescr;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Button butDelete;
        /// <summary>
        /// View over the group table in MasterAdapter.ds; ultraGrid1 binds to it so
        /// butFillter_Click can narrow the list through RowFilter without changing the table.
        /// </summary>
        private System.Data.DataView dvFilter = new System.Data.DataView();
        /// <summary>
        /// Form-local dataset that holds only the joined DtHiddenChrgRelation table behind
        /// ultraGrid2; refilling it for another group leaves the rows that Save writes in
        /// MasterAdapter.ds untouched.
        /// </summary>
        private System.Data.DataSet ds = new System.Data.DataSet();
        private System.Data.DataTable dtHiddenChrgRelation = new System.Data.DataTable();
		/// <summary>
		/// Name of the sale code table, set in LoadTable and read by
		/// ultraGrid2_AfterCellListCloseUp to look up descriptions.
		/// </summary>
		private string salecode;
		/// <summary>
		/// Row last picked in ultraDropDown1; it stays null until the first pick and is not reset
		/// afterwards.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow m_dropdownRow;
		private Infragistics.Win.UltraWinGrid.UltraDropDown ultraDropDown1;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblSaleCode;
		private System.Windows.Forms.Button butLookup;
		private System.Windows.Forms.TextBox txtSaleCode;
		private System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.TextBox txtFillter;
		private System.Windows.Forms.ComboBox cmbFillerBy;
		private System.Windows.Forms.Button butFillter;
		private System.Windows.Forms.Button butPrintF;
		private System.ComponentModel.Container components = null;

		#region " Constructor "
		public frmHiddenChrgGroup()
		{
			InitializeComponent();
		}
		#endregion
		
		#region " Dispose "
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
		#endregion

		#region " Windows Form Designer generated code "
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.txtDescr = new System.Windows.Forms.TextBox();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lblMode = new System.Windows.Forms.Label();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.ultraDropDown1 = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.ultraGrid2 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butCancel = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.lblSaleCode = new System.Windows.Forms.Label();
			this.butLookup = new System.Windows.Forms.Button();
			this.txtSaleCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.butPrintF = new System.Windows.Forms.Button();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).BeginInit();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.gbSearch.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(294, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(248, 28);
			this.lblUser.TabIndex = 58;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(572, 28);
			this.lblTitle.TabIndex = 57;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox2.Controls.Add(this.txtDescr);
			this.groupBox2.Controls.Add(this.txtCode);
			this.groupBox2.Controls.Add(this.label2);
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.lblMode);
			this.groupBox2.Location = new System.Drawing.Point(12, 28);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(480, 64);
			this.groupBox2.TabIndex = 60;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Group Listing";
			// 
			// txtDescr
			// 
			this.txtDescr.Location = new System.Drawing.Point(72, 36);
			this.txtDescr.MaxLength = 35;
			this.txtDescr.Name = "txtDescr";
			this.txtDescr.Size = new System.Drawing.Size(356, 20);
			this.txtDescr.TabIndex = 71;
			this.txtDescr.Text = "";
			// 
			// txtCode
			// 
			this.txtCode.Location = new System.Drawing.Point(72, 14);
			this.txtCode.MaxLength = 3;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(32, 20);
			this.txtCode.TabIndex = 70;
			this.txtCode.Text = "";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(4, 32);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 69;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(36, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(32, 23);
			this.label1.TabIndex = 68;
			this.label1.Text = "Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(376, 8);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 94;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.ultraDropDown1);
			this.groupBox3.Controls.Add(this.groupBox4);
			this.groupBox3.Controls.Add(this.ultraGrid2);
			this.groupBox3.Location = new System.Drawing.Point(4, 280);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(564, 160);
			this.groupBox3.TabIndex = 62;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Sale Code Listing";
			// 
			// ultraDropDown1
			// 
			this.ultraDropDown1.DisplayMember = "";
			this.ultraDropDown1.Location = new System.Drawing.Point(60, 96);
			this.ultraDropDown1.Name = "ultraDropDown1";
			this.ultraDropDown1.Size = new System.Drawing.Size(75, 64);
			this.ultraDropDown1.TabIndex = 70;
			this.ultraDropDown1.Text = "ultraDropDown1";
			this.ultraDropDown1.ValueMember = "";
			this.ultraDropDown1.Visible = false;
			this.ultraDropDown1.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.ultraDropDown1_RowSelected);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.groupBox4.Controls.Add(this.butRemove);
			this.groupBox4.Controls.Add(this.butAdd);
			this.groupBox4.Location = new System.Drawing.Point(496, 10);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(60, 95);
			this.groupBox4.TabIndex = 64;
			this.groupBox4.TabStop = false;
			// 
			// butRemove
			// 
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.butRemove.Location = new System.Drawing.Point(8, 52);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(44, 36);
			this.butRemove.TabIndex = 1;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(8, 12);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(44, 36);
			this.butAdd.TabIndex = 0;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// ultraGrid2
			// 
			this.ultraGrid2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGrid2.Location = new System.Drawing.Point(8, 16);
			this.ultraGrid2.Name = "ultraGrid2";
			this.ultraGrid2.Size = new System.Drawing.Size(480, 136);
			this.ultraGrid2.TabIndex = 63;
			this.ultraGrid2.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGrid2_AfterCellListCloseUp);
			this.ultraGrid2.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid2_InitializeLayout);
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGrid1.Location = new System.Drawing.Point(11, 152);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(481, 128);
			this.ultraGrid1.TabIndex = 67;
			this.ultraGrid1.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGrid1_InitializeLayout);
			this.ultraGrid1.Click += new System.EventHandler(this.ultraGrid1_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.butExit);
			this.groupBox1.Controls.Add(this.butCancel);
			this.groupBox1.Controls.Add(this.butDelete);
			this.groupBox1.Controls.Add(this.butSave);
			this.groupBox1.Controls.Add(this.butNew);
			this.groupBox1.Location = new System.Drawing.Point(499, 28);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(60, 212);
			this.groupBox1.TabIndex = 66;
			this.groupBox1.TabStop = false;
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(8, 169);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 4;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(8, 129);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 3;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(8, 90);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 2;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(8, 51);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 1;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(8, 12);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox5.Controls.Add(this.lblSaleCode);
			this.groupBox5.Controls.Add(this.butLookup);
			this.groupBox5.Controls.Add(this.txtSaleCode);
			this.groupBox5.Controls.Add(this.label3);
			this.groupBox5.Location = new System.Drawing.Point(8, 280);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(480, 43);
			this.groupBox5.TabIndex = 70;
			this.groupBox5.TabStop = false;
			// 
			// lblSaleCode
			// 
			this.lblSaleCode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSaleCode.Location = new System.Drawing.Point(160, 13);
			this.lblSaleCode.Name = "lblSaleCode";
			this.lblSaleCode.Size = new System.Drawing.Size(304, 20);
			this.lblSaleCode.TabIndex = 70;
			this.lblSaleCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butLookup
			// 
			this.butLookup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLookup.Location = new System.Drawing.Point(136, 13);
			this.butLookup.Name = "butLookup";
			this.butLookup.Size = new System.Drawing.Size(20, 20);
			this.butLookup.TabIndex = 69;
			// 
			// txtSaleCode
			// 
			this.txtSaleCode.Location = new System.Drawing.Point(74, 13);
			this.txtSaleCode.MaxLength = 6;
			this.txtSaleCode.Name = "txtSaleCode";
			this.txtSaleCode.Size = new System.Drawing.Size(58, 20);
			this.txtSaleCode.TabIndex = 67;
			this.txtSaleCode.Text = "";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(14, 10);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(60, 23);
			this.label3.TabIndex = 65;
			this.label3.Text = "Sale Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.gbSearch.Controls.Add(this.txtFillter);
			this.gbSearch.Controls.Add(this.cmbFillerBy);
			this.gbSearch.Controls.Add(this.butFillter);
			this.gbSearch.Controls.Add(this.butPrintF);
			this.gbSearch.Location = new System.Drawing.Point(8, 96);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(488, 50);
			this.gbSearch.TabIndex = 98;
			this.gbSearch.TabStop = false;
			this.gbSearch.Text = "Fillter By";
			// 
			// txtFillter
			// 
			this.txtFillter.Location = new System.Drawing.Point(134, 18);
			this.txtFillter.Name = "txtFillter";
			this.txtFillter.Size = new System.Drawing.Size(186, 20);
			this.txtFillter.TabIndex = 1;
			this.txtFillter.Text = "";
			// 
			// cmbFillerBy
			// 
			this.cmbFillerBy.Items.AddRange(new object[] {
															"Code ",
															"Description"});
			this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
			this.cmbFillerBy.Name = "cmbFillerBy";
			this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
			this.cmbFillerBy.TabIndex = 0;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(328, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 2;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// butPrintF
			// 
			this.butPrintF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butPrintF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrintF.Location = new System.Drawing.Point(410, 12);
			this.butPrintF.Name = "butPrintF";
			this.butPrintF.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.butPrintF.Size = new System.Drawing.Size(70, 30);
			this.butPrintF.TabIndex = 3;
			// 
			// frmHiddenChrgGroup
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(572, 442);
			this.Controls.Add(this.gbSearch);
			this.Controls.Add(this.ultraGrid1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox2);
			this.Name = "frmHiddenChrgGroup";
			this.Text = "Grouping Sales Charges ";
			this.Load += new System.EventHandler(this.frmHiddenChrgGroup_Load);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDropDown1)).EndInit();
			this.groupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.gbSearch.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Branch from the user profile, set on load; it filters the queries and is stamped into
		/// new group and relation rows.
		/// </summary>
		string GBranch;
		string sTitle;
		/// <summary>
		/// True while the form is in new-record mode; butSave_Click takes the insert path when set
		/// and the update path otherwise.
		/// </summary>
		bool bAdd;

		#region " Event Handle "
		/// <summary>
		/// Order matters here: if LoadTable fails, the form stops with unbound grids. SetDataTable
		/// then replaces the full sale code list with hidden = 1 rows only, so the drop-down and
		/// the lookup offer only those. The first group is shown, and the final AddMode(true)
		/// clears the fields so the form opens in new mode.
		/// </summary>
		private void frmHiddenChrgGroup_Load(object sender, System.EventArgs e)
		{
			this.lblUser.Text = "User: "+ Profile.pUserName;
			GBranch = Profile.pBranch;
			sTitle = "   Grouping Sales Charges ";			
			this.lblTitle.Text = sTitle;			
			SetUI();
			if(!LoadTable()){return;}
			SetDataTable();
			LoadUGrid1();
			LoadUGrid2();
			// Activating the first row lets LoadActiveRow read a current group; with no groups it
			// only re-queries ultraGrid2 for the current code text.
			if(this.ultraGrid1.DisplayLayout.Grid.Rows.Count >0)
			{
				this.ultraGrid1.Rows[0].Activate();
				this.ultraGrid1.Rows[0].Selected =true;
			}
			LoadActiveRow();
			LoadDropDownGrid();
			AddMode(true);
		}

		/// <summary>
		/// Copies the active group's code and description into the text boxes, then reloads its
		/// sale codes through InitField; with no active row only the reload runs.
		/// </summary>
		private void LoadActiveRow()
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow row = this.ultraGrid1.DisplayLayout.ActiveRow;
			if(row !=null)
			{
				this.txtCode.Text =row.Cells["code"].Value.ToString();
				this.txtDescr.Text = row.Cells["descr"].Value.ToString();
			}
			InitField();
		}

		/// <summary>
		/// Applies the standard look to buttons, group boxes, grids and labels, and marks code and
		/// description as mandatory. Index 0 makes the filter default to Code.
		/// </summary>
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetBtnPro(ref this.butNew,ref frmImage.ImgLst32,(int)StdBtnImg32.New);
			StandardUI.SetBtnPro(ref this.butSave,ref frmImage.ImgLst32,(int)StdBtnImg32.Save);
			StandardUI.SetBtnPro(ref this.butDelete,ref frmImage.ImgLst32,(int)StdBtnImg32.Delete);
			StandardUI.SetBtnPro(ref this.butCancel,ref frmImage.ImgLst32,(int)StdBtnImg32.Cancel);
			StandardUI.SetBtnPro(ref this.butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit);
			StandardUI.SetBtnPro(ref this.butLookup,ref frmImage.ImgLst16,(int)StdBtnImgNo16.butSearch);
			StandardUI.SetBtnPro(ref this.butAdd,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butCopyAttachment);
			StandardUI.SetBtnPro(ref this.butRemove,ref frmImage.ImgLst32,(int)StdBtnImgNo32.butRemove);
			StandardUI.SetBtnPro(ref this.butExit,ref frmImage.ImgLst32,(int)StdBtnImg32.Exit);
			StandardUI.SetHorizonBtn(ref this.butFillter,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Filter);
			StandardUI.SetHorizonBtn(ref this.butPrintF,ref frmImage.ImgLstHorizont,(int)StdBtnImgHor.Printer);
			Control[] c ={this.txtCode,this.txtDescr};
			StandardUI.SetMandatoryField(ref c,StandardUI.clrMand);
			c = new Control[]{this.groupBox1,this.groupBox2,this.groupBox3, this.groupBox4,this.groupBox5};
			StandardUI.SetGBPro(ref c);
			StandardUI.SetUGrid(ref ultraGrid1);
			StandardUI.SetUGrid(ref ultraGrid2);
			StandardUI.SetLblUsrPro(ref this.lblTitle);
			StandardUI.SetLblUsrPro(ref this.lblUser);
			StandardUI.SetLblModePro(ref this.lblMode);
			this.cmbFillerBy.SelectedIndex =0;
		}
		/// <summary>
		/// Clears the sale code table in MasterAdapter.ds and refills it with this branch's hidden
		/// = 1 rows, dropping the rows LoadTable loaded first.
		/// </summary>
		private void SetDataTable()
		{
			string strSelect = "Select code, descr, any_tax, tax_rate, sales_category, required_ja, act_glcode, est_glcode, hidden, beenused, branch from "+MasterTBName.SaleCode+" where branch = '"+SqlText(GBranch)+"' and hidden = 1";
			FillTable(MasterTBName.SaleCode,strSelect,true);
		}
		
		/// <summary>
		/// In new mode the code box is unlocked and all fields are cleared, and InitField reloads
		/// ultraGrid2 for the now blank code. In edit mode the code is locked, because Save, Delete
		/// and Remove all find rows by txtCode.Text. New and Delete are enabled only in edit mode.
		/// </summary>
		private void AddMode(bool add)
		{
			if(add) 
			{
				bAdd =true;
				this.butNew.Enabled =false;
				this.butDelete.Enabled =false;
				this.txtCode.Text ="";
				this.txtDescr.Text="";
				this.txtSaleCode.Text ="";
				this.lblSaleCode.Text ="";
				this.txtCode.BackColor = StandardUI.clrMand;
				this.txtCode.ForeColor = StandardUI.clrNon;
				this.txtCode.Font = StandardUI.DefKeyFont;
				this.txtCode.Enabled =true;
				this.lblMode.Text=StdLblMode.New;
				this.txtCode.Focus();
				InitField();
			}
			else
			{
				bAdd = false;
				this.txtCode.Enabled =false;
				this.txtSaleCode.Text ="";
				this.lblSaleCode.Text ="";
				this.lblMode.Text=StdLblMode.Edit;
				this.butNew.Enabled = true;
				this.butDelete.Enabled =true;
				this.txtCode.BackColor = StandardUI.clrKey;
				this.txtCode.ForeColor = StandardUI.clrKeyFr;
				this.txtCode.Font = StandardUI.KeyFont;
				this.txtCode.Enabled =false;
				this.txtDescr.Focus();
			}
		}

		/// <summary>
		/// Each of the three tables opens with its own adapter into MasterAdapter.ds so that
		/// UpdateTable can later write it back. Returns false after showing the error from the
		/// first open that fails.
		/// </summary>
		private bool LoadTable()
		{
			salecode = MasterTBName.SaleCode;
			MasterAdapter.SetHiddenChrgRelationAdapter();
			MasterAdapter.SetHiddenChrgGroupAdapter();
			MasterAdapter.SetGeneralAdapter();
			
			string strSelect = "select code, descr, any_tax, tax_rate, sales_category, required_ja, act_glcode, est_glcode, hidden, beenused, branch from "+MasterTBName.SaleCode+" where branch = '"+SqlText(GBranch)+"'";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.SaleCode,strSelect,ref MasterAdapter.ds,ref MasterAdapter.adGeneral))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.SaleCode);
				return false;
			}
		
			strSelect = "select * from "+MasterTBName.HiddenChrgGroup+" where branch = '"+SqlText(GBranch)+"'";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.HiddenChrgGroup,strSelect,ref MasterAdapter.ds,ref MasterAdapter.adHiddenChrgGroup))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.HiddenChrgGroup);
				return false;
			}
			// ultraGrid1 is bound here and bound again in LoadUGrid1.
			dvFilter.Table =MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup];
			this.ultraGrid1.DataSource = dvFilter;

			strSelect = "select * from "+MasterTBName.HiddenChrgRelation+" where branch = '"+SqlText(GBranch)+"'";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.HiddenChrgRelation,strSelect,ref MasterAdapter.ds,ref MasterAdapter.adHiddenChrgRelation))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.HiddenChrgRelation);
				return false;
			}

			// top 0 returns no rows, only the joined columns (descr, hidden_group, sales_code,
			// branch). This gives ultraGrid2 its band layout before any group is chosen and
			// matches the column set InitField later fills.
			strSelect = "select top 0 "+MasterTBName.SaleCode+".descr, "+MasterTBName.HiddenChrgRelation+".hidden_group , "
				+MasterTBName.HiddenChrgRelation+".sales_code , "+MasterTBName.HiddenChrgRelation+".branch "
				+"FROM "+MasterTBName.HiddenChrgRelation+" INNER JOIN "+MasterTBName.SaleCode+" ON "
				+MasterTBName.HiddenChrgRelation+".sales_code = "+MasterTBName.SaleCode+".code AND "
				+MasterTBName.HiddenChrgRelation+".branch = "+MasterTBName.SaleCode+".branch";
			if(!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.DtHiddenChrgRelation,strSelect,ref ds,ref MasterAdapter.adHiddenChrgRelation))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg,MasterTBName.DtHiddenChrgRelation);
				return false;
			}

			return true;
		}

		/// <summary>
		/// Header clicks sort on several columns at once.
		/// </summary>
		private void ultraGrid1_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.HeaderClickAction =Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;						
		}

		/// <summary>
		/// Rebinds ultraGrid1 to dvFilter, hides the branch column and makes code and description
		/// read-only, so group edits go through the text boxes.
		/// </summary>
		private void LoadUGrid1()
		{
			this.ultraGrid1.DataSource=dvFilter;
			this.ultraGrid1.DataBind();
			
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Branch"].Hidden =true;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Width =100;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].Header.Caption ="Code";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Code"].CellActivation =Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Descr"].Width =550;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Descr"].Header.Caption ="Description";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["Descr"].CellActivation =Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		}
		private void ultraGrid2_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Override.HeaderClickAction =Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;						
		}
		/// <summary>
		/// Branch and hidden_group are hidden because butAdd_Click fills them. sales_code stays
		/// editable through the drop-down, while descr is read-only and filled when the drop-down
		/// closes.
		/// </summary>
		private void LoadUGrid2()
		{
			this.ultraGrid2.DataSource=ds.Tables[MasterTBName.DtHiddenChrgRelation];
			this.ultraGrid2.DataBind();
			
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["Branch"].Hidden =true;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["Hidden_Group"].Hidden =true;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["Sales_Code"].Width =100;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["Sales_Code"].Header.VisiblePosition = 0;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["Sales_Code"].Header.Caption ="Sale Code";

			this.ultraGrid2.DisplayLayout.Bands[0].Columns["descr"].Width =550;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["descr"].Header.VisiblePosition = 1;
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["descr"].Header.Caption ="Description";
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["descr"].CellActivation =Infragistics.Win.UltraWinGrid.Activation.NoEdit;
		}
		
		/// <summary>
		/// Shows a lookup over the sale code table, which holds hidden rows only after
		/// SetDataTable. On a selection, the first returned value goes to txtSaleCode and the
		/// second to lblSaleCode.
		/// </summary>
		private void butLookup_Click(object sender, System.EventArgs e)
		{
			frmLookup lookup = new frmLookup();
			lookup.FillList("Lookup Table - SALE CODE",MasterAdapter.ds.Tables[MasterTBName.SaleCode],"","code,descr","Code,Description","100,200",",");
			lookup.ShowDialog();
			if(lookup.bSelect)
			{
				this.txtSaleCode.Text = lookup.sSelected[0];
				this.lblSaleCode.Text = lookup.sSelected[1];
			}
		}		

		
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();			
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		private bool ChkPrimary()
		{
			return true;
		}
		
		/// <summary>
		/// Stops unless ChkMandatory passes. In new mode it asks the server whether (branch, code)
		/// is free. It adds the group row unless a local row already has that code, then copies
		/// every ultraGrid2 row stamped with this code into the relation table. In edit mode it
		/// updates the description. For each grid row it adds a relation when none exists for
		/// (group, sales_code), and otherwise rewrites the match; for example, with grid rows S1
		/// and S2 and a stored S1, S2 is inserted and S1 is rewritten unchanged. Relations missing
		/// from the grid are not deleted here.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if(!ChkMandatory()){return;}
			if( this.bAdd )//new data
			{
				if(!ceSqlMethod.sqlFinance.ChkPrimary("Select count(*) From "+MasterTBName.HiddenChrgGroup+" Where branch='"+SqlText(GBranch)+"' and code = '"+SqlText(this.txtCode.Text)+"'"))
				{
					StdMsgBox.PrimaryKeyExist("code");
					return;
				}
				DataRow[] rows = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup].Select("code = '"+SqlText(txtCode.Text)+"'");
				if(rows.Length ==0)
				{
					DataRow newRow = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup].NewRow();
					newRow["branch"] =GBranch;
					newRow["code"] = this.txtCode.Text;
					newRow["descr"] = this.txtDescr.Text;
					MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup].Rows.Add(newRow);
				}
				// Only grid rows whose hidden_group matches the current code are copied; rows
				// stamped by butAdd_Click under another code are skipped.
				DataRow[] rs = ds.Tables[MasterTBName.DtHiddenChrgRelation].Select("hidden_group = '"+SqlText(this.txtCode.Text)+"'");
				foreach(DataRow r in rs)
				{
					DataRow newRow = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].NewRow();
					newRow["branch"] =GBranch;
					newRow["sales_code"]=r["sales_code"];
					newRow["hidden_group"] =this.txtCode.Text;
					MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].Rows.Add(newRow);
				}
			}
			else//edit data
			{
				DataRow[] rows = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup].Select("code = '"+SqlText(txtCode.Text)+"'");
				if(rows.Length >0) 
				{//save change to master listing
					rows[0]["code"] =txtCode.Text;
					rows[0]["descr"]=txtDescr.Text;
				}
				DataRow[] rs = ds.Tables[MasterTBName.DtHiddenChrgRelation].Select("hidden_group = '"+SqlText(this.txtCode.Text)+"'");
				foreach(DataRow r in rs)
				{
					DataRow[] cr= MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].Select("hidden_group = '"+SqlText(this.txtCode.Text)+"' and sales_code = '"+SqlText(r["sales_code"].ToString())+"'");
					if(cr.Length==0)
					{
						DataRow newRow = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].NewRow();
						newRow["branch"] =GBranch;
						newRow["sales_code"]=r["sales_code"];
						newRow["hidden_group"] =this.txtCode.Text;
						MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].Rows.Add(newRow);
					}
					else
					{
						for(int i=0;i<cr.Length;i++)
						{
							cr[i]["branch"] =GBranch;
							cr[i]["sales_code"]=r["sales_code"];
							cr[i]["hidden_group"] =this.txtCode.Text;
						}
					}
				}	
			}
			try
			{
				// Groups are written before relations. If either write fails, RejectChanges
				// discards every pending change in MasterAdapter.ds, including rows the first
				// write did not send.
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.HiddenChrgGroup,ref MasterAdapter.adHiddenChrgGroup,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.HiddenChrgGroup,ceSqlMethod.sqlFinance.GetErrorMsg);
					MasterAdapter.ds.RejectChanges();
					return;
				}
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.HiddenChrgRelation,ref MasterAdapter.adHiddenChrgRelation,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.HiddenChrgRelation,ceSqlMethod.sqlFinance.GetErrorMsg);
					MasterAdapter.ds.RejectChanges();
					return;
				}

				AddMode(false);
				
				lblMode.Text = StdLblMode.Saved;
				// After a successful save, the last row of ultraGrid1 is activated and selected.
				if(this.ultraGrid1.Rows.Count >0)
				{
					this.ultraGrid1.ActiveRow =this.ultraGrid1.Rows[this.ultraGrid1.Rows.Count -1];
					this.ultraGrid1.Rows[ this.ultraGrid1.Rows.Count -1].Selected =true;
				}
				StandardMsgBox.GeneralInformation("Record successfully saved","Information");
				MasterAdapter.ds.AcceptChanges();
			}
			catch(Exception ez)
			{
				StdMsgBox.GeneralErr("Update Fail. Error:\n"+ez.Message,"Update Error");
				MasterAdapter.ds.RejectChanges();
			}						
		}

		/// <summary>
		/// Needs at least one group and an active row, plus confirmation. The rows to delete are
		/// found by txtCode.Text, not by the grid row. The group row is written first, then all of
		/// its relations are deleted and written. If the group write fails, the relations are left
		/// untouched.
		/// </summary>
		private void butDelete_Click(object sender, System.EventArgs e)
		{
			if(this.ultraGrid1.Rows.Count ==0){return;}
			if(this.ultraGrid1.ActiveRow ==null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return;
			}
			if(!StandardMsgBox.DeleteConfirm())
			{return;}
		
			DataRow[] rows = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgGroup].Select("code='"+SqlText(txtCode.Text)+"'");
			if(rows.Length>0) 
			{
				rows[0].Delete();
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.HiddenChrgGroup,ref MasterAdapter.adHiddenChrgGroup,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.HiddenChrgGroup,ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
				rows =MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].Select("hidden_group = '"+SqlText(txtCode.Text)+"'");
				for(int i =0;i<rows.Length;i++){rows[i].Delete();}
				if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.HiddenChrgRelation,ref MasterAdapter.adHiddenChrgRelation,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(MasterTBName.HiddenChrgRelation,ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
			}			

			lblMode.Text = StdLblMode.Deleted;
			// With groups left, the first one is loaded in edit mode; otherwise the form returns
			// to new mode. The Deleted label is set again after AddMode because AddMode overwrites
			// lblMode.
			if(this.ultraGrid1.Rows.Count >0)
			{
				this.ultraGrid1.ActiveRow = this.ultraGrid1.Rows[0];
				LoadGroupDetail();
				AddMode(false);
				lblMode.Text = StdLblMode.Deleted;
				this.ultraGrid1.Rows[0].Selected =true;				
			}
			else
			{
				AddMode(true);
				lblMode.Text = StdLblMode.Deleted;
			}
		}

		/// <summary>
		/// Returns to edit mode. The text boxes keep their current values, and only the sale code
		/// fields are cleared.
		/// </summary>
		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}		
		
		/// <summary>
		/// Validates the header and existing grid rows first, so a blank row cannot be followed by
		/// another one. The new row is stamped with the branch and current code so that
		/// butSave_Click's hidden_group select finds it.
		/// </summary>
		private void butAdd_Click(object sender, System.EventArgs e)
		{
			if(!ChkMandatory()){return;}
			this.ultraGrid2.DisplayLayout.Bands[0].AddNew();
			this.ultraGrid2.Rows[this.ultraGrid2.Rows.Count -1].Cells["Branch"].Value = Profile.pBranch;
			this.ultraGrid2.Rows[this.ultraGrid2.Rows.Count -1].Cells["hidden_group"].Value = this.txtCode.Text;
			
		}

		/// <summary>
		/// Deletes the relation for the current group and the active row's sales_code, and writes
		/// it to the database at once, without waiting for Save. For a row that was added but never
		/// saved, no stored relation matches and only the display row is removed. The display rows
		/// are then deleted by sales_code alone.
		/// </summary>
		private void butRemove_Click(object sender, System.EventArgs e)
		{
			if(this.ultraGrid2.Rows.Count ==0){return;}
			if(this.ultraGrid2.ActiveRow ==null)
			{
				StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......","Invalid Delete Performance");
				return;
			}
			if(!StandardMsgBox.DeleteConfirm())
			{return;}
		
			DataRow[] rows = MasterAdapter.ds.Tables[MasterTBName.HiddenChrgRelation].Select("hidden_group = '"+SqlText(this.txtCode.Text)+"' and sales_code = '"+ SqlText(this.ultraGrid2.ActiveRow.Cells["sales_code"].Value.ToString())+"'");
			for(int i =0;i<rows.Length;i++){rows[i].Delete();}
			if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.HiddenChrgRelation,ref MasterAdapter.adHiddenChrgRelation,ref MasterAdapter.ds))
			{
				StandardMsgBox.UpdateError(MasterTBName.HiddenChrgRelation,ceSqlMethod.sqlFinance.GetErrorMsg);
				return;
			}
			
			DataRow[] rs = ds.Tables["dtHiddenChrgRelation"].Select("sales_code = '"+SqlText(this.ultraGrid2.ActiveRow.Cells["sales_code"].Value.ToString())+"'");
			foreach(DataRow r in rs)r.Delete();
			lblMode.Text = StdLblMode.Deleted;
			// With rows left, the first becomes active; with none, the form switches to edit mode,
			// which clears the sale code fields.
			if(this.ultraGrid2.Rows.Count >0)
			{
				this.ultraGrid2.ActiveRow = this.ultraGrid2.Rows[0];
				this.ultraGrid2.Rows[0].Selected =true;				
			}
			else
			{
				AddMode(false);
			}
		}

		/// <summary>
		/// Picking a group loads its details and sale codes and enters edit mode. InitField refills
		/// the display table, so unsaved rows added in ultraGrid2 are dropped.
		/// </summary>
		private void ultraGrid1_Click(object sender, System.EventArgs e)
		{
			if(this.ultraGrid1.ActiveRow !=null)
			{
				LoadGroupDetail();
				this.AddMode(false);
			}
		}
		#endregion

		#region " Standard Method "
		/// <summary>
		/// Doubles single quotes so the value can sit inside a quoted literal in SQL text or in a
		/// DataTable Select or RowFilter expression; for example, O'Neil becomes O''Neil. Null
		/// becomes an empty string.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// The master flag chooses the target dataset: MasterAdapter.ds when true, the form's ds
		/// otherwise. Both reuse adGeneral with a new SelectCommand on the finance connection. The
		/// table is cleared first so the refill does not add to rows already present.
		/// </summary>
		private void FillTable(string tblName, string sql,bool master)
		{
			if(master)
			{
				if(MasterAdapter.ds.Tables.Contains(tblName)) MasterAdapter.ds.Tables[tblName].Clear();
				MasterAdapter.adGeneral.SelectCommand =new System.Data.SqlClient.SqlCommand(sql,ceSqlMethod.sqlFinance.GetConnection);
				MasterAdapter.adGeneral.Fill(MasterAdapter.ds,tblName);			
			}
			else
			{
				if(this.ds.Tables.Contains(tblName)) ds.Tables[tblName].Clear();
				MasterAdapter.adGeneral.SelectCommand =new System.Data.SqlClient.SqlCommand(sql,ceSqlMethod.sqlFinance.GetConnection);
				MasterAdapter.adGeneral.Fill(ds,tblName);				
			}
		}

		/// <summary>
		/// Same as LoadActiveRow; without an active row, InitField still runs for whatever code is
		/// in the text box.
		/// </summary>
		private void LoadGroupDetail()
		{
			if(this.ultraGrid1.ActiveRow !=null)
			{
				this.txtCode.Text =this.ultraGrid1.ActiveRow.Cells["code"].Value.ToString();
				this.txtDescr.Text= this.ultraGrid1.ActiveRow.Cells["descr"].Value.ToString();
			}				
			InitField();
		}

		/// <summary>
		/// Joins relations to sale codes on both sales_code and branch, and filters by hidden_group
		/// equal to txtCode.Text. Relations whose sale code has no matching sale code row in the
		/// same branch are therefore not shown. The result replaces the display table's rows, and
		/// ultraGrid2 is pointed at that table again.
		/// </summary>
		private void InitField()
		{
			string strSelect = "SELECT "+MasterTBName.SaleCode+".descr , "+MasterTBName.HiddenChrgRelation+".hidden_group , "
				+MasterTBName.HiddenChrgRelation+".sales_code,"+MasterTBName.HiddenChrgRelation+".branch "
				+"FROM "+MasterTBName.HiddenChrgRelation+" INNER JOIN "+MasterTBName.SaleCode+" ON "
				+MasterTBName.HiddenChrgRelation+".sales_code = "+MasterTBName.SaleCode+".code AND "
				+MasterTBName.HiddenChrgRelation+".branch = "+MasterTBName.SaleCode+".branch where "+MasterTBName.HiddenChrgRelation
				+".hidden_group = '"+SqlText(this.txtCode.Text)+"'";
							
			FillTable(MasterTBName.DtHiddenChrgRelation,strSelect,false);
			this.ultraGrid2.DataSource = this.ds.Tables[MasterTBName.DtHiddenChrgRelation];
			
		}

		/// <summary>
		/// Remembers the picked drop-down row for ultraGrid2_AfterCellListCloseUp.
		/// </summary>
		private void ultraDropDown1_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			m_dropdownRow = e.Row;			
		}

		/// <summary>
		/// Runs only for the sales_code column and only after a row has been picked. It looks up
		/// that code in the sale code table and copies its description into the row. If the code is
		/// not found, the description becomes blank, which ChkMandatory then rejects. Closing the
		/// list without a new pick reuses the earlier row.
		/// </summary>
		private void ultraGrid2_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			switch(e.Cell.Column.Key)
			{
				case "sales_code":
					if(m_dropdownRow ==null) return;
					DataRow[] rows = MasterAdapter.ds.Tables[salecode].Select("Code = '"+SqlText(m_dropdownRow.Cells["Code"].Value.ToString())+"'");
					if (rows.Length>0)
					{
					
						DataRow acc = rows[0];
						e.Cell.Row.Cells["Descr"].Value = acc["Descr"].ToString();
					}	
					else
						e.Cell.Row.Cells["Descr"].Value ="";
					break;
			}
		}

		/// <summary>
		/// Binds the drop-down to the sale code table and hides every column except code and
		/// description. Value and display member are both Code, so the sales_code cell stores and
		/// shows the code itself. Assigning the drop-down as the column's ValueList turns that cell
		/// into a pick list.
		/// </summary>
		private void LoadDropDownGrid()
		{
			this.ultraDropDown1.DataSource=MasterAdapter.ds.Tables[MasterTBName.SaleCode];
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["Branch"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["any_tax"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["tax_rate"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["sales_category"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["required_ja"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["act_glcode"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["est_glcode"].Hidden = true;			
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["hidden"].Hidden = true;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["beenused"].Hidden = true;
			// header caption and width
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["Code"].Width = 100;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["Code"].Header.Caption = "Code";
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["Descr"].Width = 250;
			this.ultraDropDown1.DisplayLayout.Bands[0].Columns["Descr"].Header.Caption = "Description";
			// sets the value and disp member
			this.ultraDropDown1.ValueMember = "Code";
			this.ultraDropDown1.DisplayMember ="Code";
			// binds the drop down to the sales_code col in ultraGrid2
			this.ultraGrid2.DisplayLayout.Bands[0].Columns["sales_code"].ValueList = this.ultraDropDown1;
		}

		#endregion


		/// <summary>
		/// Requires a code and a description, then walks ultraGrid2's rows in order from the first.
		/// It stops at the first row whose sale code or description text is empty, makes that cell
		/// active, focuses the grid in edit mode and returns false. A header failure returns
		/// whatever MandatoryFail returns.
		/// </summary>
		private bool ChkMandatory()
		{
			if(txtCode.Text.Trim() ==""){return StandardMsgBox.MandatoryFail(ref txtCode,"Code No");}
			else if(this.txtDescr.Text.Trim() =="") 
			{return StandardMsgBox.MandatoryFail(ref txtDescr,"Description");}            
			else
			{

				Infragistics.Win.UltraWinGrid.UltraGridRow row =this.ultraGrid2.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
				bool bterminate =false;

				while (row !=null)
				{
					if(row.Cells["Sales_Code"].Text =="")
					{
						MessageBox.Show("Invalid Code...","Invalid Entry");
						ultraGrid2.ActiveCell=row.Cells["Sales_Code"];
						bterminate=true;
						break;
					}

					if(row.Cells["descr"].Text =="")
					{
						MessageBox.Show("descr is mandatory...","Invalid Entry");
						ultraGrid2.ActiveCell=row.Cells["descr"];
						bterminate=true;
						break;
					}


					row = row.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
				}
				if( bterminate )
				{
					ultraGrid2.Focus ();
					ultraGrid2.PerformAction (Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode, false, false);				             
					return false; 
				}
			}
			return true;
		}

		/// <summary>
		/// Builds a LIKE filter on Code for combo index 0 or on Descr for index 1; for example,
		/// Description with "tax" gives Descr like '%tax%'. Empty text gives '%%', and any other
		/// index leaves the filter empty, which clears it.
		/// </summary>
		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string sSql ="";
			if(this.cmbFillerBy.SelectedIndex ==0)sSql ="Code like '%"+SqlText(this.txtFillter.Text)+"%'";
			else if(this.cmbFillerBy.SelectedIndex ==1)sSql ="Descr like '%"+SqlText(this.txtFillter.Text)+"%'";
			this.dvFilter.RowFilter =sSql ;	
		}
		
	}
}
