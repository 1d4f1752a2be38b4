/*
 * Builds pay factor reports for one item, with one tab per selected contract, from lot sample
 * results fetched through the data classes. The constructor stores every setting in fields and
 * then selects a test category, whose change handler clears the tabs and calls getSamples.
 * getSamples walks contracts, their related projects, lots and characteristics. For each it
 * computes the mean, standard deviation and percent within limits through getQL/getQU, getX, getC
 * and getPWL. It turns each PWL into a pay factor by a tabular lookup or a polynomial, and appends
 * rows plus one composite row per lot to the tab's PayFactorReport. Error text is gathered per
 * contract, shown on its report, and followed by one message box at the end.
 */
#region Using directives
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
#endregion

namespace PRIBELIO
{
	/// <summary>
	/// User control with a title label, a test-category drop-down and a tab control that receives
	/// one PayFactorReport page per contract; all report content is regenerated whenever the
	/// category selection changes.
	/// </summary>
	public class PayFactorReportTab : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Passed to StateClass.getStateName to get the state name printed on each report.
		/// </summary>
		private object stateID;
		/// <summary>
		/// Selected contracts, read by the "ContractID" and "Contract Number" columns; each row
		/// gets its own tab and report.
		/// </summary>
		private System.Data.DataTable contractsAdded;
        /// <summary>
        /// Selected projects, read by "ProjectID", "Project Name" and "Project Number"; a project
        /// is used for a contract only when ContractProjectClass reports a relationship between the
        /// two.
        /// </summary>
        private System.Data.DataTable projectsAdded;
        /// <summary>
        /// The single item every report covers; it scopes the lot, sample, spec, composite weight
        /// and item-equation queries.
        /// </summary>
        private object itemID;
        /// <summary>
        /// Selected characteristics. Row position matters: it indexes sampleSizes, riskMeans and
        /// riskStdevs, and the composite step reads totalNumbers, totalPFs and totalPWLs by the
        /// same position. Columns read include CharacteristicID, Name, Spec Type, Equation Type,
        /// TabularID and MultipleEquationID.
        /// </summary>
        private System.Data.DataTable charsAdded;
        /// <summary>
        /// Chooses how a lot's pay factors combine: 0 weighted sum, 1 minimum, 2 maximum, 3
        /// product, 4 sum of adjustments, 5 expected-life pay adjustment. With 5, individual pay
        /// factors are not looked up and only the PWLs feed the composite.
        /// </summary>
        private int compositeType;
        /// <summary>
        /// PWL rounding code for getPWLFormat; getTabularReport also uses it to decide between
        /// interpolating (0) and looking up a single whole-number PWL row.
        /// </summary>
        private int pwlFormat;
        /// <summary>
        /// Pay factor rounding code for getPFFormat, applied both to each characteristic's pay
        /// factor and to the composite value.
        /// </summary>
        private int pfFormat;
        /// <summary>
        /// Only the value 1 produces the detailed layout with one extra row per sample; any other
        /// value gives the summary report.
        /// </summary>
        private int outputType;
        /// <summary>
        /// Projected mode: lots are not reported separately, samples are fetched for a whole table
        /// of lots per characteristic, n comes from sampleSizes, and the lot column is removed from
        /// each report at the end.
        /// </summary>
        private bool isRisk;
        /// <summary>
        /// When true, mean and standard deviation come from riskMeans and riskStdevs, no sample
        /// query is run, and every characteristic with a spec record is processed even without
        /// results.
        /// </summary>
        private bool riskInput;
        /// <summary>
        /// Sample size per characteristic row position, used as n only when isRisk is true.
        /// </summary>
        private int[] sampleSizes;
        /// <summary>
        /// Mean per characteristic row position, read only when riskInput is true.
        /// </summary>
        private double[] riskMeans;
        /// <summary>
        /// Standard deviation per characteristic row position, read only when riskInput is true.
        /// </summary>
        private double[] riskStdevs;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on the explicit Dispose path; on the
			// finalizer path other managed objects may already be collected, so only the base call
			// runs.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout: the title label across the top, the category list at the upper right
		/// with its items in the order of sampleType 1 to 5, and the tab control below. It wires
		/// the combo box change event that drives all report generation.
		/// </summary>
		private void InitializeComponent()
		{
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.HotTrack = true;
            this.tabControl1.Location = new System.Drawing.Point(0, 54);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new System.Drawing.Point(6, 6);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(840, 576);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(788, 20);
            this.label1.TabIndex = 2;
            this.label1.Text = "Pay Factors Based On:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.0F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBox1.Items.AddRange(new object[] {
            "Only Contractor Tests",
            "Only Owner Independent Tests",
            "Both contractor and independent owner tests",
            "Only owner split tests",
            "Only owner tests"});
            this.comboBox1.Location = new System.Drawing.Point(630, 26);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(208, 21);
            this.comboBox1.TabIndex = 57;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(545, 31);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(94, 24);
            this.label5.TabIndex = 56;
            this.label5.Text = "Test category:";
            // 
            // PayFactorReportTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tabControl1);
            this.Name = "PayFactorReportTab";
            this.Size = new System.Drawing.Size(840, 630);
            this.ResumeLayout(false);

		}
        /// <summary>
        /// Stores every report setting and then selects list entry sampleType - 1. That selection
        /// raises comboBox1_SelectedIndexChanged, which builds all tabs before the constructor
        /// returns, so sampleType is expected in 1 to 5 to match the five list items.
        /// </summary>
        public PayFactorReportTab(object _stateID, DataTable _contractsAdded, DataTable _projectsAdded, object _itemID, DataTable _charsAdded, int sampleType, int _compositeType, int _pwlFormat, int _pfFormat, int _outputType, bool _isRisk, bool _riskInput, int[] _sampleSizes, double[] _riskMeans, double[] _riskStdevs)
		{
			// Required for Windows Form Designer support
			InitializeComponent();
            // Report generation runs on this UI thread and blocks message processing until it
            // finishes, so the Loading window is shown and DoEvents gives it a chance to paint
            // first.
            Loading newLoad = new Loading();
            newLoad.Show();
            Application.DoEvents();
            // Every field is assigned before the combo box selection below, because the change
            // handler reads them immediately during that assignment.
            this.stateID = _stateID;
            this.contractsAdded = _contractsAdded;
            this.projectsAdded = _projectsAdded;
            this.itemID = _itemID;
            this.charsAdded = _charsAdded;
            this.compositeType = _compositeType;
            this.pwlFormat = _pwlFormat;
            this.pfFormat = _pfFormat;
            this.outputType = _outputType;
            this.isRisk = _isRisk;
            this.riskInput = _riskInput;
            this.sampleSizes = _sampleSizes;
            this.riskMeans = _riskMeans;
            this.riskStdevs = _riskStdevs;
            try
            {
                // Setting SelectedIndex raises the change handler synchronously; a value outside
                // the item range throws ArgumentOutOfRangeException, and the finally block still
                // closes the Loading window in that case.
                comboBox1.SelectedIndex = sampleType - 1;
            }
            finally
            {
                newLoad.Close();
            }
		}
        /// <summary>
        /// Regenerates the whole report for one test category. For each contract it adds a tab. For
        /// each related project and lot it computes every characteristic's statistics, PWL and pay
        /// factor, writes the rows and a composite row, and at the end attaches the contract's
        /// error text. sampleType 1 to 5 follows the combo box order.
        /// </summary>
        private void getSamples(int sampleType)
        {
            // Title suffix and detail flag both come from outputType; only 1 selects the detailed
            // layout.
            string detailText = " [Summary Report]";
            bool isDetailed = false;
            if (outputType == 1)
            {
                detailText = " [Detailed Report]";
                isDetailed = true;
            }
            string heading = "Pay Factors";
            if (isRisk) heading = "Projected Pay Factors";
            // The title is built once here and passed to every PayFactorReport; a sampleType
            // outside 1 to 5 leaves the label's default text in place.
            if (sampleType == 1)
            {
                label1.Text = heading + " Based On - Only Contractor Tests" + detailText;
            }
            else if (sampleType == 2)
            {
                label1.Text = heading + " Based On - Only Independent Owner Tests" + detailText;
            }
            else if (sampleType == 3)
            {
                label1.Text = heading + " Based On - Both Contractor and Independent Owner Tests" + detailText;
            }
            else if (sampleType == 4)
            {
                label1.Text = heading + " Based On - Only Owner Split Tests" + detailText;
            }
            else if (sampleType == 5)
            {
                label1.Text = heading + " Based On - Only All Owner Tests" + detailText;
            }
            // Summary rows have 9 cells. The detailed layout adds 3 cells for sample number, date
            // and result at positions 4 to 6, so every statistic cell shifts right by colChanger.
            // Example: the pay factor cell is index 8 in the summary layout and 11 in the detailed
            // one.
            int colNumber = 9;
            int colChanger = 0;
            if (isDetailed)
            {
                colNumber = 12;
                colChanger = 3;
            }
            // These data-access objects are created once and reused for every contract, project,
            // lot and characteristic in the loops below.
            ContractProjectClass newCP = new ContractProjectClass();
            PICClass newPIC = new PICClass();
            LotClass newLot = new LotClass();
            SampleClass newSample = new SampleClass();
            // Item number and state name are looked up once and reused for every tab title and
            // report header.
            string itemNumber = new ItemClass().getNumber(itemID);
            // Set when any contract ends with error text, so a single message box is shown after
            // all tabs have been built.
            bool errorsOccured = false;
            string stateName = new StateClass().getStateName(stateID);
            for (int a = 0; a < contractsAdded.Rows.Count; a++)
            {
                // Each contract gets its own report control on a new tab titled "contract number -
                // item number"; the report is placed on the last tab page, which is the one just
                // added.
                PayFactorReport newReport = new PayFactorReport(isDetailed, stateName, contractsAdded.Rows[a]["Contract Number"].ToString(), itemNumber, isRisk, label1.Text);
                tabControl1.TabPages.Add(contractsAdded.Rows[a]["Contract Number"].ToString() + " - " + itemNumber);
                tabControl1.TabPages[tabControl1.TabPages.Count - 1].Controls.Add(newReport);

                // contractErrors accumulates over all projects and lots of this contract and is
                // shown on its tab, while contractError is reset for each lot and decides only
                // whether that lot's composite can be computed.
                bool contractError = false;
                string contractErrors = "";
                // CharacteristicIDs already reported as info-only (Equation Type 2) in this
                // contract. A non-empty list suppresses the composite for every later lot of the
                // contract, and a repeat of the same characteristic falls to the final else branch
                // instead of printing a second info-only row.
                ArrayList typeEquations = new ArrayList();
                object tempContractID = contractsAdded.Rows[a]["ContractID"];
                for (int b = 0; b < projectsAdded.Rows.Count; b++)
                {
                    object tempProjectID = projectsAdded.Rows[b]["ProjectID"];
                    // Projects not linked to this contract are skipped entirely.
                    if (newCP.RelationshipExists(tempContractID, tempProjectID) == true)
                    {
                        // Distinct lot numbers for the project and item; the lot loop runs once
                        // per lot, except in projected mode where it is cut to one pass.
                        DataTable tempLot = newLot.SelectDISTINCT(tempProjectID, itemID);
                        bool isFirst = false;
                        for (int y = 0; y < tempLot.Rows.Count; y++)
                        {
                            // Per-lot lists, appended as characteristics are processed: totalPFs
                            // holds a pay factor or the string "error", totalPWLs the PWL (0 on
                            // error), totalNumbers whether samples of the chosen category were
                            // found. The composite step reads them by characteristic position.
                            ArrayList totalPFs = new ArrayList();
                            ArrayList totalNumbers = new ArrayList();
                            ArrayList totalPWLs = new ArrayList();
                            // add turns true once any characteristic gets statistics and is
                            // required for a composite row; isFirstPage makes only the lot's first
                            // row carry project name, number and lot.
                            bool add = false;
                            bool isFirstPage = true;
                            bool hasSample = false;
                            contractError = false;
                            // A first pass only checks whether any selected characteristic has
                            // samples in this lot; a lot with none is skipped completely unless in
                            // projected mode.
                            for (int i = 0; i < charsAdded.Rows.Count; i++)
                            {
                                object charID = charsAdded.Rows[i]["CharacteristicID"];
                                // Each characteristic has its own lot record for the same lot
                                // number, so the lot ID is resolved per characteristic.
                                object tempLotID = new LotClass().getLotID(tempLot.Rows[y]["Lot Number"], tempProjectID, itemID, charID);
                                DataTable newSamples = newSample.SelectByLotID(tempLotID);
                                if (newSamples.Rows.Count > 0)
                                {
                                    hasSample = true;
                                }
                            }
                            if (hasSample || isRisk)
                            {
                                for (int i = 0; i < charsAdded.Rows.Count; i++)
                                {
                                    // Spec Type chooses which limits are read from the
                                    // project-item-characteristic record: 0 centre and deviation,
                                    // 1 minimum only, 2 maximum only, 3 minimum, deviation,
                                    // maximum and target, 4 minimum and maximum. Other values
                                    // leave PWL_Total at 0.
                                    int specType = int.Parse(charsAdded.Rows[i]["Spec Type"].ToString());
                                    object charID = charsAdded.Rows[i]["CharacteristicID"];
                                    // Without a spec record for this project, item and
                                    // characteristic, only an error line is recorded (see the
                                    // matching else branch), and nothing is appended to the
                                    // per-lot lists.
                                    if (newPIC.RelationshipExists(tempProjectID, itemID, charID) == true)
                                    {
                                        DataTable tempPIC = newPIC.Select(tempProjectID, itemID, charID);
                                        DataTable samplesByLot = new DataTable();
                                        ArrayList dataResults = new ArrayList();
                                        ArrayList dataDate = new ArrayList();
                                        ArrayList dataNumber = new ArrayList();
                                        ArrayList dataResultsString = new ArrayList();
                                        double PWL_Total = 0;
                                        // In projected mode LotID keeps this fresh non-null
                                        // object, so the LotID != null test further down passes
                                        // there.
                                        object LotID = new object();
                                        bool haveLot = true;
                                        // haveLot becomes false when this characteristic has no
                                        // samples of any category in the lot; that case writes an
                                        // "error - no samples" row naming the lot number.
                                        if (!isRisk)
                                        {
                                            LotID = new LotClass().getLotID(tempLot.Rows[y]["Lot Number"], tempProjectID, itemID, charID);
                                            if (newSample.SelectByLotID(LotID).Rows.Count == 0)
                                            {
                                                haveLot = false;
                                            }
                                        }
                                        // In projected mode the sample queries take the table of
                                        // all lot IDs for this characteristic, and y is set to its
                                        // row count so the enclosing lot loop ends after this
                                        // pass. y is then past the end of tempLot, so the lot cell
                                        // stays empty in this mode and the no-samples row reads it
                                        // inside a try.
                                        if (isRisk)
                                        {
                                            tempLot = newLot.SelectDISTINCTLotID(tempProjectID, itemID, charID);
                                            y = tempLot.Rows.Count;
                                        }
                                        if (isFirst == false && haveLot != false)
                                        {
                                            // Categories 1 and 3 take the results returned for
                                            // query code 0; category 3 then adds the code 3
                                            // results in the next block. Each result adds its
                                            // value, short date, sample number and text to four
                                            // parallel lists that stay index-aligned.
                                            if (riskInput == false)
                                            {
                                                if (sampleType == 1 || sampleType == 3)
                                                {
                                                    if (isRisk == false)
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(LotID, 0);
                                                    }
                                                    else
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(tempLot, 0);
                                                    }
                                                    for (int iz = 0; iz < samplesByLot.Rows.Count; iz++)
                                                    {
                                                        dataResults.Add(samplesByLot.Rows[iz]["TestResult"]);
                                                        // SampleDate is parsed from its string form, so a
                                                        // value DateTime.Parse can't read throws and stops
                                                        // the whole generation.
                                                        dataDate.Add(DateTime.Parse(samplesByLot.Rows[iz]["SampleDate"].ToString()).ToShortDateString());
                                                        dataNumber.Add(samplesByLot.Rows[iz]["Sample Number"].ToString());
                                                        dataResultsString.Add(samplesByLot.Rows[iz]["TestResult"].ToString());
                                                    }
                                                    // One flag for this characteristic under categories
                                                    // 1 and 3; under category 3 the owner block below
                                                    // may raise it to true.
                                                    if (samplesByLot.Rows.Count > 0)
                                                    {
                                                        totalNumbers.Add(true);
                                                    }
                                                    else
                                                    {
                                                        totalNumbers.Add(false);
                                                    }
                                                }
                                            }
                                            if (riskInput == false)
                                            {
                                                // Categories 2 and 3 take query code 3 results from
                                                // the TestResult and Sample Number columns. Category
                                                // 2 appends a new flag; category 3 updates the flag
                                                // appended by the block above.
                                                if (sampleType == 2 || sampleType == 3)
                                                {
                                                    if (isRisk == false)
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(LotID, 3);
                                                    }
                                                    else
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(tempLot, 3);
                                                    }
                                                    for (int iz = 0; iz < samplesByLot.Rows.Count; iz++)
                                                    {
                                                        dataResults.Add(samplesByLot.Rows[iz]["TestResult"]);
                                                        dataDate.Add(DateTime.Parse(samplesByLot.Rows[iz]["SampleDate"].ToString()).ToShortDateString());
                                                        dataNumber.Add(samplesByLot.Rows[iz]["Sample Number"].ToString());
                                                        dataResultsString.Add(samplesByLot.Rows[iz]["TestResult"].ToString());
                                                    }
                                                    // For the combined category, one flag per
                                                    // characteristic is wanted. The owner result only
                                                    // sets the contractor's flag when that was false,
                                                    // so a true from either source counts once.
                                                    if (sampleType == 3)
                                                    {
                                                        // The cast reads the flag the category 3 pass
                                                        // through the contractor block appended, which is
                                                        // always present because both blocks share the same
                                                        // riskInput test.
                                                        if (((bool)totalNumbers[totalNumbers.Count - 1]) == false)
                                                        {
                                                            if (samplesByLot.Rows.Count > 0)
                                                            {
                                                                totalNumbers[totalNumbers.Count - 1] = true;
                                                            }
                                                            else
                                                            {
                                                                totalNumbers[totalNumbers.Count - 1] = false;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (samplesByLot.Rows.Count > 0)
                                                        {
                                                            totalNumbers.Add(true);
                                                        }
                                                        else
                                                        {
                                                            totalNumbers.Add(false);
                                                        }
                                                    }
                                                }
                                            }
                                            if (riskInput == false)
                                            {
                                                // Category 4 takes query code 4 results but reads
                                                // the Split Result and Split Sample Number columns
                                                // instead of TestResult and Sample Number.
                                                if (sampleType == 4)
                                                {
                                                    if (isRisk == false)
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(LotID, 4);
                                                    }
                                                    else
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(tempLot, 4);
                                                    }
                                                    for (int iz = 0; iz < samplesByLot.Rows.Count; iz++)
                                                    {
                                                        dataResults.Add(samplesByLot.Rows[iz]["Split Result"]);
                                                        dataDate.Add(DateTime.Parse(samplesByLot.Rows[iz]["SampleDate"].ToString()).ToShortDateString());
                                                        dataNumber.Add(samplesByLot.Rows[iz]["Split Sample Number"].ToString());
                                                        dataResultsString.Add(samplesByLot.Rows[iz]["Split Result"].ToString());
                                                    }
                                                    if (samplesByLot.Rows.Count > 0)
                                                    {
                                                        totalNumbers.Add(true);
                                                    }
                                                    else
                                                    {
                                                        totalNumbers.Add(false);
                                                    }
                                                }
                                            }
                                            if (riskInput == false)
                                            {
                                                // Category 5 merges two queries into one data set,
                                                // code 4 split results first and then code 3
                                                // results, so the statistics cover both. Example:
                                                // two split results and three others give five
                                                // values and n = 5.
                                                if (sampleType == 5)
                                                {
                                                    if (isRisk == false)
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(LotID, 4);
                                                    }
                                                    else
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(tempLot, 4);
                                                    }
                                                    for (int iz = 0; iz < samplesByLot.Rows.Count; iz++)
                                                    {
                                                        dataResults.Add(samplesByLot.Rows[iz]["Split Result"]);
                                                        dataDate.Add(DateTime.Parse(samplesByLot.Rows[iz]["SampleDate"].ToString()).ToShortDateString());
                                                        dataNumber.Add(samplesByLot.Rows[iz]["Split Sample Number"].ToString());
                                                        dataResultsString.Add(samplesByLot.Rows[iz]["Split Result"].ToString());
                                                    }
                                                    if (samplesByLot.Rows.Count > 0)
                                                    {
                                                        totalNumbers.Add(true);
                                                    }
                                                    else
                                                    {
                                                        totalNumbers.Add(false);
                                                    }
                                                    if (isRisk == false)
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(LotID, 3);
                                                    }
                                                    else
                                                    {
                                                        samplesByLot = newSample.SelectByLotID(tempLot, 3);
                                                    }
                                                    for (int iz = 0; iz < samplesByLot.Rows.Count; iz++)
                                                    {
                                                        dataResults.Add(samplesByLot.Rows[iz]["TestResult"]);
                                                        dataDate.Add(DateTime.Parse(samplesByLot.Rows[iz]["SampleDate"].ToString()).ToShortDateString());
                                                        dataNumber.Add(samplesByLot.Rows[iz]["Sample Number"].ToString());
                                                        dataResultsString.Add(samplesByLot.Rows[iz]["TestResult"].ToString());
                                                    }
                                                    // For the all-owner category, the owner result only
                                                    // sets the split query's flag when that was false,
                                                    // keeping one flag per characteristic.
                                                    if (((bool)totalNumbers[totalNumbers.Count - 1]) == false)
                                                    {
                                                        if (samplesByLot.Rows.Count > 0)
                                                        {
                                                            totalNumbers[totalNumbers.Count - 1] = true;
                                                        }
                                                        else
                                                        {
                                                            totalNumbers[totalNumbers.Count - 1] = false;
                                                        }
                                                    }
                                                }
                                            }
                                            // n is the count of collected results, but projected
                                            // mode uses the sample size entered for this
                                            // characteristic position instead, whatever the number
                                            // of results.
                                            int n = dataResults.Count;
                                            if (isRisk) n = sampleSizes[i];
                                            // && binds tighter than ||, so this reads (results
                                            // found and LotID not null) or riskInput; entered risk
                                            // statistics are processed even with no results at
                                            // all.
                                            if (dataResults.Count > 0 && LotID != null || riskInput)
                                            {
                                                add = true;
                                                double mean = 0;
                                                if (riskInput)
                                                {
                                                    mean = riskMeans[i];
                                                }
                                                else
                                                {
                                                    // getMean is only reached here with at least one
                                                    // result, so its division by the count is never by
                                                    // zero on this path.
                                                    mean = getMean(dataResults);
                                                }
                                                double stdev = 0;
                                                if (riskInput)
                                                {
                                                    stdev = riskStdevs[i];
                                                }
                                                else
                                                {
                                                    // getStdev returns NaN for a single result, and
                                                    // getQL, getQU and getX then work on that NaN.
                                                    stdev = getStdev(dataResults, mean);
                                                }

                                                // Two-sided limits from a centre line and a
                                                // deviation. Example: centre 50 and deviation 5 give
                                                // LSL 45 and USL 55. With mean 50, standard
                                                // deviation 2.5 and n = 5, QL = 2 and getX gives 0.5
                                                // - 0.5 * 2.236 * 2 / 4, about -0.06. getPWL then
                                                // returns 100 for each side, and PWL_Total = 100 +
                                                // 100 - 100 = 100.
                                                if (specType == 0)
                                                {
                                                    double deviation = 0;
                                                    double centerLine = 0;
                                                    try
                                                    {
                                                        deviation = double.Parse(tempPIC.Rows[0]["PICDeviation"].ToString());
                                                        centerLine = double.Parse(tempPIC.Rows[0]["PICMean"].ToString());
                                                    }
                                                    catch
                                                    {
                                                        // A missing or non-numeric limit records an error
                                                        // and the calculation carries on with that limit
                                                        // left at 0; the row still shows a PWL, while the
                                                        // lot's composite becomes "error in PWL" because
                                                        // contractError is set.
                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Spec Limit information. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }
                                                    double USL = deviation + centerLine;
                                                    double LSL = centerLine - deviation;
                                                    double QL = getQL(mean, LSL, stdev);
                                                    double QU = getQU(mean, USL, stdev);
                                                    // QL feeds X_Upper and QU feeds X_Lower. The two
                                                    // sides are added together, so this pairing does not
                                                    // change PWL_Total.
                                                    double X_Upper = getX(QL, n);
                                                    double X_Lower = getX(QU, n);
                                                    double C_Upper = getC(X_Upper, n);
                                                    double C_Lower = getC(X_Lower, n);
                                                    double PWL_Upper = getPWL(X_Upper, ref C_Upper);
                                                    double PWL_Lower = getPWL(X_Lower, ref C_Lower);
                                                    // Each side's PWL is the percent on the good side of
                                                    // one limit; their sum counts the in-limit share
                                                    // twice and the rest once, so subtracting 100 leaves
                                                    // the percent within both. Example: 95 and 90 give
                                                    // 85.
                                                    PWL_Total = PWL_Upper + PWL_Lower - 100;
                                                }
                                                else if (specType == 1)
                                                {
                                                    // One-sided lower limit: PWL_Total is the lower
                                                    // side's PWL alone, with no subtraction of 100.
                                                    double LSL = 0;
                                                    try
                                                    {
                                                        LSL = double.Parse(tempPIC.Rows[0]["PICMin"].ToString());
                                                    }
                                                    catch
                                                    {
                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Spec Limit information. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }
                                                    double QL = getQL(mean, LSL, stdev);
                                                    double X_Lower = getX(QL, n);
                                                    double C_Lower = getC(X_Lower, n);
                                                    PWL_Total = getPWL(X_Lower, ref C_Lower);
                                                }
                                                else if (specType == 2)
                                                {
                                                    // One-sided upper limit: PWL_Total is the upper
                                                    // side's PWL alone.
                                                    double USL = 0;
                                                    try
                                                    {
                                                        USL = double.Parse(tempPIC.Rows[0]["PICMax"].ToString());
                                                    }
                                                    catch
                                                    {
                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Spec Limit information. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }
                                                    double QU = getQU(mean, USL, stdev);
                                                    double X_Upper = getX(QU, n);
                                                    double C_Upper = getC(X_Upper, n);
                                                    PWL_Total = getPWL(X_Upper, ref C_Upper);
                                                }
                                                else if (specType == 3)
                                                {
                                                    double LSL = 0;
                                                    double dev = 0;
                                                    double USL = 0;
                                                    double target = 0;
                                                    try
                                                    {
                                                        LSL = double.Parse(tempPIC.Rows[0]["PICMin"].ToString());
                                                        dev = double.Parse(tempPIC.Rows[0]["PICDeviation"].ToString());
                                                        USL = double.Parse(tempPIC.Rows[0]["PICMax"].ToString());
                                                        target = double.Parse(tempPIC.Rows[0]["PICTarget"].ToString());
                                                    }
                                                    catch
                                                    {
                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Spec Limit information. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }

                                                    // Spec Type 3 builds an adjusted window from the
                                                    // minimum and deviation. The lower edge is LSL -
                                                    // dev, raised to the target when it falls below it.
                                                    // The upper edge is LSL + dev, capped at USL.
                                                    // Example: LSL 10, dev 2, USL 11 and target 9 give 8
                                                    // raised to 9 and 12 capped to 11, a window of 9 to
                                                    // 11.
                                                    double newLSL = LSL - dev;
                                                    double newUSL = LSL + dev;
                                                    if ((LSL - dev) < target)
                                                    {
                                                        newLSL = target;
                                                    }
                                                    if (USL < (LSL + dev))
                                                    {
                                                        newUSL = USL;
                                                    }
                                                    double QL = getQL(mean, newLSL, stdev);
                                                    double QU = getQU(mean, newUSL, stdev);

                                                    double X_Lower = getX(QL, n);
                                                    double X_Upper = getX(QU, n);
                                                    double C_Lower = getC(X_Lower, n);
                                                    double C_Upper = getC(X_Upper, n);
                                                    double PWL_Lower = getPWL(X_Lower, ref C_Lower);
                                                    double PWL_Upper = getPWL(X_Upper, ref C_Upper);
                                                    PWL_Total = PWL_Lower + PWL_Upper - 100;
                                                }
                                                else if (specType == 4)
                                                {
                                                    // Two-sided limits read directly from the maximum
                                                    // and minimum columns, then combined like Spec Type
                                                    // 0.
                                                    double USL = 0;
                                                    double LSL = 0;
                                                    try
                                                    {
                                                        USL = double.Parse(tempPIC.Rows[0]["PICMax"].ToString());
                                                        LSL = double.Parse(tempPIC.Rows[0]["PICMin"].ToString());
                                                    }
                                                    catch
                                                    {
                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Spec Limit information. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }

                                                    double QL = getQL(mean, LSL, stdev);
                                                    double QU = getQU(mean, USL, stdev);

                                                    double X_Lower = getX(QL, n);
                                                    double X_Upper = getX(QU, n);
                                                    double C_Lower = getC(X_Lower, n);
                                                    double C_Upper = getC(X_Upper, n);
                                                    double PWL_Lower = getPWL(X_Lower, ref C_Lower);
                                                    double PWL_Upper = getPWL(X_Upper, ref C_Upper);
                                                    PWL_Total = PWL_Lower + PWL_Upper - 100;
                                                }
                                                // Unless the composite is expected-life (5), each
                                                // characteristic's PWL becomes a pay factor
                                                // according to its Equation Type: 0 tabular lookup,
                                                // 1 multiple equation, 2 info only. Any other type
                                                // only records an error.
                                                if (compositeType != 5)
                                                {
                                                    int type = int.Parse(charsAdded.Rows[i]["Equation Type"].ToString());
                                                    object tableID = null;
                                                    if (type == 0)
                                                    {
                                                        // The PWL is rounded first, and the rounded value is
                                                        // what the row shows and what the tabular lookup
                                                        // receives.
                                                        PWL_Total = getPWLFormat(PWL_Total, pwlFormat);
                                                        // Cells: 0 project name, 1 project number, 2 lot, 3
                                                        // characteristic, then n, mean (4 decimals),
                                                        // standard deviation (5 decimals), PWL and pay
                                                        // factor starting at 4 + colChanger. Mean and
                                                        // deviation are stored as strings, PWL and pay
                                                        // factor as numbers.
                                                        object[] rowToAdd = new object[colNumber];
                                                        if (isFirstPage)
                                                        {
                                                            rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                            rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                            if (isRisk == false)
                                                                rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                            isFirstPage = false;
                                                        }
                                                        rowToAdd[3] = charsAdded.Rows[i]["Name"];
                                                        rowToAdd[4 + colChanger] = n;
                                                        rowToAdd[5 + colChanger] = Math.Round(mean, 4).ToString();
                                                        rowToAdd[6 + colChanger] = Math.Round(stdev, 5).ToString();
                                                        rowToAdd[7 + colChanger] = Math.Round(PWL_Total, 5);
                                                        tableID = charsAdded.Rows[i]["TabularID"];

                                                        double pf = 0;
                                                        // A NaN PWL can't be looked up (the floor and
                                                        // ceiling parsing in getTabularReport needs a real
                                                        // number) and is reported as not enough samples.
                                                        if (Double.IsNaN(PWL_Total) == false)
                                                        {
                                                            // A failed lookup puts "error" in the row and in
                                                            // totalPFs and 0 in totalPWLs, so the lists still
                                                            // get one entry for this characteristic.
                                                            if (getTabularReport(tableID, PWL_Total, n, out pf, pwlFormat) == false)
                                                            {
                                                                contractError = true;
                                                                contractErrors = contractErrors + "\t - PWL Pay was not able to find a tabular column that matched the number of samples or there was not a Pay Factor for the PWL computed: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                                rowToAdd[8 + colChanger] = "error";

                                                                totalPFs.Add("error");
                                                                totalPWLs.Add(0);
                                                            }
                                                            else
                                                            {
                                                                // The pay factor found is rounded by pfFormat before
                                                                // it is shown and stored for the composite.
                                                                pf = getPFFormat(pfFormat, pf);
                                                                rowToAdd[8 + colChanger] = Math.Round(pf, 5);

                                                                totalPFs.Add(pf);
                                                                totalPWLs.Add(PWL_Total);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            rowToAdd[8 + colChanger] = "error";

                                                            totalPFs.Add("error");
                                                            totalPWLs.Add(0);
                                                            contractError = true;
                                                            contractErrors = contractErrors + "\t - WARNING not enough samples for Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                        }
                                                        // Detailed layout: the first sample's number, date
                                                        // and result fill cells 4 to 6 of the summary row,
                                                        // and each further sample gets a fresh row with only
                                                        // those three cells. Example: three results give
                                                        // three rows, the first also carrying n, mean,
                                                        // deviation, PWL and pay factor.
                                                        if (isDetailed && dataResults.Count > 0)
                                                        {
                                                            for (int g = 0; g < dataResults.Count; g++)
                                                            {
                                                                if (g > 0)
                                                                {
                                                                    rowToAdd = new object[colNumber];
                                                                }
                                                                rowToAdd[4] = dataNumber[g];
                                                                rowToAdd[5] = dataDate[g];
                                                                rowToAdd[6] = dataResultsString[g];
                                                                newReport.addData(rowToAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            newReport.addData(rowToAdd);
                                                        }
                                                    }
                                                    else if (type == 1)
                                                    {
                                                        // Same row building as the tabular branch; the pay
                                                        // factor comes from getMultiPayReport, using the
                                                        // equation record selected for sample size n.
                                                        PWL_Total = getPWLFormat(PWL_Total, pwlFormat);
                                                        object[] rowToAdd = new object[colNumber];
                                                        if (isFirstPage)
                                                        {
                                                            rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                            rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                            if (isRisk == false)
                                                                rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                            isFirstPage = false;
                                                        }
                                                        rowToAdd[3] = charsAdded.Rows[i]["Name"];
                                                        rowToAdd[4 + colChanger] = n;
                                                        rowToAdd[5 + colChanger] = Math.Round(mean, 4).ToString();
                                                        rowToAdd[6 + colChanger] = Math.Round(stdev, 5).ToString();
                                                        rowToAdd[7 + colChanger] = Math.Round(PWL_Total, 5);
                                                        tableID = charsAdded.Rows[i]["MultipleEquationID"];

                                                        double pf = 0;
                                                        if (Double.IsNaN(PWL_Total) == false)
                                                        {
                                                            if (getMultiPayReport(tableID, PWL_Total, out pf, n) == false)
                                                            {
                                                                contractError = true;
                                                                contractErrors = contractErrors + "\t - There was an error finding the equation or the equation does not fit within the sample sizes entered for: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                                rowToAdd[8 + colChanger] = "error";

                                                                totalPFs.Add("error");
                                                                totalPWLs.Add(0);
                                                            }
                                                            else
                                                            {
                                                                pf = getPFFormat(pfFormat, pf);
                                                                rowToAdd[8 + colChanger] = Math.Round(pf, 5);

                                                                totalPFs.Add(pf);
                                                                totalPWLs.Add(PWL_Total);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            rowToAdd[8 + colChanger] = "error";

                                                            totalPFs.Add("error");
                                                            totalPWLs.Add(0);
                                                            contractError = true;
                                                            contractErrors = contractErrors + "\t - WARNING not enough samples for Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                        }
                                                        if (isDetailed && dataResults.Count > 0)
                                                        {
                                                            for (int g = 0; g < dataResults.Count; g++)
                                                            {
                                                                if (g > 0)
                                                                {
                                                                    rowToAdd = new object[colNumber];
                                                                }
                                                                rowToAdd[4] = dataNumber[g];
                                                                rowToAdd[5] = dataDate[g];
                                                                rowToAdd[6] = dataResultsString[g];
                                                                newReport.addData(rowToAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            newReport.addData(rowToAdd);
                                                        }
                                                    }
                                                    else if (type == 2 && typeEquations.Contains(charsAdded.Rows[i]["CharacteristicID"]) == false)
                                                    {
                                                        typeEquations.Add(charsAdded.Rows[i]["CharacteristicID"]);
                                                        object[] rowToAdd = new object[colNumber];
                                                        if (isFirstPage)
                                                        {
                                                            rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                            rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                            if (isRisk == false)
                                                                rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                            isFirstPage = false;
                                                        }
                                                        rowToAdd[3] = charsAdded.Rows[i]["Name"] + " (Info Only)";
                                                        rowToAdd[4 + colChanger] = n;
                                                        rowToAdd[5 + colChanger] = Math.Round(mean, 4).ToString();
                                                        rowToAdd[6 + colChanger] = Math.Round(stdev, 5).ToString();
                                                        rowToAdd[7 + colChanger] = "No PWL";
                                                        rowToAdd[8 + colChanger] = "error - no equation";
                                                        if (isDetailed && dataResults.Count > 0)
                                                        {
                                                            for (int g = 0; g < dataResults.Count; g++)
                                                            {
                                                                if (g > 0)
                                                                {
                                                                    rowToAdd = new object[colNumber];
                                                                }
                                                                rowToAdd[4] = dataNumber[g];
                                                                rowToAdd[5] = dataDate[g];
                                                                rowToAdd[6] = dataResultsString[g];
                                                                newReport.addData(rowToAdd);
                                                            }
                                                        }
                                                        else
                                                        {
                                                            newReport.addData(rowToAdd);
                                                        }
                                                        totalPFs.Add("error");
                                                        totalPWLs.Add(0);

                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - WARNING the following characteristic is an information only characteristic and has no equation associatied with it, Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }
                                                    else
                                                    {
                                                        totalPFs.Add("error");
                                                        totalPWLs.Add(0);

                                                        contractError = true;
                                                        contractErrors = contractErrors + "\t - WARNING not enough samples for Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                    }
                                                }
                                                else
                                                {
                                                    // Expected-life composite: rows show statistics and
                                                    // PWL with no pay factor cell; totalPFs gets 0 and
                                                    // totalPWLs the rounded PWL, which the life formula
                                                    // below reads.
                                                    PWL_Total = getPWLFormat(PWL_Total, pwlFormat);
                                                    object[] rowToAdd = new object[colNumber];
                                                    if (isFirstPage)
                                                    {
                                                        rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                        rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                        if (isRisk == false)
                                                            rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                        isFirstPage = false;
                                                    }
                                                    rowToAdd[3] = charsAdded.Rows[i]["Name"];
                                                    rowToAdd[4 + colChanger] = n;
                                                    rowToAdd[5 + colChanger] = Math.Round(mean, 4).ToString();
                                                    rowToAdd[6 + colChanger] = Math.Round(stdev, 5).ToString();
                                                    rowToAdd[7 + colChanger] = Math.Round(PWL_Total, 5);
                                                    if (isDetailed && dataResults.Count > 0)
                                                    {
                                                        for (int g = 0; g < dataResults.Count; g++)
                                                        {
                                                            if (g > 0)
                                                            {
                                                                rowToAdd = new object[colNumber];
                                                            }
                                                            rowToAdd[4] = dataNumber[g];
                                                            rowToAdd[5] = dataDate[g];
                                                            rowToAdd[6] = dataResultsString[g];
                                                            newReport.addData(rowToAdd);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        newReport.addData(rowToAdd);
                                                    }
                                                    totalPFs.Add(0);
                                                    totalPWLs.Add(PWL_Total);
                                                }
                                            }
                                            else
                                            {
                                                // No results for the chosen category, or a null lot
                                                // ID: an "error - no samples" row without
                                                // statistics, error entries in totalPFs and
                                                // totalPWLs, and a false sample flag.
                                                object[] rowToAdd = new object[colNumber];
                                                if (isFirstPage)
                                                {
                                                    rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                    rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                    // The lot cell is read inside a try because in
                                                    // projected mode y has already been set past the end
                                                    // of tempLot; the failure leaves the cell as an
                                                    // empty string.
                                                    try
                                                    {
                                                        rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                    }
                                                    catch (Exception)
                                                    {
                                                        rowToAdd[2] = "";
                                                    }
                                                    isFirstPage = false;
                                                }
                                                rowToAdd[3] = charsAdded.Rows[i]["Name"];
                                                rowToAdd[7 + colChanger] = "No PWL";
                                                rowToAdd[8 + colChanger] = "error - no samples";
                                                newReport.addData(rowToAdd);
                                                totalPFs.Add("error");
                                                totalPWLs.Add(0);

                                                contractError = true;
                                                contractErrors = contractErrors + "\t - WARNING the following characteristic doesn't have any samples associated with this sample type Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                                totalNumbers.Add(false);
                                            }
                                        }
                                        else
                                        {
                                            // This characteristic has no samples of any category
                                            // in the lot although another one does. The path is
                                            // only reached outside projected mode, so y is still a
                                            // valid lot row here.
                                            object[] rowToAdd = new object[colNumber];
                                            if (isFirstPage)
                                            {
                                                rowToAdd[0] = projectsAdded.Rows[b]["Project Name"];
                                                rowToAdd[1] = projectsAdded.Rows[b]["Project Number"];
                                                rowToAdd[2] = tempLot.Rows[y]["Lot Number"];
                                                isFirstPage = false;
                                            }
                                            rowToAdd[3] = charsAdded.Rows[i]["Name"];
                                            rowToAdd[7 + colChanger] = "No PWL";
                                            rowToAdd[8 + colChanger] = "error - no samples";
                                            newReport.addData(rowToAdd);
                                            totalPFs.Add("error");
                                            totalPWLs.Add(0);

                                            contractError = true;
                                            contractErrors = contractErrors + "\t - WARNING the following characteristic doesn't have any samples associated with Lot Number: " + tempLot.Rows[y]["Lot Number"].ToString() + ", Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                            totalNumbers.Add(false);
                                        }
                                    }
                                    else
                                    {
                                        // Missing spec record: the same message is added once per
                                        // contract, even when several lots hit it, and no row or
                                        // list entry is made for this characteristic.
                                        contractError = true;
                                        if (contractErrors.Contains(" - Spec data missing for Contract Number: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n") == false)
                                        {
                                            contractErrors = contractErrors + " - Spec data missing for Contract Number: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[i]["Name"] + "\n";
                                        }
                                    }
                                }
                                // A composite row is written only when some characteristic
                                // produced statistics and no info-only characteristic has been
                                // seen in this contract; otherwise the lot just ends with a blank
                                // line.
                                if (add && typeEquations.Count == 0)
                                {
                                    newReport.setColumnAsPayAdjustment();

                                    // Any error in this lot replaces the composite value with
                                    // "error in PWL". Every "error" entry in totalPFs also sets
                                    // contractError, so the branches below only ever parse numeric
                                    // pay factors.
                                    if (contractError)
                                    {
                                        object[] rowToAdd = new object[colNumber];
                                        if (isRisk == false)
                                            rowToAdd[7 + colChanger] = "Composite PF = ";
                                        else
                                            rowToAdd[7 + colChanger] = "Projected PF = ";
                                        rowToAdd[8 + colChanger] = "error in PWL";
                                        newReport.addData(rowToAdd);
                                        newReport.addBlankLine();
                                    }
                                    else
                                    {
                                        object[] rowToAdd = new object[colNumber];
                                        // Weighted composite: each characteristic's
                                        // CompositeWeight times its pay factor, summed without
                                        // dividing by the weight total. Example: weights 0.6 and
                                        // 0.4 with pay factors 100 and 95 give 60 + 38 = 98.
                                        if (compositeType == 0)
                                        {
                                            if (isRisk == false)
                                                rowToAdd[7 + colChanger] = "Composite PF =";
                                            else
                                                rowToAdd[7 + colChanger] = "Projected PF =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Weighted Average";
                                            ItemCharClass newChar = new ItemCharClass();
                                            double total = 0;
                                            bool units = false;
                                            for (int x = 0; x < charsAdded.Rows.Count; x++)
                                            {
                                                DataTable oldChar = newChar.Select(itemID, charsAdded.Rows[x]["CharacteristicID"]);
                                                if (oldChar.Rows.Count > 0)
                                                {
                                                    // A characteristic counts only when entered risk
                                                    // values are used or samples of the chosen category
                                                    // were flagged; riskInput short-circuits the test,
                                                    // so totalNumbers is not read in that mode.
                                                    if (riskInput || ((bool)totalNumbers[x]) == true)
                                                    {
                                                        double weighted = 0;
                                                        try
                                                        {
                                                            weighted = double.Parse(oldChar.Rows[0]["CompositeWeight"].ToString());
                                                        }
                                                        catch
                                                        {
                                                            // A missing or non-numeric weight leaves weighted at
                                                            // 0, so the characteristic adds nothing; the error
                                                            // is recorded but the total is still shown.
                                                            contractError = true;
                                                            contractErrors = contractErrors + "\t - ERROR the following characteristic is missing the Composite Weight. Please correct this in Setup Project. Contract Number:" + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[x]["Name"] + "\n";
                                                        }
                                                        try
                                                        {
                                                            total += (weighted * double.Parse(totalPFs[x].ToString()));
                                                        }
                                                        catch
                                                        {
                                                            contractError = true;
                                                            contractErrors = contractErrors + "\t - Unable to compute Pay Factor for: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[x]["Name"] + "\n";
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A characteristic with no item-characteristic
                                                    // record ends the loop by setting x past the end,
                                                    // and units = true keeps this error text in the cell
                                                    // instead of a total.
                                                    rowToAdd[8 + colChanger] = "error - no composite weight";
                                                    contractError = true;
                                                    units = true;
                                                    contractErrors = contractErrors + "\t - Missing Composite Weight Contract Number: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + ", Characteristic: " + charsAdded.Rows[x]["Name"] + "\n";
                                                    x = charsAdded.Rows.Count;
                                                }
                                            }
                                            if (units == false)
                                                rowToAdd[8 + colChanger] = getPFFormat(pfFormat, Math.Round(total, 5)).ToString();
                                        }
                                        else if (compositeType == 1)
                                        {
                                            if (isRisk == false)
                                                rowToAdd[7 + colChanger] = "Composite PF =";
                                            else
                                                rowToAdd[7 + colChanger] = "Projected PF =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Minimum PF";
                                            // Minimum of the stored pay factors, starting from the
                                            // first. Example: 100, 95 and 102 give 95. totalPFs
                                            // has at least one entry because add was set by a
                                            // branch that always appends one.
                                            double low = double.Parse(totalPFs[0].ToString());
                                            for (int x = 1; x < totalPFs.Count; x++)
                                            {
                                                if (low > double.Parse(totalPFs[x].ToString()))
                                                {
                                                    low = double.Parse(totalPFs[x].ToString());
                                                }
                                            }
                                            rowToAdd[8 + colChanger] = getPFFormat(pfFormat, Math.Round(low, 5)).ToString();
                                        }
                                        else if (compositeType == 2)
                                        {
                                            if (isRisk == false)
                                                rowToAdd[7 + colChanger] = "Composite PF =";
                                            else
                                                rowToAdd[7 + colChanger] = "Projected PF =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Maximum PF";
                                            // Maximum of the stored pay factors; example: 100, 95
                                            // and 102 give 102.
                                            double high = double.Parse(totalPFs[0].ToString());
                                            for (int x = 1; x < totalPFs.Count; x++)
                                            {
                                                if (high < double.Parse(totalPFs[x].ToString()))
                                                {
                                                    high = double.Parse(totalPFs[x].ToString());
                                                }
                                            }
                                            rowToAdd[8 + colChanger] = getPFFormat(pfFormat, Math.Round(high, 5)).ToString();
                                        }
                                        else if (compositeType == 3)
                                        {
                                            if (isRisk == false)
                                                rowToAdd[7 + colChanger] = "Composite PF =";
                                            else
                                                rowToAdd[7 + colChanger] = "Projected PF =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Multiplied Individual PFs";
                                            // Product of the pay factors as fractions, scaled back
                                            // to percent. Example: 100, 95 and 102 give 1.00 *
                                            // 0.95 * 1.02 = 0.969, shown as 96.9.
                                            double total = double.Parse(totalPFs[0].ToString()) / 100;
                                            for (int x = 1; x < totalPFs.Count; x++)
                                            {
                                                total = total * (double.Parse(totalPFs[x].ToString()) / 100);
                                            }
                                            rowToAdd[8 + colChanger] = getPFFormat(pfFormat, Math.Round(total * 100, 5)).ToString();
                                        }
                                        else if (compositeType == 4)
                                        {
                                            if (isRisk == false)
                                                rowToAdd[7 + colChanger] = "Composite PF =";
                                            else
                                                rowToAdd[7 + colChanger] = "Projected PF =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Sum Price Adj.";
                                            // Sum of each pay factor's difference from 100, added
                                            // back to 100. Example: 100, 95 and 102 give 0 - 5 + 2
                                            // = -3, shown as 97.
                                            double total = 0;
                                            for (int x = 0; x < totalPFs.Count; x++)
                                            {
                                                if (totalPFs[x].ToString() != "error")
                                                {
                                                    total += (double.Parse(totalPFs[x].ToString()) - 100);
                                                }
                                            }
                                            rowToAdd[8 + colChanger] = getPFFormat(pfFormat, Math.Round(total + 100, 5)).ToString();
                                        }
                                        else if (compositeType == 5)
                                        {
                                            // The exponent starts at the item's B and adds, per
                                            // characteristic, its own B value times the PWL
                                            // shortfall from 100; the expected life is e raised to
                                            // that. Example: item B 2 and one characteristic with
                                            // 0.01 and PWL 90 give 2 + 0.01 * 10 = 2.1, a life of
                                            // about 8.17.
                                            rowToAdd[7 + colChanger] = "Pay Adjustment =";
                                            rowToAdd[4 + colChanger] = "Composite Type:";
                                            rowToAdd[5 + colChanger] = "Expected Life PF";
                                            ItemClass newItem = new ItemClass();
                                            DataTable tempItem = newItem.Select(itemID);
                                            double lifeExpect = 0;
                                            double B = double.Parse(tempItem.Rows[0]["B"].ToString());
                                            double initialExponent = B;
                                            ItemCharClass newChar = new ItemCharClass();
                                            for (int x = 0; x < charsAdded.Rows.Count; x++)
                                            {
                                                // getB returns text that is parsed here; totalPWLs
                                                // is read by the characteristic position x.
                                                initialExponent += (double.Parse(newChar.getB(itemID, charsAdded.Rows[x]["CharacteristicID"])) * ((100 - double.Parse(totalPWLs[x].ToString()))));
                                            }
                                            lifeExpect = Math.Pow(Math.E, initialExponent);
                                            rowToAdd[6 + colChanger] = "Expected Life = " + Math.Round(lifeExpect, 4).ToString(); ;
                                            // The item's EquationType chooses the pay formula
                                            // evaluated at the expected life: 0 exponential form,
                                            // 1 ratio of powers, 2 multiple-equation polynomial;
                                            // other values leave the pay cell empty.
                                            int type = int.Parse(tempItem.Rows[0]["EquationType"].ToString());
                                            if (type == 0)
                                            {
                                                // Type 0: A + D * H^life, with A, D and H from
                                                // SimpleA, SimpleB and SimpleC. Example: A 0, D 100,
                                                // H 0.9 and life 2 give 81.
                                                double A = double.Parse(tempItem.Rows[0]["SimpleA"].ToString());
                                                double D = double.Parse(tempItem.Rows[0]["SimpleB"].ToString());
                                                double H = double.Parse(tempItem.Rows[0]["SimpleC"].ToString());
                                                rowToAdd[8 + colChanger] = "$ " + getPFFormat(pfFormat, Math.Round(A + D * (Math.Pow(H, lifeExpect)), 5)).ToString();
                                            }
                                            else if (type == 1)
                                            {
                                                double A = double.Parse(tempItem.Rows[0]["C"].ToString());
                                                double B2 = double.Parse(tempItem.Rows[0]["D"].ToString());
                                                double L = double.Parse(tempItem.Rows[0]["O"].ToString());
                                                double I = double.Parse(tempItem.Rows[0]["INF"].ToString());
                                                double R = double.Parse(tempItem.Rows[0]["INTINT"].ToString());
                                                string units2 = tempItem.Rows[0]["units"].ToString();
                                                // P is one plus the INF value over one plus the
                                                // INTINT value; e.g. 0.03 and 0.05 give 1.03 / 1.05,
                                                // about 0.981. The pay is A times (P^B2 - P^life)
                                                // divided by (1 - P^L).
                                                double P = (1 + I) / (1 + R);
                                                rowToAdd[8 + colChanger] = "$ " + getPFFormat(pfFormat, Math.Round(A * ((Math.Pow(P, B2) - Math.Pow(P, lifeExpect)) / (1 - Math.Pow(P, L))), 5)).ToString();
                                            }
                                            else if (type == 2)
                                            {
                                                object multiID = tempItem.Rows[0]["MultiEqID"];
                                                DataTable tempMulti = new MultiEquationDataClass().SelectByMultiID(multiID);
                                                if (tempMulti.Rows.Count > 0)
                                                {
                                                    double pf = 0;
                                                    // If getMultiReport returns false the pay cell stays
                                                    // empty and no error is recorded; the record was
                                                    // already checked to have rows.
                                                    if (getMultiReport(multiID, lifeExpect, out pf))
                                                    {
                                                        rowToAdd[8 + colChanger] = "$ " + getPFFormat(pfFormat, Math.Round(pf, 5)).ToString();
                                                    }
                                                }
                                                else
                                                {
                                                    rowToAdd[8 + colChanger] = "missing pay equation";
                                                    contractError = true;
                                                    contractErrors = contractErrors + "\t - Missing Pay Equation or there is not an equation that represents the sample size, for Contract Number: " + contractsAdded.Rows[a]["Contract Number"] + ", Project: " + projectsAdded.Rows[b]["Project Name"] + " (" + projectsAdded.Rows[b]["Project Number"] + "), Item Number: " + new ItemClass().getNumber(itemID) + "\n";
                                                }
                                            }
                                        }
                                        newReport.addData(rowToAdd);
                                        newReport.addBlankLine();
                                    }
                                }
                                else
                                {
                                    newReport.addBlankLine();
                                }
                            }
                        }
                    }
                }
                // The contract's gathered error text goes onto its report. Then the report checks
                // its samples and, in projected mode, drops the lot column, since lots were not
                // reported separately.
                if (contractErrors.Length > 0)
                {
                    newReport.addErrors(contractErrors);
                    errorsOccured = true;
                }
                newReport.checkForSamples();
                if (isRisk)
                {
                    newReport.removeLotColumn();
                }
            }

            // Errors are summarised once for all contracts; the details stay on each report tab.
            if (errorsOccured == true)
            {
                MessageBox.Show("There were errors that occurred during the report generation. Please click \"error\" in the upper right hand corner of the report tab to view the error for that report.", "Errors Occured During Report Generation", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rounds a pay factor by code: 0 unchanged, 1 nearest, 2 down, any other value up; 2 and 3
        /// map the other way round from getPWLFormat. Math.Round here rounds halves to even, so
        /// 92.5 becomes 92 and 93.5 becomes 94.
        /// </summary>
        private double getPFFormat(double pfFormat, double PF)
        {
            if (pfFormat == 0)
            {
                return PF;
            }
            else if (pfFormat == 1)
            {
                return Math.Round(PF);
            }
            else if (pfFormat == 2)
            {
                return Math.Floor(PF);
            }
            else
            {
                return Math.Ceiling(PF);
            }
        }
        /// <summary>
        /// Rounds a PWL by code: 0 unchanged, 1 nearest (halves to even), 2 up, any other value
        /// down. Example: 87.4 gives 87.4, 87, 88 and 87 in that order.
        /// </summary>
        private double getPWLFormat(double PWL_Total, int pwlFormat)
        {
            if (pwlFormat == 0)
            {
                return PWL_Total;
            }
            else if (pwlFormat == 1)
            {
                return Math.Round(PWL_Total);
            }
            else if (pwlFormat == 2)
            {
                return Math.Ceiling(PWL_Total);
            }
            else
            {
                return Math.Floor(PWL_Total);
            }
        }
        /// <summary>
        /// Looks up a pay factor in the tabular record for sample size n. It returns false, leaving
        /// PF at 0, when a needed row is missing or its Pay Factor cell is blank.
        /// </summary>
        private bool getTabularReport(object tabularID, double PWL_Total, int n, out double PF, int pwlFormat)
        {
            TabularDataClass newTabular = new TabularDataClass();
            PF = 0;
            // Unrounded PWL: the rows at its floor and ceiling are read and interpolated. Example:
            // PWL 87.4 with 98 at 87 and 99 at 88 gives slope 1 and PF 98.4. A whole PWL hits the
            // same row twice, so A equals B and the zero-width division is never reached.
            if (pwlFormat == 0)
            {
                DataTable theTable = newTabular.getPF(tabularID, n, int.Parse(Math.Floor(PWL_Total).ToString()));
                DataTable theTable2 = newTabular.getPF(tabularID, n, int.Parse(Math.Ceiling(PWL_Total).ToString()));
                if (theTable.Rows.Count > 0 && theTable2.Rows.Count > 0)
                {
                    if (theTable.Rows[0]["Pay Factor"].ToString().Trim().Length > 0 && theTable2.Rows[0]["Pay Factor"].ToString().Trim().Length > 0)
                    {
                        double A = double.Parse(theTable.Rows[0]["Pay Factor"].ToString());
                        double B = double.Parse(theTable2.Rows[0]["Pay Factor"].ToString());
                        if (A == B)
                        {
                            PF = A;
                        }
                        else
                        {
                            double slope = (B - A) / (double.Parse(Math.Ceiling(PWL_Total).ToString()) - double.Parse(Math.Floor(PWL_Total).ToString()));
                            PF = A + slope * (PWL_Total - double.Parse(Math.Floor(PWL_Total).ToString()));
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // Under any nonzero format the PWL was already rounded to a whole number, so its
                // text parses as an int and one row is read directly.
                DataTable theTable = newTabular.getPF(tabularID, n, int.Parse(PWL_Total.ToString()));
                if (theTable.Rows.Count > 0)
                {
                    if (theTable.Rows[0]["Pay Factor"].ToString().Trim().Length > 0)
                    {
                        PF = double.Parse(theTable.Rows[0]["Pay Factor"].ToString());
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Evaluates a polynomial chosen from up to four equations of a multiple-equation record,
        /// with PWL_Total as the input; the expected-life composite passes the life value here. It
        /// returns false only when the record has no rows.
        /// </summary>
        private bool getMultiReport(object multiID, double PWL_Total, out double PF)
        {
            MultiEquationDataClass newMulti = new MultiEquationDataClass();
            PF = 0;
            DataTable multiTable = newMulti.SelectByMultiID(multiID);
            if (multiTable.Rows.Count > 0)
            {
                int number = int.Parse(multiTable.Rows[0]["Number of Equations"].ToString());
                int equationNo = 1;
                // Equation selection by ZRange thresholds, each segment including its lower bound.
                // Example with three equations, ZRange1 70 and ZRange2 90: 69.9 uses equation 1,
                // 85 uses 2 and 90 uses 3. A count outside 1 to 4 keeps equation 1.
                if (number == 1)
                {
                    equationNo = 1;
                }
                else if (number == 2)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else
                        equationNo = 2;
                }
                else if (number == 3)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    int range2 = int.Parse(multiTable.Rows[0]["ZRange2"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else if (PWL_Total >= range1 && PWL_Total < range2)
                        equationNo = 2;
                    else
                        equationNo = 3;
                }
                else if (number == 4)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    int range2 = int.Parse(multiTable.Rows[0]["ZRange2"].ToString());
                    int range3 = int.Parse(multiTable.Rows[0]["ZRange3"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else if (PWL_Total >= range1 && PWL_Total < range2)
                        equationNo = 2;
                    else if (PWL_Total >= range2 && PWL_Total < range3)
                        equationNo = 3;
                    else
                        equationNo = 4;
                }
                // The TypeN column sets the polynomial degree: 0 linear, 1 adds the square term, 2
                // adds the cube term; a negative type leaves every coefficient at 0 and PF at 0.
                // Example: intercept 55 and first slope 0.5 at x = 90 give 100.
                int type = int.Parse(multiTable.Rows[0]["Type" + equationNo.ToString()].ToString());
                double intercept = 0;
                double slope1 = 0;
                double slope2 = 0;
                double slope3 = 0;
                if (type >= 0)
                {
                    intercept = double.Parse(multiTable.Rows[0]["Intercept" + equationNo.ToString()].ToString());
                    slope1 = double.Parse(multiTable.Rows[0]["FirstSlope" + equationNo.ToString()].ToString());
                }
                if (type >= 1)
                {
                    slope2 = double.Parse(multiTable.Rows[0]["SecondSlope" + equationNo.ToString()].ToString());
                }
                if (type >= 2)
                {
                    slope3 = double.Parse(multiTable.Rows[0]["ThirdSlope" + equationNo.ToString()].ToString());
                }
                PF = intercept + slope1 * PWL_Total + slope2 * Math.Pow(PWL_Total, 2) + slope3 * Math.Pow(PWL_Total, 3);
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same equation selection and polynomial as getMultiReport, but the record is fetched with
        /// SelectByMultiIDRange for sample size n, so false also comes back when that query has no
        /// rows for n.
        /// </summary>
        private bool getMultiPayReport(object multiID, double PWL_Total, out double PF, int n)
        {
            MultiEquationDataClass newMulti = new MultiEquationDataClass();
            PF = 0;
            DataTable multiTable = newMulti.SelectByMultiIDRange(multiID, n);
            if (multiTable.Rows.Count > 0)
            {
                int number = int.Parse(multiTable.Rows[0]["Number of Equations"].ToString());
                int equationNo = 1;
                if (number == 1)
                {
                    equationNo = 1;
                }
                else if (number == 2)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else
                        equationNo = 2;
                }
                else if (number == 3)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    int range2 = int.Parse(multiTable.Rows[0]["ZRange2"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else if (PWL_Total >= range1 && PWL_Total < range2)
                        equationNo = 2;
                    else
                        equationNo = 3;
                }
                else if (number == 4)
                {
                    int range1 = int.Parse(multiTable.Rows[0]["ZRange1"].ToString());
                    int range2 = int.Parse(multiTable.Rows[0]["ZRange2"].ToString());
                    int range3 = int.Parse(multiTable.Rows[0]["ZRange3"].ToString());
                    if (PWL_Total < range1)
                        equationNo = 1;
                    else if (PWL_Total >= range1 && PWL_Total < range2)
                        equationNo = 2;
                    else if (PWL_Total >= range2 && PWL_Total < range3)
                        equationNo = 3;
                    else
                        equationNo = 4;
                }
                int type = int.Parse(multiTable.Rows[0]["Type" + equationNo.ToString()].ToString());
                double intercept = 0;
                double slope1 = 0;
                double slope2 = 0;
                double slope3 = 0;
                if (type >= 0)
                {
                    intercept = double.Parse(multiTable.Rows[0]["Intercept" + equationNo.ToString()].ToString());
                    slope1 = double.Parse(multiTable.Rows[0]["FirstSlope" + equationNo.ToString()].ToString());
                }
                if (type >= 1)
                {
                    slope2 = double.Parse(multiTable.Rows[0]["SecondSlope" + equationNo.ToString()].ToString());
                }
                if (type >= 2)
                {
                    slope3 = double.Parse(multiTable.Rows[0]["ThirdSlope" + equationNo.ToString()].ToString());
                }
                PF = intercept + slope1 * PWL_Total + slope2 * Math.Pow(PWL_Total, 2) + slope3 * Math.Pow(PWL_Total, 3);
            }
            else
            {
                return false;
            }
            return true;
        }
		/// <summary>
		/// Turns the beta CDF value C into a percent within the limit. X at or below 0 gives 100
		/// and X at or above 1 gives 0, and C is overwritten to 0 or 1 to match. In between, PWL =
		/// 100 * (1 - C); e.g. C 0.25 gives 75. A NaN X fails both tests and takes the last branch.
		/// </summary>
		private double getPWL(double X, ref double C)
		{
			if(X <= 0)
			{
				C = 0;
				return 100;
			}
			else if(X >= 1)
			{
				C = 1;
				return 0;
			}
			else
			{
				return 100 * (1 - C);
			}
		}
		/// <summary>
		/// Beta CDF at X with both shape parameters (n / 2) - 1; e.g. n = 5 gives 1.5 and n = 10
		/// gives 4.
		/// </summary>
		private double getC(double X,double n)
		{
			double v = (n/2.0) - 1;
			return Beta.CumulativeDistributionFunction(X,v,v);
		}
		/// <summary>
		/// Maps a quality index to the beta variate: X = 0.5 - 0.5 * sqrt(n) * Q / (n - 1).
		/// Example: n = 4 and Q = 1.5 give 0.5 - 0.5 * 2 * 1.5 / 3 = 0, so getPWL returns 100. A
		/// larger Q lowers X; n = 1 divides by zero and yields an infinite or NaN double.
		/// </summary>
		private double getX(double Q ,int n)
		{
			return 0.5 - (0.5 * Math.Sqrt(n) * Q / (n - 1) );
		}
		/// <summary>
		/// Standard deviations between the mean and the lower limit, positive when the mean is
		/// above it. Example: mean 50, LSL 45 and standard deviation 2 give 2.5. A zero standard
		/// deviation yields an infinite or NaN double.
		/// </summary>
		private double getQL(double mean, double LSL, double stdev )
		{
			return (mean - LSL) / stdev;
		}
		/// <summary>
		/// Standard deviations between the mean and the upper limit, positive when the mean is
		/// below it; e.g. mean 50, USL 55 and deviation 2 give 2.5.
		/// </summary>
		private double getQU(double mean, double USL,double  stdev )
		{
			return (USL - mean) / stdev;
		}
		/// <summary>
		/// Parses each entry's text as a double, so every result must be numeric text; an empty
		/// list gives 0 / 0, which is NaN. Example: 10, 12 and 14 give 12.
		/// </summary>
		private double getMean(ArrayList data)
		{
			double theMean = 0;
			int n = data.Count;
			for(int i = 0; i < n; i++)
			{
				theMean += double.Parse(data[i].ToString());
			}
			theMean /= n;
			return theMean;
		}
		/// <summary>
		/// Sample standard deviation with n - 1 as divisor; fewer than two values return NaN.
		/// Example: 10, 12 and 14 with mean 12 give squares 4, 0 and 4, a sum of 8, 8 / 2 = 4 and a
		/// root of 2.
		/// </summary>
		private double getStdev(ArrayList data, double mean)
		{
			double stdev = 0;
			int n = data.Count;
			if(n < 2)
			{
				return Double.NaN;
			}
			for(int i = 0; i < n; i++)
			{
				stdev += Math.Pow(double.Parse(data[i].ToString()) - mean, 2);
			}
			stdev = Math.Sqrt(stdev / (n - 1));
			return stdev;
		}

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Removes and disposes every contract's tab before rebuilding.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Disposing a tab page removes it from the tab control and disposes its report with
            // it, so index 0 always holds the next page and the loop ends when none remain.
            while (tabControl1.TabCount > 0)
            {
                tabControl1.TabPages[0].Dispose();
            }
            // List index 0 to 4 becomes sampleType 1 to 5, matching the item order set in
            // InitializeComponent.
            this.getSamples(comboBox1.SelectedIndex + 1);
        }
	}
}
