// Stand-in for System.Data.OleDb, which Mono does not implement. Compiled into K40BQ under the
// same names, so these classes win over Mono's (CS0436); each hands its work on to
// Mono.Data.Sqlite, and the connection string names a SQLite file ("Data Source=K40BQ.db").
// Only the members that DataManager calls.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal SqliteConnection Inner;

		public string ConnectionString { get; set; }

		public void Open()
		{
			Inner = new SqliteConnection(ConnectionString);
			Inner.Open();
		}

		public void Close()
		{
			if (Inner != null)
			{
				Inner.Close();
			}
		}

		public OleDbTransaction BeginTransaction()
		{
			return new OleDbTransaction(Inner.BeginTransaction());
		}
	}

	public class OleDbTransaction
	{
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(SqliteTransaction inner)
		{
			Inner = inner;
		}

		public void Commit()
		{
			Inner.Commit();
		}

		public void Rollback()
		{
			Inner.Rollback();
		}
	}

	public class OleDbCommand
	{
		private readonly SqliteCommand _inner;

		public OleDbCommand(string sql, OleDbConnection connection)
		{
			_inner = new SqliteCommand(sql, connection.Inner);
		}

		public OleDbTransaction Transaction
		{
			set { _inner.Transaction = value.Inner; }
		}

		public object ExecuteScalar()
		{
			return _inner.ExecuteScalar();
		}

		public int ExecuteNonQuery()
		{
			return _inner.ExecuteNonQuery();
		}
	}

	public class OleDbDataAdapter
	{
		private readonly SqliteDataAdapter _inner;

		public OleDbDataAdapter(string sql, OleDbConnection connection)
		{
			_inner = new SqliteDataAdapter(sql, connection.Inner);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return _inner.Fill(dataSet, srcTable);
		}
	}
}
