// Stand-in for the GeneXus runtime: files (GxFile) and delimited text files (the context's FileIOInstance), in GeneXus.Utils.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace GeneXus.Utils
{
	public class GxFile
	{
		private readonly string basePath;

		public GxFile( string basePath )
		{
			this.basePath = basePath;
			Source = "";
		}

		/* The file's name; a relative one is read against the base path. */
		public string Source { get; set; }

		/* 0 after the last operation succeeded, 1 after it failed. */
		public int ErrCode { get; private set; }

		private string FullName { get { return Path.Combine(basePath, Source); } }

		public void WriteAllText( string text, string encoding )
		{
			Run(() => File.WriteAllText(FullName, text, GxFileIO.TextEncoding(encoding)));
		}

		public bool Exists( )
		{
			return File.Exists(FullName);
		}

		public void Delete( )
		{
			Run(() => File.Delete(FullName));
		}

		public void Rename( string newName )
		{
			Run(() => File.Move(FullName, Path.Combine(basePath, newName)));
			if (ErrCode == 0)
				Source = newName;
		}

		private void Run( Action operation )
		{
			try
			{
				operation();
				ErrCode = 0;
			}
			catch (Exception)
			{
				ErrCode = 1;
			}
		}
	}

	/* Reads a delimited text file line by line, and each line field by field. Each call answers 0 when done. */
	public class GxFileIO
	{
		private StreamReader reader;
		private string fieldDelimiter = ",";
		private string stringDelimiter = "";
		private List<string> fields = new List<string>();
		private int nextField;

		internal static Encoding TextEncoding( string name )
		{
			return name.Length == 0 ? new UTF8Encoding(false) : Encoding.GetEncoding(name);
		}

		public short dfropen( string fileName, int recordLength, string fieldDelimiter, string stringDelimiter, string encoding )
		{
			dfrclose();
			try
			{
				reader = new StreamReader(Path.Combine(Directory.GetCurrentDirectory(), fileName), TextEncoding(encoding));
			}
			catch (Exception)
			{
				return -1;
			}
			this.fieldDelimiter = fieldDelimiter;
			this.stringDelimiter = stringDelimiter;
			return 0;
		}

		/* Moves to the next line: 1 past the last one. */
		public short dfrnext( )
		{
			string line = reader == null ? null : reader.ReadLine();
			if (line == null)
				return 1;
			fields.Clear();
			nextField = 0;
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < line.Length; i++)
			{
				if (stringDelimiter.Length > 0 && line[i] == stringDelimiter[0])
					quoted = !quoted;
				else if (!quoted && fieldDelimiter.Length > 0 && string.CompareOrdinal(line, i, fieldDelimiter, 0, fieldDelimiter.Length) == 0)
				{
					fields.Add(field.ToString());
					field.Clear();
					i += fieldDelimiter.Length - 1;
				}
				else
					field.Append(line[i]);
			}
			fields.Add(field.ToString());
			return 0;
		}

		/* The line's next field, cut to length: 1 when the line has no more. */
		public short dfrgtxt( out string text, int length )
		{
			text = "";
			if (nextField >= fields.Count)
				return 1;
			text = fields[nextField++];
			if (text.Length > length)
				text = text.Substring(0, length);
			return 0;
		}

		public short dfrclose( )
		{
			if (reader != null)
				reader.Dispose();
			reader = null;
			return 0;
		}
	}
}
