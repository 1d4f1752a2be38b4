using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PRIBELIO;
using Xunit;

namespace PribeLio.Tests
{
	public class PayFactorReportTests
	{
		// Item HMA-1: Density two-sided 95 +- 3 (pay equation PF = 50 + PWL/2), Thickness lower limit 4.0
		// (tabular PF = 55 + 0.45 PWL), weights 0.6 / 0.4. Lot 1 and lot 3 have five contractor samples
		// each; lot 2 has one Density sample.
		const string Input =
			"INSERT INTO States VALUES (1,'Demo State',1); INSERT INTO Contract VALUES (1,'C-100',1);" +
			"INSERT INTO Project VALUES (1,'Main Street','P-1',1,'2024-01-01','2024-01-01'); INSERT INTO ContractProject VALUES (1,1);" +
			"INSERT INTO Item (ItemID,[Item Number],StateID,[Composite Type],B,EquationType,SimpleA,SimpleB,SimpleC) VALUES (1,'HMA-1',1,0,'1',0,100,-50,0.5);" +
			"INSERT INTO Characteristic VALUES (1,'Density',1,1,NULL,1,0,1),(2,'Thickness',1,0,1,NULL,1,2);" +
			"INSERT INTO ItemChar VALUES (1,1,1,0.6,0.01),(1,2,1,0.4,0.02);" +
			"INSERT INTO PIC VALUES (1,1,1,95,3,NULL,NULL,NULL),(1,1,2,NULL,NULL,NULL,4.0,NULL);" +
			"INSERT INTO [Multiple Pay Equation Data] (MultipleID,[Number of Equations],Type1,Intercept1,FirstSlope1,MinRange,MaxRange) VALUES (1,1,0,50,0.5,2,10);" +
			"WITH RECURSIVE q(x) AS (SELECT 0 UNION ALL SELECT x+1 FROM q WHERE x<100) INSERT INTO TabularData (TabularID,[Pay Factor],[Quality Measure],ColumnNumber,MinRange,MaxRange) SELECT 1,55+0.45*x,x,1,2,10 FROM q;" +
			"INSERT INTO Lot VALUES (1,1,1,1,'1'),(2,1,1,2,'1'),(3,1,1,1,'3'),(4,1,1,2,'3'),(5,1,1,1,'2'),(6,1,1,2,'2');" +
			"INSERT INTO Sample (LotID,[Sample Number],SampleDate,TestResult,ContrStateID) VALUES" +
			" (1,'1-1','2024-05-01',95.1,0),(1,'1-2','2024-05-01',93.2,0),(1,'1-3','2024-05-02',96.9,0),(1,'1-4','2024-05-02',95.8,0),(1,'1-5','2024-05-03',92.9,0)," +
			" (2,'1-1','2024-05-01',4.5,0),(2,'1-2','2024-05-01',4.1,0),(2,'1-3','2024-05-02',4.8,0),(2,'1-4','2024-05-02',4.3,0),(2,'1-5','2024-05-03',4.6,0)," +
			" (3,'3-1','2024-05-06',94.0,0),(3,'3-2','2024-05-06',96.5,0),(3,'3-3','2024-05-07',95.5,0),(3,'3-4','2024-05-07',97.4,0),(3,'3-5','2024-05-08',93.1,0)," +
			" (4,'3-1','2024-05-06',4.1,0),(4,'3-2','2024-05-06',4.6,0),(4,'3-3','2024-05-07',3.9,0),(4,'3-4','2024-05-07',4.7,0),(4,'3-5','2024-05-08',4.3,0)," +
			" (5,'2-1','2024-05-10',95.0,0),(6,'2-1','2024-05-10',4.4,0),(6,'2-2','2024-05-10',4.5,0),(6,'2-3','2024-05-11',4.1,0);";

		/// <summary>Runs a step of the report; the message box it ends with when a lot has errors is closed as soon as it shows.</summary>
		static void ClosingErrors(Action step)
		{
			using (Timer closer = new Timer())
			{
				closer.Interval = 50;
				closer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (f.Text == "Errors Occured During Report Generation")
							f.Close();
				};
				closer.Start();
				step();
			}
		}

		static PayFactorReportTab Run(int sampleType, int compositeType, int outputType)
		{
			PayFactorReportTab tab = null;
			ClosingErrors(() => tab = new PayFactorReportTab(1, new ContractClass().SelectByContractID(new object[] { 1, 2 }), new ProjectClass().Select(1), 1,
				new CharacteristicClass().SelectCharAdded(1), sampleType, compositeType, 0, 0, outputType, false, false, null, null, null));
			return tab;
		}

		/// <summary>Starts the report from the main window's menu, on project 1 and item HMA-1 of the default
		/// database that the window opens.</summary>
		static PayFactorReportTab FromMenu(Form1 form, string handler)
		{
			TestDb.Exec(Input);
			form.editProject(1);
			ClosingErrors(() => typeof(Form1).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
			return (PayFactorReportTab)form.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		/// <summary>Analysis > Projected Pay Factors on project 1, typing sample size, mean and standard
		/// deviation of each characteristic into the dialog.</summary>
		static PayFactorReportTab Projected(Form1 form, params string[][] typed)
		{
			form.editProject(1);
			using (Timer typing = new Timer { Interval = 50 })
			{
				typing.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
						if (f is ProjectedPayFactors)
						{
							typing.Stop();
							DataTable table = (DataTable)typeof(ProjectedPayFactors).GetField("table", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
							for (int i = 0; i < typed.Length; i++)
								for (int j = 0; j < 3; j++)
									table.Rows[i][j + 1] = typed[i][j];
							typeof(ProjectedPayFactors).GetMethod("buttonOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
						}
				};
				typing.Start();
				ClosingErrors(() => typeof(Form1).GetMethod("menuProjectedPayFactors_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
			}
			return (PayFactorReportTab)form.Controls.OfType<TabControl>().Single().SelectedTab.Controls[0];
		}

		static Form1 MainWindow()
		{
			TestDb.Open();
			return new Form1();
		}

		static TabControl Tabs(PayFactorReportTab tab)
		{
			return tab.Controls.OfType<TabControl>().Single();
		}

		static PayFactorReport Report(PayFactorReportTab tab)
		{
			return (PayFactorReport)Tabs(tab).TabPages[0].Controls[0];
		}

		static DataTable Rows(PayFactorReportTab tab)
		{
			return ((DataSet)Report(tab).Controls.OfType<DataGridView>().Single().DataSource).Tables[0];
		}

		static DataRow Find(DataTable t, int from, string column, string value)
		{
			for (int i = from; i < t.Rows.Count; i++)
				if (t.Rows[i][column].ToString() == value)
					return t.Rows[i];
			return null;
		}

		static DataRow Composite(DataTable t, string lot)
		{
			return Find(t, t.Rows.IndexOf(Find(t, 0, "Lot Number", lot)), "PWL", "Composite PF =");
		}

		static void Open()
		{
			TestDb.Open();
			TestDb.Exec(Input);
		}

		[Fact]
		public void SummaryFromTheMenuShowsPWLAndPayFactorOfEachCharacteristicOfALot()
		{
			using (Form1 form = MainWindow())
			{
				DataTable t = Rows(FromMenu(form, "menuPayFactorSummary_Click"));
				DataRow density = Find(t, 0, "Lot Number", "3");
				DataRow thickness = t.Rows[t.Rows.IndexOf(density) + 1];
				Assert.Equal(new object[] { "Main Street", "P-1", "3", "Density", "5", "95.3", "1.7621" }, density.ItemArray.Take(7).ToArray());
				// Two-sided: QL = 1.873 gives X <= 0 (100), QU = 1.532 gives X = 0.0717 and beta(1.5, 1.5) 96.81.
				Assert.Equal(96.81041, double.Parse(density["PWL"].ToString()), 4);
				Assert.Equal(98.40521, double.Parse(density["Pay Factor"].ToString()), 4);
				// One-sided: QL = 0.956, PWL 82.331 (normal approximation 100 * Phi(0.956) = 83.05);
				// the tabular PF is interpolated between 82 (91.9) and 83 (92.35).
				Assert.Equal("Thickness", thickness["Characteristic"]);
				Assert.Equal(82.33063, double.Parse(thickness["PWL"].ToString()), 4);
				Assert.Equal(92.04878, double.Parse(thickness["Pay Factor"].ToString()), 4);
			}
		}

		[Fact]
		public void ProjectedPayFactorsOfTypedMeansAndDeviations()
		{
			using (Form1 form = MainWindow())
			{
				TestDb.Exec(Input);
				// Lot 3's figures give lot 3's PWL and pay factors.
				DataTable t = Rows(Projected(form, new[] { "5", "95.3", "1.762101" }, new[] { "5", "4.32", "0.334664" }));
				Assert.Equal(new object[] { "Density", "5", "95.3" }, new[] { t.Rows[0]["Characteristic"], t.Rows[0]["Sample Size"], t.Rows[0]["Mean"] });
				Assert.Equal(96.81041, double.Parse(t.Rows[0]["PWL"].ToString()), 3);
				Assert.Equal(98.40521, double.Parse(t.Rows[0]["Pay Factor"].ToString()), 3);
				Assert.Equal(82.33063, double.Parse(t.Rows[1]["PWL"].ToString()), 3);
				Assert.Equal(92.04878, double.Parse(t.Rows[1]["Pay Factor"].ToString()), 3);
				Assert.Equal(95.86263, double.Parse(t.Rows[2]["Pay Factor"].ToString()), 3);
			}
		}

		[Fact]
		public void DetailedProjectedPayFactorsOfTypedFiguresShowEveryCharacteristic()
		{
			Open();
			PayFactorReportTab tab = null;
			ClosingErrors(() => tab = new PayFactorReportTab(1, new ContractClass().SelectByContractID(new object[] { 1 }), new ProjectClass().Select(1), 1,
				new CharacteristicClass().SelectCharAdded(1), 1, 0, 0, 0, 1, true, true, new[] { 5, 5 }, new[] { 95.3, 4.32 }, new[] { 1.762101, 0.334664 }));
			using (tab)
			{
				DataTable t = Rows(tab);
				Assert.Equal(96.81041, double.Parse(Find(t, 0, "Characteristic", "Density")["PWL"].ToString()), 3);
				Assert.Equal(92.04878, double.Parse(Find(t, 0, "Characteristic", "Thickness")["Pay Factor"].ToString()), 3);
			}
		}

		[Fact]
		public void ProjectedPayFactorsOfTheProjectsLotsPoolEveryLotAndSkipACharacteristicWithoutLots()
		{
			using (Form1 form = MainWindow())
			{
				TestDb.Exec(Input);
				TestDb.Exec("INSERT INTO Characteristic VALUES (3,'Voids',1,1,NULL,1,1,3); INSERT INTO ItemChar VALUES (1,3,1,0.2,0.01);" +
					"INSERT INTO PIC VALUES (1,1,3,NULL,NULL,NULL,2,NULL);");
				DataTable t = Rows(Projected(form, new[] { "5", "", "" }, new[] { "5", "", "" }, new[] { "6", "", "" }));
				// Density: the 11 contractor results of lots 1, 2 and 3; Thickness: 13 results.
				Assert.Equal(new object[] { "95.0364", "1.5737" }, new[] { t.Rows[0]["Mean"], t.Rows[0]["Standard Dev"] });
				Assert.Equal("4.3769", t.Rows[1]["Mean"]);
				Assert.Equal(new object[] { "Voids", "error - no samples" }, new[] { t.Rows[2]["Characteristic"], t.Rows[2]["Pay Factor"] });
			}
		}

		[Fact]
		public void RoundingChosenInTheMenuRoundsPWLAndPayFactor()
		{
			using (Form1 form = MainWindow())
			{
				MenuItem analysis = form.Menu.MenuItems[1];
				MethodInfo choose = typeof(Form1).GetMethod("menuRounding_Click", BindingFlags.NonPublic | BindingFlags.Instance);
				MenuItem pwl = analysis.MenuItems.Cast<MenuItem>().Single(m => m.Text == "PWL &Rounding");
				MenuItem pf = analysis.MenuItems.Cast<MenuItem>().Single(m => m.Text == "Pay Factor R&ounding");
				choose.Invoke(form, new object[] { pwl.MenuItems[1], EventArgs.Empty });   // nearest
				choose.Invoke(form, new object[] { pf.MenuItems[2], EventArgs.Empty });    // down
				Assert.True(pwl.MenuItems[1].Checked && !pwl.MenuItems[0].Checked);
				DataTable t = Rows(FromMenu(form, "menuPayFactorSummary_Click"));
				DataRow density = Find(t, 0, "Lot Number", "3");
				DataRow thickness = t.Rows[t.Rows.IndexOf(density) + 1];
				// PWL 96.81 -> 97, PF 50 + 97 / 2 = 98.5 -> 98; PWL 82.33 -> 82, tabular PF 91.9 -> 91.
				Assert.Equal(new object[] { "97", "98", "82", "91" }, new[] { density["PWL"], density["Pay Factor"], thickness["PWL"], thickness["Pay Factor"] });
			}
		}

		[Fact]
		public void DetailedReportListsTheSamplesBesideTheLotStatistics()
		{
			using (Form1 form = MainWindow())
			{
				DataTable t = Rows(FromMenu(form, "menuPayFactorDetail_Click"));
				Assert.Equal(12, t.Columns.Count);
				int first = t.Rows.IndexOf(Find(t, 0, "Lot Number", "1"));
				Assert.Equal(new object[] { "1-1", new DateTime(2024, 5, 1).ToShortDateString(), "95.1", "5" }, new[] { t.Rows[first][4], t.Rows[first][5], t.Rows[first][6], t.Rows[first][7] });
				Assert.Equal(98.39929, double.Parse(t.Rows[first]["PWL"].ToString()), 4);
				Assert.Equal(new object[] { "1-5", "92.9", DBNull.Value }, new[] { t.Rows[first + 4][4], t.Rows[first + 4][6], t.Rows[first + 4]["PWL"] });
				Assert.Equal("Thickness", t.Rows[first + 5]["Characteristic"]);
			}
		}

		[Theory]
		[InlineData(0, "Weighted Average", 99.40610)]
		[InlineData(1, "Minimum PF", 99.19964)]
		[InlineData(2, "Maximum PF", 99.71579)]
		[InlineData(3, "Multiplied Individual PFs", 98.91771)]
		[InlineData(4, "Sum Price Adj.", 98.91543)]
		public void CompositePayFactorFollowsTheCompositeType(int compositeType, string name, double expected)
		{
			// Lot 1: Density PF 99.19964, Thickness PF 99.71579.
			Open();
			using (PayFactorReportTab tab = Run(1, compositeType, 0))
			{
				DataRow row = Composite(Rows(tab), "1");
				Assert.Equal(name, row["Mean"]);
				Assert.Equal(expected, double.Parse(row["Pay Factor"].ToString()), 4);
			}
		}

		[Fact]
		public void ExpectedLifeCompositeGivesThePayAdjustmentOfTheLife()
		{
			// life = e^(1 + 0.01 (100 - 98.39929) + 0.02 (100 - 99.36843)) = 2.7973; 100 - 50 * 0.5^life
			Open();
			using (PayFactorReportTab tab = Run(1, 5, 0))
			{
				DataTable t = Rows(tab);
				DataRow row = Find(t, t.Rows.IndexOf(Find(t, 0, "Lot Number", "1")), "PWL", "Pay Adjustment =");
				Assert.Equal("Expected Life = 2.7973", row["Standard Dev"]);
				Assert.Equal("$ 92.80696", row["Pay Factor"]);
			}
		}

		[Fact]
		public void LotWithTooFewSamplesShowsItsErrorAndLaterLotsKeepTheirComposite()
		{
			Open();
			using (PayFactorReportTab tab = Run(1, 1, 0))
			{
				DataTable t = Rows(tab);
				Assert.Equal("error", Find(t, 0, "Lot Number", "2")["Pay Factor"]);
				Assert.Equal("error in PWL", Find(t, 0, "PWL", "Composite PF = ")["Pay Factor"]);
				Assert.Equal(92.04878, double.Parse(Composite(t, "3")["Pay Factor"].ToString()), 4);
				string errors = (string)typeof(PayFactorReport).GetField("display_errors", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Report(tab));
				Assert.Contains("WARNING not enough samples", errors);
				Assert.Contains("Characteristic: Density", errors);
			}
		}

		[Fact]
		public void BothCategoriesWeighEachCharacteristicByItsOwnFlag()
		{
			// Density of lot 1 has owner samples only, Thickness contractor samples only.
			Open();
			TestDb.Exec("UPDATE Sample SET ContrStateID=1 WHERE LotID=1");
			using (PayFactorReportTab tab = Run(3, 0, 0))
				Assert.Equal(99.40610, double.Parse(Composite(Rows(tab), "1")["Pay Factor"].ToString()), 4);
		}

		[Fact]
		public void ChangingTheTestCategoryReplacesEveryContractTab()
		{
			Open();
			TestDb.Exec("INSERT INTO Contract VALUES (2,'C-200',1); INSERT INTO ContractProject VALUES (2,1);");
			using (PayFactorReportTab tab = Run(1, 0, 0))
			{
				Assert.Equal(2, Tabs(tab).TabCount);
				TabPage[] old = Tabs(tab).TabPages.Cast<TabPage>().ToArray();
				ClosingErrors(() => tab.Controls.OfType<ComboBox>().Single().SelectedIndex = 1);
				Assert.Equal(new[] { "C-100 - HMA-1", "C-200 - HMA-1" }, Tabs(tab).TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
				Assert.All(old, p => Assert.True(p.IsDisposed));
			}
		}
	}
}
