// Stands in for Infragistics.Win.UltraWinGrid.UltraGridBase / UltraGrid / UltraDropDown: a small
// working replacement written from how src/ calls them, not the vendor's code. The grid shows one
// DataGridView pane per band, stacked: band 0 on top, each child band below it showing the children
// of the current row of its parent pane (master-detail).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>One DataGridView showing the rows of one band.</summary>
    internal sealed class GridPane : DataGridView
    {
        internal readonly UltraGridBase Owner;
        internal readonly UltraGridBand Band;
        internal readonly Label Caption;
        internal DataRow ShownParent;
        internal DataRowView LastCurrent;
        internal object EditOld;
        internal Control EditControl;
        internal string EditText;
        internal bool EditByCode;   // an edit the grid's code asks for (PerformAction), not a click
        static readonly FieldInfo FirstColumn = typeof(DataGridView).GetField("first_col_index", BindingFlags.NonPublic | BindingFlags.Instance);

        internal GridPane(UltraGridBase owner, UltraGridBand band)
        {
            Owner = owner; Band = band;
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            MultiSelect = true;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.FixedSingle;
            if (band.Index > 0) Caption = new Label { Text = band.Key, Height = 18, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, TextAlign = ContentAlignment.MiddleLeft };
            HorizontalScrollBar.Scroll += (s, e) => ScrollColumns(e.NewValue);
        }

        /// <summary>
        /// Mono's grid scrolls by whole columns, counts hidden ones and can't reach the last ones: the first
        /// shown column is the first visible one that starts at or past the scroll bar's place.
        /// </summary>
        void ScrollColumns(int offset)
        {
            DataGridViewColumn first = null;
            int x = 0;
            foreach (DataGridViewColumn c in Columns)
            {
                if (!c.Visible) continue;
                first = c;
                if (x >= offset) break;
                x += c.Width;
            }
            if (first != null && FirstColumn != null) { FirstColumn.SetValue(this, first.Index); Invalidate(); }
        }

        internal DataRowView RowViewAt(int i) { return i >= 0 && i < Rows.Count ? Rows[i].DataBoundItem as DataRowView : null; }
        internal int IndexOf(DataRow r)
        {
            for (int i = 0; i < Rows.Count; i++) { var v = RowViewAt(i); if (v != null && v.Row == r) return i; }
            return -1;
        }
        internal int FirstVisibleColumn()
        {
            foreach (DataGridViewColumn c in Columns) if (c.Visible) return c.Index;
            return -1;
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (Owner.HandlePaneKey(this, keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            if (Owner.HandlePaneKey(this, e.KeyData)) return true;
            bool done = base.ProcessDataGridViewKey(e);
            // Mono's Escape takes the focus away with the editor it removes: the pane keeps it.
            if (e.KeyData == Keys.Escape && !ContainsFocus) Focus();
            return done;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Mono gives no focus to a clicked pane once a message box had it: keys would go nowhere.
            if (!ContainsFocus) Focus();
            base.OnMouseDown(e);
        }
    }

    public class UltraGridBase : UltraControlBase
    {
        readonly UltraGridLayout layout;
        object dataSource;
        string dataMember = "";
        internal DataView RootView;
        internal readonly List<GridPane> Panes = new List<GridPane>();
        UltraGridRow activeRow;
        UltraGridCell pickCell;     // a drop-down pick shown in its cell, not yet in the row
        object pickValue;
        int suppress;
        Control popup;
        Action<bool> popupClosed;

        public UltraGridBase()
        {
            layout = new UltraGridLayout(this);
            SetStyle(ControlStyles.Selectable, true);
            BackColor = SystemColors.AppWorkspace;
        }

        internal virtual bool IsDropDown { get { return false; } }

        public UltraGridLayout DisplayLayout { get { return layout; } }
        public event InitializeLayoutEventHandler InitializeLayout;

        public object DataSource { get { return dataSource; } set { dataSource = value; DataBind(); } }
        public string DataMember { get { return dataMember; } set { dataMember = value ?? ""; if (dataSource != null) DataBind(); } }

        /// <summary>Rows of band 0, in the order of the bound view.</summary>
        public RowsCollection Rows
        {
            get
            {
                var band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
                return new RowsCollection(this, band, delegate
                {
                    var l = new List<DataRow>();
                    if (RootView != null) foreach (DataRowView v in RootView) l.Add(v.Row);
                    return l;
                });
            }
        }

        public Selected Selected { get { return new Selected(this); } }

        // ---------------------------------------------------------------- binding and layout
        static DataView ResolveView(object source, string member)
        {
            if (source is DataView) return (DataView)source;
            if (source is DataTable) return ((DataTable)source).DefaultView;
            var ds = source as DataSet;
            if (ds != null && ds.Tables.Count > 0)
            {
                string m = member ?? "";
                int dot = m.IndexOf('.');
                // Only the part of DataMember before the first dot is used, so a member naming a
                // table and then a relation binds that table's own rows in this stub, while the
                // library follows the relation to the child list.
                string tname = dot >= 0 ? m.Substring(0, dot) : m;
                var t = tname.Length > 0 && ds.Tables.Contains(tname) ? ds.Tables[tname] : ds.Tables[0];
                return t.DefaultView;
            }
            // Any source other than a DataView, a DataTable or a DataSet with tables gives no view
            // here, and so no bands and empty panes. This includes a DataViewManager. The library
            // binds any IList or IListSource.
            if (source is DataViewManager) return null;
            return null;
        }

        /// <summary>Builds bands/columns from the data source (child bands from ChildRelations), raises InitializeLayout, then shows the panes.</summary>
        public void DataBind()
        {
            EndPopup(false);
            // A row still pending from AddNew goes into its table before the grid lets go of it.
            foreach (UltraGridBand b in layout.Bands) foreach (var r in new List<UltraGridRow>(b.RowCache.Values)) r.CommitPending();
            var old = new List<UltraGridBand>();
            foreach (UltraGridBand b in layout.Bands) old.Add(b);
            layout.Bands.Clear();
            activeRow = null;
            RootView = ResolveView(dataSource, dataMember);
            if (RootView != null && RootView.Table != null)
            {
                AddBand(RootView.Table, null, null, new HashSet<DataRelation>());
                foreach (UltraGridBand b in layout.Bands)
                    foreach (var ob in old)
                        if (ob.Index == b.Index && ob.Key == b.Key)
                            foreach (UltraGridColumn c in b.Columns) { var oc = ob.Columns.Find(c.Key); if (oc != null && oc.IsBound) c.CopySettingsFrom(oc); }
                suppress++;
                try { if (InitializeLayout != null) InitializeLayout(this, new InitializeLayoutEventArgs(layout)); }
                finally { suppress--; }
            }
            BuildPanes();
            OnBound();
        }

        void AddBand(DataTable t, DataRelation rel, UltraGridBand parent, HashSet<DataRelation> seen)
        {
            var band = new UltraGridBand(layout, layout.Bands.Count, t, rel, parent);
            layout.Bands.Add(band);
            if (IsDropDown) return;
            foreach (DataRelation r in t.ChildRelations)
                if (seen.Add(r) && layout.Bands.Count < 16) AddBand(r.ChildTable, r, band, seen);
        }

        void BuildPanes()
        {
            SuspendLayout();
            foreach (var p in Panes) { Controls.Remove(p); if (p.Caption != null) { Controls.Remove(p.Caption); p.Caption.Dispose(); } p.Dispose(); }
            Panes.Clear();
            foreach (UltraGridBand b in layout.Bands)
            {
                var p = new GridPane(this, b);
                Hook(p);
                BuildColumns(p);
                Panes.Add(p);
                Controls.Add(p);
                if (p.Caption != null) Controls.Add(p.Caption);
                p.ContextMenu = ContextMenu;
                p.Cursor = Cursor;
            }
            ApplyOverride();
            if (Panes.Count > 0)
            {
                suppress++;
                try { Panes[0].DataSource = RootView; } finally { suppress--; }
                BindChildren(Panes[0]);
            }
            ResumeLayout(true);
            PerformLayout();
        }

        void BuildColumns(GridPane p)
        {
            p.Columns.Clear();
            var cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in p.Band.Columns) cols.Add(c);
            // Columns with a VisiblePosition come in that order, the rest keep theirs.
            var ordered = new List<UltraGridColumn>(cols);
            ordered.Sort(delegate (UltraGridColumn a, UltraGridColumn b)
            {
                int pa = a.Header.VisiblePosition >= 0 ? a.Header.VisiblePosition : cols.IndexOf(a);
                int pb = b.Header.VisiblePosition >= 0 ? b.Header.VisiblePosition : cols.IndexOf(b);
                return pa != pb ? pa.CompareTo(pb) : (a.Header.VisiblePosition >= 0 ? -1 : 1) * (a == b ? 0 : 1);
            });
            foreach (var c in ordered)
            {
                DataGridViewColumn dc = c.DataType == typeof(bool) && c.ListSource == null ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.Name = c.Key;
                dc.Tag = c;
                if (c.IsBound) dc.DataPropertyName = c.Key;
                p.Columns.Add(dc);
                ApplyColumn(c, dc);
            }
        }

        void ApplyColumn(UltraGridColumn c, DataGridViewColumn dc)
        {
            dc.HeaderText = c.Header.Caption;
            dc.Visible = !c.Hidden;
            if (c.Width > 0) dc.Width = c.Width;
            dc.ReadOnly = IsDropDown || !c.Editable;
            var st = dc.DefaultCellStyle;
            var al = c.CellAppearance.CellAlignment;
            if (al.HasValue) st.Alignment = al.Value;
            if (!c.CellAppearance.BackColor.IsEmpty) st.BackColor = c.CellAppearance.BackColor;
            if (!c.CellAppearance.ForeColor.IsEmpty) st.ForeColor = c.CellAppearance.ForeColor;
            if (c.CellActivation == Activation.Disabled) st.ForeColor = SystemColors.GrayText;
            var tb = dc as DataGridViewTextBoxColumn;
            if (tb != null && c.FieldLen > 0) tb.MaxInputLength = c.FieldLen;
            var hca = layout.Override.HeaderClickAction;
            // SortMulti sorts by one column at a time here, as the DataGridView's automatic sort
            // does, while in the library it lets the user sort by several columns at once.
            dc.SortMode = IsDropDown || hca == HeaderClickAction.SortMulti || hca == HeaderClickAction.SortSingle ? DataGridViewColumnSortMode.Automatic : DataGridViewColumnSortMode.NotSortable;
        }

        internal void OnColumnChanged(UltraGridColumn c)
        {
            foreach (var p in Panes)
                if (p.Band == c.Band && p.Columns.Contains(c.Key)) { ApplyColumn(c, p.Columns[c.Key]); p.Invalidate(); }
        }

        internal void OnColumnsChanged(UltraGridBand band)
        {
            foreach (var p in Panes) if (p.Band == band) { suppress++; try { BuildColumns(p); } finally { suppress--; } }
        }

        internal void ApplyOverride()
        {
            var o = layout.Override;
            foreach (var p in Panes)
            {
                bool rowSel = IsDropDown || o.CellClickAction == CellClickAction.RowSelect;
                p.SelectionMode = rowSel ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
                p.EditMode = rowSel ? DataGridViewEditMode.EditProgrammatically : DataGridViewEditMode.EditOnKeystrokeOrF2;
                p.ReadOnly = IsDropDown || o.AllowUpdate == DefaultableBoolean.False;
                if (IsDropDown) { p.RowHeadersVisible = false; p.MultiSelect = false; }
                foreach (DataGridViewColumn dc in p.Columns) { var c = dc.Tag as UltraGridColumn; if (c != null) ApplyColumn(c, dc); }
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            var r = ClientRectangle;
            if (Panes.Count == 0) return;
            if (Panes.Count == 1) { Panes[0].Bounds = r; return; }
            int top = r.Height * 55 / 100;
            Panes[0].Bounds = new Rectangle(0, 0, r.Width, top);
            int each = (r.Height - top) / (Panes.Count - 1);
            int y = top;
            for (int i = 1; i < Panes.Count; i++)
            {
                var p = Panes[i];
                p.Caption.Bounds = new Rectangle(0, y, r.Width, p.Caption.Height);
                p.Bounds = new Rectangle(0, y + p.Caption.Height, r.Width, Math.Max(0, each - p.Caption.Height));
                y += each;
            }
        }

        protected override void OnContextMenuChanged(EventArgs e)
        {
            base.OnContextMenuChanged(e);
            foreach (var p in Panes) p.ContextMenu = ContextMenu;
        }
        protected override void OnCursorChanged(EventArgs e)
        {
            base.OnCursorChanged(e);
            foreach (var p in Panes) p.Cursor = Cursor;
        }
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            var p = PaneOf(activeRow) ?? (Panes.Count > 0 ? Panes[0] : null);
            if (p != null) p.Focus();
        }

        GridPane PaneOf(UltraGridRow row)
        {
            if (row == null) return null;
            foreach (var p in Panes) if (p.Band == row.Band) return p;
            return null;
        }

        /// <summary>Shows in each child pane the children of its parent pane's current row.</summary>
        void BindChildren(GridPane parent)
        {
            var cur = parent.CurrentRow != null ? parent.RowViewAt(parent.CurrentRow.Index) : null;
            parent.LastCurrent = cur;
            foreach (var p in Panes)
            {
                if (p.Band.ParentBand != parent.Band) continue;
                DataRow pr = cur != null ? cur.Row : null;
                if (p.DataSource != null && p.ShownParent == pr) continue;
                p.ShownParent = pr;
                DataView v;
                if (cur != null && pr.RowState != DataRowState.Detached) v = cur.CreateChildView(p.Band.Relation);
                else v = new DataView(p.Band.Table) { RowFilter = "1 = 0" };
                suppress++;
                try { p.DataSource = v; } finally { suppress--; }
                BindChildren(p);
            }
        }

        // ---------------------------------------------------------------- rows
        internal UltraGridRow GetRow(UltraGridBand band, DataRow r)
        {
            UltraGridRow row;
            if (!band.RowCache.TryGetValue(r, out row)) band.RowCache[r] = row = new UltraGridRow(this, band, r);
            return row;
        }

        internal DataRowView FindRowView(UltraGridRow row)
        {
            if (row.PendingView != null) return row.PendingView;
            var p = PaneOf(row);
            int i = p == null ? -1 : p.IndexOf(row.DataRow);
            if (i >= 0) return p.RowViewAt(i);
            if (row.Band.Index == 0 && RootView != null) foreach (DataRowView v in RootView) if (v.Row == row.DataRow) return v;
            return null;
        }

        /// <summary>The active row (null until the user or code activates one); a child-band row when one is active there.</summary>
        public UltraGridRow ActiveRow
        {
            get { return activeRow != null && activeRow.IsAlive ? activeRow : null; }
            set
            {
                if (value == null) { activeRow = null; return; }
                ShowRow(value, -1);
                SetActive(value);
            }
        }

        void ShowRow(UltraGridRow row, int column)
        {
            if (row.Band.ParentBand != null) { var pr = row.ParentRow; if (pr != null) ShowRow(pr, -1); }
            var p = PaneOf(row);
            if (p == null) return;
            int i = p.IndexOf(row.DataRow);
            if (i < 0) return;
            int c = column >= 0 ? column : (p.CurrentCell != null && p.Columns[p.CurrentCell.ColumnIndex].Visible ? p.CurrentCell.ColumnIndex : p.FirstVisibleColumn());
            if (c < 0) return;
            suppress++;
            try { if (p.CurrentCell == null || p.CurrentCell.RowIndex != i || p.CurrentCell.ColumnIndex != c) p.CurrentCell = p[c, i]; }
            catch (Exception) { }
            finally { suppress--; }
            if (p.LastCurrent == null || p.LastCurrent.Row != row.DataRow) BindChildren(p);
        }

        void SetActive(UltraGridRow row)
        {
            if (row == activeRow) return;
            if (activeRow != null && activeRow != row) activeRow.CommitPending();
            activeRow = row;
            OnAfterRowActivate();
        }

        internal virtual void OnAfterRowActivate() { }

        internal void SetActiveCell(UltraGridCell cell)
        {
            var p = PaneOf(cell.Row);
            ShowRow(cell.Row, p != null && p.Columns.Contains(cell.Column.Key) ? p.Columns[cell.Column.Key].Index : -1);
            SetActive(cell.Row);
        }

        internal UltraGridCell ActiveCellInternal
        {
            get
            {
                var p = PaneOf(ActiveRow);
                if (p == null || p.CurrentCell == null) return null;
                var v = p.RowViewAt(p.CurrentCell.RowIndex);
                var c = p.Columns[p.CurrentCell.ColumnIndex].Tag as UltraGridColumn;
                return v != null && v.Row == activeRow.DataRow && c != null ? activeRow.Cells[c] : null;
            }
        }

        internal bool IsRowSelected(UltraGridRow row)
        {
            var p = PaneOf(row);
            int i = p == null ? -1 : p.IndexOf(row.DataRow);
            return i >= 0 && p.Rows[i].Selected;
        }

        internal void SelectRow(UltraGridRow row, bool value)
        {
            var p = PaneOf(row);
            if (p == null) return;
            int i = p.IndexOf(row.DataRow);
            if (i < 0 && value) { ShowRow(row, -1); i = p.IndexOf(row.DataRow); }
            if (i >= 0) p.Rows[i].Selected = value;
        }

        internal List<UltraGridRow> SelectedRowList()
        {
            var l = new List<UltraGridRow>();
            foreach (var p in Panes)
            {
                var idx = new List<int>();
                foreach (DataGridViewRow r in p.SelectedRows) idx.Add(r.Index);
                idx.Sort();
                foreach (int i in idx) { var v = p.RowViewAt(i); if (v != null) l.Add(GetRow(p.Band, v.Row)); }
            }
            return l;
        }

        internal UltraGridRow RowFromPoint(Point pt)
        {
            foreach (var p in Panes)
            {
                if (!p.Visible || !p.Bounds.Contains(pt)) continue;
                var hit = p.HitTest(pt.X - p.Left, pt.Y - p.Top);
                if (hit.RowIndex < 0 || (hit.Type != DataGridViewHitTestType.Cell && hit.Type != DataGridViewHitTestType.RowHeader)) return null;
                var v = p.RowViewAt(hit.RowIndex);
                return v == null ? null : GetRow(p.Band, v.Row);
            }
            return null;
        }

        internal UltraGridRow AddNewRow(UltraGridBand band)
        {
            CommitEdits();
            UltraGridRow parent = null;
            if (band.ParentBand != null)
            {
                parent = ActiveRow;
                while (parent != null && parent.Band != band.ParentBand) parent = parent.ParentRow;
                if (parent == null) throw new InvalidOperationException("AddNew on band " + band.Index + " needs an active row in band " + band.ParentBand.Index + ".");
            }
            var t = band.Table;
            DataRow dr = t.NewRow();
            foreach (UltraGridColumn c in band.Columns)
                if (c.IsBound && c.DefaultCellValue != null) try { dr[c.DataColumn] = c.DefaultCellValue; } catch (Exception) { }
            if (parent != null) dr.SetParentRow(parent.DataRow, band.Relation);
            UltraGridRow row = null;
            // A sorted view shows a new row last until it is committed, as a binding-list AddNew does: keep it pending.
            bool sorted = parent == null && RootView != null && !string.IsNullOrEmpty(RootView.Sort);
            if (!sorted) try { t.Rows.Add(dr); row = GetRow(band, dr); } catch (Exception) { }
            if (row == null)
            {
                // Constraints refuse the empty row: keep it pending in the view like a binding-list AddNew.
                DataView view = parent != null ? FindRowView(parent).CreateChildView(band.Relation) : RootView;
                var drv = view.AddNew();
                foreach (UltraGridColumn c in band.Columns)
                    if (c.IsBound && !dr.IsNull(c.DataColumn)) try { drv[c.Key] = dr[c.DataColumn]; } catch (Exception) { }
                row = GetRow(band, drv.Row);
                row.PendingView = drv;
            }
            // A child pane draws a row added to its table only once it is rebuilt from its view.
            if (parent != null) ResetPanes();
            ActiveRow = row;
            return row;
        }

        /// <summary>
        /// Rebuilds the panes' rows from their views. Mono's DataView announces a committed AddNew row as
        /// added a second time, which its DataGridView would show as an extra blank row.
        /// </summary>
        internal void ResetPanes()
        {
            foreach (var p in Panes)
            {
                var cm = p.DataSource != null && p.BindingContext != null ? p.BindingContext[p.DataSource] as CurrencyManager : null;
                if (cm == null) continue;
                suppress++;
                try { cm.Refresh(); } finally { suppress--; }
            }
        }

        internal virtual void OnRowDeleted(UltraGridRow row)
        {
            if (row == activeRow) activeRow = null;
            foreach (var p in Panes) p.Invalidate();
        }

        internal void CommitEdits()
        {
            foreach (var p in Panes)
            {
                if (p.IsCurrentCellInEditMode) p.EndEdit();
                if (p.DataSource != null && p.BindingContext != null)
                    try { p.BindingContext[p.DataSource].EndCurrentEdit(); } catch (Exception) { }
            }
            foreach (UltraGridBand b in layout.Bands) foreach (var r in b.RowCache.Values) r.CommitPending();
        }

        // ---------------------------------------------------------------- cells
        internal void OnCellValueSetByCode(UltraGridCell cell)
        {
            if (cell == pickCell) pickCell = null;
            var p = PaneOf(cell.Row);
            if (p != null) { int i = p.IndexOf(cell.Row.DataRow); if (i >= 0) p.InvalidateRow(i); }
            RaiseAfterCellUpdate(cell);
        }

        internal bool TryGetEditText(UltraGridCell cell, out string text)
        {
            text = null;
            if (cell == pickCell) { text = cell.Column.FormatValue(pickValue); return true; }
            var p = PaneOf(cell.Row);
            if (p == null || !p.IsCurrentCellInEditMode || p.CurrentCell == null) return false;
            var v = p.RowViewAt(p.CurrentCell.RowIndex);
            if (v == null || v.Row != cell.Row.DataRow || p.Columns[p.CurrentCell.ColumnIndex].Tag != cell.Column) return false;
            if (p.EditingControl != null) { text = p.EditingControl.Text; return true; }
            object f = p.CurrentCell.EditedFormattedValue;
            text = f == null ? "" : f.ToString();
            return true;
        }

        internal virtual void RaiseAfterCellUpdate(UltraGridCell cell) { }
        internal virtual void RaiseCellChange(UltraGridCell cell) { }
        internal virtual void RaiseAfterCellListCloseUp(UltraGridCell cell) { }

        /// <summary>
        /// Shows a drop-down pick in its cell while AfterCellListCloseUp runs, then writes it to the row as
        /// the cell's edit ends, unless the handler has set the cell itself.
        /// </summary>
        internal void ClosedUpWith(UltraGridCell cell, object value)
        {
            pickCell = cell; pickValue = value;
            RaiseAfterCellListCloseUp(cell);
            if (pickCell == cell) { pickCell = null; cell.Value = value; }
        }

        UltraGridCell CellAt(GridPane p, int row, int col)
        {
            var v = p.RowViewAt(row);
            var c = col >= 0 && col < p.Columns.Count ? p.Columns[col].Tag as UltraGridColumn : null;
            return v == null || c == null ? null : GetRow(p.Band, v.Row).Cells[c];
        }

        // ---------------------------------------------------------------- pane events
        void Hook(GridPane p)
        {
            p.CurrentCellChanged += delegate
            {
                var cur = p.CurrentRow != null ? p.RowViewAt(p.CurrentRow.Index) : null;
                if (cur != p.LastCurrent) BindChildren(p);
                if (suppress == 0 && cur != null && p.ContainsFocus) SetActive(GetRow(p.Band, cur.Row));
            };
            p.CellMouseDown += (s, e) => { if (e.RowIndex >= 0) { var v = p.RowViewAt(e.RowIndex); if (v != null) SetActive(GetRow(p.Band, v.Row)); } };
            // Mono raises no cell mouse-down on a row selector: its row becomes the active one here.
            p.MouseDown += (s, e) =>
            {
                var hit = p.HitTest(e.X, e.Y);
                var v = hit.Type == DataGridViewHitTestType.RowHeader ? p.RowViewAt(hit.RowIndex) : null;
                if (v != null) ActiveRow = GetRow(p.Band, v.Row);
            };
            p.Leave += delegate { if (IsDropDown) LeftAsDropDown(); else if (popup == null) CommitEdits(); };
            // Mono's DataView can miss announcing a deleted row once its table was reloaded, and the
            // pane would keep it as an empty line: the panes are rebuilt from their views then.
            DataRowChangeEventHandler deleted = (s, e) => { var v = p.DataSource as DataView; if (v != null && p.Rows.Count != v.Count) ResetPanes(); };
            p.Band.Table.RowDeleted += deleted;
            p.Disposed += delegate { p.Band.Table.RowDeleted -= deleted; };
            p.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var c = p.Columns[e.ColumnIndex].Tag as UltraGridColumn;
                if (c == null || p.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) return;
                object v = e.Value;
                if (!c.IsBound) { var cell = CellAt(p, e.RowIndex, e.ColumnIndex); v = cell == null ? null : cell.Value; }
                if (c.ListSource != null || !string.IsNullOrEmpty(c.MaskInput) || !string.IsNullOrEmpty(c.Format) || !c.IsBound)
                {
                    e.Value = c.FormatValue(v);
                    e.FormattingApplied = true;
                }
            };
            p.CellParsing += (s, e) =>
            {
                var c = p.Columns[e.ColumnIndex].Tag as UltraGridColumn;
                if (c == null || !(e.Value is string)) return;
                e.Value = c.ParseText((string)e.Value);
                e.ParsingApplied = true;
            };
            p.CellBeginEdit += (s, e) =>
            {
                // Mono's DataGridView edits a double-clicked cell even when edits are left to the
                // code (CellClickAction.RowSelect): a click only selects the row there.
                if (p.EditMode == DataGridViewEditMode.EditProgrammatically && !p.EditByCode) { e.Cancel = true; return; }
                var cell = CellAt(p, e.RowIndex, e.ColumnIndex);
                p.EditOld = cell == null ? null : cell.Value;
            };
            p.CellEndEdit += (s, e) =>
            {
                if (p.EditControl != null) { p.EditControl.TextChanged -= EditTextChanged; p.EditControl = null; }
                var c = p.Columns[e.ColumnIndex].Tag as UltraGridColumn;
                var cell = CellAt(p, e.RowIndex, e.ColumnIndex);
                if (cell == null) return;
                if (!c.IsBound)
                {
                    object nv = p[e.ColumnIndex, e.RowIndex].Value;
                    cell.Row.Unbound[c.Key] = nv is string ? c.ParseText((string)nv) : nv;
                }
                if (!object.Equals(p.EditOld, cell.Value)) RaiseAfterCellUpdate(cell);
            };
            p.EditingControlShowing += (s, e) =>
            {
                if (p.EditControl != null) p.EditControl.TextChanged -= EditTextChanged;
                p.EditControl = e.Control;
                p.EditText = e.Control.Text;
                e.Control.TextChanged += EditTextChanged;
            };
            p.CurrentCellDirtyStateChanged += delegate
            {
                if (p.IsCurrentCellDirty && p.CurrentCell is DataGridViewCheckBoxCell)
                {
                    var cell = CellAt(p, p.CurrentCell.RowIndex, p.CurrentCell.ColumnIndex);
                    if (cell != null) RaiseCellChange(cell);
                    p.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            // Mono's check box cells toggle on a click or Space without making the cell dirty:
            // the toggle is seen here, as the edited value leaving the stored one, and handled
            // as the dirty state above handles it.
            p.CellContentClick += (s, e) => CheckBoxToggled(p, e.RowIndex, e.ColumnIndex);
            p.KeyUp += (s, e) => { if (e.KeyData == Keys.Space && p.CurrentCell != null) CheckBoxToggled(p, p.CurrentCell.RowIndex, p.CurrentCell.ColumnIndex); };
            p.CellValueChanged += (s, e) =>
            {
                if (e.RowIndex < 0 || !(p.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) || p.IsCurrentCellInEditMode) return;
                var cell = CellAt(p, e.RowIndex, e.ColumnIndex);
                if (cell != null && !object.Equals(p.EditOld, cell.Value)) { p.EditOld = cell.Value; RaiseAfterCellUpdate(cell); }
            };
            p.DataError += (s, e) =>
            {
                e.ThrowException = false;
                if ((e.Context & (DataGridViewDataErrorContexts.Commit | DataGridViewDataErrorContexts.Parsing)) != 0 && e.Exception != null && suppress == 0)
                    MessageBox.Show("Unable to update the data value: " + e.Exception.Message, "Data Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            };
            p.CellPainting += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
                var c = p.Columns[e.ColumnIndex].Tag as UltraGridColumn;
                if (c == null || c.ListSource == null || p.Columns[e.ColumnIndex].ReadOnly || p.ReadOnly) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                var r = new Rectangle(e.CellBounds.Right - 17, e.CellBounds.Top + 1, 16, e.CellBounds.Height - 3);
                ControlPaint.DrawComboButton(e.Graphics, r, ButtonState.Flat);
                e.Handled = true;
            };
            p.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.Button != MouseButtons.Left) return;
                if (IsDropDown) { var v = p.RowViewAt(e.RowIndex); if (v != null) PickFromDropDown(GetRow(p.Band, v.Row)); return; }
                var cellRect = p.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                if (e.X >= cellRect.Width - 18) OpenCellList(p);
            };
            p.MouseDown += (s, e) => OnMouseDown(Translate(p, e));
            p.MouseUp += (s, e) => OnMouseUp(Translate(p, e));
            p.MouseMove += (s, e) => OnMouseMove(Translate(p, e));
            p.Click += (s, e) => OnClick(e);
            p.DoubleClick += (s, e) => OnDoubleClick(e);
            p.KeyDown += (s, e) => OnKeyDown(e);
            p.KeyUp += (s, e) => OnKeyUp(e);
            p.KeyPress += (s, e) => OnKeyPress(e);
        }

        void CheckBoxToggled(GridPane p, int row, int col)
        {
            if (row < 0 || col < 0 || !(p.Columns[col] is DataGridViewCheckBoxColumn) || p.IsCurrentCellDirty || p[col, row].ReadOnly) return;
            var cell = CellAt(p, row, col);
            if (cell == null || object.Equals(p[col, row].EditedFormattedValue, cell.Value is bool && (bool)cell.Value)) return;
            RaiseCellChange(cell);
            p.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        MouseEventArgs Translate(GridPane p, MouseEventArgs e) { return new MouseEventArgs(e.Button, e.Clicks, e.X + p.Left, e.Y + p.Top, e.Delta); }

        void EditTextChanged(object sender, EventArgs e)
        {
            foreach (var p in Panes)
            {
                if (p.EditControl != sender || p.CurrentCell == null) continue;
                string t = ((Control)sender).Text;
                if (t == p.EditText) return;
                p.EditText = t;
                var cell = CellAt(p, p.CurrentCell.RowIndex, p.CurrentCell.ColumnIndex);
                if (cell != null) RaiseCellChange(cell);
            }
        }

        internal bool HandlePaneKey(GridPane p, Keys key)
        {
            if (IsDropDown)
            {
                if (key == Keys.Enter && p.CurrentRow != null) { var v = p.RowViewAt(p.CurrentRow.Index); if (v != null) PickFromDropDown(GetRow(p.Band, v.Row)); return true; }
                if (key == Keys.Escape) { CloseAsDropDown(); return true; }
                return false;
            }
            if (key == Keys.F4 || key == (Keys.Alt | Keys.Down)) return OpenCellList(p);
            if (key == Keys.Delete && !p.IsCurrentCellInEditMode && p.SelectedRows.Count > 0) return OnDeleteKey();
            return false;
        }

        internal virtual bool OnDeleteKey() { return false; }

        // ---------------------------------------------------------------- drop-down lists in cells
        internal virtual void PickFromDropDown(UltraGridRow row) { }
        internal virtual void CloseAsDropDown() { }
        internal virtual void LeftAsDropDown() { }
        internal virtual void OnBound() { }

        bool OpenCellList(GridPane p)
        {
            if (p.CurrentCell == null || p.ReadOnly || p.Columns[p.CurrentCell.ColumnIndex].ReadOnly) return false;
            var col = p.Columns[p.CurrentCell.ColumnIndex].Tag as UltraGridColumn;
            var cell = CellAt(p, p.CurrentCell.RowIndex, p.CurrentCell.ColumnIndex);
            if (col == null || cell == null || col.ValueList == null) return false;
            if (p.IsCurrentCellInEditMode) p.EndEdit();
            SetActive(cell.Row);
            var rect = p.GetCellDisplayRectangle(p.CurrentCell.ColumnIndex, p.CurrentCell.RowIndex, false);
            var dd = col.ValueList as UltraDropDown;
            if (dd != null)
            {
                dd.ShowFor(this, p, rect, cell);
                return true;
            }
            var vl = col.ValueList as ValueList;
            if (vl == null) return false;
            var lb = new ListBox { IntegralHeight = false, BorderStyle = BorderStyle.FixedSingle };
            foreach (ValueListItem it in vl.ValueListItems) { lb.Items.Add(it); if (object.Equals(Convert.ToString(it.DataValue), Convert.ToString(cell.Value))) lb.SelectedItem = it; }
            Action pick = delegate
            {
                var it = lb.SelectedItem as ValueListItem;
                EndPopup(false);
                if (it != null) { cell.Value = it.DataValue; RaiseAfterCellListCloseUp(cell); }
                p.Focus();
            };
            lb.MouseClick += delegate { pick(); };
            lb.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) pick(); else if (e.KeyCode == Keys.Escape) { EndPopup(false); p.Focus(); } };
            ShowPopup(p, rect, lb, Math.Max(rect.Width, 120), Math.Min(200, vl.ValueListItems.Count * lb.ItemHeight + 4), delegate { lb.Dispose(); });
            return true;
        }

        /// <summary>Shows a list control on the form just under a cell; it closes when it loses focus.</summary>
        internal void ShowPopup(GridPane p, Rectangle cellRect, Control list, int width, int height, Action<bool> closed)
        {
            EndPopup(false);
            var form = FindForm();
            if (form == null) return;
            var pt = form.PointToClient(p.PointToScreen(new Point(cellRect.Left, cellRect.Bottom)));
            if (pt.Y + height > form.ClientSize.Height) pt.Y = Math.Max(0, pt.Y - cellRect.Height - height);
            if (pt.X + width > form.ClientSize.Width) pt.X = Math.Max(0, form.ClientSize.Width - width);
            if (list.Parent != form) form.Controls.Add(list);
            list.Bounds = new Rectangle(pt, new Size(width, Math.Max(40, height)));
            list.Visible = true;
            list.BringToFront();
            popup = list;
            popupClosed = closed;
            list.Leave += PopupLeave;
            list.Focus();
        }

        void PopupLeave(object sender, EventArgs e) { if (sender == popup) EndPopup(false); }

        internal void EndPopup(bool picked)
        {
            var c = popup; var cb = popupClosed;
            popup = null; popupClosed = null;
            if (c == null) return;
            c.Leave -= PopupLeave;
            c.Visible = false;
            if (cb != null) cb(picked);
        }
    }

    public class UltraGrid : UltraGridBase
    {
        public event CellEventHandler AfterCellUpdate;
        public event CellEventHandler CellChange;
        public event CellEventHandler AfterCellListCloseUp;
        public event EventHandler AfterRowActivate;
        public event BeforeRowsDeletedEventHandler BeforeRowsDeleted;

        public UltraGridCell ActiveCell
        {
            get { return ActiveCellInternal; }
            set { if (value == null) ActiveRow = null; else SetActiveCell(value); }
        }

        internal override void RaiseAfterCellUpdate(UltraGridCell cell) { if (AfterCellUpdate != null) AfterCellUpdate(this, new CellEventArgs(cell)); }
        internal override void RaiseCellChange(UltraGridCell cell) { if (CellChange != null) CellChange(this, new CellEventArgs(cell)); }
        internal override void RaiseAfterCellListCloseUp(UltraGridCell cell) { if (AfterCellListCloseUp != null) AfterCellListCloseUp(this, new CellEventArgs(cell)); }
        internal override void OnAfterRowActivate() { if (AfterRowActivate != null) AfterRowActivate(this, EventArgs.Empty); }

        public UltraGridRow GetRow(ChildRow which)
        {
            var rows = Rows;
            if (rows.Count == 0) return null;
            return which == ChildRow.First ? rows[0] : rows[rows.Count - 1];
        }

        /// <summary>Commits the cell being edited and the current row to the data source.</summary>
        public void UpdateData() { CommitEdits(); }

        public void DeleteSelectedRows() { DeleteSelectedRows(true); }

        /// <summary>Raises BeforeRowsDeleted for the selected rows, asks when DisplayPromptMsg stays true, then deletes them.</summary>
        public void DeleteSelectedRows(bool displayPrompt)
        {
            if (DisplayLayout.Override.AllowDelete == DefaultableBoolean.False) return;
            CommitEdits();
            var rows = SelectedRowList();
            if (rows.Count == 0) return;
            var e = new BeforeRowsDeletedEventArgs(rows.ToArray(), displayPrompt);
            if (BeforeRowsDeleted != null) BeforeRowsDeleted(this, e);
            if (e.Cancel) return;
            if (e.DisplayPromptMsg && MessageBox.Show("You have selected " + rows.Count + " row(s) for deletion.\nChoose Yes to delete the row(s) or No to exit.",
                    "Delete Rows", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            foreach (var r in rows) if (r.IsAlive) r.Delete();
        }

        internal override bool OnDeleteKey()
        {
            if (DisplayLayout.Override.AllowDelete == DefaultableBoolean.False) return false;
            DeleteSelectedRows(true);
            return true;
        }

        public bool PerformAction(UltraGridAction action) { return PerformAction(action, false, false); }

        public bool PerformAction(UltraGridAction action, bool shift, bool ctrl)
        {
            GridPane p = null;
            foreach (var x in Panes) if (ActiveRow != null && x.Band == ActiveRow.Band) p = x;
            if (p == null && Panes.Count > 0) p = Panes[0];
            if (p == null) return false;
            switch (action)
            {
                case UltraGridAction.EnterEditMode:
                    if (p.CurrentCell == null) return false;
                    p.Focus();
                    p.EditByCode = true;
                    try { return p.BeginEdit(true); } finally { p.EditByCode = false; }
                case UltraGridAction.ExitEditMode: return p.EndEdit();
                case UltraGridAction.CommitRow: CommitEdits(); return true;
                case UltraGridAction.UndoCell: return p.CancelEdit();
                case UltraGridAction.NextRow:
                case UltraGridAction.PrevRow:
                    {
                        var r = ActiveRow == null ? GetRow(ChildRow.First) : ActiveRow.GetSibling(action == UltraGridAction.NextRow ? SiblingRow.Next : SiblingRow.Previous);
                        if (r == null) return false;
                        ActiveRow = r; return true;
                    }
                case UltraGridAction.FirstRowInBand: { var r = GetRow(ChildRow.First); if (r == null) return false; ActiveRow = r; return true; }
                case UltraGridAction.LastRowInBand: { var r = GetRow(ChildRow.Last); if (r == null) return false; ActiveRow = r; return true; }
                case UltraGridAction.DeleteRows: DeleteSelectedRows(true); return true;
                // Any action not handled above does nothing and gives false in this stub, while
                // the library carries out the other UltraGridAction values too, such as moving
                // between cells.
                default: return false;
            }
        }
    }

    /// <summary>Multi-column list used as a grid column's ValueList; shown under the cell when its list is opened.</summary>
    public class UltraDropDown : UltraGridBase, IValueList, IValueListSource
    {
        UltraGridBase owner;
        UltraGridCell target;
        GridPane ownerPane;

        public UltraDropDown() { Visible = false; }

        internal override bool IsDropDown { get { return true; } }

        public string ValueMember { get; set; }
        public string DisplayMember { get; set; }
        public event RowSelectedEventHandler RowSelected;

        string ValueKey { get { return !string.IsNullOrEmpty(ValueMember) ? ValueMember : DisplayMember; } }
        string DisplayKey { get { return !string.IsNullOrEmpty(DisplayMember) ? DisplayMember : ValueMember; } }

        Dictionary<string, DataRowView> index;
        DataView indexed;

        internal override void OnBound()
        {
            if (indexed != null) indexed.ListChanged -= ResetIndex;
            indexed = RootView; index = null;
            if (indexed != null) indexed.ListChanged += ResetIndex;
        }
        void ResetIndex(object sender, ListChangedEventArgs e) { index = null; }

        DataRowView FindByValue(object value)
        {
            if (RootView == null || string.IsNullOrEmpty(ValueKey) || !RootView.Table.Columns.Contains(ValueKey)) return null;
            if (index == null)
            {
                index = new Dictionary<string, DataRowView>();
                foreach (DataRowView v in RootView) { string k = Convert.ToString(v[ValueKey]).Trim(); if (!index.ContainsKey(k)) index[k] = v; }
            }
            DataRowView r;
            return index.TryGetValue(Convert.ToString(value).Trim(), out r) ? r : null;
        }

        internal override void LeftAsDropDown() { if (owner != null) owner.EndPopup(false); }

        string IValueListSource.GetText(object value)
        {
            var v = FindByValue(value);
            if (v == null || string.IsNullOrEmpty(DisplayKey) || !RootView.Table.Columns.Contains(DisplayKey)) return Convert.ToString(value);
            return Convert.ToString(v[DisplayKey]);
        }

        bool IValueListSource.TryGetValue(string text, out object value)
        {
            value = null;
            if (RootView == null || string.IsNullOrEmpty(DisplayKey) || !RootView.Table.Columns.Contains(DisplayKey) || !RootView.Table.Columns.Contains(ValueKey)) return false;
            foreach (DataRowView v in RootView)
                if (string.Equals(Convert.ToString(v[DisplayKey]).Trim(), text.Trim(), StringComparison.OrdinalIgnoreCase)) { value = v[ValueKey]; return true; }
            return false;
        }

        internal void ShowFor(UltraGridBase grid, GridPane pane, Rectangle cellRect, UltraGridCell cell)
        {
            owner = grid; ownerPane = pane; target = cell;
            var cur = FindByValue(cell.Value);
            int h = 24 + (RootView == null ? 0 : Math.Min(RootView.Count, 10) * 22);
            int w = 24;
            if (DisplayLayout.Bands.Count > 0) foreach (UltraGridColumn c in DisplayLayout.Bands[0].Columns) if (!c.Hidden) w += c.Width > 0 ? c.Width : 100;
            grid.ShowPopup(pane, cellRect, this, Math.Max(Math.Max(cellRect.Width, Width), Math.Min(w, 600)), Math.Max(h, 80), delegate { owner = null; target = null; });
            if (Panes.Count > 0)
            {
                var p = Panes[0];
                p.Focus();
                if (cur != null) { int i = p.IndexOf(cur.Row); int c = p.FirstVisibleColumn(); if (i >= 0 && c >= 0) p.CurrentCell = p[c, i]; }
            }
        }

        internal override void PickFromDropDown(UltraGridRow row)
        {
            var grid = owner; var cell = target; var pane = ownerPane;
            if (grid == null || cell == null) return;
            grid.EndPopup(true);
            ActiveRow = row;
            if (RowSelected != null) RowSelected(this, new RowSelectedEventArgs(row));
            if (!string.IsNullOrEmpty(ValueKey) && row.Band.Columns.Exists(ValueKey)) grid.ClosedUpWith(cell, row.Cells[ValueKey].Value);
            else grid.RaiseAfterCellListCloseUp(cell);
            if (pane != null) pane.Focus();
        }

        internal override void CloseAsDropDown()
        {
            var grid = owner; var pane = ownerPane;
            if (grid != null) grid.EndPopup(false);
            if (pane != null) pane.Focus();
        }
    }
}
