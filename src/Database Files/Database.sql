-- PribeLio database schema. The build makes "Database Files/Database.mdb" from it with sqlite3.
-- AutoNumber keys are INTEGER PRIMARY KEY AUTOINCREMENT, other whole numbers INT, text compares ignore case.
CREATE TABLE States (StateID INTEGER PRIMARY KEY AUTOINCREMENT, [State Name] TEXT COLLATE NOCASE, Added BIT);
CREATE TABLE Contract (ContractID INTEGER PRIMARY KEY AUTOINCREMENT, [Contract Number] TEXT COLLATE NOCASE, StateID INT);
CREATE TABLE ContractProject (ContractID INT, ProjectID INT);
CREATE TABLE Project (ProjectID INTEGER PRIMARY KEY AUTOINCREMENT, [Project Name] TEXT COLLATE NOCASE, [Project Number] TEXT COLLATE NOCASE, StateID INT, Created DATETIME, Modified DATETIME);
CREATE TABLE Item (ItemID INTEGER PRIMARY KEY AUTOINCREMENT, [Item Number] TEXT COLLATE NOCASE, StateID INT, [Max PF] DOUBLE, [Min PF] DOUBLE, [Composite Type] INT, ShapeFactor DOUBLE, C DOUBLE, units TEXT COLLATE NOCASE, D DOUBLE, O DOUBLE, INF DOUBLE, INTINT DOUBLE, B TEXT COLLATE NOCASE, EquationType SMALLINT, MultiEqID INT, SimpleA DOUBLE, SimpleB DOUBLE, SimpleC DOUBLE);
CREATE TABLE Characteristic (CharacteristicID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT COLLATE NOCASE, StateID INT, [Equation Type] INT, TabularID INT, MultipleEquationID INT, [Spec Type] SMALLINT, [User Order] INT);
CREATE TABLE ItemChar (ItemID INT, CharacteristicID INT, Composite BIT, CompositeWeight DOUBLE, B DOUBLE);
CREATE TABLE PIC (ProjectID INT, ItemID INT, CharacteristicID INT, PICMean DOUBLE, PICDeviation DOUBLE, PICMax DOUBLE, PICMin DOUBLE, PICTarget DOUBLE);
CREATE TABLE Lot (LotID INTEGER PRIMARY KEY AUTOINCREMENT, ProjectID INT, ItemID INT, CharacteristicID INT, [Lot Number] TEXT COLLATE NOCASE);
CREATE TABLE Sample (SampleID INTEGER PRIMARY KEY AUTOINCREMENT, LotID INT, LabID INT, SplitLabID INT, [Sample Number] TEXT COLLATE NOCASE, SampleDate DATETIME, Remarks TEXT COLLATE NOCASE, TestResult DOUBLE, [Split Result] DOUBLE, [Split Sample Number] TEXT COLLATE NOCASE, ContrStateID INT, TesterID INT, SplitTesterID INT);
CREATE TABLE Lab (LabID INTEGER PRIMARY KEY AUTOINCREMENT, [Lab Name] TEXT COLLATE NOCASE, StateID INT);
CREATE TABLE TesterIDs (TesterID INTEGER PRIMARY KEY AUTOINCREMENT, LabID INT, [Tester ID] TEXT COLLATE NOCASE);
CREATE TABLE ContrState (ContrStateID INT, CName TEXT COLLATE NOCASE);
-- Sample.ContrStateID names: Import reads the words, Export writes them.
INSERT INTO ContrState (ContrStateID, CName) VALUES (0, 'Contractor'), (1, 'Owner');
CREATE TABLE Tabular (TabularID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT COLLATE NOCASE, StateID INT, NumberOfColumns INT, MinRange INT, MaxRange INT);
CREATE TABLE TabularData (DataID INTEGER PRIMARY KEY AUTOINCREMENT, TabularID INT, [Pay Factor] DOUBLE, [Quality Measure] INT, ColumnNumber INT, MinRange INT, MaxRange INT);
CREATE TABLE [Multiple Pay Equation] (MultipleID INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT COLLATE NOCASE, StateID INT);
CREATE TABLE [Multiple Pay Equation Data] (MultipleDataID INTEGER PRIMARY KEY AUTOINCREMENT, MultipleID INT, [Number of Equations] INT,
  Type1 INT, Type2 INT, Type3 INT, Type4 INT, Intercept1 DOUBLE, Intercept2 DOUBLE, Intercept3 DOUBLE, Intercept4 DOUBLE,
  FirstSlope1 DOUBLE, FirstSlope2 DOUBLE, FirstSlope3 DOUBLE, FirstSlope4 DOUBLE, SecondSlope1 DOUBLE, SecondSlope2 DOUBLE, SecondSlope3 DOUBLE, SecondSlope4 DOUBLE,
  ThirdSlope1 DOUBLE, ThirdSlope2 DOUBLE, ThirdSlope3 DOUBLE, ThirdSlope4 DOUBLE, ZRange1 DOUBLE, ZRange2 DOUBLE, ZRange3 DOUBLE, ZType INT, MinRange INT, MaxRange INT);
CREATE TABLE SavedAnalyses (AnalysisID INTEGER PRIMARY KEY AUTOINCREMENT, AnalysisName TEXT COLLATE NOCASE, StateID INT, ItemID INT, AnalysisType INT, OutputType INT, ItemType INT);
CREATE TABLE AnalysisCharacteristic (AnalysisID INT, CharacteristicID INT);
CREATE TABLE AnalysisContractor (AnalysisID INT, ContractorID INT);
CREATE TABLE AnalysisProject (AnalysisID INT, ProjectID INT);
CREATE TABLE SavedReports (ReportID INTEGER PRIMARY KEY AUTOINCREMENT, ReportName TEXT COLLATE NOCASE);
CREATE TABLE ReportAnalysis (ReportID INT, AnalysisID INT);
