// A short example of a caller: it does what a GeneXus application does to print one receipt header line.
using System;
using System.Configuration;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using Mono.Data.Sqlite;

namespace GeneXus.Programs.Example
{
	public static class Program
	{
		public static void Main( )
		{
			string database = ConfigurationManager.AppSettings["Connection-Default-DB"];
			// The database is built only when its file is absent; later runs reuse the existing
			// file and skip the schema and seed row.
			if (!File.Exists(database))
			{
				using (SqliteConnection db = new SqliteConnection("Data Source=" + database))
				{
					db.Open();
					string sql = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
					// The insert is appended straight after the schema text, so schema.sql must
					// end its last statement with a semicolon.
					new SqliteCommand(sql + "INSERT INTO [CentroCo] VALUES ('CC01', 'Administracion');", db).ExecuteNonQuery();
				}
			}
			GxContext context = new GxContext();
			// The data stores are loaded into the context before the context is handed to the
			// program objects below.
			DataStoreUtil.LoadDataStores(context);

			string[] pal, val, id;
			short ult;
			new pcardatcabezal(context).execute(new DateTime(2026, 3, 31), new DateTime(2026, 4, 5), 202603, "Marzo 2026", "M", 1234, "Perez, Juan",
				"1.234.567-8", new DateTime(2020, 1, 2), new DateTime(2020, 1, 2), 1, 7, "Cajero", 3, 45, "Categoria A", 1, 2, "CC01", "Empresa SA",
				"BPS 99", new[] { 111 }, "RUT 21", "Montevideo", 123456, "", 0, 1, new[] { "Efectivo" }, "Recibo", "Mensual",
				out pal, out val, out id, out ult);
			string linea = "/COMIENZOPLANTILLA NUMFUN.. NOMFUN.............. FCAR.... CCOS. CCOSDES......... /FINPLANTILLA";
			new psusticlaves(context).execute(ref linea, ref pal, ref val, ref id);
			string ret;
			new grababinario(context).execute("receipt.txt", linea, out ret);
			context.CloseConnections();
			// An empty ret is taken as a successful write.
			Console.WriteLine(ret == "" ? linea : "Could not write receipt.txt");
		}
	}
}
