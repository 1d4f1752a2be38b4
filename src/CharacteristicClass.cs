/*
 * Reads and writes rows of the Characteristic table over OLE DB on the shared Form1.connection,
 * and sets the order in which lists of characteristics come back. Most queries share one adapter
 * whose SelectCommand is rewritten by setSelect before each use, so each call replaces the
 * previous query text and parameters. Inserts, updates, deletes and the name lookup build their
 * own commands instead. List queries append the orderBy suffix, which the constructor picks and
 * the two setters change and also store in the registry. Insert either updates or adds a row
 * depending on its name and state, and UpdateUserOrder swaps the user-order positions of two
 * characteristics.
 */
namespace PRIBELIO
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.OleDb;
    using System.Text;

    public class CharacteristicClass
    {
        /// <summary>
        /// Shared adapter whose SelectCommand is reused by every setSelect caller, so only one
        /// prepared query exists at a time per instance.
        /// </summary>
        private OleDbDataAdapter adapter;
        /// <summary>
        /// ORDER BY suffix appended by the list queries (Select, SelectByState, the multi-ID and
        /// item-based selects); single-row lookups ignore it.
        /// </summary>
        private string orderBy = " ORDER BY NAME";

        public CharacteristicClass()
        {
            this.adapter = new OleDbDataAdapter("SELECT * FROM Characteristic", Form1.connection);
            // When this check returns false, lists follow the stored user order instead of the
            // default name order.
            if (!new AssemblyDirectory().orderCharsByTheName())
            {
                this.orderBy = " ORDER BY [USER ORDER]";
            }
        }

        public void setOrderByUserOrder()
        {
            // The choice is stored under this key as "Char Order", false meaning user order; a
            // null key skips the write but the in-memory order still changes.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\PRIBELIO\");
            if (key != null)
            {
                key.SetValue("Char Order", false);
                key.Close();
            }
            this.orderBy = " ORDER BY [User Order]";
        }

        public void setOrderByName()
        {
            RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\PRIBELIO\");
            if (key != null)
            {
                // true here marks name order, the counterpart of the false written by
                // setOrderByUserOrder.
                key.SetValue("Char Order", true);
                key.Close();
            }
            this.orderBy = " ORDER BY Name";
        }

        /// <summary>
        /// Returns the fixed-schema table, filled with the matching row, or left empty when charID
        /// is null.
        /// </summary>
        public DataTable Select(object charID)
        {
            DataTable table = this.getTable();
            if (charID != null)
            {
                this.setSelect("SELECT * FROM Characteristic WHERE CharacteristicID=?", charID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Deletes the characteristic row with its own command, then has ItemCharClass remove the
        /// rows tied to the same ID; a null ID does nothing.
        /// </summary>
        public void Delete(object charID)
        {
            if (charID != null)
            {
                this.adapter.DeleteCommand = new OleDbCommand("DELETE FROM Characteristic WHERE CharacteristicID=?", Form1.connection);
                this.adapter.DeleteCommand.Parameters.Add("?", OleDbType.BigInt).Value = this.getVal(charID);
                this.adapter.DeleteCommand.ExecuteNonQuery();
                new ItemCharClass().DeleteByCharID(charID);
            }
        }

        public void DeleteAll()
        {
            // The DELETE runs through the shared SelectCommand because setSelect only ever sets
            // that command.
            this.setSelect("DELETE FROM Characteristic");
            this.adapter.SelectCommand.ExecuteNonQuery();
        }

        /// <summary>
        /// All characteristics of one state in the current orderBy order; a null stateID gives an
        /// empty table.
        /// </summary>
        public DataTable SelectByState(object stateID)
        {
            DataTable table = this.getTable();
            if (stateID != null)
            {
                this.setSelect("SELECT * FROM Characteristic WHERE StateID=?" + this.orderBy, stateID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Fills the caller's table rather than a new one, so repeated calls add rows; for example,
        /// calling it with IDs 3 then 7 leaves both rows in the table.
        /// </summary>
        public DataTable AddCharListBox(DataTable table, object charID)
        {
            if (charID != null)
            {
                this.setSelect("SELECT * FROM Characteristic WHERE CharacteristicID=?", charID);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Builds one placeholder per ID, e.g. three IDs give "WHERE CharacteristicID=? OR
        /// CharacteristicID=? OR CharacteristicID=?" plus orderBy, bound in array order; an empty
        /// array adds no WHERE and returns every row.
        /// </summary>
        public DataTable Select(object[] charIDs)
        {
            DataTable table = this.getTable();
            if (charIDs != null)
            {
                string sql = "SELECT * FROM Characteristic";
                for (int i = 0; i < charIDs.Length; i++)
                {
                    if (i == 0)
                    {
                        sql = sql + " WHERE CharacteristicID=?";
                    }
                    else
                    {
                        sql = sql + " OR CharacteristicID=?";
                    }
                }
                this.setSelect(sql + this.orderBy, charIDs);
                this.adapter.Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Null or whitespace-only values become DBNull, so blank form input is stored as NULL
        /// rather than as an empty value.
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
        /// Clears the old parameters and binds each ID in order as BigInt, because OLE DB matches
        /// "?" placeholders by position only.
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

        /// <summary>
        /// Fixed column set so callers get the same typed columns even when no query runs; Fill
        /// maps result columns into it by name.
        /// </summary>
        public DataTable getTable()
        {
            DataTable table = new DataTable("Characteristic");
            table.Columns.Add("CharacteristicID", typeof(int));
            table.Columns.Add("Name", typeof(string));
            table.Columns.Add("StateID", typeof(int));
            table.Columns.Add("Equation Type", typeof(int));
            table.Columns.Add("TabularID", typeof(int));
            table.Columns.Add("MultipleEquationID", typeof(int));
            table.Columns.Add("Spec Type", typeof(short));
            table.Columns.Add("User Order", typeof(int));
            return table;
        }

        public string getEquationType(object charID)
        {
            if (charID != null)
            {
                this.setSelect("SELECT [Equation Type] FROM Characteristic WHERE CharacteristicID=?", charID);
                // ExecuteScalar returns null when no row matches and DBNull for a NULL value; both
                // give an empty string.
                return Convert.ToString(this.adapter.SelectCommand.ExecuteScalar());
            }
            return "";
        }

        public string getName(object charID)
        {
            if (charID != null)
            {
                this.setSelect("SELECT Name FROM Characteristic WHERE CharacteristicID=?", charID);
                // Same handling as getEquationType: no match or a NULL name yields an empty
                // string.
                return Convert.ToString(this.adapter.SelectCommand.ExecuteScalar());
            }
            return "";
        }

        public object getCharID(object name)
        {
            if (name != null)
            {
                // Uses its own command, so the shared SelectCommand keeps its last query; returns
                // null when no row has that name.
                OleDbCommand command = new OleDbCommand("SELECT CharacteristicID FROM Characteristic WHERE Name=@Name", Form1.connection);
                command.Parameters.Add("@Name", OleDbType.VarWChar).Value = name.ToString();
                return command.ExecuteScalar();
            }
            return "";
        }

        /// <summary>
        /// Reads the highest [User Order] (first row of the descending sort) and adds one, e.g. a
        /// highest order of 12 gives 13; an empty table gives 1.
        /// </summary>
        private int getNewUserOrderNumber()
        {
            this.setSelect("SELECT [User Order] FROM Characteristic ORDER BY [User Order] DESC");
            object highestOrder = this.adapter.SelectCommand.ExecuteScalar();
            if (highestOrder != null)
            {
                return (int.Parse(highestOrder.ToString()) + 1);
            }
            return 1;
        }

        /// <summary>
        /// Characteristics of the state that the item does not have yet: linked IDs 4 and 9 give
        /// "StateID=? AND (CharacteristicID &lt;&gt; ?) AND (CharacteristicID &lt;&gt; ?)" with
        /// parameters [stateID, 4, 9]; a null itemID falls back to every characteristic of the
        /// state.
        /// </summary>
        public DataTable SelectCharsNotAdded(object itemID, object stateID)
        {
            DataTable table = this.getTable();
            if (itemID != null)
            {
                DataTable itemChars = new ItemCharClass().Select(itemID);
                string sql = "SELECT * FROM Characteristic WHERE StateID=?";
                List<object> ids = new List<object> { stateID };
                for (int i = 0; i < itemChars.Rows.Count; i++)
                {
                    object charID = itemChars.Rows[i]["CharacteristicID"];
                    sql = sql + " AND (CharacteristicID <> ?)";
                    ids.Add(charID);
                }
                this.setSelect(sql + this.orderBy, ids.ToArray());
                this.adapter.Fill(table);
            }
            else
            {
                table = this.SelectByState(stateID);
            }
            return table;
        }

        /// <summary>
        /// Gathers the IDs that ItemCharClass.Select(itemID, true) returns and fetches their
        /// characteristic rows in orderBy order.
        /// </summary>
        public DataTable SelectCompositeChars(object itemID)
        {
            DataTable table = this.getTable();
            if (itemID != null)
            {
                DataTable itemChars = new ItemCharClass().Select(itemID, true);
                string sql = "SELECT * FROM Characteristic WHERE ";
                List<object> ids = new List<object>();
                for (int i = 0; i < itemChars.Rows.Count; i++)
                {
                    object charID = itemChars.Rows[i]["CharacteristicID"];
                    if (i == 0)
                    {
                        // The first ID opens the parenthesis that the ")" appended before orderBy
                        // closes, e.g. two IDs give "WHERE ((CharacteristicID = ?) OR
                        // (CharacteristicID = ?))".
                        sql = sql + " ((CharacteristicID = ?)";
                    }
                    else
                    {
                        sql = sql + " OR (CharacteristicID = ?)";
                    }
                    ids.Add(charID);
                }
                this.setSelect(sql + ")" + this.orderBy, ids.ToArray());
                // With no linked rows the SQL ends in "WHERE )", so Fill is skipped and the empty
                // table is returned.
                if (itemChars.Rows.Count > 0)
                {
                    this.adapter.Fill(table);
                }
            }
            return table;
        }

        /// <summary>
        /// Same query building as SelectCompositeChars, but over every characteristic the
        /// one-argument ItemCharClass.Select returns for the item.
        /// </summary>
        public DataTable SelectCharAdded(object itemID)
        {
            DataTable table = this.getTable();
            if (itemID != null)
            {
                DataTable itemChars = new ItemCharClass().Select(itemID);
                string sql = "SELECT * FROM Characteristic WHERE ";
                List<object> ids = new List<object>();
                for (int i = 0; i < itemChars.Rows.Count; i++)
                {
                    object charID = itemChars.Rows[i]["CharacteristicID"];
                    if (i == 0)
                    {
                        sql = sql + " ((CharacteristicID = ?)";
                    }
                    else
                    {
                        sql = sql + " OR (CharacteristicID = ?)";
                    }
                    ids.Add(charID);
                }
                this.setSelect(sql + ")" + this.orderBy, ids.ToArray());
                if (itemChars.Rows.Count > 0)
                {
                    this.adapter.Fill(table);
                }
            }
            return table;
        }

        /// <summary>
        /// Every characteristic, in the current orderBy order.
        /// </summary>
        public DataTable Select()
        {
            this.setSelect("SELECT * FROM Characteristic" + this.orderBy);
            DataTable table = this.getTable();
            this.adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// If a row with the same Name and StateID exists, it is updated in place and its ID is
        /// returned; otherwise a new row is added.
        /// </summary>
        public object Insert(object name, object stateID, object equationType, object tabularID, object multipleEquationID, object specType)
        {
            OleDbCommand lookup = new OleDbCommand("SELECT CharacteristicID FROM Characteristic WHERE Name=@Name AND StateID=@StateID", Form1.connection);
            lookup.Parameters.Add("@Name", OleDbType.VarWChar).Value = this.getVal(name);
            lookup.Parameters.Add("@StateID", OleDbType.BigInt).Value = this.getVal(stateID);
            object existingID = lookup.ExecuteScalar();
            if (existingID != null)
            {
                return this.Update(existingID, name, stateID, equationType, tabularID, multipleEquationID, specType);
            }
            StringBuilder builder = new StringBuilder("INSERT INTO Characteristic (");
            // The parameters below are added in the same order as this VALUES list, because OLE DB
            // binds them by position, not by name.
            builder.Append("[Equation Type], MultipleEquationID, Name, [Spec Type], StateID, TabularID, [User Order]) VALUES (@EquationType, @MultipleEquationID, @Name, @SpecType, @StateID, @TabularID, @UserOrder)");
            OleDbCommand command = new OleDbCommand(builder.ToString(), Form1.connection);
            command.Parameters.Add("@EquationType", OleDbType.Integer).Value = this.getVal(equationType);
            command.Parameters.Add("@MultipleEquationID", OleDbType.BigInt).Value = this.getVal(multipleEquationID);
            command.Parameters.Add("@Name", OleDbType.VarChar).Value = this.getVal(name);
            command.Parameters.Add("@SpecType", OleDbType.Integer).Value = this.getVal(specType);
            command.Parameters.Add("@StateID", OleDbType.BigInt).Value = this.getVal(stateID);
            command.Parameters.Add("@TabularID", OleDbType.BigInt).Value = this.getVal(tabularID);
            // New rows go to the end of the user order.
            command.Parameters.Add("@UserOrder", OleDbType.Integer).Value = this.getNewUserOrderNumber();
            command.ExecuteNonQuery();
            // The command is reused on the same connection to read the identity value generated by
            // the insert.
            command.CommandText = "SELECT @@IDENTITY";
            return command.ExecuteScalar();
        }

        /// <summary>
        /// Rewrites every column except [User Order] and returns the ID it was given.
        /// </summary>
        public object Update(object characteristicID, object name, object stateID, object equationType, object tabularID, object multipleEquationID, object specType)
        {
            StringBuilder builder = new StringBuilder("UPDATE Characteristic SET ");
            builder.Append("[Equation Type]=@EquationType,MultipleEquationID=@MultipleEquationID, Name=@Name, [Spec Type]=@SpecType, StateID=@StateID, TabularID=@TabularID Where CharacteristicID=@CharacteristicID");
            OleDbCommand command = new OleDbCommand(builder.ToString(), Form1.connection);
            command.Parameters.Add("@EquationType", OleDbType.Integer).Value = this.getVal(equationType);
            command.Parameters.Add("@MultipleEquationID", OleDbType.BigInt).Value = this.getVal(multipleEquationID);
            command.Parameters.Add("@Name", OleDbType.WChar).Value = this.getVal(name);
            command.Parameters.Add("@SpecType", OleDbType.Integer).Value = this.getVal(specType);
            command.Parameters.Add("@StateID", OleDbType.BigInt).Value = this.getVal(stateID);
            command.Parameters.Add("@TabularID", OleDbType.BigInt).Value = this.getVal(tabularID);
            // The key parameter comes last to match the WHERE clause position.
            command.Parameters.Add("@CharacteristicID", OleDbType.BigInt).Value = this.getVal(characteristicID);
            command.ExecuteNonQuery();
            return characteristicID;
        }

        /// <summary>
        /// Returns the raw scalar, null when the ID has no row.
        /// </summary>
        private object getUserOrderNumber(object charID)
        {
            this.setSelect("SELECT [User Order] FROM Characteristic Where CharacteristicID=?", charID);
            return this.adapter.SelectCommand.ExecuteScalar();
        }

        /// <summary>
        /// Swaps the [User Order] values of the two characteristics: if charIDDec holds 3 and
        /// charIDInc holds 4, charIDDec ends with 4 and charIDInc with 3.
        /// </summary>
        public void UpdateUserOrder(object charIDDec, object charIDInc)
        {
            // Both numbers are read before either write; reading after the first update would
            // return the value just written and lose the swap.
            object numberA = this.getUserOrderNumber(charIDInc);
            object numberB = this.getUserOrderNumber(charIDDec);
            StringBuilder builder = new StringBuilder("UPDATE Characteristic SET ");
            builder.Append("[User Order]=@UserOrder Where CharacteristicID=@CharacteristicID");
            OleDbCommand command = new OleDbCommand(builder.ToString(), Form1.connection);
            // OLE DB binds by position, so this first parameter fills @UserOrder whatever its
            // name.
            command.Parameters.Add("@EquationType", OleDbType.Integer).Value = numberA;
            command.Parameters.Add("@CharacteristicID", OleDbType.BigInt).Value = this.getVal(charIDDec);
            command.ExecuteNonQuery();
            builder = new StringBuilder("UPDATE Characteristic SET ");
            builder.Append("[User Order]=@UserOrder Where CharacteristicID=@CharacteristicID");
            command = new OleDbCommand(builder.ToString(), Form1.connection);
            command.Parameters.Add("@EquationType", OleDbType.Integer).Value = numberB;
            command.Parameters.Add("@CharacteristicID", OleDbType.BigInt).Value = this.getVal(charIDInc);
            command.ExecuteNonQuery();
        }
    }
}
