/*
 * Reads and writes named reports and their links to saved analyses in an OLE DB database over the
 * shared Form1.connection. One OleDbDataAdapter serves every query: each method rewrites its
 * SelectCommand text and parameters or swaps in a new DeleteCommand before running, so calls must
 * not overlap. Lookups fill the empty tables built by getReportsTable or getReportAnalysesTable,
 * and analysis rows are fetched by passing collected IDs to SavedAnalysis.Select. Insert finds or
 * creates a report by name and then calls Update, which replaces that report's whole set of links.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PRIBELIO
{
	public class SavedReports
	{

		/// <summary>
		/// The starting query text is replaced by every query method; it mainly creates the
		/// SelectCommand bound to the shared connection.
		/// </summary>
		public SavedReports()
		{
			adapter = new OleDbDataAdapter("SELECT * FROM SavedReports", Form1.connection);
		}
		
		/// Selects all SavedReports from the database.
		public DataTable Select()
		{
			DataTable savedReportsTable = getReportsTable();
			adapter.SelectCommand.CommandText = "SELECT * FROM SavedReports ORDER BY ReportName";
			adapter.SelectCommand.Parameters.Clear();
			adapter.Fill(savedReportsTable);

			return savedReportsTable;
		}
		
		/// Retrieves information about a particular SavedReport from the database.
		public DataTable Select(object reportID)
		{
			DataTable savedReportsTable = getReportsTable();
			
			// A null ID skips the query and returns the empty table with only its ReportID and
			// ReportName columns.
			if(reportID!= null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM SavedReports WHERE ReportID=@ReportID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ReportID", OleDbType.Integer).Value = reportID;
				adapter.Fill(savedReportsTable);
			}
			return savedReportsTable;
		}

		/// Retrieves a SavedReport by its name.
		public DataTable Select(string reportName)
		{
			DataTable savedReportsTable = getReportsTable();
			
			// Null, empty or whitespace-only names return an empty table without querying.
			if(reportName != null && reportName.Trim().Length > 0)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM SavedReports WHERE ReportName=@ReportName";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ReportName", OleDbType.WChar).Value = reportName;
				adapter.Fill(savedReportsTable);
			}
			return savedReportsTable;
		}

		/// Retrieves the analyses contained in a particular SavedReport.
		public DataTable SelectAnalysesAdded(object reportID)
		{
			SavedAnalysis savedAnalysis = new SavedAnalysis();
			DataTable reportAnalysesTable = getReportAnalysesTable();
			DataTable savedAnalysisTable = savedAnalysis.getAnalysisTable();
			if(reportID != null)
			{
				adapter.SelectCommand.CommandText = "SELECT * FROM ReportAnalysis WHERE ReportID=@ReportID";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ReportID", OleDbType.Integer).Value = reportID;
				adapter.Fill(reportAnalysesTable);
				// Collects the linked analysis IDs in row order; with no links the array is empty
				// and is still passed on.
				object[] analysesIDs = new object[reportAnalysesTable.Rows.Count];
				for(int i = 0; i < reportAnalysesTable.Rows.Count; i = i + 1)
				{
					analysesIDs[i] = reportAnalysesTable.Rows[i]["AnalysisID"];
				}
				savedAnalysisTable = savedAnalysis.Select(analysesIDs);
			}
			return savedAnalysisTable;
		}

		/// Retrieves the saved analyses that a particular SavedReport does not contain.
		public DataTable SelectAnalysesNotAdded(object reportID)
		{
			SavedAnalysis savedAnalysis = new SavedAnalysis();
			DataTable reportAnalysesTable = getReportAnalysesTable();
			DataTable savedAnalysisTable = savedAnalysis.getAnalysisTable();
			if(reportID != null)
			{
				// The subquery result has only AnalysisID, so the table's ReportID column stays
				// null; the table is used only to gather IDs of analyses not linked to this
				// report.
				adapter.SelectCommand.CommandText = "SELECT AnalysisID FROM SavedAnalyses WHERE AnalysisID NOT IN (SELECT AnalysisID FROM ReportAnalysis WHERE ReportID=@ReportID)";
				adapter.SelectCommand.Parameters.Clear();
				adapter.SelectCommand.Parameters.Add("@ReportID", OleDbType.Integer).Value = reportID;
				adapter.Fill(reportAnalysesTable);
				object[] analysesIDs = new object[reportAnalysesTable.Rows.Count];
				for(int i = 0; i < reportAnalysesTable.Rows.Count; i = i + 1)
				{
					analysesIDs[i] = reportAnalysesTable.Rows[i]["AnalysisID"];
				}
				savedAnalysisTable = savedAnalysis.Select(analysesIDs);
			}
			return savedAnalysisTable;
		}

		/// Deletes a particular SavedReport from the database.
		public void Delete(object reportID)
		{
			// Removes the report row, then its ReportAnalysis links via deleteIDs; ExecuteNonQuery
			// needs Form1.connection to be open.
			if(reportID != null)
			{
				adapter.DeleteCommand = new OleDbCommand("DELETE FROM SavedReports Where ReportID=@ReportID", Form1.connection);
				adapter.DeleteCommand.Parameters.Add("@ReportID", OleDbType.Integer).Value = reportID;
				adapter.DeleteCommand.ExecuteNonQuery();
				deleteIDs(reportID);
			}
		}
		
		/// <summary>
		/// Clears every link row of the report; Update relies on this so that it replaces the link
		/// set rather than adding to it.
		/// </summary>
		private void deleteIDs(object reportID)
		{
			adapter.DeleteCommand = new OleDbCommand("DELETE FROM ReportAnalysis WHERE ReportID=@ReportID", Form1.connection);
			adapter.DeleteCommand.Parameters.Add("@ReportID", OleDbType.Integer).Value = getVal(reportID);
			adapter.DeleteCommand.ExecuteNonQuery();
		}
		
		public DataTable getReportAnalysesTable()
		{
			DataTable reportAnalysesTable = new DataTable("ReportAnalysis");
			reportAnalysesTable.Columns.Add("ReportID", typeof(int));
			reportAnalysesTable.Columns.Add("AnalysisID", typeof(int));
			return reportAnalysesTable;
		}
									
		
		/// Returns an empty SavedReports data table.
		public DataTable getReportsTable()
		{
			DataTable savedReportsTable = new DataTable("SavedReports");
			savedReportsTable.Columns.Add("ReportID", typeof(int));
			savedReportsTable.Columns.Add("ReportName", typeof(string));
			return savedReportsTable;
		}
		
		/// Returns DBNull if val is null or empty, otherwise returns val.
		private object getVal(object val)
		{
			// Example: null, "" or "  " give DBNull.Value, while 5 or "Q1" pass through unchanged.
			if(val == null || val.ToString().Trim().Length == 0)
			{
				return DBNull.Value;
			}
			return val;
		}
		


		/// creates a SavedReport with information from the database and the analyses it contains.
		/// Changes(INSERTS or UPDATES) are made to the database as appropriate.
		public object Insert(string name, object[] analysesIDs)
		{
			// ExecuteScalar returns the first column of the first row, or null when no report has
			// this name, which sends control into the insert branch.
			adapter.SelectCommand.CommandText = "SELECT ReportID FROM SavedReports WHERE ReportName=@ReportName";
			adapter.SelectCommand.Parameters.Clear();
			adapter.SelectCommand.Parameters.Add("@ReportName", OleDbType.WChar).Value = getVal(name);
			object reportID = adapter.SelectCommand.ExecuteScalar();
			// Insert report
			if(reportID == null)
			{
				System.Text.StringBuilder genFields = new System.Text.StringBuilder("INSERT INTO SavedReports (");
				genFields.Append("ReportName");
				genFields.Append(" ) VALUES (");
				genFields.Append("@ReportName");
				genFields.Append(" )");
				OleDbCommand command = new OleDbCommand(genFields.ToString(), Form1.connection);
				command.Parameters.Add("@ReportName", OleDbType.WChar).Value = getVal(name);
				
				command.ExecuteNonQuery();
				// @@IDENTITY is read on the same connection right after the insert, giving the key
				// just generated for the new report.
				command.CommandText = "SELECT @@IDENTITY";
				reportID = command.ExecuteScalar();
			}
			// Runs for new and existing names alike, so saving under an existing name replaces
			// that report's analyses with analysesIDs.
			Update(reportID, analysesIDs);
			return reportID;
		}

		/// Updates the database with information about the savedReport and the analyses it contains.
		public object Update(object reportID, object[] analysesIDs)
		{
			// Update analyses
			deleteIDs(reportID);
			// Deletes all current links, then inserts one ReportAnalysis row per entry;
			// analysesIDs must not be null, an empty array leaves the report with no analyses, and
			// a repeated ID is inserted again.
			for(int i = 0; i < analysesIDs.Length; i = i + 1)
			{
				System.Text.StringBuilder genFields = new System.Text.StringBuilder("INSERT INTO ReportAnalysis (");
				genFields.Append( "ReportID, AnalysisID " );
				genFields.Append( ") VALUES (");
				genFields.Append("@ReportID, " );
				genFields.Append( "@AnalysisID " );
				genFields.Append( " )" );
				OleDbCommand command = new OleDbCommand(genFields.ToString(), Form1.connection);
				// OLE DB binds parameters by position, not name, so these Add calls must stay in
				// the same order as the placeholders.
				command.Parameters.Add("@ReportID", OleDbType.Integer).Value = getVal(reportID);
				command.Parameters.Add("@AnalysisID", OleDbType.Integer).Value = getVal(analysesIDs[i]);
				command.ExecuteNonQuery();
			}
			// return the ID for this report
			return reportID;
		}

		/// <summary>
		/// Shared by all methods; its SelectCommand and DeleteCommand are overwritten on each call
		/// rather than kept per query.
		/// </summary>
		private OleDbDataAdapter adapter;
	}
}
