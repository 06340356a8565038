/*
 * Copies the settings form's controls back as default values, grouped by module: system, bad debt,
 * GL, billing, AR, AP and cash book. Each Update method passes every setting to UpdateValue in a
 * fixed order, with a key, the control's value as text and a label, and stops at the first false
 * return. Any exception is shown through StdMsgBox.GeneralErr and the method returns false.
 * UpdateBadDept works differently: it edits rows of the shared MasterAdapter.ds "BadDebt" table in
 * memory. The screen handlers fill boxes from MasterLookupTb pickers, read through sReturn after a
 * true return, and refresh description labels through MasterGetDescr, always scoped by
 * Profile.pBranch and a module code.
 */
#region Using
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinMaskedEdit ; 
using Infragistics.Win ;
using DevExpress.XtraReports.UI ;

using Crystal =CrystalDecisions.CrystalReports.Engine;
using System.Data ; 
using System.Data.SqlClient ;

using ra.ce.fin.finMasterLib ; 
using ra.ce.fin.finLib;
using ra.ce.fin.finMaster;
using ra.ce.common ; 
using System.Xml.Serialization ; 

#endregion

namespace ra.ce.fin.finMaster
{
	public partial class frmSetting : System.Windows.Forms.Form
	{
		#region MemberFunctions
		/// <summary>
		/// return true , if UpdateSystemsComplete
		/// </summary>
		private bool UpdateSystem()
		{
			// Starts false so every early return reports failure, and becomes true only after the
			// last call succeeds. Values handed to UpdateValue before a failure are not undone;
			// later ones are simply never passed.
			bool _ret =false ;
			try
			{
				// Each call guards the next. If the date format (the fourth call) returns false,
				// currency and every later setting are skipped.
				if ( !UpdateValue(MasterTbDefValueTb.SystemAmtFormat , txtGAmtFormat.Text , "SYSTEM AMOUNT FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemQtyFormat , txtQtyFormat.Text , "SYSTEM QUANITY FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemUnitPriceFormat , txtUnitPriceFormat.Text , "SYSTEM UNIT PRICE AMOUNT FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemDateFormat , txtGDateFormat.Text , "SYSTEM DATE FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemDefaultCurr , txtGDefaultCurr.Text , "SYSTEM DEFAULT CURRENCY"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemRateFormat , txtGRateFormat.Text , "SYSTEM RATE FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemTelFormat , txtSTel.Text , "SYSTEM TEL FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemFaxFormat , txtSFax.Text , "SYSTEM FAX FORMAT"))
					return _ret ;
				// Yes/no radio pairs are stored as the strings "TRUE" or "FALSE". Only the Y
				// button is read, so "FALSE" covers both "No checked" and "neither checked".
				if ( !UpdateValue(MasterTbDefValueTb.SystemJobRelated , rbGJobRelatedY.Checked ? "TRUE" : "FALSE", "SYSTEM JOB RELATED"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemUseSubJob , rbGSubJobY.Checked ? "TRUE" : "FALSE" , "SYSTEM USE SUB JOB"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemSingleCurr , rbGSingleCurrY.Checked ? "TRUE" : "FALSE" , "SYSTEM SINGLE CURRENCY"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemUsePayRoll , rbPayRollY.Checked ? "TRUE" : "FALSE" , "SYSTEM USE PAYROLL"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemDefRemark , rbGRemarkYes.Checked ? "TRUE" : "FALSE" , "SYSTEM REPORT DEFAULT REMARK"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemDefRemarkText , txtGRemark.Text  , "SYSTEM REPORT DEFAULT REMARK TEXT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.SystemUsePreprint , rbGPreprintYes.Checked ? "TRUE" : "FALSE" , "SYSTEM USE PREPRINTED NO"))
					return _ret ;
				// SelectedValue is null when the combo has no selection. Both branches write the
				// setting, so SystemOpLink always receives a value.
				if ( cmbOpLink.SelectedValue != null )
				{
					if ( !UpdateValue(MasterTbDefValueTb.SystemOpLink , cmbOpLink.SelectedValue.ToString() , "SYSTEM OPERATION LINK"))
						return _ret ;
				}
				else
				{
					// "N" is the value written when no operation link is chosen.
					if ( !UpdateValue(MasterTbDefValueTb.SystemOpLink , "N" , "SYSTEM OPERATION LINK"))
						return _ret ;

				}
				// Reached only if all seventeen settings above were accepted.
				_ret = true ;
			}
			catch(Exception cwException)
			{
				// Catches exceptions from reading controls or from UpdateValue. The message puts
				// the exception source above its text, and the second argument names the method.
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateSystem" );
				_ret =false ; 
			}
	
			return _ret ; 
		}

		/// <summary>
		/// Update Bad Debt Table
		/// </summary>
		private bool UpdateBadDept()
		{
			// Returns true once every matching row has been assigned. Nothing is written beyond
			// the in-memory dataset here.
			bool _ret =false ;
			try
			{
				// Walks every row of the BadDebt table held in the shared MasterAdapter dataset.
				// If that table is absent, the indexer yields null, the Rows access throws, and
				// the catch returns false.
				foreach (System.Data.DataRow row in MasterAdapter.ds.Tables["BadDebt"].Rows)                    
				{
					// Days is matched as text. Only rows whose value prints exactly as 30, 60, 90,
					// 120 or 150 are changed; any other row keeps its Bad_Debt. Duplicate rows for
					// the same bucket all get the same number.
					switch (row["Days"].ToString()) 
					{
						case "30":
							row["Bad_Debt"] =  Convert.ToDouble(txt30Days.Text) ;
							break;
						case "60":
							row["Bad_Debt"] =  Convert.ToDouble(txt60Days.Text) ;
							break;
						case "90":
							row["Bad_Debt"] =  Convert.ToDouble(txt90Days.Text) ;
							break;
						case "120":
							row["Bad_Debt"] =  Convert.ToDouble(txt120Days.Text) ;
							break;
						case "150":
							row["Bad_Debt"] =  Convert.ToDouble(txt150Days.Text) ;
							break;
					}
					
				}
				// Set only after the loop has visited every row without an exception.
				_ret = true ; 
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateSystem" );
				_ret =false ; 
			}
	
			return _ret ;
		}

		/// <summary>
		/// return true , if UpdateGL is complete
		/// </summary>
		private bool UpdateGL()
		{
			// Same chain as UpdateSystem: thirteen GL settings in order, stopping at the first
			// false return.
			bool _ret =false;
			try
			{
				if ( !UpdateValue(MasterTbDefValueTb.GLSource , txtGLSource.Text , "GL DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLCodeFormat , txtGLFormat.Text , "GL CHART FORMAT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLAutoGL , rbGLAutoY.Checked ? "TRUE" : "FALSE" , "SYSTEM AUTO POST"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLPostSummary , rbGLSumY.Checked ? "TRUE" : "FALSE" , "GL POST SUMMARY"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLOpenSource , txtGLOpenSC.Text , "GL OPEN BAL SOURCE"))
					return _ret ;
				// Account codes come from masked editors. Their Value is converted to text for
				// storage rather than using the displayed Text.
				if ( !UpdateValue(MasterTbDefValueTb.GLIncSumAcct , umeIncSum.Value.ToString()  , "GL INCOME SUM"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLRetainedAcct , umeRE.Value.ToString()  , "GL RETAINED EARN"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLDividendAcct , umeDividend.Value.ToString()  , "GL DIVIDEND"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLInterestsAcct , umeInterests.Value.ToString()  , "GL INTERESTS"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLBankChargesAcct , umeBankCharges.Value.ToString()  , "GL INCOME SUM"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.GLDepreciationAcct , umeDepreciation.Value.ToString()  , "GL DEPRECIATION"))
					return _ret ;
				// The posting method is stored as the combo's item position: the first item gives
				// "0", and no selection gives "-1". Reordering the combo items changes what saved
				// values mean.
				if ( !UpdateValue(MasterTbDefValueTb.GLPOSTMTD , cboPostingMethodGL.SelectedIndex.ToString()  , "GL POSTING METHOD"))
					return _ret ;
				// A checkbox, not a radio pair, supplies this flag.
				if ( !UpdateValue(MasterTbDefValueTb.GLPRINTALL, (cbPrintAllGLCode.Checked == true ? "TRUE" : "FALSE") , "GL PRINT ALL GLCODE"))
					return _ret ;
				_ret = true ;
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateGL" );
				_ret =false ; 
			}
	
			return _ret ; 
		}
		/// <summary>
		/// return true , if UpdateBL is complete
		/// </summary>
		private bool UpdateBL()
		{
			// Billing settings, saved in order and stopping at the first false return.
			bool _ret =false;
			try
			{
				
				if ( !UpdateValue(MasterTbDefValueTb.BLAutoGL , rbBLAutoY.Checked ? "TRUE" : "FALSE" , "BILLING AUTO POST"))
					return _ret ;
			
				if ( !UpdateValue(MasterTbDefValueTb.DraftBillSource , txtGDraftSource.Text , "DRAFT BILL DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLSource , txtBSource.Text , "BL DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLIMPSource , txtImpSource.Text , "BL DEFAULT IMPORT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLINWSource , txtInwSource.Text , "BL DEFAULT INWARD SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLEXPSource , txtExpSource.Text , "BL DEFAULT EXPORT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLOTWSource , txtOtwSource.Text , "BL DEFAULT OUTWARD SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLMSSource , txtMsSource.Text , "BL DEFAULT MSSV SOURCE"))
					return _ret ;
				// The MMR source is read from txtCNSource, the same box filled by
				// butMmrSource_Click.
				if ( !UpdateValue(MasterTbDefValueTb.BLMMRSource , txtCNSource.Text , "BL DEFAULT MMR SOURCE"))
					return _ret ;
                if (!UpdateValue(MasterTbDefValueTb.BLShowQty, rbBShowQtyY.Checked ? "TRUE" : "FALSE", "BL SHOW QTY"))
                    return _ret;
                if (!UpdateValue(MasterTbDefValueTb.BLShowTax, rbBShowTaxY.Checked ? "TRUE" : "FALSE", "BL SHOW TAX"))
                    return _ret;
                if (!UpdateValue(MasterTbDefValueTb.BLSvrTax, txtSalesTax.Text, "BL SERVICE TAX"))
                    return _ret;
                if ( !UpdateValue(MasterTbDefValueTb.BLRefNo , txtRefSC.Text , "BL REF NO SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLLOLO , txtLoloSalecode.Text , "LOLO SALES CODE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLMT , txtMtstorage.Text , "MT STORAGE"))
					return _ret ;
				// Like the GL posting method, this stores SelectedIndex text, so it depends on the
				// combo's item order.
				if ( !UpdateValue(MasterTbDefValueTb.BLPOSTMTD , cboPostingMethodBL.SelectedIndex.ToString()  , "BL POSTING METHOD"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.BLPrintDoc , rbBLPreprintYes.Checked ? "TRUE" : "FALSE" , "BL PRINT DOC BEFORE POSTING"))
					return _ret ;
				_ret = true ;
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateBL" );
				_ret =false ; 
			}
	
			return _ret ; 
		}
		/// <summary>
		/// return true , if UpdateAR is complete
		/// </summary>
		private bool UpdateAR()
		{
			// Eight AR settings in order. The adjustment code comes from a masked account editor
			// and the posting method from a combo index.
			bool _ret =false;
			try
			{
				
				if ( !UpdateValue(MasterTbDefValueTb.ARAutoGL , rbRAutoGLY.Checked ? "TRUE" : "FALSE" , "AR AUTO POST GL"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.AROpenBal , txtROpenBal.Text , "AR OPEN BAL SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.ARSource , txtRSource.Text , "AR DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.ARAdjSource , txtARAdjSC.Text , "AR DEFAULT ADJ SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.ARAdjCode , umeARAdj.Value.ToString()  , "AR DEFAULT ADJ CODE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.ARPOSTMTD , cboPostingMethodAR.SelectedIndex.ToString()  , "AR POSTING METHOD"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.ARPrintDoc , rbARPreprintYes.Checked ? "TRUE" : "FALSE" , "AR PRINT DOC BEFORE POSTING"))
					return _ret ;
				// This flag comes from a checkbox rather than a radio pair.
				if ( !UpdateValue(MasterTbDefValueTb.ARAllowTight , chkARTightDoc.Checked ? "TRUE" : "FALSE" , "AR TIED NOTE DOC BEFORE POST"))
					return _ret ;

				_ret = true ;
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateAR" );
				_ret =false ; 
			}
	
			return _ret ; 
		}
		/// <summary>
		/// return true , if UpdateAP is complete
		/// </summary>
		private bool UpdateAP()
		{
			// AP settings in order, stopping at the first false return.
			bool _ret =false;
			try
			{
				
				if ( !UpdateValue(MasterTbDefValueTb.APAutoGL , rbPAutoGLY.Checked ? "TRUE" : "FALSE" , "AP AUTO POST"))
					return _ret ;
				// The IRN checkbox is saved first, but the auto-number flag and prefix below are
				// still written when it is unchecked. chkPIrn_CheckedChanged only disables those
				// controls; it does not clear them.
				if ( !UpdateValue(MasterTbDefValueTb.APUseIRN , chkPIrn.Checked ? "TRUE" : "FALSE" , "AP USE IRN"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APIrnAuto , rbPIrnY.Checked ? "TRUE" : "FALSE" , "AP IRN AUTO NO"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APIrnPrefix , txtPIrnPrefix.Text , "AP IRN PREFIX"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APOpenBal , txtPOpenBal.Text , "AP OPEN BAL SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APSource , txtPSource.Text , "AP DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APAdjSource , txtAPAdjSC.Text , "AP DEFAULT ADJ SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APAdjCode , umeAPAdj.Value.ToString()  , "AP DEFAILT ADJ CODE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APPOSource , txtAPPoSc.Text , "AP PO DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APPRSource , txtPRsc.Text  , "AP PR DEFAULT SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.APPOSTMTD , cboPostingMethodAP.SelectedIndex.ToString()  , "AP POSTING METHOD"))
					return _ret ;

				_ret = true ;
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateAP" );
				_ret =false ; 
			}
	
			return _ret ; 
		}
		/// <summary>
		/// return true , if UpdateCB is complete
		/// </summary>
		private bool UpdateCB()
		{
			// Cash book settings: general accounts, then payment voucher, then receipt defaults,
			// stopping at the first false return.
			bool _ret =false;
			try
			{
				
				if ( !UpdateValue(MasterTbDefValueTb.CBAutoGL , rbCBAutoY.Checked ? "TRUE" : "FALSE" , "CB AUTO POST GL"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOBankFDInterest , umeFDInterest.Value.ToString()  , "CB FIX INTEREST ACCT"))
					return _ret ;
				// Cash bank and its account are normally filled together by butCashBank_Click.
				if ( !UpdateValue(MasterTbDefValueTb.CBOCashBank , txtCashBank.Text , "CB CASH BANK"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOCashBankAcct , txtCashBankAcct.Text , "CB CASH BANK ACCT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOGain , umeGainLoss.Value.ToString()  , "CB GAINLOSS ACCT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOPetty , umePetty.Value.ToString()  , "CB PETTY CASH ACCT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOTrfAcc , umeTfrAcct.Value.ToString()  , "CB TRANSFER ACCT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBOTrfSource , txtTsfrAccSource.Text , "CB TRANSFER SOURCE"))
					return _ret ;
				
                //payment Voucher

				if ( !UpdateValue(MasterTbDefValueTb.CBPVBank , txtPVBank.Text , "CB PV DEFAULT BANK"))
					return _ret ;
				// The PV bank account box is filled by butPVBankAcct_Click, which looks up
				// accounts of the bank typed in txtPVBank.
				if ( !UpdateValue(MasterTbDefValueTb.CBPVBankAcct , txtPVBankAcct.Text , "CB PV DEFAULT BANK ACCOUNT"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBPVInvSource , txtPVSource.Text , "CB PV INV SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBPVOpenSource , txtPVOSource.Text , "CB PV OPEN SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBPVMiscSource , txtPVMSource.Text , "CB PV MISC SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBPVPRSource , txtPVPSource.Text , "CB PV PAYROLL SOURCE"))
					return _ret ;
				//Receipt
				if ( !UpdateValue(MasterTbDefValueTb.CBRCBank , txtRCBank.Text , "CB RC DEFAULT BANK"))
					return _ret ;
				// The receipt bank account box is filled by butRCBankAcct_Click, which is filtered
				// by txtRCBank.
				if ( !UpdateValue(MasterTbDefValueTb.CBRCBankAcct , txtRCBankAcct.Text , "CB RC DEFAULT BANK ACCOUNT"))
					return _ret ;
                if (!UpdateValue(MasterTbDefValueTb.CBRCBankChgr, umeBankChrg.Value.ToString(), "CB RC BANK CHGR"))
                    return _ret;
                if (!UpdateValue(MasterTbDefValueTb.CBRCInvSource, txtRCSource.Text, "CB RC INV SOURCE"))
                    return _ret;
                if (!UpdateValue(MasterTbDefValueTb.CBRCOpenSource, txtRCOSource.Text, "CB RC OPEN SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBRCMiscSource , txtRCMSource.Text , "CB RC MISC SOURCE"))
					return _ret ;
				if ( !UpdateValue(MasterTbDefValueTb.CBRCPRSource , txtRCPSource.Text , "CB RC PAYROLL SOURCE"))
					return _ret ;
                if (!UpdateValue(MasterTbDefValueTb.CBRCPar, rbRCPatialY.Checked ? "TRUE" : "FALSE", "CB RC PARTIAL PAYMENT"))
                    return _ret;
				if ( !UpdateValue(MasterTbDefValueTb.CBPOSTMTD , cboPostingMethodCB.SelectedIndex.ToString()  , "CB POSTING METHOD"))
					return _ret ;
                if (!UpdateValue(MasterTbDefValueTb.CBContra, umeContra.Value.ToString(), "CB CONTRA GL CODE"))
                    return _ret;
                // Calling ToString on Text returns the same string.
                if (!UpdateValue(MasterTbDefValueTb.CBCntsc, txtCntSource.Text.ToString(), "CB CONTRA SOURCE CODE"))
                    return _ret;

                if (!UpdateValue(MasterTbDefValueTb.CBOverpaid, chkOverpaid.Checked ? "TRUE" : "FALSE", "CB ALLOW OVERPAID"))
                    return _ret;

                if (!UpdateValue(MasterTbDefValueTb.CBMatchDoc, chkOR_MatchNoteDoc.Checked ? "TRUE" : "FALSE", "CB ALLOW MATCH NOTE DOC"))
                    return _ret;
				// Reached only after all receipt, contra and overpayment settings were accepted.
				_ret = true ;
			}
			catch(Exception cwException)
			{
				StdMsgBox.GeneralErr(cwException.Source + "\n" + cwException.Message ,  "UpdateSystem" );
				_ret =false ; 
			}
	
			return _ret ; 
		}

        /// <summary>
        /// Shows two message boxes with the AP adjustment source and debit code currently held by
        /// DefaultAP.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show("Adjsource : " + DefaultAP.AdjSource, "");
            MessageBox.Show("Adjcode : " + DefaultAP.APAdjDebitCode, "");
        }

        #endregion

        #region ScreenFunctions
        /// <summary>
        /// Always returns true, so any caller that gates saving on it is never blocked.
        /// </summary>
        private bool chkMandatory()
		{
			return true ; 
		}


		/// <summary>
		/// Enables or disables the IRN group and the prefix box together, following the checkbox
		/// state.
		/// </summary>
		private void chkPIrn_CheckedChanged(object sender, System.EventArgs e)
		{
		    gbxAP4a.Enabled = chkPIrn.Checked ; 
			txtPIrnPrefix.Enabled = chkPIrn.Checked;
		}

		/// <summary>
		/// Previews the typed date pattern on today's date. For example, "dd/MM/yyyy" shows today
		/// in day/month/year order.
		/// </summary>
		private void txtGDateFormat_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// An invalid pattern throws FormatException. The empty catch keeps the label's
				// last good preview instead of failing while the user is mid-edit.
				lblSDate.Text = DateTime.Today.ToString(txtGDateFormat.Text);
			}
			catch
			{
			}
		}

		private void txtGAmtFormat_TextChanged(object sender, System.EventArgs e)
		{
			// A fixed sample of one million is used for the preview. For example, "#,##0.00" shows
			// "1,000,000.00" in a culture that uses comma grouping and a dot decimal.
			double cwGAmt = 1000000;
			try
			{
				 lblSAmt.Text = cwGAmt.ToString(txtGAmtFormat.Text);
			}
			catch
			{
			}
		}

		private void txtGRateFormat_TextChanged(object sender, System.EventArgs e)
		{
			// A sample rate of 1 is used for the preview. For example, "0.0000" shows "1.0000"; a
			// bad pattern is ignored like the other previews.
			double cwRate = 1;
			try
			{
				 lblSRate.Text = cwRate .ToString(txtGRateFormat.Text);
			}
			catch
			{
			}
		}

		private void butAPPoSc_Click(object sender, System.EventArgs e)
		{
			// The picker returns true when a code was chosen, and only then is sReturn copied.
			// Setting the Text fires txtAPPoSc_TextChanged, which refreshes the description.
			if (MasterLookupTb.Source(Profile.pBranch , "AP") == true)
				txtAPPoSc.Text = MasterLookupTb.sReturn ;
		}

		private void txtAPPoSc_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every keystroke, so a description lookup happens per character typed.
			lblAPPoSc.Text= MasterGetDescr.Source(Profile.pBranch,txtAPPoSc.Text , "AP");
		}

		private void butFD_Click(object sender, System.EventArgs e)
		{
			// Picks a chart account in the CB scope. Setting Text fires umeFDInterest_TextChanged
			// to refresh lblFD.
			if ( MasterLookupTb.Chart(Profile.pBranch , "CB") ==true)
				umeFDInterest.Text = MasterLookupTb.sReturn ; 
		}

		private void umeFDInterest_TextChanged(object sender, System.EventArgs e)
		{
			// Looks up the description from the editor's Value, not its Text.
			lblFD.Text = MasterGetDescr.Chart(Profile.pBranch , umeFDInterest.Value.ToString() , "CB");
		}

        private void butRCBankAcct_Click(object sender, EventArgs e)
        {
            // Lists only accounts of the bank code already in txtRCBank; the returned account
            // replaces the box text.
            if (MasterLookupTb.BankDetail(Profile.pBranch, txtRCBank.Text) == true)
                txtRCBankAcct.Text = MasterLookupTb.sReturn;
        }

        private void butPVBankAcct_Click(object sender, EventArgs e)
        {
            if (MasterLookupTb.BankDetail(Profile.pBranch, txtPVBank.Text) == true)
                txtPVBankAcct.Text = MasterLookupTb.sReturn; 
        }

        /// <summary>
        /// Both locals start empty and are filled by the ref overload. They are copied to the boxes
        /// only on a true return, so a cancelled pick leaves both boxes unchanged.
        /// </summary>
        private void butCashBank_Click(object sender, EventArgs e)
        {
            string bank = ""; 
            string acct = ""; 
         
            if (MasterLookupTb.BankDetail(Profile.pBranch, ref bank , ref acct) == true)
            {
                txtCashBank.Text = bank; 
                txtCashBankAcct.Text = acct;
            }

        }

        /// <summary>
        /// Only clears the label when the bank box is emptied; typing a code does not fill the
        /// label here.
        /// </summary>
        private void txtCashBank_TextChanged(object sender, EventArgs e)
        {
            if (txtCashBank.Text == "")
                lblCashBank.Text = ""; 
        }

		/// <summary>
		/// Billing source pickers share one pattern: a BL-scoped source lookup, then copying the
		/// code into the matching box.
		/// </summary>
		private void butImpSource_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "BL") == true)
				txtImpSource.Text = MasterLookupTb.sReturn ;
		}

		private void butExpSource_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "BL") == true)
				txtExpSource.Text = MasterLookupTb.sReturn ;
		}

		

		private void butMsSource_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "BL") == true)
				txtMsSource.Text = MasterLookupTb.sReturn ;
		}

		/// <summary>
		/// Each BL source box refreshes its own label from a BL-scoped description lookup.
		/// </summary>
		private void txtImpSource_TextChanged(object sender, System.EventArgs e)
		{
			lblImpSource.Text = MasterGetDescr.Source(Profile.pBranch , txtImpSource.Text , "BL");
		}

		private void txtExpSource_TextChanged(object sender, System.EventArgs e)
		{
			lblExpSource.Text = MasterGetDescr.Source(Profile.pBranch , txtExpSource.Text , "BL");
		}


		private void txtMsSource_TextChanged(object sender, System.EventArgs e)
		{
			lblMssvSource.Text = MasterGetDescr.Source(Profile.pBranch , txtMsSource.Text , "BL");
		}

		/// <summary>
		/// Fills txtCNSource; txtMmrSource_TextChanged reads that same box to update lblMmrSource.
		/// </summary>
		private void butMmrSource_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "BL") == true)
				txtCNSource.Text = MasterLookupTb.sReturn ;
		}

		private void txtMmrSource_TextChanged(object sender, System.EventArgs e)
		{
			lblMmrSource.Text = MasterGetDescr.Source(Profile.pBranch , txtCNSource.Text , "BL");
		}

		private void butRefSC_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "BL") == true)
				txtRefSC.Text = MasterLookupTb.sReturn ;
		}

		private void txtRefSC_TextChanged(object sender, System.EventArgs e)
		{
			lblRefSC.Text= MasterGetDescr.Source(Profile.pBranch,txtRefSC.Text , "BL");
		}

		/// <summary>
		/// Asset source uses the "AM" module scope for both the picker and the description.
		/// </summary>
		private void butAMSc_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Source(Profile.pBranch , "AM") == true)
				txtAMSc.Text = MasterLookupTb.sReturn ;
		}

		private void txtAMSc_TextChanged(object sender, System.EventArgs e)
		{
			lblAMSc.Text= MasterGetDescr.Source(Profile.pBranch,txtAMSc.Text , "AM");
		}

		private void butIncSum_Click(object sender, System.EventArgs e)
		{
			// Assigns the chosen code to the masked editor's Value. Its TextChanged handler then
			// shows the account description.
			if (MasterLookupTb.Chart(Profile.pBranch , "GL") == true)
				umeIncSum.Value   = MasterLookupTb.sReturn  ;

		}

		private void butRE_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Chart(Profile.pBranch , "GL") == true)
				umeRE.Value   = MasterLookupTb.sReturn  ;
		}

		private void butDividend_Click(object sender, System.EventArgs e)
		{
			if (MasterLookupTb.Chart(Profile.pBranch , "GL") == true)
				umeDividend.Value   = MasterLookupTb.sReturn  ;
		}

		/// <summary>
		/// Chart description handlers pass each editor's Value in the GL scope, matching how the
		/// Update methods store these accounts.
		/// </summary>
		private void umeRE_TextChanged(object sender, System.EventArgs e)
		{
			lblRE.Text = MasterGetDescr.Chart(Profile.pBranch , umeRE.Value.ToString()   , "GL");
		}

		private void umeIncSum_TextChanged(object sender, System.EventArgs e)
		{
			lblIncSum.Text = MasterGetDescr.Chart(Profile.pBranch , umeIncSum.Value.ToString()  , "GL");
		}

		private void umeDividend_TextChanged(object sender, System.EventArgs e)
		{
			lblDividend.Text = MasterGetDescr.Chart(Profile.pBranch , umeDividend.Value.ToString()   , "GL");
		}

		/// <summary>
		/// Reads umeInterests, the editor saved as GLInterestsAcct, and shows its description in
		/// lblInterests.
		/// </summary>
		private void umeInterest_TextChanged(object sender, System.EventArgs e)
		{
			lblInterests.Text = MasterGetDescr.Chart(Profile.pBranch ,umeInterests.Value.ToString()  , "GL");
		}

		private void umeBankCharges_TextChanged(object sender, System.EventArgs e)
		{
			lblBankCharges.Text = MasterGetDescr.Chart(Profile.pBranch , umeBankCharges.Value.ToString()  , "GL");
		}

		/// <summary>
		/// Same GL-scoped lookup for the depreciation account editor.
		/// </summary>
		private void umeDepreciation_TextChanged(object sender, System.EventArgs e)
		{
			lblDepreciation.Text = MasterGetDescr.Chart(Profile.pBranch , umeDepreciation.Value.ToString()  , "GL");
		}
        #endregion
	}

}
