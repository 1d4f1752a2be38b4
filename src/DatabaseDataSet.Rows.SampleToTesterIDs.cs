namespace PRIBELIO {
    
    
    public partial class DatabaseDataSet : global::System.Data.DataSet {
        
        public partial class SampleRow : global::System.Data.DataRow {
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LotRow LotRow {
                get {
                    return ((LotRow)(this.GetParentRow(this.Table.ParentRelations["Reference15"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference15"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LabRow LabRow {
                get {
                    return ((LabRow)(this.GetParentRow(this.Table.ParentRelations["Reference20"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference20"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContrStateRow ContrStateRow {
                get {
                    return ((ContrStateRow)(this.GetParentRow(this.Table.ParentRelations["Reference5"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference5"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLotIDNull() {
                return this.IsNull(this.tableSample.LotIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLotIDNull() {
                this[this.tableSample.LotIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLabIDNull() {
                return this.IsNull(this.tableSample.LabIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLabIDNull() {
                this[this.tableSample.LabIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSplitLabIDNull() {
                return this.IsNull(this.tableSample.SplitLabIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSplitLabIDNull() {
                this[this.tableSample.SplitLabIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSample_NumberNull() {
                return this.IsNull(this.tableSample.Sample_NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSample_NumberNull() {
                this[this.tableSample.Sample_NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSampleDateNull() {
                return this.IsNull(this.tableSample.SampleDateColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSampleDateNull() {
                this[this.tableSample.SampleDateColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRemarksNull() {
                return this.IsNull(this.tableSample.RemarksColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRemarksNull() {
                this[this.tableSample.RemarksColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTestResultNull() {
                return this.IsNull(this.tableSample.TestResultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTestResultNull() {
                this[this.tableSample.TestResultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSplit_ResultNull() {
                return this.IsNull(this.tableSample.Split_ResultColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSplit_ResultNull() {
                this[this.tableSample.Split_ResultColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSplit_Sample_NumberNull() {
                return this.IsNull(this.tableSample.Split_Sample_NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSplit_Sample_NumberNull() {
                this[this.tableSample.Split_Sample_NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContrStateIDNull() {
                return this.IsNull(this.tableSample.ContrStateIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContrStateIDNull() {
                this[this.tableSample.ContrStateIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTesterIDNull() {
                return this.IsNull(this.tableSample.TesterIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTesterIDNull() {
                this[this.tableSample.TesterIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSplitTesterIDNull() {
                return this.IsNull(this.tableSample.SplitTesterIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSplitTesterIDNull() {
                this[this.tableSample.SplitTesterIDColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class SavedAnalysesRow : global::System.Data.DataRow {
            
            private SavedAnalysesDataTable tableSavedAnalyses;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal SavedAnalysesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableSavedAnalyses = ((SavedAnalysesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AnalysisID {
                get {
                    return ((int)(this[this.tableSavedAnalyses.AnalysisIDColumn]));
                }
                set {
                    this[this.tableSavedAnalyses.AnalysisIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string AnalysisName {
                get {
                    try {
                        return ((string)(this[this.tableSavedAnalyses.AnalysisNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AnalysisName\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.AnalysisNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableSavedAnalyses.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    try {
                        return ((int)(this[this.tableSavedAnalyses.ItemIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemID\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AnalysisType {
                get {
                    try {
                        return ((int)(this[this.tableSavedAnalyses.AnalysisTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'AnalysisType\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.AnalysisTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int OutputType {
                get {
                    try {
                        return ((int)(this[this.tableSavedAnalyses.OutputTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'OutputType\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.OutputTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemType {
                get {
                    try {
                        return ((int)(this[this.tableSavedAnalyses.ItemTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemType\' in table \'SavedAnalyses\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableSavedAnalyses.ItemTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemRow ItemRow {
                get {
                    return ((ItemRow)(this.GetParentRow(this.Table.ParentRelations["Reference19"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference19"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatesRow StatesRow {
                get {
                    return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference9"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference9"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnalysisNameNull() {
                return this.IsNull(this.tableSavedAnalyses.AnalysisNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnalysisNameNull() {
                this[this.tableSavedAnalyses.AnalysisNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableSavedAnalyses.StateIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableSavedAnalyses.StateIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemIDNull() {
                return this.IsNull(this.tableSavedAnalyses.ItemIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemIDNull() {
                this[this.tableSavedAnalyses.ItemIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAnalysisTypeNull() {
                return this.IsNull(this.tableSavedAnalyses.AnalysisTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAnalysisTypeNull() {
                this[this.tableSavedAnalyses.AnalysisTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsOutputTypeNull() {
                return this.IsNull(this.tableSavedAnalyses.OutputTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetOutputTypeNull() {
                this[this.tableSavedAnalyses.OutputTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemTypeNull() {
                return this.IsNull(this.tableSavedAnalyses.ItemTypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemTypeNull() {
                this[this.tableSavedAnalyses.ItemTypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow[] GetAnalysisCharacteristicRows() {
                return ((AnalysisCharacteristicRow[])(this.GetChildRows(this.Table.ChildRelations["Reference21"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisContractorRow[] GetAnalysisContractorRows() {
                return ((AnalysisContractorRow[])(this.GetChildRows(this.Table.ChildRelations["Reference10"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisProjectRow[] GetAnalysisProjectRows() {
                return ((AnalysisProjectRow[])(this.GetChildRows(this.Table.ChildRelations["Reference13"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class StatesRow : global::System.Data.DataRow {
            
            private StatesDataTable tableStates;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal StatesRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableStates = ((StatesDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    return ((int)(this[this.tableStates.StateIDColumn]));
                }
                set {
                    this[this.tableStates.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string State_Name {
                get {
                    try {
                        return ((string)(this[this.tableStates.State_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'State Name\' in table \'States\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStates.State_NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Added {
                get {
                    try {
                        return ((bool)(this[this.tableStates.AddedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Added\' in table \'States\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableStates.AddedColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsState_NameNull() {
                return this.IsNull(this.tableStates.State_NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetState_NameNull() {
                this[this.tableStates.State_NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAddedNull() {
                return this.IsNull(this.tableStates.AddedColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAddedNull() {
                this[this.tableStates.AddedColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow[] GetCharacteristicRows() {
                return ((CharacteristicRow[])(this.GetChildRows(this.Table.ChildRelations["Reference4"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContractRow[] GetContractRows() {
                return ((ContractRow[])(this.GetChildRows(this.Table.ChildRelations["Reference1"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LabRow[] GetLabRows() {
                return ((LabRow[])(this.GetChildRows(this.Table.ChildRelations["Reference6"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Multiple_EquationRow[] GetMultiple_EquationRows() {
                return ((Multiple_EquationRow[])(this.GetChildRows(this.Table.ChildRelations["Reference14"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow[] GetProjectRows() {
                return ((ProjectRow[])(this.GetChildRows(this.Table.ChildRelations["Reference23"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SavedAnalysesRow[] GetSavedAnalysesRows() {
                return ((SavedAnalysesRow[])(this.GetChildRows(this.Table.ChildRelations["Reference9"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TabularRow[] GetTabularRows() {
                return ((TabularRow[])(this.GetChildRows(this.Table.ChildRelations["Reference16"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TabularRow : global::System.Data.DataRow {
            
            private TabularDataTable tableTabular;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TabularRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTabular = ((TabularDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TabularID {
                get {
                    return ((int)(this[this.tableTabular.TabularIDColumn]));
                }
                set {
                    this[this.tableTabular.TabularIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableTabular.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Tabular\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabular.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableTabular.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Tabular\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabular.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int NumberOfColumns {
                get {
                    try {
                        return ((int)(this[this.tableTabular.NumberOfColumnsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'NumberOfColumns\' in table \'Tabular\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabular.NumberOfColumnsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinRange {
                get {
                    try {
                        return ((int)(this[this.tableTabular.MinRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinRange\' in table \'Tabular\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabular.MinRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxRange {
                get {
                    try {
                        return ((int)(this[this.tableTabular.MaxRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxRange\' in table \'Tabular\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabular.MaxRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow CharacteristicRow {
                get {
                    return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["CharacteristicTabular"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["CharacteristicTabular"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatesRow StatesRow {
                get {
                    return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference16"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference16"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableTabular.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableTabular.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableTabular.StateIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableTabular.StateIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNumberOfColumnsNull() {
                return this.IsNull(this.tableTabular.NumberOfColumnsColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNumberOfColumnsNull() {
                this[this.tableTabular.NumberOfColumnsColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinRangeNull() {
                return this.IsNull(this.tableTabular.MinRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinRangeNull() {
                this[this.tableTabular.MinRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxRangeNull() {
                return this.IsNull(this.tableTabular.MaxRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxRangeNull() {
                this[this.tableTabular.MaxRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TabularDataRow[] GetTabularDataRows() {
                return ((TabularDataRow[])(this.GetChildRows(this.Table.ChildRelations["Reference"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TabularDataRow : global::System.Data.DataRow {
            
            private TabularDataDataTable tableTabularData;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TabularDataRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTabularData = ((TabularDataDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DataID {
                get {
                    return ((int)(this[this.tableTabularData.DataIDColumn]));
                }
                set {
                    this[this.tableTabularData.DataIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TabularID {
                get {
                    try {
                        return ((int)(this[this.tableTabularData.TabularIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TabularID\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.TabularIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Pay_Factor {
                get {
                    try {
                        return ((double)(this[this.tableTabularData.Pay_FactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Pay Factor\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.Pay_FactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Quality_Measure {
                get {
                    try {
                        return ((int)(this[this.tableTabularData.Quality_MeasureColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Quality Measure\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.Quality_MeasureColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ColumnNumber {
                get {
                    try {
                        return ((int)(this[this.tableTabularData.ColumnNumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ColumnNumber\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.ColumnNumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MinRange {
                get {
                    try {
                        return ((int)(this[this.tableTabularData.MinRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MinRange\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.MinRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MaxRange {
                get {
                    try {
                        return ((int)(this[this.tableTabularData.MaxRangeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MaxRange\' in table \'TabularData\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTabularData.MaxRangeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TabularRow TabularRow {
                get {
                    return ((TabularRow)(this.GetParentRow(this.Table.ParentRelations["Reference"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTabularIDNull() {
                return this.IsNull(this.tableTabularData.TabularIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTabularIDNull() {
                this[this.tableTabularData.TabularIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPay_FactorNull() {
                return this.IsNull(this.tableTabularData.Pay_FactorColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPay_FactorNull() {
                this[this.tableTabularData.Pay_FactorColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsQuality_MeasureNull() {
                return this.IsNull(this.tableTabularData.Quality_MeasureColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetQuality_MeasureNull() {
                this[this.tableTabularData.Quality_MeasureColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsColumnNumberNull() {
                return this.IsNull(this.tableTabularData.ColumnNumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetColumnNumberNull() {
                this[this.tableTabularData.ColumnNumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinRangeNull() {
                return this.IsNull(this.tableTabularData.MinRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinRangeNull() {
                this[this.tableTabularData.MinRangeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMaxRangeNull() {
                return this.IsNull(this.tableTabularData.MaxRangeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMaxRangeNull() {
                this[this.tableTabularData.MaxRangeColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class TesterIDsRow : global::System.Data.DataRow {
            
            private TesterIDsDataTable tableTesterIDs;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal TesterIDsRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableTesterIDs = ((TesterIDsDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TesterID {
                get {
                    return ((int)(this[this.tableTesterIDs.TesterIDColumn]));
                }
                set {
                    this[this.tableTesterIDs.TesterIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LabID {
                get {
                    try {
                        return ((int)(this[this.tableTesterIDs.LabIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'LabID\' in table \'TesterIDs\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTesterIDs.LabIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Tester_ID {
                get {
                    try {
                        return ((string)(this[this.tableTesterIDs.Tester_IDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Tester ID\' in table \'TesterIDs\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableTesterIDs.Tester_IDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LabRow LabRow {
                get {
                    return ((LabRow)(this.GetParentRow(this.Table.ParentRelations["Reference8"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference8"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLabIDNull() {
                return this.IsNull(this.tableTesterIDs.LabIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLabIDNull() {
                this[this.tableTesterIDs.LabIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTester_IDNull() {
                return this.IsNull(this.tableTesterIDs.Tester_IDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTester_IDNull() {
                this[this.tableTesterIDs.Tester_IDColumn] = global::System.Convert.DBNull;
            }
        }
    }
}
