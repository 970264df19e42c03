/*
 * Counts how many consecutively numbered line markers a template string contains and returns that
 * count in cantLineas. With two columns it looks for IMPH1, IMPH2 and so on; otherwise it looks
 * for IMPUH1, IMPUH2 and so on, stopping at the first number that is absent.
 */
using GeneXus.Programs;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;

namespace GeneXus.Programs {
	public class pctlpla1 : GXProcedure
	{
		public pctlpla1( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pctlpla1( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		public void execute( String aP0_Plantilla ,
							 short aP1_Columnas ,
							 out short aP2_cantLineas )
		{
			this.AV8Plantilla = aP0_Plantilla;
			this.AV11Columnas = aP1_Columnas;
			this.AV9cantLineas = 0;
			initialize();
			ExecuteImpl();
			aP2_cantLineas=this.AV9cantLineas;
		}

		public short executeUdp( String aP0_Plantilla ,
								 short aP1_Columnas )
		{
			execute(aP0_Plantilla, aP1_Columnas, out aP2_cantLineas);
			return AV9cantLineas ;
		}

		public void executeSubmit( String aP0_Plantilla ,
								   short aP1_Columnas ,
								   out short aP2_cantLineas )
		{
			pctlpla1 objpctlpla1;
			objpctlpla1 = new pctlpla1();
			objpctlpla1.AV8Plantilla = aP0_Plantilla;
			objpctlpla1.AV11Columnas = aP1_Columnas;
			objpctlpla1.AV9cantLineas = 0;
			objpctlpla1.context.SetSubmitInitialConfig(context);
			objpctlpla1.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpctlpla1);
			aP2_cantLineas=this.AV9cantLineas;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pctlpla1)stateInfo).ExecuteImpl();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e );
				throw;
			}
		}

		void ExecuteImpl( )
		{
			AV9cantLineas = 0;
			AV9cantLineas = 1;
			// Numbers are tried from 1 up to 9999, and StringSearch returns 0 when the marker is
			// not in the template. For example, with IMPH1, IMPH2 and IMPH3 present but no IMPH4,
			// the loop breaks with the counter at 4.
			while ( AV9cantLineas <= 9999 )
			{
				AV10numC = StringUtil.Trim( StringUtil.Str( (decimal)(AV9cantLineas), 10, 0));
				if ( AV11Columnas == 2 )
				{
					if ( StringUtil.StringSearch( AV8Plantilla, "IMPH"+AV10numC, 1) == 0 )
					{
						if (true) break;
					}
				}
				else
				{
					if ( StringUtil.StringSearch( AV8Plantilla, "IMPUH"+AV10numC, 1) == 0 )
					{
						if (true) break;
					}
				}
				AV9cantLineas = (short)(AV9cantLineas+1);
			}
			// The counter stops one past the last marker found, so one is taken off: 4 becomes 3,
			// and a template without IMPH1 yields 0. If every number up to 9999 is found, the loop
			// exits at 10000 and the result is 9999.
			if ( AV9cantLineas > 0 )
			{
				AV9cantLineas = (short)(AV9cantLineas-1);
			}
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
			AV10numC = "";
			context.Gx_err = 0;
		}

		private short AV11Columnas ;
		private short AV9cantLineas ;
		private String AV8Plantilla ;
		private String AV10numC ;
		private short aP2_cantLineas ;
	}

}
