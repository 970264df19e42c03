// Stand-in for the GeneXus runtime's data access (GeneXus.Data.NTier): each cursor's statement runs as generated
// on SQLite through Mono.Data.Sqlite, less SQL Server's table hint WITH (NOLOCK). A datastore's SQLite file is the
// appSettings value Connection-<datastore>-DB (a relative path resolves against the current directory).
using System;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;
using GeneXus.Application;
using Mono.Data.Sqlite;

namespace GeneXus.Data.NTier
{
	public interface IGxDataStore
	{
	}

	public class GxConnection
	{
		public string UserId { get; set; }
		public string UserPassword { get; set; }
		public string Data { get; set; }
		public int ShowPrompt { get; set; }
	}

	public class GxDataStore : IGxDataStore
	{
		private SqliteConnection db;

		public GxDataStore( string id )
		{
			Id = id;
			Connection = new GxConnection();
		}

		public string Id { get; private set; }
		public GxConnection Connection { get; private set; }
		internal string DatabaseFile { get; set; }

		internal SqliteConnection Open( )
		{
			if (db == null)
			{
				if (string.IsNullOrEmpty(DatabaseFile))
					throw new InvalidOperationException("Datastore " + Id + " has no database: set Connection-" + Id + "-DB in the application's config.");
				// Only DatabaseFile opens the SQLite file here. The Connection's UserId,
				// UserPassword and Data, from which the GeneXus runtime builds its connection, are
				// never read.
				db = new SqliteConnection("Data Source=" + DatabaseFile);
				db.Open();
			}
			return db;
		}

		internal void Close( )
		{
			if (db != null)
				db.Dispose();
			db = null;
		}
	}

	public static class DataStoreUtil
	{
		public static void LoadDataStores( IGxContext context )
		{
			foreach (string key in ConfigurationManager.AppSettings.AllKeys)
			{
				if (key.StartsWith("Connection-") && key.EndsWith("-DB"))
					((GxDataStore)context.GetDataStore(key.Substring(11, key.Length - 14))).DatabaseFile = Path.GetFullPath(ConfigurationManager.AppSettings[key]);
			}
		}
	}

	/// <summary>
	/// These enums hold only the few members this program names; the GeneXus runtime's enums have
	/// many more.
	/// </summary>
	public enum GXType { Int16, Int32, NChar, NVarChar }

	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 1 }

	public enum GxCacheFrequency { OFF }

	public class ParDef
	{
		/// <summary>
		/// Only the name is kept; type, length and decimals are ignored here, whereas GeneXus uses
		/// them to bind the parameter.
		/// </summary>
		public ParDef( string name, GXType type, int length, int decimals )
		{
			Name = name;
		}

		public string Name { get; private set; }
	}

	public class CursorDef
	{
		/// <summary>
		/// Only the statement and the parameters are kept; the error mask, update flag, fetch size,
		/// cache frequency and the other settings have no effect in this stub.
		/// </summary>
		public CursorDef( string name, string statement, bool hasNestedCursor, GxErrorMask errorMask, bool forUpdate, IDataStoreHelper parent, object[] parameters, int fetchSize, GxCacheFrequency cacheFrequency, bool isGlobal, bool blockFetch )
		{
			Statement = statement;
			Parameters = parameters;
		}

		public string Statement { get; private set; }
		public object[] Parameters { get; private set; }
	}

	public interface ICursor
	{
	}

	/* A cursor's definition and, while it is open, its command, rows and status. */
	public abstract class Cursor : ICursor
	{
		protected Cursor( CursorDef definition )
		{
			Definition = definition;
		}

		internal CursorDef Definition { get; private set; }
		internal SqliteCommand Command { get; set; }
		internal SqliteDataReader Reader { get; set; }
		internal int Status { get; set; }
		internal object[] DynConstraints { get; set; }
	}

	public class ForEachCursor : Cursor
	{
		public ForEachCursor( CursorDef definition ) : base(definition)
		{
		}
	}

	public interface IFieldSetter
	{
	}

	public interface IFieldGetter
	{
		int getInt( int column );
		short getShort( int column );
		decimal getDecimal( int column );
		string getString( int column, int length );
		DateTime getGXDate( int column );
		bool wasNull( int column );
		string getBLOBFile( int column, string extension, string name );
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors( );
		void getResults( int cursor, IFieldGetter rslt, object[] buf );
		void setParameters( int cursor, IFieldSetter stmt, object[] parms );
		object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints );
	}

	public class DataStoreHelperBase
	{
		/* Joins a condition to a WHERE clause with "and". */
		public void AddWhere( StringBuilder whereString, string condition )
		{
			whereString.Append(whereString.Length == 0 ? " WHERE " : " and ").Append(condition);
		}

		/* A cursor with no dynamic statement runs its own: null says so. */
		public virtual object[] getDynamicStatement( int cursor, IGxContext context, object[] dynConstraints )
		{
			return null;
		}

		/* DataStoreProvider binds the cursors' ParDef parameters itself: the base has none left to set. */
		public void setParameters( int cursor, IFieldSetter stmt, object[] parms )
		{
		}
	}

	public interface IDataStoreProvider
	{
		void execute( int cursor );
		void execute( int cursor, object[] parms );
		void readNext( int cursor );
		int getStatus( int cursor );
		void close( int cursor );
		void dynParam( int cursor, object[] dynConstraints );
	}

	/* Runs a helper's cursors on datastore Default and reads each row into the procedure's buffers. */
	public class DataStoreProvider : IDataStoreProvider
	{
		private const int EndOfRows = 101;
		private readonly IGxContext context;
		private readonly IDataStoreHelper helper;
		private readonly object[][] buffers;
		private readonly ICursor[] cursors;

		public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
		{
			this.context = context;
			this.helper = helper;
			this.buffers = buffers;
			cursors = helper.getCursors();
		}

		private Cursor At( int cursor )
		{
			return (Cursor)cursors[cursor];
		}

		/* The constraints that the cursor's dynamic statement is built from: { values, types }. */
		public void dynParam( int cursor, object[] dynConstraints )
		{
			At(cursor).DynConstraints = (object[])dynConstraints[0];
		}

		public void execute( int cursor )
		{
			execute(cursor, new object[0]);
		}

		public void execute( int cursor, object[] parms )
		{
			close(cursor);
			Cursor c = At(cursor);
			string statement = c.Definition.Statement;
			short[] leftOut = null;
			object[] dynamic = c.DynConstraints == null ? null : helper.getDynamicStatement(cursor, context, c.DynConstraints);
			if (dynamic != null)
			{
				statement = (string)dynamic[0];
				leftOut = (short[])dynamic[1];
			}
			c.Command = ((GxDataStore)context.GetDataStore("Default")).Open().CreateCommand();
			c.Command.CommandText = statement.Replace(" WITH (NOLOCK)", "");
			for (int i = 0; i < c.Definition.Parameters.Length; i++)
			{
				if (leftOut == null || leftOut[i] == 0)
					c.Command.Parameters.AddWithValue(((ParDef)c.Definition.Parameters[i]).Name, parms[i]);
			}
			c.Reader = c.Command.ExecuteReader();
			readNext(cursor);
		}

		public void readNext( int cursor )
		{
			Cursor c = At(cursor);
			c.Status = c.Reader != null && c.Reader.Read() ? 0 : EndOfRows;
			if (c.Status == 0)
				helper.getResults(cursor, new FieldGetter(c.Reader), buffers[cursor]);
		}

		public int getStatus( int cursor )
		{
			return At(cursor).Status;
		}

		public void close( int cursor )
		{
			Cursor c = At(cursor);
			if (c.Reader != null)
				c.Reader.Dispose();
			if (c.Command != null)
				c.Command.Dispose();
			c.Reader = null;
			c.Command = null;
		}
	}

	/* Reads the current row's columns, counted from 1; a null reads as 0, "" or the empty date. */
	internal class FieldGetter : IFieldGetter
	{
		private readonly SqliteDataReader reader;

		internal FieldGetter( SqliteDataReader reader )
		{
			this.reader = reader;
		}

		private object Value( int column )
		{
			return reader.IsDBNull(column - 1) ? null : reader.GetValue(column - 1);
		}

		public int getInt( int column )
		{
			return Convert.ToInt32(Value(column), CultureInfo.InvariantCulture);
		}

		public short getShort( int column )
		{
			return Convert.ToInt16(Value(column), CultureInfo.InvariantCulture);
		}

		public decimal getDecimal( int column )
		{
			return Convert.ToDecimal(Value(column), CultureInfo.InvariantCulture);
		}

		public string getString( int column, int length )
		{
			return Convert.ToString(Value(column), CultureInfo.InvariantCulture);
		}

		public DateTime getGXDate( int column )
		{
			object value = Value(column);
			return value == null ? DateTime.MinValue : Convert.ToDateTime(value, CultureInfo.InvariantCulture).Date;
		}

		public bool wasNull( int column )
		{
			return reader.IsDBNull(column - 1);
		}

		/* Writes the column's bytes to a new temporary file with that extension, and gives its path ("" for null). */
		public string getBLOBFile( int column, string extension, string name )
		{
			byte[] bytes = (byte[])Value(column);
			if (bytes == null)
				return "";
			string path = Path.Combine(Path.GetTempPath(), (name.Length > 0 ? name : Guid.NewGuid().ToString("N")) + "." + extension);
			File.WriteAllBytes(path, bytes);
			return path;
		}
	}
}
