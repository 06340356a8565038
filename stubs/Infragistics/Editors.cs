// Stands in for Infragistics.Win.UltraWinEditors.UltraNumericEditor: a small working replacement
// written from how src/ calls it (a TextBox holding a number), not the vendor's code.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
    public enum NumericType { Integer, Double, Decimal }

    public class UltraNumericEditor : TextBox, ISupportInitialize
    {
        NumericType numericType = NumericType.Integer;
        string formatString;

        public UltraNumericEditor() { TextAlign = HorizontalAlignment.Right; Value = 0; }

        public NumericType NumericType { get { return numericType; } set { numericType = value; Value = Value; } }
        public string FormatString { get { return formatString; } set { formatString = value; Value = Value; } }
        /// <summary>
        /// MinValue and MaxValue are only stored in this stub: nothing keeps Value within them,
        /// whereas the library's editor holds the value to that range.
        /// </summary>
        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        /// <summary>The number shown (int, double or decimal after NumericType); set from any number or numeric string.</summary>
        public object Value
        {
            get
            {
                decimal d;
                string s = Text.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, "").Trim();
                if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) d = 0;
                switch (numericType)
                {
                    case NumericType.Double: return (double)d;
                    case NumericType.Decimal: return d;
                    default: return (int)Math.Round(d);
                }
            }
            set
            {
                decimal d = 0;
                if (value != null && value != DBNull.Value)
                {
                    if (value is string) decimal.TryParse(((string)value).Replace(CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator, ""), NumberStyles.Any, CultureInfo.CurrentCulture, out d);
                    else try { d = Convert.ToDecimal(value, CultureInfo.CurrentCulture); } catch (Exception) { d = 0; }
                }
                if (numericType == NumericType.Integer) d = Math.Round(d);
                Text = string.IsNullOrEmpty(formatString) ? d.ToString(numericType == NumericType.Integer ? "0" : "0.##", CultureInfo.CurrentCulture)
                                                         : d.ToString(formatString, CultureInfo.CurrentCulture);
            }
        }

        protected override void OnLeave(EventArgs e) { Value = Value; base.OnLeave(e); }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
