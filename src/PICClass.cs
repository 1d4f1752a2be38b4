/*
 * Maintains the PIC table, which stores per project, item and characteristic the mean, deviation,
 * max, min and target values, over OLE DB on the shared Form1.connection. Queries share one
 * adapter whose SelectCommand is rewritten by setSelect before each use, while inserts, updates
 * and deletes build their own commands. The project constructor loads the project's state and
 * splits that state's Item rows into itemsAdded (items with PIC rows for the project) and
 * itemsNotAdded. addItem and removeItem then move rows between these two in-memory tables without
 * writing to PIC. Insert updates the row that matches the three keys, or adds one if none does.
 */
namespace PRIBELIO
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;
    using System.Windows.Forms;

    public class PICClass
    {
        /// <summary>
        /// Shared adapter; every setSelect call replaces its SelectCommand text and parameters.
        /// </summary>
        private OleDbDataAdapter adapter;
        private object projectID;
        /// <summary>
        /// In-memory lists of Item rows for the chosen state, split by whether the project already
        /// has PIC rows for them; callers index these by row position.
        /// </summary>
        public DataTable itemsAdded;
        public DataTable itemsNotAdded;
        public object stateID;

        public PICClass()
        {
            this.adapter = new OleDbDataAdapter("SELECT * FROM PIC", Form1.connection);
        }

        /// <summary>
        /// Loads the state through ProjectClass before loadItems, because both item queries filter
        /// on stateID.
        /// </summary>
        public PICClass(object _projectID)
        {
            this.adapter = new OleDbDataAdapter("SELECT * FROM PIC", Form1.connection);
            this.projectID = _projectID;
            this.stateID = new ProjectClass().getStateID(this.projectID);
            this.loadItems();
        }

        /// <summary>
        /// Both tables start with the PIC column set; Fill with the adapter's default
        /// missing-schema handling adds the Item columns they lack.
        /// </summary>
        public void loadItems()
        {
            this.itemsNotAdded = this.getTable();
            this.itemsAdded = this.getTable();
            if (this.projectID != null)
            {
                DataTable table = this.Select(this.projectID);
                new ProjectClass().Select(this.projectID);
                string notAddedSql = "SELECT * FROM Item WHERE StateID=?";
                string addedSql = "SELECT * FROM Item WHERE StateID=?";
                List<object> notAddedIDs = new List<object> { this.stateID };
                List<object> addedIDs = new List<object> { this.stateID };
                // One placeholder pair per PIC row: items 5 and 8 give notAdded "StateID=? AND
                // (itemID <> ?) AND (itemID <> ?)" and added "StateID=? AND ((itemID = ?) OR
                // (itemID = ?))", both bound as [stateID, 5, 8].
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    object itemID = table.Rows[i]["ItemID"];
                    if (i == 0)
                    {
                        notAddedSql = notAddedSql + " AND (itemID <> ?)";
                        addedSql = addedSql + " AND ((itemID = ?)";
                    }
                    else
                    {
                        notAddedSql = notAddedSql + " AND (itemID <> ?)";
                        addedSql = addedSql + " OR (itemID = ?)";
                    }
                    notAddedIDs.Add(itemID);
                    addedIDs.Add(itemID);
                }
                this.setSelect(notAddedSql, notAddedIDs.ToArray());
                this.adapter.Fill(this.itemsNotAdded);
                this.setSelect(addedSql + ")", addedIDs.ToArray());
                // With no PIC rows the added query ends in "StateID=?)", so it is not run and
                // itemsAdded stays empty, while itemsNotAdded holds every item of the state.
                if (table.Rows.Count > 0)
                {
                    this.adapter.Fill(this.itemsAdded);
                }
            }
        }

        /// <summary>
        /// Index refers to a row position in itemsNotAdded; the item is read again from the Item
        /// table into itemsAdded and its row removed from the source list.
        /// </summary>
        public void addItem(int index)
        {
            object itemID = this.itemsNotAdded.Rows[index]["ItemID"];
            if (itemID != null)
            {
                this.setSelect("SELECT * FROM Item Where ItemID=?", itemID);
                this.adapter.Fill(this.itemsAdded);
                this.itemsNotAdded.Rows.RemoveAt(index);
                // Commits the table's changes so its remaining rows carry no pending edits.
                this.itemsNotAdded.AcceptChanges();
            }
        }

        /// <summary>
        /// Mirror of addItem, moving a row from itemsAdded back into itemsNotAdded.
        /// </summary>
        public void removeItem(int index)
        {
            object itemID = this.itemsAdded.Rows[index]["ItemID"];
            if (itemID != null)
            {
                this.setSelect("SELECT * FROM Item Where ItemID=?", itemID);
                this.adapter.Fill(this.itemsNotAdded);
                this.itemsAdded.Rows.RemoveAt(index);
                this.itemsAdded.AcceptChanges();
            }
        }

        /// <summary>
        /// The DELETE runs through the shared SelectCommand because setSelect only sets that
        /// command.
        /// </summary>
        public void DeleteAll()
        {
            this.setSelect("DELETE FROM PIC");
            this.adapter.SelectCommand.ExecuteNonQuery();
        }

        public DataTable Select(object projectID)
        {
            DataTable table = this.getTable();
            this.setSelect("SELECT * FROM PIC WHERE ProjectID=?", projectID);
            this.adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Within one project the ProjectID sort key is constant, so rows come back ordered by
        /// item, then by characteristic.
        /// </summary>
        public DataTable SelectSORTED(object projectID)
        {
            DataTable table = this.getTable();
            this.setSelect("SELECT * FROM PIC WHERE ProjectID=? ORDER BY ProjectID, ItemID, CharacteristicID", projectID);
            this.adapter.Fill(table);
            return table;
        }

        public DataTable SelectByItemID(object itemID)
        {
            DataTable table = this.getTable();
            if (itemID != null)
            {
                this.setSelect("SELECT * FROM PIC WHERE ItemID=?", itemID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// IDs are OR-ed in array order; an empty array adds no WHERE and returns every PIC row.
        /// </summary>
        public DataTable Select(object[] projectIDs)
        {
            DataTable table = this.getTable();
            if (projectIDs != null)
            {
                string text = "SELECT * FROM PIC";
                for (int i = 0; i < projectIDs.Length; i++)
                {
                    if (i == 0)
                    {
                        text = text + " WHERE ProjectID=?";
                    }
                    else
                    {
                        text = text + " OR ProjectID=?";
                    }
                }
                this.setSelect(text, projectIDs);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Only ItemID is returned, so the other PIC columns in the result stay empty; an empty
        /// array gives the distinct items across all projects.
        /// </summary>
        public DataTable SelectDistinctItemIDs(object[] projectIDs)
        {
            DataTable table = this.getTable();
            if (projectIDs != null)
            {
                string text = "SELECT DISTINCT ItemID FROM PIC";
                for (int i = 0; i < projectIDs.Length; i++)
                {
                    if (i == 0)
                    {
                        text = text + " WHERE ProjectID=?";
                    }
                    else
                    {
                        text = text + " OR ProjectID=?";
                    }
                }
                this.setSelect(text, projectIDs);
                this.adapter.Fill(table);
            }
            return table;
        }

        public DataTable Select(object projectID, object itemID, object characteristicID)
        {
            DataTable table = this.getTable();
            if (((projectID != null) && (itemID != null)) && (characteristicID != null))
            {
                this.setSelect("SELECT * FROM PIC WHERE ProjectID=? AND ItemID=? AND CharacteristicID=?", projectID, itemID, characteristicID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// True only when all three IDs are non-null and at least one matching PIC row exists.
        /// </summary>
        public bool RelationshipExists(object projectID, object itemID, object characteristicID)
        {
            DataTable table = this.getTable();
            if (((projectID != null) && (itemID != null)) && (characteristicID != null))
            {
                this.setSelect("SELECT * FROM PIC WHERE ProjectID=? AND ItemID=? AND CharacteristicID=?", projectID, itemID, characteristicID);
                this.adapter.Fill(table);
                if (table.Rows.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }

        public DataTable Select(object projectID, object itemID)
        {
            DataTable table = this.getTable();
            if ((projectID != null) && (itemID != null))
            {
                this.setSelect("SELECT * FROM PIC WHERE ProjectID=? AND ItemID=?", projectID, itemID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Removes every characteristic row of one item within the project.
        /// </summary>
        public void Delete(object projectID, object itemID)
        {
            if ((projectID != null) && (itemID != null))
            {
                this.adapter.DeleteCommand = new OleDbCommand("DELETE FROM PIC Where ProjectID=? AND ItemID=?", Form1.connection);
                this.adapter.DeleteCommand.Parameters.Add("?", OleDbType.BigInt).Value = this.getVal(projectID);
                this.adapter.DeleteCommand.Parameters.Add("?", OleDbType.BigInt).Value = this.getVal(itemID);
                this.adapter.DeleteCommand.ExecuteNonQuery();
            }
        }

        public void Delete(object projectID)
        {
            if (projectID != null)
            {
                this.adapter.DeleteCommand = new OleDbCommand("DELETE FROM PIC Where ProjectID=?", Form1.connection);
                this.adapter.DeleteCommand.Parameters.Add("?", OleDbType.BigInt).Value = this.getVal(projectID);
                this.adapter.DeleteCommand.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Fixed column set so results keep the same typed columns even when no query runs.
        /// </summary>
        public DataTable getTable()
        {
            DataTable table = new DataTable("PIC");
            table.Columns.Add("ProjectID", typeof(int));
            table.Columns.Add("ItemID", typeof(int));
            table.Columns.Add("CharacteristicID", typeof(int));
            table.Columns.Add("PICMean", typeof(double));
            table.Columns.Add("PICDeviation", typeof(double));
            table.Columns.Add("PICMax", typeof(double));
            table.Columns.Add("PICMin", typeof(double));
            table.Columns.Add("PICTarget", typeof(double));
            return table;
        }

        /// <summary>
        /// Null or whitespace-only values become DBNull, so blank statistics are stored as NULL.
        /// </summary>
        private object getVal(object val)
        {
            if ((val == null) || (val.ToString().Trim().Length == 0))
            {
                return DBNull.Value;
            }
            return val;
        }

        /// <summary>
        /// Parameters are bound as BigInt in argument order to match the positional "?"
        /// placeholders.
        /// </summary>
        private OleDbCommand setSelect(string sql, params object[] ids)
        {
            OleDbCommand command = this.adapter.SelectCommand;
            command.CommandText = sql;
            command.Parameters.Clear();
            foreach (object id in ids)
            {
                command.Parameters.Add("?", OleDbType.BigInt).Value = this.getVal(id);
            }
            return command;
        }

        public object Insert(object projectID, object itemID, object characteristicID, object mean, object deviation, object max, object min, object target)
        {
            this.setSelect("SELECT ProjectID FROM PIC WHERE ProjectID=? AND ItemID=? AND CharacteristicID=?", projectID, itemID, characteristicID);
            object existing = this.adapter.SelectCommand.ExecuteScalar();
            if (existing != null)
            {
                return this.Update(projectID, itemID, characteristicID, mean, deviation, max, min, target);
            }
            StringBuilder builder = new StringBuilder("INSERT INTO PIC (");
            // Parameters below are added in this VALUES order, since OLE DB binds by position.
            builder.Append("ProjectID, ItemID, CharacteristicID, PICMean, PICDeviation, PICMax, PICMin, PICTarget ) VALUES (@ProjectID, @ItemID, @CharacteristicID, @Mean, @Deviation, @Max, @Min, @Target )");
            OleDbCommand command = new OleDbCommand(builder.ToString(), Form1.connection);
            command.Parameters.Add("@ProjectID", OleDbType.BigInt).Value = this.getVal(projectID);
            command.Parameters.Add("@ItemID", OleDbType.BigInt).Value = this.getVal(itemID);
            command.Parameters.Add("@CharacteristicID", OleDbType.BigInt).Value = this.getVal(characteristicID);
            command.Parameters.Add("@Mean", OleDbType.Double).Value = this.getVal(mean);
            command.Parameters.Add("@Deviation", OleDbType.Double).Value = this.getVal(deviation);
            command.Parameters.Add("@Max", OleDbType.Double).Value = this.getVal(max);
            command.Parameters.Add("@Min", OleDbType.Double).Value = this.getVal(min);
            command.Parameters.Add("@Target", OleDbType.Double).Value = this.getVal(target);
            // An insert error is shown in a message box, and the method then returns null.
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.ToString());
                return null;
            }
            // Reuses the command on the same connection to read the last generated identity value.
            command.CommandText = "SELECT @@IDENTITY";
            return command.ExecuteScalar();
        }

        public object Update(object projectID, object itemID, object characteristicID, object mean, object deviation, object max, object min, object target)
        {
            StringBuilder builder = new StringBuilder("UPDATE PIC SET ");
            // Placeholder order is the five statistics then the three keys; the Add calls below
            // must follow it.
            builder.Append("PICMean=@Mean, PICDeviation=@Deviation, PICMax=@Max, PICMin=@Min, PICTarget=@Target " + " Where ProjectID=@ProjectID AND ItemID=@ItemID AND CharacteristicID=@CharacteristicID");
            OleDbCommand command = new OleDbCommand(builder.ToString(), Form1.connection);
            command.Parameters.Add("@Mean", OleDbType.Double).Value = this.getVal(mean);
            command.Parameters.Add("@Deviation", OleDbType.Double).Value = this.getVal(deviation);
            command.Parameters.Add("@Max", OleDbType.Double).Value = this.getVal(max);
            command.Parameters.Add("@Min", OleDbType.Double).Value = this.getVal(min);
            command.Parameters.Add("@Target", OleDbType.Double).Value = this.getVal(target);
            command.Parameters.Add("@ProjectID", OleDbType.BigInt).Value = this.getVal(projectID);
            command.Parameters.Add("@ItemID", OleDbType.BigInt).Value = this.getVal(itemID);
            command.Parameters.Add("@CharacteristicID", OleDbType.BigInt).Value = this.getVal(characteristicID);
            command.ExecuteNonQuery();
            // Returns the project ID, not a row identifier, so callers get different kinds of
            // value from the two Insert paths.
            return projectID;
        }
    }
}
