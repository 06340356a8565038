// Stand-in for DevExpress.XtraReports.UI.XtraReport.
// A small working replacement written from how finMaster calls it, not from the vendor's code:
// there is no band layout; ShowPreview opens a window with the DataSource as read-only grids,
// the master table on top and, for its selected row, the rows of each child relation below it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component
    {
        /// <summary>A DataSet (with relations), a DataTable or a DataView.</summary>
        public object DataSource { get; set; }

        /// <summary>Opens the (non-modal) preview window.</summary>
        public void ShowPreview() { new ReportPreviewForm(this).Show(); }
    }

    internal class ReportPreviewForm : Form
    {
        /// <summary>One grid; its child levels follow its current row.</summary>
        private sealed class Level
        {
            public DataGridView Grid;
            public readonly List<KeyValuePair<DataRelation, Level>> Children = new List<KeyValuePair<DataRelation, Level>>();

            public void ShowChildren()
            {
                DataRowView current = Grid.CurrentRow == null ? null : Grid.CurrentRow.DataBoundItem as DataRowView;
                foreach (KeyValuePair<DataRelation, Level> child in Children)
                {
                    child.Value.Grid.DataSource = current == null ? null : current.CreateChildView(child.Key);
                    child.Value.ShowChildren();
                }
            }
        }

        private readonly List<Control> panels = new List<Control>();
        private readonly List<Level> roots = new List<Level>();

        public ReportPreviewForm(XtraReport report)
        {
            Text = "Preview - " + report.GetType().Name;
            Size = new Size(900, 650);
            StartPosition = FormStartPosition.CenterScreen;
            Panel host = new Panel();
            host.Dock = DockStyle.Fill;
            host.AutoScroll = true;
            Controls.Add(host);

            object data = report.DataSource;
            DataSet ds = data as DataSet;
            if (ds != null)
            {
                // With relations: the tables that are no relation's child. Without: every table.
                foreach (DataTable t in ds.Tables)
                    if (t.ParentRelations.Count == 0 && (ds.Relations.Count == 0 || t.ChildRelations.Count > 0))
                        roots.Add(AddLevel(t.TableName, t, new DataView(t), 0, new List<DataTable>()));
            }
            else if (data is DataTable)
                roots.Add(AddLevel(((DataTable)data).TableName, (DataTable)data, new DataView((DataTable)data), 0, new List<DataTable>()));
            else if (data is DataView)
                roots.Add(AddLevel(((DataView)data).Table.TableName, ((DataView)data).Table, data, 0, new List<DataTable>()));
            else if (data != null)
                roots.Add(AddLevel("", null, data, 0, new List<DataTable>()));

            // Dock.Top stacks the last added on top, so add in reverse.
            for (int i = panels.Count - 1; i >= 0; i--) host.Controls.Add(panels[i]);
            Shown += delegate { foreach (Level root in roots) root.ShowChildren(); };
        }

        private Level AddLevel(string caption, DataTable table, object source, int depth, List<DataTable> path)
        {
            Panel panel = new Panel();
            panel.Dock = DockStyle.Top;
            panel.Height = depth == 0 ? 240 : 180;
            panel.Padding = new Padding(4 + depth * 24, 4, 4, 4);
            Label label = new Label();
            label.Dock = DockStyle.Top;
            label.Height = 20;
            label.Font = new Font(Font, FontStyle.Bold);
            label.Text = caption;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.BackgroundColor = SystemColors.Window;
            grid.DataSource = source;
            panel.Controls.Add(grid);
            panel.Controls.Add(label);
            panels.Add(panel);

            Level level = new Level { Grid = grid };
            if (table != null)
            {
                path.Add(table);
                foreach (DataRelation relation in table.ChildRelations)
                    if (!path.Contains(relation.ChildTable))   // no endless loop on self/cyclic relations
                        level.Children.Add(new KeyValuePair<DataRelation, Level>(relation,
                            AddLevel(relation.RelationName + " (" + relation.ChildTable.TableName + ")", relation.ChildTable, null, depth + 1, path)));
                path.Remove(table);
            }
            grid.CurrentCellChanged += delegate { level.ShowChildren(); };
            return level;
        }
    }
}
