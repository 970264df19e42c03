/*
 * Tests the procedures that read the payroll tables, against a SQLite file rebuilt for every test.
 * The constructor deletes the file, runs the schema script through Run, and only then loads the
 * data stores on the shared context. Each test then inserts its own rows with Run, calls one
 * procedure, and checks its out or ref results. Dispose closes the context's connections after
 * each test.
 */
using System;
using System.IO;
using System.Linq;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Mono.Data.Sqlite;
using Xunit;

namespace GeneXus.Programs.Tests
{
	/* Each test runs on a database made from src/schema.sql, at the file that App.config names, with the rows that it writes. */
	public class DataProcedureTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new class instance for every test, so each test gets its own context and
		/// a freshly built database.
		/// </summary>
		private readonly GxContext context = new GxContext();

		public DataProcedureTests()
		{
			// File.Delete does not throw when the file is absent, so the first run starts cleanly
			// too.
			File.Delete("payroll-tests.db");
			// The schema is read from the build output directory, not the current directory.
			Run(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql")));
			// Loaded after the tables exist, so the procedures run against the schema just
			// created.
			DataStoreUtil.LoadDataStores(context);
		}

		public void Dispose()
		{
			context.CloseConnections();
		}

		private static void Run(string sql, params object[] parameters)
		{
			using (SqliteConnection db = new SqliteConnection("Data Source=payroll-tests.db"))
			{
				db.Open();
				using (SqliteCommand command = new SqliteCommand(sql, db))
				{
					for (int i = 0; i < parameters.Length; i++)
						command.Parameters.AddWithValue("@p" + i, parameters[i]);
					command.ExecuteNonQuery();
				}
			}
		}

		[Fact]
		public void PgetdesccostoGivesACostCentreDescription()
		{
			Run("INSERT INTO CentroCo VALUES ('CC01', 'Administracion')");
			// desc starts as "x", so the second call shows that an unknown id overwrites it with
			// "" rather than leaving it unchanged.
			string id = "CC01", desc = "x";
			// The first call uses the parameterless constructor and the second passes the shared
			// context; the assertions show both read the inserted row or its absence.
			new pgetdesccosto().execute(ref id, ref desc);
			Assert.Equal("Administracion", desc);
			id = "CC02";
			new pgetdesccosto(context).execute(ref id, ref desc);
			Assert.Equal("", desc);
		}

		[Fact]
		public void PcardatcabezalFillsTheHeader()
		{
			Run("INSERT INTO CentroCo VALUES ('CC01', 'Administracion')");
			string[] pal, val, id;
			short ult;
			// The name " Perez, Juan " and the cost centre " CC01 " are passed with spaces and
			// come back trimmed. DateTime.MinValue as the receipt date gives the blank pattern "
			// /  /  ". EMPBSE and VIADES come out as the second element of their arrays, "222" and
			// "Banco".
			new pcardatcabezal(context).execute(new DateTime(2026, 3, 31), new DateTime(2026, 4, 5), 202603, "Marzo 2026", "M", 1234, " Perez, Juan ",
				"1.234.567-8", new DateTime(2020, 1, 2), DateTime.MinValue, 2, 7, "Cajero", 3, 45, "Categoria A", 1, 2, " CC01 ", "Empresa SA",
				"BPS 99", new[] { 111, 222 }, "RUT 21", "Montevideo", 123456789012L, "Saldo", 10.5m, 2, new[] { "Efectivo", "Banco" }, "Recibo", "Mensual",
				out pal, out val, out id, out ult);
			// ult is the number of keywords filled.
			Assert.Equal(28, ult);
			// pal, val and id are parallel arrays: the value and marker of a keyword sit at the
			// same index as the keyword. A keyword that is absent would give index -1 and throw.
			Func<string, string> value = keyword => val[Array.IndexOf(pal, keyword)];
			Assert.Equal("Perez, Juan", value("NOMFUN"));
			Assert.Equal("1234", value("NUMFUN"));
			Assert.Equal("31/03/26", value("FCAR"));
			Assert.Equal("  /  /  ", value("FREC"));
			Assert.Equal("222", value("EMPBSE"));
			Assert.Equal("123456789012", value("EMPMTSS"));
			Assert.Equal("Administracion", value("CCOSDES"));
			// The period 202603 and the type "M" are joined with one space.
			Assert.Equal("202603 M", value("LIQ"));
			Assert.Equal("Banco", value("VIADES"));
			// The balance 10.5 is shown with two decimals after its label.
			Assert.Equal("Saldo 10.50", value("IMPSAL"));
			Assert.Equal("D", id[Array.IndexOf(pal, "CCOSDES")]);
		}

		[Fact]
		public void PbuscabasicoGivesTheDescriptionAndAmountOfABasic()
		{
			// Basic 1 has rows for 5 and 6; asking for 5 must return 25000.5, not 30000.
			Run("INSERT INTO Basicos VALUES (1, 'Basico peon'); INSERT INTO Basicos1 VALUES (1, 5, 25000.5, 'CC01'); INSERT INTO Basicos1 VALUES (1, 6, 30000, 'CC01')");
			string desc;
			decimal imp;
			new pbuscabasico(context).execute(1, 5, out desc, out imp);
			Assert.Equal("Basico peon", desc);
			Assert.Equal(25000.5m, imp);
		}

		[Fact]
		public void PcargaimponiblesReadsTheTaxableAmountsWithAndWithoutIncNamni()
		{
			Run("INSERT INTO HisLiqFu VALUES (202603, 7, 100, 1000, 2000, 300, 4000, 500, 60)");
			int liq = 202603, fun = 7;
			decimal incNamni = 0, graIrpf = 0, incremento = 0, deduc = 0, gra = 0, noGra = 0, svag = 0;
			new pcargaimponibles(context).execute(ref liq, ref fun, ref incNamni, ref graIrpf, ref incremento, ref deduc, ref gra, ref noGra, ref svag);
			// With incNamni 0, the 100 column is added to the next two: 1000 + 100 = 1100 and 2000
			// + 100 = 2100. The other four come through unchanged.
			Assert.Equal(new[] { 1100m, 2100m, 300m, 4000m, 500m, 60m }, new[] { graIrpf, incremento, deduc, gra, noGra, svag });
			// With incNamni 1 the 100 is not added, giving 1000 and 2000.
			incNamni = 1;
			new pcargaimponibles(context).execute(ref liq, ref fun, ref incNamni, ref graIrpf, ref incremento, ref deduc, ref gra, ref noGra, ref svag);
			Assert.Equal(new[] { 1000m, 2000m }, new[] { graIrpf, incremento });
		}

		[Fact]
		public void PapoimponiblesMarksTheContributionsByClass()
		{
			Run("INSERT INTO Concept VALUES (10, 'M'); INSERT INTO Concept VALUES (11, 'I'); INSERT INTO Concept VALUES (12, 'K'); INSERT INTO Concept VALUES (13, 'X');" +
				"INSERT INTO Aporte1 VALUES (1, 10, 15); INSERT INTO Aporte1 VALUES (2, 11, 10.5); INSERT INTO Aporte1 VALUES (3, 12, 12); INSERT INTO Aporte1 VALUES (4, 13, 3)");
			decimal[][] montep = Table(), irpf = Table(), irnr = Table();
			// A value planted in row 4 is zeroed by the call, showing the tables are cleared
			// before they are filled.
			montep[4][0] = 9;
			new papoimponibles(context).execute(ref montep, ref irpf, ref irnr);
			Assert.Equal(new[] { 1m, 15m }, montep[0]);
			Assert.Equal(new[] { 1m, 10.5m }, irpf[1]);
			Assert.Equal(new[] { 1m, 12m }, irnr[2]);
			Assert.Equal(new[] { 0m, 0m }, montep[4]);
			Assert.Equal(new[] { 0m, 0m }, montep[3]);
			Assert.Equal(new[] { 0m, 0m }, irpf[0]);
			decimal[][] irnrUdp = Table();
			// executeUdp returns the irnr table, whose row 2 holds contribution 3.
			Assert.Equal(new[] { 1m, 12m }, new papoimponibles(context).executeUdp(ref montep, ref irpf, ref irnrUdp)[2]);
		}

		private static decimal[][] Table()
		{
			// 99 rows of two cells each.
			decimal[][] table = new decimal[99][];
			for (int i = 0; i < 99; i++)
				table[i] = new decimal[2];
			return table;
		}

		[Fact]
		public void PcardatatadicionalFormatsEachAttributeByType()
		{
			// Attribute 7 has no FunAtrib row, so only six keywords are produced. Of the rows for
			// attribute 5, only 10 appears in AD5.
			Run("INSERT INTO FunAtrib VALUES (1, 'NU', 'F', 2); INSERT INTO FunAtrib VALUES (2, 'AN', 'F', 0); INSERT INTO FunAtrib VALUES (3, 'FE', 'F', 0);" +
				"INSERT INTO FunAtrib VALUES (4, 'CH', 'F', 0); INSERT INTO FunAtrib VALUES (5, 'NU', 'C', 0); INSERT INTO FunAtrib VALUES (6, 'NU', 'F', 5);" +
				"INSERT INTO FunAtrVa VALUES (7, 1, 0, NULL, NULL, 1234.5); INSERT INTO FunAtrVa VALUES (7, 2, 0, ' texto ', NULL, NULL);" +
				"INSERT INTO FunAtrVa VALUES (7, 3, 0, NULL, '2026-03-05', NULL); INSERT INTO FunAtrVa VALUES (7, 4, 0, 'S', NULL, NULL);" +
				"INSERT INTO FunAtrVa VALUES (7, 5, 1, NULL, NULL, 10); INSERT INTO FunAtrVa VALUES (7, 5, 2, NULL, NULL, 20); INSERT INTO FunAtrVa VALUES (8, 5, 3, NULL, NULL, 30);" +
				"INSERT INTO FunAtrVa VALUES (7, 6, 0, NULL, NULL, 1.23456)");
			short[] ids = new short[100];
			for (short i = 0; i < 7; i++)
				ids[i] = (short)(i + 1);
			string[] pal = new string[100], val = new string[100], id = new string[100];
			short ult = 0;
			new pcardatatadicional(context).execute(7, 1, ref ids, ref pal, ref val, ref id, ref ult);
			Assert.Equal(6, ult);
			Assert.Equal(new[] { "AD1", "AD2", "AD3", "AD4", "AD5", "AD6" }, pal.Take(6));
			// NU values get the decimals from the fourth FunAtrib column: 1234.5 with 2 gives
			// 1234.50, and 1.23456 with 5 keeps five. Numbers are right-padded with spaces. AN
			// text is trimmed and FE dates print as dd/MM/yy.
			Assert.Equal(new[] { "           1234.50", "texto", "05/03/26", "S", "                10", "               1.23456" }, val.Take(6));
			// Numeric attributes get "D"; text, date and character attributes get "I".
			Assert.Equal(new[] { "D", "I", "I", "I", "D", "D" }, id.Take(6));
		}

		[Fact]
		public void PparlbWritesTheStoredBinaryToAFileNamedWithItsExtension()
		{
			// The binary value is bound as @p0.
			Run("INSERT INTO Parametr VALUES ('RECIBO', 'LOGO', 0, 'png', @p0)", new byte[] { 137, 80, 78, 71, 0, 255 });
			string ruta, ext;
			short ret;
			new pparlb(context).execute("RECIBO", "LOGO", out ruta, out ext, out ret);
			Assert.Equal(0, ret);
			Assert.Equal("png", ext);
			// The temporary file name has the stored extension appended after ".tmp".
			Assert.EndsWith(".tmp.png", ruta);
			Assert.Equal(new byte[] { 137, 80, 78, 71, 0, 255 }, File.ReadAllBytes(ruta));
			File.Delete(ruta);
			// A missing parameter answers ret 1 with an empty path.
			new pparlb(context).execute("RECIBO", "FIRMA", out ruta, out ext, out ret);
			Assert.Equal(1, ret);
			Assert.Equal("", ruta);
		}
	}
}
