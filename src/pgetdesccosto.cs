/*
 * Looks up the description of one cost centre by its id and returns it through the second
 * parameter, or an empty string when no row matches. ExecuteImpl opens cursor 0 of a
 * DataStoreProvider built in initialize, copies the first row's description and leaves the loop
 * after that row. The companion pgetdesccosto__default class defines the cursor's SQL and its
 * parameter, and how each row is read into the buffer arrays the provider fills.
 */
using GeneXus.Programs;
using GeneXus.Data;
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Data.ADO;
using GeneXus.Data.Legacy;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Data.Undo;
using GeneXus.Utils;
using GeneXus.Web.Notifications;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace GeneXus.Programs {
	public class pgetdesccosto : GXProcedure
	{
		public pgetdesccosto( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
			this.IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Nested construction: uses the caller's context, so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public pgetdesccosto( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
			dsTELLAVIO_MASTER = context.GetDataStore("TELLAVIO_MASTER");
			dsMaster = context.GetDataStore("Master");
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( ref String aP0_CCId ,
							 ref String aP1_CCDesc )
		{
			this.AV9CCId = aP0_CCId;
			this.AV8CCDesc = aP1_CCDesc;
			initialize();
			ExecuteImpl();
			aP0_CCId=this.AV9CCId;
			aP1_CCDesc=this.AV8CCDesc;
		}

		/// <summary>
		/// Returns the description directly; the id is still passed by reference.
		/// </summary>
		public String executeUdp( ref String aP0_CCId )
		{
			execute(ref aP0_CCId, ref aP1_CCDesc);
			return AV8CCDesc ;
		}

		public void executeSubmit( ref String aP0_CCId ,
								   ref String aP1_CCDesc )
		{
			pgetdesccosto objpgetdesccosto;
			objpgetdesccosto = new pgetdesccosto();
			objpgetdesccosto.AV9CCId = aP0_CCId;
			objpgetdesccosto.AV8CCDesc = aP1_CCDesc;
			objpgetdesccosto.context.SetSubmitInitialConfig(context);
			objpgetdesccosto.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpgetdesccosto);
			aP0_CCId=this.AV9CCId;
			aP1_CCDesc=this.AV8CCDesc;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pgetdesccosto)stateInfo).ExecuteImpl();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e );
				throw;
			}
		}

		void ExecuteImpl( )
		{
			// Clearing first means an unmatched id returns an empty description rather than the
			// value the caller passed in.
			AV8CCDesc = "";
			/* Using cursor P002G2 */
			pr_default.execute(0, new Object[] {AV9CCId});
			// The loop runs while the status is not 101, the end-of-rows status. With no match the
			// body never runs; with a match only the first row is used because of the break.
			while ( (pr_default.getStatus(0) != 101) )
			{
				A38CCId = P002G2_A38CCId[0];
				A39CCDesc = P002G2_A39CCDesc[0];
				n39CCDesc = P002G2_n39CCDesc[0];
				AV8CCDesc = A39CCDesc;
				/* Exiting from a For First loop. */
				if (true) break;
			}
			pr_default.close(0);
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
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

		public override void initialize( )
		{
			scmdbuf = "";
			P002G2_A38CCId = new String[] {""} ;
			P002G2_A39CCDesc = new String[] {""} ;
			P002G2_n39CCDesc = new bool[] {false} ;
			A38CCId = "";
			A39CCDesc = "";
			// The provider receives the three buffer arrays for cursor 0. Each fetch overwrites
			// their first element, which is where ExecuteImpl reads.
			pr_default = new DataStoreProvider(context, new pgetdesccosto__default(),
				new Object[][] {
					new Object[] {
					P002G2_A38CCId, P002G2_A39CCDesc, P002G2_n39CCDesc
					}
				}
			);
			context.Gx_err = 0;
		}

		private String scmdbuf ;
		private String A38CCId ;
		private String A39CCDesc ;
		private bool n39CCDesc ;
		private IGxDataStore dsTELLAVIO_MASTER ;
		private IGxDataStore dsMaster ;
		private IGxDataStore dsDefault ;
		private String aP0_CCId ;
		private String aP1_CCDesc ;
		private IDataStoreProvider pr_default ;
		private String[] P002G2_A38CCId ;
		private String[] P002G2_A39CCDesc ;
		private bool[] P002G2_n39CCDesc ;
		private String AV9CCId ;
		private String AV8CCDesc ;
	}

	public class pgetdesccosto__default : DataStoreHelperBase, IDataStoreHelper
	{
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[] {
			 new ForEachCursor(def[0])
			};
		}

		/// <summary>
		/// The cursor definitions are static, so all instances share them; they are built on the
		/// first getCursors call.
		/// </summary>
		private static CursorDef[] def;
		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				 Object[] prmP002G2;
				 prmP002G2 = new Object[] {
				 new ParDef("@AV9CCId",GXType.NVarChar,12,0)
				 };
				 // Selects id and description from CentroCo for one id with the NOLOCK hint, so
				 // the read takes no shared locks. The id parameter is an NVarChar of length 12.
				 def = new CursorDef[] {
					new CursorDef("P002G2", "SELECT [CCId], [CCDesc] FROM [CentroCo] WITH (NOLOCK) WHERE [CCId] = @AV9CCId ORDER BY [CCId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002G2,1,GxCacheFrequency.OFF,false,true )
				};
			}
		}

		public void getResults( int cursor ,
								IFieldGetter rslt ,
								Object[] buf )
		{
			switch ( cursor )
			{
					// Row layout for cursor 0: column 1 is read into the id buffer with length 12,
					// column 2 into the description buffer with length 20, and the third buffer
					// records whether the description was NULL.
					case 0 :
						((String[]) buf[0])[0] = rslt.getString(1, 12);
						((String[]) buf[1])[0] = rslt.getString(2, 20);
						((bool[]) buf[2])[0] = rslt.wasNull(2);
						return;
			}
		}
	}

}
