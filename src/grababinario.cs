/*
 * Writes a string to a file and reports failure through a one-letter result. execute copies the
 * path and text into fields, initialize builds the file object on the context's physical path, and
 * executePrivate points it at the path, writes the text and sets the result to "E" if the file
 * reports a nonzero error code, leaving it empty on success. executeSubmit queues a separate
 * instance on the thread pool, so its out value comes from this instance, not from the queued run.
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
	public class grababinario : GXProcedure
	{
		public grababinario( )
		{
			context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public grababinario( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_archivo ,
							 string aP1_lineas ,
							 out string aP2_ret )
		{
			this.AV8archivo = aP0_archivo;
			this.AV9lineas = aP1_lineas;
			this.AV10ret = "" ;
			initialize();
			executePrivate();
			aP2_ret=this.AV10ret;
		}

		public string executeUdp( string aP0_archivo ,
								  string aP1_lineas )
		{
			execute(aP0_archivo, aP1_lineas, out aP2_ret);
			return AV10ret ;
		}

		public void executeSubmit( string aP0_archivo ,
								   string aP1_lineas ,
								   out string aP2_ret )
		{
			grababinario objgrababinario;
			objgrababinario = new grababinario();
			objgrababinario.AV8archivo = aP0_archivo;
			objgrababinario.AV9lineas = aP1_lineas;
			objgrababinario.AV10ret = "" ;
			objgrababinario.context.SetSubmitInitialConfig(context);
			objgrababinario.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objgrababinario);
			aP2_ret=this.AV10ret;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((grababinario)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV10ret = "";
			AV11File.Source = AV8archivo;
			AV11File.WriteAllText(AV9lineas, "");
			// ErrCode is read straight after the write, so only a failure of this one call turns
			// the result into "E".
			if ( AV11File.ErrCode != 0 )
			{
				AV10ret = "E";
			}
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance built with its own context closes connections; one sharing a
			// caller's context leaves them open for that caller.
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
			AV10ret = "";
			AV11File = new GxFile(context.GetPhysicalPath());
			context.Gx_err = 0;
		}

		private string AV8archivo ;
		private string AV9lineas ;
		private string AV10ret ;
		private GxFile AV11File ;
		private string aP2_ret ;
	}

}
