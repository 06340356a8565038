// Stand-in for DevExpress.Utils (and the DevExpress.Data namespace finMaster imports).
// A small working replacement written from how finMaster calls it, not from the vendor's code.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Colours of an editor; a change is pushed to the editor that owns it.</summary>
    public class AppearanceObject
    {
        private Color foreColor = Color.Empty;
        internal event EventHandler Changed;

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    /// <summary>Display format of a grid column: FormatString is a .NET format string.</summary>
    public class FormatInfo
    {
        internal event EventHandler Changed;
        private string formatString = "";
        private FormatType formatType = FormatType.None;

        public string FormatString
        {
            get { return formatString; }
            set { formatString = value ?? ""; OnChanged(); }
        }

        public FormatType FormatType
        {
            get { return formatType; }
            set { formatType = value; OnChanged(); }
        }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class KeyShortcut
    {
        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; private set; }
    }
}
