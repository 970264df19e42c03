using GeneXus.Programs;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;

namespace GeneXus.Programs {
	public class pcardatcabezal : GXProcedure {
		/// <summary>
		/// Standalone construction: creates and owns a fresh context with its data stores loaded,
		/// so IsMain is true and cleanup will close that context's connections.
		/// </summary>
		public pcardatcabezal( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("FennovanCarmine");
		}

		/// <summary>
		/// Nested construction: shares the caller's context and sets IsMain false, so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public pcardatcabezal( IGxContext context )
		{
			this.context = context;
			this.IsMain = false;
		}

		/// <summary>
		/// Copies the 31 inputs into fields, allocates the three output arrays blank with the count
		/// at zero, runs initialize and then ExecuteImpl, and hands back the filled arrays and
		/// count. AV27CfBSE and AV39ViaDesc are kept as array references and are only read, by
		/// one-based index, in ExecuteImpl.
		/// </summary>
		public void execute( DateTime aP0_FechaCargo ,
							 DateTime aP1_FechaPago ,
							 int aP2_HLCorLiq ,
							 String aP3_HLDesc ,
							 String aP4_HLTLId ,
							 int aP5_LFunId ,
							 String aP6_FunApeNom ,
							 String aP7_FunDocumNro ,
							 DateTime aP8_FunFecIngreso ,
							 DateTime aP9_FunFecRecono ,
							 short aP10_FunBse ,
							 short aP11_FunCarId ,
							 String aP12_CarDesc1 ,
							 short aP13_GruCod ,
							 int aP14_SubGruCod ,
							 String aP15_FunCatDes ,
							 short aP16_LCobId ,
							 short aP17_TraId ,
							 String aP18_CentroCosto ,
							 String aP19_CfEmpresa ,
							 String aP20_CfBPS ,
							 int[] aP21_CfBSE ,
							 String aP22_CfRUC ,
							 String aP23_LocDesc ,
							 long aP24_LocPlaTrab ,
							 String aP25_TxtImpAux ,
							 decimal aP26_ImpAux ,
							 short aP27_Via ,
							 String[] aP28_ViaDesc ,
							 String aP29_TxtCabRec ,
							 String aP30_TipRemDesc ,
							 out String[] aP31_pal ,
							 out String[] aP32_val ,
							 out String[] aP33_id ,
							 out short aP34_ult )
		{
			this.AV34FechaCargo = aP0_FechaCargo;
			this.AV35FechaPago = aP1_FechaPago;
			this.AV10HLCorLiq = aP2_HLCorLiq;
			this.AV37HLDesc = aP3_HLDesc;
			this.AV36HLTLId = aP4_HLTLId;
			this.AV9LFunId = aP5_LFunId;
			this.AV11FunApeNom = aP6_FunApeNom;
			this.AV12FunDocumNro = aP7_FunDocumNro;
			this.AV21FunFecIngreso = aP8_FunFecIngreso;
			this.AV20FunFecRecono = aP9_FunFecRecono;
			this.AV29FunBse = aP10_FunBse;
			this.AV17FunCarId = aP11_FunCarId;
			this.AV23CarDesc1 = aP12_CarDesc1;
			this.AV15GruCod = aP13_GruCod;
			this.AV16SubGruCod = aP14_SubGruCod;
			this.AV19FunCatDes = aP15_FunCatDes;
			this.AV8LCobId = aP16_LCobId;
			this.AV24TraId = aP17_TraId;
			this.AV22CentroCosto = aP18_CentroCosto;
			this.AV25CfEmpresa = aP19_CfEmpresa;
			this.AV26CfBPS = aP20_CfBPS;
			this.AV27CfBSE = aP21_CfBSE;
			this.AV28CfRUC = aP22_CfRUC;
			this.AV13LocDesc = aP23_LocDesc;
			this.AV14LocPlaTrab = aP24_LocPlaTrab;
			this.AV42TxtImpAux = aP25_TxtImpAux;
			this.AV41ImpAux = aP26_ImpAux;
			this.AV38Via = aP27_Via;
			this.AV39ViaDesc = aP28_ViaDesc;
			this.AV40TxtCabRec = aP29_TxtCabRec;
			this.AV44TipRemDesc = aP30_TipRemDesc;
			// Each output array has 500 slots set to the empty string, so unfilled slots read as
			// blank rather than null; only the first 28 are written later.
			this.AV31pal = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV31pal[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			this.AV33val = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV33val[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			this.AV30id = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV30id[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			AV32ult = 0;
			// initialize must run before ExecuteImpl: it clears the scratch fields used by the
			// cost-centre lookup and resets the context error code.
			initialize();
			ExecuteImpl();
			aP31_pal=this.AV31pal;
			aP32_val=this.AV33val;
			aP33_id=this.AV30id;
			aP34_ult=this.AV32ult;
		}

		/// <summary>
		/// Same as execute, but also returns the filled-slot count, which is 28 after a run that
		/// completes.
		/// </summary>
		public short executeUdp( DateTime aP0_FechaCargo ,
								 DateTime aP1_FechaPago ,
								 int aP2_HLCorLiq ,
								 String aP3_HLDesc ,
								 String aP4_HLTLId ,
								 int aP5_LFunId ,
								 String aP6_FunApeNom ,
								 String aP7_FunDocumNro ,
								 DateTime aP8_FunFecIngreso ,
								 DateTime aP9_FunFecRecono ,
								 short aP10_FunBse ,
								 short aP11_FunCarId ,
								 String aP12_CarDesc1 ,
								 short aP13_GruCod ,
								 int aP14_SubGruCod ,
								 String aP15_FunCatDes ,
								 short aP16_LCobId ,
								 short aP17_TraId ,
								 String aP18_CentroCosto ,
								 String aP19_CfEmpresa ,
								 String aP20_CfBPS ,
								 int[] aP21_CfBSE ,
								 String aP22_CfRUC ,
								 String aP23_LocDesc ,
								 long aP24_LocPlaTrab ,
								 String aP25_TxtImpAux ,
								 decimal aP26_ImpAux ,
								 short aP27_Via ,
								 String[] aP28_ViaDesc ,
								 String aP29_TxtCabRec ,
								 String aP30_TipRemDesc ,
								 out String[] aP31_pal ,
								 out String[] aP32_val ,
								 out String[] aP33_id )
		{
			execute(aP0_FechaCargo, aP1_FechaPago, aP2_HLCorLiq, aP3_HLDesc, aP4_HLTLId, aP5_LFunId, aP6_FunApeNom, aP7_FunDocumNro, aP8_FunFecIngreso, aP9_FunFecRecono, aP10_FunBse, aP11_FunCarId, aP12_CarDesc1, aP13_GruCod, aP14_SubGruCod, aP15_FunCatDes, aP16_LCobId, aP17_TraId, aP18_CentroCosto, aP19_CfEmpresa, aP20_CfBPS, aP21_CfBSE, aP22_CfRUC, aP23_LocDesc, aP24_LocPlaTrab, aP25_TxtImpAux, aP26_ImpAux, aP27_Via, aP28_ViaDesc, aP29_TxtCabRec, aP30_TipRemDesc, out aP31_pal, out aP32_val, out aP33_id, out aP34_ult);
			return AV32ult ;
		}

		/// <summary>
		/// Background variant: builds a second, standalone instance with its own context, copies
		/// the inputs and blank arrays into it, aligns its context with this one through
		/// SetSubmitInitialConfig, and queues its ExecuteImpl on the thread pool without waiting.
		/// </summary>
		public void executeSubmit( DateTime aP0_FechaCargo ,
								   DateTime aP1_FechaPago ,
								   int aP2_HLCorLiq ,
								   String aP3_HLDesc ,
								   String aP4_HLTLId ,
								   int aP5_LFunId ,
								   String aP6_FunApeNom ,
								   String aP7_FunDocumNro ,
								   DateTime aP8_FunFecIngreso ,
								   DateTime aP9_FunFecRecono ,
								   short aP10_FunBse ,
								   short aP11_FunCarId ,
								   String aP12_CarDesc1 ,
								   short aP13_GruCod ,
								   int aP14_SubGruCod ,
								   String aP15_FunCatDes ,
								   short aP16_LCobId ,
								   short aP17_TraId ,
								   String aP18_CentroCosto ,
								   String aP19_CfEmpresa ,
								   String aP20_CfBPS ,
								   int[] aP21_CfBSE ,
								   String aP22_CfRUC ,
								   String aP23_LocDesc ,
								   long aP24_LocPlaTrab ,
								   String aP25_TxtImpAux ,
								   decimal aP26_ImpAux ,
								   short aP27_Via ,
								   String[] aP28_ViaDesc ,
								   String aP29_TxtCabRec ,
								   String aP30_TipRemDesc ,
								   out String[] aP31_pal ,
								   out String[] aP32_val ,
								   out String[] aP33_id ,
								   out short aP34_ult )
		{
			pcardatcabezal objpcardatcabezal;
			objpcardatcabezal = new pcardatcabezal();
			objpcardatcabezal.AV34FechaCargo = aP0_FechaCargo;
			objpcardatcabezal.AV35FechaPago = aP1_FechaPago;
			objpcardatcabezal.AV10HLCorLiq = aP2_HLCorLiq;
			objpcardatcabezal.AV37HLDesc = aP3_HLDesc;
			objpcardatcabezal.AV36HLTLId = aP4_HLTLId;
			objpcardatcabezal.AV9LFunId = aP5_LFunId;
			objpcardatcabezal.AV11FunApeNom = aP6_FunApeNom;
			objpcardatcabezal.AV12FunDocumNro = aP7_FunDocumNro;
			objpcardatcabezal.AV21FunFecIngreso = aP8_FunFecIngreso;
			objpcardatcabezal.AV20FunFecRecono = aP9_FunFecRecono;
			objpcardatcabezal.AV29FunBse = aP10_FunBse;
			objpcardatcabezal.AV17FunCarId = aP11_FunCarId;
			objpcardatcabezal.AV23CarDesc1 = aP12_CarDesc1;
			objpcardatcabezal.AV15GruCod = aP13_GruCod;
			objpcardatcabezal.AV16SubGruCod = aP14_SubGruCod;
			objpcardatcabezal.AV19FunCatDes = aP15_FunCatDes;
			objpcardatcabezal.AV8LCobId = aP16_LCobId;
			objpcardatcabezal.AV24TraId = aP17_TraId;
			objpcardatcabezal.AV22CentroCosto = aP18_CentroCosto;
			objpcardatcabezal.AV25CfEmpresa = aP19_CfEmpresa;
			objpcardatcabezal.AV26CfBPS = aP20_CfBPS;
			objpcardatcabezal.AV27CfBSE = aP21_CfBSE;
			objpcardatcabezal.AV28CfRUC = aP22_CfRUC;
			objpcardatcabezal.AV13LocDesc = aP23_LocDesc;
			objpcardatcabezal.AV14LocPlaTrab = aP24_LocPlaTrab;
			objpcardatcabezal.AV42TxtImpAux = aP25_TxtImpAux;
			objpcardatcabezal.AV41ImpAux = aP26_ImpAux;
			objpcardatcabezal.AV38Via = aP27_Via;
			objpcardatcabezal.AV39ViaDesc = aP28_ViaDesc;
			objpcardatcabezal.AV40TxtCabRec = aP29_TxtCabRec;
			objpcardatcabezal.AV44TipRemDesc = aP30_TipRemDesc;
			objpcardatcabezal.AV31pal = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				objpcardatcabezal.AV31pal[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			objpcardatcabezal.AV33val = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				objpcardatcabezal.AV33val[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			objpcardatcabezal.AV30id = new String [500] ;
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				objpcardatcabezal.AV30id[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			objpcardatcabezal.AV32ult = 0;
			objpcardatcabezal.context.SetSubmitInitialConfig(context);
			objpcardatcabezal.initialize();
			// The queued instance travels as the state object; executePrivateCatch casts it back
			// to run its ExecuteImpl.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objpcardatcabezal);
			aP31_pal=this.AV31pal;
			aP32_val=this.AV33val;
			aP33_id=this.AV30id;
			aP34_ult=this.AV32ult;
		}

		/// <summary>
		/// Runs a queued instance; any exception is written to the event log under the
		/// PlanCapacitacion source and then rethrown on the worker thread.
		/// </summary>
		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((pcardatcabezal)stateInfo).ExecuteImpl();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "PlanCapacitacion", e );
				throw;
			}
		}

		/// <summary>
		/// Each entry follows the same pattern: increment AV32ult, then write tag, value and marker
		/// at index AV32ult-1. The first entry therefore lands at index 0, and AV32ult always
		/// equals the number of entries written. A new entry needs all three writes after its own
		/// increment.
		/// </summary>
		void ExecuteImpl( )
		{
			// Blanking again here means a run starts from empty slots and a zero count, whatever
			// the entry path left in the fields.
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV31pal[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV33val[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			GX_I = 1 ;
			while ( GX_I <= 500 )
			{
				AV30id[GX_I-1] = "";
				GX_I = (int)(GX_I+1);
			}
			AV32ult = 0;
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "EMP";
			AV33val[AV32ult-1] = StringUtil.Trim( AV25CfEmpresa);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "LOCDES";
			AV33val[AV32ult-1] = StringUtil.Trim( AV13LocDesc);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "FCAR";
			// Dates become text through the context's localUtil.DToC with format code 2 and '/' as
			// separator; FPAG, FING and FREC use the same call.
			AV33val[AV32ult-1] = context.localUtil.DToC( AV34FechaCargo, 2, "/");
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "FPAG";
			AV33val[AV32ult-1] = context.localUtil.DToC( AV35FechaPago, 2, "/");
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "NOMFUN";
			AV33val[AV32ult-1] = StringUtil.Trim( AV11FunApeNom);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "NUMFUN";
			// Numbers are rendered by StringUtil.Str at a fixed width with no decimals and then
			// trimmed, so an LFunId of 4521 gives "4521" instead of a space-padded ten-character
			// field.
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV9LFunId), 10, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CEDFUN";
			AV33val[AV32ult-1] = StringUtil.Trim( AV12FunDocumNro);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CARDES";
			AV33val[AV32ult-1] = StringUtil.Trim( AV23CarDesc1);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CATDES";
			AV33val[AV32ult-1] = StringUtil.Trim( AV19FunCatDes);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "FING";
			AV33val[AV32ult-1] = context.localUtil.DToC( AV21FunFecIngreso, 2, "/");
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "FREC";
			AV33val[AV32ult-1] = context.localUtil.DToC( AV20FunFecRecono, 2, "/");
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "EMPBPS";
			AV33val[AV32ult-1] = StringUtil.Trim( AV26CfBPS);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "EMPBSE";
			// The BSE number is picked from AV27CfBSE by the one-based AV29FunBse, so a FunBse of
			// 2 reads element 1. FunBse must lie between 1 and the array length, or the index
			// throws and the run stops with an exception.
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV27CfBSE[AV29FunBse-1]), 10, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "EMPRUT";
			AV33val[AV32ult-1] = StringUtil.Trim( AV28CfRUC);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "EMPMTSS";
			// The picture ZZZZZZZZZZZZZZ9 blanks leading zeros but always keeps the last digit, so
			// after trimming 0 gives "0" and 120 gives "120".
			AV33val[AV32ult-1] = StringUtil.Trim( context.localUtil.Format( (decimal)(AV14LocPlaTrab), "ZZZZZZZZZZZZZZ9"));
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "GRU";
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV15GruCod), 3, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "SGRU";
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV16SubGruCod), 5, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "LCO";
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV8LCobId), 3, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CCOS";
			AV33val[AV32ult-1] = StringUtil.Trim( AV22CentroCosto);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CCOSDES";
			// The cost-centre id is trimmed before the lookup. pgetdesccosto returns an empty
			// description when no row matches, and because it runs on this context as a nested
			// procedure it leaves the connections open.
			AV43CCId = StringUtil.Trim( AV22CentroCosto);
			GXt_char1 = "";
			new pgetdesccosto(context ).execute( ref  AV43CCId, ref  GXt_char1) ;
			AV33val[AV32ult-1] = GXt_char1;
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "LTR";
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV24TraId), 3, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "LIQ";
			// The liquidation number is trimmed, but the id after the space is appended as given:
			// HLCorLiq 12 with HLTLId "M" gives "12 M".
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV10HLCorLiq), 6, 0))+" "+AV36HLTLId;
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "VIADES";
			// The via description is taken untrimmed from AV39ViaDesc by the one-based AV38Via. A
			// Via of 1 reads the first element, and a Via of 0 or one past the array end throws.
			AV33val[AV32ult-1] = AV39ViaDesc[AV38Via-1];
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "LIQDES";
			AV33val[AV32ult-1] = StringUtil.Trim( AV37HLDesc);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "TXTENC";
			AV33val[AV32ult-1] = StringUtil.Trim( AV40TxtCabRec);
			AV30id[AV32ult-1] = "I";
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "CARC";
			AV33val[AV32ult-1] = StringUtil.Trim( StringUtil.Str( (decimal)(AV17FunCarId), 4, 0));
			AV30id[AV32ult-1] = "D";
			AV32ult = (short)(AV32ult+1);
			// IMPSAL always takes a slot. Its value stays empty when AV41ImpAux is zero; otherwise
			// it is the trimmed text, a space and the amount with two decimals, so text ABC with
			// 1500.5 gives "ABC 1500.50".
			AV31pal[AV32ult-1] = "IMPSAL";
			AV33val[AV32ult-1] = "";
			AV30id[AV32ult-1] = "I";
			if ( ! ( Convert.ToDecimal(0) == AV41ImpAux ) )
			{
				AV33val[AV32ult-1] = StringUtil.Trim( AV42TxtImpAux)+" "+StringUtil.Trim( StringUtil.Str( AV41ImpAux, 12, 2));
			}
			AV32ult = (short)(AV32ult+1);
			AV31pal[AV32ult-1] = "REMUNERACION";
			AV33val[AV32ult-1] = "";
			AV30id[AV32ult-1] = "I";
			// REMUNERACION also always takes a slot. An empty or all-blank AV44TipRemDesc leaves
			// it empty, because the test strips trailing blanks first.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV44TipRemDesc)) )
			{
				AV33val[AV32ult-1] = StringUtil.Trim( AV44TipRemDesc);
			}
			// Ends the run; connections are closed only for a standalone instance.
			cleanup();
		}

		protected void CloseOpenCursors( )
		{
		}

		/// <summary>
		/// Closes the context's connections only when this instance owns its context (IsMain), then
		/// calls ExitApp. CloseOpenCursors is empty because this procedure opens no cursor of its
		/// own.
		/// </summary>
		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		/// <summary>
		/// Resets the lookup id and result scratch fields and clears the context error code before
		/// each run.
		/// </summary>
		public override void initialize( )
		{
			AV43CCId = "";
			GXt_char1 = "";
			context.Gx_err = 0;
		}

		/// <summary>
		/// Shared counter for every blanking loop, including those in executeSubmit that fill the
		/// queued instance's arrays.
		/// </summary>
		private int GX_I ;
		private short AV29FunBse ;
		private short AV17FunCarId ;
		private short AV15GruCod ;
		private short AV8LCobId ;
		private short AV24TraId ;
		private short AV38Via ;
		/// <summary>
		/// Number of entries written so far, which is also the one-based index of the latest entry.
		/// </summary>
		private short AV32ult ;
		private int AV10HLCorLiq ;
		private int AV9LFunId ;
		private int AV16SubGruCod ;
		private long AV14LocPlaTrab ;
		private decimal AV41ImpAux ;
		private int[] AV27CfBSE ;
		private String AV37HLDesc ;
		private String AV36HLTLId ;
		private String AV11FunApeNom ;
		private String AV12FunDocumNro ;
		private String AV23CarDesc1 ;
		private String AV19FunCatDes ;
		private String AV22CentroCosto ;
		private String AV25CfEmpresa ;
		private String AV26CfBPS ;
		private String AV28CfRUC ;
		private String AV13LocDesc ;
		private String AV42TxtImpAux ;
		private String[] AV39ViaDesc ;
		private String AV40TxtCabRec ;
		private String AV44TipRemDesc ;
		/// <summary>
		/// The three parallel output arrays: the tag, value and I/D marker of one entry share an
		/// index.
		/// </summary>
		private String[] AV31pal ;
		private String[] AV33val ;
		private String[] AV30id ;
		private String AV43CCId ;
		private String GXt_char1 ;
		private DateTime AV34FechaCargo ;
		private DateTime AV35FechaPago ;
		private DateTime AV21FunFecIngreso ;
		private DateTime AV20FunFecRecono ;
		private String[] aP31_pal ;
		private String[] aP32_val ;
		private String[] aP33_id ;
		private short aP34_ult ;
	}

}
