namespace ra.ce.fin.finLib
{
	/// <summary>
	/// The payables defaults, kept in memory (SetSystemValue.Start loads them).
	/// </summary>
	public class DefaultAP
	{
		/// <summary>The source of payables adjustments.</summary>
		public static string AdjSource = "";

		/// <summary>The GL account debited by a payables adjustment.</summary>
		public static string APAdjDebitCode = "";
	}
}
