/*
 * Maintains one vendor's direct cost lines in the vendor_direct_cost table. Each line holds a
 * service code, three container amounts (cont20, cont40, cont45) and a GL code, edited in a grid.
 * On load, the vendor master and three tables are opened into the shared DataSet ds: DirectCost is
 * bound to the grid through dvFilter, while ServiceCode and Chart feed the two drop-down lists.
 * Picking a vendor reloads DirectCost with a join that adds service descriptions; Add and Remove
 * change rows locally, and Save validates the rows and writes ds back through
 * MasterAdapter.adVendDirectCost. Delete removes every line of the vendor with one SQL statement,
 * and bAdd, set by AddMode, tracks add versus edit mode.
 */
using System; 
using System.Data;
using System.Data.SqlClient;
using System.Drawing; 
using System.Windows.Forms; 
using Infragistics.Win.UltraWinGrid; 

using ra.ce.common; 
using ra.ce.fin.finLib; 
using ra.ce.fin.finMasterLib; 
using ra.ce.common.ceSqlMethod;
 

namespace ra.ce.fin.finMaster
{
	public class frmVendDirectCost :  System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugServiceCode;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtVendCode;
		internal System.Windows.Forms.Label lblMode;
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Button butLkpCode;
		private System.Windows.Forms.Label lblVendDescr;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddServiceCode;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddGLCode;
		private string sTitle;
		/// <summary>
		/// Row last selected in the uddServiceCode list; ugServiceCode_AfterCellListCloseUp reads
		/// it to fill the code and Description cells.
		/// </summary>
		private Infragistics.Win.UltraWinGrid.UltraGridRow ChartRow;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// True in add mode and false in edit mode; set by AddMode and reset after save and delete,
        /// and checkCodeGrid looks for duplicates only while it is true.
        /// </summary>
        private bool bAdd = false;
        /// <summary>
        /// Shared by every method: holds the DirectCost, ServiceCode and Chart tables, and
        /// DirectCost is reopened whenever a vendor is chosen, saved, deleted or cancelled.
        /// </summary>
        private DataSet ds = new DataSet();
        /// <summary>
        /// View over DirectCost that the grid binds to; it is pointed at the table again after each
        /// reopen so the grid follows the new rows.
        /// </summary>
        private DataView dvFilter = new DataView();

		public frmVendDirectCost()
		{ 
			InitializeComponent();	}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uddGLCode = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.uddServiceCode = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.ugServiceCode = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblVendDescr = new System.Windows.Forms.Label();
			this.butLkpCode = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.txtVendCode = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uddGLCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uddServiceCode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ugServiceCode)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox3.Controls.Add(this.butCancel);
			this.groupBox3.Controls.Add(this.butExit);
			this.groupBox3.Controls.Add(this.butDelete);
			this.groupBox3.Controls.Add(this.butSave);
			this.groupBox3.Controls.Add(this.butNew);
			this.groupBox3.Location = new System.Drawing.Point(623, 37);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(56, 219);
			this.groupBox3.TabIndex = 103;
			this.groupBox3.TabStop = false;
			// 
			// butCancel
			// 
			this.butCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butCancel.Location = new System.Drawing.Point(6, 133);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(44, 36);
			this.butCancel.TabIndex = 6;
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(6, 175);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 5;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(6, 91);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 2;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(6, 51);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 1;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butNew
			// 
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(6, 11);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox2.Controls.Add(this.uddGLCode);
			this.groupBox2.Controls.Add(this.butRemove);
			this.groupBox2.Controls.Add(this.butAdd);
			this.groupBox2.Controls.Add(this.uddServiceCode);
			this.groupBox2.Controls.Add(this.ugServiceCode);
			this.groupBox2.Location = new System.Drawing.Point(9, 90);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(608, 402);
			this.groupBox2.TabIndex = 102;
			this.groupBox2.TabStop = false;
			// 
			// uddGLCode
			// 
			this.uddGLCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddGLCode.DisplayMember = "";
			this.uddGLCode.Location = new System.Drawing.Point(240, 153);
			this.uddGLCode.Name = "uddGLCode";
			this.uddGLCode.Size = new System.Drawing.Size(128, 96);
			this.uddGLCode.TabIndex = 160;
			this.uddGLCode.Text = "ultraDropDown1";
			this.uddGLCode.ValueMember = "";
			this.uddGLCode.Visible = false;
			// 
			// butRemove
			// 
			this.butRemove.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(554, 59);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(48, 39);
			this.butRemove.TabIndex = 159;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(554, 11);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(48, 39);
			this.butAdd.TabIndex = 158;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// uddServiceCode
			// 
			this.uddServiceCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddServiceCode.DisplayMember = "";
			this.uddServiceCode.Location = new System.Drawing.Point(18, 80);
			this.uddServiceCode.Name = "uddServiceCode";
			this.uddServiceCode.Size = new System.Drawing.Size(128, 96);
			this.uddServiceCode.TabIndex = 157;
			this.uddServiceCode.Text = "ultraDropDown1";
			this.uddServiceCode.ValueMember = "";
			this.uddServiceCode.Visible = false;
			this.uddServiceCode.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.uddServiceCode_RowSelected);
			// 
			// ugServiceCode
			// 
			this.ugServiceCode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.ugServiceCode.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugServiceCode.Location = new System.Drawing.Point(8, 11);
			this.ugServiceCode.Name = "ugServiceCode";
			this.ugServiceCode.Size = new System.Drawing.Size(540, 383);
			this.ugServiceCode.TabIndex = 100;
			this.ugServiceCode.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugServiceCode_InitializeLayout);
			this.ugServiceCode.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ugServiceCode_AfterCellListCloseUp);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.lblVendDescr);
			this.groupBox1.Controls.Add(this.butLkpCode);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtVendCode);
			this.groupBox1.Controls.Add(this.lblMode);
			this.groupBox1.Location = new System.Drawing.Point(8, 37);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(608, 47);
			this.groupBox1.TabIndex = 101;
			this.groupBox1.TabStop = false;
			// 
			// lblVendDescr
			// 
			this.lblVendDescr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblVendDescr.Location = new System.Drawing.Point(206, 17);
			this.lblVendDescr.Name = "lblVendDescr";
			this.lblVendDescr.Size = new System.Drawing.Size(276, 20);
			this.lblVendDescr.TabIndex = 99;
			this.lblVendDescr.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// butLkpCode
			// 
			this.butLkpCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butLkpCode.Location = new System.Drawing.Point(179, 17);
			this.butLkpCode.Name = "butLkpCode";
			this.butLkpCode.Size = new System.Drawing.Size(21, 21);
			this.butLkpCode.TabIndex = 98;
			this.butLkpCode.Click += new System.EventHandler(this.butLkpCode_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Vendor Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtVendCode
			// 
			this.txtVendCode.Location = new System.Drawing.Point(101, 16);
			this.txtVendCode.MaxLength = 6;
			this.txtVendCode.Name = "txtVendCode";
			this.txtVendCode.Size = new System.Drawing.Size(72, 20);
			this.txtVendCode.TabIndex = 7;
			this.txtVendCode.TextChanged += new System.EventHandler(this.txtVendCode_TextChanged);
			// 
			// lblMode
			// 
			this.lblMode.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(488, 16);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 97;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(492, -1);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(160, 28);
			this.lblUser.TabIndex = 100;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(688, 32);
			this.lblTitle.TabIndex = 99;
			// 
			// frmVendDirectCost
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(688, 494);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Name = "frmVendDirectCost";
			this.Load += new System.EventHandler(this.frmVendDirectCost_Load);
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uddGLCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uddServiceCode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ugServiceCode)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	
        /// <summary>
        /// Order matters: controls are styled first, LoadTable must succeed before SetDropDownGrid
        /// because the drop-downs bind to its ServiceCode and Chart tables, and only then does
        /// AddMode(bAdd) open the form in add mode.
        /// </summary>
        private void frmVendDirectCost_Load(object sender, System.EventArgs e)
        {
            bAdd = true;
            try
            {
                SetUI();
                this.Text = "Vendor Direct Code";
                sTitle = "     Vendor Direct Code";
                this.lblTitle.Text = sTitle; 
				this.lblUser.Text = "User:  "+Profile.pUser+"";

                // LoadTable shows its own message on failure, so here the form just closes.
                if (!LoadTable())
                {
                    this.Close();
                    return;
                }
                SetDropDownGrid();
                AddMode(bAdd);
            }
            catch (Exception Err)
            {
                StandardMsgBox.GeneralError(Err.Source + "\n" + Err.Message, "Error");
            }
        }

        private void SetUI()
        {
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);
            StandardUI.SetLblModePro(ref lblMode);

            StandardUI.SetFrmPro(this);

            StandardUI.SetBtnPro(ref butNew, ref frmImage.ImgLst32, (int)StdBtnImg32.New, StandardUI.LargeBtnSize);
            StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
            StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StdBtnImg32.Delete, StandardUI.LargeBtnSize);
            StandardUI.SetBtnPro(ref butCancel, ref frmImage.ImgLst32, (int)StdBtnImg32.Cancel, StandardUI.LargeBtnSize);
            StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);

            StandardUI.SetBtnPro(ref this.butLkpCode, ref frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);

            StandardUI.SetBtnPro(ref butAdd, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butCopyAttachment);
            StandardUI.SetBtnPro(ref butRemove, ref frmImage.ImgLst32, (int)StdBtnImgNo32.butRemove);

            // Only the vendor code box is marked with the mandatory colour.
            Control[] CtrlSetup = { this.txtVendCode };
            StandardUI.SetMandatoryField(ref CtrlSetup, StandardUI.clrMand);

            StandardUI.SetUGrid(ref ugServiceCode);
        }

        /// <summary>
        /// Opens the vendor master, used by the lookup and by the description text, then DirectCost
        /// through the shared adapter, then ServiceCode and Chart without an adapter since they
        /// only feed the drop-downs. Any failed open shows a message and returns false, and an
        /// exception is caught and also gives false.
        /// </summary>
        private bool LoadTable()
        {
            bool bSuccess = false;
            string tName = "";

            try
            {
                //Vendor
                if (!MasterOpenTb.Vendor(Profile.pBranch))
                {
                    StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
                    return false;
                }

                // Quotes in the vendor code are doubled so the text stays inside the SQL literal,
                // for example O'K becomes O''K.
                tName = "Select code, vendor_code, cont20, cont40, cont45, GL_code " +
                         " from vendor_direct_cost " +
                         " WHERE vendor_code ='" + this.txtVendCode.Text.Replace("'", "''") + "'";

                // The shared adapter is set up before OpenTable takes it by reference; UpdateTb
                // later writes grid changes through this same adapter.
                MasterAdapter.SetVendDirectCostAdapter();

                if (!sqlFinance.OpenTable("DirectCost", tName, ref ds, ref MasterAdapter.adVendDirectCost))
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "DirectCost");
                    return false;
                }

                tName = "Select code, descr from vendor_service_code ";
                if (!sqlFinance.OpenTable("ServiceCode", tName, ref ds))
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "ServiceCode");
                    return false;
                }

                tName = "Select code, descr from Chart ";
                if (!sqlFinance.OpenTable("Chart", tName, ref ds))
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Chart");
                    return false;
                }

                // Binding the view raises the grid's InitializeLayout, which sets captions, widths
                // and formats.
                dvFilter.Table = ds.Tables["DirectCost"];
                ugServiceCode.DataSource = dvFilter;

                bSuccess = true;
            }
            catch (Exception Err)
            {
                StdMsgBox.GeneralErr(Err.Source + "\n" + Err.Message, "LoadTable");
                bSuccess = false;
            }
            return bSuccess;
        }

        private void butLkpCode_Click(object sender, System.EventArgs e)
        {
            // The lookup lists the vendor master's code and name columns at widths 100 and 200;
            // sSelected[0] is the chosen code, and setting the box text fires TextChanged, which
            // refreshes the vendor description.
            frmLookup lk = new frmLookup();
            lk.FillList("Lookup Table - Vendor"
                , MasterAdapter.ds.Tables[MasterTBName.Vendor]
                , "", "code,name" 
                , "Code,Name", "100,200" , ",");
            lk.ShowDialog();
            if  (lk.bSelect)
			{ 
                // Choosing a vendor at once reloads its lines, and a vendor that has lines is
                // shown in edit mode (Delete enabled); cancelling the lookup clears the code.
                this.txtVendCode.Text = lk.sSelected[0];
                SetDataTable();
                if (ugServiceCode.Rows.Count > 0) AddMode(false);
			}
			else this.txtVendCode.Text  = "";
        }

        private void txtVendCode_TextChanged(object sender, System.EventArgs e)
        {
			// Runs on every change of the box, whether typed, chosen in the lookup or set by
			// LoadRec, so the description label always matches the current text.
			this.lblVendDescr.Text  = MasterGetDescr.Vendor(Profile.pBranch, this.txtVendCode.Text );
        }

        private void butAdd_Click(object sender, System.EventArgs e)
        {
            // A new line starts with blank service and GL codes and zero amounts under the vendor
            // code now in the box; ChkUGridMandatory blocks Save until both codes are filled in.
            DataRow dRow1 = ds.Tables["DirectCost"].NewRow();
            dRow1["code"] = "";
            dRow1["vendor_code"] = this.txtVendCode.Text; 
            dRow1["cont20"] = 0; 
            dRow1["cont40"] = 0; 
            dRow1["cont45"] = 0; 
            dRow1["GL_Code"] = "";

            ds.Tables["DirectCost"].Rows.Add(dRow1); 
        }

        /// <summary>
        /// Needs an active row, then a confirmation; the grid's own delete prompt is turned off by
        /// the false argument because DeleteConfirm has already asked.
        /// </summary>
        private void butRemove_Click(object sender, System.EventArgs e)
        {
            if (ugServiceCode.Rows.Count == 0) return;

            if (this.ugServiceCode.ActiveRow == null)
            {
                StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......"
                    , "Invalid Delete Service Code");
                return;
            }
            if (!StandardMsgBox.DeleteConfirm()) return;

            // The removal changes only the rows in ds; the database sees it when Save passes the
            // table to UpdateTb.
            this.ugServiceCode.DeleteSelectedRows(false);
        }

        /// <summary>
        /// Both lists show code at width 150 and description at width 250 in a list 400 wide; value
        /// and display member are both code, so a grid cell stores and shows the code.
        /// </summary>
        private void SetDropDownGrid()
        {
            uddServiceCode.Width = 400;
            uddServiceCode.DataSource = ds.Tables["ServiceCode"];
            uddServiceCode.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            uddServiceCode.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
            uddServiceCode.DisplayLayout.Bands[0].Columns["code"].Width  = 150;
            uddServiceCode.DisplayLayout.Bands[0].Columns["descr"].Width  = 250;
            uddServiceCode.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddServiceCode.ValueMember = "code";
            uddServiceCode.DisplayMember = "code";

            uddGLCode.Width = 400;
            uddGLCode.DataSource = ds.Tables["Chart"];
            uddGLCode.DisplayLayout.Override.HeaderClickAction = HeaderClickAction.SortSingle;
            uddGLCode.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "GL Code";
            uddGLCode.DisplayLayout.Bands[0].Columns["code"].Width  = 150;
            uddGLCode.DisplayLayout.Bands[0].Columns["descr"].Width  = 250;
            uddGLCode.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
            uddGLCode.ValueMember = "code";
            uddGLCode.DisplayMember = "code";

            // With a GL format set, the list's code column uses it as an input mask; Raw keeps
            // only the typed characters as the value, while clipboard and display include literals
            // and prompts.
            if (FinancialSetting.GLCodeFormat != "")
            {
                uddGLCode.DisplayLayout.Bands[0].Columns["code"].MaskInput = FinancialSetting.GLCodeFormat;
                uddGLCode.DisplayLayout.Bands[0].Columns["code"].MaskDataMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
                uddGLCode.DisplayLayout.Bands[0].Columns["code"].MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
                uddGLCode.DisplayLayout.Bands[0].Columns["code"].MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeBoth;
            }

            // Attaching the lists as value lists turns the grid's service and GL columns into pick
            // lists; this needs the grid already bound, which is why it runs after LoadTable.
            ugServiceCode.DisplayLayout.Bands[0].Columns["code"].ValueList = uddServiceCode;
            ugServiceCode.DisplayLayout.Bands[0].Columns["gl_code"].ValueList = uddGLCode;
        }

        /// <summary>
        /// Runs each time the grid is bound: on load and after every SetDataTable.
        /// </summary>
        private void ugServiceCode_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
        {
            // The caption Service Code is the text ugServiceCode_AfterCellListCloseUp switches on,
            // so changing it stops the description from being filled.
            e.Layout.Bands[0].Columns["code"].Header.Caption = "Service Code";
            e.Layout.Bands[0].Columns["code"].Width = 50;
            e.Layout.Bands[0].Columns["vendor_code"].Hidden = true;
            UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont20"], "Cont 20", 30);
            UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont40"], "Cont 40", 30);
            UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont45"], "Cont 45", 30);
            // Amount cells of rows created in the grid itself start at 0.00.
            e.Layout.Bands[0].Columns["cont20"].DefaultCellValue = 0.00;
            e.Layout.Bands[0].Columns["cont40"].DefaultCellValue = 0.00;
            e.Layout.Bands[0].Columns["cont45"].DefaultCellValue = 0.00;
            e.Layout.Bands[0].Columns["GL_Code"].Header.Caption = "GL Code";
            e.Layout.Bands[0].Columns["GL_Code"].Width = 50;

            // An unbound Description column is inserted as the second column, holding the service
            // code text filled when a code is chosen from the list. The query of a chosen vendor
            // brings its own Description column.
            if (!e.Layout.Bands[0].Columns.Exists("Description"))
                e.Layout.Bands[0].Columns.Insert(1, "Description");
            e.Layout.Bands[0].Columns["Description"].Width= 100;

            e.Layout.Bands[0].Columns["cont20"].CellActivation = Activation.AllowEdit;
            e.Layout.Bands[0].Columns["cont40"].CellActivation = Activation.AllowEdit;
            e.Layout.Bands[0].Columns["cont45"].CellActivation = Activation.AllowEdit;

        }

        /// <summary>
        /// Switches between add mode, with an empty and editable key box and New and Delete
        /// disabled, and edit mode, with a locked key box and both enabled. In edit mode, when
        /// there are rows and none is active, row 0 is activated and selected; the box then takes
        /// that row's vendor_code, or is cleared when the grid is empty.
        /// </summary>
        private void AddMode(bool add)
        {
            UltraGridRow currRow = null;

            if (add)
            {
                bAdd = true;
                // currRow is still null here, so LoadRec clears the vendor code box.
                LoadRec(currRow );
                butNew.Enabled = false;
                butDelete.Enabled = false;

                txtVendCode.BackColor = StandardUI.clrMand;
                txtVendCode.ForeColor = StandardUI.clrNon;
                txtVendCode.Font  = StandardUI.DefKeyFont;
                txtVendCode.Enabled = true;

                lblMode.Text = StdLblMode.New;
                this.txtVendCode.Focus();
            }
            else
            {
                bAdd = false;

                if (ugServiceCode.Rows.Count > 0)
                {
                    if (ugServiceCode.ActiveRow == null)
                    {
                        currRow = ugServiceCode.Rows[0];
                        ugServiceCode.Focus();
                        ugServiceCode.ActiveRow  = currRow;
                        ugServiceCode.ActiveRow.Selected = true;
                    }
                    else
                    {
                        currRow = ugServiceCode.ActiveRow;
                        ugServiceCode.ActiveRow.Selected = true;
                    }

                }

                lblMode.Text = StdLblMode.Edit;
                LoadRec(currRow);
                butNew.Enabled = true;
                butDelete.Enabled = true;
                txtVendCode.BackColor = StandardUI.clrKey;
                txtVendCode.ForeColor = StandardUI.clrKeyFr;
                txtVendCode.Font = StandardUI.KeyFont;
                txtVendCode.Enabled = false;
            }
        }

        /// <summary>
        /// A null row clears the box; otherwise the row's vendor_code is copied in, which also
        /// fires TextChanged and refreshes the description.
        /// </summary>
        private void LoadRec(UltraGridRow uRow)
        {
            this.txtVendCode.Text = (uRow == null) ? "" : uRow.Cells["vendor_code"].Value.ToString();
        }

        private void butNew_Click(object sender, System.EventArgs e)
        {
            this.AddMode(true);
        }

        /// <summary>
        /// Checks run in order: confirmation, blank cells, duplicate lines, and only then the
        /// write.
        /// </summary>
        private void butSave_Click(object sender, System.EventArgs e)
        {
			if (!StandardMsgBox.SaveConfirmation()) return;
            if (!ChkUGridMandatory()) return;
            if (!checkCodeGrid()) return; 

            if (SaveRec())
                StdMsgBox.SaveSuccess();

            // The form then returns to an empty add mode: the key box is cleared and unlocked,
            // DirectCost is reopened for the cleared code, and AddMode restyles the controls.
            bAdd = true;
			this.txtVendCode.Enabled = true;
			this.txtVendCode.Text  = "";     
            SetDataTable();
            AddMode(bAdd);
        }

        /// <summary>
        /// Walks the top-level rows from the first one through GetSibling and stops at the first
        /// row whose service code or GL code text is blank, checking the service code first. That
        /// cell is made active and put into edit mode. An empty grid passes.
        /// </summary>
        private bool ChkUGridMandatory()
        {
            UltraGridRow curRow = ugServiceCode.GetRow(ChildRow.First);

            bool bFound = false;
            while (curRow != null)
            {
                if (curRow.Cells["code"].Text == "")
                {
                    MessageBox.Show("Invalid Service Code...", "Invalid Entry");
                    ugServiceCode.ActiveCell = curRow.Cells["code"];
                    bFound = true;
                    break;
                }
                if (curRow.Cells["GL_Code"].Text == "")
                {
                    MessageBox.Show("Invalid GL Code...", "Invalid Entry");
                    ugServiceCode.ActiveCell = curRow.Cells["GL_Code"];
                    bFound = true;
                    break;
                }
                curRow = curRow.GetSibling(SiblingRow.Next);
            }
            if (bFound)
            {
                ugServiceCode.Focus();
                ugServiceCode.PerformAction(UltraGridAction.EnterEditMode, false, false);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Applies only in add mode. For each grid row it counts DirectCost rows with the same
        /// service code, GL code and vendor; the row itself gives a count of 1, so a count above 1
        /// means a repeat. For example, two S1/4000 lines for V1 give Length 2, which shows the
        /// message and returns false.
        /// </summary>
        private bool checkCodeGrid()
        {
            bool Ok = false;
            string tName = "";
            string tName2 = "";

            try
            {
                if (bAdd)
                {
                    foreach (UltraGridRow curRow in ugServiceCode.Rows)
                    {
                        tName = curRow.Cells["code"].Value.ToString();
                        tName2 = curRow.Cells["GL_Code"].Value.ToString();
                        DataRow[] drFound = ds.Tables["DirectCost"].Select("code='" + tName 
                            + "' and gl_code ='" + tName2 
                            + "' and vendor_code = '" + this.txtVendCode.Text + "'");

                        if (drFound.Length > 1)
                        {
                            StdMsgBox.RecExist("Servide Code :"+tName);
                            Ok = false;
                            return Ok;
                        }
                    }
                }

                Ok = true;
            }

            catch (Exception Err)
            {
                StdMsgBox.GeneralErr(Err.Source + "\n" + Err.Message, "SaveRec");
                Ok = false;
            }
            return Ok;
        }

        /// <summary>
        /// Wraps UpdateTb so that any unexpected exception becomes a message and a false result.
        /// </summary>
        private bool SaveRec()
        {
            bool bOk = false;
            try
            {
                DataTable dtbl = ds.Tables["DirectCost"];

                bOk = UpdateTb();
            }

            catch (Exception Err)
            {
                StdMsgBox.GeneralErr(Err.Source + "\n" + Err.Message, "SaveRec");
                bOk = false;
            }
            return bOk;
        }

        /// <summary>
        /// A transaction is begun and attached to the adapter only when the SQL compatibility
        /// setting is MsSql2000. UpdateTable then writes the changes in ds, followed by a rollback
        /// on failure or a commit on success. FreeTrans in the finally block runs on every path,
        /// including the early return.
        /// </summary>
        private bool UpdateTb()
        {
            bool bOK = false;

            try
            {
                try
                {
                    if (finLib.FinancialSetting.SqlCompatible ==
                        finLib.FinancialSetting.SqlSyntax.MsSql2000)
                    {
                        sqlFinance.BeginTrans();
                        ComSqlUtil.SetTrans(ref MasterAdapter.adVendDirectCost,
                         sqlFinance.GetTransaction, true, true, true);
                    }

                    if (!sqlFinance.UpdateTable("DirectCost", ref MasterAdapter.adVendDirectCost, ref ds))
                    {
                        sqlFinance.RollbackTrans();
                        StdMsgBox.UpdateError("DirectCost", sqlFinance.GetErrorMsg);
                        return bOK ;
                    }
                    sqlFinance.CommitTrans();

                    bOK = true;
                }
                catch (Exception Err)
                {
                    sqlFinance.RollbackTrans();
                    StdMsgBox.GeneralErr(Err.Source + "\n" + Err.Message, "UpdateTb");
                    bOK = false;
                }
            }
            finally
            {
                ComSqlUtil.FreeTrans(ref MasterAdapter.adVendDirectCost);
            }
            return bOK;
        }


        /// <summary>
        /// Keeps the selected list row because the cell itself receives only the code, while the
        /// description lives in the list row.
        /// </summary>
        private void uddServiceCode_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
        {
            this.ChartRow = e.Row;		
        }

        /// <summary>
        /// Acts only on the Service Code column, found by its caption. The chosen row's code and
        /// descr are copied into the grid row, so the Description column shows the text; nothing
        /// happens if no list row has been selected since the form opened.
        /// </summary>
        private void ugServiceCode_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            string cap = e.Cell.Column.Header.Caption;

            switch (cap)
            {
                case "Service Code":
                    if (ChartRow == null) return;
                    e.Cell.Row.Cells["code"].Value = ChartRow.Cells["code"].Value.ToString();
                    e.Cell.Row.Cells["Description"].Value = ChartRow.Cells["descr"].Value.ToString();
                    break;
            }
        }

        /// <summary>
        /// Reopens DirectCost for the vendor in the box, joined to vendor_service_code to add a
        /// Description column. Because of the inner join, a line whose service code has no entry
        /// there is not returned. On failure a message is shown and the previous binding stays.
        /// </summary>
        private void SetDataTable()
        {
            string tName;
                tName = "Select D.code, S.descr as Description, vendor_code, cont20, cont40, cont45, GL_code " +
                         " from vendor_direct_cost D inner join vendor_service_code S " +
                         " on D.code = S.code " +
                         " WHERE vendor_code ='" + this.txtVendCode.Text.Replace("'", "''") + "'";

                MasterAdapter.SetVendDirectCostAdapter();
                if (!sqlFinance.OpenTable("DirectCost", tName, ref ds, ref MasterAdapter.adVendDirectCost))
                {
                    StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "DirectCost");
                    return ;
                }
                // Rebinding raises InitializeLayout; the query already supplies Description, so no
                // unbound column is inserted.
                dvFilter.Table = ds.Tables["DirectCost"];
                ugServiceCode.DataSource = dvFilter;
        }

        /// <summary>
        /// Needs at least one DirectCost row loaded for the code in the box, then deletes all of
        /// that vendor's lines in the database with one statement. This goes outside the adapter
        /// and the transaction used by UpdateTb. On success bAdd is set, the box is unlocked, and
        /// DirectCost is reopened for the same code.
        /// </summary>
        private void DeleteRec()
        {
            string SQLStr = "";

            if (!StandardMsgBox.DeleteConfirm()) return;

            DataRow[] Found = ds.Tables["DirectCost"].Select("vendor_code = '" + txtVendCode.Text + "'");
            if (Found.Length > 0)
            {
                // The quote doubling matches LoadTable, so a code such as O'K is sent as O''K.
                SQLStr = "delete from vendor_direct_cost" + 
                    " where vendor_code = '" + txtVendCode.Text.Replace("'", "''") + "'";

                if (!sqlFinance.ExecuteNonQuery(SQLStr))
                {
                    StandardMsgBox.GeneralError("Delete From vendor_direct_cost Fail", sqlFinance.GetErrorMsg);
                    return;
                }
            }
            else
            {
                StdMsgBox.GeneralErr("Unable to find Vendor Code  " + txtVendCode.Text + " in vendor_direct_cost",
                    "UpdateDelvendor_direct_cost");
                return;
            }
            bAdd = true;
            txtVendCode.Enabled = true;
            SetDataTable();
        }

        private void butDelete_Click(object sender, System.EventArgs e)
        {
            DeleteRec();
        }

        private void butCancel_Click(object sender, System.EventArgs e)
        {
            // AddMode clears the box first, so SetDataTable then reopens DirectCost for the
            // cleared code and the grid no longer shows the previous vendor's lines.
            AddMode(true);
            this.SetDataTable();
        }

        private void butExit_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
	}
}
