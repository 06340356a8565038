/*
 * Loads and saves the finance default settings shown on this form, all through the shared DataSet
 * MasterAdapter.ds. OpenTable loads the default-value and lookup tables plus the GLC rows of
 * Fin_Table, and binds the grid and the cmbOpLink combo to that DataSet. Each lookup button fills
 * a code box from a lookup dialog, and the box's TextChanged handler refreshes the matching
 * description label. On save, SaveRec stages the values into the same DataSet and writes it back,
 * so OpenTable must have loaded the tables first.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;

using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster {
	public partial class frmSetting : System.Windows.Forms.Form {

		/// <summary>
		/// Copies the row's def_value into the box, or clears the box when no row was found;
		/// UpdateValue is the matching write path for def_value.
		/// </summary>
		private void LoadTxt(ref DataRow dr, ref TextBox txt) {
			if(dr!=null)
				txt.Text	= dr["def_value"].ToString();
			else
				txt.Text	= "";
		}

		/// <summary>
		/// Returns true only when every table has opened. The first load that fails shows its error
		/// and returns false, and the tables after it are not loaded.
		/// </summary>
		private bool OpenTable() {
			bool bReturn=false;

			try {

				#region MasterOpenTb
				// Each MasterOpenTb call is checked in turn and stops at the first failure,
				// showing MasterOpenTb.errMsg; only Currency is loaded without a branch.
				if(!MasterOpenTb.DefValueSetting(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}

				if(!MasterOpenTb.SaleCode(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}

				if(!MasterOpenTb.Source(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}

				if(!MasterOpenTb.Bank(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}
				
				if(!MasterOpenTb.BankDetail(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}

				if(!MasterOpenTb.Chart(Profile.pBranch)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}

				if(!MasterOpenTb.Currency()) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}
				#endregion

				/// Set Adapter
				MasterAdapter.SetFinTableAdapter();

				// Only GLC-category rows are loaded, in ascending print_order, so the loop below
				// meets the rows in display order.
				string sqlStatement="Select Code, Descr, Type, print_order, Category from "+MasterTBName.Fin_Table+" where " +
					" Category= 'GLC' order by print_order ASC";

				if (!ceSqlMethod.sqlFinance.OpenTable (MasterTBName.Fin_Table, sqlStatement, ref MasterAdapter.ds, ref MasterAdapter.adFinTable)) {
					StdMsgBox.OpenTableErr(ceSqlMethod.sqlFinance.GetErrorMsg, MasterTBName.Fin_Table);
					return bReturn;
				}

				// Renumbers print_order starting at the first row whose value converts to 0: that
				// row and every row after it get 1, 2, 3 and so on, while rows before it keep
				// their values. Example: orders 0, 0, 5 become 1, 2, 3; orders 1, 2, 3 contain no
				// zero and stay as they are. Assigning a value marks the row Modified, so the next
				// save writes the new numbers.
				bool	blReset					= false;
				int		intCnt					= 1;
				for (int i=0; i<MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Rows.Count; i++) {
					if (blReset) {
						MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Rows[i]["print_order"] =intCnt;
						intCnt++;
					} else if (ConvertUtil.ConvertObjToInt(MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Rows[i]["print_order"])==0)
					{
						blReset = true;
						MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Rows[i]["print_order"] =intCnt;
						intCnt++;

					}
				}

				// The grid edits this DataTable directly, and UpdateFinTable later reads the
				// user's changes from it.
				ugSetting.DataSource  = MasterAdapter.ds.Tables[MasterTBName.Fin_Table];
	

				#region BadDept
				// BadDebt is loaded whole into the same DataSet, and SaveRec later writes it back
				// through adBadDebt.
				sqlStatement = "SELECT * FROM BadDebt ";

				MasterAdapter.SetBadDebtAdapter();
				
				if(!ceSqlMethod.sqlFinance.OpenTable("BadDebt", sqlStatement, ref MasterAdapter.ds, ref MasterAdapter.adBadDebt)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}
				#endregion

				#region General
				// The FOL rows come from the master database rather than the finance one, and they
				// feed the cmbOpLink combo.
				sqlStatement = "SELECT code,description FROM DefaultPara WHERE Type = 'FOL' ORDER BY Code";

				MasterAdapter.SetGeneralAdapter();
				
				if (!ceSqlMethod.sqlMaster.OpenTable ("FOL", sqlStatement, ref MasterAdapter.ds, ref MasterAdapter.adGeneral)) {
					StdMsgBox.OpenTableErr(MasterOpenTb.errMsg);
					return bReturn;
				}
				#endregion
		
				bReturn=true;

				// The display and value columns are set before DataSource, so the combo binds with
				// those columns from the start.
				cmbOpLink.DisplayMember = "description";
				cmbOpLink.ValueMember = "code";
				cmbOpLink.DataSource = MasterAdapter.ds.Tables["FOL"];

			} catch(Exception err) {
				// Exceptions are shown in a message box and not rethrown.
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message, "OpenTable");
			}

			return bReturn;
		}

		private void butExit_Click(object sender, System.EventArgs e) {
			Close();
		}

		/// <summary>
		/// Every lookup button follows this pattern: the dialog is filtered by branch and module
		/// code (BL here), and on success its sReturn goes into the box. Writing Text raises the
		/// box's TextChanged handler, which fetches the description into the label, so the label
		/// also follows codes the user types by hand.
		/// </summary>
		private void butGDraftSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "BL"))
				txtGDraftSource.Text = MasterLookupTb.sReturn;
		}
		private void txtGDraftSource_TextChanged(object sender, System.EventArgs e) {
			lblGDraftSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtGDraftSource.Text, "BL");
		}

		/// <summary>
		/// The currency lookup takes no branch or module filter.
		/// </summary>
		private void butGDefaultCurr_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Currency())
				txtGDefaultCurr.Text	= MasterLookupTb.sReturn;
		}

		private void butBSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "BL"))
				txtBSource.Text = MasterLookupTb.sReturn;
		}
		private void txtBSource_TextChanged(object sender, System.EventArgs e) {
			lblBSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtBSource.Text, "BL");
		}

		/// <summary>
		/// The sales code lookup is not filtered, but its description is fetched for the current
		/// branch.
		/// </summary>
		private void butBSalesTax_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.SaleCode())
				txtSalesTax.Text = MasterLookupTb.sReturn;
		}
		private void txtSalesTax_TextChanged(object sender, System.EventArgs e) {
			lblBSalesTax.Text	= MasterGetDescr.SaleCode(Profile.pBranch, txtSalesTax.Text);
		}

		private void butRSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AR"))
				txtRSource.Text = MasterLookupTb.sReturn;
		}
		private void txtRSource_TextChanged(object sender, System.EventArgs e) {
			lblRSource.Text		= MasterGetDescr.Source(Profile.pBranch, txtRSource.Text, "AR");
		}

		private void butROpenBal_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AR"))
				txtROpenBal.Text = MasterLookupTb.sReturn;
		}
		private void txtROpenBal_TextChanged(object sender, System.EventArgs e) {
			lblROpenBal.Text	= MasterGetDescr.Source(Profile.pBranch, txtROpenBal.Text, "AR");
		}

		private void butPSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AP"))
				txtPSource.Text = MasterLookupTb.sReturn;
		}
		private void txtPSource_TextChanged(object sender, System.EventArgs e) {
			lblPSource.Text		= MasterGetDescr.Source(Profile.pBranch, txtPSource.Text, "AP");
		}

		private void butPOpenBal_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AP"))
				txtPOpenBal.Text = MasterLookupTb.sReturn;
		}
		private void txtPOpenBal_TextChanged(object sender, System.EventArgs e) {
			lblPOpenBal.Text	= MasterGetDescr.Source(Profile.pBranch, txtPOpenBal.Text, "AP");
		}

		/// <summary>
		/// The four CB source boxes (RC, RCO, RCM, RCP) each have their own button and label, and
		/// all of them filter the lookup by CB.
		/// </summary>
		private void butRCSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtRCSource.Text = MasterLookupTb.sReturn;
		}
		private void butRCOSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtRCOSource.Text = MasterLookupTb.sReturn;
		}
		private void butRCMSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtRCMSource.Text = MasterLookupTb.sReturn;
		}
		private void butRCPSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtRCPSource.Text = MasterLookupTb.sReturn;
		}
		private void txtRCSource_TextChanged(object sender, System.EventArgs e) {
			lblRCSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtRCSource.Text, "CB");
		}
		private void txtRCOSource_TextChanged(object sender, System.EventArgs e) {
			lblRCOSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtRCOSource.Text, "CB");
		}
		private void txtRCMSource_TextChanged(object sender, System.EventArgs e) {
			lblRCMSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtRCMSource.Text, "CB");
		}

		private void txtRCPSource_TextChanged(object sender, System.EventArgs e) {
			lblRCPSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtRCPSource.Text, "CB");
		}

		/// <summary>
		/// Bank lookups pass true instead of a branch, but the description is still fetched per
		/// branch.
		/// </summary>
		private void butRCBank_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Bank(true))
				txtRCBank.Text = MasterLookupTb.sReturn;
		}
		private void txtRCBank_TextChanged(object sender, System.EventArgs e) {
			lblRCBank.Text	= MasterGetDescr.Bank(Profile.pBranch, txtRCBank.Text);
		}

		/// <summary>
		/// Chart codes go into the ume controls, and their TextChanged handlers pass
		/// Value.ToString() rather than Text to fetch the description.
		/// </summary>
		private void butBankChrg_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "CB"))
				umeBankChrg.Text = MasterLookupTb.sReturn;
		}
		private void umeBankChrg_TextChanged(object sender, System.EventArgs e) {
			lblBankChrg.Text	= MasterGetDescr.Chart(Profile.pBranch, umeBankChrg.Value.ToString(), "CB");
		}

		private void butGLSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "GL"))
				txtGLSource.Text = MasterLookupTb.sReturn;
		}
		private void txtGLSource_TextChanged(object sender, System.EventArgs e) {
			lblGLSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtGLSource.Text, "GL");
		}

		private void butPVSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtPVSource.Text = MasterLookupTb.sReturn;
		}
		private void txtPVSource_TextChanged(object sender, System.EventArgs e) {
			lblPVSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtPVSource.Text, "CB");
		}

		private void butPVOSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtPVOSource.Text = MasterLookupTb.sReturn;
		}
		private void txtPVOSource_TextChanged(object sender, System.EventArgs e) {
			lblPVOSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtPVOSource.Text, "CB");
		}

		private void butPVMSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtPVMSource.Text = MasterLookupTb.sReturn;
		}
		private void txtPVMSource_TextChanged(object sender, System.EventArgs e) {
			lblPVMSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtPVMSource.Text, "CB");
		}
		private void txtPVPSource_TextChanged(object sender, System.EventArgs e) {
			lblPVPSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtPVPSource.Text, "CB");
		}
		private void butPVPSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtPVPSource.Text = MasterLookupTb.sReturn;
		}

		private void butARAdjSC_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AR"))
				txtARAdjSC.Text = MasterLookupTb.sReturn;
		}
		private void txtARAdjSC_TextChanged(object sender, System.EventArgs e) {
			lblARAdjSC.Text		= MasterGetDescr.Source(Profile.pBranch, txtARAdjSC.Text, "AR");
		}

		private void butAPAdjSC_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "AP"))
				txtAPAdjSC.Text = MasterLookupTb.sReturn;
		}
		private void txtAPAdjSC_TextChanged(object sender, System.EventArgs e) {
			lblAPAdjSC.Text		= MasterGetDescr.Source(Profile.pBranch, txtAPAdjSC.Text, "AP");
		}

		private void butPVBank_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Bank(true))
				txtPVBank.Text = MasterLookupTb.sReturn;
		}
		private void txtPVBank_TextChanged(object sender, System.EventArgs e) {
			lblPVBank.Text		= MasterGetDescr.Bank(Profile.pBranch, txtPVBank.Text);
		}

		private void butGainLoss_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "CB"))
				umeGainLoss.Text = MasterLookupTb.sReturn;
		}
		private void umeGainLoss_TextChanged(object sender, System.EventArgs e) {
			lblGainLoss.Text	= MasterGetDescr.Chart(Profile.pBranch, umeGainLoss.Value.ToString(), "CB");
		}

		private void butPettyCash_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "CB"))
				umePetty.Text = MasterLookupTb.sReturn;
		}
		private void umePetty_TextChanged(object sender, System.EventArgs e) {
			lblPettyCash.Text	= MasterGetDescr.Chart(Profile.pBranch, umePetty.Value.ToString(), "CB");
		}

		private void butTfrAcc_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "CB"))
				umeTfrAcct.Text = MasterLookupTb.sReturn;
		}
		private void umeTfrAcct_TextChanged(object sender, System.EventArgs e) {
			lblTfrAcc.Text	= MasterGetDescr.Chart(Profile.pBranch, umeTfrAcct.Value.ToString(), "CB");
		}

		private void butTsfrAccSource_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "CB"))
				txtTsfrAccSource.Text = MasterLookupTb.sReturn;
		}
		private void txtTsfrAccSource_TextChanged(object sender, System.EventArgs e) {
			lblTsfrAccSource.Text	= MasterGetDescr.Source(Profile.pBranch, txtTsfrAccSource.Text, "CB");
		}

		private void butGLOpenSC_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Source(Profile.pBranch, "GL"))
				txtGLOpenSC.Text = MasterLookupTb.sReturn;
		}

		private void txtGLOpenSC_TextChanged(object sender, System.EventArgs e) {
			lblGLOpenSC.Text	= MasterGetDescr.Source(Profile.pBranch, txtGLOpenSC.Text, "GL");
		}

		/// <summary>
		/// The adjustment-account lookups filter the chart by AR or AP instead of CB.
		/// </summary>
		private void butARAdjCode_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "AR"))
				umeARAdj.Text = MasterLookupTb.sReturn;			
		}

		private void umeARAdj_TextChanged(object sender, System.EventArgs e) {
			lblARAdjCode.Text	= MasterGetDescr.Chart(Profile.pBranch, umeARAdj.Value.ToString(), "AR");
		}

		private void butAPAdjCode_Click(object sender, System.EventArgs e) {
			if(MasterLookupTb.Chart(Profile.pBranch, "AP"))
				umeAPAdj.Text = MasterLookupTb.sReturn;			
		}

		private void umeAPAdj_TextChanged(object sender, System.EventArgs e) {
			lblAPAdjCode.Text	= MasterGetDescr.Chart(Profile.pBranch, umeAPAdj.Value.ToString(), "AP");
		}

		/// <summary>
		/// The remark box is enabled by the Yes radio and disabled by the No radio.
		/// </summary>
		private void rbGRemarkYes_CheckedChanged(object sender, System.EventArgs e) {
			txtGRemark.Enabled	= true;
		}

		private void rbGRemarkNo_CheckedChanged(object sender, System.EventArgs e) {
			txtGRemark.Enabled	= false;		
		}

		/// <summary>
		/// Reloads the boxes from the stored settings through LoadRec.
		/// </summary>
		private void butRefresh_Click(object sender, System.EventArgs e) {
			LoadRec();
		}

		/// <summary>
		/// Nothing happens unless the user answers Yes. SetSystemValue.Start then runs after each
		/// confirmed attempt, whether or not SaveRec succeeded.
		/// </summary>
		private void butSave_Click(object sender, System.EventArgs e) {
			if(System.Windows.Forms.DialogResult.No == MessageBox.Show("Are you sure you save the setting?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
				return;

			if(SaveRec())
                StdMsgBox.SaveSuccess();

			if(!SetSystemValue.Start())
				StdMsgBox.GeneralInformation(SetSystemValue.errMsg, "Info");
		}

		/// <summary>
		/// Validates, stages and writes all settings, and returns true only when every step and
		/// both database writes succeed.
		/// </summary>
		private bool SaveRec() {
			bool bReturn=false;

			try {
				// chkMandatory gates everything; when it fails, nothing is staged.
				if(!chkMandatory())
					return bReturn;

				// The steps run in this order and the first false stops the rest. Edits staged by
				// earlier steps stay in the DataSet, because only the exception path calls
				// RejectChanges.
				if(!UpdateSystem())
					return bReturn;

				if(!UpdateBL())
					return bReturn;

				if(!UpdateAR())
					return bReturn;

				if(!UpdateAP())
					return bReturn;

				if(!UpdateCB())
					return bReturn;

				if(!UpdateGL())
					return bReturn;

				if(!UpdateBadDept())
					return bReturn;

				if(!UpdateAM())
					return bReturn;

				// UpdateFinTable writes Fin_Table to the database itself, so its rows are already
				// saved if the DefValueSetting or BadDebt write below fails.
				if(!UpdateFinTable())
					return bReturn;
			
				#region Save data to database
				// The DefValueSetting rows staged through UpdateValue are written here.
				if (!ceSqlMethod.sqlFinance.UpdateTable(MasterTBName.DefValueSetting, ref MasterAdapter.adDefValueSetting, ref MasterAdapter.ds)) {
					StandardMsgBox.UpdateError(MasterTBName.DefValueSetting, ceSqlMethod.sqlFinance.GetErrorMsg);
					bReturn=false;
					return bReturn;
				}

				if (!ceSqlMethod.sqlFinance.UpdateTable("BadDebt", ref MasterAdapter.adBadDebt, ref MasterAdapter.ds)) {
					StandardMsgBox.UpdateError("BadDebt", ceSqlMethod.sqlFinance.GetErrorMsg);
					bReturn=false;
					return bReturn;
				}

				// AcceptChanges runs only after both writes succeed. It resets the row states so
				// that a later save does not send the same changes again.
				MasterAdapter.ds.AcceptChanges();
				#endregion

				bReturn = true;
			}catch(Exception err) {
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message, "SaveRec");
				// On an exception, every pending edit in the DataSet is discarded, including the
				// grid edits.
				MasterAdapter.ds.RejectChanges();
				bReturn=false;
			}
			
			return bReturn;
		}

		/// <summary>
		/// Stages the AM default source from txtAMSc; the value reaches the database only when
		/// SaveRec writes DefValueSetting.
		/// </summary>
		private bool UpdateAM() {
			bool bReturn=false;

			try {
				if(!UpdateValue(MasterTbDefValueTb.AMJrnSource, txtAMSc.Text, "AM DEFAULT SOURCE"))
					return bReturn;

				bReturn=true;
			} catch(Exception err) {
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message, "UpdateAM");
				bReturn=false;
			}

			return bReturn;
		}

		/// <summary>
		/// Writes the grid's category rows back into Fin_Table and saves that table to the
		/// database, returning false when the write fails.
		/// </summary>
		private bool UpdateFinTable() {
			DataRow dr = null;
			int intCnt = 1;
			bool bReturn = false;
			
			try {
				// CurrentRows leaves out deleted rows, and the view walks the rows from the
				// highest print_order to the lowest.
				DataView dv = new DataView(MasterAdapter.ds.Tables[MasterTBName.Fin_Table], "", "print_order DESC",DataViewRowState.CurrentRows);
				foreach (DataRowView r in dv) {
					// This is a direct unboxing cast, so it throws InvalidCastException when
					// print_order holds DBNull or a value that is not Int32, and the catch below
					// reports it.
					intCnt = (int) r["print_order"];

					// The values of the view row are written back onto the view row's own table
					// row, so two rows sharing an order stay separate. A new row is created only
					// when no row has that order.
					DataRow[] drTemp = MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Select("print_order ='"+ r["print_order"].ToString()+ "'");
					dr = drTemp.Length>0 ? r.Row : MasterAdapter.ds.Tables[MasterTBName.Fin_Table].NewRow();

					// The fields are reassigned from the view row, which marks the row Modified
					// even when the values have not changed.
					dr["code"]				= r["code"].ToString();
					dr["Category"]			= r["Category"].ToString();
					dr["Type"]				= r["Type"].ToString();
					dr["Descr"]				= r["Descr"].ToString();
					dr["print_order"]		= intCnt;
					// A row is added only in the no-match case; otherwise the row being written is
					// already in the table.
					if(drTemp.Length==0)
						MasterAdapter.ds.Tables[MasterTBName.Fin_Table].Rows.Add(dr);
				}

					#region Save data to database
					// The table is written through adFinTable here, before SaveRec writes
					// DefValueSetting and BadDebt.
					if (!ceSqlMethod.sqlFinance.UpdateTable (MasterTBName.Fin_Table, ref MasterAdapter.adFinTable, ref MasterAdapter.ds)) {
						StandardMsgBox.UpdateError(MasterTBName.Fin_Table, ceSqlMethod.sqlFinance.GetErrorMsg);
						bReturn=false;
						return bReturn;
					}
					#endregion

					bReturn=true;


			}catch(Exception err) {
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message, "UpdateAM");
				bReturn=false;
			}

			return bReturn;
		}

		/// <summary>
		/// Stages one default setting in DefValueSetting, keyed by type alone. An existing row gets
		/// only its def_value replaced and keeps its branch and descr. When no row matches, a new
		/// row is created for the current branch with the given type and descr. Example: for a type
		/// that has no row yet and valueStr "CB", one new row with def_value "CB" is added. Returns
		/// false when the lookup fails.
		/// </summary>
		private bool UpdateValue(string type, string valueStr, string descr) {
			bool bReturn=false;
			DataRow drSetting = null;
			bool bIns = false;
			
			try {
				// A false return from FindRec means the search itself failed; after a successful
				// search, a null drSetting means no row has this type.
				if(!DataUtil.FindRec(ref drSetting, MasterAdapter.ds.Tables["DefValueSetting"], "type='"+type+"'")) {
					StdMsgBox.GeneralErr(DataUtil.errMsg, "FindRec");
					return bReturn;
				}

				if(drSetting==null) {
					bIns = true;
					drSetting				= MasterAdapter.ds.Tables["DefValueSetting"].NewRow();
					drSetting["branch"]		= Profile.pBranch;
					drSetting["type"]		= type;
					drSetting["descr"]		= descr;
				}

				// def_value is set before Rows.Add, so a new row enters the table with all of its
				// fields filled.
				drSetting["def_value"]		= valueStr;

				/// Add
				if(bIns)
					MasterAdapter.ds.Tables["DefValueSetting"].Rows.Add(drSetting);

				bReturn=true;
			}catch(Exception err) {
				StdMsgBox.GeneralErr(err.Source+"\n"+err.Message, "UpdateValue");
				bReturn=false;
			}
			
			return bReturn;
		}
	}
}
