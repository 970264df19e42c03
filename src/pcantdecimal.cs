/*
 * Turns a quantity into a decimal value by dividing only its fractional part by ConFracc. All
 * three values are passed by reference and copied back after the run; executeUdp returns the
 * computed cantSal.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Utils;
using System.Threading;

namespace GeneXus.Programs {
	public class pcantdecimal : GXProcedure
	{
		private decimal AV8cantEnt ;
		private decimal AV10ConFracc ;
		private decimal AV9cantSal ;
		private decimal aP0_cantEnt ;
		private decimal aP1_ConFracc ;
		private decimal aP2_cantSal ;

		public pcantdecimal( )
		{
			context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pcantdecimal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref decimal aP0_cantEnt ,
							 ref decimal aP1_ConFracc ,
							 ref decimal aP2_cantSal )
		{
			this.AV8cantEnt = aP0_cantEnt;
			this.AV10ConFracc = aP1_ConFracc;
			this.AV9cantSal = aP2_cantSal;
			initialize();
			executePrivate();
			aP0_cantEnt=this.AV8cantEnt;
			aP1_ConFracc=this.AV10ConFracc;
			aP2_cantSal=this.AV9cantSal;
		}

		public decimal executeUdp( ref decimal aP0_cantEnt ,
								   ref decimal aP1_ConFracc )
		{
			// The third argument is the aP2_cantSal field, so the incoming cantSal is whatever
			// that field holds, and only the result is returned.
			execute(ref aP0_cantEnt, ref aP1_ConFracc, ref aP2_cantSal);
			return AV9cantSal ;
		}

		public void executeSubmit( ref decimal aP0_cantEnt ,
								   ref decimal aP1_ConFracc ,
								   ref decimal aP2_cantSal )
		{
			pcantdecimal objpcantdecimal;
			objpcantdecimal = new pcantdecimal();
			objpcantdecimal.AV8cantEnt = aP0_cantEnt;
			objpcantdecimal.AV10ConFracc = aP1_ConFracc;
			objpcantdecimal.AV9cantSal = aP2_cantSal;
			objpcantdecimal.context.SetSubmitInitialConfig(context);
			objpcantdecimal.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpcantdecimal);
			aP0_cantEnt=this.AV8cantEnt;
			aP1_ConFracc=this.AV10ConFracc;
			aP2_cantSal=this.AV9cantSal;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcantdecimal)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			// A zero divisor means no conversion, which also keeps the division below from running
			// with zero.
			if ( Convert.ToDecimal(0) == AV10ConFracc )
			{
				AV9cantSal = AV8cantEnt;
			}
			else
			{
				// The long cast truncates toward zero, so the integer part keeps its sign. For
				// cantEnt 2.5 and ConFracc 12 the result is 2 + 0.5/12 = 2.041666..., rounded to
				// three places as 2.042; for -2.5 it is -2 + -0.5/12, giving -2.042.
				AV9cantSal = (decimal)(NumberUtil.Round( NumberUtil.Int( (long)(AV8cantEnt))+(AV8cantEnt-NumberUtil.Int( (long)(AV8cantEnt)))/ (decimal)(AV10ConFracc), 3));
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
			context.Gx_err = 0;
		}

	}

}
