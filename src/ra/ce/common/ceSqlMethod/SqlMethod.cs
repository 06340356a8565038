using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace ra.ce.common.ceSqlMethod
{
	/// <summary>
	/// One database connection of App.config's connectionStrings and its work: filling and
	/// updating DataSets, counts and statements, one open transaction, the last error. Each of
	/// sqlFinance, sqlMaster, sqlWork, sqlWorkRef and sqlCRM hands on to one of these.
	/// </summary>
	public class SqlMethod
	{
		private readonly string name;
		private SqlConnection conn;
		private SqlTransaction tran;
		public string errMsg = "";

		public SqlMethod(string connectionName)
		{
			name = connectionName;
		}

		/// <summary>The open connection, opened on first use and again after a drop.</summary>
		public SqlConnection GetConnection
		{
			get
			{
				if (conn == null)
					conn = new SqlConnection(ConfigurationManager.ConnectionStrings[name].ConnectionString);
				if (conn.State != ConnectionState.Open)
				{
					conn.Close();
					conn.Open();
					tran = null;
				}
				return conn;
			}
		}

		public SqlTransaction GetTransaction { get { return tran; } }

		public string SqlDatabaseName
		{
			get { return new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings[name].ConnectionString).InitialCatalog; }
		}

		/// <summary>A command on this connection, in its open transaction, with args as @p0, @p1...</summary>
		private SqlCommand Command(string sql, params object[] args)
		{
			SqlCommand cmd = new SqlCommand(sql, GetConnection);
			cmd.Transaction = tran;
			for (int i = 0; i < args.Length; i++)
				cmd.Parameters.AddWithValue("@p" + i, args[i] ?? DBNull.Value);
			return cmd;
		}

		private bool Fail(Exception ex)
		{
			errMsg = ex.Message;
			return false;
		}

		/// <summary>
		/// Fills ds.Tables[tableName] afresh with the result of sql (its values args as @p0,
		/// @p1...), through the adapter (made when null), whose select command becomes sql. With
		/// append the rows are added to those already there.
		/// </summary>
		public bool OpenTable(string tableName, string sql, ref DataSet ds, ref SqlDataAdapter adapter, bool append, params object[] args)
		{
			try
			{
				if (ds == null) ds = new DataSet();
				if (adapter == null) adapter = new SqlDataAdapter();
				adapter.SelectCommand = Command(sql, args);
				if (!append && ds.Tables.Contains(tableName)) ds.Tables[tableName].Clear();
				adapter.Fill(ds, tableName);
				return true;
			}
			catch (Exception ex) { return Fail(ex); }
		}

		public bool UpdateTable(string tableName, ref SqlDataAdapter adapter, ref DataSet ds)
		{
			try
			{
				adapter.Update(ds, tableName);
				return true;
			}
			catch (Exception ex) { return Fail(ex); }
		}

		public bool ExecuteNonQuery(string sql)
		{
			try
			{
				Command(sql).ExecuteNonQuery();
				return true;
			}
			catch (Exception ex) { return Fail(ex); }
		}

		public bool ExecuteScalarNumRec(string sql, ref int count, params object[] args)
		{
			try
			{
				count = Convert.ToInt32(Command(sql, args).ExecuteScalar());
				return true;
			}
			catch (Exception ex) { return Fail(ex); }
		}

		/// <summary>True when the count that sql returns is 0: the key is free.</summary>
		public bool ChkPrimary(string countSql)
		{
			int count = 0;
			return ExecuteScalarNumRec(countSql, ref count) && count == 0;
		}

		public bool RecordExist(string sql, ref bool found)
		{
			try
			{
				using (SqlDataReader reader = Command(sql).ExecuteReader())
					found = reader.Read();
				return true;
			}
			catch (Exception ex) { return Fail(ex); }
		}

		public void BeginTrans()
		{
			tran = GetConnection.BeginTransaction();
		}

		public void CommitTrans()
		{
			if (tran != null) tran.Commit();
			tran = null;
		}

		/// <summary>Rolls back the open transaction; nothing happens when none is open.</summary>
		public void RollbackTrans()
		{
			try
			{
				if (tran != null) tran.Rollback();
			}
			catch (Exception ex) { Fail(ex); }
			tran = null;
		}
	}
}
