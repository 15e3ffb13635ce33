-- MwPharm database schema: the tables and views the data layer maps, and the rows the program looks up.
CREATE TABLE [dbo].[Genders] (
	[GenderId] INT IDENTITY(1,1) NOT NULL,
	[Code] INT NOT NULL PRIMARY KEY,
	[Text] NVARCHAR(50) NULL
)
GO
CREATE TABLE [dbo].[Patients] (
	[PatientId] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[RecNUM] INT NULL,
	[LastModified] DATETIME NULL,
	[Number] VARCHAR(15) NULL,
	[FullName] NVARCHAR(200) NOT NULL,
	[Dob] DATETIME NOT NULL,
	[Address] NVARCHAR(2000) NULL,
	[ZipCode] VARCHAR(32) NULL,
	[City] NVARCHAR(200) NULL,
	[Doctor] NVARCHAR(200) NULL,
	[Physician] NVARCHAR(200) NULL,
	[Ward] NVARCHAR(50) NULL,
	[RoomNumber] VARCHAR(6) NULL,
	[LastMedication] VARCHAR(30) NULL,
	[Sex] INT NOT NULL,
	[Bw] FLOAT NULL,
	[Bh] FLOAT NULL,
	[Ccr] FLOAT NULL,
	[Pathology] NVARCHAR(MAX) NULL,
	[parmcomp] INT NULL,
	[parmweg] INT NULL,
	[parmkclmethode] INT NULL,
	[parmkclmethode2] INT NULL,
	[Note] NVARCHAR(2000) NULL,
	[RenalFunction] INT NULL,
	[Race] INT NULL,
	[Ccr2] FLOAT NULL,
	[Liverfunction] FLOAT NULL,
	[Hydration] FLOAT NULL,
	[dt] FLOAT NULL,
	[Canceled] BIT NOT NULL,
	[Number2] VARCHAR(15) NULL
)
GO
CREATE TABLE [dbo].[Drugs] (
	[DrugId] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[MetaId] INT NULL,
	[RecNUM] INT NULL,
	[LastModified] DATETIME NULL,
	[DrugName] NVARCHAR(200) NOT NULL,
	[DrugNameLOC] NVARCHAR(200) NULL,
	[MetaName] NVARCHAR(200) NULL,
	[Reference] NVARCHAR(2000) NULL,
	[DUnit] VARCHAR(10) NOT NULL,
	[CUnit] VARCHAR(10) NOT NULL,
	[Nc] INT NOT NULL,
	[Calc_PO] INT NOT NULL,
	[Calc_IM] INT NOT NULL,
	[Calc_IN] INT NOT NULL,
	[Calc_IF] INT NOT NULL,
	[Calc_IFS] INT NOT NULL,
	[doscav] INT NOT NULL,
	[logconc] INT NOT NULL,
	[logparm] INT NOT NULL,
	[kclmethode] INT NOT NULL,
	[kclmethode2] INT NOT NULL,
	[pdmodel] INT NOT NULL,
	[linkcomp] INT NOT NULL,
	[Note] NVARCHAR(MAX) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[Doses] (
	[DosID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[DrugId] INT NOT NULL,
	[Dose] FLOAT NOT NULL,
	[Note] NVARCHAR(2000) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[History] (
	[HistoryId] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[PatientId] INT NOT NULL,
	[DrugId] INT NOT NULL,
	[Status] INT NOT NULL,
	[DateTime] DATETIME NOT NULL,
	[Dose] FLOAT NULL,
	[Roa] INT NULL,
	[Ndos] INT NULL,
	[Tint] FLOAT NULL,
	[Tinf] FLOAT NULL,
	[Conc] FLOAT NULL,
	[Bw] FLOAT NULL,
	[Ccr] FLOAT NULL,
	[Qec] FLOAT NULL,
	[Nec] FLOAT NULL,
	[Tec] FLOAT NULL,
	[Dec] FLOAT NULL,
	[Note] NVARCHAR(MAX) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[ParameterClasses] (
	[ParNO] INT NOT NULL PRIMARY KEY,
	[Symbol] VARCHAR(15) NOT NULL,
	[Unit] VARCHAR(15) NOT NULL
)
GO
CREATE TABLE [dbo].[ParameterValues] (
	[ParID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ParNO] INT NOT NULL,
	[ComNO] INT NOT NULL,
	[DrugId] INT NOT NULL,
	[PatientId] INT NULL,
	[Value] FLOAT NULL,
	[Sd] FLOAT NULL,
	[Status] INT NOT NULL,
	[Note] NVARCHAR(2000) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[VariableClasses] (
	[VarNO] INT NOT NULL PRIMARY KEY,
	[Symbol] VARCHAR(15) NOT NULL,
	[Unit] VARCHAR(15) NOT NULL,
	[Description] NVARCHAR(2000) NULL,
	[MinComp] INT NULL,
	[MaxComp] INT NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[ConstantValues] (
	[ConID] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[ConNO] INT NOT NULL,
	[DrugId] INT NOT NULL,
	[Value] FLOAT NULL,
	[Note] NVARCHAR(2000) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[Correlations] (
	[DrugId] INT NOT NULL,
	[PatientId] INT NOT NULL
)
GO
CREATE TABLE [dbo].[Users] (
	[UserId] INT IDENTITY(1,1) NOT NULL PRIMARY KEY,
	[Login] NVARCHAR(100) NULL,
	[Password] NVARCHAR(100) NULL,
	[Enabled] BIT NOT NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE TABLE [dbo].[ChangeLog] (
	[UserId] INT NOT NULL
)
GO
CREATE TABLE [dbo].[ProgramData] (
	[DataId] INT NOT NULL PRIMARY KEY,
	[Section] NVARCHAR(200) NULL,
	[Value] FLOAT NULL,
	[Population] FLOAT NULL,
	[Individual] FLOAT NULL,
	[Symbol] NVARCHAR(200) NULL,
	[Units] NVARCHAR(200) NULL,
	[Relative] FLOAT NULL,
	[Note] NVARCHAR(MAX) NULL
)
GO
CREATE TABLE [dbo].[SetList] (
	[SettingId] INT NOT NULL PRIMARY KEY,
	[Setting] NVARCHAR(200) NOT NULL,
	[Value] INT NOT NULL,
	[Text] NVARCHAR(200) NOT NULL,
	[Note] NVARCHAR(2000) NULL,
	[Canceled] INT NULL
)
GO
CREATE TABLE [dbo].[UnitList] (
	[UnitID] INT NOT NULL PRIMARY KEY,
	[Quantity] VARCHAR(10) NOT NULL,
	[Unit] VARCHAR(10) NOT NULL,
	[Factor] FLOAT NOT NULL,
	[Note] NVARCHAR(2000) NULL,
	[Canceled] BIT NOT NULL
)
GO
CREATE VIEW [dbo].[HistoryList] AS
SELECT d.DrugName, h.HistoryId, h.PatientId, h.DrugId, h.Status, h.DateTime, h.Dose, h.Roa, h.Ndos, h.Tint, h.Tinf,
	h.Conc, h.Bw, h.Ccr, h.Qec, h.Nec, h.Tec, h.Dec, h.Note, h.Canceled, p.Number, p.FullName, p.Dob
FROM History AS h LEFT OUTER JOIN Drugs AS d ON h.DrugId = d.DrugId LEFT OUTER JOIN Patients AS p ON h.PatientId = p.PatientId
GO
CREATE VIEW [dbo].[Events] AS
SELECT h.DateTime, p.Number, p.FullName, d.DrugName, h.Dose, h.Roa, h.Ndos, h.Tint, h.Tinf, h.Conc, h.Bw, h.Ccr,
	h.Qec, h.Nec, h.Tec, h.Dec, h.PatientId, h.HistoryId, h.DrugId
FROM History AS h INNER JOIN Drugs AS d ON h.DrugId = d.DrugId INNER JOIN Patients AS p ON h.PatientId = p.PatientId
GO
CREATE VIEW [dbo].[Dosages] AS
SELECT d.DrugName, s.Dose, s.DrugId, s.DosID
FROM Doses AS s INNER JOIN Drugs AS d ON s.DrugId = d.DrugId
GO
CREATE VIEW [dbo].[Constants] AS
SELECT d.DrugName, v.Symbol, c.Value, v.Unit, c.DrugId, c.ConID, c.ConNO
FROM ConstantValues AS c INNER JOIN Drugs AS d ON c.DrugId = d.DrugId INNER JOIN VariableClasses AS v ON c.ConNO = v.VarNO
GO
CREATE VIEW [dbo].[IndividualParameters] AS
SELECT d.DrugName, p.FullName, pv.ComNO, pc.Symbol, pv.Value, pv.Sd, pc.Unit, pv.DrugId, pv.PatientId, pv.ParNO, pv.Status
FROM ParameterValues AS pv INNER JOIN Drugs AS d ON pv.DrugId = d.DrugId INNER JOIN ParameterClasses AS pc ON pv.ParNO = pc.ParNO
	LEFT OUTER JOIN Patients AS p ON pv.PatientId = p.PatientId
WHERE pv.PatientId IS NOT NULL
GO
CREATE VIEW [dbo].[PopulationParameters] AS
SELECT d.DrugName, pv.ComNO, pc.Symbol, pv.Value, pv.Sd, pc.Unit, pv.DrugId, pv.ParNO, pv.Status
FROM ParameterValues AS pv INNER JOIN Drugs AS d ON pv.DrugId = d.DrugId INNER JOIN ParameterClasses AS pc ON pv.ParNO = pc.ParNO
WHERE pv.PatientId IS NULL
GO
CREATE VIEW [dbo].[DrugList] AS
SELECT d.DrugId, d.DrugName, m.DrugName AS Metabolite, d.Reference, CONVERT(VARCHAR(10), d.LastModified, 120) AS LastModified,
	d.LastModified AS Expr1, d.DrugNameLOC, d.DUnit, d.CUnit, d.Nc, d.Calc_PO, d.Calc_IM, d.Calc_IN, d.Calc_IF, d.Calc_IFS,
	d.pdmodel, d.kclmethode2, d.kclmethode, d.logparm, d.logconc, d.doscav
FROM Drugs AS d LEFT OUTER JOIN Drugs AS m ON d.MetaId = m.DrugId
GO
INSERT INTO [dbo].[Genders] ([Code], [Text]) VALUES (0, 'Male')
INSERT INTO [dbo].[Genders] ([Code], [Text]) VALUES (1, 'Female')
GO
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (1, 'CLm', 'L/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (2, 'Km', 'mg/L')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (3, 'Vmax', 'mg/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (4, 'fr', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (5, 'V1', 'L/kg')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (6, 'CL12', 'L/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (7, 'V2', 'L/kg')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (8, 'CL13', 'L/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (9, 'V3', 'L/kg')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (10, 'ka_po', '1/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (11, 'F_po', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (12, 't0_po', 'h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (13, 'ka_im', '1/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (14, 'F_im', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (15, 't0_im', 'h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (101, 'fu', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (102, 'fd', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (103, 'fm', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (104, 'Eec', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (201, 'EC50', 'mg/L')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (202, 'gamma', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (203, 'ke0', '1/h')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (204, 'Emax', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (205, 'E0', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (206, 'lambda', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (207, 'pNmax', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (208, 'pN0', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (301, 'C0', 'mg/L')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (302, 'D0o', 'mg')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (303, 'D0i', 'mg')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (304, 'TimeWeight', '')
INSERT INTO [dbo].[ParameterClasses] ([ParNO], [Symbol], [Unit]) VALUES (305, 'gammaSD', '')
GO
INSERT INTO [dbo].[VariableClasses] ([VarNO], [Symbol], [Unit], [Description], [MinComp], [MaxComp], [Canceled]) VALUES (1, 'Cmax', 'mg/L', 'Peak concentration target', NULL, NULL, 0)
INSERT INTO [dbo].[VariableClasses] ([VarNO], [Symbol], [Unit], [Description], [MinComp], [MaxComp], [Canceled]) VALUES (2, 'Cmin', 'mg/L', 'Trough concentration target', NULL, NULL, 0)
INSERT INTO [dbo].[VariableClasses] ([VarNO], [Symbol], [Unit], [Description], [MinComp], [MaxComp], [Canceled]) VALUES (3, 'Cav', 'mg/L', 'Average concentration target', NULL, NULL, 0)
INSERT INTO [dbo].[VariableClasses] ([VarNO], [Symbol], [Unit], [Description], [MinComp], [MaxComp], [Canceled]) VALUES (4, 'Ctox', 'mg/L', 'Toxic concentration', NULL, NULL, 0)
INSERT INTO [dbo].[VariableClasses] ([VarNO], [Symbol], [Unit], [Description], [MinComp], [MaxComp], [Canceled]) VALUES (10, 'MW', 'g/mol', 'Molar weight', NULL, NULL, 0)
GO
