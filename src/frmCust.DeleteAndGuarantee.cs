/*
 * Deletes a customer across several cached tables once no transactions use it, and drives the bank
 * guarantee, business type and quotation grids on the customer form. DelRec checks InvArBoth for
 * any row with this branch and customer code, then runs UpdateTrader, DeleteCustAcct,
 * DeleteContact, DeleteBank and DeleteQuo in that order, stopping at the first that returns false.
 * Each step marks rows in the shared MasterAdapter.ds DataSet and pushes that one table through
 * its adapter with UpdateTable. The bank guarantee editor writes rows into the same DataSet, and
 * the grid and total label read them through the filtered dvBank view. Importing a trader fills
 * the form from the Trader table, including its business type flags.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using ra.ce.common;
using ra.ce.fin.finMasterLib;

namespace ra.ce.fin.finMaster
{
	public partial class frmCust : Form
    {
		/// <summary>
		/// Returns true only when the usage check finds nothing and all five delete steps succeed.
		/// Each step shows its own message before returning false, so DelRec itself adds none for
		/// those failures.
		/// </summary>
		private bool DelRec()
		{
			bool result = false;
			// Check whether record is used
			string sql_code = "Select  branch, doc_no, batch_no, trx_type, inv_type, doc_type, cust_code, trx_date, doc_date, curr, rate, amount, note_amt, paid_amt, ref_no, approved,  printed, full_paid_on, paid, statistic, is_draft, inv_is_draft, is_dispute, fr_module, bil_posted, ar_posted, cancel, status, preprint_no, is_cms,  source  from InvArBoth where branch = '" +
				sBranch + "' AND cust_code='" + txtCode.Text.Replace("'", "''") + "'";
			// Return True if record used
			bool trx_found = false;
			// RecordExist returns false when the query itself fails and reports rows through
			// trx_found, so deletion goes on only after a successful query with no rows. Quotes in
			// the code are doubled for the SQL literal, so A'B is sent as A''B.
			if ( ceSqlMethod.sqlFinance.RecordExist( sql_code, ref trx_found ) )
			{
				if ( trx_found )
				{
					StdMsgBox.GeneralInformation ( "Customer has been used. Delete Aborted.", "Message" );
					return result;
				}
			}
			else
			{
				StdMsgBox.GeneralErr ( ceSqlMethod.sqlFinance.GetErrorMsg, "DelRec" );
				return result;
			}

			// The trader is handled first, then the customer account, contacts, bank guarantees
			// and quotations. Each step saves its own table before the next one starts.
			if (!UpdateTrader())
				return result;
			if (!DeleteCustAcct())
				return result;
			if (!DeleteContact())
				return result;
			if (!DeleteBank())
				return result;
			if (!DeleteQuo())
				return result;

			result = true;
			return result;
		}

		/// <summary>
		/// Marks every cached BankGuarantee row of this branch and ROC number as deleted, then
		/// saves the table through the finance connection. With no matching rows, UpdateTable is
		/// still called.
		/// </summary>
		private bool DeleteBank()
		{
			bool result = false;
			try
			{
				DataTable dt = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee];
				// Rows are matched by roc_no and branch, not by customer code.
				DataRow [] dRowDel = dt.Select ( "branch = '" + sBranch + "' and roc_no = '" + txtROC.Text + "'" );
				for ( int i = 0; i < dRowDel.Length; i++ )
					dRowDel[i].Delete ();

				// The bank, customer account and quotation tables go through sqlFinance. Contact
				// and Trader go through sqlWorkRef, and each reports errors through its own
				// GetErrorMsg.
				result = ceSqlMethod.sqlFinance.UpdateTable ( MasterTBName.BankGuarantee, ref MasterAdapter.adBankGuarantee, ref MasterAdapter.ds );

				if (!result)
					StdMsgBox.GeneralErr ( ceSqlMethod.sqlFinance.GetErrorMsg, "DeleteBankGurantee" );
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "DeleteBank");
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Quotation detail rows for the customer code are deleted and saved first, then header
		/// rows. Neither filter includes the branch.
		/// </summary>
		private bool DeleteQuo()
		{
			bool result = false;
			try
			{
				// delete quotaion info in ds
				DataRow[] dRowDel = MasterAdapter.ds.Tables[MasterTBName.Quo_Info].Select("cust_code = '" + txtCode.Text + "'");
				for ( int i = 0 ; i < dRowDel.Length ; i++ )
					dRowDel[i].Delete ();

				// update and set ds to DbTable
				result = ceSqlMethod.sqlFinance.UpdateTable ( MasterTBName.Quo_Info , ref MasterAdapter.adQuo_Info, ref MasterAdapter.ds );

				// if false, display the related informtion
				if (!result)
				{
					StdMsgBox.GeneralErr ( ceSqlMethod.sqlFinance.GetErrorMsg , "DeleteQuoInfo" );
					return result;
				}

				// delete quotaion header in ds
				dRowDel = MasterAdapter.ds.Tables[MasterTBName.Quo_Hdr].Select("cust_code = '" + txtCode.Text + "'");
				// The header delete runs only after the detail update succeeded, so a detail
				// failure shows a message and ends in false.
				for ( int i = 0 ; i < dRowDel.Length ; i++ )
					dRowDel[i].Delete ();
				
				// update and set ds to DbTable
				result = ceSqlMethod.sqlFinance.UpdateTable ( MasterTBName.Quo_Hdr , ref MasterAdapter.adQuo_Hdr, ref MasterAdapter.ds );
				if (!result)
					StdMsgBox.GeneralErr ( ceSqlMethod.sqlFinance.GetErrorMsg , "DeleteQuoHdr" );
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "DeleteBank");
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Removes only contacts of the customer type for this branch and ROC number, so contacts
		/// of other types on the same ROC number stay.
		/// </summary>
		private bool DeleteContact()
		{
			bool result = false;
			try
			{
				DataTable dt = MasterAdapter.ds.Tables[MasterTBName.Contact];
				DataRow [] dRowDel = dt.Select ( "branch = '" + sBranch + "' AND type = '" + MasterTbContact.customerType + "' and roc_no = '" + txtROC.Text + "'" );
				for ( int i = 0; i < dRowDel.Length; i++ )
					dRowDel[i].Delete ();

				result = ceSqlMethod.sqlWorkRef.UpdateTable ( MasterTBName.Contact, ref MasterAdapter.adContact, ref MasterAdapter.ds );

				if (!result)
					StdMsgBox.GeneralErr ( ceSqlMethod.sqlWorkRef.GetErrorMsg, "DeleteContact" );
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "DeleteContact");
				result = false;
			}
			return result;
		}


		/// <summary>
		/// A trader row can also stand for other roles, so it is removed only when no other role
		/// flag is set. FindRec returning false means the lookup failed, while true with a null row
		/// means no trader matched. Both abort the delete.
		/// </summary>
		private bool UpdateTrader()
		{
			bool result = false;
			DataRow row = null;
			
			try
			{
				DataTable dt = MasterAdapter.ds.Tables[MasterTBName.Trader];
				if ( ! DataUtil.FindRec ( ref row, dt, "branch = '" + sBranch + "' AND roc_no = '" + txtROC.Text + "'" ) )
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return result;
				}

				if (row == null)
				{
					StdMsgBox.RecNoFound("TraderTb");
					return result;
				}

				bool bSA = ConvertUtil.ConvertObjToBool(row["is_sa"]);
				bool bFA = ConvertUtil.ConvertObjToBool(row["is_fa"]);
				bool bIM = ConvertUtil.ConvertObjToBool(row["is_im"]);
				bool bEX = ConvertUtil.ConvertObjToBool(row["is_ex"]);
				bool bHR = ConvertUtil.ConvertObjToBool(row["is_hr"]);
				bool bBO = ConvertUtil.ConvertObjToBool(row["is_bo"]);
				bool bBA = ConvertUtil.ConvertObjToBool(row["is_ba"]);

				// If any one of the seven other flags is true, only is_cust is cleared and the row
				// stays. For example, is_sa true with the rest false keeps the row with is_cust
				// false. Only when all seven are false is the row itself deleted.
				if ( bSA || bFA || bIM || bEX || bHR || bBO || bBA)
					row["is_cust"] = false;
				else
					row.Delete ();

				result = ceSqlMethod.sqlWorkRef.UpdateTable ( MasterTBName.Trader, ref MasterAdapter.adTrader, ref MasterAdapter.ds );
				if ( ! result )
				{
					StandardMsgBox.UpdateError (ceSqlMethod.sqlWorkRef.GetErrorMsg, "UpdateTrader" );
					return result;
				}
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "UpdateTrader");
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Finds the single account row by branch and customer code and deletes it. A missing row
		/// shows RecNoFound and returns false, so contacts, guarantees and quotations are left
		/// untouched.
		/// </summary>
		private bool DeleteCustAcct()
		{
			bool result = false;
			DataRow row = null;
			try
			{
				DataTable dt = MasterAdapter.ds.Tables[MasterTBName.CustomerAcct];
				if ( ! DataUtil.FindRec ( ref row, dt, "branch = '" + sBranch + "' AND code = '" + txtCode.Text + "'" ) )
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return result;
				}

				if (row == null)
				{
					StdMsgBox.RecNoFound("CustAcctTb");
					return result;
				}

				row.Delete();

				result = ceSqlMethod.sqlFinance.UpdateTable ( MasterTBName.CustomerAcct, ref MasterAdapter.adCustAcct, ref MasterAdapter.ds );
				if (!result)
				{
					StdMsgBox.GeneralInfo(ceSqlMethod.sqlFinance.GetErrorMsg);
					return result;
				}
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "UpdateCustCtrl");
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Every column is read only, so guarantee rows are changed only through the editor fields
		/// and butBGOK_Click. Key columns are hidden.
		/// </summary>
		private void ugBG_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			e.Layout.Bands[0].Columns["branch"].Hidden = true;
			e.Layout.Bands[0].Columns["code"].Hidden = true;
			e.Layout.Bands[0].Columns["line_no"].Hidden = true;
			e.Layout.Bands[0].Columns["roc_no"].Hidden = true;
			e.Layout.Bands[0].Columns["type"].Hidden = true;

			e.Layout.Bands[0].Columns["bg_no"].Header.Caption = "Bank Guarantee No";
			e.Layout.Bands[0].Columns["bg_no"].Width = 150;

			e.Layout.Bands[0].Columns["amount"].Header.Caption = "Amount";
			e.Layout.Bands[0].Columns["amount"].Width = 120;

			e.Layout.Bands[0].Columns["expired_on"].Header.Caption = "Expired Date";
			e.Layout.Bands[0].Columns["expired_on"].Width = 120;

			for ( int i = 0 ; i < e.Layout.Bands[0].Columns.Count ; i++)
			{
				e.Layout.Bands[0].Columns[i].CellActivation = Activation.NoEdit;
			}
		}

		/// <summary>
		/// Writes the editor fields into a BankGuarantee row. When bAddBank is set, a new row is
		/// made only after both the database and the cached table show no guarantee with the same
		/// expiry date and customer code. Otherwise the existing row is looked up by branch,
		/// guarantee number and code. Nothing is saved to the database here, and the row only
		/// changes the cached DataSet.
		/// </summary>
		private void butBGOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The same formatted text goes into the SQL literal and the DataTable filter, and
				// is parsed back with ConvertStrToDateTime for the stored value.
				string expD = dtpBGexpDate.Value.ToString("dd/MMM/yyyy");
				DataRow dRowBk = null;
				DataRow [] dRowBkUpd = null;
				int intLine_No = 0;
				if ( bAddBank )
				{
					// Chek if this customer exist!
					string sql = "Select branch, code, line_no, bg_no, amount, expired_on, type, roc_no from " + MasterTBName.BankGuarantee 
						+ " where expired_on ='" + expD + "' and code = '" + txtCode.Text.Replace("'", "''") + "'";
					bool bExist = false;
					if ( ceSqlMethod.sqlFinance.RecordExist ( sql, ref bExist ) )
					{
						// Give Warning
						if ( bExist )
						{
							StdMsgBox.RecExist ( "Expired date" );
							txtBGNo.Focus ();
							txtBGNo.SelectAll ();
							return;
						}
						DataTable dtB = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee];
						// The database query cannot see rows added in this session that are not
						// yet saved, so the cached table is searched as well.
						if ( ! DataUtil.FindRec ( ref dRowBk, dtB, "expired_on ='" + expD + "' and code = '" + txtCode.Text + "'" ) )
						{
							StdMsgBox.GeneralInfo(DataUtil.errMsg);
							return;
						}
						if ( dRowBk != null )
						{
							StdMsgBox.RecExist ( "Expired date" );
							txtBGNo.Focus ();
							return;
						}
						// NewRow gives a detached row, which is added to the table further down
						// once its fields are filled.
						dRowBk = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee].NewRow ();
					}
					else
					{
						StdMsgBox.GeneralErr ( ceSqlMethod.sqlFinance.GetErrorMsg, "ChkBankExist" );
						return;

					}
				}
				else
				{
					DataTable dtB = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee];
					// Edit mode takes the first cached row matching Profile.pBranch, the guarantee
					// number typed in txtBGNo and the customer code. If no row matches, nothing
					// changes.
					dRowBkUpd = dtB.Select ( "branch = '" + Profile.pBranch + "' and bg_no = '" + txtBGNo.Text +
						"' and code = '" + txtCode.Text + "'" );
					if (dRowBkUpd.Length > 0)
						dRowBk = dRowBkUpd[0];
					else
					{
						StdMsgBox.GeneralErr ( "Unable to find Bank Guarantee No " + txtBGNo.Text + " in BankGuaranteeTb.", "SaveBank" );
						return;
					}
				}

				// get the highest line
				DataRow[] drow = null ;
				drow = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee].Select("code = '" + txtCode.Text + "'");
				if ( drow.Length > 0)
				{
					DataRow row = null;
					int intLineBefore = 0;
					for(int i = 0; i < drow.Length; i++)
					{
						row = drow[i];
						intLineBefore = ra.ce.common.ConvertUtil.ConvertStrToInt(row["line_no"].ToString());
						if (intLine_No < intLineBefore)
							intLine_No = intLineBefore;
					}
				}
				else
					intLine_No = 0;

				dRowBk["branch"] = Profile.pBranch;
				dRowBk["code"] = txtCode.Text.Trim ();
				dRowBk["roc_no"] = txtROC.Text ;
				dRowBk["bg_no"] = txtBGNo.Text.Trim ();
				dRowBk["amount"] = umBGAmt.Value;
				// If no type button is checked, the type column keeps whatever value the row
				// already had.
				if (rbGuaranteeBk.Checked)
					dRowBk["type"] = "Bk";
				else if (rbGuaranteeCa.Checked)
					dRowBk["type"] = "CA";
				else if (rbGuaranteeCo.Checked)
					dRowBk["type"] = "CO";
						
				// Only the Bk type sets expired_on. CA and CO rows have it emptied, and LoadBankRec
				// relies on that empty value to pick the type.
				if (rbGuaranteeBk.Checked)
					dRowBk["expired_on"] = ConvertUtil.ConvertStrToDateTime( expD );
				else
					dRowBk["expired_on"] = DBNull.Value;

				dRowBk["line_no"] = intLine_No + 1;
				// Only a new row needs adding, because an edited row already belongs to the table.
				if (bAddBank)
					MasterAdapter.ds.Tables[MasterTBName.BankGuarantee].Rows.Add ( dRowBk );

				// Amount and credit limit are compared as doubles. When they differ, the user may
				// copy the guarantee amount into the credit limit, and equal values skip the
				// prompt.
				if(!(ConvertUtil.ConvertStrToDouble(umBGAmt.Text.ToString()).Equals(
					ConvertUtil.ConvertStrToDouble(uneCreditLimit.Value.ToString()))))
				{
					DialogResult iResult = MessageBox.Show("Are you sure you want to replace this bank gurantee as credit limit?", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
					if(iResult.Equals(DialogResult.Yes))
						uneCreditLimit.Value = umBGAmt.Value.ToString();
				}

				// The total counts only rows visible through dvBank's branch and code filter.
				lblBGTtl.Text = dvBank.Count.ToString();
			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr ( exc.Source + "\n" + exc.Message, "SaveBank" );
			}
		}

		/// <summary>
		/// Trimmed, so a number made only of spaces counts as blank, and the result of
		/// MandatoryFail is returned.
		/// </summary>
		private bool ChkBankMandatory ()
		{
			if ( txtBGNo.Text.Trim () == "" )
				return StandardMsgBox.MandatoryFail ( ref txtBGNo, "Bank Guarantee No" );
			
			return true;
		}
		private void butBGRemove_Click(object sender, System.EventArgs e)
		{
			// Passing false skips the grid's own delete prompt. The rows are removed from the
			// bound DataSet and are written to the database only when a save pushes the table.
			ugBG.DeleteSelectedRows ( false );
			lblBGTtl.Text = dvBank.Count.ToString();
		}

		private void ugBG_BeforeRowsDeleted(object sender, BeforeRowsDeletedEventArgs e)
		{
			// Turns off the grid's confirmation for any row deletion, not just the remove
			// button's.
			e.DisplayPromptMsg = false;
		}

		/// <summary>
		/// Calls AddModeBank(true), then binds the grid to the BankGuarantee table filtered to the
		/// current branch and customer code, so the grid and lblBGTtl show only this customer's
		/// guarantees.
		/// </summary>
		private void butBGNew_Click(object sender, System.EventArgs e)
		{
			AddModeBank ( true );

			dvBank.Table = MasterAdapter.ds.Tables[MasterTBName.BankGuarantee];
			dvBank.RowFilter = "branch = '" + Profile.pBranch + "' and code = '" + txtCode.Text + "'";
			ugBG.DataSource = dvBank;
		}

		/// <summary>
		/// Copies the active grid row into the editor after AddModeBank(false). A non-empty
		/// expired_on selects the Bk type and sets the date. Otherwise the type column picks CA or
		/// CO and the date picker is disabled.
		/// </summary>
		private void LoadBankRec()
		{
			AddModeBank ( false );
			txtBGNo.Text = ugBG.ActiveRow.Cells["bg_no"].Value.ToString();
			// The amount goes through its string form into a decimal, so an empty amount cell
			// throws here.
			umBGAmt.Value = Convert.ToDecimal(ugBG.ActiveRow.Cells["amount"].Value.ToString());
			if(ugBG.ActiveRow.Cells["expired_on"].Value.ToString() != "")
			{
				// Convert
				rbGuaranteeBk.Checked = true;
				dtpBGexpDate.Value = Convert.ToDateTime(ugBG.ActiveRow.Cells["expired_on"].Value.ToString());
			}
			else
			{
				if(ugBG.ActiveRow.Cells["type"].Value.ToString() == "CA")
					rbGuaranteeCa.Checked = true;
				else if(ugBG.ActiveRow.Cells["type"].Value.ToString() == "CO")
					rbGuaranteeCo.Checked = true;
				dtpBGexpDate.Enabled = false;
			}
		}

		private void ugBG_MouseDown(object sender, MouseEventArgs e)
		{
			// Acts only on a left double click. ElementFromPoint finds the element under the
			// mouse, and GetContext returns a row only when that element lies inside one.
			if ( e.Button == MouseButtons.Left && e.Clicks == 2 )
			{
				UltraGridRow aRow = null;

				Infragistics.Win.UIElement aUIElement = ugBG.DisplayLayout.UIElement.ElementFromPoint ( new Point (e.X, e.Y)  );
				aRow = (UltraGridRow) aUIElement.GetContext ( typeof( UltraGridRow ));
				// Clicks on headers or empty grid space give no row, so the editor is left
				// unchanged.
				if ( aRow == null )
				{
					return;
				}

				// LoadBankRec reads the grid's active row, not aRow.
				LoadBankRec ();
			}
		}





		private void ugBizCat_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// The code column is hidden, so rows are told apart by description, and the select
			// column holds the user's choice.
			e.Layout.Bands[0].Columns["code"].Hidden = true;
			e.Layout.Bands[0].Columns["descr"].Header.Caption = "Business Type";
			e.Layout.Bands[0].Columns["descr"].Width = 200;

			e.Layout.Bands[0].Columns["select"].Header.Caption = "Select";
			e.Layout.Bands[0].Columns["select"].Width = 80;
		}

		private void butImport_Click(object sender, System.EventArgs e)
		{
			// The Trader table must be opened for the branch before the lookup can list from it.
			// If opening fails, nothing else runs.
			if (!MasterOpenTb.Trader(sBranch))
			{
				StdMsgBox.GeneralInfo(MasterOpenTb.errMsg);
				return ;
			}

			// The lookup lists only traders with is_cust 0 and status A, which are active traders
			// not yet marked as customers. Cancelling leaves the form as it was.
			if (MasterLookupTb.Trader(sBranch, "is_cust=0 and status = 'A'"))
			{
				txtCode.Text = MasterLookupTb.sReturn;
				LoadTrader(txtCode.Text);
			}
		}

		/// <summary>
		/// Finds the trader by branch and trader code in the cached Trader table and, after
		/// AddMode(true), fills the form from it. A lookup error or a missing row shows a message
		/// and leaves the fields unchanged.
		/// </summary>
		private void LoadTrader(string code)
		{
			System.Data.DataRow row = null;
			try
			{
				DataTable dt = MasterAdapter.ds.Tables[MasterTBName.Trader];
				if (! DataUtil.FindRec(ref row, dt, "branch='" + sBranch + "' and trader = '" + code + "'"))
				{
					StdMsgBox.GeneralInfo(DataUtil.errMsg);
					return;
				}

				if (row == null)
				{
					StdMsgBox.RecNoFound("Trader");
					return;
				}
				AddMode(true);

				if (row != null)
				{
					txtCode.Text = row["trader"].ToString();
					txtROC.Text = row["roc_no"].ToString();
					// The ROC number is copied into both txtROC and txtRocOrg from the same
					// column.
					txtRocOrg.Text = row["roc_no"].ToString();
					txtName.Text = row["name"].ToString();
					txtName2.Text = row["name2"].ToString();
					txtAdd1.Text = row["add1"].ToString();
					txtAdd2.Text = row["add2"].ToString();
					txtAdd3.Text = row["add3"].ToString();
					txtAdd4.Text = row["add4"].ToString();
					umePhone.Value = row["tel"].ToString();
					umeFax.Value = row["fax"].ToString();
					txtEmailAdd.Text = row["emailAdd"].ToString();

					txtSalesman.Text = row["salesman"].ToString().Trim();

					// Only status A counts as active, and any other value, empty included, checks
					// the inactive button.
					rbActiveY.Checked = row["status"].ToString() == "A" ? true : false;
					rbActiveN.Checked = ! rbActiveY.Checked;

					// Every business type flag is mapped into the business type grid, so saving keeps the trader's roles.
					SetUgBizType ( "fa", ConvertUtil.ConvertObjToBool(row["is_fa"]));
					SetUgBizType ( "sa", ConvertUtil.ConvertObjToBool(row["is_sa"]));
					SetUgBizType ( "ex", ConvertUtil.ConvertObjToBool(row["is_ex"]));
					SetUgBizType ( "im", ConvertUtil.ConvertObjToBool(row["is_im"]));
					SetUgBizType ( "hr", ConvertUtil.ConvertObjToBool(row["is_hr"]));
					SetUgBizType ( "bo", ConvertUtil.ConvertObjToBool(row["is_bo"]));
					SetUgBizType ( "ba", ConvertUtil.ConvertObjToBool(row["is_ba"]));
				}

			}
			catch (Exception exc)
			{
				StdMsgBox.GeneralErr(exc.Source + "\n" + exc.Message, "LoadTrader");
			}
		}

		private void butQuoRemove_Click(object sender, System.EventArgs e)
		{
			// Removes the selected quotation rows without the grid's prompt.
			ugQuo.DeleteSelectedRows(false);
			lblQuoTtl.Text = dvContact.Count.ToString();
		}

		/// <summary>
		/// Sets up the quotation grid's three bands: headers, their detail lines and a third band
		/// under the detail lines. Key columns that link the bands are hidden.
		/// </summary>
		private void ugQuo_InitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
			// hide column in header
			ugQuo.DisplayLayout.Bands[0].Columns["cust_code"].Hidden = true;
			
			ugQuo.DisplayLayout.Bands[0].Columns["quo_code"].Header.Caption = "Quotation Code";
			ugQuo.DisplayLayout.Bands[0].Columns["quo_code"].Width = 100;

			ugQuo.DisplayLayout.Bands[0].Columns [ "std_fr" ].Header.Caption = "From";
			ugQuo.DisplayLayout.Bands[0].Columns [ "std_fr" ].Width = 100;

			ugQuo.DisplayLayout.Bands[0].Columns [ "std_to" ].Header.Caption = "To";
			ugQuo.DisplayLayout.Bands[0].Columns [ "std_to" ].Width = 100;

			ugQuo.DisplayLayout.Bands[0].Columns["remark"].Header.Caption = "Remark";
			ugQuo.DisplayLayout.Bands[0].Columns[ "remark" ].Width = 300;
			
			// hide column in 2nd band
			ugQuo.DisplayLayout.Bands[1].Columns["quo_code"].Hidden = true;
			ugQuo.DisplayLayout.Bands[1].Columns["cust_code"].Hidden = true;
			ugQuo.DisplayLayout.Bands[1].Columns["sales_code"].Header.Caption = "Sales Code";
			ugQuo.DisplayLayout.Bands[1].Columns["sales_code"].Width = 40;

			ugQuo.DisplayLayout.Bands[1].Columns["sales_descr"].Header.Caption = "Descrption";
			ugQuo.DisplayLayout.Bands[1].Columns["sales_descr"].Width = 110;

			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[1].Columns["cont20"], "Cont 20", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[1].Columns["cont40"], "Cont 40", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[1].Columns["cont45"], "Cont 45", 30);
			// New detail rows start with 0 in the container columns instead of null.
			ugQuo.DisplayLayout.Bands[1].Columns["cont20"].DefaultCellValue = 0d;
			ugQuo.DisplayLayout.Bands[1].Columns["cont40"].DefaultCellValue = 0d;
			ugQuo.DisplayLayout.Bands[1].Columns["cont45"].DefaultCellValue = 0d;
					

			ugQuo.DisplayLayout.Bands[1].Columns["optional"].Header.Caption = "Optional";
			ugQuo.DisplayLayout.Bands[1].Columns["optional"].Width = 30;

			ugQuo.DisplayLayout.Bands[1].Columns["type"].Header.Caption = "Charges";
			ugQuo.DisplayLayout.Bands[1].Columns["type"].Width = 40;
			// The charges column shows a dropdown from objValueList, so its value is picked from
			// that list.
			ugQuo.DisplayLayout.Bands[1].Columns["type"].ValueList = objValueList;


			// hide column in 3rd band
			ugQuo.DisplayLayout.Bands[2].Columns["quo_code"].Hidden = true;
			ugQuo.DisplayLayout.Bands[2].Columns["sales_code"].Hidden = true;

			// frmNo and toNo start at 0 on new third band rows, the same way the container amounts
			// do.
			ugQuo.DisplayLayout.Bands[2].Columns["frmNo"].DefaultCellValue = 0;
			ugQuo.DisplayLayout.Bands[2].Columns[ "frmNo" ].Header.Caption = "From";
			ugQuo.DisplayLayout.Bands[2].Columns[ "frmNo" ].Width = 20;

			ugQuo.DisplayLayout.Bands[2].Columns["toNo"].DefaultCellValue = 0;
			ugQuo.DisplayLayout.Bands[2].Columns[ "toNo" ].Header.Caption = "To";
			ugQuo.DisplayLayout.Bands[2].Columns[ "toNo" ].Width = 20;

			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[2].Columns["cont20"], "Cont 20", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[2].Columns["cont40"], "Cont 40", 30);
			ra.ce.common.UWinGridUtil.SetUColAmtFormat( ugQuo.DisplayLayout.Bands[2].Columns["cont45"], "Cont 45", 30);
			ugQuo.DisplayLayout.Bands[2].Columns["cont20"].DefaultCellValue = 0d;
			ugQuo.DisplayLayout.Bands[2].Columns["cont40"].DefaultCellValue = 0d;
			ugQuo.DisplayLayout.Bands[2].Columns["cont45"].DefaultCellValue = 0d;
		}
	}
}
