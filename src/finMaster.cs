using System.Windows.Forms;

using DevExpress.XtraGrid.Views.Grid;

using ra.Library.DBComponents;
using ra.ce.common;
using ra.ce.fin.finLib;
using ra.ce.master;  

namespace ra.ce.fin.finMaster
{
//--->
public delegate void RefreshCustList();    
   
}
