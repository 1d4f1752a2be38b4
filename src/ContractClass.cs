using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions for the Contract table: contracts of a state and the contract of a project
	/// </summary>
	public class ContractClass
	{
		private OleDbDataAdapter adapter;

		public ContractClass()
		{
			adapter = new OleDbDataAdapter("SELECT * FROM Contract", Form1.connection);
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

		public DataTable Select(object stateID)
		{
			DataTable dt = getTable();
			if (stateID != null)
			{
				setSelectCommand("SELECT ContractID, [Contract Number] FROM Contract WHERE StateID=? ORDER BY [Contract Number]", stateID);
				adapter.Fill(dt);
			}
			return dt;
		}

		public DataTable SelectByContractID(object[] contractIDs)
		{
			DataTable dt = getTable();
			if (contractIDs != null && contractIDs.Length > 0)
			{
				StringBuilder text = new StringBuilder("SELECT * FROM Contract WHERE");
				for (int i = 0; i < contractIDs.Length; i++)
				{
					if (i > 0)
						text.Append(" OR");
					text.Append(" ContractID=?");
				}
				setSelectCommand(text.ToString() + " ORDER BY [Contract Number]", contractIDs);
				adapter.Fill(dt);
			}
			return dt;
		}

		/// <summary>
		/// The number of the contract the project belongs to, "" when it has none
		/// </summary>
		public string getNumber(object projectID)
		{
			if (projectID != null)
			{
				setSelectCommand("SELECT Contract.[Contract Number] FROM (Contract INNER JOIN ContractProject ON Contract.ContractID = ContractProject.ContractID) WHERE ContractProject.ProjectID=?", projectID);
				return Convert.ToString(adapter.SelectCommand.ExecuteScalar());
			}
			return "";
		}

		public object getContractIDfromProjectID(object projectID)
		{
			if (projectID != null)
			{
				setSelectCommand("SELECT ContractID FROM ContractProject WHERE ProjectID=?", projectID);
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// The state of the contract with this number, null when there is no such contract
		/// </summary>
		public object getStateID(object contractNumber)
		{
			if (contractNumber != null)
			{
				setSelectCommand("SELECT StateID FROM Contract WHERE [Contract Number]=?", contractNumber.ToString());
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		/// <summary>
		/// The ID of the contract with this number, null when there is no such contract
		/// </summary>
		public object getContractID(object contractNumber)
		{
			if (contractNumber != null)
			{
				setSelectCommand("SELECT ContractID FROM Contract WHERE [Contract Number]=?", contractNumber.ToString());
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}

		public DataTable getTable()
		{
			DataTable dt = new DataTable("Contract");
			dt.Columns.Add("ContractID", typeof(int));
			dt.Columns.Add("Contract Number", typeof(string));
			dt.Columns.Add("StateID", typeof(int));
			return dt;
		}
	}
}
