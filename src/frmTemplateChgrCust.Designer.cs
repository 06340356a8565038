namespace ra.ce.fin.finMaster
{
	public partial class frmTemplateChgrCust : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtCode = new System.Windows.Forms.TextBox();
			this.btnLkpCode = new System.Windows.Forms.Button();
			this.lblCodeDesc = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cbotrxType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.txtCustCode = new System.Windows.Forms.TextBox();
			this.butLkpCust = new System.Windows.Forms.Button();
			this.lblCustDesc = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.txtSaleCode = new System.Windows.Forms.TextBox();
			this.btnLkpSaleCode = new System.Windows.Forms.Button();
			this.lblSaleDescr = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.rbFixed = new System.Windows.Forms.RadioButton();
			this.rbNonFixed = new System.Windows.Forms.RadioButton();
			this.cboNonFixed = new System.Windows.Forms.ComboBox();
			this.gbxFixedRate = new System.Windows.Forms.GroupBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtFixRate = new System.Windows.Forms.TextBox();
			this.gbxNonFixed = new System.Windows.Forms.GroupBox();
			this.uTabCustOrgDoc = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.label5 = new System.Windows.Forms.Label();
			this.cboContSize = new System.Windows.Forms.ComboBox();
			this.label6 = new System.Windows.Forms.Label();
			this.txtFrQty = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.txtToQty = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.txtNormalRate = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtDiscountRate = new System.Windows.Forms.TextBox();
			this.butNewSaleCode = new System.Windows.Forms.Button();
			this.butAddSaleCode = new System.Windows.Forms.Button();
			this.butDelSaleCode = new System.Windows.Forms.Button();
			this.ugContInfo = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.groupBox6 = new System.Windows.Forms.GroupBox();
			this.chkMinimumRate = new System.Windows.Forms.CheckBox();
			this.txtMR = new System.Windows.Forms.TextBox();
			this.chkTM = new System.Windows.Forms.CheckBox();
			this.txtTM = new System.Windows.Forms.TextBox();
			this.chkTon = new System.Windows.Forms.CheckBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.chkContainerSize = new System.Windows.Forms.CheckBox();
			this.cboContainerSize = new System.Windows.Forms.ComboBox();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFrTon = new System.Windows.Forms.TextBox();
			this.label14 = new System.Windows.Forms.Label();
			this.txtToTon = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.txtRate = new System.Windows.Forms.TextBox();
			this.btnNewTonnage = new System.Windows.Forms.Button();
			this.btnAddbyTonnage = new System.Windows.Forms.Button();
			this.btnDeleteTonnage = new System.Windows.Forms.Button();
			this.ugTonnage = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ug = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox7 = new System.Windows.Forms.GroupBox();
			this.btnUp = new System.Windows.Forms.Button();
			this.btnDown = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.butRemove = new System.Windows.Forms.Button();
			this.butRefresh = new Infragistics.Win.Misc.UltraButton();
			this.butAddCust = new System.Windows.Forms.Button();
			this.uddSales = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.uddCust = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butNew = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butPrint = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.cMnuList = new System.Windows.Forms.ContextMenu();
			this.mnuNewCharge = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.gbxFixedRate.SuspendLayout();
			this.gbxNonFixed.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uTabCustOrgDoc)).BeginInit();
			this.uTabCustOrgDoc.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugContInfo)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.groupBox6.SuspendLayout();
			this.groupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugTonnage)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ug)).BeginInit();
			this.groupBox7.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uddCust)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(1000, 32);
			this.lblTitle.TabIndex = 99;
			this.lblTitle.Text = "Customer Template Charges";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(800, 2);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(192, 28);
			this.lblUser.TabIndex = 100;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.txtCode);
			this.groupBox1.Controls.Add(this.btnLkpCode);
			this.groupBox1.Controls.Add(this.lblCodeDesc);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.cbotrxType);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtCustCode);
			this.groupBox1.Controls.Add(this.butLkpCust);
			this.groupBox1.Controls.Add(this.lblCustDesc);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.txtSaleCode);
			this.groupBox1.Controls.Add(this.btnLkpSaleCode);
			this.groupBox1.Controls.Add(this.lblSaleDescr);
			this.groupBox1.Location = new System.Drawing.Point(8, 36);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(588, 100);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 16);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 20);
			this.label2.TabIndex = 20;
			this.label2.Text = "Code";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCode
			// 
			this.txtCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCode.Location = new System.Drawing.Point(80, 16);
			this.txtCode.MaxLength = 6;
			this.txtCode.Name = "txtCode";
			this.txtCode.Size = new System.Drawing.Size(60, 20);
			this.txtCode.TabIndex = 0;
			// 
			// btnLkpCode
			// 
			this.btnLkpCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLkpCode.Location = new System.Drawing.Point(144, 16);
			this.btnLkpCode.Name = "btnLkpCode";
			this.btnLkpCode.Size = new System.Drawing.Size(21, 21);
			this.btnLkpCode.TabIndex = 1;
			this.btnLkpCode.Text = "...";
			this.btnLkpCode.Click += new System.EventHandler(this.btnLkpCode_Click);
			// 
			// lblCodeDesc
			// 
			this.lblCodeDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCodeDesc.Location = new System.Drawing.Point(170, 16);
			this.lblCodeDesc.Name = "lblCodeDesc";
			this.lblCodeDesc.Size = new System.Drawing.Size(150, 20);
			this.lblCodeDesc.TabIndex = 21;
			this.lblCodeDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(324, 16);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(106, 20);
			this.label11.TabIndex = 22;
			this.label11.Text = "Transaction Type";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cbotrxType
			// 
			this.cbotrxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbotrxType.Location = new System.Drawing.Point(434, 16);
			this.cbotrxType.Name = "cbotrxType";
			this.cbotrxType.Size = new System.Drawing.Size(146, 21);
			this.cbotrxType.TabIndex = 2;
			this.cbotrxType.SelectedIndexChanged += new System.EventHandler(this.cbotrxType_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 44);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 20);
			this.label1.TabIndex = 23;
			this.label1.Text = "Customer";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtCustCode
			// 
			this.txtCustCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtCustCode.Location = new System.Drawing.Point(80, 44);
			this.txtCustCode.MaxLength = 6;
			this.txtCustCode.Name = "txtCustCode";
			this.txtCustCode.Size = new System.Drawing.Size(60, 20);
			this.txtCustCode.TabIndex = 3;
			this.txtCustCode.TextChanged += new System.EventHandler(this.txtCustCode_TextChanged);
			// 
			// butLkpCust
			// 
			this.butLkpCust.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLkpCust.Location = new System.Drawing.Point(144, 44);
			this.butLkpCust.Name = "butLkpCust";
			this.butLkpCust.Size = new System.Drawing.Size(21, 21);
			this.butLkpCust.TabIndex = 4;
			this.butLkpCust.Text = "...";
			this.butLkpCust.Click += new System.EventHandler(this.butLkpCust_Click);
			// 
			// lblCustDesc
			// 
			this.lblCustDesc.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCustDesc.Location = new System.Drawing.Point(170, 44);
			this.lblCustDesc.Name = "lblCustDesc";
			this.lblCustDesc.Size = new System.Drawing.Size(410, 20);
			this.lblCustDesc.TabIndex = 24;
			this.lblCustDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(8, 72);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(70, 20);
			this.label10.TabIndex = 25;
			this.label10.Text = "Sales Code";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtSaleCode
			// 
			this.txtSaleCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSaleCode.Location = new System.Drawing.Point(80, 72);
			this.txtSaleCode.MaxLength = 6;
			this.txtSaleCode.Name = "txtSaleCode";
			this.txtSaleCode.Size = new System.Drawing.Size(60, 20);
			this.txtSaleCode.TabIndex = 5;
			this.txtSaleCode.TextChanged += new System.EventHandler(this.txtSaleCode_TextChanged);
			this.txtSaleCode.Leave += new System.EventHandler(this.txtSaleCode_Leave);
			// 
			// btnLkpSaleCode
			// 
			this.btnLkpSaleCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnLkpSaleCode.Location = new System.Drawing.Point(144, 72);
			this.btnLkpSaleCode.Name = "btnLkpSaleCode";
			this.btnLkpSaleCode.Size = new System.Drawing.Size(21, 21);
			this.btnLkpSaleCode.TabIndex = 6;
			this.btnLkpSaleCode.Text = "...";
			this.btnLkpSaleCode.Click += new System.EventHandler(this.btnLkpSaleCode_Click);
			// 
			// lblSaleDescr
			// 
			this.lblSaleDescr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblSaleDescr.Location = new System.Drawing.Point(170, 72);
			this.lblSaleDescr.Name = "lblSaleDescr";
			this.lblSaleDescr.Size = new System.Drawing.Size(410, 20);
			this.lblSaleDescr.TabIndex = 26;
			this.lblSaleDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// groupBox5
			// 
			this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox5.Controls.Add(this.label12);
			this.groupBox5.Controls.Add(this.rbFixed);
			this.groupBox5.Controls.Add(this.rbNonFixed);
			this.groupBox5.Controls.Add(this.cboNonFixed);
			this.groupBox5.Enabled = false;
			this.groupBox5.Location = new System.Drawing.Point(8, 138);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(588, 44);
			this.groupBox5.TabIndex = 1;
			this.groupBox5.TabStop = false;
			// 
			// label12
			// 
			this.label12.Location = new System.Drawing.Point(8, 16);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(60, 20);
			this.label12.TabIndex = 20;
			this.label12.Text = "Rate";
			this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// rbFixed
			// 
			this.rbFixed.Checked = true;
			this.rbFixed.Location = new System.Drawing.Point(80, 16);
			this.rbFixed.Name = "rbFixed";
			this.rbFixed.Size = new System.Drawing.Size(90, 20);
			this.rbFixed.TabIndex = 0;
			this.rbFixed.TabStop = true;
			this.rbFixed.Text = "Fixed Rate";
			this.rbFixed.CheckedChanged += new System.EventHandler(this.rbFixed_CheckedChanged);
			// 
			// rbNonFixed
			// 
			this.rbNonFixed.Location = new System.Drawing.Point(174, 16);
			this.rbNonFixed.Name = "rbNonFixed";
			this.rbNonFixed.Size = new System.Drawing.Size(110, 20);
			this.rbNonFixed.TabIndex = 1;
			this.rbNonFixed.Text = "Non Fixed Rate";
			this.rbNonFixed.CheckedChanged += new System.EventHandler(this.rbNonFixed_CheckedChanged);
			// 
			// cboNonFixed
			// 
			this.cboNonFixed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboNonFixed.Location = new System.Drawing.Point(290, 15);
			this.cboNonFixed.Name = "cboNonFixed";
			this.cboNonFixed.Size = new System.Drawing.Size(160, 21);
			this.cboNonFixed.TabIndex = 2;
			this.cboNonFixed.SelectedIndexChanged += new System.EventHandler(this.cboNonFixed_SelectedIndexChanged);
			// 
			// gbxFixedRate
			// 
			this.gbxFixedRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.gbxFixedRate.Controls.Add(this.label4);
			this.gbxFixedRate.Controls.Add(this.txtFixRate);
			this.gbxFixedRate.Location = new System.Drawing.Point(8, 184);
			this.gbxFixedRate.Name = "gbxFixedRate";
			this.gbxFixedRate.Size = new System.Drawing.Size(588, 48);
			this.gbxFixedRate.TabIndex = 2;
			this.gbxFixedRate.TabStop = false;
			this.gbxFixedRate.Text = "Fixed Rate";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(8, 18);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(70, 20);
			this.label4.TabIndex = 20;
			this.label4.Text = "Rate";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFixRate
			// 
			this.txtFixRate.Location = new System.Drawing.Point(80, 18);
			this.txtFixRate.Name = "txtFixRate";
			this.txtFixRate.Size = new System.Drawing.Size(100, 20);
			this.txtFixRate.TabIndex = 0;
			this.txtFixRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// gbxNonFixed
			// 
			this.gbxNonFixed.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.gbxNonFixed.Controls.Add(this.uTabCustOrgDoc);
			this.gbxNonFixed.Location = new System.Drawing.Point(8, 184);
			this.gbxNonFixed.Name = "gbxNonFixed";
			this.gbxNonFixed.Size = new System.Drawing.Size(588, 300);
			this.gbxNonFixed.TabIndex = 3;
			this.gbxNonFixed.TabStop = false;
			this.gbxNonFixed.Text = "Non Fixed Rate";
			this.gbxNonFixed.Visible = false;
			// 
			// uTabCustOrgDoc
			// 
			this.uTabCustOrgDoc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.uTabCustOrgDoc.Controls.Add(this.ultraTabSharedControlsPage1);
			this.uTabCustOrgDoc.Controls.Add(this.ultraTabPageControl1);
			this.uTabCustOrgDoc.Controls.Add(this.ultraTabPageControl2);
			this.uTabCustOrgDoc.Location = new System.Drawing.Point(8, 16);
			this.uTabCustOrgDoc.Name = "uTabCustOrgDoc";
			this.uTabCustOrgDoc.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.uTabCustOrgDoc.Size = new System.Drawing.Size(572, 276);
			this.uTabCustOrgDoc.TabIndex = 0;
			ultraTab1.Key = "ByCont";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			ultraTab1.Text = "By No. of Container";
			ultraTab2.Key = "ByTonnage";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			ultraTab2.Text = "By Tonnage / M3";
			this.uTabCustOrgDoc.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
			ultraTab1,
			ultraTab2});
			// 
			// ultraTabSharedControlsPage1
			// 
			this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(570, 252);
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.label5);
			this.ultraTabPageControl1.Controls.Add(this.cboContSize);
			this.ultraTabPageControl1.Controls.Add(this.label6);
			this.ultraTabPageControl1.Controls.Add(this.txtFrQty);
			this.ultraTabPageControl1.Controls.Add(this.label7);
			this.ultraTabPageControl1.Controls.Add(this.txtToQty);
			this.ultraTabPageControl1.Controls.Add(this.label8);
			this.ultraTabPageControl1.Controls.Add(this.txtNormalRate);
			this.ultraTabPageControl1.Controls.Add(this.label3);
			this.ultraTabPageControl1.Controls.Add(this.txtDiscountRate);
			this.ultraTabPageControl1.Controls.Add(this.butNewSaleCode);
			this.ultraTabPageControl1.Controls.Add(this.butAddSaleCode);
			this.ultraTabPageControl1.Controls.Add(this.butDelSaleCode);
			this.ultraTabPageControl1.Controls.Add(this.ugContInfo);
			this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			this.ultraTabPageControl1.Size = new System.Drawing.Size(570, 252);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(4, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 20);
			this.label5.TabIndex = 20;
			this.label5.Text = "Cont. Size";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cboContSize
			// 
			this.cboContSize.Items.AddRange(new object[] {
			"20",
			"40",
			"45"});
			this.cboContSize.Location = new System.Drawing.Point(72, 6);
			this.cboContSize.Name = "cboContSize";
			this.cboContSize.Size = new System.Drawing.Size(56, 21);
			this.cboContSize.TabIndex = 0;
			this.cboContSize.TextChanged += new System.EventHandler(this.cboContSize_TextChanged);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(132, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(60, 20);
			this.label6.TabIndex = 21;
			this.label6.Text = "From Qty";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFrQty
			// 
			this.txtFrQty.Location = new System.Drawing.Point(196, 6);
			this.txtFrQty.Name = "txtFrQty";
			this.txtFrQty.Size = new System.Drawing.Size(50, 20);
			this.txtFrQty.TabIndex = 1;
			this.txtFrQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(250, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(50, 20);
			this.label7.TabIndex = 22;
			this.label7.Text = "To Qty";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtToQty
			// 
			this.txtToQty.Location = new System.Drawing.Point(304, 6);
			this.txtToQty.Name = "txtToQty";
			this.txtToQty.Size = new System.Drawing.Size(50, 20);
			this.txtToQty.TabIndex = 2;
			this.txtToQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label8
			// 
			this.label8.Location = new System.Drawing.Point(4, 32);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(64, 20);
			this.label8.TabIndex = 23;
			this.label8.Text = "Normal Rate";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtNormalRate
			// 
			this.txtNormalRate.Location = new System.Drawing.Point(72, 32);
			this.txtNormalRate.Name = "txtNormalRate";
			this.txtNormalRate.Size = new System.Drawing.Size(70, 20);
			this.txtNormalRate.TabIndex = 3;
			this.txtNormalRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(146, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(86, 20);
			this.label3.TabIndex = 24;
			this.label3.Text = "Discount Rate";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtDiscountRate
			// 
			this.txtDiscountRate.Location = new System.Drawing.Point(236, 32);
			this.txtDiscountRate.Name = "txtDiscountRate";
			this.txtDiscountRate.Size = new System.Drawing.Size(70, 20);
			this.txtDiscountRate.TabIndex = 4;
			this.txtDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// butNewSaleCode
			// 
			this.butNewSaleCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNewSaleCode.Location = new System.Drawing.Point(412, 30);
			this.butNewSaleCode.Name = "butNewSaleCode";
			this.butNewSaleCode.Size = new System.Drawing.Size(48, 24);
			this.butNewSaleCode.TabIndex = 5;
			this.butNewSaleCode.Text = "New";
			this.butNewSaleCode.Click += new System.EventHandler(this.butNewSaleCode_Click);
			// 
			// butAddSaleCode
			// 
			this.butAddSaleCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAddSaleCode.Location = new System.Drawing.Point(464, 30);
			this.butAddSaleCode.Name = "butAddSaleCode";
			this.butAddSaleCode.Size = new System.Drawing.Size(48, 24);
			this.butAddSaleCode.TabIndex = 6;
			this.butAddSaleCode.Text = "Add";
			this.butAddSaleCode.Click += new System.EventHandler(this.butAddSaleCode_Click);
			// 
			// butDelSaleCode
			// 
			this.butDelSaleCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelSaleCode.Location = new System.Drawing.Point(516, 30);
			this.butDelSaleCode.Name = "butDelSaleCode";
			this.butDelSaleCode.Size = new System.Drawing.Size(50, 24);
			this.butDelSaleCode.TabIndex = 7;
			this.butDelSaleCode.Text = "Delete";
			this.butDelSaleCode.Click += new System.EventHandler(this.butDelSaleCode_Click);
			// 
			// ugContInfo
			// 
			this.ugContInfo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ugContInfo.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugContInfo.Location = new System.Drawing.Point(4, 60);
			this.ugContInfo.Name = "ugContInfo";
			this.ugContInfo.Size = new System.Drawing.Size(562, 188);
			this.ugContInfo.TabIndex = 8;
			this.ugContInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugContInfo_MouseDown);
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.groupBox6);
			this.ultraTabPageControl2.Controls.Add(this.groupBox4);
			this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			this.ultraTabPageControl2.Size = new System.Drawing.Size(570, 252);
			// 
			// groupBox6
			// 
			this.groupBox6.Controls.Add(this.chkMinimumRate);
			this.groupBox6.Controls.Add(this.txtMR);
			this.groupBox6.Controls.Add(this.chkTM);
			this.groupBox6.Controls.Add(this.txtTM);
			this.groupBox6.Controls.Add(this.chkTon);
			this.groupBox6.Location = new System.Drawing.Point(4, 2);
			this.groupBox6.Name = "groupBox6";
			this.groupBox6.Size = new System.Drawing.Size(200, 106);
			this.groupBox6.TabIndex = 0;
			this.groupBox6.TabStop = false;
			this.groupBox6.Text = "Rates";
			// 
			// chkMinimumRate
			// 
			this.chkMinimumRate.Location = new System.Drawing.Point(8, 20);
			this.chkMinimumRate.Name = "chkMinimumRate";
			this.chkMinimumRate.Size = new System.Drawing.Size(112, 20);
			this.chkMinimumRate.TabIndex = 0;
			this.chkMinimumRate.Text = "Minimum Rate";
			this.chkMinimumRate.CheckedChanged += new System.EventHandler(this.chkMinimumRate_CheckedChanged);
			// 
			// txtMR
			// 
			this.txtMR.Location = new System.Drawing.Point(122, 20);
			this.txtMR.Name = "txtMR";
			this.txtMR.Size = new System.Drawing.Size(70, 20);
			this.txtMR.TabIndex = 1;
			this.txtMR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtMR.Visible = false;
			// 
			// chkTM
			// 
			this.chkTM.Location = new System.Drawing.Point(8, 48);
			this.chkTM.Name = "chkTM";
			this.chkTM.Size = new System.Drawing.Size(112, 20);
			this.chkTM.TabIndex = 2;
			this.chkTM.Text = "Per Tonnage / M3";
			this.chkTM.CheckedChanged += new System.EventHandler(this.chkTM_CheckedChanged);
			// 
			// txtTM
			// 
			this.txtTM.Location = new System.Drawing.Point(122, 48);
			this.txtTM.Name = "txtTM";
			this.txtTM.Size = new System.Drawing.Size(70, 20);
			this.txtTM.TabIndex = 3;
			this.txtTM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTM.Visible = false;
			// 
			// chkTon
			// 
			this.chkTon.Location = new System.Drawing.Point(8, 76);
			this.chkTon.Name = "chkTon";
			this.chkTon.Size = new System.Drawing.Size(180, 20);
			this.chkTon.TabIndex = 4;
			this.chkTon.Text = "By Tonnage Range";
			this.chkTon.CheckedChanged += new System.EventHandler(this.chkTon_CheckedChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox4.Controls.Add(this.chkContainerSize);
			this.groupBox4.Controls.Add(this.cboContainerSize);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.txtFrTon);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.txtToTon);
			this.groupBox4.Controls.Add(this.label15);
			this.groupBox4.Controls.Add(this.txtRate);
			this.groupBox4.Controls.Add(this.btnNewTonnage);
			this.groupBox4.Controls.Add(this.btnAddbyTonnage);
			this.groupBox4.Controls.Add(this.btnDeleteTonnage);
			this.groupBox4.Controls.Add(this.ugTonnage);
			this.groupBox4.Location = new System.Drawing.Point(208, 2);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(358, 246);
			this.groupBox4.TabIndex = 1;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Tonnage Range";
			this.groupBox4.Visible = false;
			// 
			// chkContainerSize
			// 
			this.chkContainerSize.Location = new System.Drawing.Point(8, 16);
			this.chkContainerSize.Name = "chkContainerSize";
			this.chkContainerSize.Size = new System.Drawing.Size(128, 20);
			this.chkContainerSize.TabIndex = 0;
			this.chkContainerSize.Text = "By Container Size";
			this.chkContainerSize.CheckedChanged += new System.EventHandler(this.chkContainerSize_CheckedChanged);
			// 
			// cboContainerSize
			// 
			this.cboContainerSize.Items.AddRange(new object[] {
			"20",
			"40",
			"45"});
			this.cboContainerSize.Location = new System.Drawing.Point(140, 16);
			this.cboContainerSize.Name = "cboContainerSize";
			this.cboContainerSize.Size = new System.Drawing.Size(56, 21);
			this.cboContainerSize.TabIndex = 1;
			this.cboContainerSize.Visible = false;
			// 
			// label13
			// 
			this.label13.Location = new System.Drawing.Point(4, 42);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(80, 20);
			this.label13.TabIndex = 20;
			this.label13.Text = "From Tonnage";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtFrTon
			// 
			this.txtFrTon.Location = new System.Drawing.Point(88, 42);
			this.txtFrTon.Name = "txtFrTon";
			this.txtFrTon.Size = new System.Drawing.Size(60, 20);
			this.txtFrTon.TabIndex = 2;
			this.txtFrTon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(152, 42);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(70, 20);
			this.label14.TabIndex = 21;
			this.label14.Text = "To Tonnage";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtToTon
			// 
			this.txtToTon.Location = new System.Drawing.Point(226, 42);
			this.txtToTon.Name = "txtToTon";
			this.txtToTon.Size = new System.Drawing.Size(60, 20);
			this.txtToTon.TabIndex = 3;
			this.txtToTon.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// label15
			// 
			this.label15.Location = new System.Drawing.Point(4, 68);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(80, 20);
			this.label15.TabIndex = 22;
			this.label15.Text = "Rate";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtRate
			// 
			this.txtRate.Location = new System.Drawing.Point(88, 68);
			this.txtRate.Name = "txtRate";
			this.txtRate.Size = new System.Drawing.Size(60, 20);
			this.txtRate.TabIndex = 4;
			this.txtRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnNewTonnage
			// 
			this.btnNewTonnage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnNewTonnage.Location = new System.Drawing.Point(152, 66);
			this.btnNewTonnage.Name = "btnNewTonnage";
			this.btnNewTonnage.Size = new System.Drawing.Size(54, 24);
			this.btnNewTonnage.TabIndex = 5;
			this.btnNewTonnage.Text = "New";
			this.btnNewTonnage.Click += new System.EventHandler(this.btnNewTonnage_Click);
			// 
			// btnAddbyTonnage
			// 
			this.btnAddbyTonnage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnAddbyTonnage.Location = new System.Drawing.Point(210, 66);
			this.btnAddbyTonnage.Name = "btnAddbyTonnage";
			this.btnAddbyTonnage.Size = new System.Drawing.Size(54, 24);
			this.btnAddbyTonnage.TabIndex = 6;
			this.btnAddbyTonnage.Text = "Add";
			this.btnAddbyTonnage.Click += new System.EventHandler(this.btnAddbyTonnage_Click);
			// 
			// btnDeleteTonnage
			// 
			this.btnDeleteTonnage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDeleteTonnage.Location = new System.Drawing.Point(268, 66);
			this.btnDeleteTonnage.Name = "btnDeleteTonnage";
			this.btnDeleteTonnage.Size = new System.Drawing.Size(54, 24);
			this.btnDeleteTonnage.TabIndex = 7;
			this.btnDeleteTonnage.Text = "Delete";
			this.btnDeleteTonnage.Click += new System.EventHandler(this.btnDeleteTonnage_Click);
			// 
			// ugTonnage
			// 
			this.ugTonnage.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ugTonnage.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugTonnage.Location = new System.Drawing.Point(8, 96);
			this.ugTonnage.Name = "ugTonnage";
			this.ugTonnage.Size = new System.Drawing.Size(342, 144);
			this.ugTonnage.TabIndex = 8;
			this.ugTonnage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugTonnage_MouseDown);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.ug);
			this.groupBox2.Controls.Add(this.groupBox7);
			this.groupBox2.Controls.Add(this.butAdd);
			this.groupBox2.Controls.Add(this.butRemove);
			this.groupBox2.Controls.Add(this.butRefresh);
			this.groupBox2.Controls.Add(this.butAddCust);
			this.groupBox2.Controls.Add(this.uddSales);
			this.groupBox2.Controls.Add(this.uddCust);
			this.groupBox2.Location = new System.Drawing.Point(604, 36);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(388, 656);
			this.groupBox2.TabIndex = 4;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Customers\' Template Charges";
			// 
			// ug
			// 
			this.ug.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ug.Cursor = System.Windows.Forms.Cursors.Default;
			this.ug.Location = new System.Drawing.Point(8, 16);
			this.ug.Name = "ug";
			this.ug.Size = new System.Drawing.Size(372, 574);
			this.ug.TabIndex = 0;
			this.ug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ug_MouseDown);
			this.ug.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ug_InitializeLayout);
			this.ug.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ug_AfterCellListCloseUp);
			this.ug.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ug_CellChange);
			// 
			// groupBox7
			// 
			this.groupBox7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox7.Controls.Add(this.btnUp);
			this.groupBox7.Controls.Add(this.btnDown);
			this.groupBox7.Location = new System.Drawing.Point(8, 594);
			this.groupBox7.Name = "groupBox7";
			this.groupBox7.Size = new System.Drawing.Size(84, 54);
			this.groupBox7.TabIndex = 1;
			this.groupBox7.TabStop = false;
			this.groupBox7.Text = "Print Order";
			// 
			// btnUp
			// 
			this.btnUp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnUp.Location = new System.Drawing.Point(8, 20);
			this.btnUp.Name = "btnUp";
			this.btnUp.Size = new System.Drawing.Size(32, 24);
			this.btnUp.TabIndex = 0;
			this.btnUp.Text = "Up";
			this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
			// 
			// btnDown
			// 
			this.btnDown.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.btnDown.Location = new System.Drawing.Point(44, 20);
			this.btnDown.Name = "btnDown";
			this.btnDown.Size = new System.Drawing.Size(32, 24);
			this.btnDown.TabIndex = 1;
			this.btnDown.Text = "Dn";
			this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(100, 596);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(60, 50);
			this.butAdd.TabIndex = 2;
			this.butAdd.Text = "Add";
			this.butAdd.Visible = false;
			// 
			// butRemove
			// 
			this.butRemove.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(100, 596);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(60, 50);
			this.butRemove.TabIndex = 3;
			this.butRemove.Text = "Remove";
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butRefresh
			// 
			this.butRefresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butRefresh.Location = new System.Drawing.Point(166, 608);
			this.butRefresh.Name = "butRefresh";
			this.butRefresh.Size = new System.Drawing.Size(70, 26);
			this.butRefresh.TabIndex = 4;
			this.butRefresh.Text = "Refresh";
			this.butRefresh.Click += new System.EventHandler(this.butRefresh_Click);
			// 
			// butAddCust
			// 
			this.butAddCust.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.butAddCust.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAddCust.Location = new System.Drawing.Point(242, 608);
			this.butAddCust.Name = "butAddCust";
			this.butAddCust.Size = new System.Drawing.Size(70, 26);
			this.butAddCust.TabIndex = 5;
			this.butAddCust.Text = "Add Cust.";
			this.butAddCust.Visible = false;
			this.butAddCust.Click += new System.EventHandler(this.butAddCust_Click);
			// 
			// uddSales
			// 
			this.uddSales.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddSales.DisplayMember = "";
			this.uddSales.Location = new System.Drawing.Point(120, 80);
			this.uddSales.Name = "uddSales";
			this.uddSales.Size = new System.Drawing.Size(128, 96);
			this.uddSales.TabIndex = 6;
			this.uddSales.Text = "ultraDropDown1";
			this.uddSales.ValueMember = "";
			this.uddSales.Visible = false;
			// 
			// uddCust
			// 
			this.uddCust.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddCust.DisplayMember = "";
			this.uddCust.Location = new System.Drawing.Point(260, 80);
			this.uddCust.Name = "uddCust";
			this.uddCust.Size = new System.Drawing.Size(128, 96);
			this.uddCust.TabIndex = 7;
			this.uddCust.Text = "ultraDropDown2";
			this.uddCust.ValueMember = "";
			this.uddCust.Visible = false;
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
			this.groupBox3.Controls.Add(this.butNew);
			this.groupBox3.Controls.Add(this.butSave);
			this.groupBox3.Controls.Add(this.butDelete);
			this.groupBox3.Controls.Add(this.butPrint);
			this.groupBox3.Controls.Add(this.butExit);
			this.groupBox3.Location = new System.Drawing.Point(8, 488);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(588, 66);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(8, 10);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(60, 50);
			this.butNew.TabIndex = 0;
			this.butNew.Text = "New";
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(72, 10);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(60, 50);
			this.butSave.TabIndex = 1;
			this.butSave.Text = "Save";
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(136, 10);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(60, 50);
			this.butDelete.TabIndex = 2;
			this.butDelete.Text = "Delete";
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butPrint
			// 
			this.butPrint.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butPrint.Location = new System.Drawing.Point(200, 10);
			this.butPrint.Name = "butPrint";
			this.butPrint.Size = new System.Drawing.Size(60, 50);
			this.butPrint.TabIndex = 3;
			this.butPrint.Text = "Print";
			this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(520, 10);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(60, 50);
			this.butExit.TabIndex = 4;
			this.butExit.Text = "Exit";
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// cMnuList
			// 
			this.cMnuList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			this.mnuNewCharge});
			// 
			// mnuNewCharge
			// 
			this.mnuNewCharge.Index = 0;
			this.mnuNewCharge.Text = "New Charge";
			this.mnuNewCharge.Click += new System.EventHandler(this.mnuNewCharge_Click);
			// 
			// frmTemplateChgrCust
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1000, 700);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.gbxNonFixed);
			this.Controls.Add(this.gbxFixedRate);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Name = "frmTemplateChgrCust";
			this.Text = "Customer Template Charges";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmCT_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.gbxFixedRate.ResumeLayout(false);
			this.gbxFixedRate.PerformLayout();
			this.gbxNonFixed.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uTabCustOrgDoc)).EndInit();
			this.uTabCustOrgDoc.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugContInfo)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.groupBox6.ResumeLayout(false);
			this.groupBox6.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugTonnage)).EndInit();
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ug)).EndInit();
			this.groupBox7.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uddCust)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
