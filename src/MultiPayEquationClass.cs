/*
 * Reads and writes rows of the [Multiple Pay Equation] table over OLE DB through the shared
 * Form1.connection. One data adapter is built in the constructor, and its SelectCommand is reused
 * by the query methods, each of which clears the parameters and overwrites the command text before
 * running. Every returned table has the fixed three-column shape from getTable. Insert looks for
 * an existing row with the same Name and StateID and hands off to Update when one is found;
 * otherwise it inserts a row and reads back the new id.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using System.Windows.Forms;

namespace PRIBELIO
{
    public class MultiPayEquationClass
    {
        /// <summary>
        /// Shared by all methods; its SelectCommand text and parameters hold whatever the last call
        /// left in them.
        /// </summary>
        private OleDbDataAdapter adapter;

        public MultiPayEquationClass()
        {
            adapter = new OleDbDataAdapter("SELECT * FROM [Multiple Pay Equation]", Form1.connection);
        }
        #region public methods
        public DataTable Select(object stateID)
        {
            DataTable dt = getTable();
            // A null stateID returns an empty table that still has its columns, without querying.
            if (stateID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation] WHERE StateID=@StateID";
                // OLE DB binds parameters by position, not name, so each Add must follow the order
                // of the placeholders in the text.
                adapter.SelectCommand.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);
                adapter.Fill(dt);
            }
            return dt;
        }
        public void Delete(object multiID)
        {
            if (multiID != null)
            {
                // Unlike Fill, ExecuteNonQuery does not open the connection, so Form1.connection
                // must already be open here and in DeleteAll, Insert and Update.
                adapter.DeleteCommand = new OleDbCommand("DELETE FROM [Multiple Pay Equation] WHERE MultipleID=@MultipleID", Form1.connection);
                adapter.DeleteCommand.Parameters.Add("@MultipleID", OleDbType.Integer).Value = getVal(multiID);
                adapter.DeleteCommand.ExecuteNonQuery();
            }
        }

        public DataTable SelectByMultiID(object multiID)
        {
            DataTable dt = getTable();
            // A null, empty or whitespace-only id returns an empty table with columns, without
            // querying.
            if (multiID != null && multiID.ToString().Trim().Length > 0)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation] WHERE MultipleID=@MultipleID";
                adapter.SelectCommand.Parameters.Add("@MultipleID", OleDbType.Integer).Value = getVal(multiID);
                adapter.Fill(dt);
            }
            return dt;
        }
        public DataTable getTable()
        {
            // Columns are declared before Fill so that even an empty result has the expected
            // schema.
            DataTable dt = new DataTable("Multiple Pay Equation");
            dt.Columns.Add("MultipleID", typeof(Int32));
            dt.Columns.Add("Name", typeof(String));
            dt.Columns.Add("StateID", typeof(Int32));
            return dt;
        }
        public void DeleteAll()
        {
            adapter.SelectCommand.Parameters.Clear();
            adapter.SelectCommand.CommandText = "DELETE FROM [Multiple Pay Equation]";
            adapter.SelectCommand.ExecuteNonQuery();
        }
        #endregion
        public DataTable Select()
        {
            adapter.SelectCommand.Parameters.Clear();
            adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation]";
            DataTable dt = getTable();
            adapter.Fill(dt);
            return dt;
        }
        #region private methods
        private object getVal(Object val)
        {
            // A null, empty or whitespace-only value becomes DBNull; for example " " becomes
            // DBNull, while "5" is returned unchanged.
            if (val == null || val.ToString().Trim().Length == 0)
            {
                return DBNull.Value;
            }
            else
            {
                return val;
            }
        }
        public object Insert(object name, object stateID)  
        {
            adapter.SelectCommand.Parameters.Clear();
            adapter.SelectCommand.CommandText = "SELECT MultipleID FROM [Multiple Pay Equation] WHERE Name=@Name AND StateID=@StateID";
            // The lookup passes an empty name as "", but the insert below stores it as DBNull
            // through getVal. A DBNull name never matches under SQL equality, so a null name
            // always inserts a new row.
            adapter.SelectCommand.Parameters.Add("@Name", OleDbType.WChar).Value = name == null ? (object)DBNull.Value : name.ToString();
            adapter.SelectCommand.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);
            // This returns null when no row matches, or the first row's MultipleID when several
            // match.
            object existingID = adapter.SelectCommand.ExecuteScalar();
            if (existingID != null)
            {
                return Update(existingID, name,stateID);  
            }

            StringBuilder sb = new StringBuilder("INSERT INTO [Multiple Pay Equation] (");

            sb.Append("Name, StateID ) VALUES (@Name, @StateID )");

            OleDbCommand myAccessCommand = new OleDbCommand(sb.ToString(), Form1.connection);
            myAccessCommand.Parameters.Add("@Name", OleDbType.WChar).Value = getVal(name);
            myAccessCommand.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);

            myAccessCommand.ExecuteNonQuery();
            // @@IDENTITY is read on the same connection right after the insert, so it yields the
            // id that insert generated.
            myAccessCommand.CommandText = "SELECT @@IDENTITY";
            return myAccessCommand.ExecuteScalar();
        }
        public object Update(object multipleID, object name, object stateID) 
        {
            StringBuilder sb = new StringBuilder("UPDATE [Multiple Pay Equation] SET ");
            sb.Append("Name=@Name, StateID=@StateID " +
                " Where MultipleID=@MultipleID");
            OleDbCommand myAccessCommand = new OleDbCommand(sb.ToString(), Form1.connection);
            myAccessCommand.Parameters.Add("@Name", OleDbType.WChar).Value = getVal(name);
            myAccessCommand.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);
            // The order Name, StateID, MultipleID matches the placeholders in the SQL text.
            myAccessCommand.Parameters.Add("@MultipleID", OleDbType.Integer).Value = getVal(multipleID);
            
            myAccessCommand.ExecuteNonQuery();
            // The id passed in is returned unchanged, whether or not any row was updated.
            return multipleID;
        }
        #endregion
    }
}
