using System;
using System.Data;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class DatabaseDataSetTests
	{
		[Fact]
		public void NewDataSetBuildsItsTablesAndRelationsAndTypedRowsReadBack()
		{
			DatabaseDataSet ds = new DatabaseDataSet();
			Assert.Equal(20, ds.Tables.Count);
			Assert.Equal(28, ds.Relations.Count);

			DataTable lots = ds.Tables["Lot"];
			DatabaseDataSet.LotRow lot = (DatabaseDataSet.LotRow)lots.NewRow();
			lot.LotID = 7;
			lot.Lot_Number = "L-7";
			lots.Rows.Add(lot);
			DataTable samples = ds.Tables["Sample"];
			DatabaseDataSet.SampleRow sample = (DatabaseDataSet.SampleRow)samples.NewRow();
			sample.SampleID = 1;
			sample.LotID = 7;
			sample.SampleDate = new DateTime(2020, 5, 1);
			samples.Rows.Add(sample);

			DatabaseDataSet.SampleRow back = (DatabaseDataSet.SampleRow)samples.Rows[0];
			Assert.Equal(new DateTime(2020, 5, 1), back.SampleDate);
			Assert.Equal("L-7", back.LotRow.Lot_Number);
			Assert.Same(back, lot.GetSampleRows()[0]);
		}
	}
}
