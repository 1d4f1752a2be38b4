using System;
using System.Data;
using System.Data.OleDb;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions for the States table (states and agencies)
	/// </summary>
	public class StateClass
	{
		private OleDbDataAdapter adapter;

		public StateClass()
		{
			adapter = new OleDbDataAdapter("SELECT * FROM States", Form1.connection);
		}

		/// <summary>
		/// Sets the text of the select command and binds the given values to its parameters in order
		/// </summary>
		private void setSelectCommand(string commandText, params object[] values)
		{
			adapter.SelectCommand.CommandText = commandText;
			adapter.SelectCommand.Parameters.Clear();
			for (int i = 0; i < values.Length; i++)
				adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
		}

		/// <summary>
		/// The states whose Added flag is the one given, by name
		/// </summary>
		public DataTable Select(bool added)
		{
			DataTable dt = getTable();
			setSelectCommand("SELECT StateID, [State Name] FROM States WHERE Added=? ORDER BY [State Name]");
			adapter.SelectCommand.Parameters.Add("@Added", OleDbType.Boolean).Value = added;
			adapter.Fill(dt);
			return dt;
		}

		public string getStateName(object stateID)
		{
			if (stateID != null)
			{
				setSelectCommand("SELECT [State Name] FROM States WHERE StateID=?", stateID);
				return Convert.ToString(adapter.SelectCommand.ExecuteScalar());
			}
			return "";
		}

		/// <summary>
		/// The ID of the state with this name, null when there is none
		/// </summary>
		public object getStateID(object stateName)
		{
			if (stateName != null)
			{
				setSelectCommand("SELECT StateID FROM States WHERE [State Name]=?", stateName.ToString());
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		public DataTable getTable()
		{
			DataTable dt = new DataTable("States");
			dt.Columns.Add("StateID", typeof(int));
			dt.Columns.Add("State Name", typeof(string));
			return dt;
		}
	}
}
