/*
 * Appends a fixed series of labelled amounts and texts to three parallel arrays. pal receives the
 * key, val the text and id the letter "I" or "D". ult is the count of filled slots. Each entry
 * raises it by one and writes at index ult-1, so entries the caller placed before that index are
 * kept. Amounts are formatted with a fixed mask and tagged "D", while labels and texts are tagged
 * "I". When Continua is "S", nearly every value is blank but every key is still written, so the
 * layout of slots does not change.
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
   public class pcardatpie : GXProcedure
   {
      /// <summary>
      /// Standalone entry: creates its own context, loads the data stores and sets the theme;
      /// IsMain true makes cleanup close this context's connections.
      /// </summary>
      public pcardatpie( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GenteagCarmine");
      }

      /// <summary>
      /// Runs inside the caller's context; IsMain false leaves the caller's connections open at
      /// cleanup.
      /// </summary>
      public pcardatpie( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Copies every argument into a field, appends the entries and copies the arrays, ult and
      /// TextoFirma back. Precondition: each array needs at least ult + 34 elements, or ult + 31
      /// when LargoImpLetras is 0 or less, or a write past the end throws IndexOutOfRangeException.
      /// Example: ult 5 in with LargoImpLetras 40 gives ult 39 out.
      /// </summary>
      public void execute( decimal aP0_HaberesGra ,
                           decimal aP1_HaberesGraIrpf ,
                           decimal aP2_HaberesNoGra ,
                           decimal aP3_ImponDeduc ,
                           decimal aP4_ImponIRPF_Incremento ,
                           decimal aP5_Haberes ,
                           decimal aP6_Descuentos ,
                           decimal aP7_HabGraEnEspecie ,
                           decimal aP8_Liquido ,
                           string aP9_LitLiquido ,
                           string aP10_TextPie1 ,
                           string aP11_TextPie2 ,
                           string aP12_TextPieNeg ,
                           string aP13_TextPiePos ,
                           string aP14_ImpLetras ,
                           short aP15_LargoImpLetras ,
                           string aP16_cotME ,
                           short aP17_ClaseIRNR ,
                           string aP18_TextoAdicional ,
                           string aP19_Continua ,
                           ref string aP20_TextoFirma ,
                           string aP21_CodBar001 ,
                           string aP22_LitImpSVAG ,
                           string aP23_ImpIRPF_SvAg_Str ,
                           string aP24_Banco ,
                           string aP25_Sucursal ,
                           string aP26_CuentaStr ,
                           string aP27_Transferencia ,
                           ref string[] aP28_pal ,
                           ref string[] aP29_val ,
                           ref string[] aP30_id ,
                           ref short aP31_ult )
      {
         this.AV13HaberesGra = aP0_HaberesGra;
         this.AV14HaberesGraIrpf = aP1_HaberesGraIrpf;
         this.AV15HaberesNoGra = aP2_HaberesNoGra;
         this.AV20ImponDeduc = aP3_ImponDeduc;
         this.AV21ImponIRPF_Incremento = aP4_ImponIRPF_Incremento;
         this.AV12Haberes = aP5_Haberes;
         this.AV11Descuentos = aP6_Descuentos;
         this.AV16HabGraEnEspecie = aP7_HabGraEnEspecie;
         this.AV23Liquido = aP8_Liquido;
         this.AV24LitLiquido = aP9_LitLiquido;
         this.AV30TextPie1 = aP10_TextPie1;
         this.AV31TextPie2 = aP11_TextPie2;
         this.AV32TextPieNeg = aP12_TextPieNeg;
         this.AV33TextPiePos = aP13_TextPiePos;
         this.AV19ImpLetras = aP14_ImpLetras;
         this.AV22LargoImpLetras = aP15_LargoImpLetras;
         this.AV10cotME = aP16_cotME;
         this.AV8ClaseIRNR = aP17_ClaseIRNR;
         this.AV28TextoAdicional = aP18_TextoAdicional;
         this.AV9Continua = aP19_Continua;
         // TextoFirma is passed by ref but only read here, so the caller gets back the value it
         // sent.
         this.AV29TextoFirma = aP20_TextoFirma;
         this.AV37CodBar001 = aP21_CodBar001;
         this.AV39LitImpSVAG = aP22_LitImpSVAG;
         this.AV38ImpIRPF_SvAg_Str = aP23_ImpIRPF_SvAg_Str;
         this.AV40Banco = aP24_Banco;
         this.AV41Sucursal = aP25_Sucursal;
         this.AV42CuentaStr = aP26_CuentaStr;
         this.AV43Transferencia = aP27_Transferencia;
         // Arrays are reference types, so the fields point at the caller's own array objects and
         // every write below lands in them directly.
         this.AV26pal = aP28_pal;
         this.AV35val = aP29_val;
         this.AV18id = aP30_id;
         this.AV34ult = aP31_ult;
         initialize();
         executePrivate();
         aP20_TextoFirma=this.AV29TextoFirma;
         aP28_pal=this.AV26pal;
         aP29_val=this.AV35val;
         aP30_id=this.AV18id;
         aP31_ult=this.AV34ult;
      }

      /// <summary>
      /// Returns the new ult as well as filling the arrays; e.g. ult 0 in with LargoImpLetras 0
      /// returns 31.
      /// </summary>
      public short executeUdp( decimal aP0_HaberesGra ,
                               decimal aP1_HaberesGraIrpf ,
                               decimal aP2_HaberesNoGra ,
                               decimal aP3_ImponDeduc ,
                               decimal aP4_ImponIRPF_Incremento ,
                               decimal aP5_Haberes ,
                               decimal aP6_Descuentos ,
                               decimal aP7_HabGraEnEspecie ,
                               decimal aP8_Liquido ,
                               string aP9_LitLiquido ,
                               string aP10_TextPie1 ,
                               string aP11_TextPie2 ,
                               string aP12_TextPieNeg ,
                               string aP13_TextPiePos ,
                               string aP14_ImpLetras ,
                               short aP15_LargoImpLetras ,
                               string aP16_cotME ,
                               short aP17_ClaseIRNR ,
                               string aP18_TextoAdicional ,
                               string aP19_Continua ,
                               ref string aP20_TextoFirma ,
                               string aP21_CodBar001 ,
                               string aP22_LitImpSVAG ,
                               string aP23_ImpIRPF_SvAg_Str ,
                               string aP24_Banco ,
                               string aP25_Sucursal ,
                               string aP26_CuentaStr ,
                               string aP27_Transferencia ,
                               ref string[] aP28_pal ,
                               ref string[] aP29_val ,
                               ref string[] aP30_id )
      {
         execute(aP0_HaberesGra, aP1_HaberesGraIrpf, aP2_HaberesNoGra, aP3_ImponDeduc, aP4_ImponIRPF_Incremento, aP5_Haberes, aP6_Descuentos, aP7_HabGraEnEspecie, aP8_Liquido, aP9_LitLiquido, aP10_TextPie1, aP11_TextPie2, aP12_TextPieNeg, aP13_TextPiePos, aP14_ImpLetras, aP15_LargoImpLetras, aP16_cotME, aP17_ClaseIRNR, aP18_TextoAdicional, aP19_Continua, ref aP20_TextoFirma, aP21_CodBar001, aP22_LitImpSVAG, aP23_ImpIRPF_SvAg_Str, aP24_Banco, aP25_Sucursal, aP26_CuentaStr, aP27_Transferencia, ref aP28_pal, ref aP29_val, ref aP30_id, ref aP31_ult);
         return AV34ult ;
      }

      /// <summary>
      /// Fills a new instance with the arguments and queues its run on the thread pool; the out
      /// values are assigned right after queuing, without waiting for the work item.
      /// </summary>
      public void executeSubmit( decimal aP0_HaberesGra ,
                                 decimal aP1_HaberesGraIrpf ,
                                 decimal aP2_HaberesNoGra ,
                                 decimal aP3_ImponDeduc ,
                                 decimal aP4_ImponIRPF_Incremento ,
                                 decimal aP5_Haberes ,
                                 decimal aP6_Descuentos ,
                                 decimal aP7_HabGraEnEspecie ,
                                 decimal aP8_Liquido ,
                                 string aP9_LitLiquido ,
                                 string aP10_TextPie1 ,
                                 string aP11_TextPie2 ,
                                 string aP12_TextPieNeg ,
                                 string aP13_TextPiePos ,
                                 string aP14_ImpLetras ,
                                 short aP15_LargoImpLetras ,
                                 string aP16_cotME ,
                                 short aP17_ClaseIRNR ,
                                 string aP18_TextoAdicional ,
                                 string aP19_Continua ,
                                 ref string aP20_TextoFirma ,
                                 string aP21_CodBar001 ,
                                 string aP22_LitImpSVAG ,
                                 string aP23_ImpIRPF_SvAg_Str ,
                                 string aP24_Banco ,
                                 string aP25_Sucursal ,
                                 string aP26_CuentaStr ,
                                 string aP27_Transferencia ,
                                 ref string[] aP28_pal ,
                                 ref string[] aP29_val ,
                                 ref string[] aP30_id ,
                                 ref short aP31_ult )
      {
         pcardatpie objpcardatpie;
         objpcardatpie = new pcardatpie();
         objpcardatpie.AV13HaberesGra = aP0_HaberesGra;
         objpcardatpie.AV14HaberesGraIrpf = aP1_HaberesGraIrpf;
         objpcardatpie.AV15HaberesNoGra = aP2_HaberesNoGra;
         objpcardatpie.AV20ImponDeduc = aP3_ImponDeduc;
         objpcardatpie.AV21ImponIRPF_Incremento = aP4_ImponIRPF_Incremento;
         objpcardatpie.AV12Haberes = aP5_Haberes;
         objpcardatpie.AV11Descuentos = aP6_Descuentos;
         objpcardatpie.AV16HabGraEnEspecie = aP7_HabGraEnEspecie;
         objpcardatpie.AV23Liquido = aP8_Liquido;
         objpcardatpie.AV24LitLiquido = aP9_LitLiquido;
         objpcardatpie.AV30TextPie1 = aP10_TextPie1;
         objpcardatpie.AV31TextPie2 = aP11_TextPie2;
         objpcardatpie.AV32TextPieNeg = aP12_TextPieNeg;
         objpcardatpie.AV33TextPiePos = aP13_TextPiePos;
         objpcardatpie.AV19ImpLetras = aP14_ImpLetras;
         objpcardatpie.AV22LargoImpLetras = aP15_LargoImpLetras;
         objpcardatpie.AV10cotME = aP16_cotME;
         objpcardatpie.AV8ClaseIRNR = aP17_ClaseIRNR;
         objpcardatpie.AV28TextoAdicional = aP18_TextoAdicional;
         objpcardatpie.AV9Continua = aP19_Continua;
         objpcardatpie.AV29TextoFirma = aP20_TextoFirma;
         objpcardatpie.AV37CodBar001 = aP21_CodBar001;
         objpcardatpie.AV39LitImpSVAG = aP22_LitImpSVAG;
         objpcardatpie.AV38ImpIRPF_SvAg_Str = aP23_ImpIRPF_SvAg_Str;
         objpcardatpie.AV40Banco = aP24_Banco;
         objpcardatpie.AV41Sucursal = aP25_Sucursal;
         objpcardatpie.AV42CuentaStr = aP26_CuentaStr;
         objpcardatpie.AV43Transferencia = aP27_Transferencia;
         // The queued instance holds the same array objects as the caller, so its writes reach the
         // caller's arrays whenever the work item runs.
         objpcardatpie.AV26pal = aP28_pal;
         objpcardatpie.AV35val = aP29_val;
         objpcardatpie.AV18id = aP30_id;
         objpcardatpie.AV34ult = aP31_ult;
         objpcardatpie.context.SetSubmitInitialConfig(context);
         objpcardatpie.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcardatpie);
         aP20_TextoFirma=this.AV29TextoFirma;
         aP28_pal=this.AV26pal;
         aP29_val=this.AV35val;
         aP30_id=this.AV18id;
         aP31_ult=this.AV34ult;
      }

      /// <summary>
      /// Any exception from the background run is written to the event log under the given source
      /// name and then rethrown on the pool thread.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((pcardatpie)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("PlanCapacitacion", e);
            throw;
         }
      }

      private void executePrivate( )
      {
         // Every entry follows this pattern: raise ult, then write pal, val and id at ult-1, which
         // keeps the three arrays aligned at the same index. Example: ult 0 puts the first key at
         // index 0 and leaves ult at 1.
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTIMPJUB";
         // Only a Continua of "S" blanks the value; any other value, including an empty one, shows
         // the label.
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = "Imp. Jub.";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPJUB";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // IMPJUB takes its amount from HaberesGra. The mask keeps two decimals and at least
            // one integer digit, so an amount of 0 still prints as digits, not blanks.
            AV35val[AV34ult-1] = context.localUtil.Format( AV13HaberesGra, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTIMPIRPF";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // Any non-zero ClaseIRNR selects the IRNR label, not just 1.
            if ( AV8ClaseIRNR == 0 )
            {
               AV35val[AV34ult-1] = "Imp. IRPF";
            }
            else
            {
               AV35val[AV34ult-1] = "Imp. IRNR";
            }
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPIRPF";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = context.localUtil.Format( AV14HaberesGraIrpf, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTIMPDED";
         // The deduction pair is blanked when Continua is "S" or when ClaseIRNR is exactly 1.
         // Other non-zero classes still show it, even though they get the IRNR label above.
         if ( ( StringUtil.StrCmp(AV9Continua, "S") == 0 ) || ( AV8ClaseIRNR == 1 ) )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = "Imp Ded.";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPDED";
         if ( ( StringUtil.StrCmp(AV9Continua, "S") == 0 ) || ( AV8ClaseIRNR == 1 ) )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // IMPDED formats ImponDeduc with the same mask as the other amounts.
            AV35val[AV34ult-1] = context.localUtil.Format( AV20ImponDeduc, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTCOMPIRPF";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // The computable pair follows only Continua and ignores ClaseIRNR.
            AV35val[AV34ult-1] = "Computable IRPF";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "COMPIRPF";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // COMPIRPF formats ImponIRPF_Incremento, not the IRPF amount shown under IMPIRPF.
            AV35val[AV34ult-1] = context.localUtil.Format( AV21ImponIRPF_Incremento, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTESPECIE";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = "En Especie";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPESP";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // IMPESP formats HabGraEnEspecie.
            AV35val[AV34ult-1] = context.localUtil.Format( AV16HabGraEnEspecie, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTTOTHAB";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = "Total Hab.";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TOTHAB";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // TOTHAB and TOTDES format the Haberes and Descuentos totals as given; they are not
            // recomputed from the amounts above.
            AV35val[AV34ult-1] = context.localUtil.Format( AV12Haberes, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTTOTDESC";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = "Total Desc.";
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TOTDES";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = context.localUtil.Format( AV11Descuentos, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LITLIQ";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // The net label comes from the caller as LitLiquido and is trimmed, unlike the fixed
            // labels above.
            AV35val[AV34ult-1] = StringUtil.Trim( AV24LitLiquido);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPLIQ";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // IMPLIQ formats Liquido, which is also the value that picks the footer text further
            // down.
            AV35val[AV34ult-1] = context.localUtil.Format( AV23Liquido, "ZZZ,ZZZ,ZZ9.99");
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "IMPLETRAS";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // IMPLETRAS gets the whole trimmed ImpLetras text, separate from the wrapped
            // IMPLETRAS1 to IMPLETRAS3 lines added later.
            AV35val[AV34ult-1] = StringUtil.Trim( AV19ImpLetras);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         // COTIZA is written untrimmed and is never blanked, even when Continua is "S".
         AV26pal[AV34ult-1] = "COTIZA";
         AV35val[AV34ult-1] = AV10cotME;
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TEXTPIEPOS";
         // The sign of Liquido picks the text: TEXTPIEPOS is blank for a negative amount and
         // TEXTPIENEG for a positive one. At exactly 0 both texts are shown, and both slots are
         // always written.
         if ( ( StringUtil.StrCmp(AV9Continua, "S") == 0 ) || ( AV23Liquido < Convert.ToDecimal( 0 )) )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV33TextPiePos);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TEXTPIENEG";
         if ( ( StringUtil.StrCmp(AV9Continua, "S") == 0 ) || ( AV23Liquido > Convert.ToDecimal( 0 )) )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV32TextPieNeg);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TEXTPIE1";
         // The two general footer texts and the additional text are trimmed and blanked only by
         // Continua.
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV30TextPie1);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TEXTPIE2";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV31TextPie2);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TEXTADLIC";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV28TextoAdicional);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         // FIRMA, like COTIZA, ignores Continua and is not trimmed.
         AV26pal[AV34ult-1] = "FIRMA";
         AV35val[AV34ult-1] = AV29TextoFirma;
         AV18id[AV34ult-1] = "I";
         // When a wrap width is set, exactly three extra keys are added. nLin is the line count
         // LVCharUtil reports for ImpLetras at that width. Lines past nLin are blank, and anything
         // beyond the third line has no slot. Example: nLin 2 fills IMPLETRAS1 and IMPLETRAS2 and
         // leaves IMPLETRAS3 "".
         if ( AV22LargoImpLetras > 0 )
         {
            AV25nLin = (short)(LVCharUtil.LinesWrap( AV19ImpLetras, AV22LargoImpLetras));
            AV17i = 1;
            while ( AV17i <= 3 )
            {
               AV34ult = (short)(AV34ult+1);
               // Str with 10 digits and 0 decimals, then Trim, gives the suffixes "1", "2" and
               // "3".
               AV26pal[AV34ult-1] = "IMPLETRAS" + StringUtil.Trim( StringUtil.Str( (decimal)(AV17i), 10, 0));
               if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
               {
                  AV35val[AV34ult-1] = "";
               }
               else
               {
                  if ( AV17i <= AV25nLin )
                  {
                     // Takes piece number i from LVCharUtil using the same width, so the piece
                     // numbers line up with nLin.
                     AV35val[AV34ult-1] = LVCharUtil.GetLineWrap( AV19ImpLetras, AV17i, AV22LargoImpLetras);
                  }
                  else
                  {
                     AV35val[AV34ult-1] = "";
                  }
               }
               AV18id[AV34ult-1] = "I";
               AV17i = (short)(AV17i+1);
            }
         }
         AV34ult = (short)(AV34ult+1);
         // These entries come after the optional wrapped lines, so their index shifts by three
         // depending on LargoImpLetras.
         AV26pal[AV34ult-1] = "CODBAR001";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // The code string is copied untrimmed.
            AV35val[AV34ult-1] = AV37CodBar001;
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "LTIMPSVAG";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = AV39LitImpSVAG;
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         // IMPSVAG takes a string the caller has already formatted, yet is tagged "D" like the
         // masked amounts.
         AV26pal[AV34ult-1] = "IMPSVAG";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = AV38ImpIRPF_SvAg_Str;
         }
         AV18id[AV34ult-1] = "D";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "BANCO";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            // The bank, branch, account and transfer values are trimmed and blanked only by
            // Continua.
            AV35val[AV34ult-1] = StringUtil.Trim( AV40Banco);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "SUC";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV41Sucursal);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "CUENTA";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV42CuentaStr);
         }
         AV18id[AV34ult-1] = "I";
         AV34ult = (short)(AV34ult+1);
         AV26pal[AV34ult-1] = "TRANSFER";
         if ( StringUtil.StrCmp(AV9Continua, "S") == 0 )
         {
            AV35val[AV34ult-1] = "";
         }
         else
         {
            AV35val[AV34ult-1] = StringUtil.Trim( AV43Transferencia);
         }
         AV18id[AV34ult-1] = "I";
         // cleanup runs at the end of every pass; it closes connections only when IsMain is true.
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

      /// <summary>
      /// Only the error code is reset; no field is cleared, so every value used comes from the
      /// current call's arguments.
      /// </summary>
      public override void initialize( )
      {
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private short AV22LargoImpLetras ;
      private short AV8ClaseIRNR ;
      /// <summary>
      /// Count of filled slots shared by the three arrays; it arrives from the caller and leaves
      /// pointing past the last entry written.
      /// </summary>
      private short AV34ult ;
      /// <summary>
      /// Number of wrapped lines for ImpLetras, set only when LargoImpLetras is positive.
      /// </summary>
      private short AV25nLin ;
      private short AV17i ;
      private decimal AV13HaberesGra ;
      private decimal AV14HaberesGraIrpf ;
      private decimal AV15HaberesNoGra ;
      private decimal AV20ImponDeduc ;
      private decimal AV21ImponIRPF_Incremento ;
      private decimal AV12Haberes ;
      private decimal AV11Descuentos ;
      private decimal AV16HabGraEnEspecie ;
      private decimal AV23Liquido ;
      private string AV24LitLiquido ;
      private string AV30TextPie1 ;
      private string AV31TextPie2 ;
      private string AV32TextPieNeg ;
      private string AV33TextPiePos ;
      private string AV19ImpLetras ;
      private string AV10cotME ;
      private string AV28TextoAdicional ;
      private string AV9Continua ;
      private string AV29TextoFirma ;
      private string AV37CodBar001 ;
      private string AV39LitImpSVAG ;
      private string AV38ImpIRPF_SvAg_Str ;
      private string AV40Banco ;
      private string AV41Sucursal ;
      private string AV42CuentaStr ;
      private string AV43Transferencia ;
      /// <summary>
      /// Parallel arrays indexed together: the key, its text and its "I" or "D" tag always share
      /// one index.
      /// </summary>
      private string[] AV26pal ;
      private string[] AV35val ;
      private string[] AV18id ;
      private string aP20_TextoFirma ;
      private string[] aP28_pal ;
      private string[] aP29_val ;
      private string[] aP30_id ;
      private short aP31_ult ;
   }

}
