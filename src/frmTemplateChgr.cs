namespace ra.ce.fin.finMaster
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;

	public class frmTemplateChgr : System.Windows.Forms.Form
	{
		internal System.Windows.Forms.Label lblUser;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ComboBox cbGroup;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.GroupBox groupBox2;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddSales;
		private Infragistics.Win.UltraWinGrid.UltraGridRow ChartRow;
		private System.Windows.Forms.Button butRemove;
		private System.Windows.Forms.Button butAdd;
		private Infragistics.Win.UltraWinGrid.UltraGrid ug;
		private System.Windows.Forms.ContextMenu cMnuList;
		private System.Windows.Forms.MenuItem mnuNewCharge;
		private Infragistics.Win.UltraWinGrid.UltraDropDown uddPort;

		private DataSet ds = new DataSet();
		private DataView dv = new DataView();
		private string sTitle = "";
		private DataTable dtChargeDtlClone = new DataTable();
		private System.Data.DataTable dtChargeClone = new DataTable();

		private System.ComponentModel.Container components = null;
		private Infragistics.Win.ValueList objValueList = new Infragistics.Win.ValueList();

		public frmTemplateChgr()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblDesc = new System.Windows.Forms.Label();
			this.cbGroup = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.butSave = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.uddPort = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.uddSales = new Infragistics.Win.UltraWinGrid.UltraDropDown();
			this.butRemove = new System.Windows.Forms.Button();
			this.butAdd = new System.Windows.Forms.Button();
			this.ug = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.cMnuList = new System.Windows.Forms.ContextMenu();
			this.mnuNewCharge = new System.Windows.Forms.MenuItem();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uddPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ug)).BeginInit();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(416, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(224, 28);
			this.lblUser.TabIndex = 149;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(662, 28);
			this.lblTitle.TabIndex = 148;
			this.lblTitle.Text = "     Template Charges" ;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.lblDesc,
																					this.cbGroup,
																					this.label1,
																					this.butSave,
																					this.butExit});
			this.groupBox1.Location = new System.Drawing.Point(8, 32);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(640, 64);
			this.groupBox1.TabIndex = 150;
			this.groupBox1.TabStop = false;
			// 
			// lblDesc
			// 
			this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDesc.Location = new System.Drawing.Point(152, 27);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(344, 16);
			this.lblDesc.TabIndex = 155;
			// 
			// cbGroup
			// 
			this.cbGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbGroup.Location = new System.Drawing.Point(72, 24);
			this.cbGroup.Name = "cbGroup";
			this.cbGroup.Size = new System.Drawing.Size(72, 21);
			this.cbGroup.TabIndex = 2;
			this.cbGroup.SelectedIndexChanged += new System.EventHandler(this.cbGroup_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Group";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(520, 16);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(48, 39);
			this.butSave.TabIndex = 153;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(576, 16);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(48, 39);
			this.butExit.TabIndex = 154;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.uddPort,
																					this.uddSales,
																					this.butRemove,
																					this.butAdd,
																					this.ug});
			this.groupBox2.Location = new System.Drawing.Point(8, 104);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(640, 384);
			this.groupBox2.TabIndex = 151;
			this.groupBox2.TabStop = false;
			this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
			// 
			// uddPort
			// 
			this.uddPort.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddPort.DisplayMember = "";
			this.uddPort.Location = new System.Drawing.Point(96, 232);
			this.uddPort.Name = "uddPort";
			this.uddPort.Size = new System.Drawing.Size(448, 96);
			this.uddPort.TabIndex = 157;
			this.uddPort.Text = "ultraDropDown1";
			this.uddPort.ValueMember = "";
			this.uddPort.Visible = false;
			this.uddPort.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uddPort_InitializeLayout);
			// 
			// uddSales
			// 
			this.uddSales.Cursor = System.Windows.Forms.Cursors.Default;
			this.uddSales.DisplayMember = "";
			this.uddSales.Location = new System.Drawing.Point(16, 104);
			this.uddSales.Name = "uddSales";
			this.uddSales.Size = new System.Drawing.Size(448, 96);
			this.uddSales.TabIndex = 156;
			this.uddSales.Text = "ultraDropDown1";
			this.uddSales.ValueMember = "";
			this.uddSales.Visible = false;
			this.uddSales.RowSelected += new Infragistics.Win.UltraWinGrid.RowSelectedEventHandler(this.uddSales_RowSelected);
			this.uddSales.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.uddSales_InitializeLayout);
			// 
			// butRemove
			// 
			this.butRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butRemove.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butRemove.Location = new System.Drawing.Point(576, 72);
			this.butRemove.Name = "butRemove";
			this.butRemove.Size = new System.Drawing.Size(48, 39);
			this.butRemove.TabIndex = 155;
			this.butRemove.Click += new System.EventHandler(this.butRemove_Click);
			// 
			// butAdd
			// 
			this.butAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butAdd.Location = new System.Drawing.Point(576, 24);
			this.butAdd.Name = "butAdd";
			this.butAdd.Size = new System.Drawing.Size(48, 39);
			this.butAdd.TabIndex = 154;
			this.butAdd.Click += new System.EventHandler(this.butAdd_Click);
			// 
			// ug
			// 
			this.ug.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ug.Cursor = System.Windows.Forms.Cursors.Default;
			this.ug.Location = new System.Drawing.Point(8, 16);
			this.ug.Name = "ug";
			this.ug.Size = new System.Drawing.Size(560, 360);
			this.ug.TabIndex = 150;
			this.ug.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ug_MouseDown);
			this.ug.AfterCellListCloseUp += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ug_AfterCellListCloseUp);
			this.ug.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ug_InitializeLayout);
			// 
			// cMnuList
			// 
			this.cMnuList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					 this.mnuNewCharge});
			this.cMnuList.Popup += new System.EventHandler(this.cMnuList_Popup);
			// 
			// mnuNewCharge
			// 
			this.mnuNewCharge.Index = 0;
			this.mnuNewCharge.Text = "Add Charge Detail";
			this.mnuNewCharge.Click += new System.EventHandler(this.mnuNewCharge_Click);
			// 
			// frmTemplateChgr
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Gainsboro;
			this.ClientSize = new System.Drawing.Size(662, 493);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.groupBox2,
																		  this.groupBox1,
																		  this.lblUser,
																		  this.lblTitle});
			this.Name = "frmTemplateChgr";
			this.Text = "Template Charges" ;
			this.Load += new System.EventHandler(this.frmCT_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uddPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uddSales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ug)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if( !ChkUGridMandatory())
				return;

			if (!checkCodeGrid())
			{
				return;
			}

			if(SaveRec())
				ra.ce.common.StdMsgBox.SaveSuccess();
			
		}

		/// <summary>
		/// Saves the header rows, then the detail rows, then writes both to the database. The later
		/// steps run only if the earlier ones succeed, and any exception is reported and gives
		/// false.
		/// </summary>
		private bool SaveRec()
		{
			bool blOK = false;
			
			try
			{

				// Header rows must be rebuilt before detail rows. Nothing reaches the database
				// until UpdateTb, so a failure here leaves the database untouched.
				if(SaveRecMain())
				{
					if(SaveRecDetail())
					{
						DataTable dt = ds.Tables["Inv_Template_Dtl"];
						blOK = UpdateTb();
						// The saved sales codes are the ones a later change is matched against.
						if (blOK)
							ds.Tables["Inv_Charge_Clone"].AcceptChanges();
					}
					else
						blOK = false;
				}
			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRec");
				blOK = false;
			}
			return blOK;
		}

		/// <summary>
		/// Rebuilds Inv_Template_charge from the edited copy in Inv_Charge_Clone. Every live clone
		/// row first removes the loaded rows with the same code and sales code, and is then added
		/// back as a new row. The adapter then sends deletes and inserts, never updates.
		/// </summary>
		private bool SaveRecMain()
		{
			bool blOK = false;
			
			try
			{
				// All deletes must finish before any insert. DataTable.Select returns current rows
				// only, so rows already deleted are not matched again. If both steps ran in one
				// loop, a later clone row with the same code and sales code (say, two ports) would
				// delete the row just added for the earlier one.
				for (int i = 0; i < ds.Tables["Inv_Charge_Clone"].Rows.Count; i++)
				{

					// Rows removed from the clone are skipped here. Their loaded rows were already
					// deleted by deleteRecord.
					if (ds.Tables["Inv_Charge_Clone"].Rows[i].RowState == DataRowState.Deleted)
						continue;


					DataRow dr = ds.Tables["Inv_Charge_Clone"].Rows[i];
					string code = dr["code"].ToString();
					string sales_code = dr["sales_code"].ToString();
					DataRow[] dRow = ds.Tables["Inv_Template_charge"].Select(
						"code ='" + code + "'"
						+ " and sales_code ='" + sales_code + "' " );
					if (dRow.Length > 0)
					{
						DataRow dRow1 = null;
						for(int k = 0; k < dRow.Length; k++)
						{
							dRow1 = dRow[k];
							dRow1.Delete();
						}
					}
					// A changed sales code also removes the loaded rows under the old one, and
					// moves its detail lines to the new one.
					if (dr.HasVersion(DataRowVersion.Original)
						&& dr["sales_code", DataRowVersion.Original].ToString() != sales_code)
					{
						string old_sales_code = dr["sales_code", DataRowVersion.Original].ToString();
						string fil = "code ='" + code + "' and sales_code ='" + old_sales_code + "' ";
						foreach (DataRow drOld in ds.Tables["Inv_Template_charge"].Select(fil))
							drOld.Delete();
						// Detail lines carry no port, so they stay while another row keeps the old code.
						if (ds.Tables["Inv_Charge_Clone"].Select(fil).Length == 0)
						{
							foreach (DataRow drOld in ds.Tables["Inv_Template_Dtl"].Select(fil))
								drOld.Delete();
							foreach (DataRow drDtl in ds.Tables["Inv_ChgDtl_Clone"].Select(fil))
								drDtl["sales_code"] = sales_code;
						}
					}
				}

				for (int i = 0; i < ds.Tables["Inv_Charge_Clone"].Rows.Count; i++)
				{

					if (ds.Tables["Inv_Charge_Clone"].Rows[i].RowState == DataRowState.Deleted)
						continue;

					DataRow dr = ds.Tables["Inv_Charge_Clone"].Rows[i];
					string code = dr["code"].ToString();
					string sales_code = dr["sales_code"].ToString();
                    
					DataRow drInv = ds.Tables["Inv_Template_charge"].NewRow();
					// The group always comes from the combo box, not from the clone row's own
					// code.
					drInv["code"] = cbGroup.Text;
					drInv["sales_code"] = dr["sales_code"];
					drInv["sales_descr"] = dr["sales_descr"];
					// Amounts are converted from their text form, so a blank or null cell is
					// passed to ConvertStrToDouble as an empty string.
					drInv["cont20"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont20"].ToString());
					drInv["cont40"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont40"].ToString());
					drInv["cont45"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont45"].ToString());
					drInv["optional"] = dr["optional"];
					drInv["type"] = dr["type"];
					drInv["port"] = dr["port"].ToString();
					ds.Tables["Inv_Template_charge"].Rows.Add(drInv);

				}

				blOK = true;

			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRecMain");
				blOK = false;
			}
			return blOK;
		}

		/// <summary>
		/// Same delete-then-insert rebuild as SaveRecMain, applied to the quantity-range lines in
		/// Inv_ChgDtl_Clone against Inv_Template_Dtl. With two range lines for one sales code, the
		/// first pass deletes all loaded lines for that code and the second pass adds both back.
		/// </summary>
		private bool SaveRecDetail()
		{
			bool blOK = false;
			
			try
			{
				for (int i = 0; i < ds.Tables["Inv_ChgDtl_Clone"].Rows.Count; i++)
				{

					if (ds.Tables["Inv_ChgDtl_Clone"].Rows[i].RowState == DataRowState.Deleted)
						continue;

					DataRow dr = ds.Tables["Inv_ChgDtl_Clone"].Rows[i];
					string code = dr["code"].ToString();
					string sales_code = dr["sales_code"].ToString();
                    
					DataRow[] dRow = ds.Tables["Inv_Template_Dtl"].Select(
						"code ='" + code + "'"
						+ " and sales_code ='" + sales_code + "' " );
					if (dRow.Length > 0)
					{
						DataRow dRow1 = null;
						for(int k = 0; k < dRow.Length; k++)
						{
							dRow1 = dRow[k];
							dRow1.Delete();
						}
					}
				}

				for (int i = 0; i < ds.Tables["Inv_ChgDtl_Clone"].Rows.Count; i++)
				{

					if (ds.Tables["Inv_ChgDtl_Clone"].Rows[i].RowState == DataRowState.Deleted)
						continue;

					DataRow dr = ds.Tables["Inv_ChgDtl_Clone"].Rows[i];
					string code = dr["code"].ToString();
					string sales_code = dr["sales_code"].ToString();
					string frmNo = dr["frmNo"].ToString();
					string toNo = dr["toNo"].ToString();
                    
					DataRow drInv = ds.Tables["Inv_Template_Dtl"].NewRow();
					// The keys are trimmed here, and in mnuNewCharge, so a detail line still
					// matches its header's code and sales code.
					drInv["code"] = dr["code"].ToString().Trim();
					drInv["sales_code"] = dr["sales_code"].ToString().Trim();
					drInv["cont20"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont20"].ToString());
					drInv["cont40"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont40"].ToString());
					drInv["cont45"] = ra.ce.common.ConvertUtil.ConvertStrToDouble(dr["cont45"].ToString());
					drInv["frmNo"] = dr["frmNo"];
					drInv["toNo"] = dr["toNo"];
                    
					ds.Tables["Inv_Template_Dtl"].Rows.Add(drInv);
				}

				blOK = true;

			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRecDetail");
				blOK = false;
			}
			return blOK;
		}

		//==========================================================
		private bool checkCode(string salesCode)
		{
			return true;
		}

		/// <summary>
		/// Checks each grid row before saving. A port is required exactly when the sales code falls
		/// in one of the port ranges, and is refused otherwise. The same sales code, group and port
		/// may appear only once.
		/// </summary>
		private bool checkCodeGrid()
		{
			bool blOK = false;
			string scode = "";
			string sSalecode = "";
			string sPort ="";
			bool bChk = false;

			try
			{

				foreach(Infragistics.Win.UltraWinGrid.UltraGridRow dr in ug.Rows)
				{
					scode = dr.Cells["sales_code"].Value.ToString();
					sSalecode = dr.Cells["code"].Value.ToString();
					sPort = dr.Cells["port"].Value.ToString();
					
					// A sales code is in SaleCodePort only if it lies inside a range loaded from
					// PortFilt by LoadTable.
					bChk = GetPortRange(scode);
					if (!bChk && sPort !="")
					{
						ra.ce.common.StandardMsgBox.GeneralInformation("Cannot have port for this sales code [" + scode +  "].","");
						return false;
					}
					if (bChk && sPort =="")
					{
						ra.ce.common.StandardMsgBox.GeneralInformation("Must have a port for this sales code [" + scode +  "].","");
						return false;
					}

					DataRow[] dRow = ds.Tables["Inv_Charge_Clone"].Select(
						"sales_code='" + scode +
						"' and code ='" + sSalecode + 
						"' and port = '" + sPort + "'" );
					
					// The grid row itself is one of the matches, so more than one match means a
					// duplicate.
					if (dRow.Length > 1)
					{

						ra.ce.common.StdMsgBox.RecExist("Sales Code :" + scode);
						blOK = false;
						return blOK ;

					}
				}
				
				blOK = true;

			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRec");
				blOK = false;
			}
			return blOK;
		}

		/// <summary>
		/// True when the sales code is in any port-requiring range loaded into SaleCodePort.
		/// </summary>
		private bool GetPortRange(string scode)
		{
			string fil = "code = '" + scode + "'";
			DataRow[] dr = ds.Tables["SaleCodePort"].Select(fil);
			if (dr.Length >0)
				return true;
			else
				return false;
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal. For example,
		/// O'Brien becomes O''Brien.
		/// </summary>
		private static string SqlText(object value)
		{
			return Convert.ToString(value).Replace("'", "''");
		}
		//==========================================================
		private bool UpdateTb()
		{
			bool blOK = false;

			try
			{
				try
				{
					ra.ce.common.ceSqlMethod.sqlFinance.BeginTrans();
					// Both adapters must join the transaction before any UpdateTable call.
					// Otherwise their commands would run outside it and could not be rolled back.
					ra.ce.common.ComSqlUtil.SetTrans(ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateCharge, ra.ce.common.ceSqlMethod.sqlFinance.GetTransaction, true, true, true);
					ra.ce.common.ComSqlUtil.SetTrans(ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateChargeDtl, ra.ce.common.ceSqlMethod.sqlFinance.GetTransaction, true, true, true);

					if (!ra.ce.common.ceSqlMethod.sqlFinance.UpdateTable("Inv_Template_charge", ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateCharge, ref ds))
					{
						ra.ce.common.ceSqlMethod.sqlFinance.RollbackTrans();
						ra.ce.common.StdMsgBox.UpdateError("Inv_Template_charge", ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg);
						return blOK;
					}

					if (!ra.ce.common.ceSqlMethod.sqlFinance.UpdateTable("Inv_Template_Dtl", ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateChargeDtl, ref ds))
					{
						ra.ce.common.ceSqlMethod.sqlFinance.RollbackTrans();
						ra.ce.common.StdMsgBox.UpdateError("Inv_Template_Dtl", ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg);
						return blOK;
					}

					ra.ce.common.ceSqlMethod.sqlFinance.CommitTrans();

					blOK = true;

				}
				catch (Exception exc)
				{
					ra.ce.common.ceSqlMethod.sqlFinance.RollbackTrans();
					ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRec");
					blOK = false;
				}
			}
			finally
			{
				// The adapters are released from the transaction on every path, including rollback
				// and exceptions. This stops a later open or save from reusing a finished
				// transaction.
				ra.ce.common.ComSqlUtil.FreeTrans(ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateCharge);
				ra.ce.common.ComSqlUtil.FreeTrans(ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateChargeDtl);
			}
			return blOK;
		}

		//==========================================================
		private void frmCT_Load(object sender, System.EventArgs e)
		{
			SetUI();
			if( !LoadTable() )
			{
				this.Close();
				return;
			}
			SetCboBox();
			SetDefaultValue();
			if( !SetDataTable() )
				return;
			SetDropDownGrid();
			SetDropDownPortGrid();
		}

		private void SetUI()
		{
			ra.ce.common.StandardUI.SetFrmPro(this);
			ra.ce.common.StandardUI.SetLblUsrPro(ref lblTitle);
			ra.ce.common.StandardUI.SetLblUsrPro(ref lblUser);
			ra.ce.common.StandardUI.SetBtnPro(ref butSave, ref ra.ce.common.frmImage.ImgLst32, (int)ra.ce.common.StdBtnImg32.Save);
			ra.ce.common.StandardUI.SetBtnPro(ref butExit, ref ra.ce.common.frmImage.ImgLst32, (int)ra.ce.common.StdBtnImg32.Exit);
			ra.ce.common.StandardUI.SetBtnPro(ref butAdd, ref ra.ce.common.frmImage.ImgLst32, (int)ra.ce.common.StdBtnImgNo32.butCopyAttachment);
			ra.ce.common.StandardUI.SetBtnPro(ref butRemove, ref ra.ce.common.frmImage.ImgLst32, (int)ra.ce.common.StdBtnImgNo32.butRemove);
			ra.ce.common.StandardUI.SetUGrid(ref ug);
			ra.ce.common.StandardUI.SetUDropDown(ref uddSales);
			ra.ce.common.StandardUI.SetUDropDown(ref uddPort);
			ra.ce.common.StandardUI.SetLblPro(ref lblDesc);
		}

		private bool LoadTable()
		{
			try
			{
				// Category CT rows are the charge groups listed in the combo box.
				string sql = "SELECT Fin_Table.Code,Fin_Table.Descr FROM Fin_Table WHERE Fin_Table.Category = 'CT'";
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("Fin_Table",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adGeneral))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "Fin_Table");
					return false;
				}


				sql = "SELECT SaleCode.code,SaleCode.descr FROM SaleCode WHERE SaleCode.branch = '" + SqlText(ra.ce.common.Profile.pBranch) + "'";
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("SaleCode",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adGeneral))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "SaleCode");
					return false;
				}

				sql = "SELECT Fin_Table.Code,Fin_Table.Type FROM Fin_Table WHERE Fin_Table.Category = 'TCF'";
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("PortFilt",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adGeneral))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "Fin_Table");
					return false;
				}

				// TOP 0 creates an empty SaleCodePort with the right columns, so the range queries
				// below can append to it.
				sql = "SELECT TOP 0 SaleCode.code,SaleCode.descr FROM SaleCode WHERE SaleCode.branch = '" + SqlText(ra.ce.common.Profile.pBranch) + "'";
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("SaleCodePort",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adGeneral))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "SaleCodePort");
					return false;
				}

				// Each PortFilt row gives a range: Code is the lower bound and Type the upper.
				// Sales codes are compared as strings, so code 'A10' falls between 'A1' and 'A2'.
				for (int i = 0; i < ds.Tables["PortFilt"].Rows.Count; i++)
				{
					sql = "SELECT SaleCode.code,SaleCode.descr FROM SaleCode WHERE SaleCode.branch = '" + SqlText(ra.ce.common.Profile.pBranch) + "'";
					sql = sql + " and code >= '" + SqlText(ds.Tables["PortFilt"].Rows[i]["Code"].ToString()) + "'";
					sql = sql + " and code <= '" + SqlText(ds.Tables["PortFilt"].Rows[i]["Type"].ToString()) + "'";
					if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTableAppend("SaleCodePort",sql, ref ds))
					{
						ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "SaleCodePort");
						return false;
					}

				}

				// The port list is read through sqlWork, not sqlFinance.
				sql = "select Code as codes ,type as types,Description as descr from SystemParam where type = 'IDP 'or type = 'EDP'" ;
				if (!ra.ce.common.ceSqlMethod.sqlWork.OpenTable("SystemParam",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adGeneral))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "SystemParam ");
					return false;
				}

				return true;
			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(
					exc.TargetSite.ToString() + "\n" 
					+ exc.Source + "\n"
					+ exc.Message, "InvBatch");
				return false;
			}
		}

		private void SetCboBox()
		{
			cbGroup.Items.Clear();
			for (int i=0;i<=ds.Tables["Fin_Table"].Rows.Count-1;i++)
			{
				string s = ds.Tables["Fin_Table"].Rows[i]["Code"].ToString();
				cbGroup.Items.Add(s);
			}		
		}

		/// <summary>
		/// This needs at least one charge group, because it reads row 0 of Fin_Table.
		/// </summary>
		private void SetDefaultValue()
		{
			// Setting the index fires cbGroup_SelectedIndexChanged, which also loads the template
			// for that group.
			cbGroup.SelectedIndex = 0;
			lblDesc.Text = ds.Tables["Fin_Table"].Rows[0]["Descr"].ToString();
		}
		
		private void ug_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["code"].Hidden = true;
			e.Layout.Bands[0].Columns["sales_code"].Header.Caption = "Sales Code";
			e.Layout.Bands[0].Columns["sales_code"].Width = 50;
			e.Layout.Bands[0].Columns["sales_code"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["sales_descr"].Header.Caption = "Descrption";
			e.Layout.Bands[0].Columns["sales_descr"].Width = 180;

			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont20"], "Cont 20", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont40"], "Cont 40", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[0].Columns["cont45"], "Cont 45", 30);
			e.Layout.Bands[0].Columns["cont20"].DefaultCellValue = 0.0;
			e.Layout.Bands[0].Columns["cont40"].DefaultCellValue = 0.0;
			e.Layout.Bands[0].Columns["cont45"].DefaultCellValue = 0.0;
			e.Layout.Bands[0].Columns["optional"].Header.Caption = "Optional";
			e.Layout.Bands[0].Columns["optional"].Width = 30;
			e.Layout.Bands[0].Columns["type"].Header.Caption = "Charges";
			e.Layout.Bands[0].Columns["type"].Width = 40;
			e.Layout.Bands[0].Columns["type"].ValueList = this.objValueList;
			e.Layout.Bands[0].Columns["port"].Header.Caption = "Port";
			e.Layout.Bands[0].Columns["port"].Width = 50;
			e.Layout.Bands[0].Columns["port"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.AllowEdit ;

			//Detail

			e.Layout.Bands[1].Columns["code"].Hidden = true;
			// The detail band hides its keys. They are filled from the header row when a line is
			// added.
			e.Layout.Bands[1].Columns["sales_code"].Hidden = true;
			
			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[1].Columns["cont20"], "Cont 20", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[1].Columns["cont40"], "Cont 40", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat(e.Layout.Bands[1].Columns["cont45"], "Cont 45", 30);
			e.Layout.Bands[1].Columns["cont20"].DefaultCellValue = 0.0;
			e.Layout.Bands[1].Columns["cont40"].DefaultCellValue = 0.0;
			e.Layout.Bands[1].Columns["cont45"].DefaultCellValue = 0.0;
			e.Layout.Bands[1].Columns["frmNo"].DefaultCellValue = 0;
			e.Layout.Bands[1].Columns["frmNo"].Header.Caption = "From";
			e.Layout.Bands[1].Columns["frmNo"].Width = 20;
			e.Layout.Bands[1].Columns["toNo"].DefaultCellValue = 0;
			e.Layout.Bands[1].Columns["toNo"].Header.Caption = "To";
			e.Layout.Bands[1].Columns["toNo"].Width = 20;
			
			foreach( Infragistics.Win.UltraWinGrid.UltraGridRow dr in ug.Rows )
			{
				if(!dr.ChildBands.HasChildRows)
					dr.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Always;
				else
					dr.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Always;
			}
			
		}

		//====================================================================
		private bool SetDataTable()
		{
			try
			{
				string sql = "SELECT  code, sales_code, sales_descr, type, cont20, cont45, optional, port, cont40 FROM Inv_Template_charge "
					+ "WHERE code = '" + SqlText(cbGroup.SelectedItem) + "'";
					
					ra.ce.fin.finMasterLib.MasterAdapter.SetInvTemplateCharge();
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("Inv_Template_charge",sql, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateCharge))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "Inv_Template_charge");
					return false;
				}
				string sql1 = "select code,sales_code,frmNo,toNo, cont20, cont40,cont45 from Inv_Template_Dtl where code = '" + SqlText(cbGroup.SelectedItem) + "'";
				
				ra.ce.fin.finMasterLib.MasterAdapter.SetInvTemplateChargeDtl();
				if (!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("Inv_Template_Dtl",sql1, ref ds, ref ra.ce.fin.finMasterLib.MasterAdapter.adInvTemplateChargeDtl))
				{
					ra.ce.common.StdMsgBox.GeneralErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg, "Inv_Template_Dtl");
					return false;
				}
				
				// When the group changes, the clone is emptied and refilled by merging a fresh
				// copy with the same table name. This keeps the existing DataTable, and so the
				// relation and grid binding, in place.
				if (!ds.Tables.Contains("Inv_Charge_Clone"))
				{
					dtChargeClone = ds.Tables["Inv_Template_charge"].Copy();
					dtChargeClone.TableName = "Inv_Charge_Clone";
					ds.Tables.Add(dtChargeClone);
				}
				else
				{
					dtChargeClone = ds.Tables["Inv_Template_charge"].Copy();
					dtChargeClone.TableName = "Inv_Charge_Clone";
					ds.Tables["Inv_Charge_Clone"].Clear();
					ds.Tables["Inv_Charge_Clone"].DataSet.Merge(dtChargeClone);
				}

				if (!ds.Tables.Contains("Inv_ChgDtl_Clone"))
				{
					dtChargeDtlClone = ds.Tables["Inv_Template_Dtl"].Copy();
					dtChargeDtlClone.TableName = "Inv_ChgDtl_Clone";
					ds.Tables.Add(dtChargeDtlClone);
				}
				else
				{
					ds.Tables["Inv_ChgDtl_Clone"].Clear();
					dtChargeDtlClone = ds.Tables["Inv_Template_Dtl"].Copy();
					dtChargeDtlClone.TableName = "Inv_ChgDtl_Clone";
					ds.Tables["Inv_ChgDtl_Clone"].DataSet.Merge(dtChargeDtlClone);
				}
				
				// Load dropdown for chg type column
				objValueList.ValueListItems.Clear();
				objValueList.ValueListItems.Add("I", "Non-Fix");
				objValueList.ValueListItems.Add("F", "Fix");
				// Set relationship
				SetTableRelation();
				// Load grid
				dv.Table = ds.Tables["Inv_Charge_Clone"];
				ug.DataSource = dv;

				foreach( Infragistics.Win.UltraWinGrid.UltraGridRow dr in ug.Rows )
				{
					// Rows without details still show the expander only when they have children.
					// Rows with details always show it.
					if(!dr.ChildBands.HasChildRows)
						dr.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.CheckOnExpand;
					else
						dr.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Always;
				}
				return true;
			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(
					exc.TargetSite.ToString() + "\n" 
					+ exc.Source + "\n"
					+ exc.Message, "Inv_Template_charge");
				return false;
			}
		}
		//========================================================================
		private void SetTableRelation()
		{
			
			if (!ds.Relations.Contains("Inv_Temp"))
			{

				DataColumn parentCol1 = ds.Tables["Inv_Charge_Clone"].Columns["code"];
				DataColumn parentCol = ds.Tables["Inv_Charge_Clone"].Columns["sales_code"];
				DataColumn childCol1 = ds.Tables["Inv_ChgDtl_Clone"].Columns["code"];
				DataColumn childCol = ds.Tables["Inv_ChgDtl_Clone"].Columns["sales_code"];
				DataColumn[] parentColumns = new DataColumn[2]; 
				DataColumn[] childColumns = new DataColumn[2];
				parentColumns[0] = parentCol1 ;
				parentColumns[1] = parentCol ;
				childColumns[0] = childCol1 ;
				childColumns[1] = childCol ;
				// createConstraints is false, so details may exist without a matching header.
				// Deleting a header then does not cascade, and deleteRecord removes the children
				// itself.
				ds.Relations.Add("Inv_Temp", parentColumns, childColumns, false);
			}
		}

		private void cbGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DataRow[] dr = ds.Tables["Fin_Table"].Select("Code='" + cbGroup.SelectedItem + "'");
			if (dr.Length > 0)
				lblDesc.Text = dr[0]["Descr"].ToString();
			else
				lblDesc.Text = "";
			if( !SetDataTable() )
			{
			}
		}

		//====================================================
		private void SetDropDownGrid()
		{
			uddSales.DataSource = ds.Tables["SaleCode"];
			uddSales.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			uddSales.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			uddSales.DisplayLayout.Bands[0].Columns["code"].Width = 50;
			uddSales.DisplayLayout.Bands[0].Columns["descr"].Width = 250;
			uddSales.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			uddSales.ValueMember = "code";
			uddSales.DisplayMember = "code";
			ug.DisplayLayout.Bands[0].Columns["sales_code"].ValueList = uddSales;

		}

		private void SetDropDownPortGrid()
		{
			uddPort.DataSource = ds.Tables["SystemParam"];
			uddPort.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			uddPort.DisplayLayout.Bands[0].Columns["types"].Header.Caption = "Type";
			uddPort.DisplayLayout.Bands[0].Columns["types"].Width = 50;
			uddPort.DisplayLayout.Bands[0].Columns["codes"].Hidden = true ;
			uddPort.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";
			uddPort.DisplayLayout.Bands[0].Columns["descr"].Width = 70;
			// Port cells store the description text, not the code, and checkCodeGrid compares
			// ports on that text.
			uddPort.ValueMember = "descr";
			uddPort.DisplayMember = "descr";
			ug.DisplayLayout.Bands[0].Columns["port"].ValueList = uddPort;

		}
		//==================================================
		// ADD
		//==================================================
		private void butAdd_Click(object sender, System.EventArgs e)
		{
			// A new header starts with an empty sales code and port. ChkUGridMandatory blocks
			// saving until a sales code is chosen.
			DataRow dr = ds.Tables["Inv_Charge_Clone"].NewRow();
			dr["code"] = cbGroup.Text;
			dr["sales_code"] = "";
			dr["optional"] = false;
			dr["port"] = "";
		    ds.Tables["Inv_Charge_Clone"].Rows.Add(dr);
		}

		//==================================================
		// Remove
		//==================================================
		private void butRemove_Click(object sender, System.EventArgs e)
		{
			if(ug.Selected.Rows.Count == 0)
				return;
			deleteRecord("I");
		}

		/// <summary>
		/// Deletes the active row from both the clone and loaded tables. A header takes its detail
		/// lines with it. A detail line is matched by code, sales code, from and to. The status F
		/// deletes only the details and keeps the header, for a change to Fix.
		/// </summary>
		private bool deleteRecord(string statusCharge)
		{
			bool blOK = false;

			try
			{
				string code = "";
				string sales_code = "";
				
				int frmNo = 0 ;
				int toNo = 0 ;
				//----
				DataRow[] dRow = null;
				DataRow[] dRow1 = null;
				DataRow[] dRow2 = null;
				DataRow[] dRow3 = null;
				//----

				if (ug.ActiveRow.HasChild() || !ug.ActiveRow.HasParent())
				{
					code = ug.ActiveRow.Cells["code"].Value.ToString();
					sales_code = ug.ActiveRow.Cells["sales_code"].Value.ToString();
					//
					if (statusCharge.Equals("I"))
					{
						dRow1 = ds.Tables["Inv_Template_Charge"].Select(
							"code = '" + code + "' and sales_code ='" + sales_code + "'");
						
						
						dRow2 = ds.Tables["Inv_Charge_Clone"].Select(
							"code = '" + code + "' and sales_code ='" + sales_code + "'");
					}
                    
					dRow = ds.Tables["Inv_Template_Dtl"].Select(
						"code = '" + code + "' and sales_code ='" + sales_code + "'");

					dRow3 = ds.Tables["Inv_ChgDtl_Clone"].Select(
						"code = '" + code + "' and sales_code ='" + sales_code + "'");


				}
				else
				{
					code = ug.ActiveRow.Cells["code"].Value.ToString();
					sales_code = ug.ActiveRow.Cells["sales_code"].Value.ToString();
					frmNo = ra.ce.common.ConvertUtil.ConvertStrToInt(ug.ActiveRow.Cells["frmNo"].Value.ToString());
					toNo = ra.ce.common.ConvertUtil.ConvertStrToInt(ug.ActiveRow.Cells["toNo"].Value.ToString());
					
                    
					dRow = ds.Tables["Inv_Template_Dtl"].Select(
						"code = '" + code + 
						"' and sales_code ='" + sales_code + 
						"' and frmNo = " + frmNo + 
						" and toNo = " + toNo );
					dRow3 = ds.Tables["Inv_ChgDtl_Clone"].Select(
						"code = '" + code + 
						"' and sales_code ='" + sales_code + 
						"' and frmNo = " + frmNo + 
						" and toNo = " + toNo );
				}
				// The matching rows are gathered first, because the grid's active row is gone
				// after this call.
				ug.DeleteSelectedRows();
				
					if (dRow.Length > 0)
					{
						DataRow drDetail = null;
						for(int q = 0; q < dRow.Length; q++)
						{
							drDetail = dRow[q];
							drDetail.Delete();
						}
					}
					if (dRow1 != null)
					{
						if (dRow1.Length > 0)
						{
							DataRow drDetail1 = null;
							for(int w = 0; w < dRow1.Length; w++)
							{
								drDetail1 = dRow1[w];
								drDetail1.Delete();
							}
						}
					}
					if (dRow2 != null)
					{
						if (dRow2.Length > 0)
						{
							DataRow drDetail2 = null;
							for(int e = 0; e < dRow2.Length; e++)
							{
								drDetail2 = dRow2[e];
								drDetail2.Delete();
							}
						}
					}
					if (dRow3 != null)
					{
						if (dRow3.Length > 0)
						{
							DataRow drDetail3 = null;
							for(int t = 0; t < dRow3.Length; t++)
							{
								drDetail3 = dRow3[t];
								drDetail3.Delete();
							}
						}
					}
					blOK = true;

			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "SaveRec");
				blOK = false;
			}
			return blOK;
		}

		private void uddSales_RowSelected(object sender, Infragistics.Win.UltraWinGrid.RowSelectedEventArgs e)
		{
			// Holds the last row picked in the sales dropdown. The close-up handler copies its
			// code and description into the grid.
			ChartRow = e.Row ;
		}

		private void ug_AfterCellListCloseUp(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			string sCellName = "";
			sCellName = e.Cell.Column.Header.Caption ;
			switch(sCellName)
			{
				case "Sales Code" :
					if (ChartRow == null)
						return;
					else
					{
						if(checkCode(e.Cell.Row.Cells["sales_code"].Text))
						{
							e.Cell.Row.Cells["sales_code"].Value= ChartRow.Cells["code"].Value.ToString();
							e.Cell.Row.Cells["sales_descr"].Value = ChartRow.Cells["descr"].Value.ToString();
						}
						else
							e.Cell.Row.Cells["sales_code"].Value= "" ;
					}
					break;

				// Switching a header to Fix removes its quantity-range lines, because fixed
				// charges carry none.
				case "Charges" :
					if (e.Cell.Row.Cells["type"].Text.ToString().Equals("Fix"))
					{
						if (e.Cell.Row.HasChild())
							deleteRecord("F");
					}
					break;

				case "Port" :
					if (ChartRow == null)
						return;
					else
					{
						if(checkCode(e.Cell.Row.Cells["port"].Text))
						{
							e.Cell.Row.Cells["port"].Value = e.Cell.Row.Cells["port"].Text;
						}
						else
							e.Cell.Row.Cells["port"].Value= "" ;
					}
					break;
			}
		}

		//==================================================

		private bool ChkUGridMandatory()
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow rows = ug.GetRow(Infragistics.Win.UltraWinGrid.ChildRow.First);
			bool hasError = false;

			while (rows != null)
			{
				if (rows.Cells["sales_code"].Text == "")
				{
					System.Windows.Forms.MessageBox.Show("Invalid Sale Code...", "Invalid Entry");
					ug.ActiveCell = rows.Cells["sales_code"];
					hasError = true;
					break;
				}

				if (rows.Cells["sales_descr"].Text == "")
				{
					System.Windows.Forms.MessageBox.Show("Description is mandatory...", "Invalid Entry"); 
					ug.ActiveCell = rows.Cells["sales_descr"];
					hasError = true;
					break;
				}

				
				rows = rows.GetSibling(Infragistics.Win.UltraWinGrid.SiblingRow.Next);
			}

			if (hasError)
			{
				ug.Focus();
				ug.PerformAction(Infragistics.Win.UltraWinGrid.UltraGridAction.EnterEditMode,false,false);
				return false;
			}
			return true;
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinGrid.UltraGridRow dr = ug.ActiveRow;
			DataRow drInv = ds.Tables["Inv_Template_Dtl"].NewRow();
			drInv["code"] = dr.Cells["code"].Value.ToString();
			drInv["sales_code"] = dr.Cells["sales_code"].Value.ToString();
			drInv["cont20"] = 0.0;
			drInv["cont40"] = 0.0;
			drInv["cont45"] = 0.0;
			drInv["frmNo"] = 0;
			drInv["toNo"] = 0;
            
			ds.Tables["Inv_Template_Dtl"].Rows.Add(drInv);
			ds.AcceptChanges();
			dv.Table = ds.Tables["Inv_Template_charge"];
			ug.DataSource = dv;
			ug.Refresh();

		}

		private void ug_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// Only a single right-click on a header row attaches the context menu. Detail rows
				// return early.
				if(e.Clicks == 1 && e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					Infragistics.Win.UIElement UIElement = this.ug.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));
					Infragistics.Win.UltraWinGrid.UltraGridRow row = (Infragistics.Win.UltraWinGrid.UltraGridRow)UIElement.GetContext(typeof(Infragistics.Win.UltraWinGrid.UltraGridRow));	
					if (row == null)	return;
					if (row.HasParent() )
					{
						return;
					}
					this.ug.ContextMenu = cMnuList;
				}
			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "ugInq_MouseDown");
			}
		}

		/// <summary>
		/// Adds a zero-filled range line under the active header. This needs a sales code, a port,
		/// and a type that is set and not F. Detail rows are refused.
		/// </summary>
		private void mnuNewCharge_Click(object sender, System.EventArgs e)
		{
			try
			{
				string code = "";
				string sales_code = "";
				string port = "";
				Infragistics.Win.UltraWinGrid.UltraGridRow rw = ug.ActiveRow;
				code = rw.Cells["code"].Value.ToString();
				sales_code = rw.Cells["sales_code"].Value.ToString();
				port = rw.Cells["port"].Value.ToString();
				if (sales_code=="")				{					
					ra.ce.common.StdMsgBox.GeneralErr("Please Choose the sales code . ","Error insert Charge Detail");
					return;
				}
				if (port=="")				{					
					ra.ce.common.StdMsgBox.GeneralErr("Please Choose the port . ","Error Port");
					return;
				}

				if (!rw.HasParent())
				{
					if(!rw.Cells["type"].Value.ToString().Equals("F") && !rw.Cells["type"].Value.ToString().Equals(""))				{
						ug.ActiveRow = rw;
						rw.ExpansionIndicator = Infragistics.Win.UltraWinGrid.ShowExpansionIndicator.Always;
						// AddNew on band 1 places the new line under the active row, so ActiveRow
						// is set to the header first.
						Infragistics.Win.UltraWinGrid.UltraGridRow rw2 = ug.DisplayLayout.Bands[1].AddNew();
						rw2.Cells["code"].Value = rw.Cells["code"].Value.ToString().Trim();
						rw2.Cells["sales_code"].Value = rw.Cells["sales_code"].Value.ToString().Trim();
						rw2.Cells["cont20"].Value = 0.0;
						rw2.Cells["cont40"].Value = 0.0;
						rw2.Cells["cont45"].Value = 0.0;
						rw2.Cells["frmNo"].Value = 0;
						rw2.Cells["toNo"].Value = 0;

						ug.Refresh();
						ug.ActiveRow = rw;
					}
				}
				else
				{	
					ra.ce.common.StdMsgBox.GeneralErr("Child not allow Add Detail", " Template Charges");
					return;
				}
			}
			catch (Exception exc)
			{
				ra.ce.common.StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "ugInq_MouseDown");
			}
		}

		private void groupBox2_Enter(object sender, System.EventArgs e)
		{
		
		}

		private void uddPort_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void uddSales_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
		
		}

		private void cMnuList_Popup(object sender, System.EventArgs e)
		{
		
		}
	}
}
