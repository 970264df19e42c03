/*
 * Scans a block of template text for marker words and returns layout flags as short values.
 * executePrivate sets comfin to 1 when both a template start and end marker occur and modo to 1
 * for the screen-mode marker, then calls S111, which sets Error to 1 when numbered fields of both
 * the two-column and the one-column families appear. The remaining outputs are computed
 * afterwards: Columnas is 2 unless "IMPUH" occurs, and LargoImpLetras measures the "IMPLETRAS1"
 * word plus the dots that follow it.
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
	public class pbuscf2 : GXProcedure
	{
		public pbuscf2( )
		{
			context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("GenteagCarmine");
		}

		public pbuscf2( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_lineas ,
							 out short aP1_comfin ,
							 out short aP2_modo ,
							 out short aP3_Columnas ,
							 out short aP4_LargoImpLetras ,
							 out short aP5_Error )
		{
			this.AV9lineas = aP0_lineas;
			this.AV8comfin = 0 ;
			this.AV11modo = 0 ;
			this.AV12Columnas = 0 ;
			this.AV18LargoImpLetras = 0 ;
			this.AV13Error = 0 ;
			initialize();
			executePrivate();
			aP1_comfin=this.AV8comfin;
			aP2_modo=this.AV11modo;
			aP3_Columnas=this.AV12Columnas;
			aP4_LargoImpLetras=this.AV18LargoImpLetras;
			aP5_Error=this.AV13Error;
		}

		public short executeUdp( string aP0_lineas ,
								 out short aP1_comfin ,
								 out short aP2_modo ,
								 out short aP3_Columnas ,
								 out short aP4_LargoImpLetras )
		{
			execute(aP0_lineas, out aP1_comfin, out aP2_modo, out aP3_Columnas, out aP4_LargoImpLetras, out aP5_Error);
			return AV13Error ;
		}

		public void executeSubmit( string aP0_lineas ,
								   out short aP1_comfin ,
								   out short aP2_modo ,
								   out short aP3_Columnas ,
								   out short aP4_LargoImpLetras ,
								   out short aP5_Error )
		{
			pbuscf2 objpbuscf2;
			objpbuscf2 = new pbuscf2();
			objpbuscf2.AV9lineas = aP0_lineas;
			objpbuscf2.AV8comfin = 0 ;
			objpbuscf2.AV11modo = 0 ;
			objpbuscf2.AV12Columnas = 0 ;
			objpbuscf2.AV18LargoImpLetras = 0 ;
			objpbuscf2.AV13Error = 0 ;
			objpbuscf2.context.SetSubmitInitialConfig(context);
			objpbuscf2.initialize();
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)),objpbuscf2);
			aP1_comfin=this.AV8comfin;
			aP2_modo=this.AV11modo;
			aP3_Columnas=this.AV12Columnas;
			aP4_LargoImpLetras=this.AV18LargoImpLetras;
			aP5_Error=this.AV13Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pbuscf2)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw ;
			}
		}

		void executePrivate( )
		{
			AV8comfin = 0;
			// Both markers only need to be present somewhere in the text; their order is not
			// checked.
			if ( StringUtil.StringSearch( AV9lineas, "/COMIENZOPLANTILLA", 1) > 0 )
			{
				if ( StringUtil.StringSearch( AV9lineas, "/FINPLANTILLA", 1) > 0 )
				{
					AV8comfin = 1;
				}
			}
			AV11modo = 0;
			if ( StringUtil.StringSearch( AV9lineas, "/MODO PANTALLA", 1) > 0 )
			{
				AV11modo = 1;
			}
			// Error is reset here and only S111 can change it.
			AV13Error = 0;
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			// The bare "IMPUH" test is enough for one column, with or without a number after it.
			AV12Columnas = 2;
			if ( StringUtil.StringSearch( AV9lineas, "IMPUH", 1) > 0 )
			{
				AV12Columnas = 1;
			}
			AV18LargoImpLetras = 0;
			AV19PosIni = 0;
			AV19PosIni = (short)(StringUtil.StringSearch( AV9lineas, "IMPLETRAS1", 1));
			if ( AV19PosIni > 0 )
			{
				// The word itself is 10 characters, so counting starts at 10 and scanning starts
				// just past it. With "IMPLETRAS1..." found at position 5, the scan starts at 15,
				// counts three dots and returns 13; the first character that is not "." stops the
				// loop, and 9999 caps the scan.
				AV18LargoImpLetras = 10;
				AV19PosIni = (short)(AV19PosIni+10);
				while ( AV19PosIni <= 9999 )
				{
					AV20C = StringUtil.Substring( AV9lineas, AV19PosIni, 1);
					if ( StringUtil.StrCmp(AV20C, ".") == 0 )
					{
						AV18LargoImpLetras = (short)(AV18LargoImpLetras+1);
					}
					else
					{
						if (true) break;
					}
					AV19PosIni = (short)(AV19PosIni+1);
				}
			}
			cleanup();
		}

		/// <summary>
		/// Tries the numbers 1 to 999 with each prefix of one family, stopping at the first hit,
		/// then does the same for the other family. These are plain substring tests, so "CH1" is
		/// also found inside "CH12". When nothing matches, up to 999 numbers times sixteen prefixes
		/// are searched.
		/// </summary>
		protected void S111( )
		{
			returnInSub = false;
			AV14Palabras2Col = 0;
			AV16i = 1;
			while ( AV16i <= 999 )
			{
				// Str with width 10 pads on the left, so Trim turns 7 into "7" before it is
				// appended to a prefix.
				AV17i_Str = StringUtil.Trim( StringUtil.Str( (decimal)(AV16i), 10, 0));
				if ( ( ( StringUtil.StringSearch( AV9lineas, "CH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "DESH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "CAH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "UNIH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "IMPH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "CD"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "DESD"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "CAD"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "UNID"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "IMPD"+AV17i_Str, 1) > 0 ) ) )
				{
					AV14Palabras2Col = 1;
					if (true) break;
				}
				AV16i = (short)(AV16i+1);
			}
			AV15Palabras1Col = 0;
			AV16i = 1;
			while ( AV16i <= 999 )
			{
				AV17i_Str = StringUtil.Trim( StringUtil.Str( (decimal)(AV16i), 10, 0));
				if ( ( ( StringUtil.StringSearch( AV9lineas, "CU"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "DESU"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "CAU"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "UNIU"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "IMPUH"+AV17i_Str, 1) > 0 ) || ( StringUtil.StringSearch( AV9lineas, "IMPUD"+AV17i_Str, 1) > 0 ) ) )
				{
					AV15Palabras1Col = 1;
					if (true) break;
				}
				AV16i = (short)(AV16i+1);
			}
			// Either family alone leaves Error at 0; only both together give 1.
			if ( ( AV15Palabras1Col == 1 ) && ( AV14Palabras2Col == 1 ) )
			{
				AV13Error = 1;
			}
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
			AV20C = "";
			AV17i_Str = "";
			context.Gx_err = 0;
		}

		private short AV8comfin ;
		private short AV11modo ;
		private short AV12Columnas ;
		private short AV18LargoImpLetras ;
		private short AV13Error ;
		private short AV19PosIni ;
		private short AV14Palabras2Col ;
		private short AV16i ;
		private short AV15Palabras1Col ;
		private string AV9lineas ;
		private string AV20C ;
		private string AV17i_Str ;
		private bool returnInSub ;
		private short aP1_comfin ;
		private short aP2_modo ;
		private short aP3_Columnas ;
		private short aP4_LargoImpLetras ;
		private short aP5_Error ;
	}

}
