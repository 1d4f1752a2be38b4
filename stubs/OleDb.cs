// Stand-in for System.Data.OleDb with the Jet/Access provider, which can't be had here.
// It plays Jet over an SQLite file through Mono.Data.Sqlite: only the members PribeLio calls.
// What Jet does and this does too: Data Source="path" names the file and Open fails when it is
// missing; parameters bind by position whatever their names; SELECT @@IDENTITY gives the last
// AutoNumber; "text" is a string literal; values are converted to their OleDbType; integers
// come back as Int32; text compares ignore case (the schema declares them COLLATE NOCASE).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public enum OleDbType { Integer, Double, WChar, BigInt, SmallInt, VarWChar, Date, Boolean, VarChar, LongVarWChar }

	public class OleDbConnection
	{
		private string connectionString = "";
		internal SqliteConnection Inner;

		public OleDbConnection() { }

		public string ConnectionString
		{
			get { return connectionString; }
			set { connectionString = value; }
		}

		public ConnectionState State
		{
			get { return Inner == null ? ConnectionState.Closed : Inner.State; }
		}

		/// <summary>The file named by Data Source="..."; Windows separators are turned into this system's.</summary>
		internal string FilePath
		{
			get
			{
				Match m = Regex.Match(connectionString, "Data Source=\"?([^\";]*)\"?", RegexOptions.IgnoreCase);
				return m.Groups[1].Value.Replace('\\', Path.DirectorySeparatorChar);
			}
		}

		public void Open()
		{
			string path = FilePath;
			if (!File.Exists(path))
				throw new OleDbException("Could not find file '" + path + "'.");
			Inner = new SqliteConnection("Data Source=" + path + ";Version=3;FailIfMissing=True");
			Inner.Open();
			using (SqliteCommand check = new SqliteCommand("SELECT count(*) FROM sqlite_master", Inner))
			{
				try { check.ExecuteScalar(); }
				catch (SqliteException e) { Close(); throw new OleDbException("Unrecognized database format '" + path + "'. " + e.Message); }
			}
		}

		public void Close()
		{
			if (Inner != null)
				Inner.Close();
			Inner = null;
		}
	}

	public class OleDbException : Exception
	{
		public OleDbException(string message) : base(message) { }
	}

	public class OleDbParameter
	{
		public string ParameterName;
		public OleDbType? OleDbType;
		public int Size;
		public string SourceColumn;
		public object Value;

		public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
		public OleDbParameter(string name, OleDbType type) { ParameterName = name; OleDbType = type; }
		public OleDbParameter(string name, OleDbType type, int size) : this(name, type) { Size = size; }
		public OleDbParameter(string name, OleDbType type, int size, string sourceColumn) : this(name, type, size) { SourceColumn = sourceColumn; }
		public OleDbParameter(string name, OleDbType type, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
			: this(name, type, size, sourceColumn) { Value = value; }

		/// <summary>The value as Jet would store it for the parameter's type: dates and numbers may come as strings.</summary>
		internal object JetValue()
		{
			if (Value == null || Value == DBNull.Value || OleDbType == null)
				return Value ?? DBNull.Value;
			switch (OleDbType.Value)
			{
				case System.Data.OleDb.OleDbType.Integer: return Convert.ToInt32(Value);
				case System.Data.OleDb.OleDbType.BigInt: return Convert.ToInt64(Value);
				case System.Data.OleDb.OleDbType.SmallInt: return Convert.ToInt16(Value);
				case System.Data.OleDb.OleDbType.Double: return Convert.ToDouble(Value);
				case System.Data.OleDb.OleDbType.Date: return Convert.ToDateTime(Value);
				case System.Data.OleDb.OleDbType.Boolean: return Convert.ToBoolean(Value);
				default: return Convert.ToString(Value);
			}
		}
	}

	public class OleDbParameterCollection : List<OleDbParameter>
	{
		public OleDbParameter Add(string name, OleDbType type) { OleDbParameter p = new OleDbParameter(name, type); Add(p); return p; }
		public OleDbParameter Add(string name, OleDbType type, int size) { OleDbParameter p = new OleDbParameter(name, type, size); Add(p); return p; }
		public OleDbParameter AddWithValue(string name, object value) { OleDbParameter p = new OleDbParameter(name, value); Add(p); return p; }
		public void AddRange(OleDbParameter[] values) { base.AddRange(values); }
	}

	public class OleDbCommand
	{
		public string CommandText = "";
		public OleDbConnection Connection;
		private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

		public OleDbCommand() { }
		public OleDbCommand(string commandText) { CommandText = commandText; }
		public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

		public OleDbParameterCollection Parameters { get { return parameters; } }

		/// <summary>
		/// Jet SQL as SQLite reads it: @@IDENTITY, "literals" and named placeholders, which bind by position.
		/// </summary>
		internal static string ToSqlite(string sql)
		{
			StringBuilder sb = new StringBuilder();
			for (int i = 0; i < sql.Length; i++)
			{
				char c = sql[i];
				if (c == '\'' || c == '[')
				{
					int end = sql.IndexOf(c == '[' ? ']' : '\'', i + 1);
					if (end < 0) end = sql.Length - 1;
					sb.Append(sql, i, end - i + 1);
					i = end;
				}
				else if (c == '"')
				{
					// "" inside the literal is one quote (SampleClass and TesterIDClass double them).
					int end = i + 1;
					while (end < sql.Length && (sql[end] != '"' || (end + 1 < sql.Length && sql[end + 1] == '"')))
						end += sql[end] == '"' ? 2 : 1;
					sb.Append('\'').Append(sql.Substring(i + 1, Math.Min(end, sql.Length) - i - 1).Replace("\"\"", "\"").Replace("'", "''")).Append('\'');
					i = end;
				}
				else if (string.Compare(sql, i, "@@IDENTITY", 0, 10, StringComparison.OrdinalIgnoreCase) == 0)
				{
					sb.Append("last_insert_rowid()");
					i += 9;
				}
				else if (c == '@')
				{
					while (i + 1 < sql.Length && (char.IsLetterOrDigit(sql[i + 1]) || sql[i + 1] == '_'))
						i++;
					sb.Append('?');
				}
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		private SqliteCommand Prepare()
		{
			SqliteCommand cmd = new SqliteCommand(ToSqlite(CommandText), Connection.Inner);
			foreach (OleDbParameter p in parameters)
				cmd.Parameters.Add(new SqliteParameter { Value = p.JetValue() });
			return cmd;
		}

		/// <summary>Runs the command on the connection, opening it for this call if it is closed.</summary>
		internal T Run<T>(Func<SqliteCommand, T> action)
		{
			bool wasClosed = Connection.State != ConnectionState.Open;
			if (wasClosed)
				Connection.Open();
			try
			{
				using (SqliteCommand cmd = Prepare())
					return action(cmd);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message + " [" + CommandText + "]");
			}
			finally
			{
				if (wasClosed)
					Connection.Close();
			}
		}

		/// <summary>Jet has no 64-bit integers: they come back as Int32.</summary>
		internal static object JetResult(object value)
		{
			if (value is long && (long)value >= int.MinValue && (long)value <= int.MaxValue)
				return (int)(long)value;
			return value;
		}

		internal static Type JetType(Type type)
		{
			return type == typeof(long) ? typeof(int) : type;
		}

		public int ExecuteNonQuery()
		{
			return Run(cmd => cmd.ExecuteNonQuery());
		}

		/// <summary>The first column of the first row, or null when there is no row.</summary>
		public object ExecuteScalar()
		{
			return Run(cmd =>
			{
				using (SqliteDataReader r = cmd.ExecuteReader())
					return r.Read() ? JetResult(r.GetValue(0)) : null;
			});
		}
	}

	public class OleDbDataAdapter
	{
		public OleDbCommand SelectCommand;
		public OleDbCommand InsertCommand;
		public OleDbCommand DeleteCommand;
		private readonly DataTableMappingCollection tableMappings = new DataTableMappingCollection();

		public OleDbDataAdapter() { }
		public OleDbDataAdapter(string selectCommandText, OleDbConnection connection)
		{
			SelectCommand = new OleDbCommand(selectCommandText, connection);
		}

		public DataTableMappingCollection TableMappings { get { return tableMappings; } }

		public int Fill(DataSet dataSet)
		{
			string name = tableMappings.Contains("Table") ? tableMappings["Table"].DataSetTable : "Table";
			DataTable table = dataSet.Tables[name] ?? dataSet.Tables.Add(name);
			return Fill(table);
		}

		/// <summary>Adds the result's rows to the table, adding the columns it lacks.</summary>
		public int Fill(DataTable table)
		{
			return SelectCommand.Run(cmd =>
			{
				int count = 0;
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					DataColumn[] columns = new DataColumn[r.FieldCount];
					for (int i = 0; i < r.FieldCount; i++)
					{
						string name = r.GetName(i);
						columns[i] = table.Columns[name] ?? table.Columns.Add(name, OleDbCommand.JetType(r.GetFieldType(i)));
					}
					table.BeginLoadData();
					while (r.Read())
					{
						DataRow row = table.NewRow();
						for (int i = 0; i < columns.Length; i++)
							row[columns[i]] = r.IsDBNull(i) ? DBNull.Value : OleDbCommand.JetResult(r.GetValue(i));
						table.Rows.Add(row);
						row.AcceptChanges();
						count++;
					}
					table.EndLoadData();
				}
				return count;
			});
		}
	}
}
