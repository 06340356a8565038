/*
 * Defines the settings form as a Windows Forms Form: private fields hold its controls, two data
 * objects are created empty when the form is built, and two methods handle setup and cleanup. The
 * controls include buttons, labels, text boxes, radio-button pairs, check boxes, combo boxes,
 * Infragistics tab pages, masked edits and a grid. The constructor calls InitializeComponent and
 * does nothing else. Dispose releases the components container, if one is set, and then always
 * passes control to the base Form so it can clean up too.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid; // UltraGrid
using Infragistics.Win;

namespace ra.ce.fin.finMaster {
    public partial class frmSetting : System.Windows.Forms.Form {
        private System.Windows.Forms.Button butSave;
        private System.Windows.Forms.Button butExit;
        /// <summary>
        /// Created by its field initializer, so it is a non-null, empty DataSet before the
        /// constructor body runs. Code on this form can add tables to it without checking for null
        /// first.
        /// </summary>
        private System.Data.DataSet ds = new System.Data.DataSet();
        private System.Windows.Forms.GroupBox gbxGeneral;
        /// <summary>
        /// An UltraTabSharedControlsPage holds controls that show on every tab of its
        /// UltraTabControl. The form declares two such pages and two UltraTabControl fields.
        /// </summary>
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        /// <summary>
        /// A second empty data object, created by its own initializer like ds. The code shown never
        /// adds this DataTable to ds, so it stays a standalone table that ds does not track.
        /// </summary>
        private System.Data.DataTable OpType = new System.Data.DataTable();
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.GroupBox gbxBL3;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.GroupBox t;
        private System.Windows.Forms.GroupBox gbxBL3b;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lblCapBLTax;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.GroupBox gbxAR1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblCapAROPSource;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.GroupBox gbxAP4;
        private System.Windows.Forms.GroupBox gbxAP4a;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label105;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.GroupBox gbxGL1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox gbxGL3;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.GroupBox gbxGL2a;
        private System.Windows.Forms.Label label76;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private System.Windows.Forms.GroupBox gbxCB2;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lblCapCBRecDefBank;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblCapCBRecDefSource;
        private System.Windows.Forms.Label label108;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl12;
        private System.Windows.Forms.GroupBox gbxCB3;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label109;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl13;
        private System.Windows.Forms.GroupBox gbxGL4;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label lblCapGLGainLoss;
        private System.Windows.Forms.Label lblCapGLTsfrAccSource;
        private System.Windows.Forms.Label lblCapGLTsfrAccCode;
        private System.Windows.Forms.Label lblCapGLPettyCash;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl10;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox gbxGN1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblCapGNDefCurr;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabSetting;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.GroupBox groupBox12;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Button butRefresh;

        /// <summary>
        /// Starts as null, and Dispose checks for null before using it. Leaving it unassigned is
        /// therefore harmless at cleanup time.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.TextBox txtGDefaultCurr;
        /// <summary>
        /// Yes/no settings are stored as N/Y pairs of RadioButtons, not as single CheckBoxes. A
        /// WinForms RadioButton unchecks only its siblings in the same parent control, so each pair
        /// must share one container for checking one button to clear the other. Until one is
        /// checked, both can read as unchecked.
        /// </summary>
        private System.Windows.Forms.RadioButton rbGSingleCurrN;
        private System.Windows.Forms.RadioButton rbGSingleCurrY;
        private System.Windows.Forms.Button butGDefaultCurr;
        private System.Windows.Forms.Button butGDraftSource;
        private System.Windows.Forms.Label lblGDraftSource;
        private System.Windows.Forms.TextBox txtGDraftSource;
        private System.Windows.Forms.RadioButton rbGJobRelatedN;
        private System.Windows.Forms.RadioButton rbGJobRelatedY;
        private System.Windows.Forms.RadioButton rbGSubJobN;
        private System.Windows.Forms.RadioButton rbGSubJobY;
        private System.Windows.Forms.TextBox txtGDateFormat;
        private System.Windows.Forms.TextBox txtGRateFormat;
        private System.Windows.Forms.TextBox txtGAmtFormat;
        private System.Windows.Forms.Label lblBSource;
        private System.Windows.Forms.Button butBSalesTax;
        private System.Windows.Forms.Button butBSource;
        private System.Windows.Forms.RadioButton rbBShowQtyN;
        private System.Windows.Forms.RadioButton rbBShowQtyY;
        private System.Windows.Forms.RadioButton rbBShowTaxN;
        private System.Windows.Forms.RadioButton rbBShowTaxY;
        private System.Windows.Forms.TextBox txtSalesTax;
        private System.Windows.Forms.Label lblBSalesTax;
        private System.Windows.Forms.TextBox txtBSource;
        private System.Windows.Forms.Button butROpenBal;
        private System.Windows.Forms.Label lblRSource;
        private System.Windows.Forms.Button butRSource;
        private System.Windows.Forms.TextBox txtRSource;
        private System.Windows.Forms.RadioButton rbRAutoGLN;
        private System.Windows.Forms.RadioButton rbRAutoGLY;
        private System.Windows.Forms.TextBox txtROpenBal;
        private System.Windows.Forms.Label lblPSource;
        private System.Windows.Forms.Button butPSource;
        private System.Windows.Forms.TextBox txtPSource;
        private System.Windows.Forms.CheckBox chkPIrn;
        private System.Windows.Forms.RadioButton rbPIrnN;
        private System.Windows.Forms.RadioButton rbPIrnY;
        private System.Windows.Forms.TextBox txtPIrnPrefix;
        private System.Windows.Forms.Button butPOpenBal;
        private System.Windows.Forms.RadioButton rbPAutoGLN;
        private System.Windows.Forms.RadioButton rbPAutoGLY;
        private System.Windows.Forms.TextBox txtPOpenBal;
        private System.Windows.Forms.Label lblPOpenBal;
        /// <summary>
        /// UltraMaskedEdit only accepts input that fits its edit mask. Whatever this field holds is
        /// therefore shaped by that mask, not free text.
        /// </summary>
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeBankChrg;
        private System.Windows.Forms.Label lblRCBank;
        private System.Windows.Forms.Button butRCBank;
        private System.Windows.Forms.Button butBankChrg;
        private System.Windows.Forms.Label lblBankChrg;
        private System.Windows.Forms.TextBox txtRCBank;
        private System.Windows.Forms.RadioButton rbRCPatialN;
        private System.Windows.Forms.RadioButton rbRCPatialY;
        private System.Windows.Forms.Label lblRCMSource;
        private System.Windows.Forms.Button butRCMSource;
        private System.Windows.Forms.TextBox txtRCMSource;
        private System.Windows.Forms.Label lblRCOSource;
        private System.Windows.Forms.Button butRCOSource;
        private System.Windows.Forms.TextBox txtRCOSource;
        private System.Windows.Forms.Label lblRCSource;
        private System.Windows.Forms.Button butRCSource;
        private System.Windows.Forms.TextBox txtRCSource;
        private System.Windows.Forms.Label lblGLSource;
        private System.Windows.Forms.Button butGLSource;
        private System.Windows.Forms.TextBox txtGLSource;
        private System.Windows.Forms.RadioButton rbGLAutoN;
        private System.Windows.Forms.RadioButton rbGLAutoY;
        private System.Windows.Forms.TextBox txtGLFormat;
        private System.Windows.Forms.RadioButton rbGLSumN;
        private System.Windows.Forms.RadioButton rbGLSumY;
        private System.Windows.Forms.TextBox txtPVOSource;
        private System.Windows.Forms.Label lblPVSource;
        private System.Windows.Forms.Button butPVSource;
        private System.Windows.Forms.TextBox txtPVSource;
        private System.Windows.Forms.Label lblPVBank;
        private System.Windows.Forms.Button butPVBank;
        private System.Windows.Forms.TextBox txtPVBank;
        private System.Windows.Forms.Label lblPVMSource;
        private System.Windows.Forms.Button butPVMSource;
        private System.Windows.Forms.TextBox txtPVMSource;
        private System.Windows.Forms.Label lblPVOSource;
        private System.Windows.Forms.Button butPVOSource;
        private System.Windows.Forms.Label lblGainLoss;
        private System.Windows.Forms.Button butGainLoss;
        private System.Windows.Forms.Label lblTsfrAccSource;
        private System.Windows.Forms.Label lblTfrAcc;
        private System.Windows.Forms.Label lblPettyCash;
        private System.Windows.Forms.Button butTsfrAccSource;
        private System.Windows.Forms.Button butTfrAcc;
        private System.Windows.Forms.Button butPettyCash;
        private System.Windows.Forms.TextBox txtTsfrAccSource;
        private System.Windows.Forms.Label lblROpenBal;
        private System.Windows.Forms.Label label14;
        /// <summary>
        /// Declared with trailing whitespace but otherwise the same as the other GroupBox fields.
        /// It is one more container for grouping or separating radio buttons.
        /// </summary>
        private System.Windows.Forms.GroupBox groupBox18;  
        private System.Windows.Forms.RadioButton rbPayRollN;
        private System.Windows.Forms.RadioButton rbPayRollY;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtARAdjSC;
        private System.Windows.Forms.Label lblARAdjSC;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button butARAdjSC;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox txtAPAdjSC;
        private System.Windows.Forms.Button butAPAdjSC;
        private System.Windows.Forms.Label lblAPAdjSC;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox txt30Days;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txt60Days;
        private System.Windows.Forms.TextBox txt90Days;
        private System.Windows.Forms.TextBox txt120Days;
        private System.Windows.Forms.TextBox txt150Days;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeARAdj;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeGainLoss;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePetty;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeTfrAcct;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.TextBox txtGLOpenSC;
        private System.Windows.Forms.Button butGLOpenSC;
        private System.Windows.Forms.Label lblGLOpenSC;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeAPAdj;
        private System.Windows.Forms.Button butARAdjCode;
        private System.Windows.Forms.Label lblARAdjCode;
        private System.Windows.Forms.Button butAPAdjCode;
        private System.Windows.Forms.Label lblAPAdjCode;
        private System.Windows.Forms.Label lblSDate;
        private System.Windows.Forms.Label lblSRate;
        private System.Windows.Forms.Label lblSAmt;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.TextBox txtSFax;
        private System.Windows.Forms.TextBox txtSTel;
        private System.Windows.Forms.Label lblSFax;
        private System.Windows.Forms.Label lblSTel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtRCBankAcct;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label81;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeFDInterest;
        private System.Windows.Forms.Label lblFD;
        private System.Windows.Forms.Button butFD;
        private System.Windows.Forms.Button butRCBankAcct;
        private System.Windows.Forms.Button butPVBankAcct;
        private System.Windows.Forms.TextBox txtPVBankAcct;
        private System.Windows.Forms.Label lblCashBank;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Button butCashBank;
        private System.Windows.Forms.TextBox txtCashBank;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.TextBox txtCashBankAcct;
        private System.Windows.Forms.Label lblPVPSource;
        private System.Windows.Forms.Button butPVPSource;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.TextBox txtPVPSource;
        private System.Windows.Forms.Label lblRCPSource;
        private System.Windows.Forms.Button butRCPSource;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.TextBox txtRCPSource;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label lblImpSource;
        private System.Windows.Forms.Button butImpSource;
        private System.Windows.Forms.TextBox txtImpSource;
        private System.Windows.Forms.Label lblExpSource;
        private System.Windows.Forms.Button butExpSource;
        private System.Windows.Forms.TextBox txtExpSource;
        private System.Windows.Forms.Label lblMssvSource;
        private System.Windows.Forms.Button butMsSource;
        private System.Windows.Forms.TextBox txtMsSource;
        private System.Windows.Forms.Label lblMmrSource;
        private System.Windows.Forms.Button butMmrSource;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.TextBox txtCNSource;
        private System.Windows.Forms.Label lblRefSC;
        private System.Windows.Forms.Button butRefSC;
        private System.Windows.Forms.TextBox txtRefSC;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label89;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.TextBox txtAMSc;
        private System.Windows.Forms.Button butAMSc;
        private System.Windows.Forms.Label lblAMSc;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label104;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeIncSum;
        private System.Windows.Forms.Button butIncSum;
        private System.Windows.Forms.Label lblIncSum;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeRE;
        private System.Windows.Forms.Button butRE;
        private System.Windows.Forms.Label lblRE;
        private System.Windows.Forms.Label label95;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeDividend;
        private System.Windows.Forms.Button butDividend;
        private System.Windows.Forms.Label lblDividend;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.GroupBox groupBox20;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.TextBox txtGRemark;
        private System.Windows.Forms.RadioButton rbGRemarkNo;
        private System.Windows.Forms.RadioButton rbGRemarkYes;
        /// <summary>
        /// The only grid on the form. It is an Infragistics UltraGrid, so its rows are reached
        /// through its Rows collection and its columns through its bands, not through a
        /// DataGridView-style API.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid ugSetting;
        private System.Windows.Forms.Button butUp;
        private System.Windows.Forms.Button butDown;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.GroupBox groupBox22;
        private System.Windows.Forms.RadioButton rbBLAutoN;
        private System.Windows.Forms.RadioButton rbBLAutoY;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.GroupBox groupBox21;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.GroupBox groupBox23;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.RadioButton rbChkPrnN;
        private System.Windows.Forms.RadioButton rbChkPrnY;
        private System.Windows.Forms.RadioButton rbCBAutoN;
        private System.Windows.Forms.RadioButton rbCBAutoY;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeInterests;
        private System.Windows.Forms.Button butIntersts;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label lblInterests;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeBankCharges;
        private System.Windows.Forms.Button butBankCharges;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label lblBankCharges;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeDepreciation;
        private System.Windows.Forms.Button butDepreciation;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Label lblDepreciation;
        private System.Windows.Forms.GroupBox groupBox24;
        private System.Windows.Forms.RadioButton rbGPreprintNo;
        private System.Windows.Forms.RadioButton rbGPreprintYes;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Button butIRNSource;
        private System.Windows.Forms.Label lblAPIRNSc;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.GroupBox groupBox25;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Label lblPRsc;
        private System.Windows.Forms.Button butPRsc;
        private System.Windows.Forms.TextBox txtPRsc;
        private System.Windows.Forms.Label lblAPPoSc;
        private System.Windows.Forms.Button butAPPoSc;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox txtAPPoSc;
        private System.Windows.Forms.Label label51;
        /// <summary>
        /// A plain WinForms ComboBox. Its selected value is null or -1 (SelectedItem /
        /// SelectedIndex) until the user or code picks an item, so any code that reads it must
        /// handle the case where nothing is selected.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbOpLink;
        private System.Windows.Forms.Label lblOtwSource;
        private System.Windows.Forms.Button butOtwSource;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox txtOtwSource;
        private System.Windows.Forms.Label lblInwSource;
        private System.Windows.Forms.Button butInwSource;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.TextBox txtInwSource;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Button butBmtStorage;
        private System.Windows.Forms.Button butBloloSales;
        private System.Windows.Forms.TextBox txtMtstorage;
        private System.Windows.Forms.TextBox txtLoloSalecode;
        private System.Windows.Forms.Label lblMtStorage;
        private System.Windows.Forms.Label lblLoloSaleCode;
        private System.Windows.Forms.Label label118;
        /// <summary>
        /// Each posting-method ComboBox has the same no-selection state as cmbOpLink. Code reading
        /// several of them must check each one separately.
        /// </summary>
        private System.Windows.Forms.ComboBox cboPostingMethodBL;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox cboPostingMethodAR;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox cboPostingMethodAP;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox cboPostingMethodCB;
        private System.Windows.Forms.ComboBox cboPostingMethodGL;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.GroupBox groupBox26;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeContra;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.Label lblCBContraSource;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Button butCntSource;
        private System.Windows.Forms.Button butContraGL;
        private System.Windows.Forms.Label lblContraGLCode;
        private System.Windows.Forms.TextBox txtCntSource;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox txtUnitPriceFormat;
        private System.Windows.Forms.Label lblUnitPriceAmt;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox txtQtyFormat;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.GroupBox groupBox27;
        private System.Windows.Forms.RadioButton rbBLPreprintNo;
        private System.Windows.Forms.RadioButton rbBLPreprintYes;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.GroupBox groupBox28;
        private System.Windows.Forms.RadioButton rbARPreprintNo;
        private System.Windows.Forms.RadioButton rbARPreprintYes;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.CheckBox chkOverpaid;
        private System.Windows.Forms.CheckBox chkARTightDoc;
        private System.Windows.Forms.CheckBox chkOR_MatchNoteDoc;
        private System.Windows.Forms.CheckBox cbPrintAllGLCode;
        /// <summary>
        /// Only ds, OpType and components have field initializers, and components starts as null.
        /// Every control field is null until it is assigned, so any setup added to this constructor
        /// that reads the controls belongs after the InitializeComponent call.
        /// </summary>
        public frmSetting() {
            InitializeComponent();

        }

        /// <summary>
        /// This is the standard dispose pattern. disposing is true when the call comes through
        /// Component.Dispose() and false when it comes from the finalizer. Managed objects such as
        /// the components container are released only in the true case, because during finalization
        /// they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                // components is null unless a container was assigned to it. Without this check,
                // disposing a form that never got a container would throw a
                // NullReferenceException.
                if (components != null) {
                    components.Dispose();
                }
            }
            // Runs whatever the value of disposing. This lets Form release its window handle and,
            // when disposing is true, its child controls, on both the explicit and the finalizer
            // path. It must come last so the base cleanup does not run before this class's own.
            base.Dispose(disposing);
        }
    }
}
