// Stands in for the Infragistics.Win.UltraWinGrid row objects (UltraGridRow, cells, row
// collections, selection): a small working replacement written from how src/ calls them, not the
// vendor's code. Rows wrap the bound DataRows; cells read and write them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace Infragistics.Win.UltraWinGrid
{
    public class UltraGridRow
    {
        internal readonly UltraGridBase Grid;
        internal readonly DataRow DataRow;
        internal DataRowView PendingView;   // row added through DataView.AddNew, not yet committed
        internal readonly Dictionary<string, object> Unbound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly CellsCollection cells;

        internal UltraGridRow(UltraGridBase grid, UltraGridBand band, DataRow row)
        {
            Grid = grid; Band = band; DataRow = row; cells = new CellsCollection(this);
        }

        public UltraGridBand Band { get; private set; }
        public CellsCollection Cells { get { return cells; } }
        public ShowExpansionIndicator ExpansionIndicator { get; set; }
        public object ListObject { get { return Grid.FindRowView(this); } }
        internal bool IsAlive { get { return PendingView != null || (DataRow.RowState != DataRowState.Deleted && DataRow.RowState != DataRowState.Detached); } }

        internal RowsCollection ParentCollection
        {
            get { var p = ParentRow; return p == null ? Grid.Rows : p.ChildRowsOf(this.Band); }
        }
        public int Index { get { return ParentCollection.IndexOf(this); } }

        public UltraGridRow ParentRow
        {
            get
            {
                if (Band.ParentBand == null) return null;
                DataRow p = DataRow.RowState == DataRowState.Deleted ? DataRow.GetParentRow(Band.Relation, DataRowVersion.Original) : DataRow.GetParentRow(Band.Relation);
                return p == null ? null : Grid.GetRow(Band.ParentBand, p);
            }
        }
        public bool HasParent() { return Band.ParentBand != null; }
        public bool HasChild()
        {
            foreach (UltraGridBand b in Grid.DisplayLayout.Bands) if (b.ParentBand == Band && ChildRowsOf(b).Count > 0) return true;
            return false;
        }
        public ChildBandsCollection ChildBands { get { return new ChildBandsCollection(this); } }

        internal RowsCollection ChildRowsOf(UltraGridBand childBand)
        {
            var rel = childBand.Relation;
            return new RowsCollection(Grid, childBand, delegate
            {
                var l = new List<DataRow>();
                if (IsAlive && DataRow.RowState != DataRowState.Detached) foreach (DataRow r in DataRow.GetChildRows(rel)) l.Add(r);
                return l;
            });
        }

        public bool Selected { get { return Grid.IsRowSelected(this); } set { Grid.SelectRow(this, value); } }
        public bool Activate() { Grid.ActiveRow = this; return Grid.ActiveRow == this; }

        public UltraGridRow GetSibling(SiblingRow which)
        {
            var rows = ParentCollection;
            int i = rows.IndexOf(this);
            switch (which)
            {
                case SiblingRow.First: return rows.Count > 0 ? rows[0] : null;
                case SiblingRow.Last: return rows.Count > 0 ? rows[rows.Count - 1] : null;
                case SiblingRow.Next: return i >= 0 && i + 1 < rows.Count ? rows[i + 1] : null;
                default: return i > 0 ? rows[i - 1] : null;
            }
        }

        /// <summary>Deletes the underlying DataRow (a pending new row is discarded).</summary>
        public bool Delete()
        {
            // Unlike Infragistics, whose parameterless Delete first shows a confirmation prompt,
            // this stub deletes at once without asking and then reports true in every case.
            if (PendingView != null) { PendingView.CancelEdit(); PendingView = null; }
            else if (IsAlive) DataRow.Delete();
            Grid.OnRowDeleted(this);
            return true;
        }

        internal void CommitPending()
        {
            if (PendingView == null) return;
            try { PendingView.EndEdit(); PendingView = null; Grid.ResetPanes(); } catch (Exception) { }
        }
    }

    public class CellsCollection : IEnumerable
    {
        readonly UltraGridRow row;
        readonly Dictionary<UltraGridColumn, UltraGridCell> cache = new Dictionary<UltraGridColumn, UltraGridCell>();
        internal CellsCollection(UltraGridRow row) { this.row = row; }
        public UltraGridCell this[string key] { get { return this[row.Band.Columns[key]]; } }
        public UltraGridCell this[int index] { get { return this[row.Band.Columns[index]]; } }
        public UltraGridCell this[UltraGridColumn column]
        {
            get
            {
                UltraGridCell c;
                if (!cache.TryGetValue(column, out c)) cache[column] = c = new UltraGridCell(row, column);
                return c;
            }
        }
        public int Count { get { return row.Band.Columns.Count; } }
        public IEnumerator GetEnumerator() { foreach (UltraGridColumn c in row.Band.Columns) yield return this[c]; }
    }

    public class UltraGridCell
    {
        internal UltraGridCell(UltraGridRow row, UltraGridColumn column) { Row = row; Column = column; }
        public UltraGridRow Row { get; private set; }
        public UltraGridColumn Column { get; private set; }
        public UltraGridBand Band { get { return Row.Band; } }

        /// <summary>The stored value (DBNull when empty). Setting it writes the DataRow and raises AfterCellUpdate.</summary>
        public object Value
        {
            get
            {
                if (!Column.IsBound) { object v; return Row.Unbound.TryGetValue(Column.Key, out v) && v != null ? v : DBNull.Value; }
                var r = Row.DataRow;
                if (r.RowState == DataRowState.Deleted) return r[Column.DataColumn, DataRowVersion.Original];
                return r[Column.DataColumn];
            }
            set
            {
                object v = value ?? DBNull.Value;
                if (Column.IsBound)
                {
                    if (v is string && ((string)v).Length == 0 && Column.DataType != typeof(string)) v = DBNull.Value;
                    Row.DataRow[Column.DataColumn] = v;
                }
                else Row.Unbound[Column.Key] = v;
                Row.Grid.OnCellValueSetByCode(this);
            }
        }

        /// <summary>The display text (value-list text, masked or formatted); while the cell is being edited, the editor's text.</summary>
        public string Text
        {
            get
            {
                string editing;
                if (Row.Grid.TryGetEditText(this, out editing)) return editing;
                return Column.FormatValue(Value);
            }
        }

        public bool Activate() { Row.Grid.SetActiveCell(this); return true; }
        public override string ToString() { return Text; }
    }

    /// <summary>Rows of one band under one parent (band 0: the rows of the bound view, in view order).</summary>
    public class RowsCollection : IEnumerable
    {
        readonly UltraGridBase grid;
        readonly UltraGridBand band;
        readonly Func<IList<DataRow>> source;
        internal RowsCollection(UltraGridBase grid, UltraGridBand band, Func<IList<DataRow>> source) { this.grid = grid; this.band = band; this.source = source; }

        IList<DataRow> Data { get { return band == null ? (IList<DataRow>)new DataRow[0] : source(); } }
        public int Count { get { return Data.Count; } }
        public UltraGridRow this[int index] { get { return grid.GetRow(band, Data[index]); } }
        public int IndexOf(UltraGridRow row) { return row == null ? -1 : Data.IndexOf(row.DataRow); }
        public UltraGridBand Band { get { return band; } }
        public IEnumerator GetEnumerator()
        {
            var l = new List<UltraGridRow>();
            foreach (var r in Data) l.Add(grid.GetRow(band, r));
            return l.GetEnumerator();
        }
    }

    public class ChildBand
    {
        internal ChildBand(UltraGridRow parent, UltraGridBand band) { Band = band; Rows = parent.ChildRowsOf(band); }
        public UltraGridBand Band { get; private set; }
        public RowsCollection Rows { get; private set; }
    }

    public class ChildBandsCollection : IEnumerable
    {
        readonly List<ChildBand> list = new List<ChildBand>();
        internal ChildBandsCollection(UltraGridRow row)
        {
            foreach (UltraGridBand b in row.Grid.DisplayLayout.Bands) if (b.ParentBand == row.Band) list.Add(new ChildBand(row, b));
        }
        public int Count { get { return list.Count; } }
        public ChildBand this[int index] { get { return list[index]; } }
        public bool HasChildRows { get { foreach (var c in list) if (c.Rows.Count > 0) return true; return false; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class Selected
    {
        readonly UltraGridBase grid;
        internal Selected(UltraGridBase grid) { this.grid = grid; }
        public SelectedRowsCollection Rows { get { return new SelectedRowsCollection(grid.SelectedRowList()); } }
    }

    public class SelectedRowsCollection : IEnumerable
    {
        readonly List<UltraGridRow> list;
        internal SelectedRowsCollection(List<UltraGridRow> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public UltraGridRow this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
