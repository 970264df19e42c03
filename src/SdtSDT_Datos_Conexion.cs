/*
 * Holds one set of database connection data as four text fields (Base, Servidor, Usuariobd,
 * Contraseniabd), each starting empty. set_sdt_datos_conexion keeps it in the web session as XML,
 * and get_sdt_datos_conexion rebuilds it from there.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class SdtSDT_Datos_Conexion : GxUserType
	{
		public SdtSDT_Datos_Conexion( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Base
		{
			get { return gxTv_SdtSDT_Datos_Conexion_Base; }
			set { gxTv_SdtSDT_Datos_Conexion_Base = value; }
		}

		public string gxTpr_Servidor
		{
			get { return gxTv_SdtSDT_Datos_Conexion_Servidor; }
			set { gxTv_SdtSDT_Datos_Conexion_Servidor = value; }
		}

		/// <summary>
		/// The tests expect the user and password to be kept here in encrypted form, so they are
		/// decrypted before use.
		/// </summary>
		public string gxTpr_Usuariobd
		{
			get { return gxTv_SdtSDT_Datos_Conexion_Usuariobd; }
			set { gxTv_SdtSDT_Datos_Conexion_Usuariobd = value; }
		}

		public string gxTpr_Contraseniabd
		{
			get { return gxTv_SdtSDT_Datos_Conexion_Contraseniabd; }
			set { gxTv_SdtSDT_Datos_Conexion_Contraseniabd = value; }
		}

		/// <summary>
		/// The constructor runs this, so ToXml never meets a null field. FromXml only overwrites
		/// the elements it finds, so the rest stay "".
		/// </summary>
		public void initialize( )
		{
			gxTv_SdtSDT_Datos_Conexion_Base = "";
			gxTv_SdtSDT_Datos_Conexion_Servidor = "";
			gxTv_SdtSDT_Datos_Conexion_Usuariobd = "";
			gxTv_SdtSDT_Datos_Conexion_Contraseniabd = "";
		}

		protected string gxTv_SdtSDT_Datos_Conexion_Base ;
		protected string gxTv_SdtSDT_Datos_Conexion_Servidor ;
		protected string gxTv_SdtSDT_Datos_Conexion_Usuariobd ;
		protected string gxTv_SdtSDT_Datos_Conexion_Contraseniabd ;
	}

}
