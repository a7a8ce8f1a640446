// Stands in for System.Data.OleDb (Mono's throws NotImplementedException) and SQL Server: the
// members the project calls, handed on to MySqlConnector and MariaDB. Of the T-SQL the code uses,
// it translates what MariaDB lacks: CONVERT(DATETIME, x, 120), and Count(*) from ExecuteScalar
// comes back as Int32 as SQL Server gives it. "?" parameters bind by position.
using System.Collections.Generic;
using System.Data.Common;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace System.Data.OleDb
{
	public class OleDbConnection
	{
		internal MySqlConnection Inner;

		// Provider=SQLOLEDB;Data Source=...;User ID=...;Password=...
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder ole = new DbConnectionStringBuilder { ConnectionString = connectionString };
			MySqlConnectionStringBuilder my = new MySqlConnectionStringBuilder { GuidFormat = MySqlGuidFormat.None };
			foreach (string key in new[] { "Data Source", "User ID", "Password" })
				if (ole.ContainsKey(key)) my[key] = ole[key];
			Inner = new MySqlConnection(my.ConnectionString);
		}

		public void Open() { Inner.Open(); }
		public void Close() { Inner.Close(); }
		public void ChangeDatabase(string database) { Inner.ChangeDatabase(database); }
	}

	public class OleDbParameter
	{
		public object Value { get; set; }
		public OleDbParameter(string name, object value) { Value = value; }
	}

	public class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter AddWithValue(string parameterName, object value)
		{
			OleDbParameter p = new OleDbParameter(parameterName, value);
			Add(p);
			return p;
		}
	}

	public class OleDbCommand
	{
		public OleDbConnection Connection { get; set; }
		public string CommandText { get; set; }
		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();

		public OleDbCommand() { }
		internal OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

		internal MySqlCommand ToMySql()
		{
			string sql = Regex.Replace(CommandText, @"CONVERT\s*\(\s*DATETIME\s*,\s*([^,()]+?)\s*,\s*120\s*\)",
				"CAST($1 AS DATETIME)", RegexOptions.IgnoreCase);
			MySqlCommand cmd = new MySqlCommand(sql, Connection.Inner);
			foreach (OleDbParameter p in Parameters) cmd.Parameters.Add(new MySqlParameter { Value = p.Value });
			return cmd;
		}

		public int ExecuteNonQuery()
		{
			using (MySqlCommand cmd = ToMySql()) return cmd.ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			object o;
			using (MySqlCommand cmd = ToMySql()) o = cmd.ExecuteScalar();
			return o is long ? (object)(int)(long)o : o;
		}
	}

	public class OleDbDataAdapter
	{
		internal MySqlDataAdapter Inner = new MySqlDataAdapter();
		public OleDbCommand SelectCommand { get; }

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public int Fill(DataSet dataSet, string srcTable)
		{
			Inner.SelectCommand = SelectCommand.ToMySql();
			return Inner.Fill(dataSet, srcTable);
		}

		// Writes the table's changes with the commands an OleDbCommandBuilder made from the select.
		public int Update(DataSet dataSet, string srcTable)
		{
			Inner.SelectCommand = SelectCommand.ToMySql();
			return Inner.Update(dataSet, srcTable);
		}
	}

	public class OleDbCommandBuilder
	{
		MySqlCommandBuilder inner;
		public OleDbCommandBuilder(OleDbDataAdapter adapter) { inner = new MySqlCommandBuilder(adapter.Inner); }
	}
}
