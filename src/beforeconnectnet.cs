/*
 * Fills in the user, password and connection string of a GxDataStore before it connects.
 * executePrivate loads the saved connection data. A blank database name is taken from the global
 * settings, and a blank server triggers a read of server, user and password from the ini reader,
 * which are then saved back encrypted. User and password are then decrypted, the database name is
 * chosen from the data store's Id, and all of it is written onto the store's Connection. execute
 * runs this on the calling thread, while executeSubmit runs it on a new instance through the
 * thread pool.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using GeneXus.Programs;
namespace GeneXus.Programs
{
   public class beforeconnectnet : GXProcedure
   {
      /// <summary>
      /// Standalone entry: builds its own context, loads the data stores and sets the theme; IsMain
      /// true makes cleanup close this context's connections.
      /// </summary>
      public beforeconnectnet( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain false keeps cleanup from closing connections that
      /// belong to the caller.
      /// </summary>
      public beforeconnectnet( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The data store is copied into the field, modified by executePrivate and copied back, so
      /// initialize must run first to create the empty SDT instances.
      /// </summary>
      public void execute( ref GxDataStore aP0_DBConnection )
      {
         this.AV11DBConnection = aP0_DBConnection;
         initialize();
         executePrivate();
         aP0_DBConnection=this.AV11DBConnection;
      }

      public GxDataStore executeUdp( ref GxDataStore aP0_DBConnection )
      {
         execute(ref aP0_DBConnection);
         return AV11DBConnection ;
      }

      /// <summary>
      /// Runs a new instance on the thread pool; the data store is copied back right after queuing,
      /// without waiting for the work item to finish.
      /// </summary>
      public void executeSubmit( ref GxDataStore aP0_DBConnection )
      {
         beforeconnectnet objbeforeconnectnet;
         objbeforeconnectnet = new beforeconnectnet();
         objbeforeconnectnet.AV11DBConnection = aP0_DBConnection;
         objbeforeconnectnet.context.SetSubmitInitialConfig(context);
         objbeforeconnectnet.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objbeforeconnectnet);
         aP0_DBConnection=objbeforeconnectnet.AV11DBConnection;
      }

      /// <summary>
      /// Any exception from the background run is written to the event log under the given source
      /// name and then rethrown on the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((beforeconnectnet)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         new get_sdt_datos_conexion(context ).execute( out  AV16SDT_Datos_Conexion) ;
         // A base name made only of spaces counts as empty, because it is trimmed before the test.
         if ( String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Base))) )
         {
            new get_sdtglobal(context ).execute( out  AV15sdtGlobal) ;
            AV16SDT_Datos_Conexion.gxTpr_Base = AV15sdtGlobal.gxTpr_Base;
         }
         if ( String.IsNullOrEmpty(StringUtil.RTrim( StringUtil.Trim( AV16SDT_Datos_Conexion.gxTpr_Servidor))) )
         {
            // This path runs only when no server is stored; retN of 0 means the ini read
            // succeeded, and any other value goes to the error message below.
            new leegenteini(context ).execute(  "servidor", out  AV14valor, out  AV13retN) ;
            if ( AV13retN == 0 )
            {
               // Colons become commas, e.g. "host:1433" is kept as "host,1433".
               AV16SDT_Datos_Conexion.gxTpr_Servidor = StringUtil.StringReplace( AV14valor, ":", ",");
               new leegenteini(context ).execute(  "usuario", out  AV14valor, out  AV13retN) ;
               GXt_char1 = AV14valor;
               new pdecryp64(context ).execute(  AV14valor, out  GXt_char1) ;
               AV14valor = GXt_char1;
               // After decryption, only up to 100 characters starting at position 3 are kept.
               AV14valor = StringUtil.Substring( AV14valor, 3, 100);
               AV16SDT_Datos_Conexion.gxTpr_Usuariobd = AV14valor;
               new leegenteini(context ).execute(  "contraseña", out  AV14valor, out  AV13retN) ;
               // When the first password key gives an empty value, the key spelled without the ñ
               // is tried instead.
               if ( String.IsNullOrEmpty(StringUtil.RTrim( AV14valor)) )
               {
                  new leegenteini(context ).execute(  "contrasenia", out  AV14valor, out  AV13retN) ;
               }
               GXt_char1 = AV14valor;
               new pdecryp64(context ).execute(  AV14valor, out  GXt_char1) ;
               AV14valor = GXt_char1;
               AV14valor = StringUtil.Substring( AV14valor, 3, 100);
               AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = AV14valor;
               // The ini values are encrypted again before set_sdt_datos_conexion saves them. Both
               // paths therefore leave an encrypted user and password for the shared decryption
               // below.
               GXt_char1 = "";
               new pencryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
               AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
               GXt_char1 = "";
               new pencryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
               AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
               new set_sdt_datos_conexion(context ).execute(  AV16SDT_Datos_Conexion) ;
            }
            else
            {
               // The message is queued and the run goes on, so server, user and password keep
               // whatever was loaded, possibly empty.
               Gx_msg = "Error: No existe el archivo gente.ini o no se puede acceder.";
               GX_msglist.addItem(Gx_msg);
            }
         }
         // Decryption runs on every call, whichever source filled user and password.
         GXt_char1 = "";
         new pdecryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Usuariobd, out  GXt_char1) ;
         AV16SDT_Datos_Conexion.gxTpr_Usuariobd = GXt_char1;
         GXt_char1 = "";
         new pdecryp64(context ).execute(  AV16SDT_Datos_Conexion.gxTpr_Contraseniabd, out  GXt_char1) ;
         AV16SDT_Datos_Conexion.gxTpr_Contraseniabd = GXt_char1;
         // Id is matched in upper case, so "Default" also selects the stored base; for any other
         // Id, AV9base stays the empty string set by initialize.
         if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "DEFAULT") == 0 )
         {
            AV9base = AV16SDT_Datos_Conexion.gxTpr_Base;
         }
         else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "MASTER") == 0 )
         {
            AV9base = "master";
         }
         else if ( StringUtil.StrCmp(StringUtil.Upper( AV11DBConnection.Id), "TELLAVIO_MASTER") == 0 )
         {
            AV9base = "TELLAVIO_MASTER";
         }
         AV11DBConnection.Connection.UserId = AV16SDT_Datos_Conexion.gxTpr_Usuariobd;
         AV11DBConnection.Connection.UserPassword = AV16SDT_Datos_Conexion.gxTpr_Contraseniabd;
         // Example: base "Nomina" with server "srv:1433" yields
         // "Database=Nomina;Server=srv,1433;".
         AV11DBConnection.Connection.Data = "Database=" + AV9base + ";" + "Server=" + StringUtil.StringReplace( AV16SDT_Datos_Conexion.gxTpr_Servidor, ":", ",") + ";" ;
         AV11DBConnection.Connection.ShowPrompt = 2;
         cleanup();
      }

      public override void cleanup( )
      {
         CloseOpenCursors();
         // Connections are closed only for a standalone run that owns its context.
         if ( IsMain )
         {
            context.CloseConnections();
         }
         ExitApp();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Runs before every executePrivate so each run starts from fresh SDT objects and empty
      /// strings.
      /// </summary>
      public override void initialize( )
      {
         AV16SDT_Datos_Conexion = new SdtSDT_Datos_Conexion(context);
         AV15sdtGlobal = new SdtsdtGlobal(context);
         AV14valor = "";
         Gx_msg = "";
         GXt_char1 = "";
         AV9base = "";
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV13retN ;
      private string AV14valor ;
      private string Gx_msg ;
      private string GXt_char1 ;
      private string AV9base ;
      private GxDataStore AV11DBConnection ;
      private SdtsdtGlobal AV15sdtGlobal ;
      private SdtSDT_Datos_Conexion AV16SDT_Datos_Conexion ;
   }

}
