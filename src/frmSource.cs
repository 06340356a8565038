/*
 * Maintains the source-code records for the current branch: each record holds a description,
 * document control and type, an approval flag, a document title, auto-numbering settings and the
 * set of modules allowed to use it. On load it reads the Source and ModuleAccess tables for
 * Profile.pBranch into the shared MasterAdapter dataset, fills the list view from that dataset and
 * opens in add mode. Selecting a list row copies that row into the edit controls through LoadRec
 * and switches to edit mode. The bAdd flag set by AddMode decides whether SaveRec appends a new
 * row or changes the selected one. Saving writes the Source table first and, only if that
 * succeeds, matches the ModuleAccess rows of type 's' to the checked modules and writes them. Any
 * change to the numbering fields rebuilds a sample document number and the largest number that
 * fits the width.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data;
using System.Data.SqlClient;

using ra.ce.common;
using ra.ce.fin.finMasterLib;


namespace ra.ce.fin.finMaster
{
	public class frmSource : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.TextBox txtSource;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.ListView lvSource;	
		internal System.Windows.Forms.GroupBox groupBox5;
		internal System.Windows.Forms.Button butExit;
        internal System.Windows.Forms.Button butDelete;
        internal System.Windows.Forms.Button butSave;
        internal System.Windows.Forms.Button butNew;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.TextBox txtDocTitle;
		private System.Windows.Forms.CheckBox chkDocTitle;
		private System.Windows.Forms.ComboBox cboDocType;
		private System.Windows.Forms.RadioButton rbApproveN;
		private System.Windows.Forms.RadioButton rbApproveY;
		private System.Windows.Forms.RadioButton rbDocCtrlN;
		private System.Windows.Forms.RadioButton rbDocCtrlY;
		private System.Windows.Forms.GroupBox groupBox9;
		private System.Windows.Forms.Label lblFormatSample;
		private System.Windows.Forms.TextBox txtMaxWidth;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox txtDateFormat;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.TextBox txtIncNo;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.TextBox txtPrefix;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rbAutoIncN;
		private System.Windows.Forms.RadioButton rbAutoIncY;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label txtMaxDocNo;

		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblMode;
        private string sTitle;
        internal System.Windows.Forms.Button butCancel;
        internal System.Windows.Forms.Button butPrint;
        private GroupBox gbSearch;
        private TextBox txtFillter;
        private ComboBox cmbFillerBy;
        private Button butFillter;
        private Button butPrintF;
		
		private Container components = null;

		/// <summary>
		/// Module codes matched by position against ModuleItemLen in ChkValidation; they are the
		/// same strings the designer puts into checkedListBox1, so a checked item's text can be
		/// found here.
		/// </summary>
		private string[] ModuleList = new String[] {"BL", "AR", "AP", "CB", "GL"};
		/// <summary>
		/// Largest document-number width for each module, by the same index as ModuleList; for
		/// example, position 1 pairs AR with 25.
		/// </summary>
		private Int32[]  ModuleItemLen = new Int32[] {20,25,20,25,25,20};

		/// <summary>
		/// One comparer is kept for the form's lifetime, so its Order survives between column
		/// clicks and each click can flip it.
		/// </summary>
		private ListViewColumnSorter m_objComparer = new ListViewColumnSorter();

        /// <summary>
        /// True while the form is building a new record; SaveRec uses it to choose between a
        /// primary-key check plus NewRow and an update of the selected row.
        /// </summary>
        private bool bAdd;

        public frmSource()
		{
			InitializeComponent();
		}
		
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

		/// <summary>
		/// Lays out the controls and wires their events; the items added to checkedListBox1 here
		/// must match ModuleList and the module_id values stored in ModuleAccess.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMode = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.txtSource = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbApproveN = new System.Windows.Forms.RadioButton();
            this.rbApproveY = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.cboDocType = new System.Windows.Forms.ComboBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbDocCtrlN = new System.Windows.Forms.RadioButton();
            this.rbDocCtrlY = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.txtDocTitle = new System.Windows.Forms.TextBox();
            this.chkDocTitle = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lvSource = new System.Windows.Forms.ListView();
            this.lblTitle = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.butPrint = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butNew = new System.Windows.Forms.Button();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.txtMaxDocNo = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMaxWidth = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDateFormat = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtIncNo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtPrefix = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.rbAutoIncN = new System.Windows.Forms.RadioButton();
            this.rbAutoIncY = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.lblFormatSample = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.gbSearch = new System.Windows.Forms.GroupBox();
            this.txtFillter = new System.Windows.Forms.TextBox();
            this.cmbFillerBy = new System.Windows.Forms.ComboBox();
            this.butFillter = new System.Windows.Forms.Button();
            this.butPrintF = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gbSearch.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.lblMode,
            this.txtDesc,
            this.txtSource,
            this.label2,
            this.label1});
            this.groupBox1.Location = new System.Drawing.Point(7, 30);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 62);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblMode
            // 
            this.lblMode.Location = new System.Drawing.Point(538, 6);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(98, 20);
            this.lblMode.TabIndex = 54;
            this.lblMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(109, 34);
            this.txtDesc.MaxLength = 35;
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(276, 20);
            this.txtDesc.TabIndex = 2;
            this.txtDesc.Text = "";
            // 
            // txtSource
            // 
            this.txtSource.Location = new System.Drawing.Point(109, 11);
            this.txtSource.MaxLength = 3;
            this.txtSource.Name = "txtSource";
            this.txtSource.Size = new System.Drawing.Size(45, 20);
            this.txtSource.TabIndex = 1;
            this.txtSource.Text = "";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(35, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(72, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(35, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 14);
            this.label1.TabIndex = 0;
            this.label1.Text = "Source Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.groupBox7,
            this.label10,
            this.cboDocType,
            this.groupBox3,
            this.label4,
            this.label3,
            this.groupBox8});
            this.groupBox2.Location = new System.Drawing.Point(7, 92);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(649, 93);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbApproveN,
            this.rbApproveY});
            this.groupBox7.Location = new System.Drawing.Point(484, 10);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(136, 28);
            this.groupBox7.TabIndex = 9;
            this.groupBox7.TabStop = false;
            // 
            // rbApproveN
            // 
            this.rbApproveN.Location = new System.Drawing.Point(77, 9);
            this.rbApproveN.Name = "rbApproveN";
            this.rbApproveN.Size = new System.Drawing.Size(38, 16);
            this.rbApproveN.TabIndex = 7;
            this.rbApproveN.Text = "No";
            // 
            // rbApproveY
            // 
            this.rbApproveY.Location = new System.Drawing.Point(18, 10);
            this.rbApproveY.Name = "rbApproveY";
            this.rbApproveY.Size = new System.Drawing.Size(42, 14);
            this.rbApproveY.TabIndex = 6;
            this.rbApproveY.Text = "Yes";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(317, 18);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(172, 14);
            this.label10.TabIndex = 8;
            this.label10.Text = "Require approval for this source?";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboDocType
            // 
            this.cboDocType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDocType.Location = new System.Drawing.Point(110, 14);
            this.cboDocType.Name = "cboDocType";
            this.cboDocType.Size = new System.Drawing.Size(64, 21);
            this.cboDocType.TabIndex = 3;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbDocCtrlN,
            this.rbDocCtrlY});
            this.groupBox3.Location = new System.Drawing.Point(109, 38);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(126, 28);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            // 
            // rbDocCtrlN
            // 
            this.rbDocCtrlN.Location = new System.Drawing.Point(70, 9);
            this.rbDocCtrlN.Name = "rbDocCtrlN";
            this.rbDocCtrlN.Size = new System.Drawing.Size(38, 16);
            this.rbDocCtrlN.TabIndex = 5;
            this.rbDocCtrlN.Text = "No";
            this.rbDocCtrlN.CheckedChanged += new System.EventHandler(this.rbDocCtrlN_CheckedChanged);
            // 
            // rbDocCtrlY
            // 
            this.rbDocCtrlY.Location = new System.Drawing.Point(15, 10);
            this.rbDocCtrlY.Name = "rbDocCtrlY";
            this.rbDocCtrlY.Size = new System.Drawing.Size(44, 14);
            this.rbDocCtrlY.TabIndex = 4;
            this.rbDocCtrlY.Text = "Yes";
            this.rbDocCtrlY.CheckedChanged += new System.EventHandler(this.rbDocCtrlY_CheckedChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(84, 14);
            this.label4.TabIndex = 1;
            this.label4.Text = "Doc Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(24, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 14);
            this.label3.TabIndex = 0;
            this.label3.Text = "Doc control";
            this.label3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtDocTitle,
            this.chkDocTitle});
            this.groupBox8.Location = new System.Drawing.Point(317, 43);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(304, 42);
            this.groupBox8.TabIndex = 17;
            this.groupBox8.TabStop = false;
            // 
            // txtDocTitle
            // 
            this.txtDocTitle.Location = new System.Drawing.Point(16, 15);
            this.txtDocTitle.MaxLength = 35;
            this.txtDocTitle.Name = "txtDocTitle";
            this.txtDocTitle.Size = new System.Drawing.Size(274, 20);
            this.txtDocTitle.TabIndex = 9;
            this.txtDocTitle.Text = "";
            this.txtDocTitle.TextChanged += new System.EventHandler(this.txtDocTitle_TextChanged);
            // 
            // chkDocTitle
            // 
            this.chkDocTitle.Location = new System.Drawing.Point(4, -5);
            this.chkDocTitle.Name = "chkDocTitle";
            this.chkDocTitle.Size = new System.Drawing.Size(220, 22);
            this.chkDocTitle.TabIndex = 8;
            this.chkDocTitle.Text = "Print Document Title as Report Header";
            this.chkDocTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkDocTitle.CheckedChanged += new System.EventHandler(this.chkDocTitle_CheckedChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(11, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(98, 14);
            this.label6.TabIndex = 3;
            this.label6.Text = "Access by Module";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lvSource
            // 
            this.lvSource.AllowColumnReorder = true;
            this.lvSource.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvSource.FullRowSelect = true;
            this.lvSource.GridLines = true;
            this.lvSource.HideSelection = false;
            this.lvSource.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lvSource.Location = new System.Drawing.Point(6, 412);
            this.lvSource.MultiSelect = false;
            this.lvSource.Name = "lvSource";
            this.lvSource.Size = new System.Drawing.Size(714, 56);
            this.lvSource.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.lvSource.TabIndex = 17;
            this.lvSource.View = System.Windows.Forms.View.Details;
            this.lvSource.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvSource_ColumnClick);
            this.lvSource.SelectedIndexChanged += new System.EventHandler(this.lvSource_SelectedIndexChanged);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(726, 28);
            this.lblTitle.TabIndex = 49;
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.butPrint,
            this.butExit,
            this.butCancel,
            this.butDelete,
            this.butSave,
            this.butNew});
            this.groupBox5.Location = new System.Drawing.Point(660, 30);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(60, 268);
            this.groupBox5.TabIndex = 51;
            this.groupBox5.TabStop = false;
            // 
            // butPrint
            // 
            this.butPrint.BackColor = System.Drawing.Color.Silver;
            this.butPrint.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrint.Location = new System.Drawing.Point(8, 138);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(44, 38);
            this.butPrint.TabIndex = 22;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // butExit
            // 
            this.butExit.BackColor = System.Drawing.Color.Silver;
            this.butExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(8, 222);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(44, 39);
            this.butExit.TabIndex = 24;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butCancel
            // 
            this.butCancel.BackColor = System.Drawing.Color.Silver;
            this.butCancel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCancel.Location = new System.Drawing.Point(8, 180);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(44, 38);
            this.butCancel.TabIndex = 23;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butDelete
            // 
            this.butDelete.BackColor = System.Drawing.Color.Silver;
            this.butDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDelete.Location = new System.Drawing.Point(8, 96);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(44, 39);
            this.butDelete.TabIndex = 21;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butSave
            // 
            this.butSave.BackColor = System.Drawing.Color.Silver;
            this.butSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(8, 54);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(44, 38);
            this.butSave.TabIndex = 20;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // butNew
            // 
            this.butNew.BackColor = System.Drawing.Color.Silver;
            this.butNew.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNew.Location = new System.Drawing.Point(8, 12);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(44, 38);
            this.butNew.TabIndex = 19;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkedListBox1,
            this.label6,
            this.groupBox9});
            this.groupBox6.Location = new System.Drawing.Point(7, 184);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(649, 175);
            this.groupBox6.TabIndex = 52;
            this.groupBox6.TabStop = false;
            // 
            // checkedListBox1
            // 
            this.checkedListBox1.CheckOnClick = true;
            this.checkedListBox1.Items.AddRange(new object[] {
            "BL",
            "AR",
            "AP",
            "CB",
            "GL"});
            this.checkedListBox1.Location = new System.Drawing.Point(111, 29);
            this.checkedListBox1.Name = "checkedListBox1";
            this.checkedListBox1.Size = new System.Drawing.Size(59, 94);
            this.checkedListBox1.TabIndex = 10;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.txtMaxDocNo,
            this.label7,
            this.txtMaxWidth,
            this.label12,
            this.txtDateFormat,
            this.label11,
            this.txtIncNo,
            this.label9,
            this.txtPrefix,
            this.label8,
            this.groupBox4,
            this.label5,
            this.lblFormatSample});
            this.groupBox9.Location = new System.Drawing.Point(256, 14);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(366, 154);
            this.groupBox9.TabIndex = 22;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Auto generates document number?";
            // 
            // txtMaxDocNo
            // 
            this.txtMaxDocNo.BackColor = System.Drawing.Color.White;
            this.txtMaxDocNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMaxDocNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.txtMaxDocNo.Location = new System.Drawing.Point(114, 124);
            this.txtMaxDocNo.Name = "txtMaxDocNo";
            this.txtMaxDocNo.Size = new System.Drawing.Size(176, 20);
            this.txtMaxDocNo.TabIndex = 35;
            this.txtMaxDocNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(8, 126);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(108, 14);
            this.label7.TabIndex = 33;
            this.label7.Text = "Format Max Doc No";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMaxWidth
            // 
            this.txtMaxWidth.Location = new System.Drawing.Point(114, 80);
            this.txtMaxWidth.MaxLength = 2;
            this.txtMaxWidth.Name = "txtMaxWidth";
            this.txtMaxWidth.Size = new System.Drawing.Size(24, 20);
            this.txtMaxWidth.TabIndex = 16;
            this.txtMaxWidth.Text = "";
            this.txtMaxWidth.TextChanged += new System.EventHandler(this.txtMaxWidth_TextChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(10, 78);
            this.label12.Name = "label12";
            this.label12.TabIndex = 29;
            this.label12.Text = "Max Width Doc No";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDateFormat
            // 
            this.txtDateFormat.Location = new System.Drawing.Point(114, 40);
            this.txtDateFormat.MaxLength = 9;
            this.txtDateFormat.Name = "txtDateFormat";
            this.txtDateFormat.Size = new System.Drawing.Size(76, 20);
            this.txtDateFormat.TabIndex = 14;
            this.txtDateFormat.Text = "";
            this.txtDateFormat.TextChanged += new System.EventHandler(this.txtDateFormat_TextChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(44, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(72, 16);
            this.label11.TabIndex = 27;
            this.label11.Text = "Date Format";
            // 
            // txtIncNo
            // 
            this.txtIncNo.Location = new System.Drawing.Point(114, 60);
            this.txtIncNo.MaxLength = 8;
            this.txtIncNo.Name = "txtIncNo";
            this.txtIncNo.Size = new System.Drawing.Size(76, 20);
            this.txtIncNo.TabIndex = 15;
            this.txtIncNo.Text = "";
            this.txtIncNo.TextChanged += new System.EventHandler(this.txtIncNo_TextChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(20, 62);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 14);
            this.label9.TabIndex = 23;
            this.label9.Text = "Starting No";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPrefix
            // 
            this.txtPrefix.Location = new System.Drawing.Point(114, 20);
            this.txtPrefix.MaxLength = 6;
            this.txtPrefix.Name = "txtPrefix";
            this.txtPrefix.Size = new System.Drawing.Size(42, 20);
            this.txtPrefix.TabIndex = 13;
            this.txtPrefix.Text = "";
            this.txtPrefix.TextChanged += new System.EventHandler(this.txtPrefix_TextChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(22, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 14);
            this.label8.TabIndex = 22;
            this.label8.Text = "Prefix";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.rbAutoIncN,
            this.rbAutoIncY});
            this.groupBox4.Location = new System.Drawing.Point(198, -10);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(136, 28);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.TabStop = false;
            // 
            // rbAutoIncN
            // 
            this.rbAutoIncN.Location = new System.Drawing.Point(76, 8);
            this.rbAutoIncN.Name = "rbAutoIncN";
            this.rbAutoIncN.Size = new System.Drawing.Size(38, 17);
            this.rbAutoIncN.TabIndex = 12;
            this.rbAutoIncN.Text = "No";
            this.rbAutoIncN.CheckedChanged += new System.EventHandler(this.rbAutoIncN_CheckedChanged);
            // 
            // rbAutoIncY
            // 
            this.rbAutoIncY.Location = new System.Drawing.Point(20, 10);
            this.rbAutoIncY.Name = "rbAutoIncY";
            this.rbAutoIncY.Size = new System.Drawing.Size(54, 14);
            this.rbAutoIncY.TabIndex = 11;
            this.rbAutoIncY.Text = "Yes";
            this.rbAutoIncY.CheckedChanged += new System.EventHandler(this.rbAutoIncY_CheckedChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(16, 104);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 16);
            this.label5.TabIndex = 6;
            this.label5.Text = "Formated Sample";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblFormatSample
            // 
            this.lblFormatSample.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(190)), ((System.Byte)(219)), ((System.Byte)(245)));
            this.lblFormatSample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblFormatSample.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblFormatSample.Location = new System.Drawing.Point(114, 102);
            this.lblFormatSample.Name = "lblFormatSample";
            this.lblFormatSample.Size = new System.Drawing.Size(176, 20);
            this.lblFormatSample.TabIndex = 7;
            this.lblFormatSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(568, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(148, 28);
            this.lblUser.TabIndex = 55;
            this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // gbSearch
            // 
            this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSearch.Controls.Add(this.txtFillter);
            this.gbSearch.Controls.Add(this.cmbFillerBy);
            this.gbSearch.Controls.Add(this.butFillter);
            this.gbSearch.Controls.Add(this.butPrintF);
            this.gbSearch.Location = new System.Drawing.Point(6, 358);
            this.gbSearch.Name = "gbSearch";
            this.gbSearch.Size = new System.Drawing.Size(650, 50);
            this.gbSearch.TabIndex = 99;
            this.gbSearch.TabStop = false;
            this.gbSearch.Text = "Fillter By";
            // 
            // txtFillter
            // 
            this.txtFillter.Location = new System.Drawing.Point(134, 18);
            this.txtFillter.Name = "txtFillter";
            this.txtFillter.Size = new System.Drawing.Size(250, 20);
            this.txtFillter.TabIndex = 1;
            this.txtFillter.Text = "";
            // 
            // cmbFillerBy
            // 
            this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
            this.cmbFillerBy.Name = "cmbFillerBy";
            this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
            this.cmbFillerBy.TabIndex = 0;
            // 
            // butFillter
            // 
            this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butFillter.Location = new System.Drawing.Point(496, 12);
            this.butFillter.Name = "butFillter";
            this.butFillter.Size = new System.Drawing.Size(70, 30);
            this.butFillter.TabIndex = 2;
            this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
            // 
            // butPrintF
            // 
            this.butPrintF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.butPrintF.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPrintF.Location = new System.Drawing.Point(572, 12);
            this.butPrintF.Name = "butPrintF";
            this.butPrintF.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.butPrintF.Size = new System.Drawing.Size(70, 30);
            this.butPrintF.TabIndex = 3;
            // 
            // frmSource
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(726, 477);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.gbSearch,
            this.lblUser,
            this.groupBox6,
            this.groupBox5,
            this.lvSource,
            this.groupBox2,
            this.groupBox1,
            this.lblTitle});
            this.Name = "frmSource";
            this.Text = "Source Document";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.frmSource_Load);
            this.Closed += new System.EventHandler(this.frmSource_Closed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gbSearch.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void frmSource_Load(object sender, System.EventArgs e)
        {

            // The user name comes from the shared Profile, the same source that supplies the
            // branch filter in LoadTable.
            lblUser.Text = "User: " +  Profile.pUserName;

            sTitle = "   Source Code Maintenance ";
            lblTitle.Text = sTitle;
            // SetUI calls ListSet, which creates the list columns, so it has to run before
            // ListLoad adds rows with sub-items.
            SetUI();
            // If either table fails to open, the form stays without combo items or list rows, and
            // it does not enter add mode.
            if (!LoadTable())
                return;
            // SetCombo must come before AddMode(true), because AddMode sets
            // cboDocType.SelectedIndex to 0, which needs at least one item.
            SetCombo();
            ListLoad();
            // ListLoad selects the first row, and that runs LoadRec and AddMode(false); this call
            // then puts the form back into a blank new-record state.
            AddMode(true);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; for example, a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Opens ModuleAccess and then Source for the current branch into MasterAdapter.ds, each
        /// under its MasterTBName name with its own adapter. It stops at the first failure after
        /// showing the error and returns false.
        /// </summary>
        private Boolean LoadTable()
        {
            //Load Source Module Access Table
            MasterAdapter.SetModuleAccessAdapter();
            string strSql;			
			strSql = "Select * From " + MasterTBName.ModuleAccess + " Where Branch = '" + SqlText(Profile.pBranch) + "' Order By Code";
            if (!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.ModuleAccess, strSql, ref MasterAdapter.ds, ref MasterAdapter.adModuleAccess ))
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.ModuleAccess);
                return false;
            }

            MasterAdapter.SetSourceAdapter();
			// The column list names every field that LoadRec, ListLoad and SaveRec read or write
			// on a Source row.
			strSql = "Select branch, descr, auto_no, prefix, max_width, date_format, ctrl_no, doc_ctrl, doc_type, approve, doc_title, beenused, code From " + MasterTBName.Source + " Where Branch = '" + SqlText(Profile.pBranch) + "' Order By Code";
            if (!ceSqlMethod.sqlFinance.OpenTable(MasterTBName.Source, strSql,  ref MasterAdapter.ds, ref MasterAdapter.adSource )) 
            {
                StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.Source);
                return false;
            }

            return true;
        }

        private void SetUI()
        {
            StandardUI.SetFrmPro(this);
            //setButton
            StandardUI.SetBtnPro(ref  this.butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New);
            StandardUI.SetBtnPro(ref  this.butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save);
            StandardUI.SetBtnPro(ref  this.butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete);
            StandardUI.SetBtnPro(ref  this.butPrint, ref frmImage.ImgLst32, (int)StdBtnImg32.Preview);
            StandardUI.SetBtnPro(ref  this.butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel);
            StandardUI.SetBtnPro(ref  this.butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);

            // Button Horizon
            StandardUI.SetHorizonBtn(ref this.butFillter, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Filter);
            StandardUI.SetHorizonBtn(ref this.butPrintF, ref frmImage.ImgLstHorizont, (int)StdBtnImgHor.Printer);

            //Set mandatory fields
            Control[] Mand = new Control[]{this.txtSource,
					 this.txtDesc, this.checkedListBox1,
					 this.txtPrefix, this.txtIncNo, this.txtMaxWidth};

            // Colours the key, description, module list and the three numbering fields as
            // required; EnablePrefix later recolours the numbering fields when auto numbering
            // changes.
            StandardUI.SetMandatoryField(ref Mand, StandardUI.clrMand);
            
		
            Control[] ctrls = new Control[]  {this.groupBox1,this.groupBox2,
                                            this.groupBox5,this.groupBox6};
            StandardUI.SetGBPro(ref ctrls);
		
            StandardUI.SetLblModePro(ref lblMode);
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);

            // Limits the starting number to numeric key presses; frmSource_Closed removes this
            // handler.
            txtIncNo.KeyPress += new KeyPressEventHandler(UIUtility.NumericKeyPress); 
		
            ListSet();

        }

       
        /// <summary>
        /// Adds the two document types in a fixed order, so index 0 is Db; it runs once per load,
        /// and calling it again would add duplicates.
        /// </summary>
        private void SetCombo()
        {
            this.cboDocType.Items.Add("Db");
            this.cboDocType.Items.Add("Cr");
        }

        /// <summary>
        /// Column widths are in pixels. The order of the columns must match the order of the
        /// sub-items added in ListLoad, and EnableDocTitle reads Doc Title as SubItems[4].
        /// </summary>
        private void ListSet()
        {
            int iCol1 = 50;	// Source
            int iCol3 = 60;	// Doc Ctrl
            int iCol4 = 70;	// Doc Type
            int iCol5 = 140;	// Doc Tilte
            int iCol6 = 90;	// Module
            int iCol7 = 60;	// Approve
            int iCol8 = 60;	// Auto Inc
            int iCol9 = 50;	// Starting No
            int iCol10 = 5;	// Scroll Bar

            // Description takes the width the other columns leave; the fixed widths add up to 585,
            // so a 714-pixel list gives 129.
            int iCol2 = lvSource.Width - ( iCol1 + iCol3 + iCol4 + iCol5 + iCol6 + iCol7 + iCol8  + iCol9 + iCol10 );

            lvSource.Columns.Add("Code", iCol1, HorizontalAlignment.Left);
            lvSource.Columns.Add("Description", iCol2, HorizontalAlignment.Left);
            lvSource.Columns.Add("Doc Ctrl", iCol3, HorizontalAlignment.Center);
            lvSource.Columns.Add("Doc Type", iCol4, HorizontalAlignment.Center);
            lvSource.Columns.Add("Doc Title", iCol5, HorizontalAlignment.Left);
            lvSource.Columns.Add("Module", iCol6, HorizontalAlignment.Left);
            lvSource.Columns.Add("Approve", iCol7, HorizontalAlignment.Center);
            lvSource.Columns.Add("Auto Inc", iCol8, HorizontalAlignment.Center);
            lvSource.Columns.Add("Inc No", iCol9, HorizontalAlignment.Right);

        }//ListSet

     

        /// <summary>
        /// Rebuilds every list row from the Source table in the dataset, so it shows unsaved
        /// changes to the dataset as well as saved ones.
        /// </summary>
        private void ListLoad()
        {
            lvSource.Items.Clear();
            String strSource;
            int iCount = 0;
            String strModule;
            foreach (DataRow dr in MasterAdapter.ds.Tables[MasterTBName.Source].Rows)
            {
                iCount ++;

                strModule = "";
                strSource = dr["code"].ToString();
                // Only rows of type 's' count as module access for a source; their module_id
                // values are joined with commas, so AR and GL give "AR,GL" after the trailing
                // comma is cut.
                DataRow[] ar = MasterAdapter.ds.Tables[MasterTBName.ModuleAccess].Select("code = '" + strSource + "' and type = 's'");
                for(int i = 0; i < ar.Length; i++)
                    strModule = strModule + ar[i]["module_id"].ToString() + ",";
                if (strModule != "") 
                    strModule = strModule.Substring(0, strModule.Length - 1);

                ListViewItem lst = new ListViewItem(strSource );

                lst.SubItems.Add(dr["descr"].ToString() );
                lst.SubItems.Add(dr["doc_ctrl"].Equals(true) ? "Y" : "N");
                lst.SubItems.Add(dr["doc_type"].ToString() );
                lst.SubItems.Add(dr["doc_title"].ToString() );
                lst.SubItems.Add(strModule);
                lst.SubItems.Add(dr["approve"].Equals(true) ? "Y" : "N");
                lst.SubItems.Add(dr["auto_no"].Equals(true) ? "Y" : "N");
                lst.SubItems.Add(dr["ctrl_no"].ToString() );

                // Rows alternate colours by position: odd counts get AliceBlue and even counts get
                // GhostWhite.
                if (iCount %2 == 0 ) lst.BackColor = Color.GhostWhite;
                else if (iCount %2 > 0) lst.BackColor = Color.AliceBlue;

                lvSource.Items.Add(lst);
                lvSource.BackColor = StandardUI.ugBCrApp;
            }

            // After a delete the first row is not selected automatically, so another record is not
            // loaded into the fields by the selection event.
            if(! lblMode.Text.Equals("DELETED"))
            {
                if(lvSource.Items.Count > 0)
                    lvSource.Items[0].Selected = true;
            }

        }//ListLoad

        /// <summary>
        /// With true, every input is reset to its new-record default: doc control Yes, the first
        /// doc type, approval No, auto numbering No, no modules and no title, and the key box is
        /// unlocked. With false, the key box is locked because the code identifies the row being
        /// edited.
        /// </summary>
        private void AddMode(Boolean add)
        {
            if(add == true)
            {
                bAdd = true;

                butNew.Enabled = false;
                butDelete.Enabled= false;

                txtSource.Text = "";
                txtDesc.Text = "";

                // Setting these radio buttons and check boxes fires their CheckedChanged handlers,
                // so EnablePrefix and EnableDocTitle also run during the reset.
                rbDocCtrlY.Checked = true; rbDocCtrlN.Checked = false;
                cboDocType.SelectedIndex = 0;

                UIUtility.ClbClrSelectedItm(ref checkedListBox1);

                rbApproveY.Checked = false; rbApproveN.Checked = true; 
                rbAutoIncY.Checked = false; rbAutoIncN.Checked = true;
                // Clearing these boxes fires their TextChanged handlers, but each handler needs
                // other fields to be non-empty, so no sample is built.
                txtPrefix.Text = ""; txtDateFormat.Text = ""; txtIncNo.Text = "";
                txtMaxWidth.Text = "";
                lblFormatSample.Text = ""; txtMaxDocNo.Text = "";

                chkDocTitle.Checked = false;
                txtDocTitle.Enabled = false;
                txtDocTitle.Text = "";

                txtSource.BackColor = StandardUI.clrMand;
                txtSource.ForeColor = StandardUI.clrNon;
                txtSource.Font = StandardUI.DefKeyFont;
                txtSource.Enabled = true;
                lblMode.Text = StdLblMode.New;
                txtSource.Focus();

            }
            else
            {
                bAdd = false;
                lblMode.Text = StdLblMode.Edit;

                butNew.Enabled = true;
                butDelete.Enabled= true;
                
                txtSource.BackColor = StandardUI.clrKey;
                txtSource.ForeColor = StandardUI.clrKeyFr;
                txtSource.Font = StandardUI.KeyFont;
                txtSource.Enabled = false;
                txtDesc.Focus();
            }

        }//AddMode
		
        private void lvSource_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The event also fires when the selection is cleared; LoadRec then returns at once and
            // leaves the fields as they are.
            bAdd = false;
            LoadRec();
        }//lvSource_SelectedIndexChanged

        /// <summary>
        /// Finds the Source row whose code equals the selected list text and copies each field into
        /// its control, then ticks the modules from ModuleAccess and switches to edit mode.
        /// </summary>
        private void LoadRec()
        {
            if(lvSource.SelectedItems.Count == 0)
            {
                return;
            }

            string strSource = lvSource.SelectedItems[0].Text;
			
            DataRow[] foundRows;
            foundRows = MasterAdapter.ds.Tables["Source"].Select("Code = '" + strSource + "'"); 

            if(foundRows.Length > -1)
            {
                DataRow dr;
                dr = foundRows[0];
                txtSource.Text = dr["code"].ToString();
                txtDesc.Text = dr["descr"].ToString();
                // Each Yes/No pair is set from one boolean column; a DBNull value matches neither
                // true nor false, so both buttons stay unchecked, and ChkMandatory then reports
                // the missing choice.
                rbDocCtrlY.Checked = dr["doc_ctrl"].Equals(true) ? true : false;
                rbDocCtrlN.Checked = dr["doc_ctrl"].Equals(false) ? true : false;
                // Checking rbAutoIncY here already runs SetFormatSample with the previous record's
                // text boxes; the call after all fields are loaded corrects the sample.
                rbAutoIncY.Checked = dr["auto_no"].Equals(true) ? true : false;
                rbAutoIncN.Checked = dr["auto_no"].Equals(false) ? true : false;
                rbApproveY.Checked = dr["approve"].Equals(true) ? true : false;
                rbApproveN.Checked = dr["approve"].Equals(false) ? true : false;

                cboDocType.SelectedIndex = UIUtility.cboGetComboIndex(ref cboDocType, dr["doc_type"].ToString());
                txtDocTitle.Text = dr["doc_title"].ToString();
                // Setting the title text has already run txtDocTitle_TextChanged with the same
                // test. Ticking the box runs EnableDocTitle, which copies the Doc Title column of
                // the selected row back into the text box.
                chkDocTitle.Checked = (txtDocTitle.Text != "") ? true : false;
                txtDocTitle.Enabled = (chkDocTitle.Checked.Equals(true)) ? true : false;
                // The prefix is shown only when auto numbering is on; otherwise the box is left
                // empty.
                txtPrefix.Text = dr["auto_no"].Equals(true) ? dr["prefix"].ToString() : "";
                txtDateFormat.Text = dr["date_format"].ToString();
                txtIncNo.Text = dr["ctrl_no"].ToString();
                txtMaxWidth.Text = dr["max_width"].ToString();
                if (dr["auto_no"].Equals(true)) SetFormatSample();

                // Clears all ticks first so modules from the record shown before do not remain
                // checked.
                UIUtility.ClbClrSelectedItm(ref checkedListBox1);

                DataRow[] ar = MasterAdapter.ds.Tables["ModuleAccess"].Select("code = '" + dr["code"] + "'" + "and type = 's'");
                foreach(DataRow S in ar)
                    UIUtility.ClbSelectItm(ref checkedListBox1, S["module_id"].ToString());

                AddMode(false);
            }

        }//LoadRec

        /// <summary>
        /// Builds a sample number as prefix + today's date in the entered format + zero padding +
        /// starting number, filled out to the max width. It also builds a string of nines for the
        /// room left after the prefix and date. Example with no date format: prefix INV, start 1
        /// and width 10 give 10-(3+1)=6 zeros, so INV0000001, and 10-3=7 nines.
        /// </summary>
        private void SetFormatSample()
        {
            string sDate = "";
            string sZero = "";
            string sTempDate = "";
            string sSample = "";
            string sAllNine = "";
            int iLenDate = 0;
            if (txtDateFormat.Text != "")
            {
                sTempDate = txtDateFormat.Text.Trim().ToString();
                // The month part is put back into upper case first so the format string reads it
                // as months rather than minutes.
                SetDateFormat(ref sTempDate);
                try
                {
                    // Upper-casing makes month or day names appear in capitals, the same form the
                    // length calculation below counts.
                    sDate = System.DateTime.Today.ToString(sTempDate).ToUpper();
                }
                catch(Exception ex)
                {
                    if( !ex.Equals(""))
                    {
                        // An invalid format string leaves both sample labels unchanged and ends
                        // the method here.
                        MessageBox.Show("Wrong Date Format");
                        return;
                    }
                }
                iLenDate = sDate.Length;
            }
            else
                iLenDate = 0;

            string sInc = txtIncNo.Text.ToString();
            string sPrefix = txtPrefix.Text.ToString();
            string sMaxWidth = txtMaxWidth.Text.ToString();

            int iLeP = sPrefix.Length;
            int iLeI = sInc.Length;

            // An empty width counts as 0, and then both outputs are set to empty strings.
            int iLeMW =sMaxWidth != "" ? Convert.ToInt32(sMaxWidth) : 0;
            if (iLeMW != 0)
            {
                // If the parts are already longer than the width, the count is negative, no zeros
                // are added and the sample is simply longer than the width.
                int iZero = iLeMW - ( iLeP + iLeI + iLenDate );
                for (int j = 0; j < iZero; j++)
                {
                    sZero += "0";
                }
                sSample = sPrefix + sDate + sZero + sInc;

                int iAllNine = iLeMW - (iLeP + iLenDate);
                for (int j = 0; j < iAllNine; j++)
                {
                    sAllNine += "9";
                }
            }

            lblFormatSample.Text = sSample;
            txtMaxDocNo.Text = sAllNine;
        }

        private void butNew_Click(object sender, System.EventArgs e)
        {
            AddMode(true);
        }//butNew_Click

        /// <summary>
        /// Checks run in order: save confirmation, required fields, width rules; SaveRec then asks
        /// a second add or edit question.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
            if(!StandardMsgBox.SaveConfirmation())
                return;

            if(!ChkMandatory())
                return;

            if(!ChkValidation()) return;

            SaveRec();
        }//butSave_Click

        /// <summary>
        /// For a new record, checks the key against the database and builds a new row; for an edit,
        /// changes the row found by the selected list code. Both paths then fill the same fields,
        /// write Source and, on success, match ModuleAccess to the checked modules.
        /// </summary>
        private void SaveRec() 
        {
            try
            {
                DataRow myRow = null;

                int iCount = 0; string sqlStat =""; 
                string ckSource = txtSource.Text;

                // Check whether primary key exist

                string checkPrimarykey = "Select count(*) From " + MasterTBName.Source + " Where Branch = '" + SqlText(Profile.pBranch) + "' and Code = '" + SqlText(ckSource) + "'"; 
                if(bAdd)
                {
                    // A false result from ChkPrimary is taken to mean the branch and code already
                    // exist.
                    if (!ceSqlMethod.sqlFinance.ChkPrimary(checkPrimarykey))
                    {
                        StdMsgBox.PrimaryKeyExist("Source Code");
                        return ;
                    }
                    if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to save this record?", "Save Confirmation"))
                    {
                        return;
                    }

                    myRow = MasterAdapter.ds.Tables[MasterTBName.Source].NewRow() ;
                    myRow["branch"] = Profile.pBranch;
                    myRow["code"] = txtSource.Text.Trim();

                }
                else
                {
                    // In edit mode the row is found by the selected list item's code, which
                    // matches txtSource because the key box stays locked while editing.
                    if (lvSource.SelectedItems.Count == 0)
                    {
                        return;
                    }

                    if (DialogResult.No == StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation"))
                    {
                        return;
                    }

                    string sValue = lvSource.SelectedItems[0].Text;
                    DataRow[] foundRows;
                    foundRows=MasterAdapter.ds.Tables[MasterTBName.Source].Select("Code = '" + sValue + "'"); 
                    if (foundRows.Length == 0) 
                    {
                        StdMsgBox.RecNoFound(ceSqlMethod.sqlFinance.GetErrorMsg);
                        return;
                    }
                    myRow= foundRows[0];
                }


                //To write the dateformat into database
                string sDateFormat = txtDateFormat.Text;
                // The stored format gets the same month-case handling as the preview, so the saved
                // string reads months the way the sample showed them.
                SetDateFormat(ref sDateFormat);

                myRow["code"] = ckSource;
                myRow["branch"] = Profile.pBranch;
                myRow["descr"] = txtDesc.Text;
                myRow["auto_no"] = rbAutoIncY.Checked ? true : false;
                myRow["approve"] = rbApproveY.Checked ? true : false;
                myRow["doc_ctrl"] = rbDocCtrlY.Checked ? true : false;
                myRow["prefix"] = txtPrefix.Text;
                myRow["max_width"] = ConvertUtil.ConvertStrToInt(txtMaxWidth.Text);

                // An empty starting number leaves ctrl_no unchanged, so an edited record keeps its
                // previous value.
                if (txtIncNo.Text != "")
                    myRow["ctrl_no"] = ConvertUtil.ConvertStrToInt(txtIncNo.Text);
                myRow["doc_type"] = cboDocType.Text;

                myRow["date_format"] = sDateFormat;
                // With the title box unticked, the description is stored as the document title.
                if (!chkDocTitle.Checked) myRow["doc_title"] = txtDesc.Text;
                else myRow["doc_title"] = txtDocTitle.Text;

                // Only a new row needs adding; an edited row already belongs to the table.
                if(bAdd) MasterAdapter.ds.Tables["Source"].Rows.Add(myRow);

                if(!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Source, ref MasterAdapter.adSource ,ref MasterAdapter.ds))
                {
                    StandardMsgBox.UpdateError(MasterTBName.Source, ceSqlMethod.sqlFinance.GetErrorMsg);
                }
                else
                {
                    //save in table ModuleAccess
                    DataRow[] dr = MasterAdapter.ds.Tables["ModuleAccess"].Select("Code = '" + ckSource + "'and type = 's'");
                    // First removes the ModuleAccess rows of type 's' for this code whose module
                    // is no longer ticked.
                    for(int i = 0; i < dr.Length; i++)
                    {
                        DataRow r = dr[i];
                        string DelCode = r["module_id"].ToString();
                        if(! UIUtility.ClbIsSelectedItm(ref checkedListBox1, DelCode))
                            r.Delete();
                    }
								
                    // Each ticked module is counted in the database, not the dataset, and a row is
                    // added only when the count is 0. If the count query fails, that module is
                    // skipped.
                    for(int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                    {
                        string ModCode = checkedListBox1.CheckedItems[i].ToString();
                        sqlStat = "Select count(*) from " + MasterTBName.ModuleAccess + " where code='" 
                            + SqlText(ckSource) + "' and module_id = '" + SqlText(ModCode) + "'and type = 's'";			
			
                        if (ceSqlMethod.sqlFinance.ExecuteScalarNumRec(sqlStat, ref iCount))
                        {
                            if(iCount == 0)
                            {

                                DataRow myRow2;			
								 
                                myRow2 = MasterAdapter.ds.Tables["ModuleAccess"].NewRow() ;	
                                myRow2["type"] = MasterTbModuleAccess.sourceType;
                                myRow2["code"] = ckSource;
                                myRow2["branch"] = Profile.pBranch;
                                myRow2["module_id"] = ModCode;

                                MasterAdapter.ds.Tables["ModuleAccess"].Rows.Add(myRow2);

                            }
                        }
                    }

                    if(ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.ModuleAccess, ref MasterAdapter.adModuleAccess ,ref MasterAdapter.ds))
                        StandardMsgBox.GeneralInformation  ("Source table successfully updated...", "Success");
                    else
                        StandardMsgBox.GeneralError(ceSqlMethod.sqlFinance.GetErrorMsg, "Save Rec");
                }

                // ListLoad selects the first row, and its LoadRec call shows that row and sets the
                // mode label back through AddMode(false).
                AddMode(false);
                lblMode.Text = StdLblMode.Saved;
                ListLoad();

            }
            catch(Exception er)
            {
                // Any exception in the save path is reported here, so a failure midway can leave
                // Source written and ModuleAccess not yet written.
                StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "SaveRec");
            }

        }//SaveRec

        /// <summary>
        /// Lower-cases the whole format, then restores the first month token to upper case:
        /// "DD/MM/YYYY" becomes "dd/MM/yyyy" and "dd-mmm-yy" becomes "dd-MMM-yy". The three-letter
        /// form is tested first because a search for "mm" also finds the start of "mmm".
        /// </summary>
        private void SetDateFormat(ref string DateFormat)
        {
            //check if MM or MMM
            string sDateFormat = DateFormat.ToString().ToLower();

            int iMIndex = sDateFormat.IndexOf("mm");
            int iMMIndex = sDateFormat.IndexOf("mmm");

            // M
            sDateFormat = iMMIndex > -1 ? sDateFormat.Remove(iMMIndex, 3) : iMIndex > -1 ? sDateFormat.Remove(iMIndex, 2) : sDateFormat;
            // m
            sDateFormat = iMMIndex > -1 ? sDateFormat.Insert(iMMIndex, "MMM") : iMIndex > -1 ? sDateFormat.Insert(iMIndex, "MM") : sDateFormat;
            DateFormat = sDateFormat;
        }
	
        /// <summary>
        /// Skipped when auto numbering is off. Otherwise the entered width may not exceed the
        /// smallest width allowed among the ticked modules, and the text lengths of the prefix,
        /// date format and starting number together must be shorter than that module width.
        /// </summary>
        private bool ChkValidation()
        {
            try
            {
                if (rbAutoIncN.Checked) return true;
                int iLenPref = txtPrefix.Text.Length;
                int iLenDt = txtDateFormat.Text.Length;
                int iLenInc = txtIncNo.Text.Length;

                int iMaxWidth = ConvertUtil.ConvertStrToInt(txtMaxWidth.Text);
                int iModWidth=0;

                // Get the smallest accepted width among the selected modules
                for (int i = 0; i < checkedListBox1.CheckedItems.Count; i++)
                {
                    for (int j = 0; j < ModuleList.Length; j++)
                    {
                        if (checkedListBox1.CheckedItems[i].ToString() == ModuleList[j])
                        {
                            // Keeps the smallest width: ticking BL (20) and AR (25) gives 20, so
                            // an entered width of 22 is rejected.
                            if (iModWidth == 0 || ModuleItemLen[j] < iModWidth)
                                iModWidth = ModuleItemLen[j];
                        }
                    }
                }

                if (iMaxWidth > iModWidth)
                {
                    StandardMsgBox.GeneralInformation("Max Width No is exceed the accepted range...The maximum accepted width is " + iModWidth.ToString(), "Invalid Entry");
                    txtMaxWidth.Focus(); txtMaxWidth.SelectAll();
                    return false;
                }

                // Compares against the module width, not the entered width, and counts the format
                // text length; for example, prefix 3 + "yyMM" 4 + start 8 = 15 passes under 20.
                if (!(iLenPref + iLenDt + iLenInc < iModWidth))
                {
                    StandardMsgBox.GeneralInformation("Max Width No is not enough to fit the required range...The maximum accepted width is " + iModWidth.ToString(), "Invalid Entry");
                    txtMaxWidth.Focus(); txtMaxWidth.SelectAll();
                    return false;
                }

                return true;
            }
            catch (Exception er)
            {
                StdMsgBox.GeneralErr(er.Source + "\n" + er.Message, "ChkValidation");
                return false;
            }
        }

        /// <summary>
        /// Stops at the first missing value in screen order and returns what MandatoryFail returns;
        /// butSave_Click stops when that is false. Doc type is required only with doc control Yes,
        /// and prefix, start number and width only with auto numbering Yes.
        /// </summary>
        private bool ChkMandatory()
        {
            if (txtSource.Text == "")
                return StandardMsgBox.MandatoryFail(ref txtSource, "Source Code");
            else if (txtDesc.Text == "")
                return StandardMsgBox.MandatoryFail(ref txtDesc, "Description");
            else if (!rbDocCtrlY.Checked && !rbDocCtrlN.Checked)
                return StandardMsgBox.MandatoryFail(ref rbDocCtrlN, "Note Control");
            else if (rbDocCtrlY.Checked && cboDocType.Text == "")
                return StandardMsgBox.MandatoryFail(ref cboDocType, "Doc Type");
            else if (!rbApproveY.Checked && !rbApproveN.Checked)
                return StandardMsgBox.MandatoryFail(ref rbApproveY, "Auto Approve");
            else if (checkedListBox1.CheckedItems.Count == 0)
                return StandardMsgBox.MandatoryFail(ref checkedListBox1, "Module");
            else if (!rbAutoIncY.Checked && !rbAutoIncN.Checked)
                return StandardMsgBox.MandatoryFail(ref  rbAutoIncY, "Auto Increment");
            else
            {
                if (rbAutoIncY.Checked)
                {
                    if (txtPrefix.Text == "")
                        return StandardMsgBox.MandatoryFail(ref txtPrefix, "Prefix");
                    if (txtIncNo.Text == "")
                        return StandardMsgBox.MandatoryFail(ref txtIncNo, "Increment Number");
                    if (txtMaxWidth.Text.Trim() == "")
                        return StandardMsgBox.MandatoryFail(ref txtMaxWidth, "Max Width");
                }
                if (chkDocTitle.Checked && txtDocTitle.Text.Trim() == "")
                    return StandardMsgBox.MandatoryFail(ref txtDocTitle, "Document Title");
                return true;
            }
        }

        private void butDelete_Click(object sender, System.EventArgs e)
        {
            // The label is set before DeleteRec so that ListLoad skips auto-selection afterwards;
            // it stays set even if the user cancels the delete.
            lblMode.Text = StdLblMode.Deleted;
            DeleteRec();
        }

        /// <summary>
        /// Deletes the selected Source row and then its type 's' ModuleAccess rows. The
        /// ModuleAccess step runs even when the Source row was not found or its update failed.
        /// </summary>
        private void DeleteRec() 
        {
            if(lvSource.SelectedItems.Count == 0)
                return;
			
            if(!StandardMsgBox.DeleteConfirm()) return; 
			
            string strCode = lvSource.SelectedItems[0].Text ;
			
            // The selected row must still be the record shown in the fields, otherwise nothing is
            // deleted.
            if(!strCode.Equals(txtSource.Text))
            {
                StandardMsgBox.GeneralInformation("The code has been deleted, Please Choose another code.", "Code Not Available");
                return;
            }

             DataRow[] foundRows;
             foundRows=MasterAdapter.ds.Tables[MasterTBName.Source].Select("Code = '" + strCode + "'");
             if (foundRows.Length > 0)
             {
                 foundRows[0].Delete();

                 if (!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.Source, ref MasterAdapter.adSource, ref MasterAdapter.ds))
                 {
                     StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg, "Delete Rec");
                 }
                 else
                 {
                     StdMsgBox.GeneralInformation("The code has been deleted...", "Code Not Available");
                 }
             }

            //delete in ModuleAccess table

            DataRow[] drDelRow = MasterAdapter.ds.Tables["ModuleAccess"].Select("code = '" + strCode + "' and type = 's'");
            for(int i = 0; i < drDelRow.Length; i ++)
                drDelRow[i].Delete();

            if (!ceSqlMethod.sqlFinance.UpdateTable("ModuleAccess",ref MasterAdapter.adModuleAccess, ref MasterAdapter.ds))
            {
                StdMsgBox.GeneralErr (ceSqlMethod.sqlFinance.GetErrorMsg, "Delete Rec");
            }

            // With nothing selected after the reload, AddMode(true) blanks the form and LoadRec
            // returns at once, so the form ends in add mode.
            ListLoad();
            AddMode(true);
            LoadRec();
						
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            // Reloads the selected row to drop unsaved edits; with no selection, the fields keep
            // their text while the key box is locked.
            AddMode(false);
            LoadRec();
        }//butCancel_Click

        private void butExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }//butExit_Click

        private void rbDocCtrlY_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        private void rbDocCtrlN_CheckedChanged(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// CheckedChanged fires both when this button is checked and when it is unchecked, so
        /// switching to No also runs this handler before rbAutoIncN's clears the sample.
        /// </summary>
        private void rbAutoIncY_CheckedChanged(object sender, System.EventArgs e)
        {
            EnablePrefix();
            SetFormatSample();
        }

        /// <summary>
        /// All numbering inputs follow the Yes button, and the three required ones are coloured
        /// mandatory or plain to match.
        /// </summary>
        private void EnablePrefix()
        {
            txtPrefix.Enabled = rbAutoIncY.Checked;
            txtIncNo.Enabled = rbAutoIncY.Checked;
            txtDateFormat.Enabled = rbAutoIncY.Checked;
            txtMaxWidth.Enabled = rbAutoIncY.Checked;
            txtMaxDocNo.Enabled = rbAutoIncY.Checked;
            Control[] AutoEN = new Control[] {txtPrefix,
												txtIncNo,txtMaxWidth};
            if (rbAutoIncY.Checked)
                StandardUI.SetMandatoryField(ref AutoEN, StandardUI.clrMand);
            else
                StandardUI.SetMandatoryField(ref AutoEN, StandardUI.clrNon);

        }

        private void rbAutoIncN_CheckedChanged(object sender, System.EventArgs e)
        {
            EnablePrefix();
            lblFormatSample.Text = "";
            txtMaxDocNo.Text = "";
        }

        /// <summary>
        /// Each click flips the order, even when the user moves to a different column.
        /// </summary>
        private void lvSource_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Sort on the clicked column, toggling the sort order.
            m_objComparer.SortColumn = e.Column;

            if (m_objComparer.Order == System.Windows.Forms.SortOrder.Ascending)
                m_objComparer.Order = System.Windows.Forms.SortOrder.Descending;
            else
                m_objComparer.Order = System.Windows.Forms.SortOrder.Ascending;

            // Perform the sort with these new sort options.		
            this.lvSource.ListViewItemSorter = m_objComparer;
            this.lvSource.Sort();
        }

        private void chkDocTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableDocTitle(chkDocTitle.Checked);
        }

        /// <summary>
        /// Ticking copies the Doc Title column of the selected row into the box and marks it
        /// required; unticking clears it. With an empty list, the method returns before colouring.
        /// </summary>
        private void EnableDocTitle(bool state)
        {
            Control DocTitle = txtDocTitle;
            txtDocTitle.Enabled = state;
            if (state)
            {
                if (lvSource.Items.Count == 0) return;
                txtDocTitle.Text = lvSource.SelectedItems[0].SubItems[4].Text;
                StandardUI.SetMandatoryField(ref DocTitle, StandardUI.clrMand);
            }
            else
            {
                txtDocTitle.Text = "";
                StandardUI.SetMandatoryField(ref DocTitle, StandardUI.clrNon);
            }
        }

        private void txtMaxWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            UIUtility.NumericKeyPress(sender, e);
        }

        private void frmSource_Closed(object sender, System.EventArgs e)
        {
            // Removes the numeric filter added in SetUI.
            txtIncNo.KeyPress -= new KeyPressEventHandler(UIUtility.NumericKeyPress);
        }

        private void txtPrefix_TextChanged(object sender, System.EventArgs e)
        {
            // The sample is rebuilt only when the other required numbering fields hold text, so
            // half-filled input does not produce a sample.
            if (txtMaxWidth.Text != "" && txtIncNo.Text != "") SetFormatSample();
        }

        private void txtIncNo_TextChanged(object sender, System.EventArgs e)
        {
            if (txtMaxWidth.Text != "" && txtPrefix.Text != "")
                SetFormatSample();
        }

        private void txtMaxWidth_TextChanged(object sender, System.EventArgs e)
        {
            if (txtPrefix.Text != "" && txtIncNo.Text != "")
            {
                SetFormatSample();
            }
        }

        private void txtDateFormat_TextChanged(object sender, System.EventArgs e)
        {
            // The date format is optional, so this handler needs all three required fields before
            // it rebuilds the sample.
            if (txtPrefix.Text != "" && txtIncNo.Text != "" && txtMaxWidth.Text != "")
                SetFormatSample();
        }

        private void txtDocTitle_TextChanged(object sender, System.EventArgs e)
        {
            // Typing a title ticks the box, and clearing it unticks the box, which runs
            // EnableDocTitle(false).
            chkDocTitle.Checked = (txtDocTitle.Text != "") ? true : false;
        }

        private void butPrint_Click(object sender, System.EventArgs e)
        {
        }

        private void butFillter_Click(object sender, System.EventArgs e)
        {
        }
    }
}
