/*
 * A Windows Forms screen that keeps a list of calendar holidays. On load it styles the controls
 * and fills the shared MasterAdapter.ds "CaldHoliday" table from the database. It then copies that
 * table into a working table "CaldHoliday_Clone", which the grid shows through a DataView, and
 * fills the year combo from the copy's dates. New, delete and year filtering change only the copy.
 * Save marks every loaded row deleted, adds back each live row of the copy and sends the table
 * through the adapter. LoadTable must succeed before SetDataTable, and every later handler needs
 * the copy to exist.
 */
namespace ra.ce.fin.finMaster
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using System.Data.SqlClient;
	using Infragistics.Win.UltraWinGrid;
	using Infragistics.Win;
	using ra.ce.fin.finMasterLib;
	using ra.ce.common;
	public class frmCaldHoliday : System.Windows.Forms.Form
	{
		#region ---- Const for String ---
		#region ---- ug Col Head Name ---
		/// <summary>
		/// Gives the grid's visible column order: Year at 0, Date at 1, Description at 2.
		/// </summary>
		private enum enugListCol:short
		{
			T_Year = 0,T_Date,T_Desc
		}
		#endregion
		#endregion
		#region ---- Constructor and Destructor ----
		public frmCaldHoliday()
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
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region ----- User Defined Vars(Properties) -----
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butDelete;
		private System.Windows.Forms.Button butNew;
		internal System.Windows.Forms.Label lblTitle;
		internal System.Windows.Forms.Label lblUser;
		private DataSet ds= new DataSet();
		private DataView dv=new DataView();
		private System.Windows.Forms.Label lblTotalRec;
		private System.Windows.Forms.Label lblTotalRecCap;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button butSearch;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ComboBox cbxYear;
		private Infragistics.Win.UltraWinGrid.UltraGrid ugCaldHoliday;
		private System.Windows.Forms.Button butSave;
		private System.ComponentModel.Container components = null;
		#endregion
		#region ---- Web Form Designer generated code ----
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.butExit = new System.Windows.Forms.Button();
			this.butDelete = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.lblTitle = new System.Windows.Forms.Label();
			this.lblUser = new System.Windows.Forms.Label();
			this.lblTotalRec = new System.Windows.Forms.Label();
			this.lblTotalRecCap = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.cbxYear = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.butSearch = new System.Windows.Forms.Button();
			this.ugCaldHoliday = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.butSave = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugCaldHoliday)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.butSave,
																					this.ugCaldHoliday,
																					this.butExit,
																					this.butDelete,
																					this.butNew});
			this.groupBox1.Location = new System.Drawing.Point(5, 123);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(635, 357);
			this.groupBox1.TabIndex = 63;
			this.groupBox1.TabStop = false;
			// 
			// butExit
			// 
			this.butExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butExit.Location = new System.Drawing.Point(582, 136);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(44, 36);
			this.butExit.TabIndex = 2;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// butDelete
			// 
			this.butDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butDelete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butDelete.Location = new System.Drawing.Point(582, 96);
			this.butDelete.Name = "butDelete";
			this.butDelete.Size = new System.Drawing.Size(44, 36);
			this.butDelete.TabIndex = 1;
			this.butDelete.Click += new System.EventHandler(this.butDelete_Click);
			// 
			// butNew
			// 
			this.butNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butNew.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butNew.Location = new System.Drawing.Point(582, 56);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(44, 36);
			this.butNew.TabIndex = 0;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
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
			this.lblTitle.Text = "     Calendar Holidays List Maintenance";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUser
			// 
			this.lblUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblUser.BackColor = System.Drawing.Color.SteelBlue;
			this.lblUser.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblUser.ForeColor = System.Drawing.Color.White;
			this.lblUser.Location = new System.Drawing.Point(442, 0);
			this.lblUser.Name = "lblUser";
			this.lblUser.Size = new System.Drawing.Size(216, 30);
			this.lblUser.TabIndex = 62;
			// 
			// lblTotalRec
			// 
			this.lblTotalRec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalRec.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lblTotalRec.Location = new System.Drawing.Point(536, 96);
			this.lblTotalRec.Name = "lblTotalRec";
			this.lblTotalRec.TabIndex = 66;
			this.lblTotalRec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblTotalRecCap
			// 
			this.lblTotalRecCap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblTotalRecCap.Location = new System.Drawing.Point(440, 96);
			this.lblTotalRecCap.Name = "lblTotalRecCap";
			this.lblTotalRecCap.TabIndex = 65;
			this.lblTotalRecCap.Text = "Total Record(s)";
			this.lblTotalRecCap.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
																					this.cbxYear,
																					this.label3,
																					this.butSearch});
			this.groupBox2.Location = new System.Drawing.Point(6, 40);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(634, 48);
			this.groupBox2.TabIndex = 64;
			this.groupBox2.TabStop = false;
			// 
			// cbxYear
			// 
			this.cbxYear.Location = new System.Drawing.Point(86, 9);
			this.cbxYear.Name = "cbxYear";
			this.cbxYear.Size = new System.Drawing.Size(88, 21);
			this.cbxYear.TabIndex = 155;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(9, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 16);
			this.label3.TabIndex = 68;
			this.label3.Text = "Year";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// butSearch
			// 
			this.butSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSearch.Location = new System.Drawing.Point(240, 8);
			this.butSearch.Name = "butSearch";
			this.butSearch.Size = new System.Drawing.Size(64, 28);
			this.butSearch.TabIndex = 2;
			this.butSearch.Click += new System.EventHandler(this.butSearch_Click);
			// 
			// ugCaldHoliday
			// 
			this.ugCaldHoliday.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ugCaldHoliday.Cursor = System.Windows.Forms.Cursors.Default;
			this.ugCaldHoliday.Location = new System.Drawing.Point(8, 16);
			this.ugCaldHoliday.Name = "ugCaldHoliday";
			this.ugCaldHoliday.Size = new System.Drawing.Size(568, 336);
			this.ugCaldHoliday.TabIndex = 58;
			this.ugCaldHoliday.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ugCaldHoliday_MouseDown);
			this.ugCaldHoliday.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ugCaldHoliday_InitializeLayout);
			// 
			// butSave
			// 
			this.butSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.butSave.Location = new System.Drawing.Point(582, 16);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(44, 36);
			this.butSave.TabIndex = 59;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// frmCaldHoliday
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(672, 486);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblUser,
																		  this.groupBox1,
																		  this.lblTitle,
																		  this.lblTotalRec,
																		  this.lblTotalRecCap,
																		  this.groupBox2});
			this.Name = "frmCaldHoliday";
			this.Text = "Calendar Holidays Listing";
			this.Load += new System.EventHandler(this.frmCaldHoliday_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ugCaldHoliday)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		#region ---- frmCaldHoliday Method Set UI,Databinding and setup grid....etc ----
		private void frmCaldHoliday_Load(object sender, System.EventArgs e)
		{
			try
			{
				SetUI();
				// If loading fails the error has already been shown, so the grid stays unbound and
				// the year list stays empty.
				if (!LoadTable()) return;				
				SetDataTable();			
				//set up combo box items
				GetYearIntoList();
			}
			catch(Exception err )
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message,"FormLoad");
				return;
			}			
		}
		/// <summary>
		/// Binds the grid to a fresh copy of the loaded rows, so edits stay out of "CaldHoliday"
		/// until Save rebuilds it.
		/// </summary>
		private void SetDataTable()
		{
			System.Data.DataTable ClonedTable = new System.Data.DataTable();  
			// An earlier copy is removed first, because adding a second table with the same name
			// would throw.
			if (!MasterAdapter.ds.Tables.Contains("CaldHoliday_Clone"))
			{	
				ClonedTable = MasterAdapter.ds.Tables["CaldHoliday"].Copy();
				ClonedTable.TableName = "CaldHoliday_Clone";
				MasterAdapter.ds.Tables.Add(ClonedTable);			
			}
			else
			{
				MasterAdapter.ds.Tables.Remove("CaldHoliday_Clone");
				ClonedTable = MasterAdapter.ds.Tables["CaldHoliday"].Copy();
				ClonedTable.TableName = "CaldHoliday_Clone";
				MasterAdapter.ds.Tables.Add(ClonedTable);
			}
			dv.Table = MasterAdapter.ds.Tables["CaldHoliday_Clone"];			
			this.ugCaldHoliday.DataSource=this.dv;
			// The count is read from the grid after binding, so it counts the rows the view shows.
			lblTotalRec.Text = this.ugCaldHoliday.Rows.Count.ToString();
		}
		/// <summary>
		/// Adds each distinct year of the non-deleted rows to the combo, in order of first
		/// appearance. Because the query sorts by T_Date, the years come out ascending. For
		/// example, 2023-01-01, 2023-12-25 and 2024-01-01 give "2023" and "2024". Items already in
		/// the combo are kept, and duplicates are found by a linear scan of its items.
		/// </summary>
		private void GetYearIntoList()
		{
			System.Data.DataRow dr=null;
			string addStr="";
			bool blnFind=false;
			for(int i=0;i<MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows.Count;i++)
			{				
				if (MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i].RowState==System.Data.DataRowState.Deleted) continue;
				dr=MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i];
				addStr=System.Convert.ToDateTime(dr["T_Date"]).Year.ToString();
				blnFind=false;
				for (int j=0;j<cbxYear.Items.Count;j++)
				{
					if (cbxYear.Items[j].ToString()==addStr)
					{
						blnFind=true;
						break;
					}
				}
				if (!blnFind)	
					cbxYear.Items.Add(addStr);
			}
		}
		private void SetUI()
		{
			StandardUI.SetFrmPro(this);
			StandardUI.SetLblUsrPro(ref lblTitle);
			StandardUI.SetLblUsrPro(ref this.lblUser);	
			StandardUI.SetUGrid(ref this.ugCaldHoliday);
			StandardUI.SetBtnPro(ref this.butNew,ref frmImage.ImgLst32,(int) enuBtn32.btnNew);
			StandardUI.SetBtnPro(ref this.butDelete,ref frmImage.ImgLst32,(int) enuBtn32.btnDelete);
			StandardUI.SetBtnPro(ref this.butExit,ref frmImage.ImgLst32,(int) enuBtn32.btnExit);		
			StandardUI.SetBtnPro(ref this.butSave,ref frmImage.ImgLst32,(int) enuBtn32.btnSave);			
			StandardUI.SetHorizonBtn(ref butSearch, ref frmImage.ImgLstHorizont, (int)enuBtnHorizont.Search);
		}

		/// <summary>
		/// Sets up the adapter before OpenTable fills "CaldHoliday" with it, so that SaveRec can
		/// later push changes through the same adapter.
		/// </summary>
		private bool LoadTable()
		{
			MasterAdapter.SetCaldHolidayAdapter();
			string sqlCmd="Select [T_Year],[T_Date],[T_Desc] from CaldHoliday Order by T_Date";
			if(!ra.ce.common.ceSqlMethod.sqlFinance.OpenTable("CaldHoliday",sqlCmd,ref MasterAdapter.ds,ref MasterAdapter.adCaldHoliday))
			{
				StdMsgBox.OpenTableErr(ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg,"CaldHoliday");				
				return false;
			}
			return true;
		}
		#endregion
		#region ---- UG Grid & Data set intialize Layout ----
		/// <summary>
		/// The Year column is hidden and read-only, but the year filter still matches against it.
		/// </summary>
		private void ugCaldHoliday_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			//column Assignment		
			e.Layout.Bands[0].Columns["T_Year"].Header.Caption = "Year";	
			e.Layout.Bands[0].Columns["T_Year"].Width=100;
			e.Layout.Bands[0].Columns["T_Year"].Header.VisiblePosition=(int) enugListCol.T_Year;
			e.Layout.Bands[0].Columns["T_Year"].CellActivation=Activation.NoEdit;		
			e.Layout.Bands[0].Columns["T_Year"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;
			e.Layout.Bands[0].Columns["T_Year"].Hidden=true;

			e.Layout.Bands[0].Columns["T_Date"].Header.Caption = "Date";
			e.Layout.Bands[0].Columns["T_Date"].Width=150;		
			e.Layout.Bands[0].Columns["T_Date"].Header.VisiblePosition=(int) enugListCol.T_Date;
			e.Layout.Bands[0].Columns["T_Date"].CellAppearance.TextHAlign=Infragistics.Win.HAlign.Center;

			e.Layout.Bands[0].Columns["T_Desc"].Header.Caption="Description";
			e.Layout.Bands[0].Columns["T_Desc"].Width=600;		
			e.Layout.Bands[0].Columns["T_Desc"].Header.VisiblePosition=(int) enugListCol.T_Desc;
		}
		#endregion
		#region ---- Intialise and Add New Row ----

		/// <summary>
		/// Adds a row dated with the first day, from today onward, that no live row of the copy
		/// already uses.
		/// </summary>
		private void butNew_Click(object sender, System.EventArgs e)
		{
			try
			{
				bool blnFound=false;
				System.DateTime currentDate=System.DateTime.Today;
				// Each match moves the date forward a day and restarts the scan. If today and
				// tomorrow are taken, the scan runs three times and settles on the day after
				// tomorrow.
				do
				{
					blnFound=false;
					for (int i=0;i<MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows.Count;i++)
					{
						if (MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i].RowState==System.Data.DataRowState.Deleted) continue;
						System.Data.DataRow dr=MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i];
						System.DateTime dtcurDate=System.Convert.ToDateTime(dr["T_Date"]);
						// Equals compares exact ticks, and Today is midnight, so a stored date
						// with a time part never counts as taken.
						if (System.DateTime.Equals(currentDate,dtcurDate))
						{
							blnFound=true;
							currentDate=currentDate.AddDays(1);
							break;
						}
					}
				}while (blnFound);
				this.dv.Table = MasterAdapter.ds.Tables["CaldHoliday_Clone"];
				// The filter is cleared so the new row is shown whatever year was selected.
				dv.RowFilter="";		
				System.Data.DataRow dr1=MasterAdapter.ds.Tables["CaldHoliday_Clone"].NewRow();
				dr1["T_Date"]=currentDate;
				dr1["T_Desc"]="";
				dr1["T_Year"]=currentDate.Year;
				MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows.Add(dr1);
				// Takes the last grid row as the one just added and makes it active.
				ugCaldHoliday.ActiveRow=ugCaldHoliday.Rows[ugCaldHoliday.Rows.Count-1];
				lblTotalRec.Text = this.ugCaldHoliday.Rows.Count.ToString();
			}
			catch(Exception err )
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message,"Add New Error");
				return ;
			}
		}	
		#endregion
		#region ---- Record Selecting and read into Right side ----
		private void ugCaldHoliday_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
		if (e.Button == MouseButtons.Left && e.Clicks ==1 )
			{
				Infragistics.Win.UltraWinGrid.UltraGridRow row = null;
				Infragistics.Win.UIElement obj = this.ugCaldHoliday.DisplayLayout.UIElement.ElementFromPoint( new Point( e.X, e.Y ) );
				row = (Infragistics.Win.UltraWinGrid.UltraGridRow)obj.GetContext( typeof( Infragistics.Win.UltraWinGrid.UltraGridRow ) );
				if ( row == null)
				{
					return; 
				}
			}
		}
		#endregion

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#region ---- Query Search Part ----
		private void butSearch_Click(object sender, System.EventArgs e)
		{
			FilterCaldHoliday();
		}
		/// <summary>
		/// Filters the view by a substring match on T_Year. For example, "02" keeps both 2002 and
		/// 2020. Single quotes are doubled so that typed text cannot break the filter expression.
		/// </summary>
		private void FilterCaldHoliday()
		{			
			dv.Table=MasterAdapter.ds.Tables["CaldHoliday_Clone"];
			if (cbxYear.Text!="")
			{
				dv.RowFilter="T_Year like '%" + cbxYear.Text.Replace("'", "''") + "%'";
			}
			else
				dv.RowFilter="";
			lblTotalRec.Text = this.ugCaldHoliday.Rows.Count.ToString();
			return;
		}
		#endregion Query Search Part
		/// <summary>
		/// Deletes the first live row of the copy whose date equals the active row's date. If two
		/// rows share a date, only the first of them is marked deleted.
		/// </summary>
		private void butDelete_Click(object sender, System.EventArgs e)
		{	
			System.Data.DataRow dr;
			try
			{			
				if (this.ugCaldHoliday.ActiveRow==null)
				{
					StandardMsgBox.GeneralInformation("Please select a row of record to delete......","Invalid Delete Performance");
					return;
				}					
				System.DateTime rowDate=System.Convert.ToDateTime(ugCaldHoliday.ActiveRow.Cells["T_Date"].Value);
				for (int i=0;i<MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows.Count;i++)
				{
					if (MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i].RowState==System.Data.DataRowState.Deleted) continue;
					dr=MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i];
					System.DateTime dtcurDate=System.Convert.ToDateTime(dr["T_Date"]);
					int val=System.DateTime.Compare(rowDate,dtcurDate);
					if (val==0)
					{
						dr.Delete();
						break;
					}
				}
				lblTotalRec.Text = this.ugCaldHoliday.Rows.Count.ToString();
				// After the delete, the last remaining row becomes active, so that a further
				// Delete has a target.
				if (this.ugCaldHoliday.Rows.Count>0)
				{
					ugCaldHoliday.ActiveRow=ugCaldHoliday.Rows[ugCaldHoliday.Rows.Count-1];
				}				
			}
			catch(Exception err)
			{
				StdMsgBox.GeneralErr(err.Source + "\n" + err.Message,"Remove Error");
				return;
			}
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			SaveRec();
		}
		/// <summary>
		/// Saves by wholesale replacement: the database rows are all deleted and the copy's rows
		/// are inserted in their place.
		/// </summary>
		private void SaveRec()
		{
			try
			{
				System.Data.DataRow dr=null;
				//updating Database
				for(int i=0;i<MasterAdapter.ds.Tables["CaldHoliday"].Rows.Count;i++)
				{
					dr=MasterAdapter.ds.Tables["CaldHoliday"].Rows[i];
					dr.Delete();
				}

				for(int i=0;i<MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows.Count;i++)
				{
					if (MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i].RowState==System.Data.DataRowState.Deleted) continue;
					dr=MasterAdapter.ds.Tables["CaldHoliday_Clone"].Rows[i];
					System.Data.DataRow newDR=MasterAdapter.ds.Tables["CaldHoliday"].NewRow();
					newDR["T_Date"]=dr["T_Date"];
					newDR["T_Desc"]=dr["T_Desc"];
					// T_Year is worked out again from the date, so it matches the saved date even
					// if the date was edited in the grid. For example, 2024-12-25 gives "2024".
					newDR["T_Year"]=(System.Convert.ToDateTime(dr["T_Date"]).Year).ToString();
					MasterAdapter.ds.Tables["CaldHoliday"].Rows.Add(newDR);
				}
				if(!ra.ce.common.ceSqlMethod.sqlFinance.UpdateTable("CaldHoliday",ref MasterAdapter.adCaldHoliday,ref MasterAdapter.ds))
				{
					StandardMsgBox.UpdateError("CaldHoliday",ra.ce.common.ceSqlMethod.sqlFinance.GetErrorMsg);
					// The rows not written go back to their loaded state; the list on screen stays.
					MasterAdapter.ds.Tables["CaldHoliday"].RejectChanges();
					return;
				}
				StandardMsgBox.GeneralInformation("Record successfully saved","Information");
				// Accepts changes across the whole dataset, copy included, so rows deleted in the
				// copy are dropped and everything becomes Unchanged for the next save.
				MasterAdapter.ds.AcceptChanges();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Update Fail. Error:\n" + ex.Message);
				// This undoes changes across the whole dataset, including unsaved edits in the
				// copy, so the grid goes back to its last saved state.
				MasterAdapter.ds.RejectChanges();
			}
		}	
	}
}
