// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine).
// A small working replacement written from how finMaster calls it, not from the vendor's code:
// a report keeps its .rpt path, its data and its formula texts; there is no layout renderer,
// CrystalReportViewer shows the data instead.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly DataDefinition dataDefinition = new DataDefinition();

        /// <summary>Path given to Load; the .rpt file itself is never read.</summary>
        public string FileName { get; private set; }

        /// <summary>The DataTable or DataSet given to SetDataSource.</summary>
        public object DataSource { get; private set; }

        public DataDefinition DataDefinition { get { return dataDefinition; } }

        /// <summary>Name shown by the viewer: the .rpt file name, or the typed report's class name.</summary>
        public virtual string Name
        {
            get { return string.IsNullOrEmpty(FileName) ? GetType().Name : Path.GetFileNameWithoutExtension(FileName.Replace('\\', '/')); }
        }

        public void Load(string filename) { FileName = filename; }

        public void SetDataSource(DataTable dataTable) { DataSource = dataTable; }

        public void SetDataSource(DataSet dataSet) { DataSource = dataSet; }
    }

    /// <summary>Base of typed (compiled-in) reports such as RptVendor.</summary>
    public class ReportClass : ReportDocument
    {
    }

    public class DataDefinition
    {
        private readonly FormulaFieldDefinitions formulaFields = new FormulaFieldDefinitions();

        public FormulaFieldDefinitions FormulaFields { get { return formulaFields; } }
    }

    /// <summary>Formula fields by name; a name not seen before is created on first use.</summary>
    public class FormulaFieldDefinitions : IEnumerable<FormulaFieldDefinition>
    {
        private readonly List<FormulaFieldDefinition> fields = new List<FormulaFieldDefinition>();

        public FormulaFieldDefinition this[string name]
        {
            get
            {
                foreach (FormulaFieldDefinition f in fields)
                    if (string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase))
                        return f;
                FormulaFieldDefinition field = new FormulaFieldDefinition(name);
                fields.Add(field);
                return field;
            }
        }

        public int Count { get { return fields.Count; } }

        public IEnumerator<FormulaFieldDefinition> GetEnumerator() { return fields.GetEnumerator(); }

        IEnumerator IEnumerable.GetEnumerator() { return fields.GetEnumerator(); }
    }

    public class FormulaFieldDefinition
    {
        internal FormulaFieldDefinition(string name) { Name = name; Text = ""; }

        public string Name { get; private set; }

        /// <summary>The formula text, e.g. "'admin'" (a quoted string literal).</summary>
        public string Text { get; set; }
    }
}
