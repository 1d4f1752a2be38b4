/*
 * Stores range rows for multiple pay equations in [Multiple Pay Equation Data]; each row has
 * columns for four equation slots (type, intercept and three slopes), z values, and a MinRange to
 * MaxRange count window under a MultipleID. One OleDbDataAdapter on Form1.connection serves every
 * read: each call clears and rewrites its SelectCommand, and results fill the fixed schema from
 * getTable. Insert first looks for a row with the same MultipleID and range and passes it to
 * Update; otherwise it inserts a row and reads back the new autonumber. Blank arguments are stored
 * as DBNull through getVal, and methods that execute commands directly need the connection already
 * open.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions dealing with Multiple Pay Equations Data
	/// </summary>
	public class MultiEquationDataClass
	{
		/// <summary>
		/// Shared by all methods: its SelectCommand text and parameters are replaced on every query
		/// and its DeleteCommand on every delete, so calls on one instance must not overlap.
		/// </summary>
		private OleDbDataAdapter adapter;
		public MultiEquationDataClass()
		{
			// Create OLEDB Adapter object
			adapter = new OleDbDataAdapter("SELECT * FROM [Multiple Pay Equation Data]", Form1.connection);
		}

		/// <summary>
		/// Looks up one row by its MultipleDataID key; a null ID returns the empty schema, and a
		/// blank one becomes DBNull and matches nothing.
		/// </summary>
		public DataTable Select(object multiID)
		{
			DataTable table = getTable();
			if(multiID != null)
			{
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation Data] WHERE MultipleDataID=@MultipleDataID";
				adapter.SelectCommand.Parameters.Add("@MultipleDataID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multiID);
				// Fill opens a closed connection and closes it again, so the read methods work
				// whether or not the connection is open.
				adapter.Fill(table);				
			}
			return table;
		}

		/// <summary>
		/// Deletes every range row of the given MultipleID, whereas Delete removes a single row by
		/// MultipleDataID; both need the connection already open for ExecuteNonQuery.
		/// </summary>
		public void DeleteByMultiID(object multiID)
		{
			if(multiID != null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM [Multiple Pay Equation Data] WHERE MultipleID=@MultipleID", 
					Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multiID);
				adapter.DeleteCommand.ExecuteNonQuery();
			}			
		}

		public void Delete(object multiDataID)
		{
			if(multiDataID != null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM [Multiple Pay Equation Data] WHERE MultipleDataID=@MultipleDataID", 
					Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@MultipleDataID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multiDataID);
				adapter.DeleteCommand.ExecuteNonQuery();
			}			
		}

		/// <summary>
		/// Returns all range rows for one MultipleID. A null, empty or blank ID returns an empty
		/// table.
		/// </summary>
		public DataTable SelectByMultiID(object multiID)
		{
			DataTable table = getTable();
			if(multiID != null && multiID.ToString().Trim().Length > 0)
			{
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.CommandText = 
					"SELECT * FROM [Multiple Pay Equation Data] WHERE MultipleID=@MultipleID";
				adapter.SelectCommand.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multiID);
				adapter.Fill(table);
			}
			return table;
		}

		/// <summary>
		/// Returns the rows of a MultipleID whose range window contains count.
		/// </summary>
		public DataTable SelectByMultiIDRange(object multiID, object count)
		{
			DataTable table = getTable();
			if(multiID != null && multiID.ToString().Trim().Length > 0)
			{
				adapter.SelectCommand.Parameters.Clear();
				// The same count feeds both bounds, so for count 5 a row with MinRange 1 and
				// MaxRange 10 matches (1 <= 5 and 10 >= 5), while a row with MinRange 6 does not.
				// Bounds are inclusive, so count 10 still matches that row, and overlapping
				// windows return several rows.
				adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation Data] WHERE MultipleID=@MultipleID" 
					+ " AND MinRange <= @MinCount AND MaxRange >= @MaxCount";
				adapter.SelectCommand.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multiID);
				// Two parameters carry the same value because OLE DB binds each placeholder by
				// position, not by name.
				adapter.SelectCommand.Parameters.Add("@MinCount", System.Data.OleDb.OleDbType.Integer).Value = getVal(count);
				adapter.SelectCommand.Parameters.Add("@MaxCount", System.Data.OleDb.OleDbType.Integer).Value = getVal(count);
				adapter.Fill(table);
			}
			return table;
		}

		/// <summary>
		/// Defines the column types that the Fill calls load into, so an empty result still has the
		/// full schema; Fill maps result columns by name, so these names must equal the database's
		/// for the declared types to apply.
		/// </summary>
		public DataTable getTable()
		{
			DataTable dtTable = new DataTable("Multiple Pay Equation Data");
			dtTable.Columns.Add("MultipleDataID", typeof(System.Int32));
			dtTable.Columns.Add("MultipleID", typeof(System.Int32));
			dtTable.Columns.Add("Number of Equations", typeof(System.Int32));
			dtTable.Columns.Add("Type1", typeof(System.Int16));
			dtTable.Columns.Add("Type2", typeof(System.Int16));
			dtTable.Columns.Add("Type3", typeof(System.Int16));
			dtTable.Columns.Add("Type4", typeof(System.Int16));
			dtTable.Columns.Add("Intercept1", typeof(System.Double));
			dtTable.Columns.Add("Intercept2", typeof(System.Double));
			dtTable.Columns.Add("Intercept3", typeof(System.Double));
			dtTable.Columns.Add("Intercept4", typeof(System.Double));
			dtTable.Columns.Add("FirstSlope1", typeof(System.Double));
			dtTable.Columns.Add("FirstSlope2", typeof(System.Double));
			dtTable.Columns.Add("FirstSlope3", typeof(System.Double));
			dtTable.Columns.Add("FirstSlope4", typeof(System.Double));
			dtTable.Columns.Add("SecondSlope1", typeof(System.Double));
			dtTable.Columns.Add("SecondSlope2", typeof(System.Double));
			dtTable.Columns.Add("SecondSlope3", typeof(System.Double));
			dtTable.Columns.Add("SecondSlope4", typeof(System.Double));
			dtTable.Columns.Add("ThirdSlope1", typeof(System.Double));
			dtTable.Columns.Add("ThirdSlope2", typeof(System.Double));
			dtTable.Columns.Add("ThirdSlope3", typeof(System.Double));
			dtTable.Columns.Add("ThirdSlope4", typeof(System.Double));
			dtTable.Columns.Add("ZRange1", typeof(System.Double));
			dtTable.Columns.Add("ZRange2", typeof(System.Double));
			dtTable.Columns.Add("ZRange3", typeof(System.Double));
			dtTable.Columns.Add("ZRange4", typeof(System.Double));
			dtTable.Columns.Add("ZType", typeof(System.Double));
			dtTable.Columns.Add("MinRange", typeof(System.Int32));
			dtTable.Columns.Add("MaxRange", typeof(System.Int32));

			return dtTable;			
		}

		/// <summary>
		/// Empties the whole table through the SelectCommand; later queries reset its text before
		/// use.
		/// </summary>
		public void DeleteAll()
		{
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "DELETE FROM [Multiple Pay Equation Data]";
			adapter.SelectCommand.ExecuteNonQuery();
		}

		public DataTable Select()
		{
			// Returns every range row of every MultipleID.
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "SELECT * FROM [Multiple Pay Equation Data]";
			DataTable table = getTable();
			adapter.Fill(table);
			return table;
		}

		/// <summary>
		/// Turns null, empty or whitespace-only arguments, such as "" or "  ", into DBNull.Value,
		/// so the column is stored as NULL.
		/// </summary>
		private object getVal(object val)
		{
			if(val == null || val.ToString().Trim().Length == 0)
				return DBNull.Value;
			return val;
		}

		/// <summary>
		/// Doubles each double quote, so a"b becomes a""b, and returns the result as a string; a
		/// null argument throws on ToString.
		/// </summary>
		private object EscapeText(object textToEscape) 
		{
			textToEscape = textToEscape.ToString().Replace("\"", "\"\"");
			return textToEscape;
		}

		/// <summary>
		/// Works as an upsert keyed on MultipleID plus MinRange and MaxRange, and returns the
		/// MultipleDataID of the updated or inserted row.
		/// </summary>
		public object Insert(object multipleID, object number_of_equations, object type1, 
			object type2, object type3, object type4, object intercept1, object intercept2,
			object intercept3, object intercept4, object firstSlope1, object firstSlope2, 
			object firstSlope3, object firstSlope4, object secondSlope1, object secondSlope2, 
			object secondSlope3, object secondSlope4, object thirdSlope1, object thirdSlope2, 
			object thirdSlope3, object thirdSlope4, object zRange1, object zRange2, 
			object zRange3, object zType, object minRange, object maxRange)
		{
			// If a key value is blank it binds as DBNull; since NULL equals nothing, the lookup
			// then finds no row and a new one is inserted.
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.CommandText = "SELECT MultipleDataID FROM [Multiple Pay Equation Data] WHERE MultipleID=@MultipleID" +
				" AND MinRange=@MinRange AND MaxRange=@MaxRange";
			adapter.SelectCommand.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multipleID);
			adapter.SelectCommand.Parameters.Add("@MinRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(minRange);
			adapter.SelectCommand.Parameters.Add("@MaxRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(maxRange);
			object exists = adapter.SelectCommand.ExecuteScalar();
			// A match is rewritten in place through Update with its existing MultipleDataID, so
			// saving the same range twice keeps one row.
			if(exists != null)
			{
				return Update(exists, multipleID, number_of_equations, type1, type2, type3, type4,
				intercept1, intercept2, intercept3, intercept4, firstSlope1, firstSlope2, 
				firstSlope3, firstSlope4, secondSlope1, secondSlope2, secondSlope3, secondSlope4, 
				thirdSlope1, thirdSlope2, thirdSlope3, thirdSlope4, zRange1, zRange2, 
				zRange3, zType, minRange, maxRange);
			} 
			// Insert new record
			StringBuilder command = new StringBuilder("INSERT INTO [Multiple Pay Equation Data] (");
			
			// The column list and the VALUES placeholders are in the same order, and the
			// Parameters.Add calls below must follow it exactly, because OLE DB binds by position.
			command.Append("MultipleID, [Number of Equations], Type1, Type2, Type3, Type4, Intercept1, Intercept2, Intercept3, Intercept4, " 
						+ "FirstSlope1, FirstSlope2, FirstSlope3, FirstSlope4, SecondSlope1, SecondSlope2, "
						+ "SecondSlope3, SecondSlope4, ThirdSlope1, ThirdSlope2, ThirdSlope3, ThirdSlope4, ZRange1, ZRange2, ZRange3, ZType, MinRange, MaxRange ) VALUES " 
						+ "(@MultipleID, @NumberofEquations, @Type1, @Type2, @Type3, @Type4, @Intercept1, @Intercept2, @Intercept3, @Intercept4, @FirstSlope1, @FirstSlope2, @FirstSlope3, @FirstSlope4, @SecondSlope1, @SecondSlope2, @SecondSlope3, @SecondSlope4, @ThirdSlope1, @ThirdSlope2, @ThirdSlope3, @ThirdSlope4, @ZRange1, @ZRange2, @ZRange3, @ZType, @MinRange, @MaxRange )");

			// Runs on the shared connection, which must already be open; the identity query below
			// depends on reusing this same command and connection.
			OleDbCommand cmd = new OleDbCommand(command.ToString(), Form1.connection);
			cmd.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multipleID);
			cmd.Parameters.Add("@NumberofEquations", System.Data.OleDb.OleDbType.Integer).Value = getVal(number_of_equations);
			cmd.Parameters.Add("@Type1", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type1);
			cmd.Parameters.Add("@Type2", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type2);
			cmd.Parameters.Add("@Type3", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type3);
			cmd.Parameters.Add("@Type4", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type4);
			cmd.Parameters.Add("@Intercept1", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept1);
			cmd.Parameters.Add("@Intercept2", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept2);
			cmd.Parameters.Add("@Intercept3", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept3);
			cmd.Parameters.Add("@Intercept4", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept4);
			cmd.Parameters.Add("@FirstSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope1);
			cmd.Parameters.Add("@FirstSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope2);
			cmd.Parameters.Add("@FirstSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope3);
			cmd.Parameters.Add("@FirstSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope4);
			cmd.Parameters.Add("@SecondSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope1);
			cmd.Parameters.Add("@SecondSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope2);
			cmd.Parameters.Add("@SecondSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope3);
			cmd.Parameters.Add("@SecondSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope4);
			cmd.Parameters.Add("@ThirdSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope1);
			cmd.Parameters.Add("@ThirdSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope2);
			cmd.Parameters.Add("@ThirdSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope3);
			cmd.Parameters.Add("@ThirdSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope4);
			cmd.Parameters.Add("@ZRange1", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange1);
			cmd.Parameters.Add("@ZRange2", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange2);
			cmd.Parameters.Add("@ZRange3", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange3);
			cmd.Parameters.Add("@ZType", System.Data.OleDb.OleDbType.Double).Value = getVal(zType);
			cmd.Parameters.Add("@MinRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(minRange);
			cmd.Parameters.Add("@MaxRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(maxRange);

			// A value that doesn't convert to its column type throws here, and no identity is
			// read.
			cmd.ExecuteNonQuery();
			
			// @@IDENTITY returns the last autonumber generated on this connection, which is the
			// one the insert just created, so the new row's key comes back to the caller.
			cmd.CommandText = "SELECT @@IDENTITY";
			return cmd.ExecuteScalar();

		}

		/// <summary>
		/// Overwrites every listed column of the row identified by multipleDataID, including
		/// MultipleID and the range bounds, and returns that ID unchanged; an ID that matches no
		/// row changes nothing and still comes back.
		/// </summary>
		public object Update(object multipleDataID, object multipleID, object number_of_equations, object type1, 
			object type2, object type3, object type4, object intercept1, object intercept2,
			object intercept3, object intercept4, object firstSlope1, object firstSlope2, 
			object firstSlope3, object firstSlope4, object secondSlope1, object secondSlope2, 
			object secondSlope3, object secondSlope4, object thirdSlope1, object thirdSlope2, 
			object thirdSlope3, object thirdSlope4, object zRange1, object zRange2, 
			object zRange3, object zType, object minRange, object maxRange)
		{
			// The SET assignments list their placeholders in the same order as the Parameters.Add
			// calls below, with the WHERE key last.
			StringBuilder command = new StringBuilder("UPDATE [Multiple Pay Equation Data] SET ");
			command.Append("MultipleID=@MultipleID, [Number of Equations]=@NumberofEquations, Type1=@Type1, Type2=@Type2, Type3=@Type3, Type4=@Type4, Intercept1=@Intercept1, Intercept2=@Intercept2, Intercept3=@Intercept3, Intercept4=@Intercept4, " +
				"FirstSlope1=@FirstSlope1, FirstSlope2=@FirstSlope2, FirstSlope3=@FirstSlope3, FirstSlope4=@FirstSlope4, SecondSlope1=@SecondSlope1, SecondSlope2=@SecondSlope2, " +
				"SecondSlope3=@SecondSlope3, SecondSlope4=@SecondSlope4, ThirdSlope1=@ThirdSlope1, ThirdSlope2=@ThirdSlope2, ThirdSlope3=@ThirdSlope3, ThirdSlope4=@ThirdSlope4, ZRange1=@ZRange1, ZRange2=@ZRange2, ZRange3=@ZRange3, ZType=@ZType, "+
				"MinRange=@MinRange, MaxRange=@MaxRange  " +
				"Where MultipleDataID=@MultipleDataID");
			
			OleDbCommand cmd = new OleDbCommand(command.ToString(), Form1.connection);
			cmd.Parameters.Add("@MultipleID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multipleID);
			cmd.Parameters.Add("@NumberofEquations", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(number_of_equations);
			cmd.Parameters.Add("@Type1", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type1);
			cmd.Parameters.Add("@Type2", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type2);
			cmd.Parameters.Add("@Type3", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type3);
			cmd.Parameters.Add("@Type4", System.Data.OleDb.OleDbType.SmallInt).Value = getVal(type4);
			cmd.Parameters.Add("@Intercept1", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept1);
			cmd.Parameters.Add("@Intercept2", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept2);
			cmd.Parameters.Add("@Intercept3", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept3);
			cmd.Parameters.Add("@Intercept4", System.Data.OleDb.OleDbType.Double).Value = getVal(intercept4);
			cmd.Parameters.Add("@FirstSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope1);
			cmd.Parameters.Add("@FirstSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope2);
			cmd.Parameters.Add("@FirstSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope3);
			cmd.Parameters.Add("@FirstSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(firstSlope4);
			cmd.Parameters.Add("@SecondSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope1);
			cmd.Parameters.Add("@SecondSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope2);
			cmd.Parameters.Add("@SecondSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope3);
			cmd.Parameters.Add("@SecondSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(secondSlope4);
			cmd.Parameters.Add("@ThirdSlope1", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope1);
			cmd.Parameters.Add("@ThirdSlope2", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope2);
			cmd.Parameters.Add("@ThirdSlope3", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope3);
			cmd.Parameters.Add("@ThirdSlope4", System.Data.OleDb.OleDbType.Double).Value = getVal(thirdSlope4);
			cmd.Parameters.Add("@ZRange1", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange1);
			cmd.Parameters.Add("@ZRange2", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange2);
			cmd.Parameters.Add("@ZRange3", System.Data.OleDb.OleDbType.Double).Value = getVal(zRange3);
			cmd.Parameters.Add("@ZType", System.Data.OleDb.OleDbType.Double).Value = getVal(zType);
			cmd.Parameters.Add("@MinRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(minRange);
			cmd.Parameters.Add("@MaxRange", System.Data.OleDb.OleDbType.Integer).Value = getVal(maxRange);
			// Added last because @MultipleDataID is the final placeholder, in the WHERE clause;
			// moving it would bind the key to a SET column instead.
			cmd.Parameters.Add("@MultipleDataID", System.Data.OleDb.OleDbType.Integer).Value = getVal(multipleDataID);
			cmd.ExecuteNonQuery();
			return multipleDataID;
			
		}
	}
}
