/*
 * Maps the TesterIDs table, with rows pairing a lab with a tester name, onto DataTables and write
 * commands over Form1.connection. As with samples, one shared adapter has its select text
 * rewritten by each read method before it runs. Insert looks up the name within the lab and calls
 * Update when it already exists, otherwise it inserts and returns the new identity.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PRIBELIO
   
{
    public class TesterIDClass
    {

        private OleDbDataAdapter adapter;

        public TesterIDClass()
        {

            adapter = new OleDbDataAdapter("SELECT * FROM TesterIDs", Form1.connection);
        }

        public DataTable Select(object testerID)
        {

            DataTable table = getTable();
            if (testerID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT * FROM TesterIDs WHERE TesterID=" + Convert.ToInt64(testerID);
                adapter.Fill(table);
            }
            return table;
        }

        public DataTable SelectDISTINCTTesterIDs()
        {

            adapter.SelectCommand.CommandText = "SELECT DISTINCT [Tester ID] FROM TesterIDs WHERE ([Tester ID] IS NOT NULL)";
            DataTable table = getTable();
            adapter.Fill(table);
            return table;
        }
        /// <summary>
        /// Adds one row of three nulls, one per schema column, before Fill appends the query rows,
        /// so row 0 of the result is always blank.
        /// </summary>
        public DataTable SelectDISTINCTTesterIDsWithFirstRowNull()
        {
            adapter.SelectCommand.CommandText = "SELECT DISTINCT [Tester ID] FROM TesterIDs WHERE ([Tester ID] IS NOT NULL)";
            DataTable table = getTable();
            table.Rows.Add(new object[3]);
            adapter.Fill(table);
            return table;
        }

        public void Delete(object testerID)
        {
            if (testerID != null)
            {
                adapter.DeleteCommand = new OleDbCommand("DELETE FROM TesterIDs WHERE TesterID=" + Convert.ToInt64(testerID), Form1.connection);
                adapter.DeleteCommand.ExecuteNonQuery();
            }
        }
        public void DeleteAll()
        {
            adapter.SelectCommand.CommandText = "DELETE FROM TesterIDs";
            adapter.SelectCommand.ExecuteNonQuery();
        }

        public DataTable SelectByLab(object labID)
        {

            DataTable table = getTable();
            if (labID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT * FROM TesterIDs WHERE LabID=" + Convert.ToInt64(labID);
                adapter.Fill(table);
            }
            return table;
        }

        private object getVal(Object val)
        {
            if (val == null || val.ToString().Trim().Length == 0)
                return DBNull.Value;

            return val;
        }

        public DataTable getTable()
        {
            DataTable table = new DataTable("TesterIDs");


            table.Columns.Add("TesterID", typeof(int));
            table.Columns.Add("LabID", typeof(int));
            table.Columns.Add("Tester ID", typeof(String));

            return table;
        }
        /// <summary>
        /// Returns an empty string when tester_ID is null but null when the name is not found, so
        /// callers see two different empty results.
        /// </summary>
        public object getTesterID(object tester_ID)
        {


            if (tester_ID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT TesterID FROM TesterIDs WHERE [Tester ID]=\"" + EscapeText(tester_ID) + "\"";
                return adapter.SelectCommand.ExecuteScalar();
            }
            else
                return "";
        }

        public DataTable Select()
        {

            DataTable table = getTable();
            adapter.SelectCommand.CommandText = "SELECT * FROM TesterIDs";
            adapter.Fill(table);
            return table;
        }

        
        /// <summary>
        /// Calls ToString directly, so a null argument throws NullReferenceException; getTesterID
        /// checks for null first, Insert does not.
        /// </summary>
        private object EscapeText(object textToEscape)
        {
            return textToEscape.ToString().Replace("\"", "\"\"");
        }

        /// <summary>
        /// The lookup matches both the name and the lab, so the same name under another lab is
        /// inserted as a new row; a null labID becomes 0 in this lookup.
        /// </summary>
        public object Insert(object labID, object tester_ID)
        {

            adapter.SelectCommand.CommandText = "SELECT TesterID FROM TesterIDs WHERE [Tester ID]=\"" + EscapeText(tester_ID) + "\" AND LabID=" + Convert.ToInt64(labID);
            Object testerID = adapter.SelectCommand.ExecuteScalar();

            if (testerID != null)
            {

                return this.Update(testerID, labID, tester_ID);

            }

            StringBuilder sqlInsert = new StringBuilder(@"INSERT INTO TesterIDs (");
            sqlInsert.Append("LabID, [Tester ID] ) VALUES (@LabID, @TesterID)");

            OleDbCommand insertCommand = new OleDbCommand(sqlInsert.ToString(), Form1.connection);

            insertCommand.Parameters.Add("@LabID", OleDbType.BigInt).Value = getVal(labID);
            insertCommand.Parameters.Add("@TesterID", OleDbType.WChar).Value = getVal(tester_ID);


            insertCommand.ExecuteNonQuery();

            // Reads the identity created by the insert just run on this connection.
            insertCommand.CommandText = "SELECT @@IDENTITY";
            return insertCommand.ExecuteScalar();

        }

        public object Update(object testerID, object labID, object tester_ID)
        {

            StringBuilder sqlUpdate = new StringBuilder(@"UPDATE TesterIDs SET ");
            sqlUpdate.Append("LabID=@LabID,[Tester ID]=@TesterID " +
                " Where TesterID=" + Convert.ToInt64(testerID));


            OleDbCommand updateCommand = new OleDbCommand(sqlUpdate.ToString(), Form1.connection);

            // Binding is by position, so this first parameter fills the LabID placeholder whatever
            // its name, and the order of the two Add calls must stay as it is.
            updateCommand.Parameters.Add("@Lab", OleDbType.BigInt).Value = getVal(labID);
            updateCommand.Parameters.Add("@TesterID", OleDbType.WChar).Value = getVal(tester_ID);

            updateCommand.ExecuteNonQuery();
            return testerID;
        }


    }
}
