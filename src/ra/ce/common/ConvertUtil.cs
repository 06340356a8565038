/*
 * Turns database or text values into bool, DateTime, double and int. Null, DBNull and blank or
 * whitespace-only text become false, DateTime.MinValue or 0 before any conversion is tried, and
 * any other input goes to System.Convert, so unparsable text still throws.
 */
using System;

namespace ra.ce.common
{
	/// <summary>
	/// Conversions that take null, DBNull and blank text as the type's empty value.
	/// </summary>
	public class ConvertUtil
	{
		private static bool IsEmpty(object value)
		{
			return value == null || value == DBNull.Value || value.ToString().Trim() == "";
		}

		public static bool ConvertObjToBool(object value)
		{
			if (IsEmpty(value)) return false;
			if (value is bool) return (bool)value;
			string s = value.ToString().Trim();
			// Only "1", "TRUE" or "Y", in any case and with surrounding spaces, give true, so
			// "yes" or "0" give false.
			return s == "1" || s.ToUpper() == "TRUE" || s.ToUpper() == "Y";
		}

		public static DateTime ConvertObjToDateTime(object value)
		{
			return IsEmpty(value) ? DateTime.MinValue : Convert.ToDateTime(value);
		}

		public static double ConvertObjToDouble(object value)
		{
			return IsEmpty(value) ? 0 : Convert.ToDouble(value);
		}

		public static int ConvertObjToInt(object value)
		{
			return IsEmpty(value) ? 0 : Convert.ToInt32(value);
		}

		public static DateTime ConvertStrToDateTime(string s)
		{
			return ConvertObjToDateTime(s);
		}

		public static double ConvertStrToDouble(string s)
		{
			return ConvertObjToDouble(s);
		}

		public static int ConvertStrToInt(string s)
		{
			return ConvertObjToInt(s);
		}
	}
}
