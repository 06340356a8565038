/*
 * Holds the setting keys as string constants whose values spell out their own names, so each value
 * is the exact text matched against DefValueSetting.type, and changing a value makes it name a
 * different key. The keys are grouped by prefix (AM, AP, AR, BL, CB, DraftBill, GL, System) and
 * listed in ordinal, case-sensitive order, which puts upper-case letters before lower-case ones,
 * as in GLPOSTMTD, GLPRINTALL, GLPostSummary.
 */
namespace ra.ce.fin.finMasterLib
{
	/// <summary>
	/// Keys of the settings: the DefValueSetting.type of each row (one row per branch and key,
	/// its value in def_value).
	/// </summary>
	public class MasterTbDefValueTb
	{
		/// <summary>
		/// AMJrnSource is the only key with the AM prefix.
		/// </summary>
		public const string AMJrnSource = "AMJrnSource";
		/// <summary>
		/// Each of the AP, AR, BL, CB and GL groups has its own AutoGL and POSTMTD key, so a
		/// setting of either kind is kept once per group rather than once for all.
		/// </summary>
		public const string APAdjCode = "APAdjCode";
		public const string APAdjSource = "APAdjSource";
		public const string APAutoGL = "APAutoGL";
		public const string APIrnAuto = "APIrnAuto";
		public const string APIrnPrefix = "APIrnPrefix";
		public const string APOpenBal = "APOpenBal";
		public const string APPOSTMTD = "APPOSTMTD";
		public const string APPOSource = "APPOSource";
		public const string APPRSource = "APPRSource";
		public const string APSource = "APSource";
		public const string APUseIRN = "APUseIRN";
		/// <summary>
		/// The AR keys repeat the AP set's AdjCode, AdjSource, AutoGL, OpenBal, POSTMTD and Source,
		/// and add ARAllowTight and ARPrintDoc; AR has no Irn, PO, PR or UseIRN key.
		/// </summary>
		public const string ARAdjCode = "ARAdjCode";
		public const string ARAdjSource = "ARAdjSource";
		public const string ARAllowTight = "ARAllowTight";
		public const string ARAutoGL = "ARAutoGL";
		public const string AROpenBal = "AROpenBal";
		public const string ARPOSTMTD = "ARPOSTMTD";
		public const string ARPrintDoc = "ARPrintDoc";
		public const string ARSource = "ARSource";
		/// <summary>
		/// Besides BLSource, six more BL keys end in Source (EXP, IMP, INW, MMR, MS, OTW), each a
		/// separate row from BLSource.
		/// </summary>
		public const string BLAutoGL = "BLAutoGL";
		public const string BLEXPSource = "BLEXPSource";
		public const string BLIMPSource = "BLIMPSource";
		public const string BLINWSource = "BLINWSource";
		public const string BLLOLO = "BLLOLO";
		public const string BLMMRSource = "BLMMRSource";
		public const string BLMSSource = "BLMSSource";
		public const string BLMT = "BLMT";
		public const string BLOTWSource = "BLOTWSource";
		public const string BLPOSTMTD = "BLPOSTMTD";
		public const string BLPrintDoc = "BLPrintDoc";
		public const string BLRefNo = "BLRefNo";
		public const string BLShowQty = "BLShowQty";
		public const string BLShowTax = "BLShowTax";
		public const string BLSource = "BLSource";
		public const string BLSvrTax = "BLSvrTax";
		public const string CBAutoGL = "CBAutoGL";
		public const string CBCntsc = "CBCntsc";
		public const string CBContra = "CBContra";
		public const string CBMatchDoc = "CBMatchDoc";
		/// <summary>
		/// CBOCashBank and CBOCashBankAcct form the same Bank/BankAcct pair as
		/// CBPVBank/CBPVBankAcct and CBRCBank/CBRCBankAcct.
		/// </summary>
		public const string CBOBankFDInterest = "CBOBankFDInterest";
		public const string CBOCashBank = "CBOCashBank";
		public const string CBOCashBankAcct = "CBOCashBankAcct";
		public const string CBOGain = "CBOGain";
		public const string CBOPetty = "CBOPetty";
		public const string CBOTrfAcc = "CBOTrfAcc";
		public const string CBOTrfSource = "CBOTrfSource";
		public const string CBOverpaid = "CBOverpaid";
		public const string CBPOSTMTD = "CBPOSTMTD";
		/// <summary>
		/// The CBPV and CBRC sets match key for key (Bank, BankAcct, InvSource, MiscSource,
		/// OpenSource, PRSource); only CBRC adds BankChgr and Par.
		/// </summary>
		public const string CBPVBank = "CBPVBank";
		public const string CBPVBankAcct = "CBPVBankAcct";
		public const string CBPVInvSource = "CBPVInvSource";
		public const string CBPVMiscSource = "CBPVMiscSource";
		public const string CBPVOpenSource = "CBPVOpenSource";
		public const string CBPVPRSource = "CBPVPRSource";
		public const string CBRCBank = "CBRCBank";
		public const string CBRCBankAcct = "CBRCBankAcct";
		public const string CBRCBankChgr = "CBRCBankChgr";
		public const string CBRCInvSource = "CBRCInvSource";
		public const string CBRCMiscSource = "CBRCMiscSource";
		public const string CBRCOpenSource = "CBRCOpenSource";
		public const string CBRCPRSource = "CBRCPRSource";
		public const string CBRCPar = "CBRCPar";
		/// <summary>
		/// DraftBillSource belongs to none of the two-letter groups and sits here only by its sort
		/// order.
		/// </summary>
		public const string DraftBillSource = "DraftBillSource";
		/// <summary>
		/// Six GL keys end in Acct (BankCharges, Depreciation, Dividend, IncSum, Interests,
		/// Retained), apart from the Source, AutoGL and POSTMTD keys the other groups share.
		/// </summary>
		public const string GLAutoGL = "GLAutoGL";
		public const string GLBankChargesAcct = "GLBankChargesAcct";
		public const string GLCodeFormat = "GLCodeFormat";
		public const string GLDepreciationAcct = "GLDepreciationAcct";
		public const string GLDividendAcct = "GLDividendAcct";
		public const string GLIncSumAcct = "GLIncSumAcct";
		public const string GLInterestsAcct = "GLInterestsAcct";
		public const string GLOpenSource = "GLOpenSource";
		public const string GLPOSTMTD = "GLPOSTMTD";
		public const string GLPRINTALL = "GLPRINTALL";
		public const string GLPostSummary = "GLPostSummary";
		public const string GLRetainedAcct = "GLRetainedAcct";
		public const string GLSource = "GLSource";
		/// <summary>
		/// The System keys have no group-specific counterpart; seven end in Format, three begin
		/// with SystemUse, and SystemDefRemark pairs with SystemDefRemarkText.
		/// </summary>
		public const string SystemAmtFormat = "SystemAmtFormat";
		public const string SystemChkPrn = "SystemChkPrn";
		public const string SystemDateFormat = "SystemDateFormat";
		public const string SystemDefRemark = "SystemDefRemark";
		public const string SystemDefRemarkText = "SystemDefRemarkText";
		public const string SystemDefaultCurr = "SystemDefaultCurr";
		public const string SystemFaxFormat = "SystemFaxFormat";
		public const string SystemJobRelated = "SystemJobRelated";
		public const string SystemOpLink = "SystemOpLink";
		public const string SystemQtyFormat = "SystemQtyFormat";
		public const string SystemRateFormat = "SystemRateFormat";
		public const string SystemSingleCurr = "SystemSingleCurr";
		public const string SystemTelFormat = "SystemTelFormat";
		public const string SystemUnitPriceFormat = "SystemUnitPriceFormat";
		public const string SystemUsePayRoll = "SystemUsePayRoll";
		public const string SystemUsePreprint = "SystemUsePreprint";
		public const string SystemUseSubJob = "SystemUseSubJob";
	}
}
