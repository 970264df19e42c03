// Stand-in for the GeneXus runtime: the base of every procedure (GeneXus.Procedure).
using System;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		protected bool IsMain;
		public msglist GX_msglist = new msglist();

		public abstract void initialize( );

		public abstract void cleanup( );

		/* A procedure called by an application hands control back to it: nothing here ends the process. */
		protected void ExitApp( )
		{
		}

		public static WaitCallback PropagateCulture( WaitCallback callback )
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			return delegate ( object state )
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}

		/* AES with a key derived from the key text: the random IV, the cipher text and an HMAC of both, in Base64. */
		protected string Encrypt64( string text, string key )
		{
			using (Aes aes = CreateAes(key))
			using (ICryptoTransform encryptor = aes.CreateEncryptor())
			{
				byte[] plain = Encoding.UTF8.GetBytes(text);
				byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
				byte[] all = new byte[aes.IV.Length + cipher.Length + MacLength];
				aes.IV.CopyTo(all, 0);
				cipher.CopyTo(all, aes.IV.Length);
				Mac(aes.Key, all).CopyTo(all, all.Length - MacLength);
				return Convert.ToBase64String(all);
			}
		}

		/// <summary>
		/// GeneXus's own Decrypt64 uses Twofish with a hexadecimal key, so text it encrypted does
		/// not decrypt here. This stub gives "" for text that is not Base64, not whole AES blocks,
		/// or fails the HMAC check.
		/// </summary>
		protected string Decrypt64( string text, string key )
		{
			byte[] all;
			try
			{
				all = Convert.FromBase64String(text);
			}
			catch (FormatException)
			{
				return "";
			}
			using (Aes aes = CreateAes(key))
			{
				int ivLength = aes.IV.Length;
				int cipherLength = all.Length - ivLength - MacLength;
				if (cipherLength <= 0 || cipherLength % ivLength != 0 || Convert.ToBase64String(Mac(aes.Key, all)) != Convert.ToBase64String(all, all.Length - MacLength, MacLength))
					return "";
				byte[] iv = new byte[ivLength];
				Array.Copy(all, iv, ivLength);
				aes.IV = iv;
				using (ICryptoTransform decryptor = aes.CreateDecryptor())
					return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(all, ivLength, cipherLength));
			}
		}

		private const int MacLength = 32;

		private static byte[] Mac( byte[] key, byte[] all )
		{
			using (HMACSHA256 hmac = new HMACSHA256(key))
				return hmac.ComputeHash(all, 0, all.Length - MacLength);
		}

		private static Aes CreateAes( string key )
		{
			Aes aes = Aes.Create();
			using (SHA256 sha = SHA256.Create())
				aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
			return aes;
		}
	}
}
