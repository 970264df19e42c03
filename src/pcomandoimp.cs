/*
 * Answers "S" or "N" for a print decision from a command word and a condition text. "cero" gives S
 * only when every character of the condition is a 0, comma, period or space, and "nocero" gives S
 * when any character is 1 through 9. "blanco" gives S when the trimmed condition is empty, and
 * "noblanco" gives the opposite. Any other command leaves the output empty.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class pcomandoimp : GXProcedure {
		public pcomandoimp( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcomandoimp( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_comando ,
							 string aP1_condicion ,
							 out string aP2_imprime )
		{
			this.AV8comando = aP0_comando;
			this.AV9condicion = aP1_condicion;
			this.AV10imprime = "" ;
			initialize();
			executePrivate();
			aP2_imprime=this.AV10imprime;
		}

		public string executeUdp( string aP0_comando ,
								  string aP1_condicion )
		{
			execute(aP0_comando, aP1_condicion, out aP2_imprime);
			return AV10imprime ;
		}

		public void executeSubmit( string aP0_comando ,
								   string aP1_condicion ,
								   out string aP2_imprime )
		{
			pcomandoimp objpcomandoimp;
			objpcomandoimp = new pcomandoimp();
			objpcomandoimp.AV8comando = aP0_comando;
			objpcomandoimp.AV9condicion = aP1_condicion;
			objpcomandoimp.AV10imprime = "" ;
			objpcomandoimp.context.SetSubmitInitialConfig(context);
			objpcomandoimp.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpcomandoimp);
			aP2_imprime=this.AV10imprime;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcomandoimp)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			if ( StringUtil.StrCmp(AV8comando, "cero") == 0 )
			{
				// Starts at S and falls to N at the first character outside "0,. "; an empty
				// condition keeps S. For "0,00" the result is S, while "0,50" turns N at the 5.
				AV10imprime = "S" ;
				AV11j = 1 ;
				while ( AV11j <= StringUtil.Len( AV9condicion ) )
				{
					AV12char = StringUtil.Substring( AV9condicion, AV11j, 1) ;
					// StringSearch returns 0 when the character is not in the list, since found
					// positions start at 1.
					if ( StringUtil.StringSearch( "0,. ", AV12char, 1) == 0 )
					{
						AV10imprime = "N" ;
						if (true) break;
					}
					AV11j = (short)(AV11j+1);
				}
			}
			else if ( StringUtil.StrCmp(AV8comando, "nocero") == 0 )
			{
				// Starts at N and switches to S at the first nonzero digit: "0,05" becomes S at
				// the 5, and an empty condition stays N.
				AV10imprime = "N" ;
				AV11j = 1 ;
				while ( AV11j <= StringUtil.Len( AV9condicion ) )
				{
					AV12char = StringUtil.Substring( AV9condicion, AV11j, 1) ;
					if ( StringUtil.StringSearch( "123456789", AV12char, 1) != 0 )
					{
						AV10imprime = "S" ;
						if (true) break;
					}
					AV11j = (short)(AV11j+1);
				}
			}
			else if ( StringUtil.StrCmp(AV8comando, "blanco") == 0 )
			{
				AV10imprime = "N" ;
				// A condition made only of spaces counts as blank once trimmed.
				if ( StringUtil.StrCmp(StringUtil.Trim( AV9condicion), "") == 0 )
				{
					AV10imprime = "S" ;
				}
			}
			else if ( StringUtil.StrCmp(AV8comando, "noblanco") == 0 )
			{
				AV10imprime = "S" ;
				if ( StringUtil.StrCmp(StringUtil.Trim( AV9condicion), "") == 0 )
				{
					AV10imprime = "N" ;
				}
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
			AV10imprime = "" ;
			AV12char = "" ;
			context.Gx_err = (short)(0) ;
		}

		short AV11j ;
		string AV8comando ;
		string AV9condicion ;
		string AV10imprime ;
		string AV12char ;
		string aP2_imprime ;
	}

}
