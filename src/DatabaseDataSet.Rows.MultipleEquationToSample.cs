#pragma warning disable 1591

namespace PRIBELIO {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DatabaseDataSet : global::System.Data.DataSet {







    /// <summary>
            ///Represents strongly named DataRow class.
    ///</summary>
    public partial class Multiple_EquationRow : global::System.Data.DataRow {

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double ZRange3 {
            get {
                try {
                    return ((double)(this[this.tableMultiple_Equation.ZRange3Column]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ZRange3\' in table \'Multiple Equation\' is DBNull.", e);
                }
            }
            set {
                this[this.tableMultiple_Equation.ZRange3Column] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool ZType {
            get {
                try {
                    return ((bool)(this[this.tableMultiple_Equation.ZTypeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ZType\' in table \'Multiple Equation\' is DBNull.", e);
                }
            }
            set {
                this[this.tableMultiple_Equation.ZTypeColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MinRange {
            get {
                try {
                    return ((int)(this[this.tableMultiple_Equation.MinRangeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MinRange\' in table \'Multiple Equation\' is DBNull.", e);
                }
            }
            set {
                this[this.tableMultiple_Equation.MinRangeColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int MaxRange {
            get {
                try {
                    return ((int)(this[this.tableMultiple_Equation.MaxRangeColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'MaxRange\' in table \'Multiple Equation\' is DBNull.", e);
                }
            }
            set {
                this[this.tableMultiple_Equation.MaxRangeColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CharacteristicRow CharacteristicRow {
            get {
                return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["CharacteristicMultiple Equation"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["CharacteristicMultiple Equation"]);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StatesRow StatesRow {
            get {
                return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference14"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["Reference14"]);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsNameNull() {
            return this.IsNull(this.tableMultiple_Equation.NameColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetNameNull() {
            this[this.tableMultiple_Equation.NameColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsStateIDNull() {
            return this.IsNull(this.tableMultiple_Equation.StateIDColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetStateIDNull() {
            this[this.tableMultiple_Equation.StateIDColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsNumber_of_EquationsNull() {
            return this.IsNull(this.tableMultiple_Equation.Number_of_EquationsColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetNumber_of_EquationsNull() {
            this[this.tableMultiple_Equation.Number_of_EquationsColumn] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsType1Null() {
            return this.IsNull(this.tableMultiple_Equation.Type1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetType1Null() {
            this[this.tableMultiple_Equation.Type1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsType2Null() {
            return this.IsNull(this.tableMultiple_Equation.Type2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetType2Null() {
            this[this.tableMultiple_Equation.Type2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsType3Null() {
            return this.IsNull(this.tableMultiple_Equation.Type3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetType3Null() {
            this[this.tableMultiple_Equation.Type3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsType4Null() {
            return this.IsNull(this.tableMultiple_Equation.Type4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetType4Null() {
            this[this.tableMultiple_Equation.Type4Column] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsIntercept1Null() {
            return this.IsNull(this.tableMultiple_Equation.Intercept1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetIntercept1Null() {
            this[this.tableMultiple_Equation.Intercept1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsIntercept2Null() {
            return this.IsNull(this.tableMultiple_Equation.Intercept2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetIntercept2Null() {
            this[this.tableMultiple_Equation.Intercept2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsIntercept3Null() {
            return this.IsNull(this.tableMultiple_Equation.Intercept3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetIntercept3Null() {
            this[this.tableMultiple_Equation.Intercept3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsIntercept4Null() {
            return this.IsNull(this.tableMultiple_Equation.Intercept4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetIntercept4Null() {
            this[this.tableMultiple_Equation.Intercept4Column] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFirstSlope1Null() {
            return this.IsNull(this.tableMultiple_Equation.FirstSlope1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetFirstSlope1Null() {
            this[this.tableMultiple_Equation.FirstSlope1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFirstSlope2Null() {
            return this.IsNull(this.tableMultiple_Equation.FirstSlope2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetFirstSlope2Null() {
            this[this.tableMultiple_Equation.FirstSlope2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFirstSlope3Null() {
            return this.IsNull(this.tableMultiple_Equation.FirstSlope3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetFirstSlope3Null() {
            this[this.tableMultiple_Equation.FirstSlope3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsFirstSlope4Null() {
            return this.IsNull(this.tableMultiple_Equation.FirstSlope4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetFirstSlope4Null() {
            this[this.tableMultiple_Equation.FirstSlope4Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSecondSlope1Null() {
            return this.IsNull(this.tableMultiple_Equation.SecondSlope1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSecondSlope1Null() {
            this[this.tableMultiple_Equation.SecondSlope1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSecondSlope2Null() {
            return this.IsNull(this.tableMultiple_Equation.SecondSlope2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSecondSlope2Null() {
            this[this.tableMultiple_Equation.SecondSlope2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSecondSlope3Null() {
            return this.IsNull(this.tableMultiple_Equation.SecondSlope3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSecondSlope3Null() {
            this[this.tableMultiple_Equation.SecondSlope3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsSecondSlope4Null() {
            return this.IsNull(this.tableMultiple_Equation.SecondSlope4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetSecondSlope4Null() {
            this[this.tableMultiple_Equation.SecondSlope4Column] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsThirdSlope1Null() {
            return this.IsNull(this.tableMultiple_Equation.ThirdSlope1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetThirdSlope1Null() {
            this[this.tableMultiple_Equation.ThirdSlope1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsThirdSlope2Null() {
            return this.IsNull(this.tableMultiple_Equation.ThirdSlope2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetThirdSlope2Null() {
            this[this.tableMultiple_Equation.ThirdSlope2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsThirdSlope3Null() {
            return this.IsNull(this.tableMultiple_Equation.ThirdSlope3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetThirdSlope3Null() {
            this[this.tableMultiple_Equation.ThirdSlope3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsThirdSlope4Null() {
            return this.IsNull(this.tableMultiple_Equation.ThirdSlope4Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetThirdSlope4Null() {
            this[this.tableMultiple_Equation.ThirdSlope4Column] = global::System.Convert.DBNull;
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsZRange1Null() {
            return this.IsNull(this.tableMultiple_Equation.ZRange1Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetZRange1Null() {
            this[this.tableMultiple_Equation.ZRange1Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsZRange2Null() {
            return this.IsNull(this.tableMultiple_Equation.ZRange2Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetZRange2Null() {
            this[this.tableMultiple_Equation.ZRange2Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsZRange3Null() {
            return this.IsNull(this.tableMultiple_Equation.ZRange3Column);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetZRange3Null() {
            this[this.tableMultiple_Equation.ZRange3Column] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsZTypeNull() {
            return this.IsNull(this.tableMultiple_Equation.ZTypeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetZTypeNull() {
            this[this.tableMultiple_Equation.ZTypeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMinRangeNull() {
            return this.IsNull(this.tableMultiple_Equation.MinRangeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetMinRangeNull() {
            this[this.tableMultiple_Equation.MinRangeColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsMaxRangeNull() {
            return this.IsNull(this.tableMultiple_Equation.MaxRangeColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetMaxRangeNull() {
            this[this.tableMultiple_Equation.MaxRangeColumn] = global::System.Convert.DBNull;
        }
    }

        /// <summary>
            ///Represents strongly named DataRow class.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class PICRow : global::System.Data.DataRow {
        
        private PICDataTable tablePIC;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal PICRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tablePIC = ((PICDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ProjectID {
            get {
                return ((int)(this[this.tablePIC.ProjectIDColumn]));
            }
            set {
                this[this.tablePIC.ProjectIDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ItemID {
            get {
                return ((int)(this[this.tablePIC.ItemIDColumn]));
            }
            set {
                this[this.tablePIC.ItemIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int CharacteristicID {
            get {
                return ((int)(this[this.tablePIC.CharacteristicIDColumn]));
            }
            set {
                this[this.tablePIC.CharacteristicIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PICMean {
            get {
                try {
                    return ((double)(this[this.tablePIC.PICMeanColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'PICMean\' in table \'PIC\' is DBNull.", e);
                }
            }
            set {
                this[this.tablePIC.PICMeanColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PICDeviation {
            get {
                try {
                    return ((double)(this[this.tablePIC.PICDeviationColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'PICDeviation\' in table \'PIC\' is DBNull.", e);
                }
            }
            set {
                this[this.tablePIC.PICDeviationColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PICMax {
            get {
                try {
                    return ((double)(this[this.tablePIC.PICMaxColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'PICMax\' in table \'PIC\' is DBNull.", e);
                }
            }
            set {
                this[this.tablePIC.PICMaxColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PICMin {
            get {
                try {
                    return ((double)(this[this.tablePIC.PICMinColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'PICMin\' in table \'PIC\' is DBNull.", e);
                }
            }
            set {
                this[this.tablePIC.PICMinColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public double PICTarget {
            get {
                try {
                    return ((double)(this[this.tablePIC.PICTargetColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'PICTarget\' in table \'PIC\' is DBNull.", e);
                }
            }
            set {
                this[this.tablePIC.PICTargetColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ProjectRow ProjectRow {
            get {
                return ((ProjectRow)(this.GetParentRow(this.Table.ParentRelations["Reference17"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["Reference17"]);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CharacteristicRow CharacteristicRow {
            get {
                return ((CharacteristicRow)(this.GetParentRow(this.Table.ParentRelations["Reference22"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["Reference22"]);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPICMeanNull() {
            return this.IsNull(this.tablePIC.PICMeanColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPICMeanNull() {
            this[this.tablePIC.PICMeanColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPICDeviationNull() {
            return this.IsNull(this.tablePIC.PICDeviationColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPICDeviationNull() {
            this[this.tablePIC.PICDeviationColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPICMaxNull() {
            return this.IsNull(this.tablePIC.PICMaxColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPICMaxNull() {
            this[this.tablePIC.PICMaxColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPICMinNull() {
            return this.IsNull(this.tablePIC.PICMinColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPICMinNull() {
            this[this.tablePIC.PICMinColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsPICTargetNull() {
            return this.IsNull(this.tablePIC.PICTargetColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetPICTargetNull() {
            this[this.tablePIC.PICTargetColumn] = global::System.Convert.DBNull;
        }
    }

        /// <summary>
            ///Represents strongly named DataRow class.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class ProjectRow : global::System.Data.DataRow {
        
        private ProjectDataTable tableProject;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal ProjectRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableProject = ((ProjectDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ProjectID {
            get {
                return ((int)(this[this.tableProject.ProjectIDColumn]));
            }
            set {
                this[this.tableProject.ProjectIDColumn] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Project_Name {
            get {
                try {
                    return ((string)(this[this.tableProject.Project_NameColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Project Name\' in table \'Project\' is DBNull.", e);
                }
            }
            set {
                this[this.tableProject.Project_NameColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Project_Number {
            get {
                try {
                    return ((string)(this[this.tableProject.Project_NumberColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Project Number\' in table \'Project\' is DBNull.", e);
                }
            }
            set {
                this[this.tableProject.Project_NumberColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int StateID {
            get {
                try {
                    return ((int)(this[this.tableProject.StateIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'StateID\' in table \'Project\' is DBNull.", e);
                }
            }
            set {
                this[this.tableProject.StateIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Created {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.CreatedColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Created\' in table \'Project\' is DBNull.", e);
                }
            }
            set {
                this[this.tableProject.CreatedColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime Modified {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableProject.ModifiedColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Modified\' in table \'Project\' is DBNull.", e);
                }
            }
            set {
                this[this.tableProject.ModifiedColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public StatesRow StatesRow {
            get {
                return ((StatesRow)(this.GetParentRow(this.Table.ParentRelations["Reference23"])));
            }
            set {
                this.SetParentRow(value, this.Table.ParentRelations["Reference23"]);
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsProject_NameNull() {
            return this.IsNull(this.tableProject.Project_NameColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetProject_NameNull() {
            this[this.tableProject.Project_NameColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsProject_NumberNull() {
            return this.IsNull(this.tableProject.Project_NumberColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetProject_NumberNull() {
            this[this.tableProject.Project_NumberColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsStateIDNull() {
            return this.IsNull(this.tableProject.StateIDColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetStateIDNull() {
            this[this.tableProject.StateIDColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsCreatedNull() {
            return this.IsNull(this.tableProject.CreatedColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetCreatedNull() {
            this[this.tableProject.CreatedColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public bool IsModifiedNull() {
            return this.IsNull(this.tableProject.ModifiedColumn);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void SetModifiedNull() {
            this[this.tableProject.ModifiedColumn] = global::System.Convert.DBNull;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public AnalysisProjectRow[] GetAnalysisProjectRows() {
            return ((AnalysisProjectRow[])(this.GetChildRows(this.Table.ChildRelations["Reference18"])));
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public ContractProjectRow[] GetContractProjectRows() {
            return ((ContractProjectRow[])(this.GetChildRows(this.Table.ChildRelations["Reference3"])));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public LotRow[] GetLotRows() {
            return ((LotRow[])(this.GetChildRows(this.Table.ChildRelations["Reference11"])));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public PICRow[] GetPICRows() {
            return ((PICRow[])(this.GetChildRows(this.Table.ChildRelations["Reference17"])));
        }
    }

        /// <summary>
            ///Represents strongly named DataRow class.
    ///</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public partial class SampleRow : global::System.Data.DataRow {
        
        private SampleDataTable tableSample;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal SampleRow(global::System.Data.DataRowBuilder rb) : 
                base(rb) {
            this.tableSample = ((SampleDataTable)(this.Table));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SampleID {
            get {
                return ((int)(this[this.tableSample.SampleIDColumn]));
            }
            set {
                this[this.tableSample.SampleIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LotID {
            get {
                try {
                    return ((int)(this[this.tableSample.LotIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'LotID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.LotIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int LabID {
            get {
                try {
                    return ((int)(this[this.tableSample.LabIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'LabID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.LabIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SplitLabID {
            get {
                try {
                    return ((int)(this[this.tableSample.SplitLabIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'SplitLabID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.SplitLabIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Sample_Number {
            get {
                try {
                    return ((string)(this[this.tableSample.Sample_NumberColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Sample Number\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.Sample_NumberColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public System.DateTime SampleDate {
            get {
                try {
                    return ((global::System.DateTime)(this[this.tableSample.SampleDateColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'SampleDate\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.SampleDateColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Remarks {
            get {
                try {
                    return ((string)(this[this.tableSample.RemarksColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Remarks\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.RemarksColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string TestResult {
            get {
                try {
                    return ((string)(this[this.tableSample.TestResultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'TestResult\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.TestResultColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Split_Result {
            get {
                try {
                    return ((string)(this[this.tableSample.Split_ResultColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Split Result\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.Split_ResultColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public string Split_Sample_Number {
            get {
                try {
                    return ((string)(this[this.tableSample.Split_Sample_NumberColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'Split Sample Number\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.Split_Sample_NumberColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int ContrStateID {
            get {
                try {
                    return ((int)(this[this.tableSample.ContrStateIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'ContrStateID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.ContrStateIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int TesterID {
            get {
                try {
                    return ((int)(this[this.tableSample.TesterIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'TesterID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.TesterIDColumn] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public int SplitTesterID {
            get {
                try {
                    return ((int)(this[this.tableSample.SplitTesterIDColumn]));
                }
                catch (global::System.InvalidCastException e) {
                    throw new global::System.Data.StrongTypingException("The value for column \'SplitTesterID\' in table \'Sample\' is DBNull.", e);
                }
            }
            set {
                this[this.tableSample.SplitTesterIDColumn] = value;
            }
        }
    }
    }
}
#pragma warning restore 1591
