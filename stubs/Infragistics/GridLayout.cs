// Stands in for the Infragistics.Win.UltraWinGrid layout objects (UltraGridLayout, bands, columns,
// headers, Override, event args, enums): a small working replacement written from how src/ calls
// them, not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, ActivateOnly, NoEdit, Disabled }
    public enum CellClickAction { Default, Edit, EditAndSelectText, RowSelect, CellSelect }
    public enum HeaderClickAction { Default, Select, SortSingle, SortMulti, ExternalSortSingle, ExternalSortMulti }
    public enum ShowExpansionIndicator { Default, Always, Never, CheckOnExpand, CheckOnDisplay }
    public enum ChildRow { First, Last }
    public enum SiblingRow { First, Last, Next, Previous }
    public enum UltraGridAction { EnterEditMode, ExitEditMode, CommitRow, UndoCell, UndoRow, NextRow, PrevRow, FirstRowInBand, LastRowInBand, NextCell, PrevCell, DeleteRows }

    public class InitializeLayoutEventArgs : EventArgs
    {
        public InitializeLayoutEventArgs(UltraGridLayout layout) { Layout = layout; }
        public UltraGridLayout Layout { get; private set; }
    }
    public delegate void InitializeLayoutEventHandler(object sender, InitializeLayoutEventArgs e);

    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(UltraGridCell cell) { Cell = cell; }
        public UltraGridCell Cell { get; private set; }
    }
    public delegate void CellEventHandler(object sender, CellEventArgs e);

    public class RowSelectedEventArgs : EventArgs
    {
        public RowSelectedEventArgs(UltraGridRow row) { Row = row; }
        public UltraGridRow Row { get; private set; }
    }
    public delegate void RowSelectedEventHandler(object sender, RowSelectedEventArgs e);

    public class BeforeRowsDeletedEventArgs : CancelEventArgs
    {
        public BeforeRowsDeletedEventArgs(UltraGridRow[] rows, bool displayPromptMsg) { Rows = rows; DisplayPromptMsg = displayPromptMsg; }
        public UltraGridRow[] Rows { get; private set; }
        public bool DisplayPromptMsg { get; set; }
    }
    public delegate void BeforeRowsDeletedEventHandler(object sender, BeforeRowsDeletedEventArgs e);

    public class UltraGridOverride
    {
        readonly UltraGridLayout layout;
        DefaultableBoolean allowDelete, allowUpdate;
        CellClickAction cellClickAction;
        HeaderClickAction headerClickAction;
        internal UltraGridOverride(UltraGridLayout layout) { this.layout = layout; }
        void Changed() { if (layout.Grid != null) layout.Grid.ApplyOverride(); }

        public DefaultableBoolean AllowDelete { get { return allowDelete; } set { allowDelete = value; Changed(); } }
        public DefaultableBoolean AllowUpdate { get { return allowUpdate; } set { allowUpdate = value; Changed(); } }
        public CellClickAction CellClickAction { get { return cellClickAction; } set { cellClickAction = value; Changed(); } }
        public HeaderClickAction HeaderClickAction { get { return headerClickAction; } set { headerClickAction = value; Changed(); } }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
    }

    /// <summary>The grid's layout: bands and columns built from the data source when it is set.</summary>
    public class UltraGridLayout
    {
        readonly UltraGridBase grid;
        readonly BandsCollection bands = new BandsCollection();
        readonly UltraGridOverride over;
        internal UltraGridLayout(UltraGridBase grid) { this.grid = grid; over = new UltraGridOverride(this); }

        public BandsCollection Bands { get { return bands; } }
        public UltraGridOverride Override { get { return over; } }
        public UltraGridBase Grid { get { return grid; } }
        public UltraGridRow ActiveRow { get { return grid.ActiveRow; } }
        public UltraGridUIElement UIElement { get { return new UltraGridUIElement(grid); } }
    }

    /// <summary>Hit testing in grid client coordinates.</summary>
    public class UltraGridUIElement : UIElement
    {
        readonly UltraGridBase grid;
        internal UltraGridUIElement(UltraGridBase grid) : base(null) { this.grid = grid; }
        /// <summary>
        /// In this stub, ElementFromPoint only wraps the row that RowFromPoint finds under the
        /// point. The vendor's grid instead returns the innermost element at that point, such as a
        /// cell's or a header's.
        /// </summary>
        public UIElement ElementFromPoint(Point point) { return new UIElement(grid.RowFromPoint(point)); }
    }

    public class BandsCollection : IEnumerable
    {
        readonly List<UltraGridBand> list = new List<UltraGridBand>();
        internal void Add(UltraGridBand b) { list.Add(b); }
        internal void Clear() { list.Clear(); }
        public int Count { get { return list.Count; } }
        public UltraGridBand this[int index]
        {
            get
            {
                if (index < 0 || index >= list.Count) throw new ArgumentOutOfRangeException("index", "Band " + index + " does not exist.");
                return list[index];
            }
        }
        public UltraGridBand this[string key]
        {
            get
            {
                foreach (var b in list) if (string.Equals(b.Key, key, StringComparison.OrdinalIgnoreCase)) return b;
                throw new ArgumentException("Band '" + key + "' does not exist.", "key");
            }
        }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class UltraGridBand
    {
        internal readonly UltraGridLayout Layout;
        internal readonly DataTable Table;
        internal readonly DataRelation Relation;
        internal readonly Dictionary<DataRow, UltraGridRow> RowCache = new Dictionary<DataRow, UltraGridRow>();
        readonly ColumnsCollection columns;

        internal UltraGridBand(UltraGridLayout layout, int index, DataTable table, DataRelation relation, UltraGridBand parent)
        {
            Layout = layout; Index = index; Table = table; Relation = relation; ParentBand = parent;
            Key = relation != null ? relation.RelationName : table.TableName;
            columns = new ColumnsCollection(this);
            foreach (DataColumn dc in table.Columns) columns.AddColumn(new UltraGridColumn(this, dc.ColumnName, dc));
        }

        public int Index { get; private set; }
        public string Key { get; private set; }
        public UltraGridBand ParentBand { get; private set; }
        public ColumnsCollection Columns { get { return columns; } }
        public bool Hidden { get; set; }

        /// <summary>Adds a row to this band (a child band: under the active row's matching parent) and makes it active.</summary>
        public UltraGridRow AddNew() { return Layout.Grid.AddNewRow(this); }
    }

    public class ColumnsCollection : IEnumerable
    {
        readonly UltraGridBand band;
        readonly List<UltraGridColumn> list = new List<UltraGridColumn>();
        internal ColumnsCollection(UltraGridBand band) { this.band = band; }
        internal void AddColumn(UltraGridColumn c) { list.Add(c); }

        public int Count { get { return list.Count; } }
        public UltraGridColumn this[int index] { get { return list[index]; } }
        public UltraGridColumn this[string key]
        {
            get
            {
                var c = Find(key);
                if (c == null) throw new ArgumentException("Column '" + key + "' does not exist in band " + band.Index + ".", "key");
                return c;
            }
        }
        public bool Exists(string key) { return Find(key) != null; }
        internal UltraGridColumn Find(string key)
        {
            foreach (var c in list) if (string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)) return c;
            return null;
        }
        public int IndexOf(UltraGridColumn c) { return list.IndexOf(c); }

        /// <summary>Inserts an unbound column. Keys are unique: a key that already exists throws.</summary>
        public UltraGridColumn Insert(int index, string key)
        {
            var c = Find(key);
            if (c != null) throw new ArgumentException("Key already exists in the collection: " + key, "key");
            c = new UltraGridColumn(band, key, null);
            list.Insert(Math.Max(0, Math.Min(index, list.Count)), c);
            band.Layout.Grid.OnColumnsChanged(band);
            return c;
        }
        public UltraGridColumn Add(string key) { return Insert(list.Count, key); }
        public UltraGridColumn Add(string key, string caption) { var c = Add(key); c.Header.Caption = caption; return c; }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class ColumnHeader
    {
        readonly UltraGridColumn column;
        string caption;
        int visiblePosition = -1;
        internal ColumnHeader(UltraGridColumn column, string caption) { this.column = column; this.caption = caption; }
        public string Caption { get { return caption; } set { caption = value; column.Changed(); } }
        public int VisiblePosition { get { return visiblePosition; } set { visiblePosition = value; column.Band.Layout.Grid.OnColumnsChanged(column.Band); } }
        public UltraGridColumn Column { get { return column; } }
    }

    /// <summary>One column of a band: bound to a DataColumn, or unbound (values kept per row).</summary>
    public class UltraGridColumn
    {
        internal readonly DataColumn DataColumn;
        readonly ColumnHeader header;
        readonly Appearance cellAppearance = new Appearance();
        bool hidden; int width = -1; Activation activation; string format, maskInput; IValueList valueList; int fieldLen;
        MaskInfo maskInfo;

        internal UltraGridColumn(UltraGridBand band, string key, DataColumn dc)
        {
            Band = band; Key = key; DataColumn = dc;
            header = new ColumnHeader(this, dc != null && !string.IsNullOrEmpty(dc.Caption) ? dc.Caption : key);
            cellAppearance.Changed += delegate { Changed(); };
            MaskDataMode = MaskMode.Raw; MaskDisplayMode = MaskMode.IncludeLiterals; MaskClipMode = MaskMode.Raw;
        }

        internal void Changed() { if (Band.Layout.Grid != null) Band.Layout.Grid.OnColumnChanged(this); }
        internal void CopySettingsFrom(UltraGridColumn o)
        {
            hidden = o.hidden; width = o.width; activation = o.activation; format = o.format; valueList = o.valueList; fieldLen = o.fieldLen;
            MaskInput = o.maskInput; MaskDataMode = o.MaskDataMode; MaskDisplayMode = o.MaskDisplayMode; MaskClipMode = o.MaskClipMode;
            DefaultCellValue = o.DefaultCellValue; AutoEdit = o.AutoEdit; header.Caption = o.header.Caption;
            cellAppearance.TextHAlign = o.cellAppearance.TextHAlign; cellAppearance.BackColor = o.cellAppearance.BackColor; cellAppearance.ForeColor = o.cellAppearance.ForeColor;
        }

        public string Key { get; private set; }
        public UltraGridBand Band { get; private set; }
        public int Index { get { return Band.Columns.IndexOf(this); } }
        public bool IsBound { get { return DataColumn != null; } }
        public Type DataType { get { return DataColumn != null ? DataColumn.DataType : typeof(string); } }
        public ColumnHeader Header { get { return header; } }
        public Appearance CellAppearance { get { return cellAppearance; } }

        public bool Hidden { get { return hidden; } set { hidden = value; Changed(); } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public Activation CellActivation { get { return activation; } set { activation = value; Changed(); } }
        public string Format { get { return format; } set { format = value; Changed(); } }
        public int FieldLen { get { return fieldLen; } set { fieldLen = value; Changed(); } }
        public IValueList ValueList { get { return valueList; } set { valueList = value; Changed(); } }
        public object DefaultCellValue { get; set; }
        public bool AutoEdit { get; set; }
        public string MaskInput
        {
            get { return maskInput; }
            set { maskInput = value; maskInfo = string.IsNullOrEmpty(value) ? null : new MaskInfo(value); Changed(); }
        }
        public MaskMode MaskDataMode { get; set; }
        public MaskMode MaskDisplayMode { get; set; }
        public MaskMode MaskClipMode { get; set; }

        internal IValueListSource ListSource { get { return valueList as IValueListSource; } }

        /// <summary>Display text of a value: value-list text, mask with literals, or Format.</summary>
        internal string FormatValue(object v)
        {
            if (v == null || v == DBNull.Value) return "";
            var src = ListSource;
            if (src != null) return src.GetText(v);
            if (maskInfo != null && v is string)
            {
                string s = ((string)v);
                if (s.Trim().Length == 0) return "";
                var mode = MaskDisplayMode == MaskMode.Raw || MaskDisplayMode == MaskMode.RawText ? MaskMode.Raw : MaskMode.IncludeLiterals;
                return maskInfo.Apply(s, mode, '_');
            }
            if (!string.IsNullOrEmpty(format) && v is IFormattable) return ((IFormattable)v).ToString(format, null);
            return Convert.ToString(v);
        }

        /// <summary>Value to store for a typed text: value-list lookup, mask literals removed, blanks as DBNull.</summary>
        internal object ParseText(string text)
        {
            text = text ?? "";
            object v;
            var src = ListSource;
            if (src != null && src.TryGetValue(text, out v)) return v;
            if (maskInfo != null) text = maskInfo.Apply(text, MaskDataMode == MaskMode.IncludeBoth || MaskDataMode == MaskMode.IncludeLiterals ? MaskMode.IncludeLiterals : MaskMode.Raw, '_');
            if (text.Length == 0 && DataType != typeof(string)) return DBNull.Value;
            return text;
        }

        internal bool Editable
        {
            get
            {
                return activation == Activation.AllowEdit && Band.Layout.Override.AllowUpdate != DefaultableBoolean.False
                    && !(DataColumn != null && (DataColumn.ReadOnly || DataColumn.Expression.Length > 0));
            }
        }
    }
}
