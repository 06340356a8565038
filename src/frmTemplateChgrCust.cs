/*
 * Declares the controls and working state of a Windows Forms window, creates them in the
 * constructor through InitializeComponent, and releases the component container when the form is
 * disposed. The controls include several Infragistics grids and drop-downs, a tab control, fixed
 * and non-fixed radio buttons, and text boxes for rates, quantity ranges and tonnage ranges. Empty
 * data sets, tables and a view are created alongside them. Other state starts in a known default:
 * a public flag set to true, a second flag set to false, and a selected-row reference and report
 * document left null.
 */
using System.Drawing.Printing;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;
using System.Security;



namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Summary description for frmTemplateChgrCust.
	/// </summary>
	public partial class frmTemplateChgrCust : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Both data sets start empty when the form is constructed, and nothing in this class fills
		/// them.
		/// </summary>
		private System.Data.DataSet ds = new System.Data.DataSet();
		private System.Data.DataSet dataset = new System.Data.DataSet();
		/// <summary>
		/// Stays null until some code assigns a report, so any use of it must first check for null.
		/// </summary>
		private CrystalDecisions.CrystalReports.Engine.ReportDocument oRpt = null;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddSales;
		/// <summary>
		/// The view is created without a table, so it shows no rows until a table is assigned to
		/// it.
		/// </summary>
		private System.Data.DataView dv = new System.Data.DataView();
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private Infragistics.Win.UltraWinGrid.UltraGrid ug;
		private System.Windows.Forms.ContextMenu cMnuList;
		private System.Windows.Forms.MenuItem mnuNewCharge;
		internal System.Windows.Forms.Label lblUser;
		/// <summary>
		/// It is public and starts as true, so code outside the form can read or change it before
		/// or after the form is shown.
		/// </summary>
		public bool bAdd=true;
        private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Both clone tables start with no columns and no rows, and nothing in this class gives
		/// them a schema.
		/// </summary>
		private System.Data.DataTable dtChargeDtlClone = new System.Data.DataTable();
		private System.Data.DataTable dtChargeClone = new System.Data.DataTable();
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddCust;
		private System.Windows.Forms.Button butAddCust;
        private System.Windows.Forms.Button btnUp;
        private System.Windows.Forms.Button btnDown;
		private System.Windows.Forms.GroupBox gbxNonFixed;
		private System.Windows.Forms.Button butNewSaleCode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugContInfo;
		private System.Windows.Forms.Button butDelSaleCode;
		private System.Windows.Forms.Button butAddSaleCode;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtDiscountRate;
		private System.Windows.Forms.ComboBox cboContSize;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtToQty;
		private System.Windows.Forms.TextBox txtFrQty;
		private System.Windows.Forms.TextBox txtNormalRate;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.ComboBox cboNonFixed;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton rbFixed;
		private System.Windows.Forms.RadioButton rbNonFixed;
		private System.Windows.Forms.Label label12;
		private Infragistics.Win.Misc.UltraButton butRefresh;
		private System.Windows.Forms.GroupBox gbxFixedRate;
		private System.Windows.Forms.TextBox txtFixRate;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label lblCodeDesc;
		private System.Windows.Forms.Label lblSaleDescr;
		private System.Windows.Forms.Button btnLkpSaleCode;
		private System.Windows.Forms.Label lblCustDesc;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.TextBox txtCustCode;
		private System.Windows.Forms.TextBox txtSaleCode;
		private System.Windows.Forms.Button butLkpCust;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Button btnLkpCode;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butNew;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		/// <summary>
		/// An empty Infragistics value list; it supplies no choices to a grid cell until items are
		/// added.
		/// </summary>
		private ValueList statusValueList = new ValueList();
		private System.Windows.Forms.GroupBox groupBox4;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugTonnage;
		private System.Windows.Forms.TextBox txtRate;
		private System.Windows.Forms.TextBox txtToTon;
		private System.Windows.Forms.TextBox txtFrTon;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox cboContainerSize;
		private System.Windows.Forms.CheckBox chkContainerSize;
		private System.Windows.Forms.CheckBox chkTon;
		private System.Windows.Forms.TextBox txtTM;
		private System.Windows.Forms.CheckBox chkTM;
		private System.Windows.Forms.TextBox txtMR;
		private System.Windows.Forms.CheckBox chkMinimumRate;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.GroupBox groupBox7;
		private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabCustOrgDoc;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
		private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
		private System.Windows.Forms.Button btnAddbyTonnage;
		private System.Windows.Forms.Button btnNewTonnage;
		private System.Windows.Forms.Button btnDeleteTonnage;
		private System.Windows.Forms.ComboBox cbotrxType;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// Starts as false, so anything that tests it sees the default until some code sets it.
		/// </summary>
		private bool remove=false;
        /// <summary>
        /// Null until a row is assigned, so code that reads it must handle the case where no row is
        /// held.
        /// </summary>
        private UltraGridRow sltRow = null;
        /// <summary>
        /// Left null by its initializer; Dispose checks for null before releasing it.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private System.Windows.Forms.Button butPrint;

		/// <summary>
		/// Field initializers run before this body, so the data sets, tables, view and value list
		/// already exist when InitializeComponent runs. Every control field stays null until
		/// InitializeComponent assigns it.
		/// </summary>
		public frmTemplateChgrCust()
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
			// The value is true only for an explicit Dispose call; on finalization it is false,
			// and other managed objects must not be touched then.
			if( disposing )
			{
				// The container may never have been created, so disposing it without this check
				// could throw a null reference exception.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Always runs, whatever the value of disposing, so the base form still releases its
			// window handle and child controls.
			base.Dispose( disposing );
		}
	}
}
