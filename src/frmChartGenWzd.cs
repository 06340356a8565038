/*
 * Lists every cost centre, department and activity combination that the configured GL code format
 * allows and that the Chart table does not yet hold, and lets the user tick rows to add as chart
 * accounts. On load, SetMask splits the format at its dashes to decide how many segments a code
 * has. OpenTable then reads the three segment lists and builds candidate rows into dtChart, which
 * is bound to the grid, and SetGrid hides the raw segment columns. Saving copies ticked rows into
 * the Chart table in MasterAdapter.ds, removes them from the list and pushes Chart through
 * sqlFinance.UpdateTable.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

using ra.ce.common;
using ra.ce.common.ceSqlMethod;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmChartGenWzd : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.GroupBox gbxGeneral;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblUser;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugList;

		#region windows form code
		private System.ComponentModel.Container components = null;
		#endregion

		DataSet	ds = new DataSet(); 
		DataTable	dtChart	= new DataTable();

		/// <summary>
		/// Segment flags set by SetMask: onDP becomes true when the format has two or more
		/// dash-separated segments, onCS only when it has exactly three, and onAC is never cleared.
		/// </summary>
		bool onCS = false;
		bool onDP = false;
		bool onAC = true; 

		bool bAdd = true;

		/// <summary>
		/// Text of each segment cut from the format by SetMask; only GetMask reads them.
		/// </summary>
		string csMask = "";
		string dpMask = "";
		string acMask = "";

		string finCategory = "";

		/// <summary>
		/// Rows loaded by OpenTable for each segment, walked by GetCost, GetDept and GetAct to
		/// build the candidate list.
		/// </summary>
		DataRow[]	drCost = null;
		DataRow[]	drDept = null;
		DataRow[]	drAct = null;


		public frmChartGenWzd() { InitializeComponent(); }

		protected override void Dispose( bool disposing) 
		{
			if( disposing ) 
			{
				if(components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.ugList = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.gbxGeneral = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butSave = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.ugList)).BeginInit();
			this.gbxGeneral.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugList
			// 
			this.ugList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ugList.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugList.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugList.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
			this.ugList.Location = new System.Drawing.Point(8, 40);
			this.ugList.Name = "ugList";
			this.ugList.Size = new System.Drawing.Size(616, 400);
			this.ugList.TabIndex = 132;
			// 
			// gbxGeneral
			// 
			this.gbxGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.gbxGeneral.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.butExit,
																					  this.butSave});
			this.gbxGeneral.Location = new System.Drawing.Point(630, 32);
			this.gbxGeneral.Name = "gbxGeneral";
			this.gbxGeneral.Size = new System.Drawing.Size(67, 112);
			this.gbxGeneral.TabIndex = 89;
			this.gbxGeneral.TabStop = false;
			// 
			// butExit
			// 
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(8, 62);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(48, 40);
			this.butExit.TabIndex = 91;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butSave
			// 
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(8, 14);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(48, 40);
			this.butSave.TabIndex = 90;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// lblTitle
			// 
			this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(704, 30);
			this.lblTitle.TabIndex = 129;
			this.lblTitle.Text = "   Chart of Accounts Template";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(480, -1);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(208, 30);
			this.lblUser.TabIndex = 130;
			this.lblUser.Text = "User";
			this.lblUser.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// frmChartGenWzd
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(704, 446);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblUser,
																		  this.gbxGeneral,
																		  this.lblTitle,
																		  this.ugList});
			this.Name = "frmChartGenWzd";
			this.Text = "Chart of account template";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Load += new System.EventHandler(this.frmChartGenWzd_Load);
			((System.ComponentModel.ISupportInitialize)(this.ugList)).EndInit();
			this.gbxGeneral.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Form Load Event
		/// <summary>
		/// SetMask runs first because OpenTable's template step branches on onCS and onDP. SetGrid
		/// runs after OpenTable because the grid's cc, dp and ac columns exist only once ugList is
		/// bound to dtChart. A failed open closes the form.
		/// </summary>
		private void frmChartGenWzd_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetMask();
				SetUI();
				if(!OpenTable())
				{
					this.Close();
					return;
				}
				SetGrid();
				LoadRec();
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "FormLoad");
			}
		}
		#endregion

		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref lblUser);

			//ugList
			StandardUI.SetUGrid(ref ugList);

			//Button
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit);

		}

		private void SetGrid()
		{
			#region Set Grid
			//ugList options
			ugList.DisplayLayout.Bands[0].Columns["cc"].Hidden = true;
			ugList.DisplayLayout.Bands[0].Columns["dp"].Hidden = true;
			ugList.DisplayLayout.Bands[0].Columns["ac"].Hidden = true;


			ugList.DisplayLayout.Bands[0].Columns["code"].Header.Caption = "Code";
			ugList.DisplayLayout.Bands[0].Columns["descr"].Header.Caption = "Description";

			#region Locked Columns
			foreach (Infragistics.Win.UltraWinGrid.UltraGridBand Band in this.ugList.DisplayLayout.Bands)
			{
				foreach (Infragistics.Win.UltraWinGrid.UltraGridColumn col in Band.Columns)
				{
					// Every column but the select box is read-only: the grid lists the codes to tick.
					if (col.Key != "select") col.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
				}
			}
			#endregion
			#endregion		
		}

		private void LoadRec()
		{
			try{}
			catch (Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadRec");
			}
		}

		private bool OpenTable()
		{
			bool bResult = false;

			try
			{
				#region Open Chart  table
				// Chart is opened before the candidate rows are built, since GetAct filters
				// MasterAdapter.ds's Chart table to skip codes that already exist.
				if(!MasterOpenTb.Chart(Profile.pBranch))
				{
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bResult;
				}
				#endregion

				#region create table
				// Every column is text except select, the Boolean the user ticks; the Contains
				// checks avoid adding a column name twice, which the column collection would
				// reject.
				ds.Tables.Add("dtChart");
				if(!ds.Tables["dtChart"].Columns.Contains("cc"))
					ds.Tables["dtChart"].Columns.Add("cc", System.Type.GetType("System.String"));
				if(!ds.Tables["dtChart"].Columns.Contains("dp"))
					ds.Tables["dtChart"].Columns.Add("dp", System.Type.GetType("System.String"));
				if(!ds.Tables["dtChart"].Columns.Contains("ac"))
					ds.Tables["dtChart"].Columns.Add("ac", System.Type.GetType("System.String"));
				if(!ds.Tables["dtChart"].Columns.Contains("code"))
					ds.Tables["dtChart"].Columns.Add("code", System.Type.GetType("System.String"));
				if(!ds.Tables["dtChart"].Columns.Contains("descr"))
					ds.Tables["dtChart"].Columns.Add("descr", System.Type.GetType("System.String"));
				if(!ds.Tables["dtChart"].Columns.Contains("select"))
					ds.Tables["dtChart"].Columns.Add("select", System.Type.GetType("System.Boolean"));

				ds.Tables["dtChart"].Clear();
				#endregion

				#region Cost Centre
				MasterAdapter.SetFinTableAdapter();

				// Each segment list comes from the same finance table, filtered by its category
				// value and sorted by code, so candidate rows come out in code order.
				string sCmd =  "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table +
					" where  Category= 'CAC' order by code";

				if(!sqlFinance.OpenTable("CostCentre", sCmd, ref ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "CostCentre");
					return bResult;
				}

				drCost = ds.Tables["CostCentre"].Select();
				#endregion

				#region Departments
				MasterAdapter.SetFinTableAdapter();

				sCmd =  "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table +
					" where  Category= 'CAD' order by code";

				if(!sqlFinance.OpenTable("Department", sCmd, ref ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Department");
					return bResult;
				}
				drDept = ds.Tables["Department"].Select();
				#endregion

				#region Activities
				MasterAdapter.SetFinTableAdapter();

				sCmd =  "Select Code, Descr, Type, print_order, Category from " + MasterTBName.Fin_Table +
					" where  Category= 'CAA' order by code";

				if(!sqlFinance.OpenTable("Activity", sCmd, ref ds, ref MasterAdapter.adFinTable))
				{
					StdMsgBox.OpenTableErr(sqlFinance.GetErrorMsg, "Activity");
					return bResult;
				}

				drAct = ds.Tables["Activity"].Select();
				#endregion

				#region Template
				// The outermost segment present drives the walk. With three segments every cost
				// centre is paired with every department and activity; with two, every department
				// with every activity; otherwise each activity stands alone. For 2 cost centres, 3
				// departments and 4 activities, that gives up to 24 rows.
				if(onCS) GetCost();
				else if(onDP) GetDept("", "");
				else GetAct("", "", "", "");
		
				#endregion

				ugList.DataSource = ds.Tables["dtChart"];
			
				bResult = true;
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "OpenTable");
			}
			return bResult;
		}

		/// <summary>
		/// An empty cost centre list produces no candidate rows at all, because GetDept is then
		/// never called.
		/// </summary>
		private void GetCost()
		{
			foreach(DataRow dr in drCost)
			{
				GetDept(dr["code"].ToString().Trim(), dr["descr"].ToString().Trim());
			}
		}
		private void GetDept(string sCode, string sDesc)
		{
			foreach(DataRow dr in drDept)
			{
				GetAct(sCode, sDesc, dr["code"].ToString().Trim(), dr["descr"].ToString().Trim());
			}
		}

		/// <summary>
		/// Builds the dashed code from the active segments. Cost 100, department 20 and activity
		/// 5000 give 100-20-5000 with three segments, 20-5000 with two, and 5000 with one.
		/// </summary>
		private void GetAct(string sCost, string sCostD, string sDept, string sDeptD)
		{
			string sql = "";
			string sCode1 = "";
			foreach(DataRow dr in drAct)
			{
				sCode1 = "";

				if(onCS) sCode1 = sCost + "-";
				if(onDP) sCode1 = sCode1 + sDept + "-";

				sCode1 = sCode1 + dr["code"].ToString().Trim();

				// Chart keeps its codes without the format's dashes (MaskMode.Raw), so they are
				// dropped for the search. Quotes are doubled so a code containing ' still forms a
				// valid DataTable.Select filter.
				sql = "code = '" + sCode1.Replace("-", "").Replace("'", "''") + "'";
			
				DataRow[] drFind = MasterAdapter.ds.Tables["Chart"].Select(sql);

				// Only codes absent from Chart become candidates, so reopening the form after a
				// save lists fewer rows.
				if(drFind.Length == 0)
				{
					DataRow drNew = ds.Tables["dtChart"].NewRow();
					drNew["cc"] = sCost;
					drNew["dp"] = sDept; 
					drNew["ac"] = dr["code"].ToString().Trim();
					drNew["code"] = sCode1;

					// The description follows the outermost segment, so with three segments every
					// row under one cost centre shows that cost centre's description.
					if(onCS) drNew["descr"] = sCostD;
					else if(onDP) drNew["descr"] = sDeptD; 
					else drNew["descr"] = dr["descr"].ToString().Trim();

					ds.Tables["dtChart"].Rows.Add(drNew);
				}
			}
		}


		#region Button
		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		private void butSave_Click(object sender, System.EventArgs e)
		{
			// Only success is announced here; failures were already reported inside SaveRec or
			// UpdateFinTable.
			if(SaveRec())     StdMsgBox.SaveSuccess();
		}
		#endregion

		#region Save Record
		private bool SaveRec()
		{
			bool bResult = false;
			try
			{	
				// UpdateFinTable catches its own exceptions and returns false, so this catch
				// covers AcceptChanges. AcceptChanges commits the Delete calls made on ticked
				// rows, so they leave dtChart.
				if(!UpdateFinTable()) return bResult;

				ds.AcceptChanges();
				bResult = true;
			}
			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "SaveRec");
				ds.RejectChanges();
				bResult = false;
			}
			return bResult;
		}

		#region UpdateFinTable
		private bool UpdateFinTable()
		{
			DataRow drUpdateRow = null;
			bool bResult = true;

			try
			{
				//Update
				string tableName = MasterTBName.Chart;

				#region Insert New Row
				// Each ticked code goes to Chart without the format's dashes, and leaves the list.
				foreach(DataRow dr in ds.Tables["dtChart"].Select("[select] = true"))
				{
					drUpdateRow = MasterAdapter.ds.Tables[tableName].NewRow();
					drUpdateRow["branch"] = Profile.pBranch;
					// Stripping the dashes gives the same form GetAct searches for: 100-20-5000 is
					// stored as 1002005000, so that code is not offered again.
					drUpdateRow["code"] = dr["code"].ToString().Replace("-", "");
					drUpdateRow["descr"] = dr["descr"];
					MasterAdapter.ds.Tables[tableName].Rows.Add(drUpdateRow);
					// Deleting inside the loop works because Select returned a separate array
					// rather than the live row collection; the row stays pending until SaveRec
					// calls AcceptChanges.
					dr.Delete();
				}
				#endregion
				#region Update Row
				// One UpdateTable call sends all new Chart rows through adChart; a false result is
				// reported and returned, so SaveRec skips AcceptChanges.
				if(!sqlFinance.UpdateTable(tableName, 
					ref MasterAdapter.adChart, ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError(tableName, sqlFinance.GetErrorMsg);
					bResult = false;
				}
				#endregion

			}

			catch(Exception ex)
			{
				StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "Update Template");
				bResult = false;
			}
			return bResult;
		}
		#endregion

		#endregion

		#region Key Mask
		/// <summary>
		/// Scans the format right to left, counting dashes. start tracks the current position and
		/// end the length of the segment being read; end is reset to -1 at each dash so the next
		/// increment makes it 0. For XXX-XX-XXXX, the first dash from the right cuts acMask XXXX
		/// (start 7, length 4) and the second cuts dpMask XX (start 4, length 2). After the loop,
		/// the remaining XXX at start 0 becomes csMask.
		/// </summary>
		private void SetMask()
		{
			int iCount = 0;
			char[] chFormat = finLib.FinancialSetting.GLCodeFormat.Trim().ToCharArray();
			int end = 0;
			int start = 0;
			for(int i=chFormat.Length-1; i>=0; i--)
			{
				if(chFormat.GetValue(i).ToString() == "-")
				{
					if(iCount == 0)
					{
						onAC = true; 
						acMask = ra.ce.fin.finLib.FinancialSetting.GLCodeFormat.Substring(start, end);
					}

					if(iCount == 1)
					{
						onDP = true;
						dpMask = ra.ce.fin.finLib.FinancialSetting.GLCodeFormat.Substring(start, end);
					}
					end = -1;
					iCount++;
				}
				start = i;
				end++;
			}
			// After the loop, start and end describe the leftmost segment. That is the activity
			// with no dash, the department with one and the cost centre with two; other counts set
			// no mask here.
			if(iCount == 0)
			{
				onAC = true; 
				acMask = ra.ce.fin.finLib.FinancialSetting.GLCodeFormat.Substring(start, end);
			}
			if(iCount == 1)
			{
				onDP = true;
				dpMask = ra.ce.fin.finLib.FinancialSetting.GLCodeFormat.Substring(start, end);
			}
			if(iCount == 2)
			{
				onCS = true;
				csMask = ra.ce.fin.finLib.FinancialSetting.GLCodeFormat.Substring(start, end);
			}
		}

		/// <summary>
		/// Maps CS, DP or AC to the matching mask; any other key returns an empty string.
		/// </summary>
		private string GetMask(string type)
		{
			string sMask = "";
			switch(type)
			{
				case "CS":
					sMask = csMask;
					break;
				case "DP":
					sMask = dpMask;
					break;
				case "AC":
					sMask = acMask;
					break;
				default:
					break;
			}
			return sMask;
		}
		#endregion
	}
}
