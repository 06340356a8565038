using System.Windows.Forms;



namespace ra.ce.fin.finMaster
{
//--->
public delegate void RefreshCustList();    
   
}
