/*
 * Maintains rows of the vendor_service_code table, each a code and a description. On load the form
 * styles its controls, fills a "ServiceCode" table through the shared vendor-service adapter,
 * binds the grid to a filterable view of that table and starts in add mode. Clicking a grid row or
 * moving through it with the keys copies that row into the two text boxes. AddMode switches
 * between adding, where the code is editable, and editing, where the code is locked. Save and
 * delete change the in-memory table and then push it to the database with the same adapter, so
 * LoadTable must have succeeded first.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmVendServiceCode : System.Windows.Forms.Form
	{
		#region Local vars
		/// <summary>
		/// True while in add mode; SaveRec reads it to choose between creating a new row and
		/// changing an existing one, and only AddMode sets it.
		/// </summary>
		private bool lAdd = false;
		/// <summary>
		/// Holds the single "ServiceCode" table filled by LoadTable; every save and delete is sent
		/// to the database through this DataSet.
		/// </summary>
		DataSet ds = new DataSet();
		/// <summary>
		/// The grid's data source, so changing RowFilter narrows what the grid shows without
		/// removing rows from ds.
		/// </summary>
		DataView dvFilter = new DataView();
		private string sTitle, rptTitle;
		#endregion

		#region Designer generated variable
		internal System.Windows.Forms.Label lblUser;
		internal System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox txtDesc;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtPCode;
		internal System.Windows.Forms.Label lblMode;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugProd;
		private System.Windows.Forms.GroupBox gbSearch;
		private System.Windows.Forms.TextBox txtFillter;
		private System.Windows.Forms.ComboBox cmbFillerBy;
		private System.Windows.Forms.Button butFillter;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.Button butCancel;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.GroupBox groupBox2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Constructor
		public frmVendServiceCode()
		{
			InitializeComponent();
		}
		#endregion Constructor

		#region Event Procedures
		/// <summary>
		/// SetUI runs before anything else so styling is in place; if LoadTable fails the handler
		/// returns before any mode is set.
		/// </summary>
		private void frmVendServiceCode_Load(object sender, System.EventArgs e)
		{
			SetUI();

			Text = "Service Code Maintainance";
			sTitle = "     Service Code Maintainance";
			lblTitle.Text = sTitle;
			lblUser.Text = "User:  " + common.Profile.pUser;

			if (!LoadTable())
				return;

			AddMode(true);
		}

		private void ugProd_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["code"].Header.Caption = "Product Code";
			e.Layout.Bands[0].Columns["code"].Width = 80;

			e.Layout.Bands[0].Columns["descr"].Header.Caption = "Description";
			e.Layout.Bands[0].Columns["descr"].Width = 150;
		}

		private void ugProd_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Keyboard moves change ActiveRow, so the text boxes are reloaded when the key is
			// released; unlike a mouse click, this does not switch to edit mode.
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Right || e.KeyCode == Keys.Down || e.KeyCode == Keys.Tab)
			{
				if (ugProd.ActiveRow == null)
				{
					return;
				}
				LoadProdRec(ugProd.ActiveRow);
			}

		}

		private void ugProd_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				UltraGridRow uRow = null;
				Infragistics.Win.UIElement oElement = null;

				// Hit-tests the click point to find the row under the cursor; a click on a header
				// or on empty space gives no row, and the handler leaves the mode unchanged.
				oElement = ugProd.DisplayLayout.UIElement.ElementFromPoint(new System.Drawing.Point(e.X, e.Y));

				uRow = (UltraGridRow)oElement.GetContext(typeof(UltraGridRow));

				if (uRow == null)
				{
					return;
				}

				AddMode(false);
				LoadProdRec(uRow);
			}
		}

		private void butFillter_Click(object sender, System.EventArgs e)
		{
			string sCond = "";
			// Quotes are doubled so the text stays literal inside the RowFilter expression, e.g.
			// O'Neil becomes code like '%O''Neil%'.
			string sText = txtFillter.Text.Replace("'", "''");

			if (cmbFillerBy.SelectedIndex == 0)
				sCond = "code like '%" + sText + "%'";
			else if (cmbFillerBy.SelectedIndex == 1)
				sCond = "descr like '%" + sText + "%'";

			// An unmatched combo index leaves sCond empty, which removes the filter.
			dvFilter.RowFilter = sCond;
		}

		private void butNew_Click(object sender, System.EventArgs e)
		{
			AddMode(true);
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Check Mandatory fields first before perform add/edit
			if (common.StandardMsgBox.SaveConfirmation() == false)
				return;
			
			// The save confirmation comes before the mandatory-field check, so an empty field is
			// reported only after the user has confirmed.
			if (!ChkMandatory())
			{
				return;
			}

			SaveRec();
		}

		private void SaveRec()
		{
			DataRow dr = null;
			// This escaped copy is used only in the count query and the Select expression; the
			// stored code is the unescaped trimmed text.
			string sCode = txtPCode.Text.Trim().Replace("'", "''");

			// Record exist check
			string sSQL = "Select count(*) From vendor_service_code " +
				"Where code='" + sCode + "'";
			
			if (lAdd)
			{
				// Check existing record first, only for master table add performance
				if (common.ceSqlMethod.sqlFinance.ChkPrimary(sSQL) == false)
				{
					common.StdMsgBox.PrimaryKeyExist("Service Code");
					return;
				}
				
				if (System.Windows.Forms.DialogResult.No == common.StandardMsgBox.GeneralQuestion("Do you want to save this record?", "Save Confirmation"))
				{
					return;
				}
				
				dr = ds.Tables["ServiceCode"].NewRow();

				dr["code"] = txtPCode.Text.Trim();
			}
			else
			{
				if (System.Windows.Forms.DialogResult.No == common.StandardMsgBox.GeneralQuestion("Do you want to edit this record?", "Save Confirmation"))
				{
					return;
				}
				
				// In edit mode the code box is disabled and holds the loaded row's code, so that
				// code finds the row to change.
				DataRow[] dRow = ds.Tables["ServiceCode"].Select("code='" + sCode + "'");
				if (dRow.Length > 0)
				  dr = dRow[0];
			}
			
			dr["descr"] = txtDesc.Text.Trim();

			// The new row is added to the table only after its description is set, so a single
			// UpdateTable call inserts it complete.
			if (lAdd)
				ds.Tables["ServiceCode"].Rows.Add(dr);

			if (!common.ceSqlMethod.sqlFinance.UpdateTable("ServiceCode", ref MasterAdapter.adVendorService,
				ref ds))
			{
				common.StandardMsgBox.UpdateError("ServiceCode",
					common.ceSqlMethod.sqlFinance.GetErrorMsg);
				// RejectChanges drops the unsaved add or edit, so the in-memory table matches the
				// database again.
				ds.Tables["ServiceCode"].RejectChanges();
				return;
			}

			// Edit mode keeps the grid's active row, so the saved record stays loaded in the text
			// boxes.
			AddMode(false);
			
			lblMode.Text = common.StdLblMode.Saved;
			common.StdMsgBox.SaveSuccess();
		}

		private void butDelete_Click(object sender, System.EventArgs e)
		{
			DelRec();
		}

		private void DelRec()
		{
			// With an empty grid there is nothing to delete, and the handler returns without a
			// message.
			if (ugProd.Rows.Count == 0)
			{
				return;
			}
			else if (ugProd.ActiveRow == null)
			{
				common.StandardMsgBox.GeneralInformation("Please select at least a row of record to delete......",
					"Invalid Delete Performance");
				return;
			}

			// The key comes from the grid's active row, not from the text box, so the row that is
			// deleted is the one that is highlighted.
			string sTaskId = ugProd.ActiveRow.Cells["code"].Value.ToString();

			if (common.StandardMsgBox.DeleteConfirm() == false)
				return;

			DataRow[] dRow = ds.Tables["ServiceCode"].Select("code='" + sTaskId.Replace("'", "''") + "'");
			if (dRow.Length > 0)
			{
				// Delete only marks the row as deleted; the following UpdateTable call sends the
				// delete to the database.
				dRow[0].Delete();
				if (!common.ceSqlMethod.sqlFinance.UpdateTable("ServiceCode", ref MasterAdapter.adVendorService,
					ref ds))
				{
					common.StandardMsgBox.UpdateError("ServiceCode",
						common.ceSqlMethod.sqlFinance.GetErrorMsg);
					return;
				}
			}
			
			lblMode.Text = common.StdLblMode.Deleted;

			// After a delete the first remaining row is made active and the form goes to add mode;
			// if the grid is now empty, edit mode is used instead, which clears the fields.
			if (ugProd.Rows.Count > 0)
			{
				ugProd.ActiveRow = ugProd.Rows[0];
				ugProd.Rows[0].Selected = true;
				AddMode(true);
			}
			else
			{
				AddMode(false);
			}
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			AddMode(false);
		}
						
		#endregion

		#region Common Procedures
		private void SetUI()
		{
			common.StandardUI.SetLblUsrPro(ref lblTitle);
			common.StandardUI.SetLblUsrPro(ref lblUser);

			common.StandardUI.SetLblModePro(ref lblMode);

			common.StandardUI.SetFrmPro(this);

			common.StandardUI.SetBtnPro(ref butNew, ref common.frmImage.ImgLst32, (int)common.StdBtnImg32.New, common.StandardUI.LargeBtnSize);
			common.StandardUI.SetBtnPro(ref butSave, ref common.frmImage.ImgLst32, (int)common.StdBtnImg32.Save, common.StandardUI.LargeBtnSize);
			common.StandardUI.SetBtnPro(ref butDelete, ref common.frmImage.ImgLst32, (int)common.StdBtnImg32.Delete, common.StandardUI.LargeBtnSize);
			common.StandardUI.SetBtnPro(ref butCancel, ref common.frmImage.ImgLst32, (int)common.StdBtnImg32.Cancel, common.StandardUI.LargeBtnSize);
			common.StandardUI.SetBtnPro(ref butExit, ref common.frmImage.ImgLst32, (int)common.StdBtnImg32.Exit, common.StandardUI.LargeBtnSize);

			common.StandardUI.SetHorizonBtn(ref butFillter, ref common.frmImage.ImgLstHorizont, (int)common.StdBtnImgHor.Filter);

			// Both the code and the description are marked as mandatory, matching the checks in
			// ChkMandatory.
			Control[] ctls = { txtPCode, txtDesc};
			common.StandardUI.SetMandatoryField(ref ctls, common.StandardUI.clrMand);

			common.StandardUI.SetUGrid(ref ugProd);
			// A click on any cell selects the whole row, which fits the row-based loading done in
			// MouseDown.
			ugProd.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

			Control[] ctls2 = { groupBox1, groupBox2, groupBox3, gbSearch };
			common.StandardUI.SetGBPro(ref ctls2);


			// Filtering uses the code column by default; index 1 selects the description column.
			cmbFillerBy.SelectedIndex = 0;
		}

		/// <summary>
		/// Switches the form between entering a new code and editing the selected row, and sets
		/// lAdd, the button states and the look of the code box to match.
		/// </summary>
		private void AddMode(bool add)
		{
			UltraGridRow uRow = null;

			//- Add Mode
			if (add)
			{
				lAdd = true;

				// uRow is still null here, so LoadProdRec clears both text boxes for a fresh
				// entry.
				LoadProdRec(uRow);

				// Button properties
				butNew.Enabled = false;
				butDelete.Enabled = false;

				txtPCode.BackColor = common.StandardUI.clrMand;
				txtPCode.ForeColor = common.StandardUI.clrNon;
				txtPCode.Font = common.StandardUI.DefKeyFont;
				txtPCode.Enabled = true;
				lblMode.Text = common.StdLblMode.New;

				txtPCode.Focus();
			}
			//- Edit Mode
			else
			{
				lAdd = false;

				if (ugProd.Rows.Count > 0)
				{
					// With no active row, the first row is activated so that edit mode always has
					// a record loaded when the grid has any rows.
					if (ugProd.ActiveRow == null)
					{
						uRow = ugProd.Rows[0];
						ugProd.Focus();
						ugProd.ActiveRow = uRow;
						ugProd.ActiveRow.Selected = true;
					}
					else
					{
						uRow = ugProd.ActiveRow;
						ugProd.ActiveRow.Selected = true;
					}
				}
				
				// On an empty grid uRow stays null, so the fields are cleared even though the mode
				// label reads Edit.
				lblMode.Text = common.StdLblMode.Edit;
				LoadProdRec(uRow);

				butNew.Enabled = true;
				butDelete.Enabled = true;

				txtPCode.BackColor = common.StandardUI.clrKey;
				txtPCode.ForeColor = common.StandardUI.clrKeyFr;
				txtPCode.Font = common.StandardUI.KeyFont;
				txtPCode.Enabled = false;

				txtDesc.Focus();
			}
		}

		/// <summary>
		/// Copies the code and descr cells of the given row into the text boxes; a null row gives
		/// empty strings.
		/// </summary>
		private void LoadProdRec(UltraGridRow uRow)
		{
			txtPCode.Text = (uRow == null ? "" : uRow.Cells["code"].Value.ToString());
			txtDesc.Text = (uRow == null ? "" : uRow.Cells["descr"].Value.ToString());
		}

		private bool LoadTable()
		{
			bool lSucceed = false;

			try
			{
				string sSQL = "Select code, descr" +
					" from vendor_service_code";

				// The adapter is prepared before OpenTable takes it by reference, and it is reused
				// later by every UpdateTable call.
				MasterAdapter.SetVendorServiceAdapter();

				if (!common.ceSqlMethod.sqlFinance.OpenTable("ServiceCode", sSQL, ref ds, ref MasterAdapter.adVendorService))
				{
					common.StdMsgBox.OpenTableErr(common.ceSqlMethod.sqlFinance.GetErrorMsg, "ServiceCode");
					return false;
				}
				// The filter view is attached to the freshly filled table before it becomes the
				// grid source, so InitializeLayout finds the code and descr columns.
				dvFilter.Table = ds.Tables["ServiceCode"];

				ugProd.DataSource = dvFilter;
				lSucceed = true;
			}
			catch (Exception err)
			{
				// Any exception is reported with its source and message, and the method returns
				// false, so the Load handler skips setting a mode.
				common.StdMsgBox.GeneralErr(err.Source + "\n" + err.Message, "LoadTable");
				lSucceed = false;
			}

			return lSucceed;
		}

		/// <summary>
		/// Checks the code before the description and returns MandatoryFail's result for the first
		/// empty field, or true when both are filled.
		/// </summary>
		private bool ChkMandatory()
		{
			// Check Mandatory fields first before perform add/edit
			if (txtPCode.Text.Trim() == "")
				return common.StandardMsgBox.MandatoryFail(ref txtPCode, "Product Code");
			else if (txtDesc.Text.Trim() == "")
				return common.StandardMsgBox.MandatoryFail(ref txtDesc, "Description");
			else 
				return true;
		}
		#endregion

		#region Designer generated code
		/// <summary>
		/// Disposes the designer container's components when disposing is true, then lets the base
		/// form dispose itself.
		/// </summary>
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.txtDesc = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.txtPCode = new System.Windows.Forms.TextBox();
			this.lblMode = new System.Windows.Forms.Label();
			this.ugProd = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbSearch = new System.Windows.Forms.GroupBox();
			this.txtFillter = new System.Windows.Forms.TextBox();
			this.cmbFillerBy = new System.Windows.Forms.ComboBox();
			this.butFillter = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.butCancel = new System.Windows.Forms.Button();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugProd)).BeginInit();
			this.gbSearch.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(492, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(160, 28);
			this.lblUser.TabIndex = 95;
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.SteelBlue;
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.Location = new System.Drawing.Point(0, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(688, 32);
			this.lblTitle.TabIndex = 94;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Controls.Add(this.txtDesc);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.txtPCode);
			this.groupBox1.Controls.Add(this.lblMode);
			this.groupBox1.Location = new System.Drawing.Point(8, 35);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(608, 69);
			this.groupBox1.TabIndex = 96;
			this.groupBox1.TabStop = false;
			// 
			// txtDesc
			// 
			this.txtDesc.Location = new System.Drawing.Point(101, 40);
			this.txtDesc.MaxLength = 30;
			this.txtDesc.Name = "txtDesc";
			this.txtDesc.Size = new System.Drawing.Size(331, 20);
			this.txtDesc.TabIndex = 10;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 40);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(88, 23);
			this.label2.TabIndex = 9;
			this.label2.Text = "Description";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(88, 23);
			this.label1.TabIndex = 8;
			this.label1.Text = "Service Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txtPCode
			// 
			this.txtPCode.Location = new System.Drawing.Point(101, 16);
			this.txtPCode.MaxLength = 6;
			this.txtPCode.Name = "txtPCode";
			this.txtPCode.Size = new System.Drawing.Size(72, 20);
			this.txtPCode.TabIndex = 7;
			// 
			// lblMode
			// 
			this.lblMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblMode.BackColor = System.Drawing.Color.SteelBlue;
			this.lblMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblMode.ForeColor = System.Drawing.Color.White;
			this.lblMode.Location = new System.Drawing.Point(488, 16);
			this.lblMode.Name = "lblMode";
			this.lblMode.Size = new System.Drawing.Size(98, 20);
			this.lblMode.TabIndex = 97;
			this.lblMode.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// ugProd
			// 
			this.ugProd.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.ugProd.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugProd.Location = new System.Drawing.Point(8, 64);
			this.ugProd.Name = "ugProd";
			this.ugProd.Size = new System.Drawing.Size(592, 312);
			this.ugProd.TabIndex = 100;
			this.ugProd.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugProd_InitializeLayout);
			this.ugProd.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ugProd_KeyUp);
			this.ugProd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugProd_MouseDown);
			// 
			// gbSearch
			// 
			this.gbSearch.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.gbSearch.Controls.Add(this.txtFillter);
			this.gbSearch.Controls.Add(this.cmbFillerBy);
			this.gbSearch.Controls.Add(this.butFillter);
			this.gbSearch.Location = new System.Drawing.Point(9, 9);
			this.gbSearch.Name = "gbSearch";
			this.gbSearch.Size = new System.Drawing.Size(591, 50);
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
			// 
			// cmbFillerBy
			// 
			this.cmbFillerBy.Items.AddRange(new object[] {
															 "Code",
															 "Description"});
			this.cmbFillerBy.Location = new System.Drawing.Point(10, 18);
			this.cmbFillerBy.Name = "cmbFillerBy";
			this.cmbFillerBy.Size = new System.Drawing.Size(121, 21);
			this.cmbFillerBy.TabIndex = 0;
			// 
			// butFillter
			// 
			this.butFillter.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butFillter.Location = new System.Drawing.Point(392, 12);
			this.butFillter.Name = "butFillter";
			this.butFillter.Size = new System.Drawing.Size(70, 30);
			this.butFillter.TabIndex = 2;
			this.butFillter.Click += new System.EventHandler(this.butFillter_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox3.Controls.Add(this.butCancel);
			this.groupBox3.Controls.Add(this.butExit);
			this.groupBox3.Controls.Add(this.butDelete);
			this.groupBox3.Controls.Add(this.butSave);
			this.groupBox3.Controls.Add(this.butNew);
			this.groupBox3.Location = new System.Drawing.Point(623, 35);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(56, 219);
			this.groupBox3.TabIndex = 98;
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
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.Add(this.ugProd);
			this.groupBox2.Controls.Add(this.gbSearch);
			this.groupBox2.Location = new System.Drawing.Point(9, 106);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(608, 384);
			this.groupBox2.TabIndex = 97;
			this.groupBox2.TabStop = false;
			// 
			// frmVendServiceCode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(688, 493);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.lblUser);
			this.Controls.Add(this.lblTitle);
			this.Name = "frmVendServiceCode";
			this.Load += new System.EventHandler(this.frmVendServiceCode_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugProd)).EndInit();
			this.gbSearch.ResumeLayout(false);
			this.gbSearch.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion Designer generated code
	}
}
