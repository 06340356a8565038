// Stand-in for the Crystal Reports WinForms viewer (CrystalDecisions.Windows.Forms).
// A small working replacement written from how finMaster calls it, not from the vendor's code:
// no report layout is rendered; the viewer shows the report's name, its formula values and
// its data as a read-only grid (a DataSet's tables can be picked one at a time).
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : Control
    {
        private readonly Label title = new Label();
        private readonly Label formulas = new Label();
        private readonly ComboBox tablePicker = new ComboBox();
        private readonly DataGridView grid = new DataGridView();
        private object reportSource;

        public CrystalReportViewer()
        {
            title.Dock = DockStyle.Top;
            title.Height = 28;
            title.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            title.TextAlign = ContentAlignment.MiddleLeft;
            formulas.Dock = DockStyle.Top;
            formulas.AutoSize = true;
            formulas.Padding = new Padding(3);
            tablePicker.Dock = DockStyle.Top;
            tablePicker.DropDownStyle = ComboBoxStyle.DropDownList;
            tablePicker.Visible = false;
            tablePicker.SelectedIndexChanged += delegate { ShowTable(tablePicker.SelectedItem as DataTable); };
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.BackgroundColor = SystemColors.Window;
            // Dock order: the fill control first, the top bars after it (last added is topmost).
            Controls.Add(grid);
            Controls.Add(tablePicker);
            Controls.Add(formulas);
            Controls.Add(title);
        }

        /// <summary>The report to show (a ReportDocument); setting it refreshes the view.</summary>
        public object ReportSource
        {
            get { return reportSource; }
            set { reportSource = value; ShowReport(); }
        }

        private void ShowReport()
        {
            ReportDocument report = reportSource as ReportDocument;
            title.Text = report != null ? report.Name : (reportSource == null ? "" : reportSource.ToString());
            List<string> lines = new List<string>();
            if (report != null)
                foreach (FormulaFieldDefinition f in report.DataDefinition.FormulaFields)
                    lines.Add(f.Name + ": " + FormulaValue(f.Text));
            formulas.Text = string.Join(Environment.NewLine, lines.ToArray());
            formulas.Visible = lines.Count > 0;

            object data = report == null ? null : report.DataSource;
            DataSet ds = data as DataSet;
            tablePicker.Items.Clear();
            tablePicker.Visible = ds != null && ds.Tables.Count > 1;
            if (ds != null)
            {
                foreach (DataTable t in ds.Tables)
                    tablePicker.Items.Add(t);
                tablePicker.DisplayMember = "TableName";
                if (ds.Tables.Count > 0)
                    tablePicker.SelectedIndex = 0;   // shows the first table
                else
                    ShowTable(null);
            }
            else
                ShowTable(data as DataTable);
        }

        private void ShowTable(DataTable table)
        {
            grid.DataSource = table == null ? null : new DataView(table);
        }

        /// <summary>A formula that is a plain string literal ('x' or "x") shows without its quotes.</summary>
        private static string FormulaValue(string text)
        {
            string s = (text ?? "").Trim();
            if (s.Length >= 2 && (s[0] == '\'' || s[0] == '"') && s[s.Length - 1] == s[0])
                return s.Substring(1, s.Length - 2);
            return s;
        }
    }
}
