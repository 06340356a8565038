using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ra.ce.fin.finMaster
{
	public partial class frmCust : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer-generated layout; Load and Closed handlers are wired at the end, after all
		/// controls exist.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCust));
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label31 = new System.Windows.Forms.Label();
            this.txtURL = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtEmailAdd = new System.Windows.Forms.TextBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.txtBillAdd4 = new System.Windows.Forms.TextBox();
            this.txtBillAdd3 = new System.Windows.Forms.TextBox();
            this.txtBillAdd2 = new System.Windows.Forms.TextBox();
            this.txtBillAdd1 = new System.Windows.Forms.TextBox();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtAdd4 = new System.Windows.Forms.TextBox();
            this.txtAdd3 = new System.Windows.Forms.TextBox();
            this.txtAdd2 = new System.Windows.Forms.TextBox();
            this.txtAdd1 = new System.Windows.Forms.TextBox();
            this.umePhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.umeFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.rbOwnAddN = new System.Windows.Forms.RadioButton();
            this.rbOwnAddY = new System.Windows.Forms.RadioButton();
            this.txtCustRefNo = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.rbBilSumN = new System.Windows.Forms.RadioButton();
            this.rbBilSumY = new System.Windows.Forms.RadioButton();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.rbMthlyBillN = new System.Windows.Forms.RadioButton();
            this.rbMthlyBillY = new System.Windows.Forms.RadioButton();
            this.label22 = new System.Windows.Forms.Label();
            this.uneCreditLimit = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.umeAccCode = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtTerms = new System.Windows.Forms.TextBox();
            this.lblCtrlAcct = new System.Windows.Forms.Label();
            this.butCtrlAcct = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTerms = new System.Windows.Forms.Label();
            this.butTerms = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblTotalRec = new System.Windows.Forms.Label();
            this.lblTotalRecCap = new System.Windows.Forms.Label();
            this.lblContactStatus = new System.Windows.Forms.Label();
            this.ugContact = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.butOK = new System.Windows.Forms.Button();
            this.butRemove = new System.Windows.Forms.Button();
            this.butNewContact = new System.Windows.Forms.Button();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.label32 = new System.Windows.Forms.Label();
            this.umeContactFax = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtIC = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.umeExt = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeContactPhone = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.txtLineNo = new System.Windows.Forms.TextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.rbMailNo = new System.Windows.Forms.RadioButton();
            this.rbMailYes = new System.Windows.Forms.RadioButton();
            this.txtDepart = new System.Windows.Forms.TextBox();
            this.txtPost = new System.Windows.Forms.TextBox();
            this.txtContact = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblTitleBG = new System.Windows.Forms.Label();
            this.lblBGTtl = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.ugBG = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.gbBG = new System.Windows.Forms.GroupBox();
            this.umBGAmt = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.rbGuaranteeCa = new System.Windows.Forms.RadioButton();
            this.rbGuaranteeCo = new System.Windows.Forms.RadioButton();
            this.rbGuaranteeBk = new System.Windows.Forms.RadioButton();
            this.label18 = new System.Windows.Forms.Label();
            this.dtpBGexpDate = new System.Windows.Forms.DateTimePicker();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.txtBGNo = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.butBGOK = new System.Windows.Forms.Button();
            this.butBGRemove = new System.Windows.Forms.Button();
            this.butBGNew = new System.Windows.Forms.Button();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblQuoTtl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uddSales = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.lblTitleQuo = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.butQuoRemove = new System.Windows.Forms.Button();
            this.butQuoAdd = new System.Windows.Forms.Button();
            this.ugQuo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.butCustDescRmv = new System.Windows.Forms.Button();
            this.butCustDescAdd = new System.Windows.Forms.Button();
            this.uddCustSales = new Infragistics.Win.UltraWinGrid.UltraDropDown();
            this.lblTitleSales = new System.Windows.Forms.Label();
            this.ugCustSales = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.butRvmDiscount = new System.Windows.Forms.Button();
            this.butAddDiscount = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.gridDiscountRate = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butLkpSalm = new DevExpress.XtraEditors.LookUpEdit();
            this.txtSalesman = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtName2 = new System.Windows.Forms.TextBox();
            this.butImpCRM = new Infragistics.Win.Misc.UltraButton();
            this.txtRocOrg = new System.Windows.Forms.TextBox();
            this.txtCloseRemark = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbActiveN = new System.Windows.Forms.RadioButton();
            this.rbActiveY = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.ugBizCat = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.txtUpdateOn = new System.Windows.Forms.TextBox();
            this.butImport = new Infragistics.Win.Misc.UltraButton();
            this.txtROC = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMode = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butNew = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.butExit = new System.Windows.Forms.Button();
            this.butCancel = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uTabCtrlCust = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.cMnuList = new System.Windows.Forms.ContextMenu();
            this.mnuNewCharge = new System.Windows.Forms.MenuItem();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.rbDueDateN = new System.Windows.Forms.RadioButton();
            this.rbDueDateY = new System.Windows.Forms.RadioButton();
            this.label35 = new System.Windows.Forms.Label();
            this.ultraTabPageControl6.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uneCreditLimit)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugContact)).BeginInit();
            this.groupBox13.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.ultraTabPageControl11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugBG)).BeginInit();
            this.gbBG.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uddSales)).BeginInit();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugQuo)).BeginInit();
            this.ultraTabPageControl2.SuspendLayout();
            this.groupBox8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uddCustSales)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCustSales)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.groupBox17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscountRate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butLkpSalm.Properties)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugBizCat)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabCtrlCust)).BeginInit();
            this.uTabCtrlCust.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.label31);
            this.ultraTabPageControl6.Controls.Add(this.txtURL);
            this.ultraTabPageControl6.Controls.Add(this.label21);
            this.ultraTabPageControl6.Controls.Add(this.txtEmailAdd);
            this.ultraTabPageControl6.Controls.Add(this.groupBox6);
            this.ultraTabPageControl6.Controls.Add(this.groupBox4);
            this.ultraTabPageControl6.Controls.Add(this.umePhone);
            this.ultraTabPageControl6.Controls.Add(this.label6);
            this.ultraTabPageControl6.Controls.Add(this.umeFax);
            this.ultraTabPageControl6.Controls.Add(this.label7);
            this.ultraTabPageControl6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(671, 451);
            // 
            // label31
            // 
            this.label31.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label31.Location = new System.Drawing.Point(9, 279);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(93, 25);
            this.label31.TabIndex = 16;
            this.label31.Text = "URL :";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtURL
            // 
            this.txtURL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtURL.Location = new System.Drawing.Point(100, 284);
            this.txtURL.MaxLength = 200;
            this.txtURL.Name = "txtURL";
            this.txtURL.Size = new System.Drawing.Size(359, 20);
            this.txtURL.TabIndex = 6;
            // 
            // label21
            // 
            this.label21.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label21.Location = new System.Drawing.Point(9, 256);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(93, 25);
            this.label21.TabIndex = 15;
            this.label21.Text = "Email Address :";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtEmailAdd
            // 
            this.txtEmailAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailAdd.Location = new System.Drawing.Point(100, 261);
            this.txtEmailAdd.MaxLength = 50;
            this.txtEmailAdd.Name = "txtEmailAdd";
            this.txtEmailAdd.Size = new System.Drawing.Size(242, 20);
            this.txtEmailAdd.TabIndex = 6;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.txtBillAdd4);
            this.groupBox6.Controls.Add(this.txtBillAdd3);
            this.groupBox6.Controls.Add(this.txtBillAdd2);
            this.groupBox6.Controls.Add(this.txtBillAdd1);
            this.groupBox6.Location = new System.Drawing.Point(12, 135);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(652, 122);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Billing Address";
            // 
            // txtBillAdd4
            // 
            this.txtBillAdd4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillAdd4.Location = new System.Drawing.Point(38, 95);
            this.txtBillAdd4.MaxLength = 35;
            this.txtBillAdd4.Name = "txtBillAdd4";
            this.txtBillAdd4.Size = new System.Drawing.Size(577, 20);
            this.txtBillAdd4.TabIndex = 9;
            // 
            // txtBillAdd3
            // 
            this.txtBillAdd3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillAdd3.Location = new System.Drawing.Point(38, 69);
            this.txtBillAdd3.MaxLength = 35;
            this.txtBillAdd3.Name = "txtBillAdd3";
            this.txtBillAdd3.Size = new System.Drawing.Size(577, 20);
            this.txtBillAdd3.TabIndex = 8;
            // 
            // txtBillAdd2
            // 
            this.txtBillAdd2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillAdd2.Location = new System.Drawing.Point(38, 44);
            this.txtBillAdd2.MaxLength = 35;
            this.txtBillAdd2.Name = "txtBillAdd2";
            this.txtBillAdd2.Size = new System.Drawing.Size(577, 20);
            this.txtBillAdd2.TabIndex = 7;
            // 
            // txtBillAdd1
            // 
            this.txtBillAdd1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBillAdd1.Location = new System.Drawing.Point(38, 18);
            this.txtBillAdd1.MaxLength = 35;
            this.txtBillAdd1.Name = "txtBillAdd1";
            this.txtBillAdd1.Size = new System.Drawing.Size(577, 20);
            this.txtBillAdd1.TabIndex = 6;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.txtAdd4);
            this.groupBox4.Controls.Add(this.txtAdd3);
            this.groupBox4.Controls.Add(this.txtAdd2);
            this.groupBox4.Controls.Add(this.txtAdd1);
            this.groupBox4.Location = new System.Drawing.Point(12, 9);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(652, 122);
            this.groupBox4.TabIndex = 4;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Delivery Address";
            // 
            // txtAdd4
            // 
            this.txtAdd4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdd4.Location = new System.Drawing.Point(38, 95);
            this.txtAdd4.MaxLength = 35;
            this.txtAdd4.Name = "txtAdd4";
            this.txtAdd4.Size = new System.Drawing.Size(577, 20);
            this.txtAdd4.TabIndex = 9;
            // 
            // txtAdd3
            // 
            this.txtAdd3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdd3.Location = new System.Drawing.Point(38, 69);
            this.txtAdd3.MaxLength = 35;
            this.txtAdd3.Name = "txtAdd3";
            this.txtAdd3.Size = new System.Drawing.Size(577, 20);
            this.txtAdd3.TabIndex = 8;
            // 
            // txtAdd2
            // 
            this.txtAdd2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdd2.Location = new System.Drawing.Point(38, 43);
            this.txtAdd2.MaxLength = 35;
            this.txtAdd2.Name = "txtAdd2";
            this.txtAdd2.Size = new System.Drawing.Size(577, 20);
            this.txtAdd2.TabIndex = 7;
            // 
            // txtAdd1
            // 
            this.txtAdd1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAdd1.Location = new System.Drawing.Point(38, 18);
            this.txtAdd1.MaxLength = 35;
            this.txtAdd1.Name = "txtAdd1";
            this.txtAdd1.Size = new System.Drawing.Size(577, 20);
            this.txtAdd1.TabIndex = 6;
            // 
            // umePhone
            // 
            this.umePhone.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umePhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umePhone.Location = new System.Drawing.Point(100, 307);
            this.umePhone.Name = "umePhone";
            this.umePhone.Size = new System.Drawing.Size(120, 20);
            this.umePhone.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label6.Location = new System.Drawing.Point(47, 302);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(47, 25);
            this.label6.TabIndex = 0;
            this.label6.Text = "Phone";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // umeFax
            // 
            this.umeFax.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeFax.Location = new System.Drawing.Point(342, 307);
            this.umeFax.Name = "umeFax";
            this.umeFax.Size = new System.Drawing.Size(119, 20);
            this.umeFax.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label7.Location = new System.Drawing.Point(289, 307);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(47, 25);
            this.label7.TabIndex = 1;
            this.label7.Text = "Fax No";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.groupBox5);
            this.ultraTabPageControl7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraTabPageControl7.Location = new System.Drawing.Point(114, 2);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(671, 451);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox5.Controls.Add(this.groupBox18);
            this.groupBox5.Controls.Add(this.label35);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.groupBox9);
            this.groupBox5.Controls.Add(this.txtCustRefNo);
            this.groupBox5.Controls.Add(this.label34);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.groupBox16);
            this.groupBox5.Controls.Add(this.groupBox14);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.uneCreditLimit);
            this.groupBox5.Controls.Add(this.umeAccCode);
            this.groupBox5.Controls.Add(this.txtTerms);
            this.groupBox5.Controls.Add(this.lblCtrlAcct);
            this.groupBox5.Controls.Add(this.butCtrlAcct);
            this.groupBox5.Controls.Add(this.label12);
            this.groupBox5.Controls.Add(this.lblTerms);
            this.groupBox5.Controls.Add(this.butTerms);
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Location = new System.Drawing.Point(17, 26);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(640, 265);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(-34, 160);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(153, 25);
            this.label17.TabIndex = 33;
            this.label17.Text = "Multiple address";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.rbOwnAddN);
            this.groupBox9.Controls.Add(this.rbOwnAddY);
            this.groupBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox9.Location = new System.Drawing.Point(128, 154);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(145, 34);
            this.groupBox9.TabIndex = 32;
            this.groupBox9.TabStop = false;
            // 
            // rbOwnAddN
            // 
            this.rbOwnAddN.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbOwnAddN.Location = new System.Drawing.Point(85, 12);
            this.rbOwnAddN.Name = "rbOwnAddN";
            this.rbOwnAddN.Size = new System.Drawing.Size(43, 16);
            this.rbOwnAddN.TabIndex = 13;
            this.rbOwnAddN.Text = "No";
            // 
            // rbOwnAddY
            // 
            this.rbOwnAddY.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbOwnAddY.Location = new System.Drawing.Point(17, 12);
            this.rbOwnAddY.Name = "rbOwnAddY";
            this.rbOwnAddY.Size = new System.Drawing.Size(47, 16);
            this.rbOwnAddY.TabIndex = 12;
            this.rbOwnAddY.Text = "Yes";
            // 
            // txtCustRefNo
            // 
            this.txtCustRefNo.Location = new System.Drawing.Point(128, 17);
            this.txtCustRefNo.MaxLength = 10;
            this.txtCustRefNo.Name = "txtCustRefNo";
            this.txtCustRefNo.Size = new System.Drawing.Size(128, 20);
            this.txtCustRefNo.TabIndex = 31;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 17);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(120, 25);
            this.label34.TabIndex = 30;
            this.label34.Text = "Customer Ref. Code";
            this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(17, 197);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(239, 24);
            this.label16.TabIndex = 29;
            this.label16.Text = "Print Reference No In Bill Summary Report";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.rbBilSumN);
            this.groupBox16.Controls.Add(this.rbBilSumY);
            this.groupBox16.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBox16.Location = new System.Drawing.Point(128, 223);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(145, 34);
            this.groupBox16.TabIndex = 28;
            this.groupBox16.TabStop = false;
            // 
            // rbBilSumN
            // 
            this.rbBilSumN.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbBilSumN.Location = new System.Drawing.Point(85, 12);
            this.rbBilSumN.Name = "rbBilSumN";
            this.rbBilSumN.Size = new System.Drawing.Size(43, 16);
            this.rbBilSumN.TabIndex = 13;
            this.rbBilSumN.Text = "No";
            // 
            // rbBilSumY
            // 
            this.rbBilSumY.Cursor = System.Windows.Forms.Cursors.Default;
            this.rbBilSumY.Location = new System.Drawing.Point(17, 12);
            this.rbBilSumY.Name = "rbBilSumY";
            this.rbBilSumY.Size = new System.Drawing.Size(47, 16);
            this.rbBilSumY.TabIndex = 12;
            this.rbBilSumY.Text = "Yes";
            // 
            // groupBox14
            // 
            this.groupBox14.Controls.Add(this.rbMthlyBillN);
            this.groupBox14.Controls.Add(this.rbMthlyBillY);
            this.groupBox14.Location = new System.Drawing.Point(128, 120);
            this.groupBox14.Name = "groupBox14";
            this.groupBox14.Size = new System.Drawing.Size(145, 32);
            this.groupBox14.TabIndex = 25;
            this.groupBox14.TabStop = false;
            // 
            // rbMthlyBillN
            // 
            this.rbMthlyBillN.Location = new System.Drawing.Point(85, 10);
            this.rbMthlyBillN.Name = "rbMthlyBillN";
            this.rbMthlyBillN.Size = new System.Drawing.Size(43, 17);
            this.rbMthlyBillN.TabIndex = 13;
            this.rbMthlyBillN.Text = "No";
            // 
            // rbMthlyBillY
            // 
            this.rbMthlyBillY.Location = new System.Drawing.Point(17, 10);
            this.rbMthlyBillY.Name = "rbMthlyBillY";
            this.rbMthlyBillY.Size = new System.Drawing.Size(47, 17);
            this.rbMthlyBillY.TabIndex = 12;
            this.rbMthlyBillY.Text = "Yes";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(26, 131);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(93, 16);
            this.label22.TabIndex = 24;
            this.label22.Text = "Monthly Bill";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uneCreditLimit
            // 
            this.uneCreditLimit.FormatString = "#,###,###,##0.00";
            this.uneCreditLimit.Location = new System.Drawing.Point(128, 68);
            this.uneCreditLimit.Name = "uneCreditLimit";
            this.uneCreditLimit.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this.uneCreditLimit.Size = new System.Drawing.Size(111, 21);
            this.uneCreditLimit.TabIndex = 17;
            // 
            // umeAccCode
            // 
            this.umeAccCode.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeAccCode.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeAccCode.Location = new System.Drawing.Point(128, 94);
            this.umeAccCode.Name = "umeAccCode";
            this.umeAccCode.Size = new System.Drawing.Size(111, 20);
            this.umeAccCode.TabIndex = 18;
            this.umeAccCode.TextChanged += new System.EventHandler(this.umeAccCode_TextChanged);
            // 
            // txtTerms
            // 
            this.txtTerms.Location = new System.Drawing.Point(128, 42);
            this.txtTerms.MaxLength = 6;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.Size = new System.Drawing.Size(51, 20);
            this.txtTerms.TabIndex = 16;
            this.txtTerms.TextChanged += new System.EventHandler(this.txtTerms_TextChanged);
            // 
            // lblCtrlAcct
            // 
            this.lblCtrlAcct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCtrlAcct.Location = new System.Drawing.Point(273, 94);
            this.lblCtrlAcct.Name = "lblCtrlAcct";
            this.lblCtrlAcct.Size = new System.Drawing.Size(359, 22);
            this.lblCtrlAcct.TabIndex = 13;
            this.lblCtrlAcct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butCtrlAcct
            // 
            this.butCtrlAcct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCtrlAcct.Location = new System.Drawing.Point(247, 94);
            this.butCtrlAcct.Name = "butCtrlAcct";
            this.butCtrlAcct.Size = new System.Drawing.Size(22, 21);
            this.butCtrlAcct.TabIndex = 12;
            this.butCtrlAcct.Click += new System.EventHandler(this.butCtrlAcct_Click);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(157, 86);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(8, 24);
            this.label12.TabIndex = 10;
            this.label12.Text = "-";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTerms
            // 
            this.lblTerms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTerms.Location = new System.Drawing.Point(213, 42);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(419, 23);
            this.lblTerms.TabIndex = 7;
            this.lblTerms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // butTerms
            // 
            this.butTerms.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butTerms.Location = new System.Drawing.Point(187, 42);
            this.butTerms.Name = "butTerms";
            this.butTerms.Size = new System.Drawing.Size(22, 22);
            this.butTerms.TabIndex = 6;
            this.butTerms.Click += new System.EventHandler(this.butTerms_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(26, 94);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(93, 25);
            this.label11.TabIndex = 4;
            this.label11.Text = "Control Account";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(26, 68);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 25);
            this.label10.TabIndex = 3;
            this.label10.Text = "Credit Limit";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(26, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 26);
            this.label9.TabIndex = 2;
            this.label9.Text = "Credit Terms";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.lblTotalRec);
            this.ultraTabPageControl8.Controls.Add(this.lblTotalRecCap);
            this.ultraTabPageControl8.Controls.Add(this.lblContactStatus);
            this.ultraTabPageControl8.Controls.Add(this.ugContact);
            this.ultraTabPageControl8.Controls.Add(this.groupBox13);
            this.ultraTabPageControl8.Controls.Add(this.groupBox11);
            this.ultraTabPageControl8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(671, 451);
            // 
            // lblTotalRec
            // 
            this.lblTotalRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRec.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalRec.Location = new System.Drawing.Point(477, 197);
            this.lblTotalRec.Name = "lblTotalRec";
            this.lblTotalRec.Size = new System.Drawing.Size(111, 24);
            this.lblTotalRec.TabIndex = 64;
            this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalRecCap
            // 
            this.lblTotalRecCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTotalRecCap.BackColor = System.Drawing.Color.CornflowerBlue;
            this.lblTotalRecCap.Location = new System.Drawing.Point(375, 197);
            this.lblTotalRecCap.Name = "lblTotalRecCap";
            this.lblTotalRecCap.Size = new System.Drawing.Size(107, 24);
            this.lblTotalRecCap.TabIndex = 63;
            this.lblTotalRecCap.Text = "Total Record(s)";
            this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblContactStatus
            // 
            this.lblContactStatus.BackColor = System.Drawing.Color.SteelBlue;
            this.lblContactStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblContactStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblContactStatus.ForeColor = System.Drawing.Color.White;
            this.lblContactStatus.Location = new System.Drawing.Point(0, 0);
            this.lblContactStatus.Name = "lblContactStatus";
            this.lblContactStatus.Size = new System.Drawing.Size(671, 26);
            this.lblContactStatus.TabIndex = 62;
            this.lblContactStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ugContact
            // 
            this.ugContact.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugContact.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugContact.Location = new System.Drawing.Point(11, 223);
            this.ugContact.Name = "ugContact";
            this.ugContact.Size = new System.Drawing.Size(577, 214);
            this.ugContact.TabIndex = 61;
            this.ugContact.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugContact_MouseDown);
            this.ugContact.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugContact_InitializeLayout);
            this.ugContact.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugContact_BeforeRowsDeleted);
            // 
            // groupBox13
            // 
            this.groupBox13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox13.Controls.Add(this.butOK);
            this.groupBox13.Controls.Add(this.butRemove);
            this.groupBox13.Controls.Add(this.butNewContact);
            this.groupBox13.Location = new System.Drawing.Point(595, 34);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(68, 145);
            this.groupBox13.TabIndex = 60;
            this.groupBox13.TabStop = false;
            // 
            // butOK
            // 
            this.butOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butOK.Location = new System.Drawing.Point(10, 56);
            this.butOK.Name = "butOK";
            this.butOK.Size = new System.Drawing.Size(47, 39);
            this.butOK.TabIndex = 28;
            this.butOK.Click += new System.EventHandler(this.butOK_Click);
            // 
            // butRemove
            // 
            this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRemove.Location = new System.Drawing.Point(10, 101);
            this.butRemove.Name = "butRemove";
            this.butRemove.Size = new System.Drawing.Size(47, 38);
            this.butRemove.TabIndex = 29;
            this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
            // 
            // butNewContact
            // 
            this.butNewContact.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNewContact.Location = new System.Drawing.Point(10, 14);
            this.butNewContact.Name = "butNewContact";
            this.butNewContact.Size = new System.Drawing.Size(47, 38);
            this.butNewContact.TabIndex = 27;
            this.butNewContact.Click += new System.EventHandler(this.butNewContact_Click);
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.Controls.Add(this.label32);
            this.groupBox11.Controls.Add(this.umeContactFax);
            this.groupBox11.Controls.Add(this.txtIC);
            this.groupBox11.Controls.Add(this.label15);
            this.groupBox11.Controls.Add(this.umeExt);
            this.groupBox11.Controls.Add(this.umeContactPhone);
            this.groupBox11.Controls.Add(this.txtLineNo);
            this.groupBox11.Controls.Add(this.txtEmail);
            this.groupBox11.Controls.Add(this.groupBox12);
            this.groupBox11.Controls.Add(this.txtDepart);
            this.groupBox11.Controls.Add(this.txtPost);
            this.groupBox11.Controls.Add(this.txtContact);
            this.groupBox11.Controls.Add(this.label24);
            this.groupBox11.Controls.Add(this.label25);
            this.groupBox11.Controls.Add(this.label26);
            this.groupBox11.Controls.Add(this.label27);
            this.groupBox11.Controls.Add(this.label28);
            this.groupBox11.Controls.Add(this.label29);
            this.groupBox11.Controls.Add(this.label30);
            this.groupBox11.Location = new System.Drawing.Point(8, 34);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(580, 158);
            this.groupBox11.TabIndex = 59;
            this.groupBox11.TabStop = false;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(266, 75);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(26, 25);
            this.label32.TabIndex = 31;
            this.label32.Text = "Fax";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // umeContactFax
            // 
            this.umeContactFax.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeContactFax.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeContactFax.Location = new System.Drawing.Point(298, 77);
            this.umeContactFax.Name = "umeContactFax";
            this.umeContactFax.Size = new System.Drawing.Size(137, 20);
            this.umeContactFax.TabIndex = 30;
            // 
            // txtIC
            // 
            this.txtIC.Location = new System.Drawing.Point(298, 55);
            this.txtIC.MaxLength = 15;
            this.txtIC.Name = "txtIC";
            this.txtIC.Size = new System.Drawing.Size(137, 20);
            this.txtIC.TabIndex = 29;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(264, 59);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(26, 17);
            this.label15.TabIndex = 28;
            this.label15.Text = "I/C";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // umeExt
            // 
            this.umeExt.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeExt.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeExt.Location = new System.Drawing.Point(348, 101);
            this.umeExt.Name = "umeExt";
            this.umeExt.Size = new System.Drawing.Size(85, 20);
            this.umeExt.TabIndex = 27;
            // 
            // umeContactPhone
            // 
            this.umeContactPhone.DataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
            this.umeContactPhone.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.String;
            this.umeContactPhone.Location = new System.Drawing.Point(102, 77);
            this.umeContactPhone.Name = "umeContactPhone";
            this.umeContactPhone.Size = new System.Drawing.Size(154, 20);
            this.umeContactPhone.TabIndex = 22;
            // 
            // txtLineNo
            // 
            this.txtLineNo.Location = new System.Drawing.Point(529, 17);
            this.txtLineNo.MaxLength = 35;
            this.txtLineNo.Name = "txtLineNo";
            this.txtLineNo.Size = new System.Drawing.Size(8, 20);
            this.txtLineNo.TabIndex = 16;
            this.txtLineNo.Visible = false;
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(102, 127);
            this.txtEmail.MaxLength = 50;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(333, 20);
            this.txtEmail.TabIndex = 26;
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.rbMailNo);
            this.groupBox12.Controls.Add(this.rbMailYes);
            this.groupBox12.Location = new System.Drawing.Point(102, 95);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(155, 30);
            this.groupBox12.TabIndex = 12;
            this.groupBox12.TabStop = false;
            // 
            // rbMailNo
            // 
            this.rbMailNo.Location = new System.Drawing.Point(94, 9);
            this.rbMailNo.Name = "rbMailNo";
            this.rbMailNo.Size = new System.Drawing.Size(43, 18);
            this.rbMailNo.TabIndex = 25;
            this.rbMailNo.Text = "No";
            this.rbMailNo.CheckedChanged += new System.EventHandler(this.rbMailNo_CheckedChanged);
            // 
            // rbMailYes
            // 
            this.rbMailYes.Location = new System.Drawing.Point(26, 9);
            this.rbMailYes.Name = "rbMailYes";
            this.rbMailYes.Size = new System.Drawing.Size(51, 18);
            this.rbMailYes.TabIndex = 24;
            this.rbMailYes.Text = "Yes";
            this.rbMailYes.CheckedChanged += new System.EventHandler(this.rbMailYes_CheckedChanged);
            // 
            // txtDepart
            // 
            this.txtDepart.Location = new System.Drawing.Point(102, 55);
            this.txtDepart.MaxLength = 20;
            this.txtDepart.Name = "txtDepart";
            this.txtDepart.Size = new System.Drawing.Size(154, 20);
            this.txtDepart.TabIndex = 21;
            // 
            // txtPost
            // 
            this.txtPost.Location = new System.Drawing.Point(102, 34);
            this.txtPost.MaxLength = 20;
            this.txtPost.Name = "txtPost";
            this.txtPost.Size = new System.Drawing.Size(333, 20);
            this.txtPost.TabIndex = 20;
            // 
            // txtContact
            // 
            this.txtContact.Location = new System.Drawing.Point(102, 13);
            this.txtContact.MaxLength = 35;
            this.txtContact.Name = "txtContact";
            this.txtContact.Size = new System.Drawing.Size(333, 20);
            this.txtContact.TabIndex = 19;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(17, 122);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(90, 24);
            this.label24.TabIndex = 6;
            this.label24.Text = "E-Mail Address";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(26, 99);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 24);
            this.label25.TabIndex = 5;
            this.label25.Text = "Mailing Label";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(316, 101);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(26, 25);
            this.label26.TabIndex = 4;
            this.label26.Text = "Ext";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(60, 75);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 25);
            this.label27.TabIndex = 3;
            this.label27.Text = "Phone";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(34, 52);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(68, 25);
            this.label28.TabIndex = 2;
            this.label28.Text = "Department";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(51, 30);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(51, 25);
            this.label29.TabIndex = 1;
            this.label29.Text = "Position";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(90, 24);
            this.label30.TabIndex = 0;
            this.label30.Text = "Contact Person";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.lblTitleBG);
            this.ultraTabPageControl11.Controls.Add(this.lblBGTtl);
            this.ultraTabPageControl11.Controls.Add(this.label23);
            this.ultraTabPageControl11.Controls.Add(this.ugBG);
            this.ultraTabPageControl11.Controls.Add(this.gbBG);
            this.ultraTabPageControl11.Controls.Add(this.groupBox15);
            this.ultraTabPageControl11.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraTabPageControl11.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(671, 451);
            // 
            // lblTitleBG
            // 
            this.lblTitleBG.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitleBG.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleBG.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitleBG.ForeColor = System.Drawing.Color.White;
            this.lblTitleBG.Location = new System.Drawing.Point(0, 0);
            this.lblTitleBG.Name = "lblTitleBG";
            this.lblTitleBG.Size = new System.Drawing.Size(671, 26);
            this.lblTitleBG.TabIndex = 68;
            this.lblTitleBG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBGTtl
            // 
            this.lblBGTtl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblBGTtl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.lblBGTtl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblBGTtl.Location = new System.Drawing.Point(478, 171);
            this.lblBGTtl.Name = "lblBGTtl";
            this.lblBGTtl.Size = new System.Drawing.Size(112, 25);
            this.lblBGTtl.TabIndex = 67;
            this.lblBGTtl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label23.Location = new System.Drawing.Point(375, 171);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(107, 25);
            this.label23.TabIndex = 66;
            this.label23.Text = "Total Record(s)";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ugBG
            // 
            this.ugBG.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugBG.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugBG.Location = new System.Drawing.Point(8, 197);
            this.ugBG.Name = "ugBG";
            this.ugBG.Size = new System.Drawing.Size(580, 239);
            this.ugBG.TabIndex = 65;
            this.ugBG.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugBG_MouseDown);
            this.ugBG.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugBG_InitializeLayout);
            this.ugBG.BeforeRowsDeleted += new Infragistics.Win.UltraWinGrid.BeforeRowsDeletedEventHandler(this.ugBG_BeforeRowsDeleted);
            // 
            // gbBG
            // 
            this.gbBG.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbBG.Controls.Add(this.umBGAmt);
            this.gbBG.Controls.Add(this.groupBox10);
            this.gbBG.Controls.Add(this.label18);
            this.gbBG.Controls.Add(this.dtpBGexpDate);
            this.gbBG.Controls.Add(this.textBox1);
            this.gbBG.Controls.Add(this.txtBGNo);
            this.gbBG.Controls.Add(this.label13);
            this.gbBG.Controls.Add(this.label33);
            this.gbBG.Controls.Add(this.label36);
            this.gbBG.Location = new System.Drawing.Point(8, 34);
            this.gbBG.Name = "gbBG";
            this.gbBG.Size = new System.Drawing.Size(580, 129);
            this.gbBG.TabIndex = 60;
            this.gbBG.TabStop = false;
            // 
            // umBGAmt
            // 
            this.umBGAmt.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.umBGAmt.Location = new System.Drawing.Point(137, 42);
            this.umBGAmt.Name = "umBGAmt";
            this.umBGAmt.Size = new System.Drawing.Size(110, 20);
            this.umBGAmt.TabIndex = 22;
            this.umBGAmt.Text = "$";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.rbGuaranteeCa);
            this.groupBox10.Controls.Add(this.rbGuaranteeCo);
            this.groupBox10.Controls.Add(this.rbGuaranteeBk);
            this.groupBox10.Location = new System.Drawing.Point(137, 62);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(239, 32);
            this.groupBox10.TabIndex = 71;
            this.groupBox10.TabStop = false;
            // 
            // rbGuaranteeCa
            // 
            this.rbGuaranteeCa.Location = new System.Drawing.Point(162, 10);
            this.rbGuaranteeCa.Name = "rbGuaranteeCa";
            this.rbGuaranteeCa.Size = new System.Drawing.Size(60, 17);
            this.rbGuaranteeCa.TabIndex = 13;
            this.rbGuaranteeCa.Text = "Cash";
            this.rbGuaranteeCa.CheckedChanged += new System.EventHandler(this.rbGuaranteeCa_CheckedChanged);
            // 
            // rbGuaranteeCo
            // 
            this.rbGuaranteeCo.Location = new System.Drawing.Point(77, 10);
            this.rbGuaranteeCo.Name = "rbGuaranteeCo";
            this.rbGuaranteeCo.Size = new System.Drawing.Size(85, 17);
            this.rbGuaranteeCo.TabIndex = 12;
            this.rbGuaranteeCo.Text = "Corporate";
            this.rbGuaranteeCo.CheckedChanged += new System.EventHandler(this.rbGuaranteeCo_CheckedChanged);
            // 
            // rbGuaranteeBk
            // 
            this.rbGuaranteeBk.Location = new System.Drawing.Point(17, 10);
            this.rbGuaranteeBk.Name = "rbGuaranteeBk";
            this.rbGuaranteeBk.Size = new System.Drawing.Size(60, 17);
            this.rbGuaranteeBk.TabIndex = 14;
            this.rbGuaranteeBk.Text = "Bank";
            this.rbGuaranteeBk.CheckedChanged += new System.EventHandler(this.rbGuaranteeBk_CheckedChanged);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(17, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 18);
            this.label18.TabIndex = 28;
            this.label18.Text = "Type of Guarantee";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // dtpBGexpDate
            // 
            this.dtpBGexpDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpBGexpDate.Location = new System.Drawing.Point(137, 96);
            this.dtpBGexpDate.Name = "dtpBGexpDate";
            this.dtpBGexpDate.Size = new System.Drawing.Size(108, 20);
            this.dtpBGexpDate.TabIndex = 27;
            this.dtpBGexpDate.Value = new System.DateTime(2004, 11, 23, 17, 49, 55, 358);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(529, 17);
            this.textBox1.MaxLength = 35;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(51, 20);
            this.textBox1.TabIndex = 16;
            this.textBox1.Visible = false;
            // 
            // txtBGNo
            // 
            this.txtBGNo.Location = new System.Drawing.Point(137, 17);
            this.txtBGNo.MaxLength = 20;
            this.txtBGNo.Name = "txtBGNo";
            this.txtBGNo.Size = new System.Drawing.Size(290, 20);
            this.txtBGNo.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(42, 96);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(90, 18);
            this.label13.TabIndex = 6;
            this.label13.Text = "Expired Date";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(77, 42);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(51, 18);
            this.label33.TabIndex = 3;
            this.label33.Text = "Amount";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(17, 17);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(120, 17);
            this.label36.TabIndex = 0;
            this.label36.Text = "Bank Guarantee No.";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox15.Controls.Add(this.butBGOK);
            this.groupBox15.Controls.Add(this.butBGRemove);
            this.groupBox15.Controls.Add(this.butBGNew);
            this.groupBox15.Location = new System.Drawing.Point(596, 34);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(68, 145);
            this.groupBox15.TabIndex = 61;
            this.groupBox15.TabStop = false;
            // 
            // butBGOK
            // 
            this.butBGOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBGOK.Location = new System.Drawing.Point(10, 56);
            this.butBGOK.Name = "butBGOK";
            this.butBGOK.Size = new System.Drawing.Size(47, 39);
            this.butBGOK.TabIndex = 28;
            this.butBGOK.Click += new System.EventHandler(this.butBGOK_Click);
            // 
            // butBGRemove
            // 
            this.butBGRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBGRemove.Location = new System.Drawing.Point(10, 101);
            this.butBGRemove.Name = "butBGRemove";
            this.butBGRemove.Size = new System.Drawing.Size(47, 38);
            this.butBGRemove.TabIndex = 29;
            this.butBGRemove.Click += new System.EventHandler(this.butBGRemove_Click);
            // 
            // butBGNew
            // 
            this.butBGNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBGNew.Location = new System.Drawing.Point(10, 14);
            this.butBGNew.Name = "butBGNew";
            this.butBGNew.Size = new System.Drawing.Size(47, 38);
            this.butBGNew.TabIndex = 27;
            this.butBGNew.Click += new System.EventHandler(this.butBGNew_Click);
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lblQuoTtl);
            this.ultraTabPageControl1.Controls.Add(this.label5);
            this.ultraTabPageControl1.Controls.Add(this.uddSales);
            this.ultraTabPageControl1.Controls.Add(this.lblTitleQuo);
            this.ultraTabPageControl1.Controls.Add(this.groupBox7);
            this.ultraTabPageControl1.Controls.Add(this.ugQuo);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(671, 451);
            // 
            // lblQuoTtl
            // 
            this.lblQuoTtl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblQuoTtl.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.lblQuoTtl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblQuoTtl.Location = new System.Drawing.Point(478, 34);
            this.lblQuoTtl.Name = "lblQuoTtl";
            this.lblQuoTtl.Size = new System.Drawing.Size(112, 25);
            this.lblQuoTtl.TabIndex = 159;
            this.lblQuoTtl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.BackColor = System.Drawing.Color.CornflowerBlue;
            this.label5.Location = new System.Drawing.Point(375, 34);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 25);
            this.label5.TabIndex = 158;
            this.label5.Text = "Total Record(s)";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uddSales
            // 
            this.uddSales.Cursor = System.Windows.Forms.Cursors.Default;
            this.uddSales.DisplayMember = "";
            this.uddSales.Location = new System.Drawing.Point(26, 86);
            this.uddSales.Name = "uddSales";
            this.uddSales.Size = new System.Drawing.Size(366, 119);
            this.uddSales.TabIndex = 157;
            this.uddSales.Text = "ultraDropDown1";
            this.uddSales.ValueMember = "";
            this.uddSales.Visible = false;
            this.uddSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uddSales_InitializeLayout);
            this.uddSales.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.uddSales_RowSelected);
            // 
            // lblTitleQuo
            // 
            this.lblTitleQuo.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitleQuo.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleQuo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitleQuo.ForeColor = System.Drawing.Color.White;
            this.lblTitleQuo.Location = new System.Drawing.Point(0, 0);
            this.lblTitleQuo.Name = "lblTitleQuo";
            this.lblTitleQuo.Size = new System.Drawing.Size(671, 26);
            this.lblTitleQuo.TabIndex = 153;
            this.lblTitleQuo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Controls.Add(this.butQuoRemove);
            this.groupBox7.Controls.Add(this.butQuoAdd);
            this.groupBox7.Location = new System.Drawing.Point(598, 34);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(68, 103);
            this.groupBox7.TabIndex = 152;
            this.groupBox7.TabStop = false;
            // 
            // butQuoRemove
            // 
            this.butQuoRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butQuoRemove.Location = new System.Drawing.Point(10, 56);
            this.butQuoRemove.Name = "butQuoRemove";
            this.butQuoRemove.Size = new System.Drawing.Size(47, 39);
            this.butQuoRemove.TabIndex = 28;
            this.butQuoRemove.Click += new System.EventHandler(this.butQuoRemove_Click);
            // 
            // butQuoAdd
            // 
            this.butQuoAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butQuoAdd.Location = new System.Drawing.Point(10, 14);
            this.butQuoAdd.Name = "butQuoAdd";
            this.butQuoAdd.Size = new System.Drawing.Size(47, 38);
            this.butQuoAdd.TabIndex = 27;
            this.butQuoAdd.Click += new System.EventHandler(this.butQuoAdd_Click);
            // 
            // ugQuo
            // 
            this.ugQuo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugQuo.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugQuo.Location = new System.Drawing.Point(8, 60);
            this.ugQuo.Name = "ugQuo";
            this.ugQuo.Size = new System.Drawing.Size(580, 386);
            this.ugQuo.TabIndex = 151;
            this.ugQuo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugQuo_MouseDown);
            this.ugQuo.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugQuo_InitializeLayout);
            this.ugQuo.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugQuo_AfterCellListCloseUp);
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.groupBox8);
            this.ultraTabPageControl2.Controls.Add(this.uddCustSales);
            this.ultraTabPageControl2.Controls.Add(this.lblTitleSales);
            this.ultraTabPageControl2.Controls.Add(this.ugCustSales);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(671, 451);
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Controls.Add(this.butCustDescRmv);
            this.groupBox8.Controls.Add(this.butCustDescAdd);
            this.groupBox8.Location = new System.Drawing.Point(606, 34);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(68, 103);
            this.groupBox8.TabIndex = 164;
            this.groupBox8.TabStop = false;
            // 
            // butCustDescRmv
            // 
            this.butCustDescRmv.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCustDescRmv.Location = new System.Drawing.Point(10, 56);
            this.butCustDescRmv.Name = "butCustDescRmv";
            this.butCustDescRmv.Size = new System.Drawing.Size(47, 39);
            this.butCustDescRmv.TabIndex = 28;
            this.butCustDescRmv.Click += new System.EventHandler(this.butCustDescRmv_Click);
            // 
            // butCustDescAdd
            // 
            this.butCustDescAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCustDescAdd.Location = new System.Drawing.Point(10, 14);
            this.butCustDescAdd.Name = "butCustDescAdd";
            this.butCustDescAdd.Size = new System.Drawing.Size(47, 38);
            this.butCustDescAdd.TabIndex = 27;
            this.butCustDescAdd.Click += new System.EventHandler(this.butCustDescAdd_Click);
            // 
            // uddCustSales
            // 
            this.uddCustSales.Cursor = System.Windows.Forms.Cursors.Default;
            this.uddCustSales.DisplayMember = "";
            this.uddCustSales.Location = new System.Drawing.Point(17, 60);
            this.uddCustSales.Name = "uddCustSales";
            this.uddCustSales.Size = new System.Drawing.Size(367, 119);
            this.uddCustSales.TabIndex = 163;
            this.uddCustSales.Text = "ultraDropDown1";
            this.uddCustSales.ValueMember = "";
            this.uddCustSales.Visible = false;
            this.uddCustSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uddCustSales_InitializeLayout);
            // 
            // lblTitleSales
            // 
            this.lblTitleSales.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitleSales.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleSales.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitleSales.ForeColor = System.Drawing.Color.White;
            this.lblTitleSales.Location = new System.Drawing.Point(0, 0);
            this.lblTitleSales.Name = "lblTitleSales";
            this.lblTitleSales.Size = new System.Drawing.Size(671, 26);
            this.lblTitleSales.TabIndex = 162;
            this.lblTitleSales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ugCustSales
            // 
            this.ugCustSales.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugCustSales.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugCustSales.Location = new System.Drawing.Point(8, 34);
            this.ugCustSales.Name = "ugCustSales";
            this.ugCustSales.Size = new System.Drawing.Size(598, 412);
            this.ugCustSales.TabIndex = 159;
            this.ugCustSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugCustSales_InitializeLayout);
            this.ugCustSales.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugCustSales_AfterCellListCloseUp);
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.groupBox17);
            this.ultraTabPageControl3.Controls.Add(this.label19);
            this.ultraTabPageControl3.Controls.Add(this.groupControl1);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(671, 451);
            // 
            // groupBox17
            // 
            this.groupBox17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox17.Controls.Add(this.butRvmDiscount);
            this.groupBox17.Controls.Add(this.butAddDiscount);
            this.groupBox17.Location = new System.Drawing.Point(605, 29);
            this.groupBox17.Name = "groupBox17";
            this.groupBox17.Size = new System.Drawing.Size(68, 103);
            this.groupBox17.TabIndex = 165;
            this.groupBox17.TabStop = false;
            // 
            // butRvmDiscount
            // 
            this.butRvmDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRvmDiscount.Location = new System.Drawing.Point(10, 56);
            this.butRvmDiscount.Name = "butRvmDiscount";
            this.butRvmDiscount.Size = new System.Drawing.Size(47, 39);
            this.butRvmDiscount.TabIndex = 28;
            // 
            // butAddDiscount
            // 
            this.butAddDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butAddDiscount.Location = new System.Drawing.Point(10, 14);
            this.butAddDiscount.Name = "butAddDiscount";
            this.butAddDiscount.Size = new System.Drawing.Size(47, 38);
            this.butAddDiscount.TabIndex = 27;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.SteelBlue;
            this.label19.Dock = System.Windows.Forms.DockStyle.Top;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label19.ForeColor = System.Drawing.Color.White;
            this.label19.Location = new System.Drawing.Point(0, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(671, 26);
            this.label19.TabIndex = 163;
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.gridDiscountRate);
            this.groupControl1.Location = new System.Drawing.Point(3, 29);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(600, 419);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Listing";
            // 
            // gridDiscountRate
            // 
            this.gridDiscountRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridDiscountRate.Location = new System.Drawing.Point(2, 22);
            this.gridDiscountRate.MainView = this.gridView1;
            this.gridDiscountRate.Name = "gridDiscountRate";
            this.gridDiscountRate.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.gridDiscountRate.Size = new System.Drawing.Size(596, 395);
            this.gridDiscountRate.TabIndex = 0;
            this.gridDiscountRate.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView1.GridControl = this.gridDiscountRate;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsDetail.ShowDetailTabs = false;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Select";
            this.gridColumn1.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gridColumn1.FieldName = "SELECT";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.NullStyle = DevExpress.XtraEditors.Controls.StyleIndeterminate.Unchecked;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Sales Code";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 86;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Description";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 342;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Discount Rate";
            this.gridColumn4.DisplayFormat.FormatString = "f2";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 3;
            this.gridColumn4.Width = 93;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(880, 30);
            this.lblTitle.TabIndex = 62;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(624, -2);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(240, 30);
            this.lblUser.TabIndex = 63;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.butLkpSalm);
            this.groupBox2.Controls.Add(this.txtSalesman);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.txtName2);
            this.groupBox2.Controls.Add(this.butImpCRM);
            this.groupBox2.Controls.Add(this.txtRocOrg);
            this.groupBox2.Controls.Add(this.txtCloseRemark);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.ugBizCat);
            this.groupBox2.Controls.Add(this.txtUpdateOn);
            this.groupBox2.Controls.Add(this.butImport);
            this.groupBox2.Controls.Add(this.txtROC);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtName);
            this.groupBox2.Controls.Add(this.txtCode);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.groupBox2.Location = new System.Drawing.Point(8, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(790, 220);
            this.groupBox2.TabIndex = 65;
            this.groupBox2.TabStop = false;
            // 
            // butLkpSalm
            // 
            this.butLkpSalm.Location = new System.Drawing.Point(268, 117);
            this.butLkpSalm.Name = "butLkpSalm";
            this.butLkpSalm.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.butLkpSalm.Size = new System.Drawing.Size(19, 20);
            this.butLkpSalm.TabIndex = 78;
            this.butLkpSalm.Click += new System.EventHandler(this.butLkpSalm_Click);
            // 
            // txtSalesman
            // 
            this.txtSalesman.Location = new System.Drawing.Point(124, 117);
            this.txtSalesman.MaxLength = 17;
            this.txtSalesman.Name = "txtSalesman";
            this.txtSalesman.Size = new System.Drawing.Size(145, 20);
            this.txtSalesman.TabIndex = 77;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(54, 118);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 17);
            this.label20.TabIndex = 76;
            this.label20.Text = "Salesman";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName2
            // 
            this.txtName2.Location = new System.Drawing.Point(124, 65);
            this.txtName2.MaxLength = 35;
            this.txtName2.Name = "txtName2";
            this.txtName2.Size = new System.Drawing.Size(320, 20);
            this.txtName2.TabIndex = 75;
            // 
            // butImpCRM
            // 
            appearance1.Image = ((object)(resources.GetObject("appearance1.Image")));
            this.butImpCRM.Appearance = appearance1;
            this.butImpCRM.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.butImpCRM.ImageSize = new System.Drawing.Size(20, 20);
            this.butImpCRM.Location = new System.Drawing.Point(320, 9);
            this.butImpCRM.Name = "butImpCRM";
            this.butImpCRM.Size = new System.Drawing.Size(102, 26);
            this.butImpCRM.TabIndex = 74;
            this.butImpCRM.Text = "Import CRM";
            this.butImpCRM.Click += new System.EventHandler(this.butImpCRM_Click);
            // 
            // txtRocOrg
            // 
            this.txtRocOrg.Location = new System.Drawing.Point(278, 89);
            this.txtRocOrg.MaxLength = 17;
            this.txtRocOrg.Name = "txtRocOrg";
            this.txtRocOrg.Size = new System.Drawing.Size(76, 20);
            this.txtRocOrg.TabIndex = 73;
            this.txtRocOrg.Visible = false;
            // 
            // txtCloseRemark
            // 
            this.txtCloseRemark.Location = new System.Drawing.Point(124, 177);
            this.txtCloseRemark.MaxLength = 70;
            this.txtCloseRemark.Multiline = true;
            this.txtCloseRemark.Name = "txtCloseRemark";
            this.txtCloseRemark.Size = new System.Drawing.Size(315, 40);
            this.txtCloseRemark.TabIndex = 71;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(13, 177);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(102, 17);
            this.label8.TabIndex = 72;
            this.label8.Text = "Inactive Remark";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbActiveN);
            this.groupBox3.Controls.Add(this.rbActiveY);
            this.groupBox3.Location = new System.Drawing.Point(124, 138);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(145, 32);
            this.groupBox3.TabIndex = 70;
            this.groupBox3.TabStop = false;
            // 
            // rbActiveN
            // 
            this.rbActiveN.Location = new System.Drawing.Point(85, 10);
            this.rbActiveN.Name = "rbActiveN";
            this.rbActiveN.Size = new System.Drawing.Size(43, 17);
            this.rbActiveN.TabIndex = 13;
            this.rbActiveN.Text = "No";
            this.rbActiveN.CheckedChanged += new System.EventHandler(this.rbActiveN_CheckedChanged);
            // 
            // rbActiveY
            // 
            this.rbActiveY.Location = new System.Drawing.Point(17, 10);
            this.rbActiveY.Name = "rbActiveY";
            this.rbActiveY.Size = new System.Drawing.Size(47, 17);
            this.rbActiveY.TabIndex = 12;
            this.rbActiveY.Text = "Yes";
            this.rbActiveY.CheckedChanged += new System.EventHandler(this.rbActiveY_CheckedChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(61, 147);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(52, 17);
            this.label3.TabIndex = 69;
            this.label3.Text = "Active";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ugBizCat
            // 
            this.ugBizCat.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ugBizCat.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugBizCat.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugBizCat.Location = new System.Drawing.Point(461, 42);
            this.ugBizCat.Name = "ugBizCat";
            this.ugBizCat.Size = new System.Drawing.Size(318, 155);
            this.ugBizCat.TabIndex = 67;
            this.ugBizCat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugBizCat_InitializeLayout);
            // 
            // txtUpdateOn
            // 
            this.txtUpdateOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUpdateOn.Location = new System.Drawing.Point(650, 17);
            this.txtUpdateOn.MaxLength = 6;
            this.txtUpdateOn.Name = "txtUpdateOn";
            this.txtUpdateOn.ReadOnly = true;
            this.txtUpdateOn.Size = new System.Drawing.Size(129, 20);
            this.txtUpdateOn.TabIndex = 66;
            // 
            // butImport
            // 
            this.butImport.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.butImport.ImageSize = new System.Drawing.Size(20, 20);
            this.butImport.Location = new System.Drawing.Point(214, 10);
            this.butImport.Name = "butImport";
            this.butImport.Size = new System.Drawing.Size(85, 26);
            this.butImport.TabIndex = 65;
            this.butImport.Text = "Import";
            this.butImport.Click += new System.EventHandler(this.butImport_Click);
            // 
            // txtROC
            // 
            this.txtROC.Location = new System.Drawing.Point(124, 89);
            this.txtROC.MaxLength = 17;
            this.txtROC.Name = "txtROC";
            this.txtROC.Size = new System.Drawing.Size(145, 20);
            this.txtROC.TabIndex = 4;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(64, 89);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(51, 17);
            this.label14.TabIndex = 12;
            this.label14.Text = "ROC No";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Location = new System.Drawing.Point(565, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 17);
            this.label4.TabIndex = 9;
            this.label4.Text = "Updated On";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(124, 39);
            this.txtName.MaxLength = 35;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(320, 20);
            this.txtName.TabIndex = 2;
            // 
            // txtCode
            // 
            this.txtCode.Location = new System.Drawing.Point(124, 13);
            this.txtCode.MaxLength = 6;
            this.txtCode.Name = "txtCode";
            this.txtCode.Size = new System.Drawing.Size(81, 20);
            this.txtCode.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 26);
            this.label2.TabIndex = 1;
            this.label2.Text = "Customer Name";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 25);
            this.label1.TabIndex = 0;
            this.label1.Text = "Customer Code";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMode
            // 
            this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblMode.Location = new System.Drawing.Point(805, 42);
            this.lblMode.Name = "lblMode";
            this.lblMode.Size = new System.Drawing.Size(59, 26);
            this.lblMode.TabIndex = 64;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.butNew);
            this.groupBox1.Controls.Add(this.butDelete);
            this.groupBox1.Controls.Add(this.butExit);
            this.groupBox1.Controls.Add(this.butCancel);
            this.groupBox1.Controls.Add(this.butSave);
            this.groupBox1.Location = new System.Drawing.Point(804, 68);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(62, 240);
            this.groupBox1.TabIndex = 64;
            this.groupBox1.TabStop = false;
            // 
            // butNew
            // 
            this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butNew.Location = new System.Drawing.Point(7, 17);
            this.butNew.Name = "butNew";
            this.butNew.Size = new System.Drawing.Size(47, 38);
            this.butNew.TabIndex = 31;
            this.butNew.Click += new System.EventHandler(this.butNew_Click);
            // 
            // butDelete
            // 
            this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDelete.Location = new System.Drawing.Point(7, 102);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(47, 39);
            this.butDelete.TabIndex = 32;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // butExit
            // 
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(7, 188);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(47, 39);
            this.butExit.TabIndex = 34;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butCancel
            // 
            this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butCancel.Location = new System.Drawing.Point(7, 146);
            this.butCancel.Name = "butCancel";
            this.butCancel.Size = new System.Drawing.Size(47, 38);
            this.butCancel.TabIndex = 33;
            this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
            // 
            // butSave
            // 
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(7, 60);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(47, 39);
            this.butSave.TabIndex = 30;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(671, 451);
            // 
            // uTabCtrlCust
            // 
            this.uTabCtrlCust.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabCtrlCust.Controls.Add(this.ultraTabSharedControlsPage2);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl6);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl7);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl8);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl11);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl1);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl2);
            this.uTabCtrlCust.Controls.Add(this.ultraTabPageControl3);
            this.uTabCtrlCust.Cursor = System.Windows.Forms.Cursors.Hand;
            this.uTabCtrlCust.HotTrack = true;
            appearance19.BackColor = System.Drawing.Color.Blue;
            appearance19.ForeColor = System.Drawing.Color.White;
            this.uTabCtrlCust.HotTrackAppearance = appearance19;
            this.uTabCtrlCust.Location = new System.Drawing.Point(8, 255);
            this.uTabCtrlCust.Name = "uTabCtrlCust";
            appearance20.BackColor = System.Drawing.Color.LightSteelBlue;
            appearance20.ForeColor = System.Drawing.Color.AliceBlue;
            this.uTabCtrlCust.SelectedTabAppearance = appearance20;
            this.uTabCtrlCust.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.uTabCtrlCust.Size = new System.Drawing.Size(787, 455);
            this.uTabCtrlCust.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Flat;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            this.uTabCtrlCust.TabHeaderAreaAppearance = appearance21;
            this.uTabCtrlCust.TabIndex = 66;
            this.uTabCtrlCust.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftTop;
            this.uTabCtrlCust.TabPadding = new System.Drawing.Size(0, 0);
            appearance22.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab1.ActiveAppearance = appearance22;
            appearance23.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab1.Appearance = appearance23;
            ultraTab1.Key = "AddressOthers";
            appearance24.ForeColor = System.Drawing.Color.Blue;
            ultraTab1.SelectedAppearance = appearance24;
            ultraTab1.TabPage = this.ultraTabPageControl6;
            ultraTab1.Text = "Address And Others";
            appearance25.BorderColor = System.Drawing.SystemColors.Window;
            appearance25.BorderColor3DBase = System.Drawing.Color.White;
            appearance25.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab2.Appearance = appearance25;
            ultraTab2.Key = "AccountDetails";
            ultraTab2.TabPage = this.ultraTabPageControl7;
            ultraTab2.Text = "Account Details";
            appearance26.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab3.Appearance = appearance26;
            ultraTab3.Key = "ContactDetails";
            ultraTab3.TabPage = this.ultraTabPageControl8;
            ultraTab3.Text = "Contact Details";
            appearance27.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab4.ActiveAppearance = appearance27;
            appearance28.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab4.Appearance = appearance28;
            ultraTab4.Key = "Bank Guarantee";
            ultraTab4.TabPage = this.ultraTabPageControl11;
            ultraTab4.Text = "Bank Guarantee";
            appearance29.BackColorAlpha = Infragistics.Win.Alpha.Transparent;
            ultraTab5.ActiveAppearance = appearance29;
            appearance30.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab5.Appearance = appearance30;
            ultraTab5.Key = "Quotation";
            ultraTab5.TabPage = this.ultraTabPageControl1;
            ultraTab5.Text = "Quotation";
            appearance31.ForeColor = System.Drawing.Color.CornflowerBlue;
            ultraTab6.Appearance = appearance31;
            ultraTab6.TabPage = this.ultraTabPageControl2;
            ultraTab6.Text = "Sales Code";
            ultraTab7.TabPage = this.ultraTabPageControl3;
            ultraTab7.Text = "Products Discount";
            this.uTabCtrlCust.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7});
            this.uTabCtrlCust.TextOrientation = Infragistics.Win.UltraWinTabs.TextOrientation.LeftTop;
            // 
            // cMnuList
            // 
            this.cMnuList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.mnuNewCharge});
            // 
            // mnuNewCharge
            // 
            this.mnuNewCharge.Index = 0;
            this.mnuNewCharge.Text = "Add Charge Detail";
            this.mnuNewCharge.Click += new System.EventHandler(this.mnuNewCharge_Click);
            // 
            // groupBox18
            // 
            this.groupBox18.Controls.Add(this.rbDueDateN);
            this.groupBox18.Controls.Add(this.rbDueDateY);
            this.groupBox18.Location = new System.Drawing.Point(402, 33);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(145, 32);
            this.groupBox18.TabIndex = 35;
            this.groupBox18.TabStop = false;
            // 
            // rbDueDateN
            // 
            this.rbDueDateN.Location = new System.Drawing.Point(85, 10);
            this.rbDueDateN.Name = "rbDueDateN";
            this.rbDueDateN.Size = new System.Drawing.Size(43, 17);
            this.rbDueDateN.TabIndex = 13;
            this.rbDueDateN.Text = "No";
            // 
            // rbDueDateY
            // 
            this.rbDueDateY.Location = new System.Drawing.Point(17, 10);
            this.rbDueDateY.Name = "rbDueDateY";
            this.rbDueDateY.Size = new System.Drawing.Size(47, 17);
            this.rbDueDateY.TabIndex = 12;
            this.rbDueDateY.Text = "Yes";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(280, 44);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(113, 16);
            this.label35.TabIndex = 34;
            this.label35.Text = "Print Out Due Date";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmCust
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(880, 723);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.uTabCtrlCust);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblMode);
            this.Name = "frmCust";
            this.Text = "frmCust";
            this.Load += new System.EventHandler(this.frmCust_Load);
            this.Closed += new System.EventHandler(this.frmCust_Closed);
            this.ultraTabPageControl6.ResumeLayout(false);
            this.ultraTabPageControl6.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox14.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uneCreditLimit)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugContact)).EndInit();
            this.groupBox13.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.ultraTabPageControl11.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugBG)).EndInit();
            this.gbBG.ResumeLayout(false);
            this.gbBG.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uddSales)).EndInit();
            this.groupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugQuo)).EndInit();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uddCustSales)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ugCustSales)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.groupBox17.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridDiscountRate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.butLkpSalm.Properties)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugBizCat)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTabCtrlCust)).EndInit();
            this.uTabCtrlCust.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
