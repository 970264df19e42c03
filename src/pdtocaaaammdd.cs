/*
 * Turns a date into an eight-character year-month-day text, or into an empty string when the date
 * is DateTime.MinValue. The year comes from Str with width 4. The month and day are cut from the
 * slash-separated text that DToC gives for the date.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class pdtocaaaammdd : GXProcedure {
		public pdtocaaaammdd( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pdtocaaaammdd( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref DateTime aP0_fecha ,
							 ref string aP1_aaaammdd )
		{
			this.AV8fecha = aP0_fecha;
			this.AV9aaaammdd = aP1_aaaammdd;
			initialize();
			executePrivate();
			aP0_fecha=this.AV8fecha;
			aP1_aaaammdd=this.AV9aaaammdd;
		}

		public string executeUdp( ref DateTime aP0_fecha )
		{
			// The text argument is passed by ref from a field, and the result is read back from
			// AV9aaaammdd.
			execute(ref aP0_fecha, ref aP1_aaaammdd);
			return AV9aaaammdd ;
		}

		public void executeSubmit( ref DateTime aP0_fecha ,
								   ref string aP1_aaaammdd )
		{
			pdtocaaaammdd objpdtocaaaammdd;
			objpdtocaaaammdd = new pdtocaaaammdd();
			objpdtocaaaammdd.AV8fecha = aP0_fecha;
			objpdtocaaaammdd.AV9aaaammdd = aP1_aaaammdd;
			objpdtocaaaammdd.context.SetSubmitInitialConfig(context);
			objpdtocaaaammdd.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpdtocaaaammdd);
			aP0_fecha=this.AV8fecha;
			aP1_aaaammdd=this.AV9aaaammdd;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pdtocaaaammdd)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// DateTime.MinValue is treated as an empty date here, so no digits are produced for
			// it.
			if ( DateTime.MinValue == AV8fecha )
			{
				AV9aaaammdd = "" ;
			}
			else
			{
				// Characters 4–5 and 1–2 of the DToC text are taken as month and day. That fits a
				// day-first layout dd/mm/yy: there 4–5 is mm and 1–2 is dd, giving yyyy + mm + dd.
				AV9aaaammdd = StringUtil.Str( (decimal)(DateTimeUtil.Year( AV8fecha)), 4, 0) + StringUtil.Substring( context.localUtil.DToC( AV8fecha, 2, "/"), 4, 2) + StringUtil.Substring( context.localUtil.DToC( AV8fecha, 2, "/"), 1, 2) ;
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			context.Gx_err = (short)(0) ;
		}

		string AV9aaaammdd ;
		DateTime AV8fecha ;
		DateTime aP0_fecha ;
		string aP1_aaaammdd ;
	}

}
