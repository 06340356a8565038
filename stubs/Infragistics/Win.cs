// Stands in for Infragistics.Win (Appearance, ValueList, UIElement, shared enums): a small working
// replacement written from how src/ calls these types, not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>
    /// Appearance is a property bag that raises its internal Changed event on every set, so owning
    /// controls can reapply it; CellAlignment maps TextHAlign to a grid cell alignment, null for
    /// Default. ValueList looks up display text by data value (by equality or matching string form,
    /// falling back to the value's string) and data value by display text ignoring case. UIElement
    /// wraps one hit-test context and returns it only for a type it is an instance of.
    /// UltraControlBase's BeginInit and EndInit do nothing.
    /// </summary>
    public enum DefaultableBoolean { Default, True, False }
    public enum HAlign { Default, Left, Center, Right }
    public enum Alpha { Default, Opaque, Transparent, UseAlphaLevel }
    public enum UIElementButtonStyle { Default, Button, Button3D, Flat, FlatBorderless, WindowsVistaButton }

    /// <summary>Property bag for colours, alignment and image; owners listen to Changed and apply what they can.</summary>
    public class Appearance
    {
        Color backColor = Color.Empty, foreColor = Color.Empty, borderColor = Color.Empty, border3D = Color.Empty;
        Alpha backColorAlpha; object image; HAlign textHAlign;
        internal event EventHandler Changed;
        void Set() { if (Changed != null) Changed(this, EventArgs.Empty); }
        public Color BackColor { get { return backColor; } set { backColor = value; Set(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Set(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Set(); } }
        public Color BorderColor3DBase { get { return border3D; } set { border3D = value; Set(); } }
        public Alpha BackColorAlpha { get { return backColorAlpha; } set { backColorAlpha = value; Set(); } }
        public object Image { get { return image; } set { image = value; Set(); } }
        public HAlign TextHAlign { get { return textHAlign; } set { textHAlign = value; Set(); } }

        internal DataGridViewContentAlignment? CellAlignment
        {
            get
            {
                switch (textHAlign)
                {
                    case HAlign.Left: return DataGridViewContentAlignment.MiddleLeft;
                    case HAlign.Center: return DataGridViewContentAlignment.MiddleCenter;
                    case HAlign.Right: return DataGridViewContentAlignment.MiddleRight;
                    default: return null;
                }
            }
        }
    }

    /// <summary>Base of the replacement controls: a Control that designer code can cast to ISupportInitialize.</summary>
    public class UltraControlBase : Control, ISupportInitialize
    {
        public virtual void BeginInit() { }
        public virtual void EndInit() { }
    }

    /// <summary>Something a grid column can use as its drop-down list (ValueList or UltraDropDown).</summary>
    public interface IValueList { }

    /// <summary>Internal lookup contract shared by ValueList and UltraDropDown.</summary>
    internal interface IValueListSource
    {
        string GetText(object dataValue);
        bool TryGetValue(string text, out object dataValue);
    }

    public class ValueListItem
    {
        public ValueListItem(object dataValue, string displayText) { DataValue = dataValue; DisplayText = displayText; }
        public object DataValue { get; set; }
        public string DisplayText { get; set; }
        public override string ToString() { return DisplayText ?? Convert.ToString(DataValue); }
    }

    public class ValueListItemsCollection : IEnumerable
    {
        readonly List<ValueListItem> items = new List<ValueListItem>();
        public ValueListItem Add(object dataValue, string displayText)
        {
            var it = new ValueListItem(dataValue, displayText); items.Add(it); return it;
        }
        public ValueListItem Add(object dataValue) { return Add(dataValue, Convert.ToString(dataValue)); }
        public void Clear() { items.Clear(); }
        public int Count { get { return items.Count; } }
        public ValueListItem this[int index] { get { return items[index]; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Plain list of (data value, display text) pairs used as a cell drop-down.</summary>
    public class ValueList : IValueList, IValueListSource
    {
        readonly ValueListItemsCollection items = new ValueListItemsCollection();
        public ValueList() { }
        public ValueListItemsCollection ValueListItems { get { return items; } }
        public string Key { get; set; }

        string IValueListSource.GetText(object v)
        {
            string s = Convert.ToString(v);
            foreach (ValueListItem it in items)
                if (object.Equals(it.DataValue, v) || Convert.ToString(it.DataValue) == s) return it.DisplayText;
            return s;
        }
        bool IValueListSource.TryGetValue(string text, out object v)
        {
            foreach (ValueListItem it in items)
                if (string.Equals(it.DisplayText, text, StringComparison.OrdinalIgnoreCase)) { v = it.DataValue; return true; }
            v = null; return false;
        }
    }

    /// <summary>Result of a hit test: GetContext(typeof(UltraGridRow)) gives the row under the point, or null.</summary>
    public class UIElement
    {
        readonly object context;
        internal UIElement(object context) { this.context = context; }
        public virtual object GetContext(Type type)
        {
            return context != null && type != null && type.IsInstanceOfType(context) ? context : null;
        }
        public object GetContext() { return context; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabOrientation { Default, TopLeft, TopRight, BottomLeft, BottomRight, LeftTop, LeftBottom, RightTop, RightBottom }
    public enum TextOrientation { Default, Horizontal, Vertical, Horizontal180, Vertical180, LeftTop }
}
