/*
 * Declares the state and controls of a Windows Forms customer form: a lock-free OnChange event,
 * add flags and DataViews named for contact, bank, quotation and sales lists, identity strings for
 * the record being edited, and the designer-created controls. The four-argument constructor stores
 * the record identity and add mode before InitializeComponent builds the controls, while the
 * parameterless one leaves those fields at their defaults. Dispose releases the designer component
 * container only on an explicit dispose, then always hands over to the base form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Microsoft.Win32;
using DevExpress.XtraReports.UI;

namespace ra.ce.fin.finMaster 
{
	/// <summary>
	/// Summary description for frmCust.
	/// </summary>
	public partial class frmCust : System.Windows.Forms.Form
	{
        /// <summary>
        /// Backing delegate for the OnChange event; it is null while no handler is attached, so any
        /// code raising it through this field has to allow for null.
        /// </summary>
        private RefreshCustList onChange;

        /// <summary>
        /// Custom accessors replace the default event field so that subscribing and unsubscribing
        /// from several threads at once cannot lose a handler, using a compare-and-swap retry loop
        /// instead of a lock.
        /// </summary>
        public event RefreshCustList OnChange
        {
            add
            {
                // Snapshot of the current delegate; each loop pass works from this copy and never
                // changes the field directly.
                RefreshCustList current = onChange;
                RefreshCustList original;
                // Retries until no other thread replaced onChange between the snapshot and the
                // swap; a clash just costs one more pass.
                do
                {
                    original = current;
                    // Delegate.Combine builds a new delegate and leaves original untouched; when
                    // original is null the result is simply value, so the first subscriber needs
                    // no special case.
                    RefreshCustList combined = (RefreshCustList)Delegate.Combine(original, value);
                    // CompareExchange writes combined only if onChange still holds original and
                    // returns whatever it found. If another thread changed it first, current gets
                    // that newer delegate and the next pass combines onto it.
                    current = System.Threading.Interlocked.CompareExchange<RefreshCustList>(ref onChange, combined, original);
                }
                while ((object)current != (object)original);
            }
            remove
            {
                // Same snapshot-and-swap pattern as add, here used to take a handler out.
                RefreshCustList current = onChange;
                RefreshCustList original;
                do
                {
                    original = current;
                    // Delegate.Remove takes out the last occurrence of value's invocation list; if
                    // value is not subscribed it returns original unchanged, and removing the only
                    // handler returns null, which puts the event back in its empty state.
                    RefreshCustList combined = (RefreshCustList)Delegate.Remove(original, value);
                    // As in add, the swap succeeds only against an unchanged field; a loop pass
                    // with nothing removed still succeeds because it writes back the same
                    // reference it read.
                    current = System.Threading.Interlocked.CompareExchange<RefreshCustList>(ref onChange, combined, original);
                }
                while ((object)current != (object)original);
            }
        }

        /// <summary>
        /// Public flag that starts true; like the three after it, outside code can set it after
        /// construction and before the form is used.
        /// </summary>
        public bool bAddContact = true;
        public bool bAddBank = true;
        public bool bAddQuo = true;
        public bool bAddSales = true;
        /// <summary>
        /// Each DataView is created empty with no Table set, so it shows no rows until a table is
        /// assigned to it.
        /// </summary>
        private DataView dvContact = new DataView();
        private DataView dvBank = new DataView();
        private DataView dvQuo = new DataView();
        private DataView dvCustSales = new DataView();
        private string sTitle = "";
        /// <summary>
        /// Holds no tables when the form is built.
        /// </summary>
        DataSet ds = new DataSet();
        /// <summary>
        /// Public and empty by default; callers may set it on the instance after construction.
        /// </summary>
        public string sType = "";
        private string sBranch = "";
        private string sCustCode = "";
        private string sRocNo = "";
        /// <summary>
        /// Stays false unless the four-argument constructor is given true; the parameterless
        /// constructor never changes it.
        /// </summary>
        private bool bAdd = false;


        /// <summary>
        /// Public company identifier that starts empty, so a caller that never assigns it leaves it
        /// as an empty string rather than null.
        /// </summary>
        public string sCompanyID = "";


        internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblMode;
		private System.Windows.Forms.TextBox txtROC;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.TextBox txtCode;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butSave;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.GroupBox groupBox4;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeFax;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umePhone;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox txtAdd4;
		private System.Windows.Forms.TextBox txtAdd3;
		private System.Windows.Forms.TextBox txtAdd2;
		private System.Windows.Forms.TextBox txtAdd1;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox14;
        private System.Windows.Forms.RadioButton rbMthlyBillN;
        private System.Windows.Forms.RadioButton rbMthlyBillY;
		private System.Windows.Forms.Label label22;
		private Infragistics.Win.UltraWinEditors.UltraNumericEditor uneCreditLimit;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeAccCode;
		private System.Windows.Forms.TextBox txtTerms;
		private System.Windows.Forms.Label lblCtrlAcct;
        private System.Windows.Forms.Button butCtrlAcct;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label lblTerms;
		private System.Windows.Forms.Button butTerms;
        private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
		private System.Windows.Forms.Label lblTotalRec;
		private System.Windows.Forms.Label lblTotalRecCap;
		private System.Windows.Forms.Label lblContactStatus;
		private System.Windows.Forms.GroupBox groupBox13;
		private System.Windows.Forms.Button butOK;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butNewContact;
		private System.Windows.Forms.GroupBox groupBox11;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeContactPhone;
		private System.Windows.Forms.TextBox txtLineNo;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.GroupBox groupBox12;
		private System.Windows.Forms.RadioButton rbMailNo;
		private System.Windows.Forms.RadioButton rbMailYes;
		private System.Windows.Forms.TextBox txtDepart;
		private System.Windows.Forms.TextBox txtPost;
		private System.Windows.Forms.TextBox txtContact;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl11;
        private System.Windows.Forms.Label lblTitleBG;
        private System.Windows.Forms.Label lblBGTtl;
        private System.Windows.Forms.Label label23;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBG;
        private System.Windows.Forms.GroupBox gbBG;
        private System.Windows.Forms.DateTimePicker dtpBGexpDate;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umBGAmt;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox txtBGNo;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.Button butBGOK;
        private System.Windows.Forms.Button butBGRemove;
        private System.Windows.Forms.Button butBGNew;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabCtrlCust;
        private System.Windows.Forms.TextBox txtUpdateOn;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugBizCat;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugContact;
        private Infragistics.Win.Misc.UltraButton butImport;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeExt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.RadioButton rbActiveN;
        private System.Windows.Forms.RadioButton rbActiveY;
        private System.Windows.Forms.TextBox txtCloseRemark;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtIC;
        private System.Windows.Forms.TextBox txtRocOrg;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.TextBox txtBillAdd4;
        private System.Windows.Forms.TextBox txtBillAdd3;
        private System.Windows.Forms.TextBox txtBillAdd2;
        private System.Windows.Forms.TextBox txtBillAdd1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugQuo;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblTitleQuo;
        private System.Windows.Forms.Button butQuoRemove;
        private System.Windows.Forms.Button butQuoAdd;
        private Infragistics.Win.Misc.UltraButton butImpCRM;
        private Infragistics.Win.UltraWinGrid.UltraDropDown uddSales;
        /// <summary>
        /// Declared as a grid row reference with no initialiser, so it is null until code assigns a
        /// row.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGridRow ChartRow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblQuoTtl;
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		
		private System.Windows.Forms.ContextMenu cMnuList;		
		private System.Windows.Forms.MenuItem mnuNewCharge;
        private System.Windows.Forms.GroupBox groupBox16;
        private System.Windows.Forms.RadioButton rbBilSumN;
        private System.Windows.Forms.RadioButton rbBilSumY;
        private System.Windows.Forms.Label label16;
		private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCustSales;
        private System.Windows.Forms.Label lblTitleSales;
        private Infragistics.Win.UltraWinGrid.UltraDropDown uddCustSales;
		/// <summary>
		/// Unlike the designer controls, this ValueList is created by a field initialiser, so it
		/// already exists when InitializeComponent runs and stays the same instance for the life of
		/// the form.
		/// </summary>
		private Infragistics.Win.ValueList objValueList = new Infragistics.Win.ValueList();
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button butCustDescRmv;
        private System.Windows.Forms.Button butCustDescAdd;
        private System.Windows.Forms.TextBox txtCustRefNo;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton rbOwnAddN;
        private System.Windows.Forms.RadioButton rbOwnAddY;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton rbGuaranteeCa;
        private System.Windows.Forms.RadioButton rbGuaranteeCo;
        private System.Windows.Forms.RadioButton rbGuaranteeBk;
        private System.Windows.Forms.TextBox txtName2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.GroupBox groupBox17;
        private System.Windows.Forms.Button butRvmDiscount;
        private System.Windows.Forms.Button butAddDiscount;
        private System.Windows.Forms.Label label19;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraGrid.GridControl gridDiscountRate;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.LookUpEdit butLkpSalm;
        private System.Windows.Forms.TextBox txtSalesman;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtURL;
        private System.Windows.Forms.TextBox txtEmailAdd;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit umeContactFax;
        private System.Windows.Forms.GroupBox groupBox18;
        private System.Windows.Forms.RadioButton rbDueDateN;
        private System.Windows.Forms.RadioButton rbDueDateY;
        private System.Windows.Forms.Label label35;
        /// <summary>
        /// Builds the controls only; bAdd stays false and sBranch, sCustCode and sRocNo stay empty
        /// strings.
        /// </summary>
        public frmCust()
        {
			InitializeComponent();

		}
		
		/// <summary>
		/// Field initialisers have already run by this point, so these assignments overwrite their
		/// defaults. Storing them before InitializeComponent means the values are already in place
		/// while the controls are being created.
		/// </summary>
		public frmCust(bool add, string branch, string code, string roc)
		{			
			bAdd		= add;
			sBranch		= branch;
			sCustCode	= code;
            // Stored exactly as passed, so a null argument leaves sRocNo null rather than the
            // empty default.
            sRocNo = roc; 

			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only for an explicit Dispose call, not finalisation, so managed
			// components are released only then.
			if( disposing )
			{
				// components can be null if the designer never created the container, so the check
				// avoids a null dereference.
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs in both cases so the base Form always releases its own window handle and
			// resources.
			base.Dispose( disposing );
		}

        

    }
}
