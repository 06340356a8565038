/*
 * Fills the settings form from stored defaults when it loads. The load handler styles the
 * controls, gives each of the five posting-method combos a starting selection and calls OpenTable.
 * Only if OpenTable succeeds does LoadRec run the section loaders. Those loaders read the
 * DefValueSetting table in MasterAdapter.ds through GetStrValue and GetBoolValue, which look a row
 * up by its type key. LoadBadDebt reads the BadDebt table by day bucket. Lookup failures and
 * exceptions are shown through StdMsgBox rather than passed on, so the form opens with whatever
 * values were set before the problem.
 */
namespace ra.ce.fin.finMaster
{
    using System;
    using System.Resources;
    using System.Windows.Forms;
    using System.Data;
    using ra.ce.common;
    using ra.ce.fin.finMasterLib;
    using ra.ce.fin.finLib;
    using CrystalDecisions.CrystalReports.Engine;

    public partial class frmSetting : System.Windows.Forms.Form
    {
        /// <summary>
        /// Order matters here. SetUI must format the mask edits before LoadRec writes account codes
        /// into them, and the tables must be open before any lookup. Setting SelectedIndex to 0
        /// throws ArgumentOutOfRangeException if a combo has no items, and the catch below would
        /// then skip OpenTable and LoadRec entirely.
        /// </summary>
        private void frmSetting_Load(System.Object sender, System.EventArgs e)
        {
            try
            {
                SetUI();
                cboPostingMethodBL.SelectedIndex = 0;
                cboPostingMethodAR.SelectedIndex = 0;
                cboPostingMethodAP.SelectedIndex = 0;
                cboPostingMethodCB.SelectedIndex = 0;
                cboPostingMethodGL.SelectedIndex = 0;
                // LoadRec and every loader it calls read tables from MasterAdapter.ds, so they run
                // only after OpenTable reports success. On failure the form closes and nothing is
                // loaded.
                if (!OpenTable())
                {
                    Close();
                    return;
                }
                LoadRec();

            }
            catch (Exception ex)
            {
                // Any exception from SetUI, the combo setup or OpenTable ends up here. The form
                // stays open, and the message joins the exception's Source and Message on two
                // lines under the caption "FormLoad".
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "FormLoad");
            }
        }
        /// <summary>
        /// Applies the shared look to the form, its labels, the grid and every button, and sets the
        /// GL account mask on each mask edit that later receives an account code. Most lookup
        /// buttons share the 16-pixel search image, while Save and Exit take images from the
        /// 32-pixel list.
        /// </summary>
        private void SetUI()
        {
            StandardUI.SetFrmPro(this);
            StandardUI.SetLblUsrPro(ref lblTitle);
            StandardUI.SetLblUsrPro(ref lblUser);
            StandardUI.SetUGrid(ref ugSetting);

            // The up and down buttons take images 2 and 3 of the 16-pixel list by raw index; the
            // other buttons name their image through an enum member.
            StandardUI.SetBtnPro(ref butUp, ref common.frmImage.ImgLst16, 2);
            StandardUI.SetBtnPro(ref butDown, ref common.frmImage.ImgLst16, 3);
            StandardUI.SetBtnPro(ref butPRsc, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butSave, ref common.frmImage.ImgLst32, (int)StdBtnImg32.Save);
            StandardUI.SetBtnPro(ref butExit, ref common.frmImage.ImgLst32, (int)StdBtnImg32.Exit);
            StandardUI.SetBtnPro(ref butAPPoSc, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBankChrg, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBSalesTax, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butImpSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butInwSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butExpSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butOtwSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butMsSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butMmrSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butGainLoss, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butGDefaultCurr, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butGDraftSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butGLSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPettyCash, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPOpenBal, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVBank, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVMSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVPSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVOSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCBank, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCMSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCPSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCOSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butROpenBal, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butTfrAcc, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butTsfrAccSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butAPAdjSC, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butARAdjSC, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butGLOpenSC, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butAPAdjCode, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butARAdjCode, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBloloSales, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBmtStorage, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butFD, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRCBankAcct, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butPVBankAcct, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butCashBank, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butAMSc, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRefSC, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butIntersts, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butBankCharges, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butDepreciation, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butIRNSource, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            // These masks have to be in place before LoadAR, LoadCB and LoadGL assign Value.
            // Otherwise the stored code would be shown without the GL format.
            FinUIUtility.SetUMaskEditGLFormat(ref umeAPAdj);
            FinUIUtility.SetUMaskEditGLFormat(ref umeARAdj);
            FinUIUtility.SetUMaskEditGLFormat(ref umeBankChrg);
            FinUIUtility.SetUMaskEditGLFormat(ref umeGainLoss);
            FinUIUtility.SetUMaskEditGLFormat(ref umePetty);
            FinUIUtility.SetUMaskEditGLFormat(ref umeTfrAcct);
            FinUIUtility.SetUMaskEditGLFormat(ref umeFDInterest);
            StandardUI.SetBtnPro(ref butIncSum, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butRE, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            StandardUI.SetBtnPro(ref butDividend, ref common.frmImage.ImgLst16, (int)StdBtnImgNo16.butSearch);
            FinUIUtility.SetUMaskEditGLFormat(ref umeIncSum);
            FinUIUtility.SetUMaskEditGLFormat(ref umeRE);
            FinUIUtility.SetUMaskEditGLFormat(ref umeDividend);
            FinUIUtility.SetUMaskEditGLFormat(ref umeInterests);
            FinUIUtility.SetUMaskEditGLFormat(ref umeBankCharges);
            FinUIUtility.SetUMaskEditGLFormat(ref umeDepreciation);
        }
        /// <summary>
        /// Calls the section loaders in a fixed order and reports any exception once, under the
        /// caption "LoadRec". A throw stops every later section. For example, a stored posting
        /// method of "abc" makes Convert.ToInt32 fail inside LoadBilling, so the AR, AP, CB, GL,
        /// bad-debt and AM fields keep their designer values.
        /// </summary>
        private void LoadRec()
        {
            try
            {
                LoadGeneral();
                LoadBilling();
                LoadAR();
                LoadAP();
                LoadCB();
                LoadGL();
                LoadBadDebt();
                LoadAM();
            }
            catch(Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "LoadRec");
            }
        }
        /// <summary>
        /// Returns the def_value text of the DefValueSetting row whose type equals the given key.
        /// The key is placed inside single quotes in the filter. The result is an empty string in
        /// three cases: when FindRec reports failure (its message is shown first), when it leaves
        /// the row null, or when an exception is caught. Callers therefore cannot tell a missing
        /// setting from one stored as empty.
        /// </summary>
        private string GetStrValue(string type)
        {
            DataRow dr = null;
            string sngValue = "";

            try
            {
                if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["DefValueSetting"],
                    "type = '" + type + "'"))
                {
                    StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                    return sngValue;
                }
                // A null row means no stored setting, so the empty default stands. A DBNull
                // def_value also comes back as an empty string through ToString.
                if (dr != null)
                    sngValue = dr["def_value"].ToString();
            }
            catch (Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "GetStrValue");
            }
            return sngValue;
        }
        /// <summary>
        /// Works like GetStrValue, but converts def_value with ConvertUtil.ConvertObjToBool and
        /// falls back to false on lookup failure, a null row or an exception.
        /// </summary>
        private bool GetBoolValue(string type)
        {
            DataRow dr = null;
            bool blnValue = false;

            try
            {
                if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["DefValueSetting"],
                    "type = '" + type + "'"))
                {
                    StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                    return blnValue;
                }
                if (dr != null)
                    blnValue = ConvertUtil.ConvertObjToBool(dr["def_value"]);
            }
            catch (Exception ex)
            {
                StdMsgBox.GeneralErr(ex.Source + "\n" + ex.Message, "GetBoolValue");
            }
            return blnValue;
        }
        /// <summary>
        /// Each Yes/No radio pair is driven by a single setting: the Y button gets the value and
        /// the N button gets its negation. Because of this, a missing or failed setting shows as
        /// No, since false makes Y unchecked and N checked. Each pair performs the lookup twice, so
        /// a failing FindRec shows its message twice.
        /// </summary>
        private void LoadGeneral()
        {
            txtGAmtFormat.Text = GetStrValue(MasterTbDefValueTb.SystemAmtFormat);
            txtGRateFormat.Text = GetStrValue(MasterTbDefValueTb.SystemRateFormat);
            txtGDateFormat.Text = GetStrValue(MasterTbDefValueTb.SystemDateFormat);
            txtSTel.Text = GetStrValue(MasterTbDefValueTb.SystemTelFormat);
            txtSFax.Text = GetStrValue(MasterTbDefValueTb.SystemFaxFormat);
            txtGDefaultCurr.Text = GetStrValue(MasterTbDefValueTb.SystemDefaultCurr);

            rbGJobRelatedY.Checked = GetBoolValue(MasterTbDefValueTb.SystemJobRelated);
            rbGJobRelatedN.Checked = !GetBoolValue(MasterTbDefValueTb.SystemJobRelated);
            rbGSubJobY.Checked = GetBoolValue(MasterTbDefValueTb.SystemUseSubJob);
            rbGSubJobN.Checked = !GetBoolValue(MasterTbDefValueTb.SystemUseSubJob);
            rbGSingleCurrY.Checked = GetBoolValue(MasterTbDefValueTb.SystemSingleCurr);
            rbGSingleCurrN.Checked = !GetBoolValue(MasterTbDefValueTb.SystemSingleCurr);
            txtGDraftSource.Text = GetStrValue(MasterTbDefValueTb.DraftBillSource);
            rbPayRollY.Checked = GetBoolValue(MasterTbDefValueTb.SystemUsePayRoll);
            rbPayRollN.Checked = !GetBoolValue(MasterTbDefValueTb.SystemUsePayRoll);
            rbGRemarkYes.Checked = GetBoolValue(MasterTbDefValueTb.SystemDefRemark);
            rbGRemarkNo.Checked = !GetBoolValue(MasterTbDefValueTb.SystemDefRemark);
            txtGRemark.Text = GetStrValue(MasterTbDefValueTb.SystemDefRemarkText);
            txtGRemark.Text = GetStrValue(MasterTbDefValueTb.SystemDefRemarkText);
            rbChkPrnY.Checked = GetBoolValue(MasterTbDefValueTb.SystemChkPrn);
            rbChkPrnN.Checked = !GetBoolValue(MasterTbDefValueTb.SystemChkPrn);
            rbGPreprintYes.Checked = GetBoolValue(MasterTbDefValueTb.SystemUsePreprint);
            rbGPreprintNo.Checked = !GetBoolValue(MasterTbDefValueTb.SystemUsePreprint);

            // The combo is matched by its value member rather than its index, using the stored
            // string as it comes back from the table.
            cmbOpLink.SelectedValue = GetStrValue(MasterTbDefValueTb.SystemOpLink);
            txtUnitPriceFormat.Text = GetStrValue(MasterTbDefValueTb.SystemUnitPriceFormat);
            txtQtyFormat.Text = GetStrValue(MasterTbDefValueTb.SystemQtyFormat);
        }
        /// <summary>
        /// Loads the billing source codes, sales codes, the display and auto-GL Yes/No pairs, and
        /// the billing posting method.
        /// </summary>
        private void LoadBilling()
        {
            txtBSource.Text = GetStrValue(MasterTbDefValueTb.BLSource);
            txtImpSource.Text = GetStrValue(MasterTbDefValueTb.BLIMPSource);
            txtInwSource.Text = GetStrValue(MasterTbDefValueTb.BLINWSource);
            txtExpSource.Text = GetStrValue(MasterTbDefValueTb.BLEXPSource);
            txtOtwSource.Text = GetStrValue(MasterTbDefValueTb.BLOTWSource);
            txtMsSource.Text = GetStrValue(MasterTbDefValueTb.BLMSSource);
            txtCNSource.Text = GetStrValue(MasterTbDefValueTb.BLMMRSource);
            txtSalesTax.Text = GetStrValue(MasterTbDefValueTb.BLSvrTax);
            txtLoloSalecode.Text = GetStrValue(MasterTbDefValueTb.BLLOLO);
            txtMtstorage.Text = GetStrValue(MasterTbDefValueTb.BLMT);
            rbBShowQtyY.Checked = GetBoolValue(MasterTbDefValueTb.BLShowQty);
            rbBShowQtyN.Checked = !GetBoolValue(MasterTbDefValueTb.BLShowQty);
            rbBShowTaxY.Checked = GetBoolValue(MasterTbDefValueTb.BLShowTax);
            rbBShowTaxN.Checked = !GetBoolValue(MasterTbDefValueTb.BLShowTax);
            txtRefSC.Text = GetStrValue(MasterTbDefValueTb.BLRefNo);
            rbBLAutoY.Checked = GetBoolValue(MasterTbDefValueTb.BLAutoGL);
            rbBLAutoN.Checked = !GetBoolValue(MasterTbDefValueTb.BLAutoGL);
            rbBLPreprintYes.Checked = GetBoolValue(MasterTbDefValueTb.BLPrintDoc);
            rbBLPreprintNo.Checked = !GetBoolValue(MasterTbDefValueTb.BLPrintDoc);
            // The posting method is stored as the combo's item index in text form. For example,
            // "1" selects the second entry. An empty value blanks the combo's text instead of
            // choosing an item. A non-numeric value throws FormatException, and an index beyond
            // the item count throws ArgumentOutOfRangeException; either one aborts LoadRec for
            // this and all later sections. The value is looked up twice, once for the test and
            // once for the conversion.
            if (GetStrValue(MasterTbDefValueTb.BLPOSTMTD) != "")
            {
                cboPostingMethodBL.SelectedIndex = Convert.ToInt32(GetStrValue(MasterTbDefValueTb.BLPOSTMTD));
            }
            else
            {
                cboPostingMethodBL.Text = "";
            }
        }
        /// <summary>
        /// Loads the AR sources and the opening-balance source, the auto-GL pair, the adjustment
        /// source and GL code, the print pair, the tight-document checkbox and the AR posting
        /// method. The posting method uses the same index rule as billing.
        /// </summary>
        private void LoadAR()
        {
            txtRSource.Text = GetStrValue(MasterTbDefValueTb.ARSource);
            txtROpenBal.Text = GetStrValue(MasterTbDefValueTb.AROpenBal);
            rbRAutoGLY.Checked = GetBoolValue(MasterTbDefValueTb.ARAutoGL);
            rbRAutoGLN.Checked = !GetBoolValue(MasterTbDefValueTb.ARAutoGL);
            txtARAdjSC.Text = GetStrValue(MasterTbDefValueTb.ARAdjSource);
            // The adjustment account is written through Value on a mask edit that SetUI has
            // already given the GL format.
            umeARAdj.Value = GetStrValue(MasterTbDefValueTb.ARAdjCode);
            rbARPreprintYes.Checked = GetBoolValue(MasterTbDefValueTb.ARPrintDoc);
            rbARPreprintNo.Checked = !GetBoolValue(MasterTbDefValueTb.ARPrintDoc);
            chkARTightDoc.Checked = GetBoolValue(MasterTbDefValueTb.ARAllowTight);
            if (GetStrValue(MasterTbDefValueTb.ARPOSTMTD) != "")
            {
                cboPostingMethodAR.SelectedIndex = Convert.ToInt32(GetStrValue(MasterTbDefValueTb.ARPOSTMTD));
            }
            else
            {
                cboPostingMethodAR.Text = "";
            }
        }
        /// <summary>
        /// Loads the AP sources, the IRN options, the opening balance, the auto-GL pair, the
        /// adjustment source and account, and the AP posting method. The IRN checkbox and the IRN
        /// auto Yes/No pair come from separate settings, so one does not set the other.
        /// </summary>
        private void LoadAP()
        {
            txtPSource.Text = GetStrValue(MasterTbDefValueTb.APSource);
            txtAPPoSc.Text = GetStrValue(MasterTbDefValueTb.APPOSource);
            txtPRsc.Text = GetStrValue(MasterTbDefValueTb.APPRSource);
            chkPIrn.Checked = GetBoolValue(MasterTbDefValueTb.APUseIRN);
            rbPIrnY.Checked = GetBoolValue(MasterTbDefValueTb.APIrnAuto);
            rbPIrnN.Checked = !GetBoolValue(MasterTbDefValueTb.APIrnAuto);
            txtPIrnPrefix.Text = GetStrValue(MasterTbDefValueTb.APIrnPrefix);
            txtPOpenBal.Text = GetStrValue(MasterTbDefValueTb.APOpenBal);
            rbPAutoGLY.Checked = GetBoolValue(MasterTbDefValueTb.APAutoGL);
            rbPAutoGLN.Checked = !GetBoolValue(MasterTbDefValueTb.APAutoGL);
            txtAPAdjSC.Text = GetStrValue(MasterTbDefValueTb.APAdjSource);
            umeAPAdj.Value = GetStrValue(MasterTbDefValueTb.APAdjCode);
            if (GetStrValue(MasterTbDefValueTb.APPOSTMTD) != "")
            {
                cboPostingMethodAP.SelectedIndex = Convert.ToInt32(GetStrValue(MasterTbDefValueTb.APPOSTMTD));
            }
            else
            {
                cboPostingMethodAP.Text = "";
            }
        }
        /// <summary>
        /// Loads the receipt and payment sources and banks, the bank accounts, the other cash-book
        /// accounts, the partial, overpaid and match-document flags, the posting method and the
        /// contra settings. Account codes go into mask edits through Value and source codes go into
        /// text boxes.
        /// </summary>
        private void LoadCB()
        {
            txtRCSource.Text = GetStrValue(MasterTbDefValueTb.CBRCInvSource);
            txtRCOSource.Text = GetStrValue(MasterTbDefValueTb.CBRCOpenSource);
            txtRCMSource.Text = GetStrValue(MasterTbDefValueTb.CBRCMiscSource);
            txtRCPSource.Text = GetStrValue(MasterTbDefValueTb.CBRCPRSource);
            txtRCBank.Text = GetStrValue(MasterTbDefValueTb.CBRCBank);
            umeBankChrg.Value = GetStrValue(MasterTbDefValueTb.CBRCBankChgr);
            rbRCPatialY.Checked = GetBoolValue(MasterTbDefValueTb.CBRCPar);
            rbRCPatialN.Checked = !GetBoolValue(MasterTbDefValueTb.CBRCPar);
            txtPVSource.Text = GetStrValue(MasterTbDefValueTb.CBPVInvSource);
            txtPVOSource.Text = GetStrValue(MasterTbDefValueTb.CBPVOpenSource);
            txtPVMSource.Text = GetStrValue(MasterTbDefValueTb.CBPVMiscSource);
            txtPVPSource.Text = GetStrValue(MasterTbDefValueTb.CBPVPRSource);
            txtPVBank.Text = GetStrValue(MasterTbDefValueTb.CBPVBank);
            umeGainLoss.Value = GetStrValue(MasterTbDefValueTb.CBOGain);
            umePetty.Value = GetStrValue(MasterTbDefValueTb.CBOPetty);
            umeTfrAcct.Value = GetStrValue(MasterTbDefValueTb.CBOTrfAcc);
            txtTsfrAccSource.Text = GetStrValue(MasterTbDefValueTb.CBOTrfSource);
            txtRCBankAcct.Text = GetStrValue(MasterTbDefValueTb.CBRCBankAcct);
            txtPVBankAcct.Text = GetStrValue(MasterTbDefValueTb.CBPVBankAcct);
            umeFDInterest.Value = GetStrValue(MasterTbDefValueTb.CBOBankFDInterest); 
            txtCashBank.Text = GetStrValue(MasterTbDefValueTb.CBOCashBank);
            txtCashBankAcct.Text = GetStrValue(MasterTbDefValueTb.CBOCashBankAcct);
            rbCBAutoY.Checked = GetBoolValue(MasterTbDefValueTb.CBAutoGL);
            rbCBAutoN.Checked = !GetBoolValue(MasterTbDefValueTb.CBAutoGL);
            chkOverpaid.Checked = GetBoolValue(MasterTbDefValueTb.CBOverpaid);
            chkOR_MatchNoteDoc.Checked = GetBoolValue(MasterTbDefValueTb.CBMatchDoc);
            // Uses the same index encoding and failure behaviour as the billing posting method.
            if (GetStrValue(MasterTbDefValueTb.CBPOSTMTD) != "")
            {
                cboPostingMethodCB.SelectedIndex = Convert.ToInt32(GetStrValue(MasterTbDefValueTb.CBPOSTMTD));
            }
            else
            {
                cboPostingMethodCB.Text = "";
            }
            // These two contra fields are read after the posting method. If the posting-method
            // conversion throws, they are left unloaded.
            txtCntSource.Text = GetStrValue(MasterTbDefValueTb.CBCntsc);
            umeContra.Value = GetStrValue(MasterTbDefValueTb.CBContra);
        }
        /// <summary>
        /// Loads the GL source, the code format, the auto-GL and post-summary pairs, the opening
        /// source, the closing and expense accounts, the print-all flag, and the GL posting method,
        /// which uses the same index rule.
        /// </summary>
        private void LoadGL()
        {
            txtGLSource.Text = GetStrValue(MasterTbDefValueTb.GLSource);
            txtGLFormat.Text = GetStrValue(MasterTbDefValueTb.GLCodeFormat);
            rbGLAutoY.Checked = GetBoolValue(MasterTbDefValueTb.GLAutoGL);
            rbGLAutoN.Checked = !GetBoolValue(MasterTbDefValueTb.GLAutoGL);
            rbGLSumY.Checked = GetBoolValue(MasterTbDefValueTb.GLPostSummary);
            rbGLSumN.Checked = !GetBoolValue(MasterTbDefValueTb.GLPostSummary);
            txtGLOpenSC.Text = GetStrValue(MasterTbDefValueTb.GLOpenSource);
            // The income summary, retained earnings, dividend, interest, bank charge and
            // depreciation accounts all go into mask edits that were formatted in SetUI.
            umeIncSum.Value = GetStrValue(MasterTbDefValueTb.GLIncSumAcct);
            umeRE.Value = GetStrValue(MasterTbDefValueTb.GLRetainedAcct);
            umeDividend.Value = GetStrValue(MasterTbDefValueTb.GLDividendAcct);
            umeInterests.Value = GetStrValue(MasterTbDefValueTb.GLInterestsAcct);
            umeBankCharges.Value = GetStrValue(MasterTbDefValueTb.GLBankChargesAcct);
            umeDepreciation.Value = GetStrValue(MasterTbDefValueTb.GLDepreciationAcct);
            cbPrintAllGLCode.Checked = GetBoolValue(MasterTbDefValueTb.GLPRINTALL);
            if (GetStrValue(MasterTbDefValueTb.GLPOSTMTD) != "")
            {
                cboPostingMethodGL.SelectedIndex = Convert.ToInt32(GetStrValue(MasterTbDefValueTb.GLPOSTMTD));
            }
            else
            {
                cboPostingMethodGL.Text = "";
            }
        }
        /// <summary>
        /// Fills five fixed age buckets (30, 60, 90, 120 and 150 days) with the bad_debt value of
        /// the BadDebt row whose days matches. The filter compares days as a number, without
        /// quotes. A bucket with no row shows "0". A FindRec failure shows its message and returns
        /// at once, so later buckets keep their previous text. There is no local try, so exceptions
        /// here go to the catch in LoadRec.
        /// </summary>
        private void LoadBadDebt()
        {
            DataRow dr = null;

            if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["BadDebt"], "days = 30"))
            {
                StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                return;
            }
            if (dr != null)
                txt30Days.Text = dr["bad_debt"].ToString();
            else
                txt30Days.Text = "0";

            // The row is reset before each lookup so that the previous bucket's row cannot carry
            // over into this bucket's null check and show the wrong percentage.
            dr = null;
            if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["BadDebt"], "days = 60"))
            {
                StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                return;
            }
            if (dr != null)
                txt60Days.Text = dr["bad_debt"].ToString();
            else
                txt60Days.Text = "0";

            dr = null;
            if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["BadDebt"], "days = 90"))
            {
                StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                return;
            }
            if (dr != null)
                txt90Days.Text = dr["bad_debt"].ToString();
            else
                txt90Days.Text = "0";

            dr = null;
            if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["BadDebt"], "days = 120"))
            {
                StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                return;
            }
            if (dr != null)
                txt120Days.Text = dr["bad_debt"].ToString();
            else
                txt120Days.Text = "0";

            dr = null;
            if (!DataUtil.FindRec(ref dr, MasterAdapter.ds.Tables["BadDebt"], "days = 150"))
            {
                StdMsgBox.GeneralInformation(DataUtil.errMsg, "FindRec");
                return;
            }
            if (dr != null)
                txt150Days.Text = dr["bad_debt"].ToString();
            else
                txt150Days.Text = "0";
        }
        /// <summary>
        /// Loads only the AM journal source code. Like every other string setting, it ends up blank
        /// when no row exists.
        /// </summary>
        private void LoadAM()
        {
            txtAMSc.Text = GetStrValue(MasterTbDefValueTb.AMJrnSource);
        }
    }
}
