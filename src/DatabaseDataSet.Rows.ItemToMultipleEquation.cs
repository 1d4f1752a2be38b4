namespace PRIBELIO {
    using System;
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DatabaseDataSet : global::System.Data.DataSet {
        ///Represents strongly named DataRow class.
        public partial class ItemRow : global::System.Data.DataRow {
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SimpleC {
                get {
                    try {
                        return ((double)(this[this.tableItem.SimpleCColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SimpleC\' in table \'Item\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItem.SimpleCColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItem_NumberNull() {
                return this.IsNull(this.tableItem.Item_NumberColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItem_NumberNull() {
                this[this.tableItem.Item_NumberColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableItem.StateIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableItem.StateIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMax_PFNull() {
                return this.IsNull(this.tableItem.Max_PFColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMax_PFNull() {
                this[this.tableItem.Max_PFColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMin_PFNull() {
                return this.IsNull(this.tableItem.Min_PFColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMin_PFNull() {
                this[this.tableItem.Min_PFColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsComposite_TypeNull() {
                return this.IsNull(this.tableItem.Composite_TypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetComposite_TypeNull() {
                this[this.tableItem.Composite_TypeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsShapeFactorNull() {
                return this.IsNull(this.tableItem.ShapeFactorColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetShapeFactorNull() {
                this[this.tableItem.ShapeFactorColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCNull() {
                return this.IsNull(this.tableItem.CColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCNull() {
                this[this.tableItem.CColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsunitsNull() {
                return this.IsNull(this.tableItem.unitsColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetunitsNull() {
                this[this.tableItem.unitsColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDNull() {
                return this.IsNull(this.tableItem.DColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDNull() {
                this[this.tableItem.DColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsONull() {
                return this.IsNull(this.tableItem.OColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetONull() {
                this[this.tableItem.OColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINFNull() {
                return this.IsNull(this.tableItem.INFColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINFNull() {
                this[this.tableItem.INFColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsINTINTNull() {
                return this.IsNull(this.tableItem.INTINTColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetINTINTNull() {
                this[this.tableItem.INTINTColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBNull() {
                return this.IsNull(this.tableItem.BColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBNull() {
                this[this.tableItem.BColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsEquationTypeNull() {
                return this.IsNull(this.tableItem.EquationTypeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetEquationTypeNull() {
                this[this.tableItem.EquationTypeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMultiEqIDNull() {
                return this.IsNull(this.tableItem.MultiEqIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMultiEqIDNull() {
                this[this.tableItem.MultiEqIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimpleANull() {
                return this.IsNull(this.tableItem.SimpleAColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimpleANull() {
                this[this.tableItem.SimpleAColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimpleBNull() {
                return this.IsNull(this.tableItem.SimpleBColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimpleBNull() {
                this[this.tableItem.SimpleBColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsSimpleCNull() {
                return this.IsNull(this.tableItem.SimpleCColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetSimpleCNull() {
                this[this.tableItem.SimpleCColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SavedAnalysesRow[] GetSavedAnalysesRows() {
                return ((SavedAnalysesRow[])(this.GetChildRows(this.Table.ChildRelations["Reference19"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class ItemCharRow : global::System.Data.DataRow {
            private ItemCharDataTable tableItemChar;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal ItemCharRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableItemChar = ((ItemCharDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    return ((int)(this[this.tableItemChar.ItemIDColumn]));
                }
                set {
                    this[this.tableItemChar.ItemIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CharacteristicID {
                get {
                    return ((int)(this[this.tableItemChar.CharacteristicIDColumn]));
                }
                set {
                    this[this.tableItemChar.CharacteristicIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool Composite {
                get {
                    try {
                        return ((bool)(this[this.tableItemChar.CompositeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Composite\' in table \'ItemChar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemChar.CompositeColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double CompositeWeight {
                get {
                    try {
                        return ((double)(this[this.tableItemChar.CompositeWeightColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CompositeWeight\' in table \'ItemChar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemChar.CompositeWeightColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double B {
                get {
                    try {
                        return ((double)(this[this.tableItemChar.BColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'B\' in table \'ItemChar\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableItemChar.BColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow CharacteristicRow {
                get {
                    return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["Reference7"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference7"]);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompositeNull() {
                return this.IsNull(this.tableItemChar.CompositeColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompositeNull() {
                this[this.tableItemChar.CompositeColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCompositeWeightNull() {
                return this.IsNull(this.tableItemChar.CompositeWeightColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCompositeWeightNull() {
                this[this.tableItemChar.CompositeWeightColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBNull() {
                return this.IsNull(this.tableItemChar.BColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBNull() {
                this[this.tableItemChar.BColumn] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LabRow : global::System.Data.DataRow {
            private LabDataTable tableLab;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LabRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLab = ((LabDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LabID {
                get {
                    return ((int)(this[this.tableLab.LabIDColumn]));
                }
                set {
                    this[this.tableLab.LabIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lab_Name {
                get {
                    try {
                        return ((string)(this[this.tableLab.Lab_NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lab Name\' in table \'Lab\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLab.Lab_NameColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableLab.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Lab\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLab.StateIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public StatesRow StatesRow {
                get {
                    return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference6"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference6"]);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLab_NameNull() {
                return this.IsNull(this.tableLab.Lab_NameColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLab_NameNull() {
                this[this.tableLab.Lab_NameColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStateIDNull() {
                return this.IsNull(this.tableLab.StateIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStateIDNull() {
                this[this.tableLab.StateIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SampleRow[] GetSampleRows() {
                return ((SampleRow[])(this.GetChildRows(this.Table.ChildRelations["Reference20"])));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public TesterIDsRow[] GetTesterIDsRows() {
                return ((TesterIDsRow[])(this.GetChildRows(this.Table.ChildRelations["Reference8"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class LotRow : global::System.Data.DataRow {
            private LotDataTable tableLot;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal LotRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableLot = ((LotDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int LotID {
                get {
                    return ((int)(this[this.tableLot.LotIDColumn]));
                }
                set {
                    this[this.tableLot.LotIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ProjectID {
                get {
                    try {
                        return ((int)(this[this.tableLot.ProjectIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ProjectID\' in table \'Lot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLot.ProjectIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int ItemID {
                get {
                    try {
                        return ((int)(this[this.tableLot.ItemIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ItemID\' in table \'Lot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLot.ItemIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int CharacteristicID {
                get {
                    try {
                        return ((int)(this[this.tableLot.CharacteristicIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'CharacteristicID\' in table \'Lot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLot.CharacteristicIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Lot_Number {
                get {
                    try {
                        return ((string)(this[this.tableLot.Lot_NumberColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Lot Number\' in table \'Lot\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableLot.Lot_NumberColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public ProjectRow ProjectRow {
                get {
                    return ((ProjectRow)(this.GetParentRow(this.Table.ParentRelations["Reference11"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference11"]);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CharacteristicRow CharacteristicRow {
                get {
                    return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["Reference24"])));
                }
                set {
                    this.SetParentRow(value, this.Table.ParentRelations["Reference24"]);
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsProjectIDNull() {
                return this.IsNull(this.tableLot.ProjectIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetProjectIDNull() {
                this[this.tableLot.ProjectIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsItemIDNull() {
                return this.IsNull(this.tableLot.ItemIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetItemIDNull() {
                this[this.tableLot.ItemIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsCharacteristicIDNull() {
                return this.IsNull(this.tableLot.CharacteristicIDColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetCharacteristicIDNull() {
                this[this.tableLot.CharacteristicIDColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsLot_NumberNull() {
                return this.IsNull(this.tableLot.Lot_NumberColumn);
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetLot_NumberNull() {
                this[this.tableLot.Lot_NumberColumn] = global::System.Convert.DBNull;
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public SampleRow[] GetSampleRows() {
                return ((SampleRow[])(this.GetChildRows(this.Table.ChildRelations["Reference15"])));
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public partial class Multiple_EquationRow : global::System.Data.DataRow {
            private Multiple_EquationDataTable tableMultiple_Equation;
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal Multiple_EquationRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableMultiple_Equation = ((Multiple_EquationDataTable)(this.Table));
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MultipleID {
                get {
                    return ((int)(this[this.tableMultiple_Equation.MultipleIDColumn]));
                }
                set {
                    this[this.tableMultiple_Equation.MultipleIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public string Name {
                get {
                    try {
                        return ((string)(this[this.tableMultiple_Equation.NameColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Name\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.NameColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int StateID {
                get {
                    try {
                        return ((int)(this[this.tableMultiple_Equation.StateIDColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.StateIDColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Number_of_Equations {
                get {
                    try {
                        return ((short)(this[this.tableMultiple_Equation.Number_of_EquationsColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Number of Equations\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Number_of_EquationsColumn] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Type1 {
                get {
                    try {
                        return ((short)(this[this.tableMultiple_Equation.Type1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Type1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Type2 {
                get {
                    try {
                        return ((short)(this[this.tableMultiple_Equation.Type2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Type2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Type3 {
                get {
                    try {
                        return ((short)(this[this.tableMultiple_Equation.Type3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type3\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Type3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public short Type4 {
                get {
                    try {
                        return ((short)(this[this.tableMultiple_Equation.Type4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Type4\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Type4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Intercept1 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.Intercept1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Intercept1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Intercept1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Intercept2 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.Intercept2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Intercept2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Intercept2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Intercept3 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.Intercept3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Intercept3\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Intercept3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double Intercept4 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.Intercept4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'Intercept4\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.Intercept4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FirstSlope1 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.FirstSlope1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstSlope1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.FirstSlope1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FirstSlope2 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.FirstSlope2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstSlope2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.FirstSlope2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FirstSlope3 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.FirstSlope3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstSlope3\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.FirstSlope3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double FirstSlope4 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.FirstSlope4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'FirstSlope4\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.FirstSlope4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SecondSlope1 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.SecondSlope1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondSlope1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.SecondSlope1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SecondSlope2 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.SecondSlope2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondSlope2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.SecondSlope2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SecondSlope3 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.SecondSlope3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondSlope3\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.SecondSlope3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double SecondSlope4 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.SecondSlope4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'SecondSlope4\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.SecondSlope4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ThirdSlope1 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ThirdSlope1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThirdSlope1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ThirdSlope1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ThirdSlope2 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ThirdSlope2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThirdSlope2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ThirdSlope2Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ThirdSlope3 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ThirdSlope3Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThirdSlope3\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ThirdSlope3Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ThirdSlope4 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ThirdSlope4Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ThirdSlope4\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ThirdSlope4Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ZRange1 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ZRange1Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZRange1\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ZRange1Column] = value;
                }
            }
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public double ZRange2 {
                get {
                    try {
                        return ((double)(this[this.tableMultiple_Equation.ZRange2Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("The value for column \'ZRange2\' in table \'Multiple Equation\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableMultiple_Equation.ZRange2Column] = value;
                }
            }
        }
    }
}
#pragma warning restore 1591
