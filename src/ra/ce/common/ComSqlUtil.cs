using System.Data.SqlClient;

namespace ra.ce.common
{
	/// <summary>
	/// Puts an adapter's insert, update and delete commands into an open transaction and takes
	/// them out again.
	/// </summary>
	public class ComSqlUtil
	{
		public static void SetTrans(ref SqlDataAdapter adapter, SqlTransaction tran, bool insertCmd, bool updateCmd, bool deleteCmd)
		{
			if (insertCmd && adapter.InsertCommand != null) adapter.InsertCommand.Transaction = tran;
			if (updateCmd && adapter.UpdateCommand != null) adapter.UpdateCommand.Transaction = tran;
			if (deleteCmd && adapter.DeleteCommand != null) adapter.DeleteCommand.Transaction = tran;
		}

		public static void FreeTrans(ref SqlDataAdapter adapter)
		{
			SetTrans(ref adapter, null, true, true, true);
		}
	}
}
