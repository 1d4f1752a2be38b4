/*
 * Reads and writes rows of the ItemChar table over the shared Form1.connection; each row pairs an
 * ItemID with a CharacteristicID and holds a Composite flag, a CompositeWeight and a B value.
 * Every read reuses the one adapter's SelectCommand, replacing its text and clearing its
 * parameters first, so calls on one instance must run one at a time. Deletes and updates build
 * their own commands. Select methods return tables shaped by getTable, which stay empty when a key
 * is null, and Insert hands off to Update when the pair already exists.
 */
using System;
using System.Data.OleDb;
using System.Data;
using System.Text;

namespace PRIBELIO
{
	public class ItemCharClass
	{
		/// <summary>
		/// Every read shares this adapter's SelectCommand. ExecuteScalar and ExecuteNonQuery on it
		/// need Form1.connection already open, whereas Fill opens a closed connection and closes it
		/// again.
		/// </summary>
		private OleDbDataAdapter adapter;
		public ItemCharClass()
		{
			adapter = new OleDbDataAdapter( "SELECT * FROM ItemChar", Form1.connection);
		}
		/// <summary>
		/// Builds an empty table with the five ItemChar columns and their types, so callers get the
		/// same schema even when no query runs because a key was null.
		/// </summary>
		public DataTable getTable()
		{
			DataTable dt = new DataTable("ItemChar");
			dt.Columns.Add("ItemID",typeof(int));
			dt.Columns.Add("CharacteristicID",typeof(int));
			dt.Columns.Add("Composite",typeof(bool));
			dt.Columns.Add("CompositeWeight",typeof(double));
			dt.Columns.Add("B",typeof(double));
			return dt;

		}
		/// <summary>
		/// Removes the row for one item and characteristic and does nothing when either key is
		/// null. OLE DB binds parameters by position, so the Add order must follow the order of the
		/// placeholders in the text.
		/// </summary>
		public void Delete(object charID, object itemID)
		{
			if(charID!=null && itemID!=null)
			{
				adapter.DeleteCommand = new OleDbCommand( "DELETE FROM ItemChar WHERE (CharacteristicID = @CharacteristicID) AND (ItemID = @ItemID)", Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = charID;
				adapter.DeleteCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.DeleteCommand.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Empties the whole table through the shared select command. Its parameters are cleared
		/// first so that values left over from an earlier query are not sent.
		/// </summary>
		public void DeleteAll()
		{
			adapter.SelectCommand.CommandText = "DELETE FROM ItemChar";
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.ExecuteNonQuery();
		}
		/// <summary>
		/// Removes the rows for one characteristic across all items. A null id does nothing.
		/// </summary>
		public void DeleteByCharID(object charID)
		{
			if(charID!=null)
			{
				adapter.DeleteCommand = new OleDbCommand( "DELETE FROM ItemChar WHERE (CharacteristicID = @CharacteristicID)", Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = charID;
				adapter.DeleteCommand.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Removes all characteristic rows of one item. A null id does nothing.
		/// </summary>
		public void Delete(object itemID)
		{
			if(itemID!=null)
			{
				adapter.DeleteCommand = new OleDbCommand( "DELETE FROM ItemChar WHERE (ItemID = @ItemID)", Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.DeleteCommand.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Returns the rows matching both keys, or an empty table without querying when either key
		/// is null.
		/// </summary>
		public DataTable Select(object itemID, object charID)
		{
			DataTable dt = getTable();
			if(itemID!=null && charID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM ItemChar WHERE CharacteristicID=@CharacteristicID AND ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = charID;
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.Fill(dt);
			}
			return dt;		
		}
		public DataTable Select(object itemID, DataTable charIDs)
		{
			DataTable dt = getTable();
			if(itemID!=null && charIDs!=null && charIDs.Rows.Count>0)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM ItemChar ";
				adapter.SelectCommand.Parameters.Clear();
				for(int i=0;i<charIDs.Rows.Count;i++)
				{
					if(i==0)
					{
						// The first pass opens the parenthesis and adds @ItemID before the first
						// characteristic parameter, keeping the parameter order the same as the
						// text. The closing parenthesis is appended after the loop.
						adapter.SelectCommand.CommandText += "WHERE ItemID=@ItemID AND ( CharacteristicID=@CharacteristicID" + i;
						adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
					}
					else
						adapter.SelectCommand.CommandText += " OR CharacteristicID=@CharacteristicID" + i;
					adapter.SelectCommand.Parameters.Add("@CharacteristicID" + i,OleDbType.Integer).Value = charIDs.Rows[i]["CharacteristicID"];
				}
				adapter.SelectCommand.CommandText += " )" ;
				adapter.Fill(dt);
			}
			return dt;		
		}
		/// <summary>
		/// The join to Item keeps only characteristic rows whose ItemID also exists in Item, and
		/// only those with Composite set to true.
		/// </summary>
		public DataTable SelectComposite(object itemID)
		{
			DataTable dt = getTable();
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT ItemChar.* FROM (Item INNER JOIN ItemChar ON Item.ItemID = ItemChar.ItemID) " +
					"WHERE (ItemChar.Composite = true) AND Item.ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.Fill(dt);
			}
			return dt;		
		}
		/// <summary>
		/// Filters on ItemChar alone and returns either the composite rows (true) or the
		/// non-composite rows (false).
		/// </summary>
		public DataTable Select(object itemID, bool isComposite)
		{
			DataTable dt = getTable();
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM ItemChar WHERE Composite=@Composite AND ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@Composite",OleDbType.Boolean).Value = isComposite;
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.Fill(dt);
			}
			return dt;		
		}
		public DataTable Select(object itemID)
		{
			DataTable dt = getTable();
			if(itemID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM ItemChar WHERE ItemID=@ItemID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.Fill(dt);
			}
			return dt;		
		}

		/// <summary>
		/// Returns B for one pair as text. It gives "0" when a key is null, when no row matches
		/// (ExecuteScalar gives null) or when B is NULL, because DBNull converts to an empty
		/// string.
		/// </summary>
		public string getB(object itemID, object charID)
		{
			if(itemID!=null && charID!=null)
			{
				adapter.SelectCommand.CommandText = "SELECT B FROM ItemChar WHERE ItemID=@ItemID AND CharacteristicID=@CharacteristicID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
				adapter.SelectCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = charID;
				object  result = adapter.SelectCommand.ExecuteScalar();
				if(result!=null && result.ToString().Length>0)
					return result.ToString();
			}
			return "0";
		}

		public DataTable Select()
		{
			adapter.SelectCommand.CommandText = "SELECT * FROM ItemChar";
			adapter.SelectCommand.Parameters.Clear();
			DataTable dt = getTable();
			adapter.Fill(dt);
			return dt;
		}
		/// <summary>
		/// Maps null or whitespace-only input to DBNull, so the column is stored as NULL. Any other
		/// value passes through unchanged, including 0 and false.
		/// </summary>
		private object getVal(object val)
		{
			if(val==null || val.ToString().Trim().Length==0)
				return DBNull.Value;

			return val;
		}
		/// <summary>
		/// Works as an upsert on the ItemID and CharacteristicID pair. A lookup checks for an
		/// existing row; if one is found, Update writes the values, so no duplicate pair is
		/// inserted.
		/// </summary>
		public void Insert(object itemID, object characteristicID, object composite, object compositeWeight, object B)
		{
			adapter.SelectCommand.CommandText = "SELECT CharacteristicID FROM ItemChar WHERE ItemID=@ItemID AND CharacteristicID=@CharacteristicID";
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;
			adapter.SelectCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = characteristicID;
			object result = adapter.SelectCommand.ExecuteScalar();
			if(result!=null)
			{
				Update(itemID, characteristicID, composite, compositeWeight, B);
			}
			else
			{
				StringBuilder sb = new StringBuilder("INSERT INTO ItemChar (");
				sb.Append("ItemID ,CharacteristicID, Composite, CompositeWeight, B) VALUES (@ItemID, @CharacteristicID, @Composite, @CompositeWeight, @B )");
				
				OleDbCommand insertCommand = new OleDbCommand(sb.ToString(),Form1.connection);
				insertCommand.Parameters.Add("@ItemID",OleDbType.BigInt).Value = getVal(itemID);
				insertCommand.Parameters.Add("@CharacteristicID",OleDbType.BigInt).Value = getVal(characteristicID);
				insertCommand.Parameters.Add("@Composite",OleDbType.Boolean).Value = getVal(composite);
				insertCommand.Parameters.Add("@CompositeWeight",OleDbType.Double).Value = getVal(compositeWeight);
				insertCommand.Parameters.Add("@B",OleDbType.Double).Value = getVal(B);
				insertCommand.ExecuteNonQuery();
			}


		}
		/// <summary>
		/// Overwrites the three value columns of one pair, and blank values become NULL. The keys
		/// skip getVal and are added last to match their position in the WHERE clause. When no row
		/// matches, nothing is updated.
		/// </summary>
		public void Update(object itemID, object characteristicID, object composite, object compositeWeight, object B)
		{
			StringBuilder sb = new StringBuilder("UPDATE ItemChar SET ");
			sb.Append("Composite=@Composite, CompositeWeight=@CompositeWeight, B=@B " +
				" Where CharacteristicID=@CharacteristicID AND ItemID = @ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@Composite",OleDbType.Boolean).Value = getVal(composite);
			updateCommand.Parameters.Add("@CompositeWeight",OleDbType.Double).Value = getVal(compositeWeight);
			updateCommand.Parameters.Add("@B",OleDbType.Double).Value = getVal(B);
			updateCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = characteristicID;
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;

			updateCommand.ExecuteNonQuery();
			
		}
		/// <summary>
		/// Changes only CompositeWeight for one pair and leaves Composite and B as they are. A
		/// blank weight is stored as NULL.
		/// </summary>
		public void UpdateCompositeWeight(object itemID, object characteristicID, object compositeWeight)
		{
			StringBuilder sb = new StringBuilder("UPDATE ItemChar SET ");
			sb.Append("CompositeWeight=@CompositeWeight Where CharacteristicID=@CharacteristicID AND ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@CompositeWeight",OleDbType.Double).Value = getVal(compositeWeight);
			updateCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = characteristicID;
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;

			updateCommand.ExecuteNonQuery();
			
		}
		/// <summary>
		/// Changes only the Composite flag for one pair.
		/// </summary>
		public void UpdateComposite(object itemID, object characteristicID, object composite)
		{
			StringBuilder sb = new StringBuilder("UPDATE ItemChar SET ");
			sb.Append("Composite=@Composite Where CharacteristicID=@CharacteristicID AND ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@Composite",OleDbType.Boolean).Value = getVal(composite);
			updateCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = characteristicID;
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;

			updateCommand.ExecuteNonQuery();
			
		}
		/// <summary>
		/// Writes only the B column of one pair. A blank value stores NULL.
		/// </summary>
		public void UpdateExpectedLife(object itemID, object characteristicID, object B)
		{
			StringBuilder sb = new StringBuilder("UPDATE ItemChar SET ");
			sb.Append("B=@B  Where CharacteristicID=@CharacteristicID AND ItemID=@ItemID");
			
			OleDbCommand updateCommand = new OleDbCommand(sb.ToString(),Form1.connection);
			updateCommand.Parameters.Add("@B",OleDbType.Double).Value = getVal(B);
			updateCommand.Parameters.Add("@CharacteristicID",OleDbType.Integer).Value = characteristicID;
			updateCommand.Parameters.Add("@ItemID",OleDbType.Integer).Value = itemID;

			updateCommand.ExecuteNonQuery();
			
		}
	}
}
