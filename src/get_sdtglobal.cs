/*
 * Reads the global SDT back from the web session. initialize creates an empty SdtsdtGlobal and
 * takes the session, executePrivate loads the XML stored under sdtGlobal, and execute returns the
 * SDT.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class get_sdtglobal : GXProcedure
	{
		public get_sdtglobal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtsdtGlobal aP0_sdtGlobal )
		{
			initialize();
			executePrivate();
			aP0_sdtGlobal=this.AV8sdtGlobal;
		}

		void executePrivate( )
		{
			AV8sdtGlobal.FromXml(AV9WebSession.Get("sdtGlobal"));
			cleanup();
		}

		public override void cleanup( )
		{
			ExitApp();
		}

		public override void initialize( )
		{
			AV8sdtGlobal = new SdtsdtGlobal(context);
			AV9WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private SdtsdtGlobal AV8sdtGlobal ;
		private GxWebSession AV9WebSession ;
	}

}
