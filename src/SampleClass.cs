/*
 * Maps the Sample table of the database reached through Form1.connection onto DataTables and write
 * commands. Every read method rewrites the CommandText of one shared adapter and then runs it, so
 * the adapter's text is left at whatever the last call set. Reads use getTable as the target
 * schema. Insert first looks for an existing sample with the same number in the same lot and hands
 * over to Update when one is found, so repeated inserts update one row instead of adding
 * duplicates. Writes bind the field values as parameters, with getVal turning empty input into
 * database nulls.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PRIBELIO
   
{
    public class SampleClass
    {

        /// <summary>
        /// Shared by all methods: each call replaces SelectCommand.CommandText, and Delete replaces
        /// DeleteCommand, so one instance should not be used from two threads at once.
        /// </summary>
        private OleDbDataAdapter adapter;

        public SampleClass()
        {

            // The initial query is only a starting text; every read method overwrites it before
            // filling.
            adapter = new OleDbDataAdapter("SELECT * FROM Sample", Form1.connection);
        }

        /// <summary>
        /// Returns an empty table of the Sample schema when sampleID is null, without touching the
        /// database.
        /// </summary>
        public DataTable Select(object sampleID)
        {

            DataTable table = getTable();
            if (sampleID != null)
            {
                // Convert.ToInt64 forces the id into a number before it is pasted into the SQL, so
                // a non-numeric id throws FormatException here instead of reaching the query.
                adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE SampleID=" + Convert.ToInt64(sampleID);
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// The query returns only the [Sample Number] column, so in the returned rows every other
        /// column of the getTable schema stays null.
        /// </summary>
        public DataTable SelectDISTINCTSampleNumber()
        {

            adapter.SelectCommand.CommandText = "SELECT DISTINCT [Sample Number] FROM Sample WHERE ([Sample Number] IS NOT NULL)";
            DataTable table = getTable();
            adapter.Fill(table);
            return table;
        }
        /// <summary>
        /// Doubles each double quote so that a value such as 12"A becomes 12""A and stays inside
        /// the quoted literal of the queries that use it.
        /// </summary>
        private object EscapeText(object textToEscape)
        {
            return Convert.ToString(textToEscape).Replace("\"", "\"\"");
        }

        /// <summary>
        /// Returns null when lotID is null, and also when no sample matches, because ExecuteScalar
        /// yields null for an empty result.
        /// </summary>
        public Object getSampleID(object sampleNumber, object lotID)
        {

            if (lotID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT SampleID FROM Sample Where [Sample Number]=\"" +
                EscapeText(sampleNumber) + "\" AND LotID=" + Convert.ToInt64(lotID);

                // ExecuteScalar needs Form1.connection to be open already, unlike Fill, which
                // opens and closes a closed connection on its own.
                return adapter.SelectCommand.ExecuteScalar();
            }
            return null;

        }
        /// <summary>
        /// A new delete command is built and run at once on each call; a null id does nothing.
        /// </summary>
        public void Delete(object sampleID)
        {
            if (sampleID != null)
            {
                adapter.DeleteCommand = new OleDbCommand("DELETE FROM Sample Where SampleID=" + Convert.ToInt64(sampleID), Form1.connection);
                adapter.DeleteCommand.ExecuteNonQuery();
            }
        }
       


        /// <summary>
        /// Runs through SelectCommand, so afterwards the shared adapter's select text is the DELETE
        /// statement until the next read method replaces it.
        /// </summary>
        public void DeleteAll()
        {
            adapter.SelectCommand.CommandText = "DELETE FROM Sample";
            adapter.SelectCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// Same as Select but filters on the lot instead of the sample id.
        /// </summary>
        public DataTable SelectByLotID(object lotID)
        {

            DataTable table = getTable();
            if (lotID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID);
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// outputType picks the row filter: 0 keeps ContrStateID 0, 1 adds no filter, 2 keeps
        /// ContrStateID 0 with both split columns null, 3 keeps ContrStateID 1, and 4 and 5 keep
        /// rows where both split columns are filled.
        /// </summary>
        public DataTable SelectByLotID(object lotID, int outputType)
        {
            DataTable table = getTable();
            // Blank lots or negative types return the empty table without querying.
            if (lotID != null && lotID.ToString().Trim().Length > 0 && outputType >= 0)
            {
                if (outputType == 0)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID) + " AND ContrStateID=0";
                }
                else if (outputType == 1)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID);
                }
                else if (outputType == 2)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID) + " AND ContrStateID=0 AND [Split Sample Number] IS NULL AND [Split Result] IS NULL";
                }
                else if (outputType == 3)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID) + " AND ContrStateID=1";
                }
                else if (outputType == 4)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID) + " AND [Split Sample Number] IS NOT NULL AND [Split Result] IS NOT NULL";
                }
                else if (outputType == 5)
                {
                    adapter.SelectCommand.CommandText = "SELECT * FROM Sample WHERE LotID=" + Convert.ToInt64(lotID) + " AND [Split Sample Number] IS NOT NULL AND [Split Result] IS NOT NULL";
                }
                // Appended after whichever branch ran, so every filtered result comes back sorted
                // by sample number.
                adapter.SelectCommand.CommandText += " ORDER BY [Sample Number]";
                adapter.Fill(table);
            }
            return table;
        }
        /// <summary>
        /// Builds one query over all lots in the table, for example LotIDs 3 and 7 with outputType
        /// 0 give SELECT * FROM Sample WHERE ( LotID=3 OR LotID=7 ) AND ContrStateID=0 ORDER BY
        /// [Sample Number].
        /// </summary>
        public DataTable SelectByLotID(DataTable lots, int outputType)
        {
            DataTable table = getTable();
            if (lots != null)
            {
                adapter.SelectCommand.CommandText = "SELECT * FROM Sample ";
                for (int i = 0; i < lots.Rows.Count; i++)
                {
                    if (i == 0)
                        adapter.SelectCommand.CommandText += "WHERE ( LotID=";
                    else 
                        adapter.SelectCommand.CommandText += " OR LotID=";

                    // Each row of lots must have a LotID column that converts to a number, or
                    // Convert.ToInt64 throws.
                    adapter.SelectCommand.CommandText += Convert.ToInt64(lots.Rows[i]["LotID"]);
                }
                // With an empty lot table no sample matches.
                if (lots.Rows.Count == 0)
                    adapter.SelectCommand.CommandText += "WHERE ( 1=0";
                // The closing bracket groups the OR terms so the AND filter added next applies to
                // every lot, not only to the last one.
                adapter.SelectCommand.CommandText += " )";
                // outputType 1 adds no clause here, giving every sample of the listed lots.
                if (outputType == 0)
                {
                    adapter.SelectCommand.CommandText += " AND ContrStateID=0";
                }
                else if (outputType == 2)
                {
                    adapter.SelectCommand.CommandText += " AND ContrStateID=0 AND [Split Sample Number] IS NULL AND [Split Result] IS NULL";
                }
                else if (outputType == 3)
                {
                    adapter.SelectCommand.CommandText += " AND ContrStateID=1";
                }
                else if (outputType == 4)
                {
                    adapter.SelectCommand.CommandText += " AND [Split Sample Number] IS NOT NULL AND [Split Result] IS NOT NULL";
                }
                else if (outputType == 5)
                {
                    adapter.SelectCommand.CommandText += " AND [Split Sample Number] IS NOT NULL AND [Split Result] IS NOT NULL";
                }
                adapter.SelectCommand.CommandText += " ORDER BY [Sample Number]";
            }
            adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Unlike the overload with outputType, this query has no brackets, no extra filter and no
        /// ORDER BY, so rows come back in whatever order the database returns them.
        /// </summary>
        public DataTable SelectByLotID(DataTable lots)
        {
           

            DataTable table = getTable();
            if (lots != null)
            {
                adapter.SelectCommand.CommandText = "SELECT * FROM Sample ";
                for (int i = 0; i < lots.Rows.Count; i++)
                {
                    if (i == 0)
                        adapter.SelectCommand.CommandText += "WHERE LotID=";
                    else
                        adapter.SelectCommand.CommandText += " OR LotID=";

                    adapter.SelectCommand.CommandText += Convert.ToInt64(lots.Rows[i]["LotID"]);
                }
                // With an empty lot table no sample matches.
                if (lots.Rows.Count == 0)
                    adapter.SelectCommand.CommandText += "WHERE 1=0";
                adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Defines the column names and types that Fill matches by name; columns absent from a
        /// query's result stay null in the filled rows.
        /// </summary>
        public DataTable getTable()
        {
            DataTable table = new DataTable("Sample");


            table.Columns.Add("SampleID", typeof(int));
            table.Columns.Add("LotID", typeof(int));
            table.Columns.Add("LabID", typeof(int));
            table.Columns.Add("SplitLabID", typeof(int));
            table.Columns.Add("Sample Number", typeof(String));
            table.Columns.Add("SampleDate", typeof(DateTime));
            table.Columns.Add("Remarks", typeof(String));
            table.Columns.Add("TestResult",typeof(double));
            table.Columns.Add("Split Result", typeof(double));
            table.Columns.Add("Split Sample Number", typeof(String));
            table.Columns.Add("ContrStateID", typeof(String));
            table.Columns.Add("TesterID", typeof(int));
            table.Columns.Add("SplitTesterID", typeof(int));

            return table;
        }

        /// <summary>
        /// Only builds an empty schema for a result listing; no method here fills it, and its
        /// SampleID column is long where getTable uses int.
        /// </summary>
        public DataTable getTestResultsTable()
        {
            DataTable table = new DataTable("TestResults");


            table.Columns.Add("Lot Number", typeof(String));

            table.Columns.Add("Sample Number", typeof(String));
            table.Columns.Add("SampleDate",typeof(DateTime));
            table.Columns.Add("Test Result", typeof(double));
            table.Columns.Add("ContrStateID", typeof(String));
            table.Columns.Add("Lab Name", typeof(String));
            table.Columns.Add("TesterID", typeof(int));
            table.Columns.Add("Split Sample Number", typeof(String));
            table.Columns.Add("Split Result", typeof(double));
            table.Columns.Add("Split Lab Name", typeof(String));
            table.Columns.Add("SplitTesterID", typeof(int));
            table.Columns.Add("Remarks", typeof(String));
            table.Columns.Add("SampleID", typeof(long));
            return table;
        }

        /// <summary>
        /// Turns null or a whitespace-only value into DBNull.Value, so "  " is stored as null while
        /// 0 is kept, because "0" is not blank.
        /// </summary>
        private object getVal(Object val)
        {
            if (val == null || val.ToString().Trim().Length == 0)
                return DBNull.Value;
            
            return val;
        }
        /// <summary>
        /// Returns the SampleID of the row written: the existing id when the number and lot already
        /// exist, otherwise the new identity.
        /// </summary>
        public object Insert(object lotID, object labID, object splitLabID, object sampleNumber, 
            object date, object remarks, object testResult,  object splitResult, object splitSampleNumber, 
            object contrState, object testerID, object splitTesterID)
        {

            if (lotID != null)
            {
                adapter.SelectCommand.CommandText = "SELECT SampleID FROM Sample WHERE [Sample Number]=\"" + 
                    EscapeText(sampleNumber) + "\" AND LotID=" + Convert.ToInt64(lotID);
            }
            else
            {
                // Without a lot the lookup finds no sample, and the sample is inserted with no lot.
                adapter.SelectCommand.CommandText = "SELECT SampleID FROM Sample WHERE 1=0";
            }
            
                 // ExecuteScalar returns the first column of the first matching row, or null when
                 // no row matches.
                 Object sampleID = adapter.SelectCommand.ExecuteScalar();

            if (sampleID != null)
            {

                return this.Update(sampleID, lotID, labID, splitLabID, sampleNumber, date, remarks, testResult, splitResult, splitSampleNumber, 
                    contrState, testerID, splitTesterID);

            }

            StringBuilder sqlInsert = new StringBuilder(@"INSERT INTO Sample (");
            sqlInsert.Append("LotID, LabID, SplitLabID, [Sample Number], SampleDate, "+
                "Remarks, TestResult, [Split Result], [Split Sample Number], ContrStateID, TesterID, "+
                "SplitTesterID ) VALUES "+
                "(@LotID, @LabID, @SplitLabID, @SampleNumber, @Date, @Remarks, @TestResult, @SplitResult, "+
                "@SplitSampleNumber, @ContrStateID, @TesterID, @SplitTesterID )");

            OleDbCommand insertCommand = new OleDbCommand(sqlInsert.ToString(), Form1.connection);



            // OleDb binds parameters by position, not by name, so these Add calls must follow the
            // order of the placeholders in the INSERT text.
            insertCommand.Parameters.Add("@LotID", OleDbType.BigInt).Value = getVal(lotID);
            insertCommand.Parameters.Add("@LabID", OleDbType.BigInt).Value = getVal(labID);
            insertCommand.Parameters.Add("@SplitLabID", OleDbType.BigInt).Value = getVal(splitLabID);
            insertCommand.Parameters.Add("@SampleNumber", OleDbType.WChar).Value = getVal(sampleNumber);
            insertCommand.Parameters.Add("@Date", OleDbType.Date).Value = getVal(date);
            insertCommand.Parameters.Add("@Remarks", OleDbType.WChar).Value = getVal(remarks);
            insertCommand.Parameters.Add("@TestResult", OleDbType.Double).Value = getVal(testResult);
            insertCommand.Parameters.Add("@SplitResult", OleDbType.Double).Value = getVal(splitResult);
            insertCommand.Parameters.Add("@SplitSampleNumber", OleDbType.WChar).Value = getVal(splitSampleNumber);
            insertCommand.Parameters.Add("@ContrStateID", OleDbType.BigInt).Value = getVal(contrState);
            insertCommand.Parameters.Add("@TesterID", OleDbType.BigInt).Value = getVal(testerID);
            insertCommand.Parameters.Add("@SplitTesterID", OleDbType.BigInt).Value = getVal(splitTesterID);

            insertCommand.ExecuteNonQuery();

            // The same command object on the same connection is reused, because @@IDENTITY reports
            // the last identity created on that connection.
            insertCommand.CommandText = "SELECT @@IDENTITY";
            return insertCommand.ExecuteScalar();

        }

        /// <summary>
        /// Overwrites every column of the row with the given values, so a null or blank argument
        /// clears that column instead of leaving it unchanged.
        /// </summary>
        public object Update(object sampleID, object lotID, 
            object labID, object splitLabID, 
        object sampleNumber, object date, object remarks, object testResult, 
        object splitResult, object splitSampleNumber, object contrState, object testerID, object splitTesterID)
        {

            StringBuilder sqlUpdate = new StringBuilder(@"UPDATE Sample SET ");
            sqlUpdate.Append("LotID=@LotID, LabID=@LabID, SplitLabID=@SplitLab, "+
                "[Sample Number]=@SampleNumber, SampleDate=@Date, Remarks=@Remarks, "+
                "TestResult=@TestResult, [Split Result]=@SplitResult, [Split Sample Number]=@SplitSampleNumber, "+
                "ContrStateID=@ContrStateID, TesterID=@TesterID, SplitTesterID=@SplitTesterID " +
                " Where SampleID=" + Convert.ToInt64(sampleID));


            OleDbCommand updateCommand = new OleDbCommand(sqlUpdate.ToString(), Form1.connection);

            // As with Insert, binding is by position, so these must stay in the order of the SET
            // placeholders.
            updateCommand.Parameters.Add("@LotID", OleDbType.BigInt).Value = getVal(lotID);
            updateCommand.Parameters.Add("@LabID", OleDbType.BigInt).Value = getVal(labID);
            updateCommand.Parameters.Add("@SplitLabID", OleDbType.BigInt).Value = getVal(splitLabID);
            updateCommand.Parameters.Add("@SampleNumber", OleDbType.WChar).Value = getVal(sampleNumber);
            updateCommand.Parameters.Add("@Date", OleDbType.Date).Value = getVal(date);
            updateCommand.Parameters.Add("@Remarks", OleDbType.WChar).Value = getVal(remarks);
            updateCommand.Parameters.Add("@TestResult", OleDbType.Double).Value = getVal(testResult);
            updateCommand.Parameters.Add("@SplitResult", OleDbType.Double).Value = getVal(splitResult);
            updateCommand.Parameters.Add("@SplitSampleNumber", OleDbType.WChar).Value = getVal(splitSampleNumber);
            updateCommand.Parameters.Add("@ContrStateID", OleDbType.BigInt).Value = getVal(contrState);
            updateCommand.Parameters.Add("@TesterID", OleDbType.BigInt).Value = getVal(testerID);
            updateCommand.Parameters.Add("@SplitTesterID", OleDbType.BigInt).Value = getVal(splitTesterID);

            updateCommand.ExecuteNonQuery();
            // Returns the id it was given unchanged, so Insert can return this value as the row's
            // id.
            return sampleID;
        }


    }
}
