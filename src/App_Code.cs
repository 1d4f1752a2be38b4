/*
 * Stores and reloads named analyses in an OleDb database: a SavedAnalyses row holds an analysis's
 * settings, and three link tables (AnalysisCharacteristic, AnalysisContractor, AnalysisProject)
 * tie it to characteristic, contractor and project IDs. SavedAnalysis sends every read through one
 * shared data adapter, and each query resets that adapter's SelectCommand text and parameters
 * first. Writes go through new commands on the shared Form1.connection. Insert looks the name up
 * first and passes an existing analysis to Update, which deletes and rewrites its links before it
 * changes the row; Delete removes the row and then its links. RowComparer orders grid rows by two
 * cell indexes, numerically for columns 0 and 3 and as text for the others.
 */
using System;
using System.Data;
using System.Collections;
namespace PRIBELIO
{
    /// <summary>
    /// This class is used to access the SavedAnalyses.  
    /// Must have access to the entire database because it has to access other database tables
    /// </summary>
    public class SavedAnalysis
    {
        /// <summary>
        /// Shared by every method, so each query overwrites this adapter's SelectCommand text and
        /// parameters before running. Calls on one instance must not overlap. The query text set in
        /// the constructor is always replaced before any Fill or ExecuteScalar runs.
        /// </summary>
        private System.Data.OleDb.OleDbDataAdapter adapter;

        /// <summary>
        /// Set up the one OleDbAdapter which we will use.
        /// </summary>
        public SavedAnalysis()
        {
            adapter = new System.Data.OleDb.OleDbDataAdapter("SELECT * FROM SavedAnalysis", Form1.connection);
        }
        public System.Data.DataTable Select()
        {
            DataTable dt = getAnalysisTable();
            // Parameters are cleared because the command is shared and an earlier by-ID or by-name
            // query may have left its parameters attached.
            adapter.SelectCommand.Parameters.Clear();
            adapter.SelectCommand.CommandText = "SELECT * FROM SavedAnalyses ORDER BY AnalysisName";
            // Fill opens and closes the connection itself if it is closed, and adds one row per
            // saved analysis to the prebuilt schema.
            adapter.Fill(dt);
            return dt;
        }
        /// <summary>
        /// Fills the given table with the saved analysis of the given ID, if an ID is given
        /// </summary>
        public System.Data.DataTable AddAnalysesListBox(DataTable add, object analysesID)
        {

            // Rows are appended to the caller's table, so repeated calls build up a list: calling
            // with ID 4 and then ID 7 leaves both rows. A null ID leaves the table unchanged.
            if (analysesID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM SavedAnalyses WHERE AnalysisID=@AnalysisID";
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysesID));
                adapter.Fill(add);
            }
            return add;
        }
        /// <summary>
        /// Select the saved analysis by ID
        /// </summary>
        public System.Data.DataTable Select(object analysisID)
        {
            // A null ID returns the empty schema table instead of null, so callers can bind the
            // result without a null check.
            DataTable dt = getAnalysisTable();
            if (analysisID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM SavedAnalyses WHERE AnalysisID=@AnalysisID";
                // getVal turns a blank ID into DBNull, which an equality test never matches, so
                // such an ID also yields an empty table.
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
                adapter.Fill(dt);
            }
            return dt;
        }

        public System.Data.DataTable Select(object[] analysisIDs)
        {
            DataTable dt = getAnalysisTable();
            // A null or empty array skips the database and returns the empty schema table.
            if (analysisIDs != null && analysisIDs.Length > 0)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM SavedAnalyses";
                // Builds one OR clause per ID. For three IDs the text becomes "... WHERE
                // AnalysisID=@AnalysisID0 OR AnalysisID=@AnalysisID1 OR AnalysisID=@AnalysisID2
                // ORDER BY [AnalysisName]".
                for (int i = 0; i < analysisIDs.Length; i++)
                {
                    if (i == 0)
                    {
                        adapter.SelectCommand.CommandText += " WHERE AnalysisID=@AnalysisID" + i;
                    }
                    else
                    {
                        adapter.SelectCommand.CommandText += " OR AnalysisID=@AnalysisID" + i;
                    }
                    // Each placeholder gets its own numbered parameter, added in the order it
                    // appears in the text. That order matters because OleDb binds parameters by
                    // position, not by name.
                    adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID" + i, getVal(analysisIDs[i]));
                }
                adapter.SelectCommand.CommandText += " ORDER BY [AnalysisName]";

                adapter.Fill(dt);
            }
            return dt;
        }
        /// <summary>
        /// Select the saved analysis by name
        /// </summary>
        public System.Data.DataTable Select(string analysisName)
        {
            // An argument whose static type is string binds to this overload at compile time. An
            // ID held in a string variable is therefore matched against AnalysisName, not
            // AnalysisID.
            DataTable dt = getAnalysisTable();
            if (analysisName != null && analysisName.Trim().Length > 0)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM SavedAnalyses WHERE AnalysisName=@AnalysisName";
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisName", analysisName);
                adapter.Fill(dt);
            }
            return dt;
        }
        /// <summary>
        /// Selects all characteristics saved in the analysis
        /// </summary>
        public System.Data.DataTable SelectChars(object analysisID)
        {
            // Two-step lookup: the analysis's link rows are read into holder, their
            // CharacteristicID values are collected, and the characteristic details are fetched in
            // one call. A null ID returns the characteristic class's own empty table.
            CharacteristicClass charclass = new CharacteristicClass();
            DataTable holder = getCharTable();
            DataTable charTable = charclass.getTable();
            if (analysisID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM AnalysisCharacteristic WHERE AnalysisID=@AnalysisID";
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
                adapter.Fill(holder);
                // The array is sized to the number of link rows, so an analysis with no saved
                // characteristics passes an empty array on.
                object[] charIDs = new object[holder.Rows.Count];
                for (int i = 0; i < holder.Rows.Count; i++)
                {
                    charIDs[i] = holder.Rows[i]["CharacteristicID"];
                }
                charTable = charclass.Select(charIDs);
            }
            return charTable;

        }
        /// <summary>
        /// Selects all contractors saved in the analysis
        /// </summary>
        public System.Data.DataTable SelectContractors(object analysisID)
        {
            // Same two-step pattern as SelectChars: ContractorID values from the
            // AnalysisContractor link rows are passed to the contract class's lookup by ID.
            ContractClass contractclass = new ContractClass();
            DataTable holder = getContractorTable();
            DataTable contractTable = contractclass.getTable();
            if (analysisID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM AnalysisContractor WHERE AnalysisID=@AnalysisID";
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
                adapter.Fill(holder);
                object[] contractIDs = new object[holder.Rows.Count];
                for (int i = 0; i < holder.Rows.Count; i++)
                {
                    contractIDs[i] = holder.Rows[i]["ContractorID"];
                }
                contractTable = contractclass.SelectByContractID(contractIDs);
            }
            return contractTable;
        }
        /// <summary>
        /// Selects all projects saved in the analysis
        /// </summary>
        public System.Data.DataTable SelectProjects(object analysisID)
        {
            // Same two-step pattern again: ProjectID values from the AnalysisProject link rows are
            // passed to the project class's Select.
            ProjectClass projclass = new ProjectClass();
            DataTable holder = getProjectTable();
            DataTable projTable = projclass.getTable();
            if (analysisID != null)
            {
                adapter.SelectCommand.Parameters.Clear();
                adapter.SelectCommand.CommandText = "SELECT * FROM AnalysisProject WHERE AnalysisID=@AnalysisID";
                adapter.SelectCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
                adapter.Fill(holder);
                object[] projIDs = new object[holder.Rows.Count];
                for (int i = 0; i < holder.Rows.Count; i++)
                {
                    projIDs[i] = holder.Rows[i]["ProjectID"];
                }
                projTable = projclass.Select(projIDs);
            }
            return projTable;
        }
        public void Delete(object analysisID)
        {
            if (analysisID != null)
            {
                // Unlike Fill, ExecuteNonQuery does not open the connection, so Form1.connection
                // must already be open. The parent row is removed first and its link rows
                // afterwards. A null ID deletes nothing.
                adapter.DeleteCommand = new System.Data.OleDb.OleDbCommand("DELETE FROM SavedAnalyses Where AnalysisID=@AnalysisID", Form1.connection);
                adapter.DeleteCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
                adapter.DeleteCommand.ExecuteNonQuery();
                deleteIDs(analysisID);
            }
        }
        private void deleteIDs(object analysisID)
        {
            // Clears the analysis's rows from all three link tables. Each statement gets a new
            // command, which replaces the adapter's DeleteCommand. Update relies on this to drop
            // the old links before it inserts the new set.
            adapter.DeleteCommand = new System.Data.OleDb.OleDbCommand("DELETE FROM AnalysisCharacteristic WHERE AnalysisID=@AnalysisID", Form1.connection);
            adapter.DeleteCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
            adapter.DeleteCommand.ExecuteNonQuery();

            adapter.DeleteCommand = new System.Data.OleDb.OleDbCommand("DELETE FROM AnalysisContractor WHERE AnalysisID=@AnalysisID", Form1.connection);
            adapter.DeleteCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
            adapter.DeleteCommand.ExecuteNonQuery();

            adapter.DeleteCommand = new System.Data.OleDb.OleDbCommand("DELETE FROM AnalysisProject WHERE AnalysisID=@AnalysisID", Form1.connection);
            adapter.DeleteCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));
            adapter.DeleteCommand.ExecuteNonQuery();
        }
        public DataTable getAnalysisTable()
        {
            // Column names match the SavedAnalyses columns, so Fill maps the query results onto
            // them by name. The Select overloads return this empty shape when they skip the query.
            DataTable dt = new DataTable("SavedAnalyses");
            dt.Columns.Add("AnalysisID", typeof(int));
            dt.Columns.Add("AnalysisName", typeof(string));
            dt.Columns.Add("StateID", typeof(int));
            dt.Columns.Add("ItemID", typeof(int));
            dt.Columns.Add("AnalysisType", typeof(int));
            dt.Columns.Add("OutputType", typeof(int));
            dt.Columns.Add("ItemType", typeof(int));
            return dt;
        }
        public DataTable getCharTable()
        {
            // Link-row schema; SelectChars reads only its CharacteristicID column.
            DataTable dt = new DataTable("AnalysisCharacteristic");
            dt.Columns.Add("AnalysisID", typeof(int));
            dt.Columns.Add("CharacteristicID", typeof(int));
            return dt;
        }
        public DataTable getContractorTable()
        {
            // Link-row schema; SelectContractors reads only its ContractorID column.
            DataTable dt = new DataTable("AnalysisContractor");
            dt.Columns.Add("AnalysisID", typeof(int));
            dt.Columns.Add("ContractorID", typeof(int));
            return dt;
        }
        public DataTable getProjectTable()
        {
            // Link-row schema; SelectProjects reads only its ProjectID column.
            DataTable dt = new DataTable("AnalysisProject");
            dt.Columns.Add("AnalysisID", typeof(int));
            dt.Columns.Add("ProjectID", typeof(int));
            return dt;
        }
        //returns DBNull for a missing or blank value
        private object getVal(object val)
        {
            // Example: null, "" and "   " all become DBNull, while 0 and "12" pass through
            // unchanged. Whitespace is only tested, never trimmed from the returned value.
            if (val == null || val.ToString().Trim().Length == 0)
            {
                return System.DBNull.Value;
            }
            return val;
        }
        /// <summary>
        /// Inserts the all the characteristic, contractor, and project IDs into their appropriate datatables,
        /// sets up a link so that when the analysis is selected later we know which characteristics, contractors, and projects to reselect
        /// </summary>
        private void insertIDs(object analysisID, object[] contractorIDs, object[] projectIDs, object[] charIDs)
        {
            // Runs one INSERT per ID, each on a new command. Every array must be non-null because
            // its Length is read, and an empty array adds no links. Duplicate IDs are inserted as
            // they are; nothing here filters them.
            for (int i = 0; i < contractorIDs.Length; i++)
            {
                System.Text.StringBuilder command = new System.Text.StringBuilder("INSERT INTO AnalysisContractor (");
                command.Append("AnalysisID, ContractorID ) VALUES (@AnalysisID, @ContractorID )");

                System.Data.OleDb.OleDbCommand newCommand = new System.Data.OleDb.OleDbCommand(command.ToString(), Form1.connection);

                // Parameters are added in the order of the VALUES placeholders because OleDb binds
                // by position. A blank ID is stored as NULL.
                newCommand.Parameters.Add("@AnalysisID", System.Data.OleDb.OleDbType.Integer).Value = getVal(analysisID);
                newCommand.Parameters.Add("@ContractorID", System.Data.OleDb.OleDbType.Integer).Value = getVal(contractorIDs[i]);

                newCommand.ExecuteNonQuery();
            }
            for (int i = 0; i < projectIDs.Length; i++)
            {
                System.Text.StringBuilder command = new System.Text.StringBuilder("INSERT INTO AnalysisProject (");
                command.Append("AnalysisID, ProjectID ) VALUES (@AnalysisID, @ProjectID )");

                System.Data.OleDb.OleDbCommand newCommand = new System.Data.OleDb.OleDbCommand(command.ToString(), Form1.connection);

                newCommand.Parameters.Add("@AnalysisID", System.Data.OleDb.OleDbType.Integer).Value = getVal(analysisID);
                newCommand.Parameters.Add("@ProjectID", System.Data.OleDb.OleDbType.Integer).Value = getVal(projectIDs[i]);

                newCommand.ExecuteNonQuery();
            }
            for (int i = 0; i < charIDs.Length; i++)
            {
                System.Text.StringBuilder command = new System.Text.StringBuilder("INSERT INTO AnalysisCharacteristic (");
                command.Append("AnalysisID, CharacteristicID ) VALUES (@AnalysisID, @CharacteristicID )");

                System.Data.OleDb.OleDbCommand newCommand = new System.Data.OleDb.OleDbCommand(command.ToString(), Form1.connection);

                newCommand.Parameters.Add("@AnalysisID", System.Data.OleDb.OleDbType.Integer).Value = getVal(analysisID);
                newCommand.Parameters.Add("@CharacteristicID", System.Data.OleDb.OleDbType.Integer).Value = getVal(charIDs[i]);

                newCommand.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Inserts the AnalysisName, StateID, ItemID, AnalysisType, OutputType and ItemType, checks first to see if it already exists and if so it updates it
        /// Then inserts the links between the CharacteristicIDs, ContractorIDs and ProjectIDs and the new AnalysisID
        /// </summary>
        /// <returns>the AnalysisID</returns>
        public object Insert(string name, object stateID, object itemID, object analysisType, object outputType,object itemType, object[] contractIDs, object[] projectIDs, object[] charIDs)
        {
            adapter.SelectCommand.Parameters.Clear();
            // Looks for an existing analysis with this name. ExecuteScalar returns null when no
            // row matches, and returns the first row's ID when several rows share the name. The
            // connection must already be open.
            adapter.SelectCommand.CommandText = "SELECT AnalysisID FROM SavedAnalyses WHERE AnalysisName=@AnalysisName";
            adapter.SelectCommand.Parameters.AddWithValue("@AnalysisName", getVal(name));
            object val = adapter.SelectCommand.ExecuteScalar();
            // A blank name becomes DBNull, which an equality test never matches, so a blank name
            // always goes on to the insert.
            if (val != null)
            {
                // Saving under an existing name overwrites that analysis's settings and links and
                // returns its existing ID, instead of creating a second row.
                return this.Update(val, stateID, itemID, analysisType, outputType, itemType, contractIDs, projectIDs, charIDs);
            }

            System.Text.StringBuilder command = new System.Text.StringBuilder("INSERT INTO SavedAnalyses (");
            command.Append("AnalysisName, StateID, ItemID, AnalysisType, OutputType, ItemType ) VALUES (@AnalysisName, @StateID, @ItemID, @AnalysisType, @OutputType, @ItemType )");

            System.Data.OleDb.OleDbCommand newCommand = new System.Data.OleDb.OleDbCommand(command.ToString(), Form1.connection);

            // These six parameters follow the order of the six VALUES placeholders, which is how
            // OleDb matches them.
            newCommand.Parameters.Add("@AnalysisName", System.Data.OleDb.OleDbType.WChar).Value = getVal(name);
            newCommand.Parameters.Add("@StateID", System.Data.OleDb.OleDbType.Integer).Value = getVal(stateID);
            newCommand.Parameters.Add("@ItemID", System.Data.OleDb.OleDbType.Integer).Value = getVal(itemID);
            newCommand.Parameters.Add("@AnalysisType", System.Data.OleDb.OleDbType.Integer).Value = getVal(analysisType);
            newCommand.Parameters.Add("@OutputType", System.Data.OleDb.OleDbType.Integer).Value = getVal(outputType);
            newCommand.Parameters.Add("@ItemType", System.Data.OleDb.OleDbType.Integer).Value = getVal(itemType);

            newCommand.ExecuteNonQuery();

            // @@IDENTITY gives the last identity value generated on this connection. It must run
            // on the same connection right after the insert to return the new AnalysisID.
            newCommand.CommandText = "SELECT @@IDENTITY";
            val = newCommand.ExecuteScalar();

            // Links are written only once the new ID is known, because every link row carries that
            // ID.
            insertIDs(val, contractIDs, projectIDs, charIDs);

            return val;
        }
        /// <summary>
        /// Replaces the links between the analysis and its characteristic, contractor and project IDs,
        /// then updates the StateID, ItemID, AnalysisType, OutputType and ItemType of the analysis
        /// </summary>
        /// <returns>the AnalysisID</returns>
        public object Update(object analysisID, object stateID, object itemID, object analysisType, object outputType, object itemType, object[] contractIDs, object[] projectIDs, object[] charIDs)
        {
            // Links are replaced as a whole: all old rows for the ID are deleted and the new
            // arrays inserted, so an empty array clears that category. AnalysisName is not in the
            // SET list, so the stored name stays as it is.
            deleteIDs(analysisID);
            insertIDs(analysisID, contractIDs, projectIDs, charIDs);

            System.Text.StringBuilder command = new System.Text.StringBuilder("UPDATE SavedAnalyses SET ");
            command.Append("StateID=@StateID, ItemID=@ItemID, AnalysisType=@AnalysisType, OutputType=@OutputType, ItemType=@ItemType " +
                " Where AnalysisID=@AnalysisID");

            System.Data.OleDb.OleDbCommand newCommand = new System.Data.OleDb.OleDbCommand(command.ToString(), Form1.connection);

            newCommand.Parameters.Add("@StateID", System.Data.OleDb.OleDbType.BigInt).Value = getVal(stateID);
            newCommand.Parameters.Add("@ItemID", System.Data.OleDb.OleDbType.BigInt).Value = getVal(itemID);
            newCommand.Parameters.Add("@AnalysisType", System.Data.OleDb.OleDbType.Integer).Value = getVal(analysisType);
            newCommand.Parameters.Add("@OutputType", System.Data.OleDb.OleDbType.Integer).Value = getVal(outputType);
            newCommand.Parameters.Add("@ItemType", System.Data.OleDb.OleDbType.Integer).Value = getVal(itemType);
            // AnalysisID is added last because it is the last placeholder in the text, and OleDb
            // binds parameters by position.
            newCommand.Parameters.AddWithValue("@AnalysisID", getVal(analysisID));

            newCommand.ExecuteNonQuery();

            // Returns the ID it was given, so Insert's update path returns the ID that already
            // exists.
            return analysisID;
        }
    }

    /// <summary>
    /// Compares two datagridrows by the values in the two specified cells, to sort rows for the analysis class and 
    /// handle both number and text fields
    /// </summary>
    internal class RowComparer : System.Collections.IComparer
    {
        /// <summary>
        /// Holds cell indexes: entry 0 is the main sort column and entry 1 breaks ties. Entry 1 is
        /// read only when entry 0 compares equal.
        /// </summary>
        private System.Collections.Generic.List<int> _Sort;
        public RowComparer(System.Collections.Generic.List<int> sort)
        {
            _Sort = sort;
        }


        /// <summary>
        /// Compares the values of two datagridrows in the cells defined in the sort list, the second cell breaking ties
        /// </summary>
        public int Compare(object x, object y)
        {
            // Both arguments must be DataGridViewRow, or the cast throws InvalidCastException.
            System.Windows.Forms.DataGridViewRow _X = (System.Windows.Forms.DataGridViewRow)x;
            System.Windows.Forms.DataGridViewRow _Y = (System.Windows.Forms.DataGridViewRow)y;
            int result = 0;
            // Columns 0 and 3 are compared as integers, so 2 sorts before 10, where text would put
            // "10" first. Their cell values must be boxed ints, or the unboxing cast throws.
            if (_Sort[0] == 0 || _Sort[0] == 3)
            {
                int _XVal = (int)_X.Cells[_Sort[0]].Value;
                int _YVal = (int)_Y.Cells[_Sort[0]].Value;
                result = _XVal.CompareTo(_YVal);
            }
            else
            {
                // Other columns compare as strings. Convert.ToString turns null into an empty
                // string, which sorts before any text, and String.Compare here is
                // culture-sensitive and case-sensitive.
                result = String.Compare(Convert.ToString(_X.Cells[_Sort[0]].Value), Convert.ToString(_Y.Cells[_Sort[0]].Value));
            }
            if (result != 0)
            {

                return result;
            }


            // A tie on the first column goes to the second, using the same integer-or-text rule.
            // If both columns tie, the result is 0 and the rows count as equal.
            if (_Sort[1] == 0 || _Sort[1] == 3)
            {
                int _XVal = (int)_X.Cells[_Sort[1]].Value;
                int _YVal = (int)_Y.Cells[_Sort[1]].Value;
                return _XVal.CompareTo(_YVal);
            }
            else
            {
                return String.Compare(Convert.ToString(_X.Cells[_Sort[1]].Value), Convert.ToString(_Y.Cells[_Sort[1]].Value));
            }
        }
    }
}
