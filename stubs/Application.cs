// Stand-in for the GeneXus runtime: the context that every procedure runs in (GeneXus.Application).
using System;
using System.Collections.Generic;
using System.IO;
using GeneXus.Data.NTier;
using GeneXus.Utils;

namespace GeneXus.Application
{
	public interface IGxContext
	{
		short Gx_err { get; set; }
		LocalUtil localUtil { get; }
		GxFileIO FileIOInstance { get; }
		int FileExists( string name );
		string GetPhysicalPath( );
		void SetDefaultTheme( string theme );
		void SetSubmitInitialConfig( IGxContext callerContext );
		void CloseConnections( );
		IGxDataStore GetDataStore( string name );
		GxWebSession GetSession( );
	}

	public class GxContext : IGxContext
	{
		private readonly LocalUtil localUtilInstance = new LocalUtil();
		private readonly GxFileIO fileIO = new GxFileIO();
		private readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>(StringComparer.OrdinalIgnoreCase);
		/// <summary>
		/// In this stub the session is a dictionary owned by the context and shared only when
		/// SetSubmitInitialConfig copies the caller's; the GeneXus runtime keeps it in the web
		/// request's HTTP session.
		/// </summary>
		private GxWebSession session = new GxWebSession();
		private string theme = "";

		public short Gx_err { get; set; }
		public LocalUtil localUtil { get { return localUtilInstance; } }
		public GxFileIO FileIOInstance { get { return fileIO; } }

		public int FileExists( string name )
		{
			return File.Exists(Path.Combine(GetPhysicalPath(), name)) ? 1 : 0;
		}

		public string GetPhysicalPath( )
		{
			return Directory.GetCurrentDirectory();
		}

		public void SetDefaultTheme( string theme )
		{
			this.theme = theme;
		}

		public void SetSubmitInitialConfig( IGxContext callerContext )
		{
			GxContext caller = (GxContext)callerContext;
			theme = caller.theme;
			session = caller.session;
		}

		public void CloseConnections( )
		{
			foreach (GxDataStore ds in dataStores.Values)
				ds.Close();
		}

		public IGxDataStore GetDataStore( string name )
		{
			GxDataStore ds;
			if (!dataStores.TryGetValue(name, out ds))
			{
				ds = new GxDataStore(name);
				dataStores[name] = ds;
			}
			return ds;
		}

		public GxWebSession GetSession( )
		{
			return session;
		}
	}

	/* The user's web session: values kept as text under a name, for as long as the context lives. */
	public class GxWebSession
	{
		private readonly Dictionary<string, string> values = new Dictionary<string, string>();

		public string Get( string name )
		{
			string value;
			return values.TryGetValue(name, out value) ? value : "";
		}

		public void Set( string name, string value )
		{
			values[name] = value;
		}
	}
}
