/*
 * Reads the connection SDT back from the web session. initialize creates an empty SDT and takes
 * the context's session, and executePrivate parses the XML stored under SDT_Datos_Conexion into
 * that SDT. execute then hands the SDT out, so initialize must run before executePrivate.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class get_sdt_datos_conexion : GXProcedure
	{
		public get_sdt_datos_conexion( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( out SdtSDT_Datos_Conexion aP0_SDT_Datos_Conexion )
		{
			initialize();
			executePrivate();
			aP0_SDT_Datos_Conexion=this.AV8SDT_Datos_Conexion;
		}

		void executePrivate( )
		{
			AV8SDT_Datos_Conexion.FromXml(AV9WebSession.Get("SDT_Datos_Conexion"));
			cleanup();
		}

		public override void cleanup( )
		{
			ExitApp();
		}

		public override void initialize( )
		{
			AV8SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
			AV9WebSession = context.GetSession();
			context.Gx_err = 0;
		}

		private SdtSDT_Datos_Conexion AV8SDT_Datos_Conexion ;
		private GxWebSession AV9WebSession ;
	}

}
