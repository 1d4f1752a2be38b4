namespace PRIBELIO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DatabaseDataSet : global::System.Data.DataSet {
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class TesterIDsDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DatabaseDataSet ds = new DatabaseDataSet();
                xs.Add(ds.GetSchemaSerializable());
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "TesterIDsDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                return type;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AnalysisCharacteristicRow : global::System.Data.DataRow {
            
            private AnalysisCharacteristicDataTable tableAnalysisCharacteristic;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalysisCharacteristicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAnalysisCharacteristic = ((AnalysisCharacteristicDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AnalysisID {
                get {
                    return ((int)(this[this.tableAnalysisCharacteristic.AnalysisIDColumn]));
                }
                set {
                    this[this.tableAnalysisCharacteristic.AnalysisIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CharacteristicID {
                get {
                    return ((int)(this[this.tableAnalysisCharacteristic.CharacteristicIDColumn]));
                }
                set {
                    this[this.tableAnalysisCharacteristic.CharacteristicIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SavedAnalysesRow SavedAnalysesRow {
                get {
                    return ((SavedAnalysesRow)(this.GetParentRow(this.Table.ParentRelations["Reference21"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference21"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow CharacteristicRow {
                get {
                    return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["Reference25"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference25"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AnalysisContractorRow : global::System.Data.DataRow {
            
            private AnalysisContractorDataTable tableAnalysisContractor;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalysisContractorRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAnalysisContractor = ((AnalysisContractorDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AnalysisID {
                get {
                    return ((int)(this[this.tableAnalysisContractor.AnalysisIDColumn]));
                }
                set {
                    this[this.tableAnalysisContractor.AnalysisIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContractorID {
                get {
                    return ((int)(this[this.tableAnalysisContractor.ContractorIDColumn]));
                }
                set {
                    this[this.tableAnalysisContractor.ContractorIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SavedAnalysesRow SavedAnalysesRow {
                get {
                    return ((SavedAnalysesRow)(this.GetParentRow(this.Table.ParentRelations["Reference10"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference10"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContractRow ContractRow {
                get {
                    return ((ContractRow)(this.GetParentRow(this.Table.ParentRelations["Reference12"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference12"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class AnalysisProjectRow : global::System.Data.DataRow {
            
            private AnalysisProjectDataTable tableAnalysisProject;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal AnalysisProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableAnalysisProject = ((AnalysisProjectDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int AnalysisID {
                get {
                    return ((int)(this[this.tableAnalysisProject.AnalysisIDColumn]));
                }
                set {
                    this[this.tableAnalysisProject.AnalysisIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectID {
                get {
                    return ((int)(this[this.tableAnalysisProject.ProjectIDColumn]));
                }
                set {
                    this[this.tableAnalysisProject.ProjectIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SavedAnalysesRow SavedAnalysesRow {
                get {
                    return ((SavedAnalysesRow)(this.GetParentRow(this.Table.ParentRelations["Reference13"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference13"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow ProjectRow {
                get {
                    return ((ProjectRow)(this.GetParentRow(this.Table.ParentRelations["Reference18"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference18"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CharacteristicRow : global::System.Data.DataRow {
            
            private CharacteristicDataTable tableCharacteristic;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CharacteristicRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCharacteristic = ((CharacteristicDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CharacteristicID {
                get {
                    return ((int)(this[this.tableCharacteristic.CharacteristicIDColumn]));
                }
                set {
                    this[this.tableCharacteristic.CharacteristicIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableCharacteristic.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.NameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Equation_Type {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.Equation_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Equation Type\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.Equation_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int TabularID {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.TabularIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'TabularID\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.TabularIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MultipleEquationID {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.MultipleEquationIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MultipleEquationID\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.MultipleEquationIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Spec_Type {
                get {
                    try {
                        return ((short)(this[this.tableCharacteristic.Spec_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Spec Type\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.Spec_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int User_Order {
                get {
                    try {
                        return ((int)(this[this.tableCharacteristic.User_OrderColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'User Order\' in table \'Characteristic\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCharacteristic.User_OrderColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatesRow StatesRow {
                get {
                    return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference4"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference4"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsNameNull() {
                return this.IsNull(this.tableCharacteristic.NameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetNameNull() {
                this[this.tableCharacteristic.NameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableCharacteristic.StateIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableCharacteristic.StateIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEquation_TypeNull() {
                return this.IsNull(this.tableCharacteristic.Equation_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEquation_TypeNull() {
                this[this.tableCharacteristic.Equation_TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsTabularIDNull() {
                return this.IsNull(this.tableCharacteristic.TabularIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetTabularIDNull() {
                this[this.tableCharacteristic.TabularIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMultipleEquationIDNull() {
                return this.IsNull(this.tableCharacteristic.MultipleEquationIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMultipleEquationIDNull() {
                this[this.tableCharacteristic.MultipleEquationIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSpec_TypeNull() {
                return this.IsNull(this.tableCharacteristic.Spec_TypeColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSpec_TypeNull() {
                this[this.tableCharacteristic.Spec_TypeColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsUser_OrderNull() {
                return this.IsNull(this.tableCharacteristic.User_OrderColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetUser_OrderNull() {
                this[this.tableCharacteristic.User_OrderColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisCharacteristicRow[] GetAnalysisCharacteristicRows() {
                return ((AnalysisCharacteristicRow[])(this.GetChildRows(this.Table.ChildRelations["Reference25"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ItemCharRow[] GetItemCharRows() {
                return ((ItemCharRow[])(this.GetChildRows(this.Table.ChildRelations["Reference7"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public LotRow[] GetLotRows() {
                return ((LotRow[])(this.GetChildRows(this.Table.ChildRelations["Reference24"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public Multiple_EquationRow[] GetMultiple_EquationRows() {
                return ((Multiple_EquationRow[])(this.GetChildRows(this.Table.ChildRelations["CharacteristicMultiple Equation"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public PICRow[] GetPICRows() {
                return ((PICRow[])(this.GetChildRows(this.Table.ChildRelations["Reference22"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TabularRow[] GetTabularRows() {
                return ((TabularRow[])(this.GetChildRows(this.Table.ChildRelations["CharacteristicTabular"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ContractRow : global::System.Data.DataRow {
            
            private ContractDataTable tableContract;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContractRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContract = ((ContractDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContractID {
                get {
                    return ((int)(this[this.tableContract.ContractIDColumn]));
                }
                set {
                    this[this.tableContract.ContractIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Contract_Number {
                get {
                    try {
                        return ((string)(this[this.tableContract.Contract_NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Contract Number\' in table \'Contract\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContract.Contract_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableContract.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Contract\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContract.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatesRow StatesRow {
                get {
                    return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference1"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference1"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsContract_NumberNull() {
                return this.IsNull(this.tableContract.Contract_NumberColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetContract_NumberNull() {
                this[this.tableContract.Contract_NumberColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableContract.StateIDColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableContract.StateIDColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public AnalysisContractorRow[] GetAnalysisContractorRows() {
                return ((AnalysisContractorRow[])(this.GetChildRows(this.Table.ChildRelations["Reference12"])));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContractProjectRow[] GetContractProjectRows() {
                return ((ContractProjectRow[])(this.GetChildRows(this.Table.ChildRelations["Reference2"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ContractProjectRow : global::System.Data.DataRow {
            
            private ContractProjectDataTable tableContractProject;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContractProjectRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContractProject = ((ContractProjectDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContractID {
                get {
                    return ((int)(this[this.tableContractProject.ContractIDColumn]));
                }
                set {
                    this[this.tableContractProject.ContractIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectID {
                get {
                    return ((int)(this[this.tableContractProject.ProjectIDColumn]));
                }
                set {
                    this[this.tableContractProject.ProjectIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ContractRow ContractRow {
                get {
                    return ((ContractRow)(this.GetParentRow(this.Table.ParentRelations["Reference2"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference2"]);
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow ProjectRow {
                get {
                    return ((ProjectRow)(this.GetParentRow(this.Table.ParentRelations["Reference3"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference3"]);
                }
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ContrStateRow : global::System.Data.DataRow {
            
            private ContrStateDataTable tableContrState;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ContrStateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableContrState = ((ContrStateDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ContrStateID {
                get {
                    return ((int)(this[this.tableContrState.ContrStateIDColumn]));
                }
                set {
                    this[this.tableContrState.ContrStateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string CName {
                get {
                    try {
                        return ((string)(this[this.tableContrState.CNameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CName\' in table \'ContrState\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableContrState.CNameColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCNameNull() {
                return this.IsNull(this.tableContrState.CNameColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCNameNull() {
                this[this.tableContrState.CNameColumn] = global::System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SampleRow[] GetSampleRows() {
                return ((SampleRow[])(this.GetChildRows(this.Table.ChildRelations["Reference5"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class ItemRow : global::System.Data.DataRow {
            
            private ItemDataTable tableItem;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItem = ((ItemDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    return ((int)(this[this.tableItem.ItemIDColumn]));
                }
                set {
                    this[this.tableItem.ItemIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Item_Number {
                get {
                    try {
                        return ((string)(this[this.tableItem.Item_NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Item Number\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.Item_NumberColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableItem.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.StateIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Max_PF {
                get {
                    try {
                        return ((double)(this[this.tableItem.Max_PFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Max PF\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.Max_PFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Min_PF {
                get {
                    try {
                        return ((double)(this[this.tableItem.Min_PFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Min PF\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.Min_PFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Composite_Type {
                get {
                    try {
                        return ((int)(this[this.tableItem.Composite_TypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Composite Type\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.Composite_TypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string ShapeFactor {
                get {
                    try {
                        return ((string)(this[this.tableItem.ShapeFactorColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ShapeFactor\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.ShapeFactorColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string C {
                get {
                    try {
                        return ((string)(this[this.tableItem.CColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'C\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.CColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string units {
                get {
                    try {
                        return ((string)(this[this.tableItem.unitsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'units\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.unitsColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string D {
                get {
                    try {
                        return ((string)(this[this.tableItem.DColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'D\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.DColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string O {
                get {
                    try {
                        return ((string)(this[this.tableItem.OColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'O\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.OColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string INF {
                get {
                    try {
                        return ((string)(this[this.tableItem.INFColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'INF\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.INFColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string INTINT {
                get {
                    try {
                        return ((string)(this[this.tableItem.INTINTColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'INTINT\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.INTINTColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string B {
                get {
                    try {
                        return ((string)(this[this.tableItem.BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'B\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.BColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short EquationType {
                get {
                    try {
                        return ((short)(this[this.tableItem.EquationTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'EquationType\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.EquationTypeColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MultiEqID {
                get {
                    try {
                        return ((int)(this[this.tableItem.MultiEqIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'MultiEqID\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.MultiEqIDColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SimpleA {
                get {
                    try {
                        return ((double)(this[this.tableItem.SimpleAColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimpleA\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.SimpleAColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SimpleB {
                get {
                    try {
                        return ((double)(this[this.tableItem.SimpleBColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimpleB\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.SimpleBColumn] = value;
                }
            }
        }
    }
}
