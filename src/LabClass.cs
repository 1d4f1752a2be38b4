using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions for the Lab table
	/// </summary>
	public class LabClass
	{
		private OleDbDataAdapter adapter;

		public LabClass()
		{
			adapter = new OleDbDataAdapter("SELECT * FROM Lab", Form1.connection);
		}

		private object getVal(object val)
		{
			if (val == null || val.ToString().Trim().Length == 0)
				return DBNull.Value;
			return val;
		}

		/// <summary>
		/// The ID of the lab with this name, null when there is none
		/// </summary>
		public object getLabID(object labName)
		{
			if (labName != null)
			{
				adapter.SelectCommand.CommandText = "SELECT LabID FROM Lab WHERE [Lab Name]=@LabName";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@LabName", OleDbType.WChar).Value = labName.ToString();
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// The name of the lab with this ID, "" when there is none
		/// </summary>
		public string getName(object labID)
		{
			if (labID != null)
			{
				adapter.SelectCommand.CommandText = "SELECT [Lab Name] FROM Lab WHERE LabID=@LabID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@LabID", OleDbType.Integer).Value = labID;
				object name = adapter.SelectCommand.ExecuteScalar();
				if (name != null)
					return name.ToString();
			}
			return "";
		}

		/// <summary>
		/// Adds the lab and returns its new LabID
		/// </summary>
		public object Insert(object labName, object stateID)
		{
			StringBuilder sb = new StringBuilder("INSERT INTO Lab (");
			sb.Append("[Lab Name], StateID ) VALUES (@LabName, @StateID )");
			OleDbCommand command = new OleDbCommand(sb.ToString(), Form1.connection);
			command.Parameters.Add("@LabName", OleDbType.WChar).Value = getVal(labName);
			command.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);
			command.ExecuteNonQuery();
			command.CommandText = "SELECT @@IDENTITY";
			return command.ExecuteScalar();
		}
	}
}
