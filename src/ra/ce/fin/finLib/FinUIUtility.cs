using Infragistics.Win.UltraWinMaskedEdit;

namespace ra.ce.fin.finLib
{
	/// <summary>
	/// Finance setups of editors.
	/// </summary>
	public class FinUIUtility
	{
		public static void SetUMaskEditGLFormat(ref UltraMaskedEdit editor)
		{
			editor.InputMask = FinancialSetting.GLCodeFormat;
		}
	}
}
