-- The payroll tables that the procedures' cursors read, with the columns that their statements name.
-- SQL Server types that SQLite also takes; keys as the statements' WHERE and ORDER BY clauses show.
CREATE TABLE [CentroCo] (
	[CCId] nvarchar(12) NOT NULL PRIMARY KEY,
	[CCDesc] nvarchar(20) NULL
);
CREATE TABLE [Basicos] (
	[BasId] smallint NOT NULL PRIMARY KEY,
	[BasDesc] nvarchar(45) NULL
);
CREATE TABLE [Basicos1] (
	[BasId] smallint NOT NULL REFERENCES [Basicos] ([BasId]),
	[CarId] smallint NOT NULL,
	[BasImp] decimal(14,2) NULL,
	[CCId] nvarchar(12) NULL,
	PRIMARY KEY ([BasId], [CarId])
);
CREATE TABLE [HisLiqFu] (
	[HLFCorLiq] int NOT NULL,
	[FunId] int NOT NULL,
	[HLFImIRPFn] decimal(14,2) NULL,
	[HLFImIRPF] decimal(14,2) NULL,
	[HLFImIRPFc] decimal(14,2) NULL,
	[HLFImDeduc] decimal(14,2) NULL,
	[HLFImJub] decimal(14,2) NULL,
	[HLFImNoGra] decimal(14,2) NULL,
	[HLFImSVAG] decimal(14,2) NULL,
	PRIMARY KEY ([HLFCorLiq], [FunId])
);
CREATE TABLE [Concept] (
	[ConId] smallint NOT NULL PRIMARY KEY,
	[ConClase] nchar(1) NULL
);
CREATE TABLE [Aporte1] (
	[AporId] smallint NOT NULL,
	[AporConId] smallint NOT NULL,
	[AporPorGra] decimal(7,3) NULL,
	PRIMARY KEY ([AporId], [AporConId])
);
CREATE TABLE [Parametr] (
	[ParTabla] nchar(10) NOT NULL,
	[ParParamet] nchar(10) NOT NULL,
	[ParIndice] smallint NOT NULL,
	[ParValorCa] nvarchar(100) NULL,
	[ParBinario] image NULL,
	PRIMARY KEY ([ParTabla], [ParParamet], [ParIndice])
);
CREATE TABLE [FunAtrib] (
	[FunAId] smallint NOT NULL PRIMARY KEY,
	[FunATipo] nchar(2) NOT NULL,
	[FunATabla] nchar(1) NULL,
	[FunADecima] smallint NOT NULL
);
CREATE TABLE [FunAtrVa] (
	[FunId] int NOT NULL,
	[FunAId] smallint NOT NULL REFERENCES [FunAtrib] ([FunAId]),
	[FunAL] smallint NOT NULL,
	[FunAValor] nvarchar(200) NULL,
	[FunAValF] datetime NULL,
	[FunAValN] decimal(18,5) NULL,
	PRIMARY KEY ([FunId], [FunAId], [FunAL])
);
