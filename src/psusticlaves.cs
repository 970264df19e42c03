/*
 * Fills named fields in a text line with values while keeping the line length. The optional
 * markers /COMIENZOPLANTILLA and /FINPLANTILLA bound the scanned part and are blanked out. S111
 * finds the next word and its field width, and S121 looks the word up in the parallel arrays of
 * keys, values and alignment codes. S131 or S141 then splices in the value, cut or padded to that
 * width, left-aligned for code "I" and right-aligned otherwise. The loop resumes after each field
 * until no word is left.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs {
	public class psusticlaves : GXProcedure {
		public psusticlaves( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		public psusticlaves( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( ref string aP0_linea ,
							 ref string[] aP1_pal ,
							 ref string[] aP2_val ,
							 ref string[] aP3_id )
		{
			this.AV9linea = aP0_linea;
			this.AV19pal = aP1_pal;
			this.AV21val = aP2_val;
			this.AV20id = aP3_id;
			initialize();
			executePrivate();
			aP0_linea=this.AV9linea;
			aP1_pal=this.AV19pal;
			aP2_val=this.AV21val;
			aP3_id=this.AV20id;
		}

		public string[] executeUdp( ref string aP0_linea ,
									ref string[] aP1_pal ,
									ref string[] aP2_val ,
									ref string[] aP3_id )
		{
			execute(ref aP0_linea, ref aP1_pal, ref aP2_val, ref aP3_id);
			return AV20id ;
		}

		public void executeSubmit( ref string aP0_linea ,
								   ref string[] aP1_pal ,
								   ref string[] aP2_val ,
								   ref string[] aP3_id )
		{
			psusticlaves objpsusticlaves;
			objpsusticlaves = new psusticlaves();
			objpsusticlaves.AV9linea = aP0_linea;
			objpsusticlaves.AV19pal = aP1_pal;
			objpsusticlaves.AV21val = aP2_val;
			objpsusticlaves.AV20id = aP3_id;
			objpsusticlaves.context.SetSubmitInitialConfig(context);
			objpsusticlaves.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objpsusticlaves);
			aP0_linea=this.AV9linea;
			aP1_pal=this.AV19pal;
			aP2_val=this.AV21val;
			aP3_id=this.AV20id;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((psusticlaves)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("PlanCapacitacion", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Scanning starts at position 1 unless a start marker is found.
			AV8com = 1 ;
			AV22inicio = StringUtil.StringSearch( AV9linea, "/COMIENZOPLANTILLA", 1) ;
			if ( AV22inicio > 0 )
			{
				AV8com = AV22inicio ;
				// The marker is replaced by 18 spaces, its own length, so positions in the rest of
				// the line do not move.
				AV9linea = StringUtil.StringReplace( AV9linea, "/COMIENZOPLANTILLA", "                  ") ;
			}
			AV24final = StringUtil.Len( AV9linea) ;
			AV23fin = StringUtil.StringSearch( AV9linea, "/FINPLANTILLA", 1) ;
			if ( AV23fin > 0 )
			{
				// The scan then stops at the end marker's position instead of the end of the line;
				// the marker is blanked with 13 spaces, its own length.
				AV24final = AV23fin ;
				AV9linea = StringUtil.StringReplace( AV9linea, "/FINPLANTILLA", "             ") ;
			}
			S111 ();
			if ( returnInSub )
			{
				cleanup();
				if (true) return;
			}
			while ( StringUtil.StrCmp(AV10palabra, "") != 0 )
			{
				S121 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
				// Resumes just past the field just handled, whether or not its word was replaced.
				AV8com = (int)(AV11pos+AV13largo) ;
				S111 ();
				if ( returnInSub )
				{
					cleanup();
					if (true) return;
				}
			}
			cleanup();
		}

		protected void S111( )
		{
			/* 'PASAPALABRA' Routine */
			returnInSub = false;
			AV10palabra = "" ;
			AV11pos = 0 ;
			AV13largo = 0 ;
			AV12c = "" ;
			AV14j = AV8com ;
			// Word characters are digits, ASCII letters, the listed accented letters and + : &,
			// but not when the previous character is a period. Periods right after a word add to
			// AV13largo but not to AV10palabra, so "NOMBRE...." gives the key NOMBRE with a field
			// width of 10.
			while ( AV14j <= AV24final )
			{
				AV26ca = AV12c ;
				AV12c = StringUtil.Substring( AV9linea, AV14j, 1) ;
				if ( ( StringUtil.StrCmp(AV12c, "0") >= 0 && StringUtil.StrCmp(AV12c, "9") <= 0 || StringUtil.StrCmp(AV12c, "A") >= 0 && StringUtil.StrCmp(AV12c, "Z") <= 0 || StringUtil.StrCmp(AV12c, "a") >= 0 && StringUtil.StrCmp(AV12c, "z") <= 0 || StringUtil.StringSearch( "ÑñÁáÉéÍíÓóÚú+:&", AV12c, 1) != 0 ) && StringUtil.StrCmp(AV26ca, ".") != 0 )
				{
					if ( StringUtil.StrCmp(AV10palabra, "") == 0 )
					{
						AV11pos = AV14j ;
						AV13largo = 0 ;
					}
					AV10palabra += AV12c;
					AV13largo = (int)(AV13largo+1) ;
				}
				else if ( StringUtil.StrCmp(AV12c, ".") == 0 && StringUtil.StrCmp(AV10palabra, "") != 0 )
				{
					AV13largo = (int)(AV13largo+1) ;
				}
				else
				{
					// A one-character word is dropped and the scan goes on; a longer word ends at
					// its first non-word character. A word still open when the scan reaches
					// AV24final is returned whatever its length.
					if ( StringUtil.Len( AV10palabra) < 2 )
					{
						AV10palabra = "" ;
						AV11pos = 0 ;
						AV13largo = 0 ;
					}
					else
					{
						// Returning leaves AV10palabra, AV11pos and AV13largo set for S121 and the
						// splice.
						if (true) return;
					}
				}
				AV14j = (int)(AV14j+1) ;
			}
		}

		protected void S121( )
		{
			/* 'SUSTIPALABRA' Routine */
			returnInSub = false;
			AV18i = 1 ;
			// Keys are read from index 0 up to the first empty string, so AV19pal must hold an
			// empty entry after the last key, and AV20id and AV21val need an entry at each index
			// reached. The first matching key wins, and an unknown word leaves the line unchanged.
			while ( StringUtil.StrCmp(AV19pal[AV18i-1], "") != 0 )
			{
				if ( StringUtil.StrCmp(AV19pal[AV18i-1], AV10palabra) == 0 )
				{
					// Code "I" aligns left; any other code aligns right.
					if ( StringUtil.StrCmp(AV20id[AV18i-1], "I") == 0 )
					{
						S131 ();
						if ( returnInSub ) return;
					}
					else
					{
						S141 ();
						if ( returnInSub ) return;
					}
					if (true) return;
				}
				AV18i = (short)(AV18i+1) ;
			}
		}

		protected void S131( )
		{
			/* 'SUSTIPALABRAIZQ' Routine */
			returnInSub = false;
			AV15valor = AV21val[AV18i-1] ;
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") != 0 )
			{
				if ( (string.IsNullOrEmpty(StringUtil.RTrim( AV15valor))) )
				{
					AV31Valorlen = "" ;
				}
				else
				{
					AV31Valorlen = StringUtil.StringReplace( AV15valor, " ", "@") ;
				}
				// Left alignment keeps the first AV13largo characters or pads with spaces on the
				// right: with width 10, "Ana" becomes "Ana" plus seven spaces.
				if ( StringUtil.Len( AV15valor) > AV13largo )
				{
					AV15valor = StringUtil.Substring( AV15valor, 1, AV13largo) ;
				}
				else
				{
					if ( StringUtil.Len( AV15valor) < AV13largo )
					{
						AV16pos1 = (int)(AV13largo-StringUtil.Len( AV15valor)) ;
						AV15valor += StringUtil.Space( (int)AV16pos1);
					}
				}
			}
			AV16pos1 = (int)(AV11pos-1) ;
			AV17pos2 = (int)(AV11pos+AV13largo) ;
			// The splice keeps the text before the field, inserts AV13largo characters of the
			// value and keeps the text after the field, so a fitted value leaves the line length
			// unchanged.
			AV9linea = StringUtil.Substring( AV9linea, 1, AV16pos1) + StringUtil.Substring( AV15valor, 1, AV13largo) + StringUtil.Substring( AV9linea, AV17pos2, 999999) ;
			// "&nbsp;" is spliced without padding or cutting, and AV13largo becomes 5, which moves
			// where the next scan resumes.
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") == 0 )
			{
				AV13largo = 5 ;
			}
		}

		protected void S141( )
		{
			/* 'SUSTIPALABRADER' Routine */
			returnInSub = false;
			AV15valor = AV21val[AV18i-1] ;
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") != 0 )
			{
				AV31Valorlen = StringUtil.StringReplace( AV15valor, " ", "@") ;
				// Right alignment keeps the last AV13largo characters or pads with spaces on the
				// left. With width 6, "1234567" starts at 7 - 6 + 1 = 2 and becomes "234567", and
				// "123" becomes three spaces followed by "123".
				if ( StringUtil.Len( AV15valor) > AV13largo )
				{
					AV16pos1 = (int)(StringUtil.Len( AV15valor)-AV13largo+1) ;
					AV15valor = StringUtil.Substring( AV15valor, AV16pos1, AV13largo) ;
				}
				else
				{
					if ( StringUtil.Len( AV15valor) < AV13largo )
					{
						AV16pos1 = (int)(AV13largo-StringUtil.Len( AV15valor)) ;
						AV15valor = StringUtil.Space( (int)AV16pos1) + AV15valor ;
					}
				}
			}
			AV16pos1 = (int)(AV11pos-1) ;
			AV17pos2 = (int)(AV11pos+AV13largo) ;
			AV9linea = StringUtil.Substring( AV9linea, 1, AV16pos1) + StringUtil.Substring( AV15valor, 1, AV13largo) + StringUtil.Substring( AV9linea, AV17pos2, 999999) ;
			// As in the left-aligned case, "&nbsp;" sets AV13largo to 5 for the resume position.
			if ( StringUtil.StrCmp(AV15valor, "&nbsp;") == 0 )
			{
				AV13largo = 5 ;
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

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV10palabra = "" ;
			AV12c = "" ;
			AV26ca = "" ;
			AV15valor = "" ;
			AV31Valorlen = "" ;
			context.Gx_err = (short)(0) ;
		}

		short AV18i ;
		int AV8com ;
		int AV22inicio ;
		int AV24final ;
		int AV23fin ;
		int AV11pos ;
		int AV13largo ;
		int AV14j ;
		int AV16pos1 ;
		int AV17pos2 ;
		string AV9linea ;
		string[] AV19pal ;
		string[] AV21val ;
		string[] AV20id ;
		string AV10palabra ;
		string AV12c ;
		string AV26ca ;
		string AV15valor ;
		string AV31Valorlen ;
		bool returnInSub ;
		string aP0_linea ;
		string[] aP1_pal ;
		string[] aP2_val ;
	}

}
