/*
 * Reads and writes the ContractProject link table, where each row pairs a ContractID with a
 * ProjectID, through one OleDbDataAdapter on the shared Form1.connection. Each query method clears
 * the adapter's SelectCommand parameters, rewrites its text and adds fresh parameters, so calls on
 * one instance must not overlap. Results fill a new table shaped by getTable, and blank IDs pass
 * through getVal as DBNull.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions dealing with the relationships between contracts and projects
	/// </summary>
	public class ContractProjectClass
	{
		/// <summary>
		/// Shared by every method: its SelectCommand is rewritten on each call, and each delete
		/// replaces its DeleteCommand.
		/// </summary>
		private OleDbDataAdapter adapter;
		public ContractProjectClass()
		{
			// Create OLEDB Adapter object
			adapter = new OleDbDataAdapter("SELECT * FROM ContractProject", Form1.connection);
		}

		/// <summary>
		/// Returns the rows for one contract-project pair, or an empty two-column table if either
		/// ID is null; a blank ID becomes DBNull and, since NULL compares equal to nothing in SQL,
		/// matches no rows.
		/// </summary>
		public DataTable Select(object contractID, object projectID)
		{
			DataTable table = getTable();
			if(contractID != null && projectID != null)
			{				
				// Parameters are matched to the placeholders by the order they are added, so the
				// SQL and the Add calls must keep the same order.
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT * FROM ContractProject WHERE ContractID=@ContractID"
					+ " AND ProjectID=@ProjectID"; 
				adapter.SelectCommand.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractID);
				adapter.SelectCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectID);
				adapter.Fill(table);				
			}
			return table;
		}

		public bool RelationshipExists(object contractID, object projectID)
		{
			DataTable table = getTable();

			if(contractID != null && projectID != null)
			{				
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT * FROM ContractProject WHERE ContractID=@ContractID"
					+ " AND ProjectID=@ProjectID"; 
				adapter.SelectCommand.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractID);
				adapter.SelectCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectID);
				adapter.Fill(table);
				
				if(table.Rows.Count > 0)				
					return true;				
			}
			return false;
		}

		public DataTable Select(object [] contractIDs)
		{
			DataTable table = getTable();
			if(contractIDs != null && contractIDs.Length > 0)			
			{
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT * FROM ContractProject WHERE";
				// For IDs {3, 7} the loop builds WHERE ContractID=@ContractID0 OR
				// ContractID=@ContractID1, with one numbered parameter per element; a null or
				// empty array skips the query and returns an empty table.
				for(int i = 0; i < contractIDs.Length; ++i)
				{
					if(i > 0)
						adapter.SelectCommand.CommandText += " OR";
					adapter.SelectCommand.CommandText += " ContractID=@ContractID" + i;
					adapter.SelectCommand.Parameters.Add("@ContractID" + i, System.Data.OleDb.OleDbType.Integer).Value = getVal(contractIDs[i]);
				}
				adapter.Fill(table);				
			}
			return table;
		}

		/// <summary>
		/// Removes every link of the project. ExecuteNonQuery, unlike Fill, needs Form1.connection
		/// already open.
		/// </summary>
		public void DeleteByProjectID(object projectID)
		{
			if(projectID != null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM ContractProject WHERE ProjectID=@ProjectID", 
					Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectID);
				adapter.DeleteCommand.ExecuteNonQuery();
			}			
		}

		/// <summary>
		/// Runs the unfiltered delete through the SelectCommand, so the next query must set its own
		/// text again, as each method here does.
		/// </summary>
		public void DeleteAll()
		{
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "DELETE FROM ContractProject";
				adapter.SelectCommand.ExecuteNonQuery();
		}

		public void DeleteByContractID(object contractID)
		{
			if(contractID != null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM ContractProject WHERE ContractID=@ContractID", 
					Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractID);
				adapter.DeleteCommand.ExecuteNonQuery();
			}			
		}

		public DataTable Select(object contractID)
		{
			DataTable table = getTable();
			if(contractID != null)
			{				
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT * FROM ContractProject WHERE ContractID=@ContractID"; 
				adapter.SelectCommand.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractID);
				adapter.Fill(table);				
			}
			return table;
		}

		/// <summary>
		/// Returns the first ContractID found for the project, or null when no row matches or the
		/// ID is null; when several contracts are linked, only one comes back.
		/// </summary>
		public object getContractID(object projectID)
		{
			if(projectID != null)
			{
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT ContractID FROM ContractProject WHERE ProjectID=@ProjectID";
				adapter.SelectCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectID);
				return  adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// Builds the empty schema that the Fill calls load into, so both ID columns are Int32 even
		/// when no row is returned.
		/// </summary>
		public DataTable getTable()
		{
			DataTable dtTable = new DataTable("ContractProject");
			dtTable.Columns.Add("ContractID", typeof(System.Int32));
			dtTable.Columns.Add("ProjectID", typeof(System.Int32));			
			return dtTable;			
		}

		public DataTable Select()
		{
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "SELECT * FROM ContractProject";
			DataTable table = getTable();
			adapter.Fill(table);
			return table;
		}

		/// <summary>
		/// Null, empty or whitespace-only values, such as " ", become DBNull.Value.
		/// </summary>
		private object getVal(object val)
		{
			if(val == null || val.ToString().Trim().Length == 0)
				return DBNull.Value;
			return val;
		}

		public void Insert(object contractID, object projectID)
		{
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "SELECT ContractID FROM ContractProject WHERE ContractID=@ContractID" +
				" AND ProjectID=@ProjectID";
			adapter.SelectCommand.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractID);
			adapter.SelectCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectID);
				
			object exists = adapter.SelectCommand.ExecuteScalar();
			
			// ExecuteScalar yields null when no row matches, so the insert runs only for a new
			// pair and a repeated call leaves a single row.
			if(exists == null)
			{
				// Insert new record
				StringBuilder command = new StringBuilder("INSERT INTO ContractProject (");
			
				command.Append("ContractID, ProjectID ) VALUES " 
					+ "(@ContractID, @ProjectID )");

				OleDbCommand cmd = new OleDbCommand(command.ToString(), Form1.connection);
				cmd.Parameters.Add("@ContractID", System.Data.OleDb.OleDbType.BigInt).Value = getVal(contractID);
				cmd.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.BigInt).Value = getVal(projectID);
				
				cmd.ExecuteNonQuery();
			} 		
		}
	}
}
