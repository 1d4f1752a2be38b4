    #region Using directives

    using System;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    #endregion

namespace PRIBELIO
{
    /// <summary>
    /// Data access for the Tabular table. Every command runs on Form1.connection, so that
    /// connection must already be open before any method here is called.
    /// </summary>
    public class TabularClass
        {
        #region member variables

        private OleDbDataAdapter adapter;

        #endregion

        #region constructor

        public TabularClass()
            {
            adapter = new OleDbDataAdapter("SELECT * FROM Tabular", Form1.connection);
            }

        /// <summary>
        /// Retrieves the tabular records that belong to a state.
        /// If the stateID is NULL then it returns an empty table, otherwise,
        /// it filters the tabular records by the stateID parameter
        /// </summary>
        /// <param name="stateID">StateID</param>
        /// <returns>A DataTable instance</returns>
        public DataTable Select(object stateID)
            {
            
            DataTable table = getTable();
            if (stateID != null )
                {
                // The select command is shared by every method, so its text and parameters are
                // replaced on each call rather than relying on what an earlier call left behind.
                adapter.SelectCommand.CommandText = 
                    "SELECT * FROM Tabular WHERE StateID=?";
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.Parameters.AddWithValue("@StateID", stateID);
                adapter.Fill(table);
                // Parameters are cleared afterwards so a later parameterless query such as
                // Select() does not carry a stale StateID.
                adapter.SelectCommand.Parameters.Clear();
                }

            return table;
            }//Select


        #endregion

        #region member methods

        /// <summary>
        /// Retrieves a tabular record by its ID.
        /// If the tabularID is NULL then it returns an empty table, otherwise,
        /// it filters the tabular records by the tabularID parameter
        /// </summary>
        /// <param name="tabularID">tabularID</param>
        /// <returns>A DataTable instance</returns>
        public DataTable SelectByTabularID(object tabularID)
            {
            DataTable table = getTable();
            if (tabularID!= null)
                {
                adapter.SelectCommand.CommandText =
                    "SELECT * FROM Tabular WHERE TabularID=?";
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.Parameters.AddWithValue("@TabularID", tabularID);
                adapter.Fill(table);
                adapter.SelectCommand.Parameters.Clear();
                }
            return table;
            }


        /// <summary>
        /// Deletes a Tabular from the database
        /// </summary>
        /// <param name="tabID">Tabular ID</param>
        public void Delete(object tabID)
        {

            if (tabID != null)
            {
                // A new delete command is built each call, so parameters from a previous delete
                // never accumulate.
                adapter.DeleteCommand = new OleDbCommand(
                      "DELETE FROM Tabular WHERE TabularID=?", Form1.connection);
                adapter.DeleteCommand.Parameters.AddWithValue("@TabularID", tabID);
                adapter.DeleteCommand.ExecuteNonQuery();
            }
        }

        public void DeleteAll()
            {
            // Reuses the select command to run the delete; later callers overwrite the text, so
            // the shared command is left in a usable state.
            adapter.SelectCommand.CommandText = "DELETE FROM Tabular";
            adapter.SelectCommand.ExecuteNonQuery();
            }

        /// <summary>
        /// Defines the structure of the tabular table
        /// </summary>
        /// <returns>A new DataTable with an appropriate schema</returns>
        public DataTable getTable()
            {
            // The schema is fixed in code so that a null id still yields an empty table with the
            // expected columns.
            DataTable t = new DataTable("Tabular");
            t.Columns.Add("TabularID", typeof(int));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("StateID", typeof(int));
            t.Columns.Add("NumberOfColumns", typeof(int));

            return t;
            }

        /// <summary>
        /// Returns every row. Parameters are not cleared here; the other methods clear them after
        /// each use, so none remain.
        /// </summary>
        public DataTable Select()
            {
            adapter.SelectCommand.CommandText = "SELECT * FROM Tabular";
            DataTable table = getTable();
            adapter.Fill(table);
            return table;
            }


        /// <summary>
        /// Null, empty or whitespace-only values are stored as database NULL; for example "  "
        /// becomes DBNull, while 0 stays 0.
        /// </summary>
        private object getVal(object val)
            {
            if (val == null || val.ToString().Trim().Length == 0)
                return DBNull.Value;
            else
                return val;
            }


        /// <summary>
        /// Inserts a new tabular into the table, or updates the existing one
        /// with the same name and state
        /// </summary>
        /// <param name="name">Tabular name</param>
        public object Insert(object name, object stateID, object num_columns)
            {

            // Looks up an existing row by name and state first, so calling Insert twice with the
            // same pair updates the one row instead of adding a duplicate.
            adapter.SelectCommand.CommandText = "SELECT tabularID FROM Tabular WHERE Name=? AND StateID=?";
            adapter.SelectCommand.Parameters.Clear();
            // name.ToString() throws if name is null, so Insert requires a non-null name even
            // though getVal below would map it to DBNull.
            adapter.SelectCommand.Parameters.AddWithValue("@Name", name.ToString());
            adapter.SelectCommand.Parameters.AddWithValue("@StateID", stateID ?? DBNull.Value);
            // ExecuteScalar returns null when no row matches; a matching row with a null id would
            // come back as DBNull, which is not null and would go to Update.
            object id = adapter.SelectCommand.ExecuteScalar();
            adapter.SelectCommand.Parameters.Clear();
            if (id != null)
                return Update(id,name,stateID, num_columns);

            StringBuilder strSQL = new StringBuilder(
              "INSERT INTO Tabular (");
            strSQL.Append("Name, StateID, NumberOfColumns " +
              ") VALUES (@Name, @StateID, @NumberOfColumns " + ")");

            OleDbCommand cmd = new OleDbCommand(strSQL.ToString(),
              Form1.connection);
            cmd.Parameters.Add("@Name", OleDbType.WChar).Value = getVal(name);
            cmd.Parameters.Add("@StateID", OleDbType.BigInt).Value = getVal(stateID);
            cmd.Parameters.Add("@NumberOfColumns", OleDbType.Integer).Value = getVal(num_columns);
            cmd.ExecuteNonQuery();
            // Returns the inserted record ID
            cmd.CommandText = "SELECT @@IDENTITY";
            return cmd.ExecuteScalar();
            }

        /// <summary>
        /// Updates an existing tabular in the table
        /// </summary>
        /// <param name="tabularID">Tabular ID</param>
        /// <param name="name">Tabular name</param>
        public object Update(object tabularID, object name, object stateID, object num_columns)
            {
            StringBuilder strSQL = new StringBuilder(
              "UPDATE Tabular SET ");
            strSQL.Append("Name=@Name, StateID=@StateID, NumberOfColumns=@NumberOfColumns " + " Where TabularID=@TabularID");

            OleDbCommand cmd = new OleDbCommand(strSQL.ToString(),
              Form1.connection);
            cmd.Parameters.Add("@Name", OleDbType.WChar).Value = getVal(name);
            cmd.Parameters.Add("@StateID", OleDbType.BigInt).Value = getVal(stateID);
            cmd.Parameters.Add("@NumberOfColumns", OleDbType.Integer).Value = getVal(num_columns);
            // OLE DB binds parameters by position, so TabularID must be added last to match its
            // place after the SET list.
            cmd.Parameters.AddWithValue("@TabularID", tabularID);
            cmd.ExecuteNonQuery();            
            return tabularID;
            }

        #endregion

        }
}
