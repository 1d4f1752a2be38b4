using System;
using System.Data;
using System.Data.OleDb;

namespace PRIBELIO
{
	/// <summary>
	/// Database functions for the TabularData table: the pay factors of a tabular pay schedule
	/// </summary>
	public class TabularDataClass
	{
		private OleDbDataAdapter adapter;

		public TabularDataClass()
		{
			adapter = new OleDbDataAdapter("SELECT * FROM TabularData", Form1.connection);
		}

		/// <summary>
		/// The rows of the tabular whose sample size range holds n and whose quality measure is pwl
		/// </summary>
		public DataTable getPF(object tabularID, int n, int pwl)
		{
			DataTable dt = getTable();
			if (tabularID != null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM TabularData WHERE TabularID=@TabularID" +
					" AND MinRange <= @MinCount AND MaxRange >= @MaxCount AND [Quality Measure]=@QualityMeasure";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@TabularID", OleDbType.Integer).Value = tabularID;
				adapter.SelectCommand.Parameters.Add("@MinCount", OleDbType.Integer).Value = n;
				adapter.SelectCommand.Parameters.Add("@MaxCount", OleDbType.Integer).Value = n;
				adapter.SelectCommand.Parameters.Add("@QualityMeasure", OleDbType.Integer).Value = pwl;
				adapter.Fill(dt);
			}
			return dt;
		}

		public DataTable getTable()
		{
			DataTable dt = new DataTable("TabularData");
			dt.Columns.Add("DataID", typeof(int));
			dt.Columns.Add("TabularID", typeof(int));
			dt.Columns.Add("Pay Factor", typeof(double));
			dt.Columns.Add("Quality Measure", typeof(int));
			dt.Columns.Add("ColumnNumber", typeof(int));
			dt.Columns.Add("MinRange", typeof(int));
			dt.Columns.Add("MaxRange", typeof(int));
			return dt;
		}
	}
}
