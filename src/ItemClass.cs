/*
 * Reads and writes rows of the Item table over the shared Form1.connection; each row holds a
 * number, a StateID, PF limits, a composite type and several equation coefficients. Reads go
 * through the one adapter's SelectCommand, and each method replaces its text and parameters, so
 * calls on one instance must run one at a time. Insert looks an item up by number and state, then
 * either rewrites that row or inserts a new one and reads back the generated ItemID. The Update
 * variants each rewrite a different set of columns and return the id they were given. Blank inputs
 * are stored as NULL through getVal.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Text;

namespace PRIBELIO
{
	public class ItemClass
	{
		/// <summary>
		/// Every read shares this adapter. Scalar and non-query calls on its SelectCommand need
		/// Form1.connection open, whereas Fill opens a closed connection itself and closes it
		/// again.
		/// </summary>
		private OleDbDataAdapter adapter;
		public ItemClass()
		{
			adapter = new OleDbDataAdapter( "SELECT * FROM Item",Form1.connection);
		}
		/// <summary>
		/// Returns the rows with this id, or an empty table without querying when the id is null.
		/// </summary>
		public DataTable Select(object itemID)
		{
			DataTable dt = getTable();
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM Item WHERE ItemID=@ItemID ORDER BY [Item Number]";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.Fill(dt);
			}
			return dt;		
		}
		public DataTable Select(object[] itemIDs)
		{
			DataTable dt = getTable();
			if(itemIDs!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM Item";
				adapter.SelectCommand.Parameters.Clear();
                for(int i=0;i<itemIDs.Length;i++)
				{
					if(i==0)
					{
                        adapter.SelectCommand.CommandText += " WHERE ItemID=@ItemID" + i;
					}
					else
					{
						adapter.SelectCommand.CommandText += " OR ItemID=@ItemID" + i;
					}
					adapter.SelectCommand.Parameters.Add("@ItemID" + i,OleDbType.Integer).Value = itemIDs[i];
				}
				adapter.SelectCommand.CommandText += " ORDER BY [Item Number]";
				adapter.Fill(dt);
			}
			return dt;		
		}
		/// <summary>
		/// Lists the items of one state, sorted by number.
		/// </summary>
		public DataTable SelectByStateID(object stateID)
		{
			DataTable dt = getTable();
			if(stateID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM Item WHERE StateID=@StateID ORDER BY [Item Number]";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@StateID",OleDbType.Integer).Value = stateID;
				adapter.Fill(dt);
			}
			return dt;
		}
		/// <summary>
		/// Finds items by state and number together, the same pair Insert uses to detect an
		/// existing item. Only stateID is checked for null, and the results are not sorted.
		/// </summary>
		public DataTable SelectByStateIDItemNumber(object stateID, object number)
		{
			DataTable dt = getTable();
			if(stateID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM Item WHERE StateID=@StateID AND [Item Number]=@Number";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@StateID",OleDbType.Integer).Value = stateID;
				adapter.SelectCommand.Parameters.Add("@Number",OleDbType.WChar).Value = number;
				adapter.Fill(dt);
			}
			return dt;
		}
		/// <summary>
		/// An item linked to the project by several PIC rows would appear once per row after the
		/// join, so DISTINCT keeps one copy of each.
		/// </summary>
		public DataTable SelectByProjectID(object projectID)
		{
			DataTable dt = getTable();
			if(projectID!=null)
			{
                adapter.SelectCommand.CommandText = "SELECT DISTINCT Item.* FROM Item INNER " +
                    "JOIN PIC ON Item.ItemID = PIC.ItemID WHERE (PIC.ProjectID = @ProjectID)" +
                    " ORDER BY [Item Number]";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ProjectID",OleDbType.Integer).Value = projectID;
				adapter.Fill(dt);
			}
			return dt;
		}

		/// <summary>
		/// Empties Item through the shared select command. ItemChar rows are not touched here.
		/// </summary>
		public void DeleteAll()
		{
			adapter.SelectCommand.CommandText = "DELETE FROM Item";
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.ExecuteNonQuery();
		}
		/// <summary>
		/// Deletes one item by id, and a null id does nothing. This method does not remove the
		/// item's ItemChar rows.
		/// </summary>
		public void Delete(object itemID)
		{
			if(itemID!=null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM Item Where ItemID=@ItemID", Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.DeleteCommand.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Builds an empty table with the 19 Item columns. Column names that contain spaces have to
		/// be bracketed in SQL, as the queries in this class do.
		/// </summary>
		public DataTable getTable()
		{
			DataTable dt = new DataTable("Item");
			dt.Columns.Add("ItemID",typeof(int));
			dt.Columns.Add("Item Number",typeof(string));
			dt.Columns.Add("StateID",typeof(int));
			dt.Columns.Add("Max PF",typeof(double));
			dt.Columns.Add("Min PF",typeof(double));
			dt.Columns.Add("Composite Type",typeof(int));
			dt.Columns.Add("ShapeFactor",typeof(double));
			dt.Columns.Add("C",typeof(double));
			dt.Columns.Add("units",typeof(string));
			dt.Columns.Add("D",typeof(double));
			dt.Columns.Add("O",typeof(double));
			dt.Columns.Add("INF",typeof(double));
			dt.Columns.Add("INTINT",typeof(double));
			dt.Columns.Add("B",typeof(double));
			dt.Columns.Add("EquationType",typeof(short));
			dt.Columns.Add("MultiEqID", typeof(int));
			dt.Columns.Add("SimpleA", typeof(double));
			dt.Columns.Add("SimpleB", typeof(double));
			dt.Columns.Add("SimpleC", typeof(double));
			return dt;
		}

		/// <summary>
		/// Convert.ToString turns both a missing row (null) and a NULL number (DBNull) into an
		/// empty string, so callers cannot tell them apart. A null id also gives an empty string.
		/// </summary>
		public string getNumber(object itemID)
		{
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT [Item Number] FROM Item WHERE ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				return Convert.ToString(adapter.SelectCommand.ExecuteScalar());
			}
			return "";
		}
		/// <summary>
		/// Returns "0" for a null id, a missing row or a NULL B, because DBNull converts to an
		/// empty string. Otherwise it returns the stored value as text.
		/// </summary>
		public string getB(object itemID)
		{
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT B FROM Item WHERE ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				object  result = adapter.SelectCommand.ExecuteScalar();
				if(result!=null && result.ToString().Length>0)
					return result.ToString();
			}
			return "0";
		}
		/// <summary>
		/// Looks an item up by number alone, comparing its text form. ExecuteScalar returns the
		/// first row's ItemID, so when several states share a number the result is whichever row
		/// comes first; Insert keys on number and state together, which allows such rows. Null
		/// means no match.
		/// </summary>
		public object getItemID(object number)
		{
			if(number!=null)
			{
                adapter.SelectCommand.CommandText = "SELECT ItemID FROM Item WHERE [Item Number]=@Number";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@Number",OleDbType.WChar).Value = number.ToString();
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}
		/// <summary>
		/// Returns the raw scalar: null for a null id or a missing row, DBNull when the column is
		/// empty, and the stored value otherwise.
		/// </summary>
		public object getCompositeType(object itemID)
		{
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT [Composite Type] FROM Item WHERE ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				return adapter.SelectCommand.ExecuteScalar();
			}
			return null;
		}
		public DataTable Select()
		{
			adapter.SelectCommand.CommandText = "SELECT * FROM Item ORDER BY [Item Number]";
			adapter.SelectCommand.Parameters.Clear();
			DataTable dt = getTable();
			adapter.Fill(dt);
			return dt;
		}
		/// <summary>
		/// Maps null or whitespace-only input to DBNull so the column is stored as NULL. Any other
		/// value, including 0, passes through unchanged.
		/// </summary>
		private object getVal(object val)
		{
			if(val==null || val.ToString().Trim().Length==0)
				return DBNull.Value;

			return val;
		}

		/// <summary>
		/// Upsert keyed on number and StateID. An existing match is fully rewritten by the long
		/// Update and its id returned; otherwise a new row is inserted and its generated ItemID
		/// returned. number must not be null, because ToString is called on it before any check.
		/// </summary>
		public object Insert(object number, object stateID, object maxPF, object minPF, object compositeType, object shapeFactor, object c, object units, object d, object o, object inf, object intint, object b, object equationType, object multiEqID, object simpleA, object simpleB, object simpleC)
		{
			adapter.SelectCommand.CommandText = "SELECT ItemID FROM Item WHERE [Item Number]=@Number AND StateID=@StateID";
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.Parameters.Add("@Number",OleDbType.WChar).Value = number.ToString();
			adapter.SelectCommand.Parameters.Add("@StateID",OleDbType.Integer).Value = stateID;
			object result = adapter.SelectCommand.ExecuteScalar();
			if(result!=null)
			{
				return Update(result,number,stateID,maxPF,minPF,compositeType,shapeFactor,c,units,d,o,inf,intint,b, equationType, multiEqID, simpleA, simpleB, simpleC);
			}
			else
			{
				// The column list, the VALUES list and the parameters added below share one order.
				// OLE DB binds by position, so adding, removing or reordering a column has to be
				// done in all three places.
				StringBuilder sb = new StringBuilder("INSERT INTO Item (");
                
				sb.Append("[Item Number], StateID, [Max PF], [Min PF], [Composite Type], ShapeFactor, C, units, D, O, INF, INTINT, B, EquationType, MultiEqID, SimpleA, SimpleB, SimpleC )" + 
					" VALUES (@Number, @StateID, @MaxPF, @MinPF, @CompositeType, @ShapeFactor, @C, @units, @D, @O, @INF, @INTINT, @B, @EquationType, @MultiEqID, @SimpleA, @SimpleB, @SimpleC )");

				OleDbCommand insertCommand = new OleDbCommand(sb.ToString(), Form1.connection);
				
				insertCommand.Parameters.Add("@Number", OleDbType.WChar).Value = getVal(number);
				insertCommand.Parameters.Add("@StateID", OleDbType.Integer).Value = getVal(stateID);
				insertCommand.Parameters.Add("@MaxPF", OleDbType.Double).Value = getVal(maxPF);
				insertCommand.Parameters.Add("@MinPF", OleDbType.Double).Value = getVal(minPF);
				insertCommand.Parameters.Add("@CompositeType", OleDbType.Integer).Value = getVal(compositeType);
				insertCommand.Parameters.Add("@ShapeFactor", OleDbType.WChar,50).Value = getVal(shapeFactor);
				insertCommand.Parameters.Add("@C", OleDbType.WChar,50).Value = getVal(c);
				insertCommand.Parameters.Add("@units", OleDbType.WChar,50).Value = getVal(units);
				insertCommand.Parameters.Add("@D", OleDbType.WChar,50).Value = getVal(d);
				insertCommand.Parameters.Add("@O", OleDbType.WChar,50).Value = getVal(o);
				insertCommand.Parameters.Add("@INF", OleDbType.WChar,50).Value = getVal(inf);
				insertCommand.Parameters.Add("@INTINT", OleDbType.WChar,50).Value = getVal(intint);
				insertCommand.Parameters.Add("@B",OleDbType.WChar,50).Value = getVal(b);
				insertCommand.Parameters.Add("@EquationType",OleDbType.SmallInt).Value = getVal(equationType);
				insertCommand.Parameters.Add("@MultiEqID",OleDbType.Integer).Value = getVal(multiEqID);
				insertCommand.Parameters.Add("@SimpleA",OleDbType.Double).Value = getVal(simpleA);
				insertCommand.Parameters.Add("@SimpleB",OleDbType.Double).Value = getVal(simpleB);
				insertCommand.Parameters.Add("@SimpleC",OleDbType.Double).Value = getVal(simpleC);
				insertCommand.ExecuteNonQuery();
				// SELECT @@IDENTITY returns the last autonumber generated on this connection, so
				// it runs on the same connection straight after the insert. The parameters are
				// cleared because this query has none.
				insertCommand.CommandText = "SELECT @@IDENTITY";
				insertCommand.Parameters.Clear();
				return insertCommand.ExecuteScalar();

			}
		}
		/// <summary>
		/// Rewrites the equation columns and B of one item and leaves number, state, PF limits,
		/// composite type, MultiEqID and the Simple coefficients unchanged. Blanks become NULL.
		/// Returns the id that was passed in.
		/// </summary>
		public object UpdatePayEq(object itemID, object shapeFactor, object c, object units, object d, object o, object inf, object intint, object b, object equationType)
		{
			StringBuilder sb = new StringBuilder("UPDATE Item SET ");
			sb.Append("ShapeFactor=@ShapeFactor, C=@C, units=@units, D=@D, O=@O, " +
				"INF=@INF, INTINT=@INTINT, B=@B, EquationType=@EquationType " + 
				" Where ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@ShapeFactor",OleDbType.WChar,50).Value = getVal(shapeFactor);
			updateCommand.Parameters.Add("@C",OleDbType.WChar,50).Value = getVal(c);
			updateCommand.Parameters.Add("@units",OleDbType.WChar,50).Value = getVal(units);
			updateCommand.Parameters.Add("@D",OleDbType.WChar,50).Value = getVal(d);
			updateCommand.Parameters.Add("@O",OleDbType.WChar,50).Value = getVal(o);
			updateCommand.Parameters.Add("@INF",OleDbType.WChar,50).Value = getVal(inf);
			updateCommand.Parameters.Add("@INTINT",OleDbType.WChar,50).Value = getVal(intint);
			updateCommand.Parameters.Add("@B",OleDbType.WChar,50).Value = getVal(b);
			updateCommand.Parameters.Add("@EquationType",OleDbType.Integer).Value = getVal(equationType);
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
			updateCommand.ExecuteNonQuery();
			

			return itemID;
		}
		/// <summary>
		/// Rewrites every column except ItemID, which is added last to match the WHERE clause.
		/// Insert calls this when the number and state already exist.
		/// </summary>
		public object Update(object itemID, object number, object stateID, object maxPF, object minPF, object compositeType, object shapeFactor, object c, object units, object d, object o, object inf, object intint,object b, object equationType, object multiEqID, object simpleA, object simpleB, object simpleC )
		{
			StringBuilder sb = new StringBuilder("UPDATE Item SET ");
            
			sb.Append("[Item Number]=@Number, StateID=@StateID, [Max PF]=@MaxPF, [Min PF]=@MinPF, [Composite Type]=@CompositeType, " +
				"ShapeFactor=@ShapeFactor, C=@C, units=@units, D=@D, O=@O, " +
				"INF=@INF, INTINT=@INTINT, B=@B, EquationType=@EquationType, MultiEqID=@MultiEqID, " + 
				"SimpleA=@SimpleA, SimpleB=@SimpleB, SimpleC=@SimpleC " + 
				" Where ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@Number",OleDbType.WChar).Value = getVal(number);
			updateCommand.Parameters.Add("@StateID",OleDbType.Integer).Value = getVal(stateID);
			updateCommand.Parameters.Add("@MaxPF",OleDbType.Double).Value = getVal(maxPF);
			updateCommand.Parameters.Add("@MinPF",OleDbType.Double).Value = getVal(minPF);
			updateCommand.Parameters.Add("@CompositeType",OleDbType.Integer).Value = getVal(compositeType);
			updateCommand.Parameters.Add("@ShapeFactor",OleDbType.WChar,50).Value = getVal(shapeFactor);
			updateCommand.Parameters.Add("@C",OleDbType.WChar,50).Value = getVal(c);
			updateCommand.Parameters.Add("@units",OleDbType.WChar,50).Value = getVal(units);
			updateCommand.Parameters.Add("@D",OleDbType.WChar,50).Value = getVal(d);
			updateCommand.Parameters.Add("@O",OleDbType.WChar,50).Value = getVal(o);
			updateCommand.Parameters.Add("@INF",OleDbType.WChar,50).Value = getVal(inf);
			updateCommand.Parameters.Add("@INTINT",OleDbType.WChar,50).Value = getVal(intint);
			updateCommand.Parameters.Add("@B",OleDbType.WChar,50).Value = getVal(b);
			updateCommand.Parameters.Add("@EquationType",OleDbType.SmallInt).Value = getVal(equationType);
			updateCommand.Parameters.Add("@MultiEqID",OleDbType.Integer).Value = getVal(multiEqID);
			updateCommand.Parameters.Add("@SimpleA",OleDbType.Double).Value = getVal(simpleA);
			updateCommand.Parameters.Add("@SimpleB",OleDbType.Double).Value = getVal(simpleB);
			updateCommand.Parameters.Add("@SimpleC",OleDbType.Double).Value = getVal(simpleC);
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
			
			updateCommand.ExecuteNonQuery();
			

			return itemID;
		}
		/// <summary>
		/// Rewrites only the number, state, PF limits and composite type, and leaves the equation
		/// columns untouched.
		/// </summary>
		public object Update(object itemID, object number, object stateID, object maxPF, object minPF, object compositeType)
		{
			StringBuilder sb = new StringBuilder("UPDATE Item SET ");
			sb.Append("[Item Number]=@Number, StateID=@StateID, [Max PF]=@MaxPF, [Min PF]=@MinPF, [Composite Type]=@CompositeType " +
				" Where ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@Number",OleDbType.WChar).Value = getVal(number);
			updateCommand.Parameters.Add("@StateID",OleDbType.Integer).Value = getVal(stateID);
			updateCommand.Parameters.Add("@MaxPF",OleDbType.Double).Value = getVal(maxPF);
			updateCommand.Parameters.Add("@MinPF",OleDbType.Double).Value = getVal(minPF);
			updateCommand.Parameters.Add("@CompositeType",OleDbType.Integer).Value = getVal(compositeType);
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
			updateCommand.ExecuteNonQuery();
			
			return itemID;
		}

		/// <summary>
		/// Sets EquationType, MultiEqID and B together. Blank values become NULL.
		/// </summary>
		public object UpdateMultiID(object itemID, object equationType, object multiEqID, object b)
		{
			StringBuilder sb = new StringBuilder("UPDATE Item SET ");
			sb.Append("EquationType=@EquationType, MultiEqID=@MultiEqID, B=@B " +
				" Where ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			
			updateCommand.Parameters.Add("@EquationType", OleDbType.BigInt).Value = getVal(equationType);
			updateCommand.Parameters.Add("@MultiEqID", OleDbType.BigInt).Value = getVal(multiEqID);
			updateCommand.Parameters.Add("@B", OleDbType.Double).Value = getVal(b);
			updateCommand.Parameters.Add("@ItemID", OleDbType.Integer).Value = itemID;
			
			updateCommand.ExecuteNonQuery();
			

			return itemID;
		}
		
		
		/// <summary>
		/// Stores the three Simple coefficients and B and always resets EquationType to 0.
		/// getVal(0) keeps the 0 because its text "0" is not blank.
		/// </summary>
		public object UpdateSimplePayEq(object itemID, object simpleA, object simpleB, object simpleC, object b)
		{
			StringBuilder sb = new StringBuilder("UPDATE Item SET ");
			sb.Append("SimpleA=@SimpleA, SimpleB=@SimpleB, SimpleC=@SimpleC, B=@B, EquationType=@EquationType " +
				" Where ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			
			updateCommand.Parameters.Add("@SimpleA", OleDbType.Double).Value = getVal(simpleA);
			updateCommand.Parameters.Add("@SimpleB", OleDbType.Double).Value = getVal(simpleB);
			updateCommand.Parameters.Add("@SimpleC", OleDbType.Double).Value = getVal(simpleC);
			updateCommand.Parameters.Add("@B", OleDbType.Double).Value = getVal(b);
			updateCommand.Parameters.Add("@EquationType", OleDbType.Double).Value = getVal(0);
			updateCommand.Parameters.Add("@ItemID", OleDbType.Integer).Value = itemID;
			
			updateCommand.ExecuteNonQuery();
			

			return itemID;
		}
	}
    }
