/*
 * Windows form for assigning a payee type (SA, FA or CN) to each template charge sales code of one
 * SA, port and group, and saving those choices to TempChrgPayee. On load it fills the group combo
 * from Fin_Table and caches port choices from SystemParam. The SA and Port buttons fill the two
 * text boxes and clear the grid. Filter rebuilds the grid from the database, and Save rewrites the
 * stored rows. Every table lives in the shared MasterAdapter.ds, so Save works only after Filter
 * has created TblResult_Clone and TempChrgPayee.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ra.ce.common;
using ra.ce.fin.finMasterLib;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

namespace ra.ce.fin.finMaster
{
	/// <summary>
	/// Uses grid edits on a copied result table, then writes them back through the shared template
	/// charge payee adapter.
	/// </summary>
	public class frmTemplateChrgPayee : Form
	{
		private GroupBox groupBox1;
		private Button butExit;
		private Button butDelete;
		internal Label lblTitle;
		internal Label lblUser;
		private GroupBox groupBox2;
		private Label label3;
		private Button butSave;
		private Label lblTotalRec;
		private Label lblTotalRecCap;
		private Label label1;
		private TextBox txtSA;
		private TextBox txtPort;
		private UltraGrid ugTempChrgPayee;
		private Infragistics.Win.Misc.UltraButton butPort;
		private Infragistics.Win.Misc.UltraButton butSA;
		private DataSet ds = new DataSet();
		/// <summary>
		/// View over TblResult_Clone that is bound to the grid, so grid edits and deletes land in
		/// that copy.
		/// </summary>
		private DataView dv = new DataView();
		/// <summary>
		/// Dropdown choices for the payee_type column; SetDataTable refills it and the grid layout
		/// attaches it.
		/// </summary>
		private ValueList objValueList = new ValueList();
		private GroupBox groupBox3;
		private Label label2;
		private ComboBox cmbGroup;
		private Button butFilter;

		public frmTemplateChrgPayee()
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
		private System.ComponentModel.Container components = null;

		private void InitializeComponent()
		{
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmTemplateChrgPayee));
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGroup = new System.Windows.Forms.ComboBox();
            this.butFilter = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.ugTempChrgPayee = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.butExit = new System.Windows.Forms.Button();
            this.butDelete = new System.Windows.Forms.Button();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblUser = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.butPort = new Infragistics.Win.Misc.UltraButton();
            this.butSA = new Infragistics.Win.Misc.UltraButton();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.txtSA = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTotalRec = new System.Windows.Forms.Label();
            this.lblTotalRecCap = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugTempChrgPayee)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.groupBox3,
                                                                                    this.butSave,
                                                                                    this.ugTempChrgPayee,
                                                                                    this.butExit,
                                                                                    this.butDelete});
            this.groupBox1.Location = new System.Drawing.Point(5, 104);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(635, 376);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox3.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.label2,
                                                                                    this.cmbGroup,
                                                                                    this.butFilter});
            this.groupBox3.Location = new System.Drawing.Point(8, 6);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(568, 48);
            this.groupBox3.TabIndex = 60;
            this.groupBox3.TabStop = false;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 169;
            this.label2.Text = "Group";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbGroup
            // 
            this.cmbGroup.Location = new System.Drawing.Point(63, 14);
            this.cmbGroup.Name = "cmbGroup";
            this.cmbGroup.Size = new System.Drawing.Size(105, 21);
            this.cmbGroup.TabIndex = 168;
            // 
            // butFilter
            // 
            this.butFilter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butFilter.Location = new System.Drawing.Point(174, 12);
            this.butFilter.Name = "butFilter";
            this.butFilter.Size = new System.Drawing.Size(64, 24);
            this.butFilter.TabIndex = 167;
            this.butFilter.Click += new System.EventHandler(this.butFilter_Click);
            // 
            // butSave
            // 
            this.butSave.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(582, 16);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(44, 36);
            this.butSave.TabIndex = 59;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // ugTempChrgPayee
            // 
            this.ugTempChrgPayee.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.ugTempChrgPayee.Cursor = System.Windows.Forms.Cursors.Default;
            this.ugTempChrgPayee.Location = new System.Drawing.Point(8, 56);
            this.ugTempChrgPayee.Name = "ugTempChrgPayee";
            this.ugTempChrgPayee.Size = new System.Drawing.Size(568, 305);
            this.ugTempChrgPayee.TabIndex = 58;
            this.ugTempChrgPayee.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugTempChrgPayee_MouseDown);
            this.ugTempChrgPayee.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugTempChrgPayee_InitializeLayout);
            // 
            // butExit
            // 
            this.butExit.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(582, 96);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(44, 36);
            this.butExit.TabIndex = 2;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butDelete
            // 
            this.butDelete.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butDelete.Location = new System.Drawing.Point(582, 56);
            this.butDelete.Name = "butDelete";
            this.butDelete.Size = new System.Drawing.Size(44, 36);
            this.butDelete.TabIndex = 1;
            this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(672, 30);
            this.lblTitle.TabIndex = 61;
            this.lblTitle.Text = "Template Charge Payee";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUser
            // 
            this.lblUser.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
            this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblUser.ForeColor = System.Drawing.Color.White;
            this.lblUser.Location = new System.Drawing.Point(442, 0);
            this.lblUser.Name = "lblUser";
            this.lblUser.Size = new System.Drawing.Size(216, 30);
            this.lblUser.TabIndex = 62;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.butPort,
                                                                                    this.butSA,
                                                                                    this.txtPort,
                                                                                    this.txtSA,
                                                                                    this.label1,
                                                                                    this.lblTotalRec,
                                                                                    this.lblTotalRecCap,
                                                                                    this.label3});
            this.groupBox2.Location = new System.Drawing.Point(6, 36);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(634, 68);
            this.groupBox2.TabIndex = 64;
            this.groupBox2.TabStop = false;
            // 
            // butPort
            // 
            appearance1.Image = ((System.Drawing.Bitmap)(resources.GetObject("appearance1.Image")));
            this.butPort.Appearance = appearance1;
            this.butPort.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.butPort.ImageSize = new System.Drawing.Size(20, 20);
            this.butPort.Location = new System.Drawing.Point(176, 38);
            this.butPort.Name = "butPort";
            this.butPort.Size = new System.Drawing.Size(72, 24);
            this.butPort.TabIndex = 164;
            this.butPort.Text = "Port";
            this.butPort.Click += new System.EventHandler(this.butPort_Click);
            // 
            // butSA
            // 
            appearance2.Image = ((System.Drawing.Bitmap)(resources.GetObject("appearance2.Image")));
            this.butSA.Appearance = appearance2;
            this.butSA.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsVistaButton;
            this.butSA.ImageSize = new System.Drawing.Size(20, 20);
            this.butSA.Location = new System.Drawing.Point(176, 9);
            this.butSA.Name = "butSA";
            this.butSA.Size = new System.Drawing.Size(72, 24);
            this.butSA.TabIndex = 163;
            this.butSA.Text = "SA";
            this.butSA.Click += new System.EventHandler(this.butSA_Click);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(69, 38);
            this.txtPort.MaxLength = 6;
            this.txtPort.Name = "txtPort";
            this.txtPort.Size = new System.Drawing.Size(99, 20);
            this.txtPort.TabIndex = 160;
            this.txtPort.Text = "";
            // 
            // txtSA
            // 
            this.txtSA.Location = new System.Drawing.Point(70, 10);
            this.txtSA.MaxLength = 6;
            this.txtSA.Name = "txtSA";
            this.txtSA.Size = new System.Drawing.Size(98, 20);
            this.txtSA.TabIndex = 159;
            this.txtSA.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 38);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 16);
            this.label1.TabIndex = 158;
            this.label1.Text = "PORT";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblTotalRec
            // 
            this.lblTotalRec.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTotalRec.Location = new System.Drawing.Point(520, 36);
            this.lblTotalRec.Name = "lblTotalRec";
            this.lblTotalRec.TabIndex = 157;
            this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTotalRecCap
            // 
            this.lblTotalRecCap.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.lblTotalRecCap.Location = new System.Drawing.Point(416, 36);
            this.lblTotalRecCap.Name = "lblTotalRecCap";
            this.lblTotalRecCap.TabIndex = 156;
            this.lblTotalRecCap.Text = "Total Record(s)";
            this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 16);
            this.label3.TabIndex = 68;
            this.label3.Text = "SA";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // frmTemplateChrgPayee
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(672, 486);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblUser,
                                                                          this.groupBox1,
                                                                          this.lblTitle,
                                                                          this.groupBox2});
            this.Name = "frmTemplateChrgPayee";
            this.Text = "Template Charge Payee";
            this.Load += new System.EventHandler(this.frmTemplateChrgPayee_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugTempChrgPayee)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#region Load
		/// <summary>
		/// LoadTable must succeed before SetFilterGroup runs, because SetFilterGroup reads the
		/// Fin_Table rows it loads.
		/// </summary>
		private void frmTemplateChrgPayee_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetUI();

				if (!LoadTable()) return;

				SetFilterGroup();
			}

			catch(Exception Ex)
			{
				StdMsgBox.GeneralErr(Ex.Source + "\n" + Ex.Message,"FormLoad");
			}
		}
		#endregion

		#region Function - Set Templete Charge Payee 
		private void SetDataTable()
		{
			string sSQLCmd;
			DataColumn oDCol;

			// The UNION joins template charge lines for the group and port with lines already
			// saved for that SA, and drops exact duplicates. For example, (S01, P1, G1) present in
			// both tables shows once, while a code saved only in TempChrgPayee still appears.
			sSQLCmd = "select sales_code, port, code from Inv_Template_charge where code = '" + cmbGroup.Text.Replace("'", "''") + "'" +
				" and port = '" + txtPort.Text.Replace("'", "''") + "' Union " + 
				" select sales_code, port, code from TempChrgPayee where code = '" + cmbGroup.Text.Replace("'", "''") + "'" +
				" and port = '" + txtPort.Text.Replace("'", "''") + "' and sa = '" + txtSA.Text.Replace("'", "''") + "' ";

			finMasterLib.MasterAdapter.SetTemplateChargePayeeAdapter();
			if (!ceSqlMethod.sqlFinance.OpenTable("TblResult",sSQLCmd, ref MasterAdapter.ds,
				ref MasterAdapter.adTemplateChargePayee))
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"TempChrgPayee");
				return;
			}

			// Saved rows carrying payee_type for the same filter; SaveRec later deletes and
			// rebuilds exactly this table.
			sSQLCmd = "SELECT sa, port, sales_code, code, payee_type FROM TempChrgPayee where code = '" + cmbGroup.Text.Replace("'", "''") +"'" + 
				" and port = '" + txtPort.Text.Replace("'", "''") + "' and sa = '" + txtSA.Text.Replace("'", "''") + "' ";

			if (!ceSqlMethod.sqlFinance.OpenTable("TempChrgPayee",sSQLCmd, ref MasterAdapter.ds,
				ref MasterAdapter.adTemplateChargePayee))
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"TempChrgPayee");
				return;
			}

			// The UNION yields only sales_code, port and code, so sa and payee_type are added
			// here. The Contains checks skip the add when the table already has the column,
			// because adding a duplicate column name throws.
			if (!MasterAdapter.ds.Tables["TblResult"].Columns.Contains("sa"))
			{
				oDCol = new DataColumn("sa",System.Type.GetType("System.String"));
				MasterAdapter.ds.Tables["TblResult"].Columns.Add( oDCol);
			}

			if (!MasterAdapter.ds.Tables["TblResult"].Columns.Contains("payee_type"))
			{
				oDCol = new DataColumn("payee_type",System.Type.GetType("System.String"));
				MasterAdapter.ds.Tables["TblResult"].Columns.Add( oDCol);
			}

			// Each live result row gets the SA from the text box and the payee_type of the first
			// saved row matching on sales_code, port and code. A saved (S01, P1, G1, FA) row gives
			// the result row FA; an unmatched row keeps an empty payee and shows blank.
			for (int ii=0; ii < MasterAdapter.ds.Tables["TblResult"].Rows.Count; ii++)
			{
				if (MasterAdapter.ds.Tables["TblResult"].Rows[ii].RowState == DataRowState.Deleted)
				{
					continue;
				}									

				DataRow drCur = MasterAdapter.ds.Tables["TblResult"].Rows[ii];
				drCur["sa"] = txtSA.Text.Trim();
				for (int jj=0; jj < MasterAdapter.ds.Tables["TempChrgPayee"].Rows.Count; jj++) 
				{
					DataRow drCurTrn = MasterAdapter.ds.Tables["TempChrgPayee"].Rows[jj];
					if(	drCur["sales_code"].ToString() == drCurTrn["sales_code"].ToString() && 
						drCur["port"].ToString() == drCurTrn["port"].ToString() && 
						drCur["code"].ToString() == drCurTrn["code"].ToString() )
					{
						drCur["payee_type"] = drCurTrn["payee_type"];
						break;
					}
				}
			}

			// The grid binds to a copy, and any earlier TblResult_Clone is removed first, so each
			// filter starts from freshly loaded data.
			DataTable dtTempTable = new DataTable();

			if(!MasterAdapter.ds.Tables.Contains("TblResult_Clone"))
			{
				dtTempTable = MasterAdapter.ds.Tables["TblResult"].Copy();
				dtTempTable.TableName = "TblResult_Clone";
				MasterAdapter.ds.Tables.Add(dtTempTable);
			}
			else
			{
				MasterAdapter.ds.Tables.Remove("TblResult_Clone");
				dtTempTable = MasterAdapter.ds.Tables["TblResult"].Copy();
				dtTempTable.TableName = "TblResult_Clone";
				MasterAdapter.ds.Tables.Add(dtTempTable);
			}

			// Cleared before adding so repeated filters don't pile up duplicate entries.
			objValueList.ValueListItems.Clear();
			objValueList.ValueListItems.Add("SA","SA");
			objValueList.ValueListItems.Add("FA","FA");
			objValueList.ValueListItems.Add("CN","CN");
			dv.Table = MasterAdapter.ds.Tables["TblResult_Clone"];
			ugTempChrgPayee.DataSource = dv;
			lblTotalRec.Text = ugTempChrgPayee.Rows.Count.ToString();
		}		
		#endregion

        #region Function - Set User Interface
        private void SetUI()
        {
            StandardUI.SetFrmPro(this);
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);
            StandardUI.SetUGrid(ref ugTempChrgPayee);
            StandardUI.SetBtnPro(ref butDelete, ref frmImage.ImgLst32, (int)StandardUI.Images32.Trash);
            StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StandardUI.Images32.Exit);
            StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StandardUI.Images32.Save);
            StandardUI.SetHorizonBtn(ref butFilter, ref frmImage.ImgLstHorizont, (int)StandardUI.ImagesHorizont.Refresh);
        }
        #endregion

		private bool LoadTable()
		{
			string sSQLCmd;

			// Column aliases codes, types and descr must match the lookup columns that PortList
			// declares.
			sSQLCmd = "select Code as codes ,type as types,Description as descr from SystemParam where type = 'IDP 'or type = 'EDP'";

			if (!ceSqlMethod.sqlWork.OpenTable("SystemParam",sSQLCmd, ref MasterAdapter.ds,
				ref MasterAdapter.adGeneral))
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"SystemParam ");
				return false;
			}

			// Category CT codes become the Group choices in SetFilterGroup.
			sSQLCmd = "SELECT Fin_Table.Code,Fin_Table.Descr FROM Fin_Table WHERE Fin_Table.Category = "+ "'CT'"+ "";
				

			if (!ceSqlMethod.sqlFinance.OpenTable("Fin_Table",sSQLCmd, ref MasterAdapter.ds,
				ref MasterAdapter.adGeneral))
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"Fin_Table");
				return false;
			}
			return true;
		}

		#region Load For UGrid Font Setting/Layout/Calculation
		/// <summary>
		/// Column keys must match those built in SetDataTable. Only payee_type stays editable,
		/// through the value list; group and sales code are read-only, and port and sa are hidden.
		/// </summary>
		private void ugTempChrgPayee_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["port"].Hidden = true;
			e.Layout.Bands[0].Columns["sa"].Hidden = true;

			e.Layout.Bands[0].Columns["code"].Header.Caption = "Group";
			e.Layout.Bands[0].Columns["code"].Width = 200;
			e.Layout.Bands[0].Columns["code"].Header.VisiblePosition = 0;
			e.Layout.Bands[0].Columns["code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Left;
			e.Layout.Bands[0].Columns["code"].CellActivation = Activation.NoEdit;
			

			e.Layout.Bands[0].Columns["sales_code"].Header.Caption = "Sales Code";
			e.Layout.Bands[0].Columns["sales_code"].Width = 400;
			e.Layout.Bands[0].Columns["sales_code"].Header.VisiblePosition = 1;
			e.Layout.Bands[0].Columns["sales_code"].CellActivation = Activation.NoEdit;

			e.Layout.Bands[0].Columns["payee_type"].Header.Caption = "Payee";
			e.Layout.Bands[0].Columns["payee_type"].Width = 200;
			e.Layout.Bands[0].Columns["payee_type"].ValueList = objValueList;
		}
		#endregion 

		#region Button Exit / Filter / Delete / Save / Port / SA 
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void butFilter_Click(object sender, System.EventArgs e)
		{
			// Both values are required because SetDataTable's queries filter on them.
			if (txtSA.Text.Trim() == "")
			{
				StandardMsgBox.MandatoryFail(ref txtSA, "SA");
				return;
			}

			if (txtPort.Text.Trim() == "")
			{
				StandardMsgBox.MandatoryFail(ref txtPort, "Port");
				return;
			}

			SetDataTable();
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{		
			try
			{
				if (ugTempChrgPayee.ActiveRow == null)
				{
					StandardMsgBox.GeneralInformation("Please select a row of record to delete......","Invalid Delete Performance");
					return;
				}
				
				// Removes the selected rows with no prompt; SaveRec skips rows marked Deleted, so
				// removed lines are not written back on the next save.
				ugTempChrgPayee.DeleteSelectedRows(false);

				lblTotalRec.Text = ugTempChrgPayee.Rows.Count.ToString();

				if (ugTempChrgPayee.Rows.Count>0)
				{
					// Reactivates the last remaining row so a further delete has a target.
					ugTempChrgPayee.ActiveRow = ugTempChrgPayee.Rows[ugTempChrgPayee.Rows.Count - 1];
				}
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message,"Remove Error");
			}
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{			
			if (txtSA.Text.Trim() == "")
			{
				StandardMsgBox.MandatoryFail(ref txtSA, "SA");
				return;
			}

			if (txtPort.Text.Trim() == "")
			{
				StandardMsgBox.MandatoryFail(ref txtPort, "Port");
				return;
			}

			// The grid is empty when no filter has run, or after the Port or SA button cleared its
			// data source.
			if (ugTempChrgPayee.Rows.Count < 1)
			{
				MessageBox.Show("Empty Record To Save, Please Check...!","Error");
				return;
			}

			if (SaveRec())
				StandardMsgBox.SaveSuccess("TempChrgPayee");
		}

		/// <summary>
		/// Returns true only when the database update succeeds; errors are reported here and give
		/// false.
		/// </summary>
		private bool SaveRec()
		{
			bool retVal = false;
			
			try
			{
				// Every loaded row is marked for deletion, then rebuilt from the grid. The stored
				// set for this filter therefore equals the grid rows that have a payee: three grid
				// lines with one blank payee save two rows.
				for (int a=0; a < MasterAdapter.ds.Tables["TempChrgPayee"].Rows.Count; a++)
				{
					DataRow dr = MasterAdapter.ds.Tables["TempChrgPayee"].Rows[a];
					dr.Delete();

				}

				for (int ii=0; ii < MasterAdapter.ds.Tables["TblResult_Clone"].Rows.Count; ii++)
				{
					if (MasterAdapter.ds.Tables["TblResult_Clone"].Rows[ii].RowState == DataRowState.Deleted)
					{
						continue;
					}									
					DataRow drCur = MasterAdapter.ds.Tables["TblResult_Clone"].Rows[ii];

					// A blank payee is not saved, so clearing a payee in the grid removes its
					// stored row.
					if (drCur["payee_type"].ToString() == "")
					{
						continue;
					}					
	
					DataRow dr = MasterAdapter.ds.Tables["TempChrgPayee"].NewRow();
					// sa comes from the grid row, which holds the SA the lines were loaded for,
					// rather than the text box, which may have been edited since.
					dr["sa"] = drCur["sa"];
					dr["port"] = drCur["port"];
					dr["sales_code"] = drCur["sales_code"];
					dr["payee_type"] = drCur["payee_type"];
					dr["code"] = drCur["code"];
						
					MasterAdapter.ds.Tables["TempChrgPayee"].Rows.Add(dr);

				}

				// Sends the deletions and inserts through the adapter that last loaded
				// TempChrgPayee in SetDataTable.
				retVal = ceSqlMethod.sqlFinance.UpdateTable("TempChrgPayee",
				ref MasterAdapter.adTemplateChargePayee,ref MasterAdapter.ds);

				if (!retVal)
				{
					StdMsgBox.UpdateError("TempChrgPayee",ceSqlMethod.sqlFinance.GetErrorMsg);
					retVal = false;
					return retVal;
				}

				retVal = true;
			}

			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source +"\n" + ex.Message,"SaveRec");
				retVal = false;
			}

			return retVal;
		}

        private void butPort_Click(object sender, EventArgs e)
        {
			// Clearing the grid makes the user run Filter again for the new port before saving.
			ugTempChrgPayee.DataSource = null;
			string sCode = "";
			string sType = "";
			string sDescr = "";

			if (!PortList(ref sCode, ref sType, ref sDescr))
			{
				StdMsgBox.GeneralInfo(MasterOpenTb.errMsg);
				return;
			}

			// The text box gets the description column of the chosen SystemParam row, not its
			// code; MaxLength limits only typing, not this assignment.
			txtPort.Text = sDescr;

			// Loads template charge lines for the chosen port into the shared data set under
			// Inv_Template_Charge.
			GetInvoiceTemplateCharge();
        }
		#endregion

		#region Function - Set Filter Group 
		/// <summary>
		/// Lists every Fin_Table code and preselects the first, so Filter has a group as soon as
		/// the form opens.
		/// </summary>
		private void SetFilterGroup()
		{
			cmbGroup.Text = "";
			cmbGroup.Items.Clear();

			for (int ii=0; ii <= MasterAdapter.ds.Tables["Fin_Table"].Rows.Count-1; ii++)
			{
				string sCode = MasterAdapter.ds.Tables["Fin_Table"].Rows[ii]["Code"].ToString();
				cmbGroup.Items.Add(sCode);
			}

			if (cmbGroup.Items.Count > 0)
			{
				cmbGroup.SelectedIndex = 0;
				cmbGroup.Text = cmbGroup.Text;
			}
		}
		#endregion

		private void GetInvoiceTemplateCharge()
		{
			string sSQLCmd;
			sSQLCmd = "SELECT sales_code, port, code FROM Inv_Template_charge WHERE port = '" + txtPort.Text.Replace("'", "''") + "'";

			MasterAdapter.SetInvTemplateCharge();
			if (!ceSqlMethod.sqlFinance.OpenTable("Inv_Template_Charge",sSQLCmd, ref MasterAdapter.ds,
				ref MasterAdapter.adInvTemplateCharge))
			{
				StdMsgBox.GeneralErr(ceSqlMethod.sqlFinance.GetErrorMsg,"Inv_Template_charge");
				return;
			}
		}

		/// <summary>
		/// Shows a lookup over the cached SystemParam rows and returns whether the user picked one.
		/// It returns false, showing nothing, when that table hasn't been loaded. The outputs are
		/// set in the order the columns were added (code, type, description) and stay unchanged
		/// when nothing is picked.
		/// </summary>
		static public bool PortList(ref string sReturn_Code, ref string sReturn_Type, ref string sReturn_Desc)
		{
			bool retVal = false;

			try
			{
				if (MasterAdapter.ds.Tables.Contains("SystemParam"))
				{
					frmULookup frmlookup = new frmULookup();

					frmlookup.colList.Add("codes", "Code", 30, "", true, "");
					frmlookup.colList.Add("types", "Type", 80, "", true, "");
					frmlookup.colList.Add("descr", "Description", 200, "", true, "");

					frmlookup.title = "Port Listing";
					frmlookup.dt = MasterAdapter.ds.Tables["SystemParam"];
					frmlookup.filter = "";
					frmlookup.ShowDialog();

					if (frmlookup.bSelected)
					{
						sReturn_Code = frmlookup.sSelected[0];
						sReturn_Type = frmlookup.sSelected[1];
						sReturn_Desc = frmlookup.sSelected[2];
					}
					retVal = frmlookup.bSelected;
				}
			}

			catch(Exception Ex)
			{
				StdMsgBox.GeneralErr(Ex.Source + "\n" + Ex.Message, "Port List");
				retVal = false;
			}

			return retVal;
		}

		/// <summary>
		/// Loads the branch's traders, then opens a lookup restricted to is_sa=1; only a confirmed
		/// pick updates the SA box.
		/// </summary>
		private void butSA_Click(object sender, System.EventArgs e)
		{
			ugTempChrgPayee.DataSource = null;			
			if (!finMasterLib.MasterOpenTb.Trader(common.Profile.pBranch))
			{
				StdMsgBox.GeneralInfo(finMasterLib.MasterOpenTb.errMsg); 
				return;
			}

			if (finMasterLib.MasterLookupTb.Trader(common.Profile.pBranch,"is_sa=1"))
			{
				txtSA.Text = finMasterLib.MasterLookupTb.sReturn;
				LoadTrader(txtSA.Text);
			}
		}

		/// <summary>
		/// Checks that the chosen code has a row in the Trader table for the current branch,
		/// reporting an error when the search fails or finds no row.
		/// </summary>
		private void LoadTrader(string code )
		{
			DataRow drCur=null;
			try
			{

				if (!DataUtil.FindRec(ref drCur,MasterAdapter.ds.Tables[MasterTBName.Trader],
					"branch='"+ common.Profile.pBranch +"' and trader = '"+ code +"'"))
				{
					StdMsgBox.GeneralInfo(common.DataUtil.errMsg);
					return;
				}

				if (drCur == null)
				{
					StdMsgBox.RecNoFound("Trader");
					return;
				}
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source +"\n" +ex.Message,"LoadTrader");
			}
		}

		/// <summary>
		/// Hit-tests the layout's UI elements to find the grid row under a single left click.
		/// </summary>
		private void ugTempChrgPayee_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				UltraGridRow row = null;
				UIElement element = ugTempChrgPayee.DisplayLayout.UIElement.ElementFromPoint(new Point(e.X, e.Y));
				row = (UltraGridRow)element.GetContext(typeof(UltraGridRow));

				if (row == null)
				{
					return;
				}									
			}
		}

	}
}
