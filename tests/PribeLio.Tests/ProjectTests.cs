/*
 * Drives the main window, the project-opening list and the navigation tree against a seeded test
 * database, reaching private controls and event handlers through reflection instead of the visible
 * UI. Each test starts with MakeState, and later assertions use the literal IDs it produces: state
 * 1, contracts 1 and 2, items 1 and 2, characteristics 1 to 3. Dialogs that would block a test are
 * found and closed by a WinForms Timer, whose ticks still run inside the dialog's own message
 * loop.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Chart;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	/// <summary>
	/// Projects from the main window: the panel, Open Project and the Navigation Tree.
	/// </summary>
	public class ProjectTests
	{
		/// <summary>
		/// Reads a private instance field by name. A renamed or misspelt field makes GetField
		/// return null, so the test stops here with a NullReferenceException.
		/// </summary>
		static T Field<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static void Call(object o, string name)
		{
			// Invokes a private event handler with a null sender and empty EventArgs, which is the
			// (sender, e) shape of a WinForms handler.
			o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Kansas with contracts K-1 and K-2, items A (two characteristics) and B (one).</summary>
		static void MakeState()
		{
			// The literal IDs in the inserts below assume the identities start at 1 after
			// TestDb.Open.
			TestDb.Open();
			TestDb.Exec("INSERT INTO States ([State Name], Added) VALUES ('Kansas', 1)");
			TestDb.Exec("INSERT INTO Contract ([Contract Number], StateID) VALUES ('K-1', 1), ('K-2', 1)");
			TestDb.Exec("INSERT INTO Item ([Item Number], StateID) VALUES ('A', 1), ('B', 1)");
			TestDb.Exec("INSERT INTO Characteristic (Name, StateID) VALUES ('Voids', 1), ('Density', 1), ('Depth', 1)");
			// Links item A (1) to Voids and Density and item B (2) to Depth, so A gets two limit
			// rows and B gets one.
			TestDb.Exec("INSERT INTO ItemChar (ItemID, CharacteristicID) VALUES (1, 1), (1, 2), (2, 3)");
		}

		[Fact]
		public void NewProjectWithItemsAndLimitsIsSavedAndReopened()
		{
			MakeState();
			using (Form1 form = new Form1())
			{
				Field<TextBox>(form, "textBoxName").Text = "Overlay";
				Field<TextBox>(form, "textBoxNumber").Text = "P-1";
				// Index 1 selects the second contract, which the saved project must report as
				// contract ID 2.
				Field<ComboBox>(form, "comboBoxContract").SelectedIndex = 1;
				ListBox notAdded = Field<ListBox>(form, "listBoxItemsNotAdded");
				notAdded.SelectedIndex = 0;
				Call(form, "buttonAddItem_Click");
				// The first add took A off the list, so index 0 now names B.
				notAdded.SelectedIndex = 0;
				Call(form, "buttonAddItem_Click");
				DataView limits = (DataView)Field<DataGrid>(form, "dataGridPIC").DataSource;
				Assert.Single(limits);   // B, the item chosen last, has one characteristic
				// These values go into B's only limit row and must come back after the project is
				// reopened.
				limits[0]["Mean"] = 4.5;
				limits[0]["Max"] = 6;
				form.saveProject();

				object projectID = form.getProjectID();
				Assert.Equal("Overlay", new ProjectClass().getName(projectID));
				Assert.Equal(2, new ContractClass().getContractIDfromProjectID(projectID));
				// Three rows, two for A and one for B: there is one row per item and
				// characteristic even where no limits were typed.
				Assert.Equal(3, new PICClass().Select(projectID).Rows.Count);

				// Clearing the form and checking for a null ID proves that editProject has to
				// reload everything from the database.
				form.newProject();
				Assert.Null(form.getProjectID());
				form.editProject(projectID);
				Assert.Equal("P-1", Field<TextBox>(form, "textBoxNumber").Text);
				Assert.Equal(2, Field<ListBox>(form, "listBoxItemsAdded").Items.Count);
				// Index 1 is B, the second item added, which shows the one row holding the typed
				// limits.
				Field<ListBox>(form, "listBoxItemsAdded").SelectedIndex = 1;
				limits = (DataView)Field<DataGrid>(form, "dataGridPIC").DataSource;
				Assert.Equal(4.5, limits[0]["Mean"]);
				// The expected value is 6.0 because a boxed double never equals a boxed int 6.
				Assert.Equal(6.0, limits[0]["Max"]);

				// Taking an item off the project drops its limits on the next save.
				Call(form, "buttonRemoveItem_Click");
				// B is still selected and is removed, so only A's two rows are left.
				form.saveProject();
				Assert.Equal(2, new PICClass().Select(projectID).Rows.Count);
			}
		}

		[Fact]
		public void ReloadingThePanelWhileTheLimitsGridHasTheFocusRaisesNothing()
		{
			MakeState();
			using (Form1 form = new Form1())
			{
				// Show creates the window handles, so Focus and ActiveControl refer to real
				// windows.
				form.Show();
				Field<ListBox>(form, "listBoxItemsNotAdded").SelectedIndex = 0;
				Call(form, "buttonAddItem_Click");
				DataGrid limits = Field<DataGrid>(form, "dataGridPIC");
				limits.Focus();
				// Row 0, column 2 puts a cell into edit, so an editing control holds the focus
				// while newProject reloads the panel.
				limits.CurrentCell = new DataGridCell(0, 2);
				Application.DoEvents();
				form.newProject();
				// The next key goes to the control with the focus, as the message loop hands it on
				// (SendKeys reaches no window under Xvfb): Tab, then a letter.
				Control focused = form.ActiveControl;
				Message key = Message.Create(focused.Handle, 0x0100 /* WM_KEYDOWN */, (IntPtr)Keys.Tab, IntPtr.Zero);
				focused.PreProcessMessage(ref key);
				// Tab may have moved the focus, so the target of the letter is read again.
				focused = form.ActiveControl;
				// WndProc is protected, so reflection delivers WM_CHAR straight to the focused
				// control.
				typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(focused, new object[] { Message.Create(focused.Handle, 0x0102 /* WM_CHAR */, (IntPtr)'a', IntPtr.Zero) });
				Application.DoEvents();
				// Moving the focus to the name box ends any edit in the grid before the save.
				Field<TextBox>(form, "textBoxName").Focus();
				Application.DoEvents();
				form.saveProject();
				// The test passes when saving yields an ID and no step above throws.
				Assert.NotNull(form.getProjectID());
			}
		}

		[Fact]
		public void OpenAllProjectsReturnsTheProjectChosenInTheList()
		{
			MakeState();
			ProjectClass projects = new ProjectClass();
			projects.Insert("First", "1", 1);
			projects.Insert("Second", "2", 1);
			// Starting from the second row hides the first (most recently modified) project.
			using (OpenAllProjects open = new OpenAllProjects(1))
			{
				// The Load handler is what fills listBox1.
				Call(open, "OpenAllProjects_Load");
				ListBox list = Field<ListBox>(open, "listBox1");
				list.SelectedIndex = 0;
				Assert.Equal(list.Text, open.getName());
				// The test does not fix which project appears, so the number is picked from the
				// shown name before looking up the expected ID.
				Assert.Equal(projects.getProjectID(open.getName(), list.Text == "First" ? "1" : "2"), open.getID());
			}
		}

		[Fact]
		public void NavigationTreeShowsStateContractProjectItemCharacteristic()
		{
			MakeState();
			object projectID = new ProjectClass().Insert("Overlay", "P-1", 1);
			// A link to a project that is gone comes first in contract K-1.
			new ContractProjectClass().Insert(1, 99);
			// This is the real project, linked after the dangling link to 99.
			new ContractProjectClass().Insert(1, projectID);
			// Item 1 with characteristics 1 and 2, and no limits.
			new PICClass().Insert(projectID, 1, 1, null, null, null, null, null);
			new PICClass().Insert(projectID, 1, 2, null, null, null, null, null);
			using (Form1 form = new Form1())
			using (NavigationTree tree = new NavigationTree(form))
			{
				Call(tree, "NavigationTree_Load");
				TreeNode state = Field<TreeView>(tree, "treeView1").Nodes[0];
				Assert.Equal("Kansas", state.Text);
				// The first child of contract K-1 is the project, so the link to the missing
				// project 99 adds no node ahead of it.
				TreeNode project = state.Nodes[0].Nodes[0];
				Assert.Equal("Overlay - P-1", project.Text);
				Assert.Equal("A", project.Nodes[0].Text);
				Assert.Equal(new[] { "Voids", "Density" }, new[] { project.Nodes[0].Nodes[0].Text, project.Nodes[0].Nodes[1].Text });
				// Characteristic nodes carry the project ID as their Tag.
				Assert.Equal(projectID, project.Nodes[0].Nodes[1].Tag);
			}
		}

		[Fact]
		public void NavigationTreeTellsWhyItIsEmptyAndADoubleClickOnNothingOpensNothing()
		{
			MakeState();
			using (Form1 form = new Form1())
			using (NavigationTree tree = new NavigationTree(form))
			using (Timer closer = new Timer { Interval = 50 })
			{
				// The database is gone, so the first query fails.
				Form1.connection.Close();
				// Points the shared connection at a file that does not exist.
				Form1.connection.ConnectionString = "Data Source=\"" + TestDb.DefaultPath + ".gone\"";
				bool told = false;
				// Closes the error box by its title while it is open, so that NavigationTree_Load
				// can return.
				closer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (f.Text == "Error loading the Navigation Tree")
						{
							told = true;
							f.Close();
						}
				};
				closer.Start();
				Call(tree, "NavigationTree_Load");
				// told is set only if the error box appeared.
				Assert.True(told);
				Assert.Empty(Field<TreeView>(tree, "treeView1").Nodes);
				// The tree has no nodes, so there is nothing to open; the test passes when this
				// throws nothing.
				Call(tree, "treeView1_DoubleClick");
			}
		}

		[Fact]
		public void PayEquationGraphDrawsTheItemsMultiplePayEquation()
		{
			MakeState();
			TestDb.Exec("INSERT INTO [Multiple Pay Equation] (Name, StateID) VALUES ('Two', 1)");
			TestDb.Exec("INSERT INTO [Multiple Pay Equation Data] (MultipleID, [Number of Equations], Type1, Type2, Intercept1, FirstSlope1, SecondSlope1, Intercept2, FirstSlope2, SecondSlope2, ZRange1) VALUES (1, 2, 0, 1, 50, 0.5, 9, 40, 0.5, 0.01, 40)");
			// Gives every item equation type 2 using multiple pay equation 1.
			TestDb.Exec("UPDATE Item SET EquationType = 2, MultiEqID = 1, B = '2'");
			object projectID = new ProjectClass().Insert("Overlay", "P-1", 1);
			new PICClass().Insert(projectID, 1, 1, null, null, null, null, null);
			using (Form1 form = new Form1())
			{
				form.editProject(projectID);
				C1Chart chart = null;
				Timer timer = new Timer { Interval = 100 };
				// The graph window blocks until closed, so the timer keeps its chart and closes
				// it.
				timer.Tick += delegate
				{
					foreach (Form open in Application.OpenForms)
						if (open is MultiGraph)
						{
							timer.Stop();
							chart = Field<C1Chart>(open, "chart1");
							open.Close();
							return;
						}
				};
				timer.Start();
				// This returns only after the timer has closed the graph, so chart is set by the
				// next line.
				Call(form, "menuPayEquationGraph_Click");
				ChartDataSeriesCollection series = chart.ChartGroups[0].ChartData.SeriesList;
				Assert.Equal(3, series.Count);                       // two segments and the empty next one
				Assert.Equal(41, series[0].Length);                  // 0..40
				Assert.Equal(55.0, (double)series[0].Y[10], 9);      // 50 + 0.5 * 10, type 0 drops the square term
				Assert.Equal(61, series[1].Length);                  // 40..100, the last segment ends at 100
				// Index 10 of the segment that starts at 40 is x = 50, so 40 + 0.5·50 + 0.01·2500
				// = 90.
				Assert.Equal(40 + 0.5 * 50 + 0.01 * 2500, (double)series[1].Y[10], 9);
			}
		}
	}
}
