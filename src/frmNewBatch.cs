/*
 * A dialog that creates one new batch record for the module named in sModule, within the profile's
 * branch. On load it reads the BatchSetting row for that branch and module into ds, and if auto
 * numbering is on it fills in the next number and locks the field. Save checks that both fields
 * are filled and that the number is unused in the module's batch table, inserts the row, and in
 * auto mode increments next_batch_no through the same adapter. The caller sets sModule before
 * showing the form and, when bSelect is true, reads newBatchNo and newBatchDesc back after it
 * closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public class frmNewBatch : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled only by a successful SaveBatch, together with newBatchDesc and bSelect.
		/// </summary>
		public	 string		  newBatchNo;
		public	 string		  newBatchDesc;

		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.TextBox txtBatchNo;
		private System.Windows.Forms.TextBox txtBatchDesc;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Button butExit;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Label lblTitle1;
		/// <summary>
		/// Set from BatchSetting.auto_batch_no on load; it decides whether SaveBatch also advances
		/// next_batch_no.
		/// </summary>
		private bool	  bAutoBatch	= false;
		/// <summary>
		/// Selects both the BatchSetting row and the batch table used by ChkPrimary and SaveBatch,
		/// so it must be set before the form loads.
		/// </summary>
		public	 string		  sModule		= "";
		public	 bool		  bSelect		= false;
		/// <summary>
		/// Holds the BatchSetting table loaded by LoadTable; SaveBatch edits its first row and
		/// writes it back through adBatchSetting.
		/// </summary>
		public   DataSet      ds            = new DataSet();

		private System.ComponentModel.Container components = null;

		public frmNewBatch()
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.label13 = new System.Windows.Forms.Label();
            this.txtBatchNo = new System.Windows.Forms.TextBox();
            this.txtBatchDesc = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butExit = new System.Windows.Forms.Button();
            this.butSave = new System.Windows.Forms.Button();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(24, 48);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(64, 21);
            this.label13.TabIndex = 5;
            this.label13.Text = "Batch No. :";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtBatchNo
            // 
            this.txtBatchNo.Location = new System.Drawing.Point(88, 48);
            this.txtBatchNo.Name = "txtBatchNo";
            this.txtBatchNo.Size = new System.Drawing.Size(64, 20);
            this.txtBatchNo.TabIndex = 4;
            this.txtBatchNo.Text = "";
            this.txtBatchNo.Leave += new System.EventHandler(this.txtBatchNo_Leave);
            // 
            // txtBatchDesc
            // 
            this.txtBatchDesc.Location = new System.Drawing.Point(88, 72);
            this.txtBatchDesc.Name = "txtBatchDesc";
            this.txtBatchDesc.Size = new System.Drawing.Size(224, 20);
            this.txtBatchDesc.TabIndex = 6;
            this.txtBatchDesc.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 21);
            this.label1.TabIndex = 7;
            this.label1.Text = "Description :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                    this.butExit,
                                                                                    this.butSave});
            this.groupBox1.Location = new System.Drawing.Point(328, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 64);
            this.groupBox1.TabIndex = 128;
            this.groupBox1.TabStop = false;
            // 
            // butExit
            // 
            this.butExit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butExit.Location = new System.Drawing.Point(56, 16);
            this.butExit.Name = "butExit";
            this.butExit.Size = new System.Drawing.Size(48, 39);
            this.butExit.TabIndex = 5;
            this.butExit.Click += new System.EventHandler(this.butExit_Click);
            // 
            // butSave
            // 
            this.butSave.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butSave.Location = new System.Drawing.Point(8, 16);
            this.butSave.Name = "butSave";
            this.butSave.Size = new System.Drawing.Size(48, 39);
            this.butSave.TabIndex = 0;
            this.butSave.Click += new System.EventHandler(this.butSave_Click);
            // 
            // lblTitle1
            // 
            this.lblTitle1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.lblTitle1.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle1.ForeColor = System.Drawing.Color.White;
            this.lblTitle1.Name = "lblTitle1";
            this.lblTitle1.Size = new System.Drawing.Size(450, 32);
            this.lblTitle1.TabIndex = 129;
            this.lblTitle1.Text = "New Batch";
            this.lblTitle1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmNewBatch
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(450, 103);
            this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblTitle1,
                                                                          this.groupBox1,
                                                                          this.label1,
                                                                          this.label13,
                                                                          this.txtBatchNo,
                                                                          this.txtBatchDesc});
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(30, 30);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewBatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Batch";
            this.Load += new System.EventHandler(this.frmNewBatch_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void frmNewBatch_Load(object sender, System.EventArgs e)
		{
			StandardUI.SetBtnPro(ref butSave, ref frmImage.ImgLst32, (int)StdBtnImg32.Save, StandardUI.LargeBtnSize);
			StandardUI.SetBtnPro(ref butExit, ref frmImage.ImgLst32, (int)StdBtnImg32.Exit, StandardUI.LargeBtnSize);

			// If the settings cannot be read, the form stays open with a manual, editable batch
			// number.
			if (!LoadTable()) return;
			// Indexing Rows[0] requires at least one BatchSetting row for this branch and module.
			bAutoBatch	=  bool.Parse(ds.Tables["BatchSetting"].Rows[0]["auto_batch_no"].ToString());
			if (bAutoBatch)
			{
				// Padded to width 5 the same way as a typed number, e.g. 42 becomes "   42", so
				// auto and manual numbers are stored in the same form.
				txtBatchNo.Text		= ds.Tables["BatchSetting"].Rows[0]["next_batch_no"].ToString().PadLeft(5,' ');
				txtBatchNo.ReadOnly	= true;
			}
		}

		private static string SqlText(string sValue)
		{
			// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
			// becomes O''Neil; null becomes an empty string.
			return sValue == null ? "" : sValue.Replace("'", "''");
		}

		private bool LoadTable()
		{
			string	sStatement;

			sStatement			= "Select * From BatchSetting where branch='" + SqlText(Profile.pBranch) + "' AND module_id = '" + SqlText(sModule) + "'";

			// The adapter is prepared before the fill so that SaveBatch can later push the changed
			// next_batch_no back through it.
			finMasterLib.MasterAdapter.SetBatchSettingAdapter();
			if (!ceSqlMethod.sqlFinance.OpenTable("BatchSetting", sStatement, ref ds, ref finMasterLib.MasterAdapter.adBatchSetting))
			{
				StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, "BatchSetting");
				return false;
			}
			return true;
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			Close();		
		}

		private bool ChkMandatory()
		{
			// The batch number is trimmed before the test but the description is not, so a
			// description of only spaces passes; each failure returns MandatoryFail's result for
			// the first empty field.
			if (txtBatchNo.Text.Trim() == "")	return	StdMsgBox.MandatoryFail(ref txtBatchNo,   "Batch No");
			else if (txtBatchDesc.Text == "")	return	StdMsgBox.MandatoryFail(ref txtBatchDesc, "Batch Description");
			else									return	true;
		}

		/// <summary>
		/// Returns true when the number is free, meaning the count query succeeded and found zero
		/// rows, and false when the number exists or the query fails.
		/// </summary>
		private bool ChkPrimary()
		{
			bool	bExist		=	false;
			string  sStatement	=	"";
			int		iRecord;

			switch(sModule)
			{
				case	"BL":
						sStatement	=	"Select count(*) from InvBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "'";
						break;
				case	"DM":
						break;
				case	"AR":
						sStatement = "Select count(*) from ARBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "'";
						break;
				case	"AP":
						sStatement	= "Select count(*) from APBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "'";
						break;
				case	"CBRC":
						// Receipts and payments share CBBatch, so cb_type keeps their numbers
						// apart: the same number can exist once as R and once as P.
						sStatement	= "Select count(*) from CBBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "' and cb_type='R'";
						break;
				case	"CBPV":
						sStatement	= "Select count(*) from CBBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "' and cb_type='P'";
						break;
                case    "CBCN":
                        break;

				case	"GL":
						sStatement	= "Select count(*) from GLBatch where branch ='" + SqlText(Profile.pBranch) + "' AND batch_no='" + SqlText(txtBatchNo.Text) + "'";
						break;


			}
			iRecord		=	0;
			// The number is compared as stored after padding, so "42" and "   42" count as the
			// same batch.
			if (ceSqlMethod.sqlFinance.ExecuteScalarNumRec(sStatement, ref iRecord))
			{
				if (iRecord > 0)
					bExist	=	false;
				else
					bExist	=	true;
			}
			return bExist;
		}
		private void butSave_Click(object sender, System.EventArgs e)
		{
			if (!ChkMandatory())	return;
			// A false result may also come from a failed query, which shows the same already-used
			// message.
			if (!ChkPrimary())		
			{
				StdMsgBox.GeneralErr("This batch no has been used, please use a new batch no", sModule);
				// In auto mode the field is read-only, so focus is not moved there.
				if (!bAutoBatch) txtBatchNo.Focus();
				return;
			}
			if (SaveBatch())		Close();
		}

		private bool SaveBatch()
		{
			string  sStatement	=	"";

			switch(sModule)
			{
				case	"BL":
					// New batches start empty and unposted: total_rec, total_amt and posted are 0,
					// and post_in_progress is 0. created_date uses the client clock formatted in
					// a culture-independent form.
					sStatement	=	"Insert Into InvBatch(branch,batch_no,descr,total_rec,total_amt,posted,created_by,created_date,post_in_progress) values ('"
					+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','"	+   SqlText(txtBatchDesc.Text)
					+   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0)";
					break;
				case	"DM":
					break;
				case	"AR":
					// Unlike InvBatch, these tables also get posted_by and posted_date, filled
					// with the creating user and the current time while posted stays 0.
					sStatement	=	"Insert Into ARBatch(branch,batch_no,descr,total_rec,total_amt,posted,created_by,created_date,posted_by,posted_date,post_in_progress) values ('"
					+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','"	+   SqlText(txtBatchDesc.Text)
							 +   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"','"+SqlText(Profile.pUser)+"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0)";
					break;

				case	"AP":
					sStatement	= "Insert Into APBatch(branch,batch_no,descr,total_rec,total_amt,posted,created_by,created_date,posted_by,posted_date,post_in_progress) values ('"
						+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','"	+   SqlText(txtBatchDesc.Text)
							 +   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"','"+SqlText(Profile.pUser)+"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0)";
					break;
				case	"CBRC":
					sStatement	= "Insert Into CBBatch(branch,batch_no,cb_type,descr,total_rec,total_amt,posted,created_by,created_date,posted_by,posted_date,post_in_progress) values ('"
						+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','" + "R" + "','" +  SqlText(txtBatchDesc.Text)
							 +   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"','"+SqlText(Profile.pUser)+"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0)";
					break;
				case	"CBPV":
					sStatement	= "Insert Into CBBatch(branch,batch_no,cb_type,descr,total_rec,total_amt,posted,created_by,created_date,posted_by,posted_date,post_in_progress) values ('"
						+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','" + "P" + "','" +  SqlText(txtBatchDesc.Text)
							 +   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"','"+SqlText(Profile.pUser)+"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0)";
					break;
                case    "CBCN":
                    break;

				case	"GL":
					// GL rows also record fr_module as 'GL'.
					sStatement	= "Insert Into GLBatch(branch,batch_no,descr,total_rec,total_amt,posted,created_by,created_date,posted_by,posted_date,post_in_progress,fr_module) values ('"
						+	SqlText(Profile.pBranch)	+	"','"		+   SqlText(txtBatchNo.Text)		+   "','"	+   SqlText(txtBatchDesc.Text)
							 +   "',0,0,0,'"     +   SqlText(Profile.pUser)   +"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"','"+SqlText(Profile.pUser)+"','"+DateTime.Now.ToString("yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"',0,'GL')";
					break;
	

			}

			// The batch row is inserted before next_batch_no is advanced; if the settings update
			// then fails, the batch already exists and the method returns false, so the form stays
			// open.
			if(!ceSqlMethod.sqlFinance.ExecuteNonQuery(sStatement))
			{
				StdMsgBox.UpdateError(sModule, ceSqlMethod.sqlFinance.GetErrorMsg);
				return false;
			}
			else
			{
				if (bAutoBatch)
				{
					// The stored value must box an int for this cast; the new number is one past
					// the number just used, e.g. 42 becomes 43.
					ds.Tables["BatchSetting"].Rows[0]["next_batch_no"] = (int)ds.Tables["BatchSetting"].Rows[0]["next_batch_no"] + 1;
					if(!ceSqlMethod.sqlFinance.UpdateTable("BatchSetting", ref finMasterLib.MasterAdapter.adBatchSetting, ref ds))
					{
						StdMsgBox.UpdateError(sModule, ceSqlMethod.sqlFinance.GetErrorMsg);
						return false;
					}
				}
				// The outputs are set only after every write has succeeded, so a caller that sees
				// bSelect false should ignore newBatchNo.
				bSelect			= true;
				newBatchNo		= txtBatchNo.Text;
				newBatchDesc	= txtBatchDesc.Text;
				return true;
			}
		}

		private void txtBatchNo_Leave(object sender, System.EventArgs e)
		{
			// Pads on every exit so the number matches the padded form used on load and in the
			// database; text of five or more characters is left as is.
			txtBatchNo.Text = txtBatchNo.Text.PadLeft(5,' ');
		}
	}
}
