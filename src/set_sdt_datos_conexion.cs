/*
 * Stores a connection SDT in the web session as XML under SDT_Datos_Conexion, replacing any
 * earlier value, so get_sdt_datos_conexion can rebuild it later. The SDT is taken before
 * initialize, which only fetches the session and clears the error code.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class set_sdt_datos_conexion : GXProcedure
	{
		public set_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			this.AV8SDT_Datos_Conexion = aP0_SDT_Datos_Conexion;
			initialize();
			executePrivate();
		}

		void executePrivate( )
		{
			AV9WebSession.Set("SDT_Datos_Conexion", AV8SDT_Datos_Conexion.ToXml());
			cleanup();
		}

		public override void cleanup( )
		{
			ExitApp();
		}

		public override void initialize( )
		{
			AV9WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
		private GxWebSession AV9WebSession ;
	}

}
