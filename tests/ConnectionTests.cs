/*
 * xUnit tests for the procedures that read gente.ini, encrypt and decrypt text, and fill a
 * datastore's connection before it connects. Each test works in the current directory and in one
 * GxContext, so values it puts in that context's session, such as sdtGlobal, are seen by the
 * procedures it runs. The helpers wrap the encrypting and decrypting procedures and run
 * beforeconnectnet on a named datastore, returning the connection it filled. Dispose removes any
 * gente.ini a test left behind.
 */
using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Programs;
using Xunit;

namespace GeneXus.Programs.Tests
{
	public class ConnectionTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with a fresh context and
		/// an empty session.
		/// </summary>
		private GxContext context = new GxContext();

		public void Dispose()
		{
			// File.Delete does not throw when the file is absent, so tests that never wrote
			// gente.ini still dispose cleanly.
			File.Delete("gente.ini");
		}

		private string Encrypt(string text)
		{
			string encrypted;
			new pencryp64(context).execute(text, out encrypted);
			return encrypted;
		}

		private string Decrypt(string text)
		{
			string plain;
			new pdecryp64(context).execute(text, out plain);
			return plain;
		}

		private GxConnection Connect(string dataStore)
		{
			GxDataStore ds = (GxDataStore)context.GetDataStore(dataStore);
			new beforeconnectnet(context).execute(ref ds);
			return ds.Connection;
		}

		[Fact]
		public void LeegenteiniReadsAKeyOfGenteIni()
		{
			string valor;
			short ret;
			new leegenteini(context).execute("servidor", out valor, out ret);
			// Before gente.ini exists, the result code is expected to be 1.
			Assert.Equal(1, ret);
			File.WriteAllText("gente.ini", "[General]\nServidor = dbhost:1433 \nusuario=abc==\n");
			// The key is expected to match whatever its case and trailing blank, and the value to
			// lose the spaces around it.
			new leegenteini(context).execute("SERVIDOR ", out valor, out ret);
			Assert.Equal(0, ret);
			Assert.Equal("dbhost:1433", valor);
			// Only the first "=" splits key from value, so the trailing "==" stays in the value.
			new leegenteini(context).execute("usuario", out valor, out ret);
			Assert.Equal("abc==", valor);
			// A key absent from the file is expected to give code 2 and "".
			new leegenteini(context).execute("base", out valor, out ret);
			Assert.Equal(2, ret);
			Assert.Equal("", valor);
		}

		[Fact]
		public void Pdecryp64ReversesPencryp64()
		{
			string encrypted = Encrypt("contraseña secreta");
			Assert.NotEqual("contraseña secreta", encrypted);
			Convert.FromBase64String(encrypted);
			Assert.Equal("contraseña secreta", Decrypt(encrypted));
			// Valid Base64 that Encrypt64 did not produce is expected to decrypt to "".
			Assert.Equal("", Decrypt("c2VjcmV0bw=="));
			Assert.Equal("", Decrypt("not Base64!"));
			// Changing one character alters the decoded bytes, so the HMAC check fails and "" is
			// expected.
			Assert.Equal("", Decrypt(encrypted.Substring(0, 20) + (encrypted[20] == 'A' ? 'B' : 'A') + encrypted.Substring(21)));
		}

		[Fact]
		public void BeforeconnectnetSetsTheConnectionFromGenteIniThenFromTheSession()
		{
			// Each encrypted value carries two extra leading characters that the connection is
			// expected to drop: xxsa gives sa, xxs3cret gives s3cret.
			File.WriteAllText("gente.ini", "servidor=dbhost:1433\nusuario=" + Encrypt("xxsa") + "\ncontraseña=" + Encrypt("xxs3cret") + "\n");
			SdtsdtGlobal global = new SdtsdtGlobal(context);
			global.gxTpr_Base = "NOMINA";
			context.GetSession().Set("sdtGlobal", global.ToXml());

			GxConnection connection = Connect("Default");
			Assert.Equal("sa", connection.UserId);
			Assert.Equal("s3cret", connection.UserPassword);
			// The colon before the port is expected to become a comma, and Database to be the Base
			// kept in the session.
			Assert.Equal("Database=NOMINA;Server=dbhost,1433;", connection.Data);
			Assert.Equal(2, connection.ShowPrompt);
			SdtSDT_Datos_Conexion kept;
			new get_sdt_datos_conexion(context).execute(out kept);
			Assert.Equal("dbhost,1433", kept.gxTpr_Servidor);
			// The session is expected to keep the user and password encrypted, not as plain text.
			Assert.NotEqual("sa", kept.gxTpr_Usuariobd);
			Assert.Equal("sa", Decrypt(kept.gxTpr_Usuariobd));
			Assert.Equal("s3cret", Decrypt(kept.gxTpr_Contraseniabd));

			// With gente.ini gone, Master is expected to connect from the values kept in the
			// session, with database master.
			File.Delete("gente.ini");
			connection = Connect("Master");
			Assert.Equal("Database=master;Server=dbhost,1433;", connection.Data);
			Assert.Equal("sa", connection.UserId);
		}

		[Fact]
		public void BeforeconnectnetTakesContraseniaForContrasena()
		{
			// contrasenia, spelled without ñ, is expected to be read as the password key too.
			File.WriteAllText("gente.ini", "servidor=dbhost\nusuario=" + Encrypt("xxsa") + "\ncontrasenia=" + Encrypt("xxotra") + "\n");
			Assert.Equal("otra", Connect("Default").UserPassword);
			GxDataStore ds = (GxDataStore)context.GetDataStore("Master");
			Assert.Equal("Database=master;Server=dbhost;", new beforeconnectnet(context).executeUdp(ref ds).Connection.Data);
		}

		[Fact]
		public void BeforeconnectnetReportsAMissingGenteIni()
		{
			beforeconnectnet procedure = new beforeconnectnet(context);
			GxDataStore ds = (GxDataStore)context.GetDataStore("Default");
			procedure.execute(ref ds);
			// A missing gente.ini is expected to leave exactly this one message and nothing else.
			Assert.Equal(new[] { "Error: No existe el archivo gente.ini o no se puede acceder." }, procedure.GX_msglist);
		}
	}
}
