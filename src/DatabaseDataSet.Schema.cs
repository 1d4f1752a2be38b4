namespace PRIBELIO {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    [global::System.Serializable()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.ComponentModel.ToolboxItem(true)]
    [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [global::System.Xml.Serialization.XmlRootAttribute("DatabaseDataSet")]
    [global::System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    public partial class DatabaseDataSet : global::System.Data.DataSet {
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DatabaseDataSet";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DatabaseDataSet.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableAnalysisCharacteristic = new AnalysisCharacteristicDataTable();
            base.Tables.Add(this.tableAnalysisCharacteristic);
            this.tableAnalysisContractor = new AnalysisContractorDataTable();
            base.Tables.Add(this.tableAnalysisContractor);
            this.tableAnalysisProject = new AnalysisProjectDataTable();
            base.Tables.Add(this.tableAnalysisProject);
            this.tableCharacteristic = new CharacteristicDataTable();
            base.Tables.Add(this.tableCharacteristic);
            this.tableContract = new ContractDataTable();
            base.Tables.Add(this.tableContract);
            this.tableContractProject = new ContractProjectDataTable();
            base.Tables.Add(this.tableContractProject);
            this.tableContrState = new ContrStateDataTable();
            base.Tables.Add(this.tableContrState);
            this.tableItem = new ItemDataTable();
            base.Tables.Add(this.tableItem);
            this.tableItemChar = new ItemCharDataTable();
            base.Tables.Add(this.tableItemChar);
            this.tableLab = new LabDataTable();
            base.Tables.Add(this.tableLab);
            this.tableLot = new LotDataTable();
            base.Tables.Add(this.tableLot);
            this.tableMultiple_Equation = new Multiple_EquationDataTable();
            base.Tables.Add(this.tableMultiple_Equation);
            this.tablePIC = new PICDataTable();
            base.Tables.Add(this.tablePIC);
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableSample = new SampleDataTable();
            base.Tables.Add(this.tableSample);
            this.tableSavedAnalyses = new SavedAnalysesDataTable();
            base.Tables.Add(this.tableSavedAnalyses);
            this.tableStates = new StatesDataTable();
            base.Tables.Add(this.tableStates);
            this.tableTabular = new TabularDataTable();
            base.Tables.Add(this.tableTabular);
            this.tableTabularData = new TabularDataDataTable();
            base.Tables.Add(this.tableTabularData);
            this.tableTesterIDs = new TesterIDsDataTable();
            base.Tables.Add(this.tableTesterIDs);
            this.relationReference21 = new global::System.Data.DataRelation("Reference21", new global::System.Data.DataColumn[] {
                        this.tableSavedAnalyses.AnalysisIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisCharacteristic.AnalysisIDColumn}, false);
            this.Relations.Add(this.relationReference21);
            this.relationReference25 = new global::System.Data.DataRelation("Reference25", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisCharacteristic.CharacteristicIDColumn}, false);
            this.Relations.Add(this.relationReference25);
            this.relationReference10 = new global::System.Data.DataRelation("Reference10", new global::System.Data.DataColumn[] {
                        this.tableSavedAnalyses.AnalysisIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisContractor.AnalysisIDColumn}, false);
            this.Relations.Add(this.relationReference10);
            this.relationReference12 = new global::System.Data.DataRelation("Reference12", new global::System.Data.DataColumn[] {
                        this.tableContract.ContractIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisContractor.ContractorIDColumn}, false);
            this.Relations.Add(this.relationReference12);
            this.relationReference13 = new global::System.Data.DataRelation("Reference13", new global::System.Data.DataColumn[] {
                        this.tableSavedAnalyses.AnalysisIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisProject.AnalysisIDColumn}, false);
            this.Relations.Add(this.relationReference13);
            this.relationReference18 = new global::System.Data.DataRelation("Reference18", new global::System.Data.DataColumn[] {
                        this.tableProject.ProjectIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableAnalysisProject.ProjectIDColumn}, false);
            this.Relations.Add(this.relationReference18);
            this.relationReference4 = new global::System.Data.DataRelation("Reference4", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.StateIDColumn}, false);
            this.Relations.Add(this.relationReference4);
            this.relationReference1 = new global::System.Data.DataRelation("Reference1", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableContract.StateIDColumn}, false);
            this.Relations.Add(this.relationReference1);
            this.relationReference2 = new global::System.Data.DataRelation("Reference2", new global::System.Data.DataColumn[] {
                        this.tableContract.ContractIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableContractProject.ContractIDColumn}, false);
            this.Relations.Add(this.relationReference2);
            this.relationReference3 = new global::System.Data.DataRelation("Reference3", new global::System.Data.DataColumn[] {
                        this.tableProject.ProjectIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableContractProject.ProjectIDColumn}, false);
            this.Relations.Add(this.relationReference3);
            this.relationReference7 = new global::System.Data.DataRelation("Reference7", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableItemChar.CharacteristicIDColumn}, false);
            this.Relations.Add(this.relationReference7);
            this.relationReference6 = new global::System.Data.DataRelation("Reference6", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLab.StateIDColumn}, false);
            this.Relations.Add(this.relationReference6);
            this.relationReference11 = new global::System.Data.DataRelation("Reference11", new global::System.Data.DataColumn[] {
                        this.tableProject.ProjectIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLot.ProjectIDColumn}, false);
            this.Relations.Add(this.relationReference11);
            this.relationReference24 = new global::System.Data.DataRelation("Reference24", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableLot.CharacteristicIDColumn}, false);
            this.Relations.Add(this.relationReference24);
            this.relationCharacteristicMultiple_Equation = new global::System.Data.DataRelation("CharacteristicMultiple Equation", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMultiple_Equation.MultipleIDColumn}, false);
            this.Relations.Add(this.relationCharacteristicMultiple_Equation);
            this.relationReference14 = new global::System.Data.DataRelation("Reference14", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableMultiple_Equation.StateIDColumn}, false);
            this.Relations.Add(this.relationReference14);
            this.relationReference17 = new global::System.Data.DataRelation("Reference17", new global::System.Data.DataColumn[] {
                        this.tableProject.ProjectIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePIC.ProjectIDColumn}, false);
            this.Relations.Add(this.relationReference17);
            this.relationReference22 = new global::System.Data.DataRelation("Reference22", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tablePIC.CharacteristicIDColumn}, false);
            this.Relations.Add(this.relationReference22);
            this.relationReference23 = new global::System.Data.DataRelation("Reference23", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableProject.StateIDColumn}, false);
            this.Relations.Add(this.relationReference23);
            this.relationReference15 = new global::System.Data.DataRelation("Reference15", new global::System.Data.DataColumn[] {
                        this.tableLot.LotIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSample.LotIDColumn}, false);
            this.Relations.Add(this.relationReference15);
            this.relationReference20 = new global::System.Data.DataRelation("Reference20", new global::System.Data.DataColumn[] {
                        this.tableLab.LabIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSample.LabIDColumn}, false);
            this.Relations.Add(this.relationReference20);
            this.relationReference5 = new global::System.Data.DataRelation("Reference5", new global::System.Data.DataColumn[] {
                        this.tableContrState.ContrStateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSample.ContrStateIDColumn}, false);
            this.Relations.Add(this.relationReference5);
            this.relationReference19 = new global::System.Data.DataRelation("Reference19", new global::System.Data.DataColumn[] {
                        this.tableItem.ItemIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSavedAnalyses.ItemIDColumn}, false);
            this.Relations.Add(this.relationReference19);
            this.relationReference9 = new global::System.Data.DataRelation("Reference9", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableSavedAnalyses.StateIDColumn}, false);
            this.Relations.Add(this.relationReference9);
            this.relationCharacteristicTabular = new global::System.Data.DataRelation("CharacteristicTabular", new global::System.Data.DataColumn[] {
                        this.tableCharacteristic.CharacteristicIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTabular.TabularIDColumn}, false);
            this.Relations.Add(this.relationCharacteristicTabular);
            this.relationReference16 = new global::System.Data.DataRelation("Reference16", new global::System.Data.DataColumn[] {
                        this.tableStates.StateIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTabular.StateIDColumn}, false);
            this.Relations.Add(this.relationReference16);
            this.relationReference = new global::System.Data.DataRelation("Reference", new global::System.Data.DataColumn[] {
                        this.tableTabular.TabularIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTabularData.TabularIDColumn}, false);
            this.Relations.Add(this.relationReference);
            this.relationReference8 = new global::System.Data.DataRelation("Reference8", new global::System.Data.DataColumn[] {
                        this.tableLab.LabIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableTesterIDs.LabIDColumn}, false);
            this.Relations.Add(this.relationReference8);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnalysisCharacteristic() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnalysisContractor() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeAnalysisProject() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCharacteristic() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeContract() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeContractProject() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeContrState() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeItem() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeItemChar() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLab() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeLot() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeMultiple_Equation() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializePIC() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeProject() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSample() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeSavedAnalyses() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeStates() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTabular() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTabularData() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeTesterIDs() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, global::System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == global::System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DatabaseDataSet ds = new DatabaseDataSet();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            xs.Add(ds.GetSchemaSerializable());
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        public partial class AnalysisCharacteristicDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            private global::System.Data.DataColumn columnAnalysisID;
            
            private global::System.Data.DataColumn columnCharacteristicID;
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicDataTable() {
                this.TableName = "AnalysisCharacteristic";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
        	
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalysisCharacteristicDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected AnalysisCharacteristicDataTable(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn AnalysisIDColumn {
                get {
                    return this.columnAnalysisID;
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public global::System.Data.DataColumn CharacteristicIDColumn {
                get {
                    return this.columnCharacteristicID;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow this[int index] {
                get {
                    return ((AnalysisCharacteristicRow)(this.Rows[index]));
                }
            }
            
        	public event AnalysisCharacteristicRowChangeEventHandler AnalysisCharacteristicRowChanging;
            
            public event AnalysisCharacteristicRowChangeEventHandler AnalysisCharacteristicRowChanged;
            
            public event AnalysisCharacteristicRowChangeEventHandler AnalysisCharacteristicRowDeleting;
            
            public event AnalysisCharacteristicRowChangeEventHandler AnalysisCharacteristicRowDeleted;
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddAnalysisCharacteristicRow(AnalysisCharacteristicRow row) {
                this.Rows.Add(row);
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow AddAnalysisCharacteristicRow(SavedAnalysesRow parentSavedAnalysesRowByReference21, CharacteristicRow parentCharacteristicRowByReference25) {
                AnalysisCharacteristicRow rowAnalysisCharacteristicRow = ((AnalysisCharacteristicRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        parentSavedAnalysesRowByReference21[0],
                        parentCharacteristicRowByReference25[0]};
                rowAnalysisCharacteristicRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAnalysisCharacteristicRow);
                return rowAnalysisCharacteristicRow;
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow FindByAnalysisIDCharacteristicID(int AnalysisID, int CharacteristicID) {
                return ((AnalysisCharacteristicRow)(this.Rows.Find(new object[] {
                            AnalysisID,
                            CharacteristicID})));
            }
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override global::System.Data.DataTable Clone() {
                AnalysisCharacteristicDataTable cln = ((AnalysisCharacteristicDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataTable CreateInstance() {
                return new AnalysisCharacteristicDataTable();
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnAnalysisID = base.Columns["AnalysisID"];
                this.columnCharacteristicID = base.Columns["CharacteristicID"];
            }
        	
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnAnalysisID = new global::System.Data.DataColumn("AnalysisID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnAnalysisID);
                this.columnCharacteristicID = new global::System.Data.DataColumn("CharacteristicID", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnCharacteristicID);
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Constraint1", new global::System.Data.DataColumn[] {
                                this.columnAnalysisID,
                                this.columnCharacteristicID}, true));
                this.columnAnalysisID.AllowDBNull = false;
                this.columnCharacteristicID.AllowDBNull = false;
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow NewAnalysisCharacteristicRow() {
                return ((AnalysisCharacteristicRow)(this.NewRow()));
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new AnalysisCharacteristicRow(builder);
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override global::System.Type GetRowType() {
                return typeof(AnalysisCharacteristicRow);
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.AnalysisCharacteristicRowChanged != null)) {
                    this.AnalysisCharacteristicRowChanged(this, new AnalysisCharacteristicRowChangeEvent(((AnalysisCharacteristicRow)(e.Row)), e.Action));
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.AnalysisCharacteristicRowChanging != null)) {
                    this.AnalysisCharacteristicRowChanging(this, new AnalysisCharacteristicRowChangeEvent(((AnalysisCharacteristicRow)(e.Row)), e.Action));
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.AnalysisCharacteristicRowDeleted != null)) {
                    this.AnalysisCharacteristicRowDeleted(this, new AnalysisCharacteristicRowChangeEvent(((AnalysisCharacteristicRow)(e.Row)), e.Action));
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.AnalysisCharacteristicRowDeleting != null)) {
                    this.AnalysisCharacteristicRowDeleting(this, new AnalysisCharacteristicRowChangeEvent(((AnalysisCharacteristicRow)(e.Row)), e.Action));
                }
            }
            
        	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveAnalysisCharacteristicRow(AnalysisCharacteristicRow row) {
                this.Rows.Remove(row);
            }
        }
    }
}
