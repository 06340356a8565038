using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common
{
	/// <summary>
	/// One connection, named in App.config's connectionStrings, for the screens that read and
	/// write their tables directly.
	/// </summary>
	public class DBMethods
	{
		private SqlConnection conn;

		public SqlConnection MSSQLConnection { get { return conn; } }

		public bool OpenDBConnection(string connectionName)
		{
			try
			{
				conn = new SqlConnection(ConfigurationManager.ConnectionStrings[connectionName].ConnectionString);
				conn.Open();
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>True when every one of the tables exists.</summary>
		public bool CheckDBTable(string[] tableNames)
		{
			try
			{
				foreach (string table in tableNames)
					new SqlCommand("SELECT TOP 0 * FROM " + table, conn).ExecuteNonQuery();
				return true;
			}
			catch (SqlException)
			{
				return false;
			}
		}

		/// <summary>Fills ds.Tables[tableName] afresh with the result of sql.</summary>
		public bool GetTableRecords(string tableName, string sql, ref DataSet ds)
		{
			try
			{
				if (ds.Tables.Contains(tableName)) ds.Tables[tableName].Clear();
				new SqlDataAdapter(sql, conn).Fill(ds, tableName);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}

		/// <summary>True when sql finds something: a row whose first value is neither null nor 0.</summary>
		public bool FetchRecord(string sql)
		{
			object value = new SqlCommand(sql, conn).ExecuteScalar();
			return value != null && value != DBNull.Value && Convert.ToString(value) != "0";
		}
	}
}
