using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using ra.ce.fin;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;

namespace ra.ce.fin.finMaster
{
    public partial class frmSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds the receipt, payment voucher and contra tab pages, then hands the remaining setup
        /// to InitializeComponentPart2, Part3 and Part4.
        /// </summary>
        private void InitializeComponent()
        {
            this.ultraTabPageControl11 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbxCB2 = new System.Windows.Forms.GroupBox();
            this.chkOR_MatchNoteDoc = new System.Windows.Forms.CheckBox();
            this.chkOverpaid = new System.Windows.Forms.CheckBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.butRCBankAcct = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.txtRCBankAcct = new System.Windows.Forms.TextBox();
            this.umeBankChrg = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label39 = new System.Windows.Forms.Label();
            this.lblRCBank = new System.Windows.Forms.Label();
            this.lblCapCBRecDefBank = new System.Windows.Forms.Label();
            this.butRCBank = new System.Windows.Forms.Button();
            this.butBankChrg = new System.Windows.Forms.Button();
            this.lblBankChrg = new System.Windows.Forms.Label();
            this.txtRCBank = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.rbRCPatialN = new System.Windows.Forms.RadioButton();
            this.rbRCPatialY = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblRCPSource = new System.Windows.Forms.Label();
            this.butRCPSource = new System.Windows.Forms.Button();
            this.label85 = new System.Windows.Forms.Label();
            this.txtRCPSource = new System.Windows.Forms.TextBox();
            this.lblRCMSource = new System.Windows.Forms.Label();
            this.butRCMSource = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtRCMSource = new System.Windows.Forms.TextBox();
            this.lblRCOSource = new System.Windows.Forms.Label();
            this.butRCOSource = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.txtRCOSource = new System.Windows.Forms.TextBox();
            this.lblRCSource = new System.Windows.Forms.Label();
            this.butRCSource = new System.Windows.Forms.Button();
            this.lblCapCBRecDefSource = new System.Windows.Forms.Label();
            this.txtRCSource = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label108 = new System.Windows.Forms.Label();
            this.ultraTabPageControl12 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbxCB3 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.butPVBankAcct = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPVBankAcct = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.lblPVBank = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.butPVBank = new System.Windows.Forms.Button();
            this.txtPVBank = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblPVPSource = new System.Windows.Forms.Label();
            this.butPVPSource = new System.Windows.Forms.Button();
            this.label84 = new System.Windows.Forms.Label();
            this.txtPVPSource = new System.Windows.Forms.TextBox();
            this.lblPVMSource = new System.Windows.Forms.Label();
            this.butPVMSource = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.txtPVMSource = new System.Windows.Forms.TextBox();
            this.lblPVOSource = new System.Windows.Forms.Label();
            this.butPVOSource = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.txtPVOSource = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.lblPVSource = new System.Windows.Forms.Label();
            this.butPVSource = new System.Windows.Forms.Button();
            this.label42 = new System.Windows.Forms.Label();
            this.txtPVSource = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.ultraTabPageControl13 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox26 = new System.Windows.Forms.GroupBox();
            this.umeContra = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label129 = new System.Windows.Forms.Label();
            this.lblCBContraSource = new System.Windows.Forms.Label();
            this.label131 = new System.Windows.Forms.Label();
            this.butCntSource = new System.Windows.Forms.Button();
            this.butContraGL = new System.Windows.Forms.Button();
            this.lblContraGLCode = new System.Windows.Forms.Label();
            this.txtCntSource = new System.Windows.Forms.TextBox();
            this.label133 = new System.Windows.Forms.Label();
            this.gbxGL4 = new System.Windows.Forms.GroupBox();
            this.cboPostingMethodCB = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.groupBox21 = new System.Windows.Forms.GroupBox();
            this.rbCBAutoN = new System.Windows.Forms.RadioButton();
            this.rbCBAutoY = new System.Windows.Forms.RadioButton();
            this.label99 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.txtCashBankAcct = new System.Windows.Forms.TextBox();
            this.lblCashBank = new System.Windows.Forms.Label();
            this.label82 = new System.Windows.Forms.Label();
            this.butCashBank = new System.Windows.Forms.Button();
            this.txtCashBank = new System.Windows.Forms.TextBox();
            this.umeFDInterest = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblFD = new System.Windows.Forms.Label();
            this.butFD = new System.Windows.Forms.Button();
            this.label81 = new System.Windows.Forms.Label();
            this.umeTfrAcct = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umePetty = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.umeGainLoss = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label113 = new System.Windows.Forms.Label();
            this.lblGainLoss = new System.Windows.Forms.Label();
            this.butGainLoss = new System.Windows.Forms.Button();
            this.lblCapGLGainLoss = new System.Windows.Forms.Label();
            this.lblTsfrAccSource = new System.Windows.Forms.Label();
            this.lblTfrAcc = new System.Windows.Forms.Label();
            this.lblPettyCash = new System.Windows.Forms.Label();
            this.butTsfrAccSource = new System.Windows.Forms.Button();
            this.butTfrAcc = new System.Windows.Forms.Button();
            this.butPettyCash = new System.Windows.Forms.Button();
            this.txtTsfrAccSource = new System.Windows.Forms.TextBox();
            this.lblCapGLTsfrAccSource = new System.Windows.Forms.Label();
            this.lblCapGLTsfrAccCode = new System.Windows.Forms.Label();
            this.lblCapGLPettyCash = new System.Windows.Forms.Label();
            this.ultraTabPageControl10 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.gbxGN1 = new System.Windows.Forms.GroupBox();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.groupBox24 = new System.Windows.Forms.GroupBox();
            this.rbGPreprintNo = new System.Windows.Forms.RadioButton();
            this.rbGPreprintYes = new System.Windows.Forms.RadioButton();
            this.label115 = new System.Windows.Forms.Label();
            this.groupBox20 = new System.Windows.Forms.GroupBox();
            this.rbGRemarkNo = new System.Windows.Forms.RadioButton();
            this.rbGRemarkYes = new System.Windows.Forms.RadioButton();
            this.label91 = new System.Windows.Forms.Label();
            this.txtGRemark = new System.Windows.Forms.TextBox();
            this.label94 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.label60 = new System.Windows.Forms.Label();
            this.txtGDefaultCurr = new System.Windows.Forms.TextBox();
            this.lblCapGNDefCurr = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbGSingleCurrN = new System.Windows.Forms.RadioButton();
            this.rbGSingleCurrY = new System.Windows.Forms.RadioButton();
            this.butGDefaultCurr = new System.Windows.Forms.Button();
            this.groupBox14 = new System.Windows.Forms.GroupBox();
            this.butGDraftSource = new System.Windows.Forms.Button();
            this.lblGDraftSource = new System.Windows.Forms.Label();
            this.txtGDraftSource = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label51 = new System.Windows.Forms.Label();
            this.cmbOpLink = new System.Windows.Forms.ComboBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.rbGJobRelatedN = new System.Windows.Forms.RadioButton();
            this.rbGJobRelatedY = new System.Windows.Forms.RadioButton();
            this.label58 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.rbGSubJobN = new System.Windows.Forms.RadioButton();
            this.rbGSubJobY = new System.Windows.Forms.RadioButton();
            this.label29 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.rbPayRollN = new System.Windows.Forms.RadioButton();
            this.rbPayRollY = new System.Windows.Forms.RadioButton();
            this.groupBox12 = new System.Windows.Forms.GroupBox();
            this.txtQtyFormat = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.txtUnitPriceFormat = new System.Windows.Forms.TextBox();
            this.lblUnitPriceAmt = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.groupBox23 = new System.Windows.Forms.GroupBox();
            this.rbChkPrnN = new System.Windows.Forms.RadioButton();
            this.rbChkPrnY = new System.Windows.Forms.RadioButton();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSFax = new System.Windows.Forms.TextBox();
            this.txtSTel = new System.Windows.Forms.TextBox();
            this.lblSFax = new System.Windows.Forms.Label();
            this.lblSTel = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtGDateFormat = new System.Windows.Forms.TextBox();
            this.lblSDate = new System.Windows.Forms.Label();
            this.txtGRateFormat = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtGAmtFormat = new System.Windows.Forms.TextBox();
            this.lblSRate = new System.Windows.Forms.Label();
            this.lblSAmt = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label19 = new System.Windows.Forms.Label();
            this.gbxBL3 = new System.Windows.Forms.GroupBox();
            this.label128 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.groupBox27 = new System.Windows.Forms.GroupBox();
            this.rbBLPreprintNo = new System.Windows.Forms.RadioButton();
            this.rbBLPreprintYes = new System.Windows.Forms.RadioButton();
            this.cboPostingMethodBL = new System.Windows.Forms.ComboBox();
            this.label118 = new System.Windows.Forms.Label();
            this.label124 = new System.Windows.Forms.Label();
            this.label123 = new System.Windows.Forms.Label();
            this.lblMtStorage = new System.Windows.Forms.Label();
            this.lblLoloSaleCode = new System.Windows.Forms.Label();
            this.butBloloSales = new System.Windows.Forms.Button();
            this.butBmtStorage = new System.Windows.Forms.Button();
            this.txtMtstorage = new System.Windows.Forms.TextBox();
            this.txtLoloSalecode = new System.Windows.Forms.TextBox();
            this.lblInwSource = new System.Windows.Forms.Label();
            this.butInwSource = new System.Windows.Forms.Button();
            this.label122 = new System.Windows.Forms.Label();
            this.txtInwSource = new System.Windows.Forms.TextBox();
            this.lblOtwSource = new System.Windows.Forms.Label();
            this.butOtwSource = new System.Windows.Forms.Button();
            this.label120 = new System.Windows.Forms.Label();
            this.txtOtwSource = new System.Windows.Forms.TextBox();
            this.label100 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.lblRefSC = new System.Windows.Forms.Label();
            this.butRefSC = new System.Windows.Forms.Button();
            this.txtRefSC = new System.Windows.Forms.TextBox();
            this.label83 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.lblMmrSource = new System.Windows.Forms.Label();
            this.butMmrSource = new System.Windows.Forms.Button();
            this.label87 = new System.Windows.Forms.Label();
            this.txtCNSource = new System.Windows.Forms.TextBox();
            this.lblMssvSource = new System.Windows.Forms.Label();
            this.butMsSource = new System.Windows.Forms.Button();
            this.label90 = new System.Windows.Forms.Label();
            this.txtMsSource = new System.Windows.Forms.TextBox();
            this.lblExpSource = new System.Windows.Forms.Label();
            this.butExpSource = new System.Windows.Forms.Button();
            this.label88 = new System.Windows.Forms.Label();
            this.txtExpSource = new System.Windows.Forms.TextBox();
            this.lblImpSource = new System.Windows.Forms.Label();
            this.butImpSource = new System.Windows.Forms.Button();
            this.label86 = new System.Windows.Forms.Label();
            this.txtImpSource = new System.Windows.Forms.TextBox();
            this.lblBSource = new System.Windows.Forms.Label();
            this.butBSalesTax = new System.Windows.Forms.Button();
            this.butBSource = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.t = new System.Windows.Forms.GroupBox();
            this.rbBShowQtyN = new System.Windows.Forms.RadioButton();
            this.rbBShowQtyY = new System.Windows.Forms.RadioButton();
            this.gbxBL3b = new System.Windows.Forms.GroupBox();
            this.rbBShowTaxN = new System.Windows.Forms.RadioButton();
            this.rbBShowTaxY = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lblCapBLTax = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtSalesTax = new System.Windows.Forms.TextBox();
            this.lblBSalesTax = new System.Windows.Forms.Label();
            this.txtBSource = new System.Windows.Forms.TextBox();
            this.groupBox22 = new System.Windows.Forms.GroupBox();
            this.rbBLAutoN = new System.Windows.Forms.RadioButton();
            this.rbBLAutoY = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label59 = new System.Windows.Forms.Label();
            this.gbxAR1 = new System.Windows.Forms.GroupBox();
            this.chkARTightDoc = new System.Windows.Forms.CheckBox();
            this.label136 = new System.Windows.Forms.Label();
            this.groupBox28 = new System.Windows.Forms.GroupBox();
            this.rbARPreprintNo = new System.Windows.Forms.RadioButton();
            this.rbARPreprintYes = new System.Windows.Forms.RadioButton();
            this.label135 = new System.Windows.Forms.Label();
            this.cboPostingMethodAR = new System.Windows.Forms.ComboBox();
            this.label121 = new System.Windows.Forms.Label();
            this.lblARAdjCode = new System.Windows.Forms.Label();
            this.butARAdjCode = new System.Windows.Forms.Button();
            this.umeARAdj = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label72 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.txt150Days = new System.Windows.Forms.TextBox();
            this.txt120Days = new System.Windows.Forms.TextBox();
            this.txt90Days = new System.Windows.Forms.TextBox();
            this.txt60Days = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.txt30Days = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lblARAdjSC = new System.Windows.Forms.Label();
            this.butARAdjSC = new System.Windows.Forms.Button();
            this.txtARAdjSC = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.butROpenBal = new System.Windows.Forms.Button();
            this.label65 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblRSource = new System.Windows.Forms.Label();
            this.butRSource = new System.Windows.Forms.Button();
            this.label66 = new System.Windows.Forms.Label();
            this.txtRSource = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbRAutoGLN = new System.Windows.Forms.RadioButton();
            this.rbRAutoGLY = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.lblCapAROPSource = new System.Windows.Forms.Label();
            this.txtROpenBal = new System.Windows.Forms.TextBox();
            this.lblROpenBal = new System.Windows.Forms.Label();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cboPostingMethodAP = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.lblAPAdjCode = new System.Windows.Forms.Label();
            this.butAPAdjCode = new System.Windows.Forms.Button();
            this.umeAPAdj = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label41 = new System.Windows.Forms.Label();
            this.lblAPAdjSC = new System.Windows.Forms.Label();
            this.butAPAdjSC = new System.Windows.Forms.Button();
            this.txtAPAdjSC = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label68 = new System.Windows.Forms.Label();
            this.butPOpenBal = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.lblPSource = new System.Windows.Forms.Label();
            this.butPSource = new System.Windows.Forms.Button();
            this.label73 = new System.Windows.Forms.Label();
            this.txtPSource = new System.Windows.Forms.TextBox();
            this.groupBox17 = new System.Windows.Forms.GroupBox();
            this.rbPAutoGLN = new System.Windows.Forms.RadioButton();
            this.rbPAutoGLY = new System.Windows.Forms.RadioButton();
            this.label74 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.txtPOpenBal = new System.Windows.Forms.TextBox();
            this.lblPOpenBal = new System.Windows.Forms.Label();
            this.gbxAP4 = new System.Windows.Forms.GroupBox();
            this.lblAPIRNSc = new System.Windows.Forms.Label();
            this.butIRNSource = new System.Windows.Forms.Button();
            this.label53 = new System.Windows.Forms.Label();
            this.chkPIrn = new System.Windows.Forms.CheckBox();
            this.gbxAP4a = new System.Windows.Forms.GroupBox();
            this.rbPIrnN = new System.Windows.Forms.RadioButton();
            this.rbPIrnY = new System.Windows.Forms.RadioButton();
            this.label52 = new System.Windows.Forms.Label();
            this.txtPIrnPrefix = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label62 = new System.Windows.Forms.Label();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblAMSc = new System.Windows.Forms.Label();
            this.butAMSc = new System.Windows.Forms.Button();
            this.label104 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.txtAMSc = new System.Windows.Forms.TextBox();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.label63 = new System.Windows.Forms.Label();
            this.gbxGL1 = new System.Windows.Forms.GroupBox();
            this.cboPostingMethodGL = new System.Windows.Forms.ComboBox();
            this.label127 = new System.Windows.Forms.Label();
            this.lblDepreciation = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.butDepreciation = new System.Windows.Forms.Button();
            this.umeDepreciation = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.label110 = new System.Windows.Forms.Label();
            this.butBankCharges = new System.Windows.Forms.Button();
            this.umeBankCharges = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.lblInterests = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.butIntersts = new System.Windows.Forms.Button();
            this.umeInterests = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.butUp = new System.Windows.Forms.Button();
            this.ugSetting = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.umeDividend = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.butDividend = new System.Windows.Forms.Button();
            this.lblDividend = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.umeRE = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.butRE = new System.Windows.Forms.Button();
            this.lblRE = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.umeIncSum = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.butIncSum = new System.Windows.Forms.Button();
            this.lblIncSum = new System.Windows.Forms.Label();
            this.label93 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.lblGLOpenSC = new System.Windows.Forms.Label();
            this.butGLOpenSC = new System.Windows.Forms.Button();
            this.txtGLOpenSC = new System.Windows.Forms.TextBox();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.lblGLSource = new System.Windows.Forms.Label();
            this.butGLSource = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.txtGLSource = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.rbGLAutoN = new System.Windows.Forms.RadioButton();
            this.rbGLAutoY = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGLFormat = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.gbxGL3 = new System.Windows.Forms.GroupBox();
            this.label112 = new System.Windows.Forms.Label();
            this.gbxGL2a = new System.Windows.Forms.GroupBox();
            this.rbGLSumN = new System.Windows.Forms.RadioButton();
            this.rbGLSumY = new System.Windows.Forms.RadioButton();
            this.label76 = new System.Windows.Forms.Label();
            this.butDown = new System.Windows.Forms.Button();
            this.lblBankCharges = new System.Windows.Forms.Label();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.groupBox25 = new System.Windows.Forms.GroupBox();
            this.lblAPPoSc = new System.Windows.Forms.Label();
            this.butAPPoSc = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.txtAPPoSc = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.lblPRsc = new System.Windows.Forms.Label();
            this.butPRsc = new System.Windows.Forms.Button();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.txtPRsc = new System.Windows.Forms.TextBox();
            this.gbxGeneral = new System.Windows.Forms.GroupBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.butRefresh = new System.Windows.Forms.Button();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uTabSetting = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.cbPrintAllGLCode = new System.Windows.Forms.CheckBox();
            this.ultraTabPageControl11.SuspendLayout();
            this.gbxCB2.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.ultraTabPageControl12.SuspendLayout();
            this.gbxCB3.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.ultraTabPageControl13.SuspendLayout();
            this.groupBox26.SuspendLayout();
            this.gbxGL4.SuspendLayout();
            this.groupBox21.SuspendLayout();
            this.ultraTabPageControl10.SuspendLayout();
            this.gbxGN1.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.groupBox24.SuspendLayout();
            this.groupBox20.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox14.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox12.SuspendLayout();
            this.groupBox23.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.gbxBL3.SuspendLayout();
            this.groupBox27.SuspendLayout();
            this.t.SuspendLayout();
            this.gbxBL3b.SuspendLayout();
            this.groupBox22.SuspendLayout();
            this.ultraTabPageControl3.SuspendLayout();
            this.gbxAR1.SuspendLayout();
            this.groupBox28.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.ultraTabPageControl4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox17.SuspendLayout();
            this.gbxAP4.SuspendLayout();
            this.gbxAP4a.SuspendLayout();
            this.ultraTabPageControl7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.ultraTabPageControl5.SuspendLayout();
            this.gbxGL1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugSetting)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.gbxGL3.SuspendLayout();
            this.gbxGL2a.SuspendLayout();
            this.ultraTabPageControl6.SuspendLayout();
            this.groupBox25.SuspendLayout();
            this.gbxGeneral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabSetting)).BeginInit();
            this.uTabSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl11
            // 
            this.ultraTabPageControl11.Controls.Add(this.gbxCB2);
            this.ultraTabPageControl11.Location = new System.Drawing.Point(2, 2);
            this.ultraTabPageControl11.Name = "ultraTabPageControl11";
            this.ultraTabPageControl11.Size = new System.Drawing.Size(633, 509);
            // 
            // gbxCB2
            // 
            this.gbxCB2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCB2.BackColor = System.Drawing.Color.AliceBlue;
            this.gbxCB2.Controls.Add(this.chkOR_MatchNoteDoc);
            this.gbxCB2.Controls.Add(this.chkOverpaid);
            this.gbxCB2.Controls.Add(this.groupBox9);
            this.gbxCB2.Controls.Add(this.groupBox8);
            this.gbxCB2.Controls.Add(this.label30);
            this.gbxCB2.Controls.Add(this.groupBox6);
            this.gbxCB2.Controls.Add(this.label108);
            this.gbxCB2.Location = new System.Drawing.Point(24, 8);
            this.gbxCB2.Name = "gbxCB2";
            this.gbxCB2.Size = new System.Drawing.Size(584, 489);
            this.gbxCB2.TabIndex = 29;
            this.gbxCB2.TabStop = false;
            // 
            // chkOR_MatchNoteDoc
            // 
            this.chkOR_MatchNoteDoc.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOR_MatchNoteDoc.Location = new System.Drawing.Point(52, 342);
            this.chkOR_MatchNoteDoc.Name = "chkOR_MatchNoteDoc";
            this.chkOR_MatchNoteDoc.Size = new System.Drawing.Size(222, 23);
            this.chkOR_MatchNoteDoc.TabIndex = 131;
            this.chkOR_MatchNoteDoc.Text = "Allow matching with Credit/Debit Note ?";
            // 
            // chkOverpaid
            // 
            this.chkOverpaid.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkOverpaid.Location = new System.Drawing.Point(46, 313);
            this.chkOverpaid.Name = "chkOverpaid";
            this.chkOverpaid.Size = new System.Drawing.Size(114, 23);
            this.chkOverpaid.TabIndex = 130;
            this.chkOverpaid.Text = "Allow overpaid ?";
            this.chkOverpaid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox9
            // 
            this.groupBox9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox9.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox9.Controls.Add(this.butRCBankAcct);
            this.groupBox9.Controls.Add(this.label27);
            this.groupBox9.Controls.Add(this.txtRCBankAcct);
            this.groupBox9.Controls.Add(this.umeBankChrg);
            this.groupBox9.Controls.Add(this.label39);
            this.groupBox9.Controls.Add(this.lblRCBank);
            this.groupBox9.Controls.Add(this.lblCapCBRecDefBank);
            this.groupBox9.Controls.Add(this.butRCBank);
            this.groupBox9.Controls.Add(this.butBankChrg);
            this.groupBox9.Controls.Add(this.lblBankChrg);
            this.groupBox9.Controls.Add(this.txtRCBank);
            this.groupBox9.Controls.Add(this.label2);
            this.groupBox9.Location = new System.Drawing.Point(32, 160);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(528, 106);
            this.groupBox9.TabIndex = 52;
            this.groupBox9.TabStop = false;
            // 
            // butRCBankAcct
            // 
            this.butRCBankAcct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCBankAcct.Location = new System.Drawing.Point(292, 56);
            this.butRCBankAcct.Name = "butRCBankAcct";
            this.butRCBankAcct.Size = new System.Drawing.Size(19, 19);
            this.butRCBankAcct.TabIndex = 66;
            this.butRCBankAcct.Click += new System.EventHandler(this.butRCBankAcct_Click);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(16, 56);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 16);
            this.label27.TabIndex = 63;
            this.label27.Text = "Account";
            this.label27.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRCBankAcct
            // 
            this.txtRCBankAcct.Location = new System.Drawing.Point(88, 56);
            this.txtRCBankAcct.MaxLength = 14;
            this.txtRCBankAcct.Name = "txtRCBankAcct";
            this.txtRCBankAcct.Size = new System.Drawing.Size(200, 20);
            this.txtRCBankAcct.TabIndex = 65;
            // 
            // umeBankChrg
            // 
            this.umeBankChrg.Location = new System.Drawing.Point(88, 80);
            this.umeBankChrg.Name = "umeBankChrg";
            this.umeBankChrg.Size = new System.Drawing.Size(80, 20);
            this.umeBankChrg.TabIndex = 61;
            this.umeBankChrg.TextChanged += new System.EventHandler(this.umeBankChrg_TextChanged);
            // 
            // label39
            // 
            this.label39.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label39.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label39.Location = new System.Drawing.Point(3, 8);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(517, 16);
            this.label39.TabIndex = 40;
            this.label39.Text = "Default Bank Info";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRCBank
            // 
            this.lblRCBank.Location = new System.Drawing.Point(200, 32);
            this.lblRCBank.Name = "lblRCBank";
            this.lblRCBank.Size = new System.Drawing.Size(272, 16);
            this.lblRCBank.TabIndex = 40;
            // 
            // lblCapCBRecDefBank
            // 
            this.lblCapCBRecDefBank.Location = new System.Drawing.Point(17, 33);
            this.lblCapCBRecDefBank.Name = "lblCapCBRecDefBank";
            this.lblCapCBRecDefBank.Size = new System.Drawing.Size(64, 16);
            this.lblCapCBRecDefBank.TabIndex = 26;
            this.lblCapCBRecDefBank.Text = "Bank";
            this.lblCapCBRecDefBank.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // butRCBank
            // 
            this.butRCBank.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCBank.Location = new System.Drawing.Point(169, 31);
            this.butRCBank.Name = "butRCBank";
            this.butRCBank.Size = new System.Drawing.Size(19, 19);
            this.butRCBank.TabIndex = 60;
            this.butRCBank.Click += new System.EventHandler(this.butRCBank_Click);
            // 
            // butBankChrg
            // 
            this.butBankChrg.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butBankChrg.Location = new System.Drawing.Point(169, 80);
            this.butBankChrg.Name = "butBankChrg";
            this.butBankChrg.Size = new System.Drawing.Size(19, 19);
            this.butBankChrg.TabIndex = 62;
            this.butBankChrg.Click += new System.EventHandler(this.butBankChrg_Click);
            // 
            // lblBankChrg
            // 
            this.lblBankChrg.Location = new System.Drawing.Point(200, 80);
            this.lblBankChrg.Name = "lblBankChrg";
            this.lblBankChrg.Size = new System.Drawing.Size(272, 16);
            this.lblBankChrg.TabIndex = 48;
            // 
            // txtRCBank
            // 
            this.txtRCBank.Location = new System.Drawing.Point(88, 32);
            this.txtRCBank.MaxLength = 6;
            this.txtRCBank.Name = "txtRCBank";
            this.txtRCBank.Size = new System.Drawing.Size(80, 20);
            this.txtRCBank.TabIndex = 59;
            this.txtRCBank.TextChanged += new System.EventHandler(this.txtRCBank_TextChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(1, 80);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 16);
            this.label2.TabIndex = 45;
            this.label2.Text = "Bank Charges";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.rbRCPatialN);
            this.groupBox8.Controls.Add(this.rbRCPatialY);
            this.groupBox8.Location = new System.Drawing.Point(168, 272);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(104, 32);
            this.groupBox8.TabIndex = 51;
            this.groupBox8.TabStop = false;
            // 
            // rbRCPatialN
            // 
            this.rbRCPatialN.Checked = true;
            this.rbRCPatialN.Location = new System.Drawing.Point(56, 11);
            this.rbRCPatialN.Name = "rbRCPatialN";
            this.rbRCPatialN.Size = new System.Drawing.Size(44, 16);
            this.rbRCPatialN.TabIndex = 64;
            this.rbRCPatialN.TabStop = true;
            this.rbRCPatialN.Text = "No";
            // 
            // rbRCPatialY
            // 
            this.rbRCPatialY.Location = new System.Drawing.Point(8, 11);
            this.rbRCPatialY.Name = "rbRCPatialY";
            this.rbRCPatialY.Size = new System.Drawing.Size(48, 16);
            this.rbRCPatialY.TabIndex = 63;
            this.rbRCPatialY.Text = "Yes";
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(40, 280);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(120, 16);
            this.label30.TabIndex = 50;
            this.label30.Text = "Allow Partial Payment";
            this.label30.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox6.Controls.Add(this.lblRCPSource);
            this.groupBox6.Controls.Add(this.butRCPSource);
            this.groupBox6.Controls.Add(this.label85);
            this.groupBox6.Controls.Add(this.txtRCPSource);
            this.groupBox6.Controls.Add(this.lblRCMSource);
            this.groupBox6.Controls.Add(this.butRCMSource);
            this.groupBox6.Controls.Add(this.label22);
            this.groupBox6.Controls.Add(this.txtRCMSource);
            this.groupBox6.Controls.Add(this.lblRCOSource);
            this.groupBox6.Controls.Add(this.butRCOSource);
            this.groupBox6.Controls.Add(this.label18);
            this.groupBox6.Controls.Add(this.txtRCOSource);
            this.groupBox6.Controls.Add(this.lblRCSource);
            this.groupBox6.Controls.Add(this.butRCSource);
            this.groupBox6.Controls.Add(this.lblCapCBRecDefSource);
            this.groupBox6.Controls.Add(this.txtRCSource);
            this.groupBox6.Controls.Add(this.label16);
            this.groupBox6.Location = new System.Drawing.Point(32, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(528, 128);
            this.groupBox6.TabIndex = 49;
            this.groupBox6.TabStop = false;
            // 
            // lblRCPSource
            // 
            this.lblRCPSource.Location = new System.Drawing.Point(136, 104);
            this.lblRCPSource.Name = "lblRCPSource";
            this.lblRCPSource.Size = new System.Drawing.Size(336, 16);
            this.lblRCPSource.TabIndex = 60;
            // 
            // butRCPSource
            // 
            this.butRCPSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCPSource.Location = new System.Drawing.Point(104, 102);
            this.butRCPSource.Name = "butRCPSource";
            this.butRCPSource.Size = new System.Drawing.Size(19, 19);
            this.butRCPSource.TabIndex = 62;
            this.butRCPSource.Click += new System.EventHandler(this.butRCPSource_Click);
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(8, 102);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(40, 16);
            this.label85.TabIndex = 59;
            this.label85.Text = "Payroll";
            this.label85.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRCPSource
            // 
            this.txtRCPSource.Location = new System.Drawing.Point(54, 100);
            this.txtRCPSource.MaxLength = 3;
            this.txtRCPSource.Name = "txtRCPSource";
            this.txtRCPSource.Size = new System.Drawing.Size(48, 20);
            this.txtRCPSource.TabIndex = 61;
            this.txtRCPSource.TextChanged += new System.EventHandler(this.txtRCPSource_TextChanged);
            // 
            // lblRCMSource
            // 
            this.lblRCMSource.Location = new System.Drawing.Point(136, 78);
            this.lblRCMSource.Name = "lblRCMSource";
            this.lblRCMSource.Size = new System.Drawing.Size(336, 16);
            this.lblRCMSource.TabIndex = 48;
            // 
            // butRCMSource
            // 
            this.butRCMSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCMSource.Location = new System.Drawing.Point(104, 76);
            this.butRCMSource.Name = "butRCMSource";
            this.butRCMSource.Size = new System.Drawing.Size(19, 19);
            this.butRCMSource.TabIndex = 58;
            this.butRCMSource.Click += new System.EventHandler(this.butRCMSource_Click);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(8, 78);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 16);
            this.label22.TabIndex = 45;
            this.label22.Text = "Misc";
            this.label22.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRCMSource
            // 
            this.txtRCMSource.Location = new System.Drawing.Point(54, 76);
            this.txtRCMSource.MaxLength = 3;
            this.txtRCMSource.Name = "txtRCMSource";
            this.txtRCMSource.Size = new System.Drawing.Size(48, 20);
            this.txtRCMSource.TabIndex = 57;
            this.txtRCMSource.TextChanged += new System.EventHandler(this.txtRCMSource_TextChanged);
            // 
            // lblRCOSource
            // 
            this.lblRCOSource.Location = new System.Drawing.Point(136, 56);
            this.lblRCOSource.Name = "lblRCOSource";
            this.lblRCOSource.Size = new System.Drawing.Size(336, 16);
            this.lblRCOSource.TabIndex = 44;
            // 
            // butRCOSource
            // 
            this.butRCOSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCOSource.Location = new System.Drawing.Point(104, 52);
            this.butRCOSource.Name = "butRCOSource";
            this.butRCOSource.Size = new System.Drawing.Size(19, 19);
            this.butRCOSource.TabIndex = 56;
            this.butRCOSource.Click += new System.EventHandler(this.butRCOSource_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 54);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(40, 16);
            this.label18.TabIndex = 41;
            this.label18.Text = "Open";
            this.label18.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRCOSource
            // 
            this.txtRCOSource.Location = new System.Drawing.Point(54, 51);
            this.txtRCOSource.MaxLength = 3;
            this.txtRCOSource.Name = "txtRCOSource";
            this.txtRCOSource.Size = new System.Drawing.Size(48, 20);
            this.txtRCOSource.TabIndex = 55;
            this.txtRCOSource.TextChanged += new System.EventHandler(this.txtRCOSource_TextChanged);
            // 
            // lblRCSource
            // 
            this.lblRCSource.Location = new System.Drawing.Point(136, 32);
            this.lblRCSource.Name = "lblRCSource";
            this.lblRCSource.Size = new System.Drawing.Size(336, 16);
            this.lblRCSource.TabIndex = 38;
            // 
            // butRCSource
            // 
            this.butRCSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butRCSource.Location = new System.Drawing.Point(104, 28);
            this.butRCSource.Name = "butRCSource";
            this.butRCSource.Size = new System.Drawing.Size(19, 19);
            this.butRCSource.TabIndex = 54;
            this.butRCSource.Click += new System.EventHandler(this.butRCSource_Click);
            // 
            // lblCapCBRecDefSource
            // 
            this.lblCapCBRecDefSource.Location = new System.Drawing.Point(8, 32);
            this.lblCapCBRecDefSource.Name = "lblCapCBRecDefSource";
            this.lblCapCBRecDefSource.Size = new System.Drawing.Size(40, 16);
            this.lblCapCBRecDefSource.TabIndex = 24;
            this.lblCapCBRecDefSource.Text = "Invoice";
            this.lblCapCBRecDefSource.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtRCSource
            // 
            this.txtRCSource.Location = new System.Drawing.Point(54, 28);
            this.txtRCSource.MaxLength = 3;
            this.txtRCSource.Name = "txtRCSource";
            this.txtRCSource.Size = new System.Drawing.Size(48, 20);
            this.txtRCSource.TabIndex = 53;
            this.txtRCSource.TextChanged += new System.EventHandler(this.txtRCSource_TextChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.Location = new System.Drawing.Point(3, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(517, 16);
            this.label16.TabIndex = 40;
            this.label16.Text = "Default Source";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label108
            // 
            this.label108.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label108.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label108.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label108.Location = new System.Drawing.Point(3, 8);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(578, 17);
            this.label108.TabIndex = 44;
            this.label108.Text = "Official Receipt Entries Setting";
            this.label108.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraTabPageControl12
            // 
            this.ultraTabPageControl12.Controls.Add(this.gbxCB3);
            this.ultraTabPageControl12.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl12.Name = "ultraTabPageControl12";
            this.ultraTabPageControl12.Size = new System.Drawing.Size(633, 509);
            // 
            // gbxCB3
            // 
            this.gbxCB3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCB3.BackColor = System.Drawing.Color.AliceBlue;
            this.gbxCB3.Controls.Add(this.groupBox11);
            this.gbxCB3.Controls.Add(this.groupBox10);
            this.gbxCB3.Controls.Add(this.label109);
            this.gbxCB3.Location = new System.Drawing.Point(24, 8);
            this.gbxCB3.Name = "gbxCB3";
            this.gbxCB3.Size = new System.Drawing.Size(584, 457);
            this.gbxCB3.TabIndex = 30;
            this.gbxCB3.TabStop = false;
            // 
            // groupBox11
            // 
            this.groupBox11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox11.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox11.Controls.Add(this.butPVBankAcct);
            this.groupBox11.Controls.Add(this.label1);
            this.groupBox11.Controls.Add(this.txtPVBankAcct);
            this.groupBox11.Controls.Add(this.label43);
            this.groupBox11.Controls.Add(this.lblPVBank);
            this.groupBox11.Controls.Add(this.label47);
            this.groupBox11.Controls.Add(this.butPVBank);
            this.groupBox11.Controls.Add(this.txtPVBank);
            this.groupBox11.Location = new System.Drawing.Point(24, 168);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(528, 88);
            this.groupBox11.TabIndex = 53;
            this.groupBox11.TabStop = false;
            // 
            // butPVBankAcct
            // 
            this.butPVBankAcct.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVBankAcct.Location = new System.Drawing.Point(291, 56);
            this.butPVBankAcct.Name = "butPVBankAcct";
            this.butPVBankAcct.Size = new System.Drawing.Size(19, 19);
            this.butPVBankAcct.TabIndex = 75;
            this.butPVBankAcct.Click += new System.EventHandler(this.butPVBankAcct_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 73;
            this.label1.Text = "Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPVBankAcct
            // 
            this.txtPVBankAcct.Location = new System.Drawing.Point(88, 56);
            this.txtPVBankAcct.MaxLength = 14;
            this.txtPVBankAcct.Name = "txtPVBankAcct";
            this.txtPVBankAcct.Size = new System.Drawing.Size(200, 20);
            this.txtPVBankAcct.TabIndex = 74;
            // 
            // label43
            // 
            this.label43.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label43.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label43.Location = new System.Drawing.Point(3, 8);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(517, 16);
            this.label43.TabIndex = 40;
            this.label43.Text = "Default Bank Info";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPVBank
            // 
            this.lblPVBank.Location = new System.Drawing.Point(200, 33);
            this.lblPVBank.Name = "lblPVBank";
            this.lblPVBank.Size = new System.Drawing.Size(272, 16);
            this.lblPVBank.TabIndex = 40;
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(17, 33);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(64, 16);
            this.label47.TabIndex = 26;
            this.label47.Text = "Bank";
            this.label47.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // butPVBank
            // 
            this.butPVBank.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVBank.Location = new System.Drawing.Point(169, 31);
            this.butPVBank.Name = "butPVBank";
            this.butPVBank.Size = new System.Drawing.Size(19, 19);
            this.butPVBank.TabIndex = 72;
            this.butPVBank.Click += new System.EventHandler(this.butPVBank_Click);
            // 
            // txtPVBank
            // 
            this.txtPVBank.Location = new System.Drawing.Point(88, 32);
            this.txtPVBank.MaxLength = 6;
            this.txtPVBank.Name = "txtPVBank";
            this.txtPVBank.Size = new System.Drawing.Size(80, 20);
            this.txtPVBank.TabIndex = 71;
            this.txtPVBank.TextChanged += new System.EventHandler(this.txtPVBank_TextChanged);
            // 
            // groupBox10
            // 
            this.groupBox10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox10.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox10.Controls.Add(this.lblPVPSource);
            this.groupBox10.Controls.Add(this.butPVPSource);
            this.groupBox10.Controls.Add(this.label84);
            this.groupBox10.Controls.Add(this.txtPVPSource);
            this.groupBox10.Controls.Add(this.lblPVMSource);
            this.groupBox10.Controls.Add(this.butPVMSource);
            this.groupBox10.Controls.Add(this.label34);
            this.groupBox10.Controls.Add(this.txtPVMSource);
            this.groupBox10.Controls.Add(this.lblPVOSource);
            this.groupBox10.Controls.Add(this.butPVOSource);
            this.groupBox10.Controls.Add(this.label38);
            this.groupBox10.Controls.Add(this.txtPVOSource);
            this.groupBox10.Controls.Add(this.label40);
            this.groupBox10.Controls.Add(this.lblPVSource);
            this.groupBox10.Controls.Add(this.butPVSource);
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.txtPVSource);
            this.groupBox10.Location = new System.Drawing.Point(24, 40);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(528, 128);
            this.groupBox10.TabIndex = 50;
            this.groupBox10.TabStop = false;
            // 
            // lblPVPSource
            // 
            this.lblPVPSource.Location = new System.Drawing.Point(136, 104);
            this.lblPVPSource.Name = "lblPVPSource";
            this.lblPVPSource.Size = new System.Drawing.Size(336, 16);
            this.lblPVPSource.TabIndex = 72;
            // 
            // butPVPSource
            // 
            this.butPVPSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVPSource.Location = new System.Drawing.Point(104, 104);
            this.butPVPSource.Name = "butPVPSource";
            this.butPVPSource.Size = new System.Drawing.Size(19, 19);
            this.butPVPSource.TabIndex = 74;
            this.butPVPSource.Click += new System.EventHandler(this.butPVPSource_Click);
            // 
            // label84
            // 
            this.label84.Location = new System.Drawing.Point(8, 104);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(40, 16);
            this.label84.TabIndex = 71;
            this.label84.Text = "Payroll";
            this.label84.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPVPSource
            // 
            this.txtPVPSource.Location = new System.Drawing.Point(54, 104);
            this.txtPVPSource.MaxLength = 3;
            this.txtPVPSource.Name = "txtPVPSource";
            this.txtPVPSource.Size = new System.Drawing.Size(48, 20);
            this.txtPVPSource.TabIndex = 73;
            this.txtPVPSource.TextChanged += new System.EventHandler(this.txtPVPSource_TextChanged);
            // 
            // lblPVMSource
            // 
            this.lblPVMSource.Location = new System.Drawing.Point(136, 77);
            this.lblPVMSource.Name = "lblPVMSource";
            this.lblPVMSource.Size = new System.Drawing.Size(336, 16);
            this.lblPVMSource.TabIndex = 48;
            // 
            // butPVMSource
            // 
            this.butPVMSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVMSource.Location = new System.Drawing.Point(104, 77);
            this.butPVMSource.Name = "butPVMSource";
            this.butPVMSource.Size = new System.Drawing.Size(19, 19);
            this.butPVMSource.TabIndex = 70;
            this.butPVMSource.Click += new System.EventHandler(this.butPVMSource_Click);
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(8, 78);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(40, 16);
            this.label34.TabIndex = 45;
            this.label34.Text = "Misc";
            this.label34.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPVMSource
            // 
            this.txtPVMSource.Location = new System.Drawing.Point(54, 77);
            this.txtPVMSource.MaxLength = 3;
            this.txtPVMSource.Name = "txtPVMSource";
            this.txtPVMSource.Size = new System.Drawing.Size(48, 20);
            this.txtPVMSource.TabIndex = 69;
            this.txtPVMSource.TextChanged += new System.EventHandler(this.txtPVMSource_TextChanged);
            // 
            // lblPVOSource
            // 
            this.lblPVOSource.Location = new System.Drawing.Point(136, 54);
            this.lblPVOSource.Name = "lblPVOSource";
            this.lblPVOSource.Size = new System.Drawing.Size(336, 16);
            this.lblPVOSource.TabIndex = 44;
            // 
            // butPVOSource
            // 
            this.butPVOSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVOSource.Location = new System.Drawing.Point(104, 53);
            this.butPVOSource.Name = "butPVOSource";
            this.butPVOSource.Size = new System.Drawing.Size(19, 19);
            this.butPVOSource.TabIndex = 68;
            this.butPVOSource.Click += new System.EventHandler(this.butPVOSource_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(8, 53);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(40, 16);
            this.label38.TabIndex = 41;
            this.label38.Text = "Open";
            this.label38.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPVOSource
            // 
            this.txtPVOSource.Location = new System.Drawing.Point(54, 52);
            this.txtPVOSource.MaxLength = 3;
            this.txtPVOSource.Name = "txtPVOSource";
            this.txtPVOSource.Size = new System.Drawing.Size(48, 20);
            this.txtPVOSource.TabIndex = 67;
            this.txtPVOSource.TextChanged += new System.EventHandler(this.txtPVOSource_TextChanged);
            // 
            // label40
            // 
            this.label40.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label40.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label40.Location = new System.Drawing.Point(3, 8);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(517, 16);
            this.label40.TabIndex = 40;
            this.label40.Text = "Default Source";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPVSource
            // 
            this.lblPVSource.Location = new System.Drawing.Point(136, 31);
            this.lblPVSource.Name = "lblPVSource";
            this.lblPVSource.Size = new System.Drawing.Size(336, 16);
            this.lblPVSource.TabIndex = 38;
            // 
            // butPVSource
            // 
            this.butPVSource.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butPVSource.Location = new System.Drawing.Point(104, 28);
            this.butPVSource.Name = "butPVSource";
            this.butPVSource.Size = new System.Drawing.Size(19, 19);
            this.butPVSource.TabIndex = 66;
            this.butPVSource.Click += new System.EventHandler(this.butPVSource_Click);
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 31);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(40, 16);
            this.label42.TabIndex = 24;
            this.label42.Text = "Invoice";
            this.label42.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txtPVSource
            // 
            this.txtPVSource.Location = new System.Drawing.Point(54, 28);
            this.txtPVSource.MaxLength = 3;
            this.txtPVSource.Name = "txtPVSource";
            this.txtPVSource.Size = new System.Drawing.Size(48, 20);
            this.txtPVSource.TabIndex = 65;
            this.txtPVSource.TextChanged += new System.EventHandler(this.txtPVSource_TextChanged);
            // 
            // label109
            // 
            this.label109.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label109.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label109.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label109.Location = new System.Drawing.Point(3, 8);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(573, 24);
            this.label109.TabIndex = 45;
            this.label109.Text = "Supplier Payment Voucher Setting";
            this.label109.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ultraTabPageControl13
            // 
            this.ultraTabPageControl13.Controls.Add(this.groupBox26);
            this.ultraTabPageControl13.Controls.Add(this.gbxGL4);
            this.ultraTabPageControl13.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl13.Name = "ultraTabPageControl13";
            this.ultraTabPageControl13.Size = new System.Drawing.Size(633, 509);
            // 
            // groupBox26
            // 
            this.groupBox26.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox26.BackColor = System.Drawing.Color.AliceBlue;
            this.groupBox26.Controls.Add(this.umeContra);
            this.groupBox26.Controls.Add(this.label129);
            this.groupBox26.Controls.Add(this.lblCBContraSource);
            this.groupBox26.Controls.Add(this.label131);
            this.groupBox26.Controls.Add(this.butCntSource);
            this.groupBox26.Controls.Add(this.butContraGL);
            this.groupBox26.Controls.Add(this.lblContraGLCode);
            this.groupBox26.Controls.Add(this.txtCntSource);
            this.groupBox26.Controls.Add(this.label133);
            this.groupBox26.Location = new System.Drawing.Point(16, 310);
            this.groupBox26.Name = "groupBox26";
            this.groupBox26.Size = new System.Drawing.Size(600, 106);
            this.groupBox26.TabIndex = 53;
            this.groupBox26.TabStop = false;
            // 
            // umeContra
            // 
            this.umeContra.Location = new System.Drawing.Point(158, 59);
            this.umeContra.Name = "umeContra";
            this.umeContra.Size = new System.Drawing.Size(80, 20);
            this.umeContra.TabIndex = 61;
            this.umeContra.TextChanged += new System.EventHandler(this.umeContra_TextChanged);
            // 
            // label129
            // 
            this.label129.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label129.BackColor = System.Drawing.Color.LightSteelBlue;
            this.label129.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label129.Location = new System.Drawing.Point(3, 8);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(589, 16);
            this.label129.TabIndex = 40;
            this.label129.Text = "CB Contra Setting";
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}
