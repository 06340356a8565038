// Stand-in for DevExpress.XtraGrid (GridControl, GridView, GridColumn).
// A small working replacement written from how finMaster calls it, not from the vendor's code:
// GridControl hosts a DataGridView bound to its DataSource, with the columns its GridView
// describes (caption, visibility, order, relative width, format, editability, check editors).
// The auto-filter row is a row of text boxes above the grid ("starts with" filters).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class GridControl : Control, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private readonly DataGridView grid = new DataGridView();
        private readonly Panel filterBar = new Panel();
        private readonly RepositoryItemCollection repositoryItems = new RepositoryItemCollection();
        private readonly ViewRepositoryCollection viewCollection = new ViewRepositoryCollection();
        private readonly Dictionary<string, string> filterTexts = new Dictionary<string, string>();
        private object dataSource;
        private DataView view;
        private BaseView mainView;
        private bool initializing;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AutoGenerateColumns = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.RowHeadersWidth = 24;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.BackgroundColor = SystemColors.Window;
            filterBar.Dock = DockStyle.Top;
            filterBar.Height = 22;
            filterBar.Visible = false;
            Controls.Add(grid);
            Controls.Add(filterBar);

            // The inner DataGridView fills the control and takes the mouse and keyboard input.
            // Only Click is passed on to GridControl, so DoubleClick, key and other mouse handlers
            // attached to GridControl never run in this stub. The DevExpress GridControl raises
            // those events itself.
            grid.Click += delegate(object s, EventArgs e) { OnClick(e); };
            grid.CurrentCellDirtyStateChanged += delegate
            {
                if (grid.IsCurrentCellDirty && grid.CurrentCell is DataGridViewCheckBoxCell)
                    EndRowEdit();   // a check value goes into the DataRow at once
            };
            grid.CellContentClick += OnCellContentClick;
            grid.DataError += delegate(object s, DataGridViewDataErrorEventArgs e)
            {
                e.ThrowException = false;
                if (e.RowIndex >= 0) grid.Rows[e.RowIndex].ErrorText = e.Exception.Message;
            };
            grid.ColumnWidthChanged += delegate { PlaceFilterBoxes(); };
            grid.Scroll += delegate { PlaceFilterBoxes(); };
            grid.SizeChanged += delegate { PlaceFilterBoxes(); };
            grid.DataBindingComplete += delegate { PlaceFilterBoxes(); };
        }

        /// <summary>A DataTable (or DataView, or any list); DataTable/DataView are shown through a private DataView.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; Bind(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                RebuildColumns();
            }
        }

        public RepositoryItemCollection RepositoryItems { get { return repositoryItems; } }

        public ViewRepositoryCollection ViewCollection { get { return viewCollection; } }

        public void BeginInit() { initializing = true; }

        public void EndInit() { initializing = false; Bind(); }

        private void Bind()
        {
            if (initializing) return;
            DataTable table = dataSource as DataTable;
            DataView source = dataSource as DataView;
            // The grid gets a private DataView that copies the source view's table, row filter,
            // sort and row-state filter as they are at binding time. Later changes to the caller's
            // DataView therefore do not reach this stub's grid, and the auto-filter sets RowFilter
            // only on the copy. The DevExpress grid, bound to a DataView, follows that view's list
            // changes.
            view = table != null ? new DataView(table)
                : source != null ? new DataView(source.Table, source.RowFilter, source.Sort, source.RowStateFilter)
                : null;
            grid.DataSource = view != null ? view : dataSource;
            RebuildColumns();
        }

        // ---- rows (used by ColumnView) ----

        internal int FocusedRowHandle
        {
            get { return grid.CurrentCell != null ? grid.CurrentCell.RowIndex : InvalidRowHandle; }
            set
            {
                if (value < 0 || value >= grid.Rows.Count) return;
                foreach (DataGridViewColumn c in grid.Columns)
                    if (c.Visible) { grid.CurrentCell = grid.Rows[value].Cells[c.Index]; return; }
            }
        }

        internal DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= grid.Rows.Count) return null;
            DataRowView row = grid.Rows[rowHandle].DataBoundItem as DataRowView;
            return row == null ? null : row.Row;
        }

        // ---- columns ----

        internal void RebuildColumns()
        {
            if (initializing) return;
            SaveFilterTexts();
            grid.Columns.Clear();
            object gridSource = grid.DataSource;
            PropertyDescriptorCollection props = gridSource == null ? null : ListBindingHelper.GetListItemProperties(gridSource);
            ColumnView columnView = mainView as ColumnView;
            if (columnView == null || columnView.Columns.Count == 0)
            {
                // No columns designed: one column per field, as the vendor grid populates them.
                if (props != null)
                    foreach (PropertyDescriptor p in props)
                        grid.Columns.Add(MakeColumn(null, p));
            }
            else
            {
                List<GridColumn> shown = new List<GridColumn>();
                foreach (GridColumn c in columnView.Columns)
                    if (c.VisibleIndex >= 0) shown.Add(c);
                // Stable sort by VisibleIndex.
                List<GridColumn> ordered = new List<GridColumn>(shown);
                ordered.Sort(delegate(GridColumn a, GridColumn b)
                {
                    int r = a.VisibleIndex.CompareTo(b.VisibleIndex);
                    return r != 0 ? r : shown.IndexOf(a).CompareTo(shown.IndexOf(b));
                });
                foreach (GridColumn c in ordered)
                {
                    PropertyDescriptor p = props == null || string.IsNullOrEmpty(c.FieldName) ? null : props.Find(c.FieldName, true);
                    grid.Columns.Add(MakeColumn(c, p));
                }
            }
            BuildFilterBoxes();
        }

        private static DataGridViewColumn MakeColumn(GridColumn c, PropertyDescriptor p)
        {
            Type type = p == null ? null : Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            // Only a check editor changes how a column is built. Any other ColumnEdit is ignored
            // and the column is a plain text box column. DevExpress instead shows and edits the
            // cells with the column's repository item.
            bool check = (c != null && c.ColumnEdit is RepositoryItemCheckEdit) || type == typeof(bool);
            DataGridViewColumn col = check ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
            col.Tag = c;
            col.MinimumWidth = 20;
            col.SortMode = DataGridViewColumnSortMode.Automatic;
            if (p != null) col.DataPropertyName = p.Name;
            if (c == null)
            {
                col.Name = col.HeaderText = p.Name;
                return col;
            }
            col.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            col.HeaderText = string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption;
            col.FillWeight = Math.Max(c.Width, 1);   // widths are relative, as with the vendor's auto width
            col.ReadOnly = !c.OptionsColumn.AllowEdit;
            if (c.DisplayFormat.FormatType != FormatType.None && c.DisplayFormat.FormatString.Length > 0)
                col.DefaultCellStyle.Format = c.DisplayFormat.FormatString;
            return col;
        }

        private void OnCellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridViewColumn col = grid.Columns[e.ColumnIndex];
            GridColumn column = col.Tag as GridColumn;
            RepositoryItemCheckEdit item = column == null ? null : column.ColumnEdit as RepositoryItemCheckEdit;
            if (item == null || col.ReadOnly) return;
            EndRowEdit();
            item.RaiseClick(item);
        }

        // ---- auto-filter row ----

        private void SaveFilterTexts()
        {
            foreach (Control box in filterBar.Controls)
                filterTexts[((DataGridViewColumn)box.Tag).DataPropertyName] = box.Text;
        }

        private void BuildFilterBoxes()
        {
            foreach (Control box in new List<Control>(ControlsOf(filterBar))) box.Dispose();
            GridView gridView = mainView as GridView;
            filterBar.Visible = gridView != null && gridView.OptionsView.ShowAutoFilterRow;
            if (filterBar.Visible)
                foreach (DataGridViewColumn col in grid.Columns)
                {
                    // Check-box columns and columns with no bound field get no filter box here, so
                    // they cannot be filtered. The DevExpress auto-filter row offers a filter cell
                    // for those columns too, such as a check editor for boolean fields.
                    if (col is DataGridViewCheckBoxColumn || col.DataPropertyName.Length == 0) continue;
                    TextBox box = new TextBox();
                    box.Tag = col;
                    string text;
                    if (filterTexts.TryGetValue(col.DataPropertyName, out text)) box.Text = text;
                    box.TextChanged += delegate { ApplyFilter(); };
                    filterBar.Controls.Add(box);
                }
            ApplyFilter();
            PlaceFilterBoxes();
        }

        private static IEnumerable<Control> ControlsOf(Control parent)
        {
            foreach (Control c in parent.Controls) yield return c;
        }

        private void PlaceFilterBoxes()
        {
            if (!filterBar.Visible) return;
            foreach (Control box in filterBar.Controls)
            {
                DataGridViewColumn column = (DataGridViewColumn)box.Tag;
                Rectangle r = Rectangle.Empty;
                // While a rebuild adds columns, Mono's grid binds before it can place them all.
                try { if (column.DataGridView == grid) r = grid.GetColumnDisplayRectangle(column.Index, false); }
                catch (ArgumentOutOfRangeException) { }
                box.Visible = r.Width > 0;
                if (box.Visible) box.SetBounds(grid.Left + r.X, 1, r.Width, filterBar.Height - 2);
            }
        }

        /// <summary>Each non-empty box keeps the rows whose text in that column starts with it.</summary>
        private void ApplyFilter()
        {
            if (view == null) return;
            List<string> conditions = new List<string>();
            foreach (Control box in filterBar.Controls)
            {
                string text = box.Text.Trim();
                if (text.Length == 0) continue;
                string field = ((DataGridViewColumn)box.Tag).DataPropertyName.Replace("]", "\\]");
                conditions.Add("CONVERT([" + field + "], 'System.String') LIKE '" + EscapeLike(text) + "%'");
            }
            string filter = string.Join(" AND ", conditions.ToArray());
            if (view.RowFilter == filter) return;
            // A row still in edit would keep Mono's DataGridView from taking the new row set.
            EndRowEdit();
            view.RowFilter = filter;
        }

        /// <summary>Writes the current row's pending edit into the DataRow.</summary>
        private void EndRowEdit()
        {
            grid.EndEdit();
            if (grid.DataSource != null && grid.BindingContext != null) grid.BindingContext[grid.DataSource].EndCurrentEdit();
        }

        private static string EscapeLike(string text)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%') sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'') sb.Append("''");
                else sb.Append(ch);
            }
            return sb.ToString();
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        private bool allowEdit = true;
        internal event EventHandler Changed;

        public bool AllowEdit
        {
            get { return allowEdit; }
            set { allowEdit = value; if (Changed != null) Changed(this, EventArgs.Empty); }
        }
    }

    public class GridColumn : Component
    {
        private string caption = "", fieldName = "", name = "";
        private int visibleIndex = -1, width = 75;
        private RepositoryItem columnEdit;
        private readonly FormatInfo displayFormat = new FormatInfo();
        private readonly OptionsColumn optionsColumn = new OptionsColumn();

        public GridColumn()
        {
            displayFormat.Changed += delegate { Changed(); };
            optionsColumn.Changed += delegate { Changed(); };
        }

        internal ColumnView View { get; set; }

        public string Caption { get { return caption; } set { caption = value ?? ""; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }
        public string Name { get { return name; } set { name = value ?? ""; } }
        public int Width { get { return width; } set { width = value; Changed(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }

        /// <summary>Position among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View == null ? 0 : View.Columns.Count) : -1;
                Changed();
            }
        }

        private void Changed() { if (View != null) View.LayoutChanged(); }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.LayoutChanged();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.LayoutChanged();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private bool initializing;

        public string Name { get; set; }

        public GridControl GridControl { get; set; }

        public void BeginInit() { initializing = true; }

        public void EndInit() { initializing = false; LayoutChanged(); }

        /// <summary>Rebuilds the grid's columns when the view (or a column) changes outside Begin/EndInit.</summary>
        internal void LayoutChanged()
        {
            if (!initializing && GridControl != null && GridControl.MainView == this) GridControl.RebuildColumns();
        }
    }

    public class ColumnView : BaseView
    {
        private readonly GridColumnCollection columns;

        public ColumnView() { columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get { return columns; } }

        /// <summary>Index of the current row among the shown (sorted, filtered) rows.</summary>
        public int FocusedRowHandle
        {
            get { return GridControl == null ? GridControl.InvalidRowHandle : GridControl.FocusedRowHandle; }
            set { if (GridControl != null) GridControl.FocusedRowHandle = value; }
        }

        /// <summary>The DataRow shown at rowHandle, or null.</summary>
        public DataRow GetDataRow(int rowHandle) { return GridControl == null ? null : GridControl.GetDataRow(rowHandle); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        private bool showAutoFilterRow, showGroupPanel = true;
        internal event EventHandler Changed;

        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { showAutoFilterRow = value; OnChanged(); } }

        /// <summary>Stored only (there is no grouping).</summary>
        public bool ShowGroupPanel { get { return showGroupPanel; } set { showGroupPanel = value; } }

        private void OnChanged() { if (Changed != null) Changed(this, EventArgs.Empty); }
    }

    public class GridOptionsDetail
    {
        /// <summary>Stored only.</summary>
        public bool ShowDetailTabs { get; set; }
    }

    public class GridView : ColumnView
    {
        private readonly GridOptionsView optionsView = new GridOptionsView();
        private readonly GridOptionsDetail optionsDetail = new GridOptionsDetail();

        public GridView() { optionsView.Changed += delegate { LayoutChanged(); }; }

        public GridOptionsView OptionsView { get { return optionsView; } }

        public GridOptionsDetail OptionsDetail { get { return optionsDetail; } }
    }
}
