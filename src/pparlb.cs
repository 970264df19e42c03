/*
 * Looks up one Parametr row by table and parameter name, with index 0, treats its binary column as
 * a file and gives that file the extension stored in the row. pparlb__default writes the binary
 * value to a file and returns that file's path. executePrivate then deletes any file already at
 * the target name and renames the file to path plus extension. Results come back as the final
 * path, the extension and a status code: 1 when no row exists, 2 when the rename fails, and 0
 * otherwise.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XMLSerialize;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.Threading;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using Artech.Security;
namespace GeneXus.Programs
{
	public class pparlb : GXProcedure
	{
		public pparlb( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Reuses the caller's context and leaves IsMain false, so cleanup does not close the
		/// caller's connections.
		/// </summary>
		public pparlb( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsSAICO_MASTER = context.GetDataStore("SAICO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		/// <summary>
		/// The status starts at 0 and keeps that value unless the lookup or the rename fails.
		/// </summary>
		public void execute( string aP0_ParTabla ,
		                     string aP1_ParParamet ,
		                     out string aP2_rutaE ,
		                     out string aP3_ext ,
		                     out short aP4_ret )
		{
			this.A309ParTabla = aP0_ParTabla;
			this.A310ParParamet = aP1_ParParamet;
			this.AV8rutaE = "" ;
			this.AV11ext = "" ;
			this.AV9ret = 0 ;
			initialize();
			executePrivate();
			aP2_rutaE=this.AV8rutaE;
			aP3_ext=this.AV11ext;
			aP4_ret=this.AV9ret;
		}

		/// <summary>
		/// Returns the status code and passes the path and extension through out parameters.
		/// </summary>
		public short executeUdp( string aP0_ParTabla ,
		                         string aP1_ParParamet ,
		                         out string aP2_rutaE ,
		                         out string aP3_ext )
		{
			execute(aP0_ParTabla, aP1_ParParamet, out aP2_rutaE, out aP3_ext, out aP4_ret);
			return AV9ret ;
		}

		/// <summary>
		/// Runs the lookup in a new instance on a thread-pool thread; the method returns before
		/// that work runs.
		/// </summary>
		public void executeSubmit( string aP0_ParTabla ,
		                           string aP1_ParParamet ,
		                           out string aP2_rutaE ,
		                           out string aP3_ext ,
		                           out short aP4_ret )
		{
			pparlb objpparlb;
			objpparlb = new pparlb();
			objpparlb.A309ParTabla = aP0_ParTabla;
			objpparlb.A310ParParamet = aP1_ParParamet;
			objpparlb.AV8rutaE = "" ;
			objpparlb.AV11ext = "" ;
			objpparlb.AV9ret = 0 ;
			objpparlb.context.SetSubmitInitialConfig(context);
			objpparlb.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpparlb));
			aP2_rutaE=this.AV8rutaE;
			aP3_ext=this.AV11ext;
			aP4_ret=this.AV9ret;
		}

		/// <summary>
		/// Writes a failure on the pool thread to the event log, then rethrows it.
		/// </summary>
		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((pparlb)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			/* Using cursor P00542 */
			pr_default.execute(0, new Object[] {A309ParTabla, A310ParParamet});
			// Stays 0 unless the loop body runs, which is how a missing row is detected after the
			// cursor closes.
			AV15GXLvl13 = 0;
			// Works as a for-first loop: the unconditional break at the end of the body stops
			// after the first row.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A311ParIndice = P00542_A311ParIndice[0];
				A300ParValorCa = P00542_A300ParValorCa[0];
				A1204ParBinario = P00542_A1204ParBinario[0];
				AV15GXLvl13 = 1;
				// The binary column arrives as the path of the file written by getBLOBFile. For
				// example, a path /tmp/a1 with extension pdf gives rutaE /tmp/a1.pdf.
				AV10ruta = StringUtil.Trim( A1204ParBinario);
				AV11ext = A300ParValorCa;
				AV8rutaE = AV10ruta + "." + AV11ext;
				// Only a non-empty extension leads to a rename; otherwise the file keeps its name
				// and the status is 0.
				if ( StringUtil.StrCmp(A300ParValorCa, "") != 0 )
				{
					// Any file already at the target name is deleted first, so the rename has a
					// free target.
					AV12File.Source = AV8rutaE;
					if ( AV12File.Exists() )
					{
						AV12File.Delete();
					}
					AV12File.Source = AV10ruta;
					AV12File.Rename(AV8rutaE);
					// A non-zero ErrCode after the rename sets status 2; a successful rename
					// leaves the status at 0.
					if ( AV12File.ErrCode != 0 )
					{
						AV9ret = 2;
					}
				}
				else
				{
					AV9ret = 0;
				}
				/* Exiting from a For First loop. */
				if ( true ) break;
			}
			pr_default.close(0);
			// No row was found: status 1 and an empty path; the extension also stays empty.
			if ( AV15GXLvl13 == 0 )
			{
				AV9ret = 1;
				AV8rutaE = "";
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV8rutaE = "";
			AV11ext = "";
			scmdbuf = "";
			P00542_A309ParTabla = new string[] {""} ;
			P00542_A310ParParamet = new string[] {""} ;
			P00542_A311ParIndice = new short[1] ;
			P00542_A300ParValorCa = new string[] {""} ;
			P00542_A1204ParBinario = new string[] {""} ;
			A300ParValorCa = "";
			A1204ParBinario = "";
			AV10ruta = "";
			// The file object is created with the application's physical path as its base.
			AV12File = new GxFile(context.GetPhysicalPath());
			// The order of these buffers must match the buf indexes used in
			// pparlb__default.getResults.
			pr_default = new DataStoreProvider(context, new pparlb__default(),
				new Object[][] {
					new Object[] {
					P00542_A309ParTabla, P00542_A310ParParamet, P00542_A311ParIndice, P00542_A300ParValorCa, P00542_A1204ParBinario
					}
				}
			);
			context.Gx_err = 0;
		}

		private short AV9ret ;
		private short AV15GXLvl13 ;
		private short A311ParIndice ;
		private string A309ParTabla ;
		private string A310ParParamet ;
		private string AV8rutaE ;
		private string AV11ext ;
		private string scmdbuf ;
		private string A300ParValorCa ;
		private string AV10ruta ;
		private string A1204ParBinario ;
		private IGxDataStore dsSAICO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private GeneXus.Data.NTier.IDataStoreProvider pr_default ;
		private string[] P00542_A309ParTabla ;
		private string[] P00542_A310ParParamet ;
		private short[] P00542_A311ParIndice ;
		private string[] P00542_A300ParValorCa ;
		private string[] P00542_A1204ParBinario ;
		private string aP2_rutaE ;
		private string aP3_ext ;
		private short aP4_ret ;
		private GxFile AV12File ;
	}

	public class pparlb__default : DataStoreHelperBase, IDataStoreHelper
	{
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
				new ForEachCursor(def[0])};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP00542;
				// Both parameters are fixed-length NChar(10), matching the 10-character reads of
				// the first two columns in getResults.
				prmP00542 = new Object[] {
				new ParDef("@ParTabla",GXType.NChar,10,0) ,
				new ParDef("@ParParamet",GXType.NChar,10,0)
				};
				// ParIndice is fixed at 0 in the SQL, so callers choose only the table and the
				// parameter.
				def= new CursorDef[] {
					new CursorDef("P00542", "SELECT [ParTabla], [ParParamet], [ParIndice], [ParValorCa], [ParBinario] FROM [Parametr] WITH (NOLOCK) WHERE [ParTabla] = @ParTabla and [ParParamet] = @ParParamet and [ParIndice] = 0 ORDER BY [ParTabla], [ParParamet], [ParIndice] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP00542,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Column 4, the extension, is read up to 100 characters. Column 5 is the binary
				// value: getBLOBFile, given "tmp", saves it to a file and stores that file's path
				// in the buffer.
				case 0 :
					((string[]) buf[0])[0] = rslt.getString(1, 10);
					((string[]) buf[1])[0] = rslt.getString(2, 10);
					((short[]) buf[2])[0] = rslt.getShort(3);
					((string[]) buf[3])[0] = rslt.getString(4, 100);
					((string[]) buf[4])[0] = rslt.getBLOBFile(5, "tmp", "");
					return;
			}
		}

		/// <summary>
		/// Has no cases, so nothing is bound through this method.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
			}
		}

	}

}
