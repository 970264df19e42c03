/*
 * Tests the text procedures used to build printed receipts: control-code lines, print conditions,
 * template analysis, keyword substitution, footer filling, and conversions of quantities, quotes
 * and dates. None of them writes database rows. Each test creates its procedures on a shared
 * context and checks their out or ref results.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Programs;
using Xunit;

// The tests share the current directory (gente.ini, the test database): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeneXus.Programs.Tests
{
	public class TextProcedureTests
	{
		private readonly GxContext context = new GxContext();

		[Fact]
		public void PcomcontrolDecodesControlCharactersUpToTheComment()
		{
			// The codes before "//" become the characters asserted below, and the comment is
			// ignored.
			string linea = "/CONTROL 027 069 015 // comment", comando = "";
			new pcomcontrol(context).execute(ref linea, ref comando);
			Assert.Equal("\u001bE\u000f", comando);
			linea = "/CONTROL 027 069";
			// comando is replaced, not appended to: it still holds the previous result on entry.
			// Without a comment, the last code runs to the end of the line.
			new pcomcontrol(context).execute(ref linea, ref comando);
			Assert.Equal("\u001bE", comando);
		}

		/// <summary>
		/// "cero" prints only a zero written with a comma, "0,00". "nocero" prints "0.50" but not "
		/// 0.00". "blanco" prints an all-blank value, and "noblanco" prints any non-empty one.
		/// </summary>
		[Theory]
		[InlineData("cero", "0,00", "S")]
		[InlineData("cero", "0,01", "N")]
		[InlineData("nocero", "0.50", "S")]
		[InlineData("nocero", " 0.00", "N")]
		[InlineData("blanco", "   ", "S")]
		[InlineData("blanco", " x ", "N")]
		[InlineData("noblanco", "x", "S")]
		[InlineData("noblanco", "", "N")]
		public void PcomandoimpAnswersWhetherToPrint(string comando, string valor, string expected)
		{
			string imprime;
			new pcomandoimp(context).execute(comando, valor, out imprime);
			Assert.Equal(expected, imprime);
		}

		[Fact]
		public void Pbuscf2AnalysesATemplate()
		{
			short comfin, modo, columnas, largo, error;
			// The start and end commands give comfin 1, and /MODO PANTALLA gives modo 1. IMPU
			// fields mean one column. largo 16 is the width of "IMPLETRAS1......", 10 letters plus
			// 6 dots.
			new pbuscf2(context).execute("/COMIENZOPLANTILLA /MODO PANTALLA\nCU1 DESU1 IMPUH1....\nIMPLETRAS1...... X\n/FINPLANTILLA", out comfin, out modo, out columnas, out largo, out error);
			Assert.Equal(new short[] { 1, 1, 1, 16, 0 }, new[] { comfin, modo, columnas, largo, error });
			// With no end command comfin is 0. IMPH fields without U mean two columns, and with no
			// IMPLETRAS field largo stays 0.
			new pbuscf2(context).execute("/COMIENZOPLANTILLA\nCH1 IMPH1...", out comfin, out modo, out columnas, out largo, out error);
			Assert.Equal(new short[] { 0, 0, 2, 0, 0 }, new[] { comfin, modo, columnas, largo, error });
		}

		[Fact]
		public void Pbuscf2GivesError1WhenATemplateMixesOneAndTwoColumns()
		{
			short comfin, modo, columnas, largo, error;
			// IMPUH1 is a one-column field and IMPH2 a two-column field, so the mix gives error 1.
			new pbuscf2(context).execute("CU1 IMPUH1.... IMPH2....", out comfin, out modo, out columnas, out largo, out error);
			Assert.Equal(1, error);
		}

		[Fact]
		public void Pctlpla1CountsTheDetailLines()
		{
			short lineas;
			// In two-column mode every IMPH field counts, giving 3. In one-column mode only the
			// IMPUH fields count, giving 2.
			new pctlpla1(context).execute("IMPH1.... IMPH2....\nIMPH3....", 2, out lineas);
			Assert.Equal(3, lineas);
			new pctlpla1(context).execute("IMPUH1.... IMPUH2.... IMPH3....", 1, out lineas);
			Assert.Equal(2, lineas);
		}

		[Fact]
		public void PsusticlavesReplacesKeywordsAlignedToTheirLength()
		{
			// A field is a keyword plus its dots, so NOMFUN...... is 12 wide and NUMFUN.. is 8.
			// "I" pads the value on the right ("Juan Perez" plus 2 spaces). "D" right-aligns it ("
			// 123"), and a longer value keeps its last characters: "12345678" in the 5-wide CED..
			// becomes "45678". The template commands are blanked to their own length, 19 and 14
			// spaces.
			string linea = "/COMIENZOPLANTILLA Nombre: NOMFUN...... Nro: NUMFUN.. CED.. /FINPLANTILLA", lineaUdp = linea;
			string[] pal = { "NOMFUN", "NUMFUN", "CED", "" }, val = { "Juan Perez", "123", "12345678" }, id = { "I", "D", "D" };
			new psusticlaves(context).execute(ref linea, ref pal, ref val, ref id);
			Assert.Equal("                   Nombre: Juan Perez   Nro:      123 45678" + new string(' ', 14), linea);
			new psusticlaves(context).executeUdp(ref lineaUdp, ref pal, ref val, ref id);
			Assert.Equal(linea, lineaUdp);
		}

		[Fact]
		public void PcardatpieFillsTheFooter()
		{
			string firma = "Firma";
			string[] pal = new string[60], val = new string[60], id = new string[60];
			// ult is 2 on entry and 36 after the call.
			short ult = 2;
			Footer("N", ref firma, ref pal, ref val, ref id, ref ult);
			Assert.Equal(36, ult);
			// Amounts use thousands separators and two decimals in 14 characters. The liquid -1000
			// is negative, so only the negative footer text is shown.
			Assert.Equal("      1,234.50", Value(pal, val, "IMPJUB"));
			Assert.Equal("Imp. IRNR", Value(pal, val, "LTIMPIRPF"));
			Assert.Equal("", Value(pal, val, "IMPDED"));
			Assert.Equal("     -1,000.00", Value(pal, val, "IMPLIQ"));
			Assert.Equal("", Value(pal, val, "TEXTPIEPOS"));
			Assert.Equal("Negativo", Value(pal, val, "TEXTPIENEG"));
			// The amount in words is split into lines of at most 20 characters (the 20 passed to
			// the procedure): "MENOS MIL PESOS CON" fits in 19, and the rest moves to the next
			// line.
			Assert.Equal("MENOS MIL PESOS CON", Value(pal, val, "IMPLETRAS1"));
			Assert.Equal("00/100", Value(pal, val, "IMPLETRAS2"));
			Assert.Equal("", Value(pal, val, "IMPLETRAS3"));
			Assert.Equal("D", id[Array.IndexOf(pal, "IMPJUB")]);
		}

		[Fact]
		public void PcardatpieLeavesOnlyQuoteAndSignatureWhenTheReceiptContinues()
		{
			string firma = "Firma";
			string[] pal = new string[60], val = new string[60], id = new string[60];
			short ult = 0;
			Footer("S", ref firma, ref pal, ref val, ref id, ref ult);
			// With continua "S", every value is blank except the quote and the signature.
			for (int i = 0; i < ult; i++)
				Assert.Equal(pal[i] == "COTIZA" ? "42.15" : pal[i] == "FIRMA" ? "Firma" : "", val[i]);
		}

		/// <summary>
		/// Every amount and text is fixed, so the two footer tests differ only in continua and the
		/// starting ult.
		/// </summary>
		private void Footer(string continua, ref string firma, ref string[] pal, ref string[] val, ref string[] id, ref short ult)
		{
			new pcardatpie(context).execute(1234.5m, 2000m, 0m, 300m, 2100m, 5000m, 6000m, 0m, -1000m, "Liquido", "Pie 1", "Pie 2", "Negativo", "Positivo",
				"MENOS MIL PESOS CON 00/100", 20, "42.15", 1, "Adicional", continua, ref firma, "CB001", "SVAG", "10.00", "Banco", "Suc", "123", "Transf", ref pal, ref val, ref id, ref ult);
		}

		private static string Value(string[] pal, string[] val, string keyword)
		{
			return val[Array.IndexOf(pal, keyword)];
		}

		[Fact]
		public void ConversionsOfQuantitiesQuotesAndDates()
		{
			// 7.30 with fraccion 0.6 gives 7.5; with fraccion 0 the quantity is returned
			// unchanged.
			decimal cantidad = 7.30m, fraccion = 0.6m, salida = 0;
			new pcantdecimal(context).execute(ref cantidad, ref fraccion, ref salida);
			Assert.Equal(7.5m, salida);
			fraccion = 0;
			new pcantdecimal(context).execute(ref cantidad, ref fraccion, ref salida);
			Assert.Equal(7.30m, salida);

			decimal cotizacion = 41.5m;
			string texto = "";
			new peditacotizacion(context).execute(ref cotizacion, ref texto);
			// A two-decimal quote keeps two decimals, while 41.1234 keeps all four.
			Assert.Equal("    41.50", texto);
			cotizacion = 41.1234m;
			new peditacotizacion(context).execute(ref cotizacion, ref texto);
			Assert.Equal("    41.1234", texto);

			DateTime fecha = new DateTime(2026, 3, 5);
			string aaaammdd = "";
			new pdtocaaaammdd(context).execute(ref fecha, ref aaaammdd);
			Assert.Equal("20260305", aaaammdd);
			// An empty date gives an empty string, not "00010101".
			fecha = DateTime.MinValue;
			new pdtocaaaammdd(context).execute(ref fecha, ref aaaammdd);
			Assert.Equal("", aaaammdd);
		}

		[Fact]
		public void GrababinarioWritesTheFileOrAnswersE()
		{
			// The text is written unchanged, with \n line breaks. Writing into a directory that
			// does not exist answers "E".
			string archivo = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt"), ret;
			new grababinario(context).execute(archivo, "linea 1\nlinea 2", out ret);
			Assert.Equal("", ret);
			Assert.Equal("linea 1\nlinea 2", File.ReadAllText(archivo));
			File.Delete(archivo);
			new grababinario(context).execute(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "x.txt"), "x", out ret);
			Assert.Equal("E", ret);
		}
	}
}
