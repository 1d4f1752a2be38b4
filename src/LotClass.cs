using System;
using System.Data;
using System.Data.OleDb;
using System.Text;


namespace PRIBELIO
{
	/// <summary>
	/// Summary description for LotClass.
	/// </summary>
	public class LotClass
	{
		#region Constructors and Private Variables
		/// <summary>
		/// A single adapter serves every query. Each call replaces the SelectCommand text and
		/// parameters, so calls must not overlap.
		/// </summary>
		private OleDbDataAdapter adapter;
		/// <summary>
		/// Initializes a new instance of LotClass with default values
		/// </summary>
		public LotClass()
		{
			// Construct adapter used to connect and run commands on the database
			adapter = new OleDbDataAdapter("SELECT * FROM Lot",Form1.connection);				
		}

		/// <summary>
		/// Sets the text of the select command and binds the given values to its parameters in order
		/// </summary>
		private void setSelectCommand(string commandText, params object[] values)
		{
			adapter.SelectCommand.CommandText = commandText;
			adapter.SelectCommand.Parameters.Clear();
			for (int i = 0; i < values.Length; i++)
			{
				// OleDb binds parameters by position and ignores the names, so values must follow
				// the order of the ? marks. Null becomes DBNull.
				adapter.SelectCommand.Parameters.AddWithValue("@p" + i, values[i] ?? DBNull.Value);
			}
		}
        /// <summary>
        /// DataTable for Lot to be filled out
        /// </summary>
        /// <param name="lotID">ID of the lot the user would like to update</param>
        /// <returns>DataTable of lot with lotID</returns>
		public DataTable Select(object lotID)
		{

			DataTable dataTable = getTable();
			// A null ID returns the empty typed table without querying.
			if (lotID!=null)
			{
				setSelectCommand("SELECT * FROM Lot WHERE LotID=?", lotID);
				adapter.Fill(dataTable);			
			}
			return dataTable;
		}

        /// <summary>
        /// Creates a new DataTable to hold the distinct of the lot number 
        /// </summary>
        /// <returns>The DataTable that will hold the distinct of the lot numbers</returns>
		public DataTable SelectDISTINCTLotNumber()
		{
			setSelectCommand("Select DISTINCT [Lot Number] FROM Lot WHERE ([Lot Number] IS NOT NULL)");
			DataTable dataTable = getTable();
			adapter.Fill(dataTable);
			return dataTable;
		}
        /// <summary>
        /// Select the Lot from the database using the projectID, itemID, and characteristicID values given
        /// </summary>
        /// <param name="projectID">The integer value of the project</param>
        /// <param name="itemID">The integer value of the item</param>
        /// <param name="characteristicID">The integer value of the characteristic</param>
        /// <returns>The DataTable with the Lot from the database using projectID, itemID, and characteristicID</returns>
		public DataTable Select(object projectID, object itemID, object characteristicID)
		{
			DataTable dataTable = getTable();
			if (projectID!=null && itemID !=null && characteristicID!=null)
			{
				setSelectCommand("SELECT * FROM Lot WHERE (ProjectID = ?) AND (ItemID = ?) AND (CharacteristicID = ?) ORDER BY [Lot Number]",
					projectID, itemID, characteristicID);
				adapter.Fill(dataTable);			
			}
			return dataTable;
		}

        /// <summary>
        /// Select the distinct lot numbers from the database using the projectID and itemID values given
        /// </summary>
        /// <param name="projectID">The integer value of the project</param>
        /// <param name="itemID">The integer value of the item</param>
        /// <returns>The DataTable with the distinct Lot numbers from the database using projectID and itemID</returns>
		public DataTable SelectDISTINCT(object projectID, object itemID)
		{
			DataTable dataTable = getTable();
			if (projectID!=null && itemID !=null)
			{
				setSelectCommand("SELECT DISTINCT [Lot Number] FROM Lot WHERE (ProjectID = ?) AND (ItemID = ?) ORDER BY [Lot Number]",
					projectID, itemID);
				adapter.Fill(dataTable);			
			}
			return dataTable;
		}

        /// <summary>
        /// Select the distinct LotID from the database using the projectID and itemID values given
        /// </summary>
        /// <param name="projectID">The integer value of the project</param>
        /// <param name="itemID">The integer value of the item</param>
        /// <returns>The DataTable with the distinct LotID from the database using projectID and itemID</returns>
		public DataTable SelectDISTINCTLotID(object projectID, object itemID)
		{
			DataTable dataTable = getTable();
			if (projectID!=null && itemID !=null)
			{
				setSelectCommand("SELECT DISTINCT LotID FROM Lot WHERE (ProjectID = ?) AND (ItemID = ?) ORDER BY LotID",
					projectID, itemID);
				adapter.Fill(dataTable);			
			}
			return dataTable;
		}
        /// <summary>
        /// Select the distinct LotID from the database using the projectID, itemID, and charactertisticID values given
        /// </summary>
        /// <param name="projectID">The integer value of the project</param>
        /// <param name="itemID">The integer value of the item</param>
        /// <param name="characteristicID">The integer value of the characteristic</param>
        /// <returns></returns>
		public DataTable SelectDISTINCTLotID(object projectID, object itemID, object characteristicID)
		{
			DataTable dataTable = getTable();
			// Only projectID and itemID are checked. A null characteristicID is bound as DBNull,
			// and "= NULL" matches no rows.
			if (projectID!=null && itemID !=null)
			{
				setSelectCommand("SELECT DISTINCT LotID FROM Lot WHERE (ProjectID = ?) AND (ItemID = ?) " +
					"AND (CharacteristicID = ?) ORDER BY LotID", projectID, itemID, characteristicID);
				adapter.Fill(dataTable);			
			}
			return dataTable;
		}

        /// <summary>
        /// Create a DataTable with "Lot Number" value
        /// </summary>
        /// <returns>DataTable with a "Lot Number" has been set up for another method to fill the information</returns>
		public DataTable getTable()
		{
			// The fixed schema means callers get these columns even when nothing is filled.
			DataTable dataTable = new DataTable("Lot");
			dataTable.Columns.Add("LotID", typeof(Int32));
			dataTable.Columns.Add("ProjectID", typeof(Int32));
			dataTable.Columns.Add("ItemID", typeof(Int32));
			dataTable.Columns.Add("CharacteristicID", typeof(Int32));
			dataTable.Columns.Add("Lot Number", typeof(string));
			return dataTable;
		}
        /// <summary>
        /// Gets the lot number from the database using the unique lotID
        /// </summary>
        /// <param name="lotID">The lotID to retrieve the lot number of</param>
        /// <returns>The lot number from the database using the unique lotID</returns>
		public string getNumber(object lotID)
		{
			if (lotID!=null)
			{
				setSelectCommand("SELECT [Lot Number] FROM Lot WHERE LotID=?", lotID);
				// ExecuteScalar, unlike Fill, does not open the connection, so Form1.connection
				// must already be open. A lot ID with no row gives an empty number.
				return Convert.ToString(adapter.SelectCommand.ExecuteScalar());
			}
			else
			{
				return "";
			}
		}

        /// <summary>
        /// Select the lotID for the database using the given lot number, projectID, itemID, and charactertisticID
        /// </summary>
        /// <param name="lotNumber">The string value of the lot number</param>
        /// <param name="projectID">The integer value of the project's  unique ID</param>
        /// <param name="itemID">The integer value of the item's unique ID</param>
        /// <param name="characteristicID">The integer value of the characteristic's unique ID</param>
        /// <returns>The stored lotID from the database using the lotNumber, projectID, itemID, and charactertisticID given</returns>
        public object getLotID(object lotNumber, object projectID, object itemID, object characteristicID)
		{
			if (projectID != null && itemID != null && characteristicID != null)
			{
				setSelectCommand("SELECT LotID FROM Lot WHERE ([Lot Number]=?) AND (ProjectID=?) AND (ItemID=?) AND (CharacteristicID=?)",
					Convert.ToString(lotNumber), projectID, itemID, characteristicID);
				return adapter.SelectCommand.ExecuteScalar();
			}
			else
			{
				return null;
			}
		}
        /// <summary>
        /// Select all the current Lots in the database
        /// </summary>
        /// <returns>DataTable with all the lots in a database</returns>
		public DataTable Select()
		{
			setSelectCommand("SELECT * FROM Lot");
			DataTable dataTable = getTable();
			adapter.Fill(dataTable);
			return dataTable;
		}
        /// <summary>
        /// Delete all the current lots in the database
        /// </summary>
		public void DeleteAll()
		{
			// Removes every lot of every project.
			setSelectCommand("DELETE FROM Lot");
			adapter.SelectCommand.ExecuteNonQuery();
		}
        /// <summary>
        /// Get the value of val if val is not null or empty
        /// </summary>
        /// <param name="val">Value to be checked if null or empty</param>
        /// <returns>Returns val if not null or empty</returns>
		private object getVal(object val)
		{
			// Null and whitespace-only values are stored as database NULL.
			if (val==null || val.ToString().Trim().Length==0)
			{
				return DBNull.Value;
			}
			else
			{
				return val;
			}
		}

        /// <summary>
        /// Insert lot into the database and return the stored lotID or update the stored lotID when necessary
        /// </summary>
        /// <param name="projectID">the integer value of the project's unique ID</param>
        /// <param name="itemID">the integer value of the item's unique ID</param>
        /// <param name="characteristicID">the integer value of the characteristic's unique ID</param>
        /// <param name="lotNumber">the string value of the lot number</param>
        /// <returns>returns the updated or inserted lotID into the database</returns>
		public object Insert(object projectID, object itemID, object characteristicID, object lotNumber)
		{
			//check to see if that Lot number already exists
			setSelectCommand("SELECT LotID FROM Lot WHERE ([Lot Number]=? OR ([Lot Number] IS NULL AND ? IS NULL)) AND ProjectID=? AND ItemID=? AND CharacteristicID=?",
				Convert.ToString(lotNumber), getVal(lotNumber), projectID, itemID, characteristicID);
			
			// A row already matching all four values is updated and its ID returned, so the same
			// combination never gets a second row.
			object ID = adapter.SelectCommand.ExecuteScalar();
			if (ID !=null)
			{
				return 	Update(ID, projectID, itemID, characteristicID, lotNumber);				
			}
			
			StringBuilder stmt = new StringBuilder("INSERT INTO Lot (" );
			stmt.Append("ProjectID ," );
			stmt.Append("ItemID, " );
			stmt.Append("CharacteristicID, " );
			stmt.Append("[Lot Number] "
				);
			

				stmt.Append(") VALUES (@ProjectID, @ItemID, @CharacteristicID, @LotNumber " 
				);

			stmt.Append(")");

			// Parameters are added in placeholder order because OleDb matches them by position.
			OleDbCommand command = new OleDbCommand(stmt.ToString(), Form1.connection);
			// Add the parameters.
			command.Parameters.Add("@ProjectID", OleDbType.Integer).Value = getVal(projectID);
			command.Parameters.Add("@ItemID", OleDbType.Integer).Value = getVal(itemID);
			command.Parameters.Add("@CharacteristicID", OleDbType.Integer).Value = getVal(characteristicID);
			command.Parameters.Add("@LotNumber", OleDbType.WChar).Value = getVal(lotNumber);
			

			// Execute the command.
			command.ExecuteNonQuery();
			// @@IDENTITY reports the last identity produced on this connection, so it must run on
			// the same connection straight after the insert to return the new LotID.
			command.CommandText="SELECT @@IDENTITY";
			return command.ExecuteScalar();
			
		}

        /// <summary>
        /// Update the lot in the database using the given lotID, lotNumber, projectID, itemID, and charactertisticID
        /// </summary>
        /// <param name="lotID">The integer value of the lot's unique ID</param>
        /// <param name="projectID">The integer value of the project's unique ID</param>
        /// <param name="itemID">The integer value of the item's unique ID</param>
        /// <param name="characteristicID">The integer value of the characteristic's unique ID</param>
        /// <param name="lotNumber">The string value of the lot number</param>
        /// <returns>Returns the lotID from the database </returns>
		public object Update(object lotID, object projectID, object itemID, object characteristicID, 
			object lotNumber)
		{
			
			StringBuilder stmt = new StringBuilder("UPDATE Lot SET " );

			stmt.Append("ProjectID=@ProjectID, " );
			stmt.Append("ItemID=@ItemID, " );
			// Names do not need to match here. Only the order counts: ProjectID, ItemID,
			// CharacteristicID, Lot Number, then LotID.
			stmt.Append("CharacteristicID=@Characteristic, " );
			stmt.Append("[Lot Number]=@LotNumber " + 
				" Where LotID=@LotID");
			

			OleDbCommand command = new OleDbCommand(stmt.ToString(), Form1.connection);
				// Add the parameters.
			command.Parameters.Add("@ProjectID", OleDbType.Integer).Value = getVal(projectID);
			command.Parameters.Add("@ItemID", OleDbType.Integer).Value = getVal(itemID);
			command.Parameters.Add("@CharacteristicID", OleDbType.Integer).Value = getVal(characteristicID);
			command.Parameters.Add("@LotNumber", OleDbType.WChar).Value = getVal(lotNumber);
			command.Parameters.AddWithValue("@LotID", getVal(lotID));
			

			// Execute the command.
			command.ExecuteNonQuery();
			
			// Returns the ID that was passed in. It is not read back from the database.
			return lotID;
		}
		#endregion					
	}
}
