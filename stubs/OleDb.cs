/*
 * Stand-in for the System.Data.OleDb classes the display program calls, which Mono does not
 * implement and which would need the Jet engine: it hands each call on to Mono.Data.Sqlite and
 * opens the file that the connection string's Data Source names as an SQLite database. The
 * program's SQL, with its ? parameters, runs there as written. Compiled into the program only
 * where the OS is not Windows, where these source types win over System.Data's (warning CS0436).
 */
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	internal class OleDbConnection
	{
		internal readonly SqliteConnection Connection;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			Connection = new SqliteConnection("Data Source=" + builder["Data Source"] + ";FailIfMissing=True");
		}

		public void Open()
		{
			Connection.Open();
		}

		public void Close()
		{
			Connection.Close();
		}
	}

	internal class OleDbParameterCollection
	{
		private readonly SqliteParameterCollection parameters;

		internal OleDbParameterCollection(SqliteParameterCollection parameters)
		{
			this.parameters = parameters;
		}

		public void Clear()
		{
			parameters.Clear();
		}

		/// <summary>
		/// OleDb binds parameters by position, whatever their names: so does this.
		/// </summary>
		public void AddWithValue(string parameterName, object value)
		{
			parameters.Add(new SqliteParameter { Value = value });
		}
	}

	internal class OleDbCommand
	{
		private readonly SqliteCommand command;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			command = new SqliteCommand(cmdText, connection.Connection);
			Parameters = new OleDbParameterCollection(command.Parameters);
		}

		public string CommandText
		{
			get { return command.CommandText; }
			set { command.CommandText = value; }
		}

		public OleDbParameterCollection Parameters { get; private set; }

		public OleDbDataReader ExecuteReader()
		{
			return new OleDbDataReader(command.ExecuteReader());
		}

		public int ExecuteNonQuery()
		{
			return command.ExecuteNonQuery();
		}
	}

	internal class OleDbDataReader
	{
		private readonly SqliteDataReader reader;

		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}

		public bool Read()
		{
			return reader.Read();
		}

		public object this[int ordinal]
		{
			get { return reader[ordinal]; }
		}

		public void Close()
		{
			reader.Close();
		}
	}

	internal class OleDbDataAdapter
	{
		private readonly SqliteDataAdapter adapter;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			adapter = new SqliteDataAdapter(selectCommandText, selectConnection.Connection);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			return adapter.Fill(dataSet, srcTable);
		}
	}
}
