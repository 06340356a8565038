/*
 * Holds one expense-code record as five public string fields: Code, Branch, Description, GL_Code
 * and Category.
 */
using System.ComponentModel;
using System.Windows.Forms;



namespace ra.ce.fin.finMaster
{
	//====================================
    public struct Fields_ExpensesCode
	//------------------------------------
	{
        public string Code;
        public string Branch;
		public string Description;
		public string GL_Code ;
		public string Category;
    }

}
