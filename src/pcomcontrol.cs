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
	public class pcomcontrol : GXProcedure
	{
		public pcomcontrol( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public pcomcontrol( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_linea ,
		                     ref string aP1_comando )
		{
			this.AV10linea = aP0_linea;
			this.AV12comando = aP1_comando;
			initialize();
			executePrivate();
			aP0_linea=this.AV10linea;
			aP1_comando=this.AV12comando;
		}

		public string executeUdp( ref string aP0_linea )
		{
			execute(ref aP0_linea, ref aP1_comando);
			return AV12comando ;
		}

		public void executeSubmit( ref string aP0_linea ,
		                           ref string aP1_comando )
		{
			pcomcontrol objpcomcontrol;
			objpcomcontrol = new pcomcontrol();
			objpcomcontrol.AV10linea = aP0_linea;
			objpcomcontrol.AV12comando = aP1_comando;
			objpcomcontrol.context.SetSubmitInitialConfig(context);
			objpcomcontrol.initialize();
			// The queued copy works on its own fields. The ref arguments are filled from this
			// instance, which the queued run never changes.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback(executePrivateCatch)),(Object)(objpcomcontrol));
			aP0_linea=this.AV10linea;
			aP1_comando=this.AV12comando;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((pcomcontrol)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		/// <summary>
		/// Turns a line of three-digit numeric codes into characters. Reading starts at position 10
		/// and moves 4 positions per code, so each code is 3 characters plus one separator, read at
		/// positions 10, 14, 18 and so on.
		/// </summary>
		void executePrivate( )
		{
			// Cleared first so that running the same instance again does not add to an earlier
			// result.
			AV12comando = "";
			// Reading stops at the first "//". If there is none, the limit is the length of the
			// whole line.
			AV8fin = (short)(StringUtil.StringSearch( AV10linea, "//", 1));
			if ( AV8fin == 0 )
			{
				AV8fin = (short)(StringUtil.Len( AV10linea));
			}
			AV9j = 10;
			while ( AV9j < AV8fin )
			{
				// Val parses with "." as the decimal separator. Convert.ToChar treats the number
				// as a UTF-16 code unit, so 65 becomes 'A'; a negative value throws.
				AV11control = (short)(NumberUtil.Val( StringUtil.Substring( AV10linea, AV9j, 3), "."));
				AV12comando += Convert.ToChar( AV11control);
				AV9j = (short)(AV9j+4);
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

		private short AV8fin ;
		private short AV9j ;
		private short AV11control ;
		private string AV10linea ;
		private string AV12comando ;
		private string aP0_linea ;
		private string aP1_comando ;
	}

}
