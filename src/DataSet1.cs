using System;
using System.Data;

namespace PRIBELIO
{
	/// <summary>
	/// The data set ExportTestResults fills: one table "Lot" that oleDbDataAdapter13 maps its
	/// select into, one row per sample.
	/// </summary>
	public class DataSet1 : System.Data.DataSet
	{
		public DataSet1()
		{
			this.DataSetName = "DataSet1";
			this.Tables.Add(new System.Data.DataTable("Lot"));
		}
	}
}
