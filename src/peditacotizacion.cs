/*
 * Formats a decimal quote as text with two to six decimals, dropping zero decimals beyond the
 * second. The value is rendered with the picture "ZZZZZ9.999999", which has six integer places,
 * the point and six decimals for 13 characters. The text is then cut to the length that keeps only
 * the needed decimals.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class peditacotizacion : GXProcedure {
		public peditacotizacion( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public peditacotizacion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref decimal aP0_HLCoti ,
							 ref string aP1_PlCotiAux )
		{
			this.AV8HLCoti = aP0_HLCoti;
			this.AV9PlCotiAux = aP1_PlCotiAux;
			initialize();
			executePrivate();
			aP0_HLCoti=this.AV8HLCoti;
			aP1_PlCotiAux=this.AV9PlCotiAux;
		}

		public string executeUdp( ref decimal aP0_HLCoti )
		{
			execute(ref aP0_HLCoti, ref aP1_PlCotiAux);
			return AV9PlCotiAux ;
		}

		public void executeSubmit( ref decimal aP0_HLCoti ,
								   ref string aP1_PlCotiAux )
		{
			peditacotizacion objpeditacotizacion;
			objpeditacotizacion = new peditacotizacion();
			objpeditacotizacion.AV8HLCoti = aP0_HLCoti;
			objpeditacotizacion.AV9PlCotiAux = aP1_PlCotiAux;
			objpeditacotizacion.context.SetSubmitInitialConfig(context);
			objpeditacotizacion.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpeditacotizacion);
			aP0_HLCoti=this.AV8HLCoti;
			aP1_PlCotiAux=this.AV9PlCotiAux;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((peditacotizacion)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// If rounding to 0 or 1 places leaves the value unchanged, rounding to 2 does too. So
			// this branch covers every value with at most two decimals and keeps 9 characters: six
			// integer places, the point and two decimals. For 12.5 the rendered text ends in
			// 12.500000, and the cut leaves it ending in 12.50.
			if ( AV8HLCoti == Math.Round( AV8HLCoti, 0 ) || AV8HLCoti == Math.Round( AV8HLCoti, 2 ) || AV8HLCoti == Math.Round( AV8HLCoti, 1 ) )
			{
				AV9PlCotiAux = StringUtil.Substring( context.localUtil.Format( AV8HLCoti, "ZZZZZ9.999999"), 1, 9) ;
			}
			else if ( AV8HLCoti == Math.Round( AV8HLCoti, 3 ) )
			{
				// Each later branch keeps one more decimal, from 10 characters for three decimals
				// up to 13 for six. For 1.2345, rounding to 2 or 3 places changes it and rounding
				// to 4 does not, so 11 characters are kept and the text ends in 1.2345.
				AV9PlCotiAux = StringUtil.Substring( context.localUtil.Format( AV8HLCoti, "ZZZZZ9.999999"), 1, 10) ;
			}
			else if ( AV8HLCoti == Math.Round( AV8HLCoti, 4 ) )
			{
				AV9PlCotiAux = StringUtil.Substring( context.localUtil.Format( AV8HLCoti, "ZZZZZ9.999999"), 1, 11) ;
			}
			else if ( AV8HLCoti == Math.Round( AV8HLCoti, 5 ) )
			{
				AV9PlCotiAux = StringUtil.Substring( context.localUtil.Format( AV8HLCoti, "ZZZZZ9.999999"), 1, 12) ;
			}
			else if ( AV8HLCoti == Math.Round( AV8HLCoti, 6 ) )
			{
				AV9PlCotiAux = StringUtil.Substring( context.localUtil.Format( AV8HLCoti, "ZZZZZ9.999999"), 1, 13) ;
			}
			// A value with more than six decimals matches no branch, so the ref text goes back out
			// unchanged.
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

		decimal AV8HLCoti ;
		string AV9PlCotiAux ;
		decimal aP0_HLCoti ;
		string aP1_PlCotiAux ;
	}

}
