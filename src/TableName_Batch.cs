/*
 * Holds six fixed strings as public static fields, so other code can read these names from one
 * place without creating an instance.
 */
using System.Drawing.Imaging;

using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;

namespace ra.ce.fin.finMaster {
    public class TableName_Batch {
        public TableName_Batch() { }
        /// <summary>
        /// Each field's value matches the field's own name.
        /// </summary>
        public static string BLBatch = "BLBatch";
        public static string ARBatch = "ARBatch";
        public static string APBatch = "APBatch";
        public static string CBBatch = "CBBatch";
        public static string GLBatch = "GLBatch";
        public static string Financial = "Financial";
    }
}
