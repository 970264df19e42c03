/*
 * Two procedures run on the GeneXus runtime. pcardatatadicional goes through the first 100
 * attribute ids the caller passes in and looks each one up in FunAtrib to get its type, table flag
 * and decimal count. It then reads that attribute's value for the given FunId from FunAtrVa and
 * adds a labelled text entry to the caller's parallel arrays pal, val and id, using ult as the
 * running count. pcardatatadicional__default supplies the two cursors and builds the second
 * cursor's WHERE clause at run time. pcargaimponibles reads one row for a HLCorLiq and FunId pair
 * and copies its amounts into its ref outputs. In both classes, initialize must run before
 * executePrivate, and executePrivate ends in cleanup.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using GeneXus.Window;
using GeneXus.WebControls;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
/// <summary>
/// pcardatatadicional
/// </summary>
public class pcardatatadicional : GXProcedure
{
	/// <summary>
	/// Holds the FunAL value. S121 passes it to the value query, but conditional_P005G3 only uses
	/// it when the attribute's table flag is "C".
	/// </summary>
	private short AV15FunAl ;
	private short[] aP2_FunAId ;
	private string[] aP3_pal ;
	private string[] aP4_val ;
	private string[] aP5_id ;
	/// <summary>
	/// Field that executeUdp passes as the ref count, because its own signature has no count
	/// parameter and returns AV11ult instead.
	/// </summary>
	private short aP6_ult ;
	/// <summary>
	/// Standalone constructor: it creates and owns a new context and loads the data stores. Setting
	/// IsMain to true makes cleanup close the connections when the run ends.
	/// </summary>
	public pcardatatadicional( )
	{
		context = new GxContext( );
		DataStoreUtil.LoadDataStores( context);
		dsSAICO_MASTER = (IGxDataStore)(context.GetDataStore("SAICO_MASTER"));
		dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
		dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
		IsMain = true;
		context.SetDefaultTheme("GenteagCarmine");
	}

	/// <summary>
	/// Nested constructor: it reuses the caller's context. IsMain stays false, so cleanup leaves
	/// the caller's connections open.
	/// </summary>
	public pcardatatadicional( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsSAICO_MASTER = (IGxDataStore)(context.GetDataStore("SAICO_MASTER"));
		dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
		dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
	}

	/// <summary>
	/// Copies the arguments into fields, runs the procedure and copies the fields back. The arrays
	/// are the caller's own references, so the element writes go directly into them, and aP6_ult
	/// comes back advanced by one for each attribute that has a type.
	/// </summary>
	public void execute( int aP0_FunId ,
			     short aP1_FunAl ,
			     ref short[] aP2_FunAId ,
			     ref string[] aP3_pal ,
			     ref string[] aP4_val ,
			     ref string[] aP5_id ,
			     ref short aP6_ult )
	{
		this.AV14FunId = aP0_FunId;
		this.AV15FunAl = aP1_FunAl;
		this.AV8FunAId = aP2_FunAId;
		this.AV10pal = aP3_pal;
		this.AV12val = aP4_val;
		this.AV9id = aP5_id;
		this.AV11ult = aP6_ult;
		initialize();
		executePrivate();
		aP2_FunAId=this.AV8FunAId;
		aP3_pal=this.AV10pal;
		aP4_val=this.AV12val;
		aP5_id=this.AV9id;
		aP6_ult=this.AV11ult;
	}

	/// <summary>
	/// Same as execute, except the final entry count is the return value and is not a ref argument.
	/// </summary>
	public short executeUdp( int aP0_FunId ,
				 short aP1_FunAl ,
				 ref short[] aP2_FunAId ,
				 ref string[] aP3_pal ,
				 ref string[] aP4_val ,
				 ref string[] aP5_id )
	{
		execute(aP0_FunId, aP1_FunAl, ref aP2_FunAId, ref aP3_pal, ref aP4_val, ref aP5_id, ref aP6_ult);
		return AV11ult ;
	}

	/// <summary>
	/// Runs the procedure on a thread-pool thread and returns at once. The worker gets the caller's
	/// array references, so it fills those arrays in the background after this method has returned.
	/// </summary>
	public void executeSubmit( int aP0_FunId ,
				   short aP1_FunAl ,
				   ref short[] aP2_FunAId ,
				   ref string[] aP3_pal ,
				   ref string[] aP4_val ,
				   ref string[] aP5_id ,
				   ref short aP6_ult )
	{
		pcardatatadicional objpcardatatadicional;
		objpcardatatadicional = new pcardatatadicional();
		objpcardatatadicional.AV14FunId = aP0_FunId;
		objpcardatatadicional.AV15FunAl = aP1_FunAl;
		objpcardatatadicional.AV8FunAId = aP2_FunAId;
		objpcardatatadicional.AV10pal = aP3_pal;
		objpcardatatadicional.AV12val = aP4_val;
		objpcardatatadicional.AV9id = aP5_id;
		objpcardatatadicional.AV11ult = aP6_ult;
		// Configures the new instance's context from this context for the background run. This has
		// to happen before initialize, which builds the data provider on that context.
		objpcardatatadicional.context.SetSubmitInitialConfig(context);
		objpcardatatadicional.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcardatatadicional);
		aP2_FunAId=this.AV8FunAId;
		aP3_pal=this.AV10pal;
		aP4_val=this.AV12val;
		aP5_id=this.AV9id;
		aP6_ult=this.AV11ult;
	}

	/// <summary>
	/// Entry point on the pool thread. It logs any exception to the event log under
	/// "PlanCapacitacion" and then rethrows it.
	/// </summary>
	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((pcardatatadicional)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("PlanCapacitacion", e);
			throw;
		}
	}

	/// <summary>
	/// For each slot i from 1 to 100, S111 looks up the type of AV8FunAId[i-1], and only ids with a
	/// non-blank type produce an entry. AV8FunAId must hold at least 100 elements. pal, val and id
	/// need room for the incoming ult plus one entry for each typed id. For example, with ult = 0
	/// and three typed ids, the entries go into slots 0 to 2 and ult ends at 3.
	/// </summary>
	void executePrivate( )
	{
		AV13i = 1;
		while ( AV13i <= 100 )
		{
			S111 ();
			if ( returnInSub )
			{
				this.cleanup();
				if (true) return;
			}
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV17FunATipo)) )
			{
				// ult is 1-based, so the entry for this attribute goes at index ult-1 in all three
				// output arrays.
				AV11ult = (short)(AV11ult+1);
				// The label is "AD" followed by the id as trimmed text, so id 7 becomes "AD7".
				AV10pal[AV11ult-1] = "AD"+StringUtil.Trim( StringUtil.Str( (decimal)(AV8FunAId[AV13i-1]), 10, 0));
				// S121 relies on AV16FunAIdAux and AV18FunATabla, which S111 set for this same id.
				S121 ();
				if ( returnInSub )
				{
					this.cleanup();
					if (true) return;
				}
				// Numeric attributes are marked "D" and formatted with as many decimal places as
				// FunADecima gives, from 0 to 5.
				if ( StringUtil.StrCmp(AV17FunATipo, "NU") == 0 )
				{
					AV9id[AV11ult-1] = "D";
					if ( AV22FunADecimales == 0 )
					{
						// Converting to long truncates toward zero, so 12.7 with no decimals is
						// shown as 12.
						AV23Num_0_Dec = (long)(AV21FunAValN);
						AV12val[AV11ult-1] = context.localUtil.Format( (decimal)(AV23Num_0_Dec), "ZZZZZZZZZZZZZZZZZ9");
					}
					else if ( AV22FunADecimales == 1 )
					{
						AV24Num_1_Dec = AV21FunAValN;
						AV12val[AV11ult-1] = context.localUtil.Format( AV24Num_1_Dec, "ZZZZZZZZZZZZZZZ9.9");
					}
					else if ( AV22FunADecimales == 2 )
					{
						AV25Num_2_Dec = AV21FunAValN;
						AV12val[AV11ult-1] = context.localUtil.Format( AV25Num_2_Dec, "ZZZZZZZZZZZZZZ9.99");
					}
					else if ( AV22FunADecimales == 3 )
					{
						AV26Num_3_Dec = AV21FunAValN;
						AV12val[AV11ult-1] = context.localUtil.Format( AV26Num_3_Dec, "ZZZZZZZZZZZZZ9.999");
					}
					else if ( AV22FunADecimales == 4 )
					{
						AV27Num_4_Dec = AV21FunAValN;
						AV12val[AV11ult-1] = context.localUtil.Format( AV27Num_4_Dec, "ZZZZZZZZZZZZ9.9999");
					}
					else if ( AV22FunADecimales == 5 )
					{
						AV12val[AV11ult-1] = context.localUtil.Format( AV21FunAValN, "ZZZZZZZZZZZZZZZ9.99999");
					}
				}
				else if ( StringUtil.StrCmp(AV17FunATipo, "AN") == 0 )
				{
					AV9id[AV11ult-1] = "I";
					AV12val[AV11ult-1] = StringUtil.Trim( AV19FunAValor);
				}
				else if ( StringUtil.StrCmp(AV17FunATipo, "FE") == 0 )
				{
					AV9id[AV11ult-1] = "I";
					// A date is turned into text with "/" as the separator. If no value row was
					// found, the date is still DateTime.MinValue from the reset in S121.
					AV12val[AV11ult-1] = context.localUtil.DToC( AV20FunAValF, 2, "/");
				}
				else if ( StringUtil.StrCmp(AV17FunATipo, "CH") == 0 )
				{
					AV9id[AV11ult-1] = "I";
					AV12val[AV11ult-1] = StringUtil.Trim( AV19FunAValor);
				}
			}
			AV13i = (short)(AV13i+1);
		}
		this.cleanup();
	}

	/// <summary>
	/// Looks up the type, table flag and decimal count for AV8FunAId[AV13i-1]. It clears these
	/// values first, so an id with no FunAtrib row keeps a blank type and is skipped by
	/// executePrivate.
	/// </summary>
	protected void S111( )
	{
		returnInSub = false;
		AV16FunAIdAux = AV8FunAId[AV13i-1];
		AV17FunATipo = "";
		AV18FunATabla = "";
		AV22FunADecimales = 0;
		/* Using cursor P005G2 */
		pr_default.execute(0, new Object[] {AV16FunAIdAux});
		while ( (pr_default.getStatus(0) != 101) )
		{
			A1205FunAId = P005G2_A1205FunAId[0];
			A1206FunATipo = P005G2_A1206FunATipo[0];
			A1207FunATabla = P005G2_A1207FunATabla[0];
			A1211FunADecima = P005G2_A1211FunADecima[0];
			AV17FunATipo = A1206FunATipo;
			AV18FunATabla = A1207FunATabla;
			AV22FunADecimales = A1211FunADecima;
			// Only the first matching row is used; the loop exits right after copying it.
			if (true) break;
		}
		pr_default.close(0);
	}

	/// <summary>
	/// Fetches the stored value of the current attribute for AV14FunId. The text, date and number
	/// are reset first, so an attribute with no value row ends up as "", DateTime.MinValue and 0,
	/// and a numeric attribute in that case is formatted as zero.
	/// </summary>
	protected void S121( )
	{
		returnInSub = false;
		AV19FunAValor = "";
		AV20FunAValF = DateTime.MinValue;
		AV21FunAValN = 0;
		// Supplies the dynamic-statement constraints. getDynamicStatement reads this array by
		// position, so its order has to match the parameters of conditional_P005G3.
		pr_default.dynParam(1, new Object[]{ new Object[]{
			AV18FunATabla ,
			A82FunAL ,
			AV15FunAl ,
			A1205FunAId ,
			AV16FunAIdAux ,
			AV14FunId ,
			A81FunId } ,
			new int[]{
			2, 2, 2, 2, 3, 3
			}
		});
		/* Using cursor P005G3 */
		pr_default.execute(1, new Object[] {AV14FunId, AV16FunAIdAux, AV15FunAl});
		// Unlike S111, this loop reads every matching row. Each row overwrites the previous one,
		// so the last row returned in FunId order supplies the value.
		while ( (pr_default.getStatus(1) != 101) )
		{
			A1205FunAId = P005G3_A1205FunAId[0];
			A82FunAL = P005G3_A82FunAL[0];
			A81FunId = P005G3_A81FunId[0];
			A1208FunAValor = P005G3_A1208FunAValor[0];
			A1209FunAValF = P005G3_A1209FunAValF[0];
			A1210FunAValN = P005G3_A1210FunAValN[0];
			AV19FunAValor = A1208FunAValor;
			AV20FunAValF = A1209FunAValF;
			AV21FunAValN = A1210FunAValN;
			pr_default.readNext(1);
		}
		pr_default.close(1);
	}

	/// <summary>
	/// Closes connections only when this instance owns its context, then ends the procedure through
	/// ExitApp.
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

	protected void CloseOpenCursors( )
	{
	}

	/// <summary>
	/// Creates the one-element buffers that the data provider fills for each row fetched. The order
	/// of each inner array must match the buf indices that getResults writes.
	/// </summary>
	public override void initialize( )
	{
		AV17FunATipo = "";
		AV19FunAValor = "";
		AV20FunAValF = DateTime.MinValue;
		AV18FunATabla = "";
		scmdbuf = "";
		P005G2_A1205FunAId = new short[1] ;
		P005G2_A1206FunATipo = new string[] {""} ;
		P005G2_A1207FunATabla = new string[] {""} ;
		P005G2_A1211FunADecima = new short[1] ;
		A1206FunATipo = "";
		A1207FunATabla = "";
		A1209FunAValF = DateTime.MinValue;
		P005G3_A1205FunAId = new short[1] ;
		P005G3_A82FunAL = new short[1] ;
		P005G3_A81FunId = new int[1] ;
		P005G3_A1208FunAValor = new string[] {""} ;
		P005G3_A1209FunAValF = new DateTime[] {DateTime.MinValue} ;
		P005G3_A1210FunAValN = new decimal[1] ;
		A1208FunAValor = "";
		pr_default = new DataStoreProvider(context, new pcardatatadicional__default(),
			new Object[][] {
				new Object[] {
				P005G2_A1205FunAId, P005G2_A1206FunATipo, P005G2_A1207FunATabla, P005G2_A1211FunADecima
				}
				, new Object[] {
				P005G3_A1205FunAId, P005G3_A82FunAL, P005G3_A81FunId, P005G3_A1208FunAValor, P005G3_A1209FunAValF, P005G3_A1210FunAValN
				}
			}
		);
		/* GeneXus formulas. */
		context.Gx_err = 0;
	}

	/// <summary>
	/// Count of entries written so far. It starts from the caller's value and also serves as the
	/// 1-based index of the last slot filled.
	/// </summary>
	private short AV11ult ;
	/// <summary>
	/// Loop counter running from 1 to 100. Subtracting one gives the index into AV8FunAId.
	/// </summary>
	private short AV13i ;
	private short AV22FunADecimales ;
	/// <summary>
	/// Id of the attribute currently being processed, shared by S111 and S121 as the key for both
	/// queries.
	/// </summary>
	private short AV16FunAIdAux ;
	private short A1205FunAId ;
	private short A1211FunADecima ;
	private short A82FunAL ;
	private short[] P005G2_A1205FunAId ;
	private short[] P005G2_A1211FunADecima ;
	private short[] P005G3_A1205FunAId ;
	private short[] P005G3_A82FunAL ;
	private int AV14FunId ;
	private int A81FunId ;
	private int[] P005G3_A81FunId ;
	private long AV23Num_0_Dec ;
	private decimal AV21FunAValN ;
	private decimal AV24Num_1_Dec ;
	private decimal AV25Num_2_Dec ;
	private decimal AV26Num_3_Dec ;
	private decimal AV27Num_4_Dec ;
	private decimal A1210FunAValN ;
	private string AV17FunATipo ;
	private string AV19FunAValor ;
	private string AV18FunATabla ;
	private string scmdbuf ;
	private string A1206FunATipo ;
	private string A1207FunATabla ;
	private string A1208FunAValor ;
	private DateTime AV20FunAValF ;
	private DateTime A1209FunAValF ;
	private bool returnInSub ;
	private string[] P005G2_A1206FunATipo ;
	private string[] P005G2_A1207FunATabla ;
	private string[] P005G3_A1208FunAValor ;
	private DateTime[] P005G3_A1209FunAValF ;
	private decimal[] P005G3_A1210FunAValN ;
	private IGxDataStore dsSAICO_MASTER ;
	private IGxDataStore dsMaster ;
	private IGxDataStore dsDefault ;
	/// <summary>
	/// The caller's array of attribute ids. It is read-only here, but it is passed back through its
	/// ref argument.
	/// </summary>
	private short[] AV8FunAId ;
	private string[] AV10pal ;
	private string[] AV12val ;
	private string[] AV9id ;
	private IDataStoreProvider pr_default ;
}

/// <summary>
/// Cursor definitions and row mapping for pcardatatadicional. Cursor 0 is a fixed query; cursor 1
/// gets its SQL from conditional_P005G3 at run time.
/// </summary>
public class pcardatatadicional__default : DataStoreHelperBase, IDataStoreHelper
{
	public ICursor[] getCursors( )
	{
		cursorDefinitions();
		return new Cursor[] {
		 new ForEachCursor(def[0])
		,new ForEachCursor(def[1])
		};
	}

	/// <summary>
	/// Static, so the definitions are built once on the first getCursors call and then shared by
	/// every instance.
	/// </summary>
	private static CursorDef[] def;
	private void cursorDefinitions( )
	{
		if ( def == null )
		{
			 Object[] prmP005G2;
			 prmP005G2 = new Object[] {
			 new ParDef("@AV16FunAIdAux",GXType.Int16,4,0)
			};
			 Object[] prmP005G3;
			 prmP005G3 = new Object[] {
			 new ParDef("@AV14FunId",GXType.Int32,9,0) ,
			 new ParDef("@AV16FunAIdAux",GXType.Int16,4,0) ,
			 new ParDef("@AV15FunAl",GXType.Int16,4,0)
			};
			 // P005G2 holds a fixed SELECT on FunAtrib. P005G3 carries the text "scmdbuf" in place
			 // of SQL, and its real statement comes from getDynamicStatement.
			 def = new CursorDef[] {
				 new CursorDef("P005G2", "SELECT [FunAId], [FunATipo], [FunATabla], [FunADecima] FROM [FunAtrib] WITH (NOLOCK) WHERE [FunAId] = @AV16FunAIdAux ORDER BY [FunAId] ", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005G2,1, GxCacheFrequency.OFF ,false,true )
				,new CursorDef("P005G3", "scmdbuf", false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP005G3,100, GxCacheFrequency.OFF ,false,false )
			};
		}
	}

	/// <summary>
	/// Copies the current row's columns into the buffers registered in initialize. Type is read as
	/// 2 characters, the table flag as 1 and the text value as up to 200.
	/// </summary>
	public void getResults( int cursor ,
			       IFieldGetter rslt ,
			       Object[] buf )
	{
		switch ( cursor )
		{
			case 0 :
				((short[]) buf[0])[0] = rslt.getShort(1);
				((string[]) buf[1])[0] = rslt.getString(2, 2);
				((string[]) buf[2])[0] = rslt.getString(3, 1);
				((short[]) buf[3])[0] = rslt.getShort(4);
				return;
			case 1 :
				((short[]) buf[0])[0] = rslt.getShort(1);
				((short[]) buf[1])[0] = rslt.getShort(2);
				((int[]) buf[2])[0] = rslt.getInt(3);
				((string[]) buf[3])[0] = rslt.getString(4, 200);
				((DateTime[]) buf[4])[0] = rslt.getGXDate(5);
				((decimal[]) buf[5])[0] = rslt.getDecimal(6);
				return;
		}
	}

	/// <summary>
	/// Only cursor 1 is dynamic. Its constraints are cast in the same order as the array passed to
	/// dynParam in S121, and every other cursor falls through to the base class.
	/// </summary>
	public override Object [] getDynamicStatement( int cursor ,
					      IGxContext context ,
					      Object [] dynConstraints )
	{
		switch ( cursor )
		{
			case 1 :
				return conditional_P005G3(context, (string)dynConstraints[0] , (short)dynConstraints[1] , (short)dynConstraints[2] , (short)dynConstraints[3] , (short)dynConstraints[4] , (int)dynConstraints[5] , (int)dynConstraints[6] );
		}
		return base.getDynamicStatement(cursor, context, dynConstraints);
	}

	/// <summary>
	/// Builds the SELECT on FunAtrVa. It always filters on FunId and FunAId, and adds the FunAL
	/// condition only when the table flag is "C". It returns the SQL together with a three-element
	/// array, one element per parameter.
	/// </summary>
	protected Object[] conditional_P005G3(IGxContext context ,
								   string AV18FunATabla ,
								   short A82FunAL ,
								   short AV15FunAl ,
								   short A1205FunAId ,
								   short AV16FunAIdAux ,
								   int AV14FunId ,
								   int A81FunId )
	{
		System.Text.StringBuilder sWhereString = new System.Text.StringBuilder();
		string scmdbuf;
		short[] GXv_int2 = new short[3];
		Object[] GXv_Object3 = new Object[2];
		scmdbuf = "SELECT [FunAId], [FunAL], [FunId], [FunAValor], [FunAValF], [FunAValN] FROM [FunAtrVa] WITH (NOLOCK)";
		AddWhere(sWhereString, "([FunId] = @AV14FunId)");
		AddWhere(sWhereString, "([FunAId] = @AV16FunAIdAux)");
		if ( StringUtil.StrCmp(AV18FunATabla, "C") == 0 )
		{
			AddWhere(sWhereString, "([FunAL] = @AV15FunAl)");
		}
		else
		{
			// When the FunAL condition is left out, the third element, for @AV15FunAl, is set to 1
			// to mark that parameter as not used.
			GXv_int2[2] = 1;
		}
		scmdbuf = scmdbuf + sWhereString;
		scmdbuf = scmdbuf + " ORDER BY [FunId]";
		GXv_Object3[0] = scmdbuf;
		GXv_Object3[1] = GXv_int2;
		return GXv_Object3;
	}

	void IDataStoreHelper.setParameters( int cursor ,
			          IFieldSetter stmt ,
			          Object[] parms )
	{
		base.setParameters(cursor, stmt, parms);
	}

}

/// <summary>
/// Procedure that reads the first row of cursor P002D2 for a HLCorLiq and FunId pair and returns
/// its amounts through its ref arguments.
/// </summary>
public class pcargaimponibles : GXProcedure
{
	private int AV14HLCorLiq ;
	private int AV13FunId ;
	private decimal AV15IncNamni ;
	private decimal AV10HaberesGraIrpf ;
	private decimal AV12ImponIRPF_Incremento ;
	private decimal AV11ImponDeduc ;
	private decimal AV9HaberesGra ;
	private decimal AV8HaberesNoGra ;
	private decimal AV16Imp_IRPF_SVAG ;
	public pcargaimponibles( )
	{
		context = new GxContext( );
		DataStoreUtil.LoadDataStores( context);
		dsSAICO_MASTER = (IGxDataStore)(context.GetDataStore("SAICO_MASTER"));
		dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
		dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
		IsMain = true;
		context.SetDefaultTheme("GenteagCarmine");
	}

	public pcargaimponibles( IGxContext context )
	{
		this.context = context;
		IsMain = false;
		dsSAICO_MASTER = (IGxDataStore)(context.GetDataStore("SAICO_MASTER"));
		dsMaster = (IGxDataStore)(context.GetDataStore("Master"));
		dsDefault = (IGxDataStore)(context.GetDataStore("Default"));
	}

	/// <summary>
	/// Every argument is ref, both input and output. If the cursor finds no row, each output comes
	/// back with the value the caller passed in.
	/// </summary>
	public void execute( ref int aP0_HLCorLiq ,
			     ref int aP1_FunId ,
			     ref decimal aP2_IncNamni ,
			     ref decimal aP3_HaberesGraIrpf ,
			     ref decimal aP4_ImponIRPF_Incremento ,
			     ref decimal aP5_ImponDeduc ,
			     ref decimal aP6_HaberesGra ,
			     ref decimal aP7_HaberesNoGra ,
			     ref decimal aP8_Imp_IRPF_SVAG )
	{
		this.AV14HLCorLiq = aP0_HLCorLiq;
		this.AV13FunId = aP1_FunId;
		this.AV15IncNamni = aP2_IncNamni;
		this.AV10HaberesGraIrpf = aP3_HaberesGraIrpf;
		this.AV12ImponIRPF_Incremento = aP4_ImponIRPF_Incremento;
		this.AV11ImponDeduc = aP5_ImponDeduc;
		this.AV9HaberesGra = aP6_HaberesGra;
		this.AV8HaberesNoGra = aP7_HaberesNoGra;
		this.AV16Imp_IRPF_SVAG = aP8_Imp_IRPF_SVAG;
		initialize();
		executePrivate();
		aP0_HLCorLiq=this.AV14HLCorLiq;
		aP1_FunId=this.AV13FunId;
		aP2_IncNamni=this.AV15IncNamni;
		aP3_HaberesGraIrpf=this.AV10HaberesGraIrpf;
		aP4_ImponIRPF_Incremento=this.AV12ImponIRPF_Incremento;
		aP5_ImponDeduc=this.AV11ImponDeduc;
		aP6_HaberesGra=this.AV9HaberesGra;
		aP7_HaberesNoGra=this.AV8HaberesNoGra;
		aP8_Imp_IRPF_SVAG=this.AV16Imp_IRPF_SVAG;
	}

	/// <summary>
	/// Runs execute and returns Imp_IRPF_SVAG rather than passing it back as a ref argument.
	/// </summary>
	public decimal executeUdp( ref int aP0_HLCorLiq ,
				   ref int aP1_FunId ,
				   ref decimal aP2_IncNamni ,
				   ref decimal aP3_HaberesGraIrpf ,
				   ref decimal aP4_ImponIRPF_Incremento ,
				   ref decimal aP5_ImponDeduc ,
				   ref decimal aP6_HaberesGra ,
				   ref decimal aP7_HaberesNoGra )
	{
		execute(ref aP0_HLCorLiq, ref aP1_FunId, ref aP2_IncNamni, ref aP3_HaberesGraIrpf, ref aP4_ImponIRPF_Incremento, ref aP5_ImponDeduc, ref aP6_HaberesGra, ref aP7_HaberesNoGra, ref aP8_Imp_IRPF_SVAG);
		return AV16Imp_IRPF_SVAG ;
	}

	/// <summary>
	/// Runs the procedure on a thread-pool thread and returns right away. The decimal and int
	/// arguments are copied into the new instance, so results computed in the background do not
	/// reach these ref arguments.
	/// </summary>
	public void executeSubmit( ref int aP0_HLCorLiq ,
				   ref int aP1_FunId ,
				   ref decimal aP2_IncNamni ,
				   ref decimal aP3_HaberesGraIrpf ,
				   ref decimal aP4_ImponIRPF_Incremento ,
				   ref decimal aP5_ImponDeduc ,
				   ref decimal aP6_HaberesGra ,
				   ref decimal aP7_HaberesNoGra ,
				   ref decimal aP8_Imp_IRPF_SVAG )
	{
		pcargaimponibles objpcargaimponibles;
		objpcargaimponibles = new pcargaimponibles();
		objpcargaimponibles.AV14HLCorLiq = aP0_HLCorLiq;
		objpcargaimponibles.AV13FunId = aP1_FunId;
		objpcargaimponibles.AV15IncNamni = aP2_IncNamni;
		objpcargaimponibles.AV10HaberesGraIrpf = aP3_HaberesGraIrpf;
		objpcargaimponibles.AV12ImponIRPF_Incremento = aP4_ImponIRPF_Incremento;
		objpcargaimponibles.AV11ImponDeduc = aP5_ImponDeduc;
		objpcargaimponibles.AV9HaberesGra = aP6_HaberesGra;
		objpcargaimponibles.AV8HaberesNoGra = aP7_HaberesNoGra;
		objpcargaimponibles.AV16Imp_IRPF_SVAG = aP8_Imp_IRPF_SVAG;
		objpcargaimponibles.context.SetSubmitInitialConfig(context);
		objpcargaimponibles.initialize();
		System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objpcargaimponibles);
		aP0_HLCorLiq=this.AV14HLCorLiq;
		aP1_FunId=this.AV13FunId;
		aP2_IncNamni=this.AV15IncNamni;
		aP3_HaberesGraIrpf=this.AV10HaberesGraIrpf;
		aP4_ImponIRPF_Incremento=this.AV12ImponIRPF_Incremento;
		aP5_ImponDeduc=this.AV11ImponDeduc;
		aP6_HaberesGra=this.AV9HaberesGra;
		aP7_HaberesNoGra=this.AV8HaberesNoGra;
		aP8_Imp_IRPF_SVAG=this.AV16Imp_IRPF_SVAG;
	}

	/// <summary>
	/// Entry point on the pool thread. It logs any exception to the event log under
	/// "PlanCapacitacion" and then rethrows it.
	/// </summary>
	void executePrivateCatch( object stateInfo )
	{
		try
		{
			((pcargaimponibles)stateInfo).executePrivate();
		}
		catch ( Exception e )
		{
			GXUtil.SaveToEventLog("PlanCapacitacion", e);
			throw;
		}
	}

	/// <summary>
	/// Takes only the first row and derives the outputs from it. The IRPFn amount is added to both
	/// the IRPF total and the IRPFc total only when AV15IncNamni is zero.
	/// </summary>
	void executePrivate( )
	{
		/* Using cursor P002D2 */
		pr_default.execute(0, new Object[] {AV14HLCorLiq, AV13FunId});
		while ( (pr_default.getStatus(0) != 101) )
		{
			A81FunId = P002D2_A81FunId[0];
			A1092HLFCorLiq = P002D2_A1092HLFCorLiq[0];
			A1097HLFImIRPFn = P002D2_A1097HLFImIRPFn[0];
			n1097HLFImIRPFn = P002D2_n1097HLFImIRPFn[0];
			A1095HLFImIRPF = P002D2_A1095HLFImIRPF[0];
			n1095HLFImIRPF = P002D2_n1095HLFImIRPF[0];
			A1101HLFImIRPFc = P002D2_A1101HLFImIRPFc[0];
			n1101HLFImIRPFc = P002D2_n1101HLFImIRPFc[0];
			A1093HLFImDeduc = P002D2_A1093HLFImDeduc[0];
			n1093HLFImDeduc = P002D2_n1093HLFImDeduc[0];
			A1098HLFImJub = P002D2_A1098HLFImJub[0];
			n1098HLFImJub = P002D2_n1098HLFImJub[0];
			A1099HLFImNoGra = P002D2_A1099HLFImNoGra[0];
			n1099HLFImNoGra = P002D2_n1099HLFImNoGra[0];
			A1237HLFImSVAG = P002D2_A1237HLFImSVAG[0];
			n1237HLFImSVAG = P002D2_n1237HLFImSVAG[0];
			// Example: with IRPF 1000, IRPFn 200 and IRPFc 300, an IncNamni of 0 gives 1200 and
			// 500, and any other IncNamni gives 1000 and 300.
			if ( AV15IncNamni == Convert.ToDecimal( 0 ) )
			{
				AV10HaberesGraIrpf = (decimal)(A1095HLFImIRPF+A1097HLFImIRPFn);
				AV12ImponIRPF_Incremento = (decimal)(A1101HLFImIRPFc+A1097HLFImIRPFn);
			}
			else
			{
				AV10HaberesGraIrpf = A1095HLFImIRPF;
				AV12ImponIRPF_Incremento = A1101HLFImIRPFc;
			}
			AV11ImponDeduc = A1093HLFImDeduc;
			AV9HaberesGra = A1098HLFImJub;
			AV8HaberesNoGra = A1099HLFImNoGra;
			AV16Imp_IRPF_SVAG = A1237HLFImSVAG;
			// Only one row is used; the loop exits right after copying it.
			if (true) break;
		}
		pr_default.close(0);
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
	/// Builds the one-element value and null-flag buffers for P002D2. Their order in the array
	/// passed to the provider is the column order that its helper class fills.
	/// </summary>
	public override void initialize( )
	{
		scmdbuf = "";
		P002D2_A81FunId = new int[1] ;
		P002D2_A1092HLFCorLiq = new int[1] ;
		P002D2_A1097HLFImIRPFn = new decimal[1] ;
		P002D2_n1097HLFImIRPFn = new bool[] {false} ;
		P002D2_A1095HLFImIRPF = new decimal[1] ;
		P002D2_n1095HLFImIRPF = new bool[] {false} ;
		P002D2_A1101HLFImIRPFc = new decimal[1] ;
		P002D2_n1101HLFImIRPFc = new bool[] {false} ;
		P002D2_A1093HLFImDeduc = new decimal[1] ;
		P002D2_n1093HLFImDeduc = new bool[] {false} ;
		P002D2_A1098HLFImJub = new decimal[1] ;
		P002D2_n1098HLFImJub = new bool[] {false} ;
		P002D2_A1099HLFImNoGra = new decimal[1] ;
		P002D2_n1099HLFImNoGra = new bool[] {false} ;
		P002D2_A1237HLFImSVAG = new decimal[1] ;
		P002D2_n1237HLFImSVAG = new bool[] {false} ;
		pr_default = new DataStoreProvider(context, new pcargaimponibles__default(),
			new Object[][] {
				new Object[] {
				P002D2_A81FunId, P002D2_A1092HLFCorLiq, P002D2_A1097HLFImIRPFn, P002D2_n1097HLFImIRPFn, P002D2_A1095HLFImIRPF, P002D2_n1095HLFImIRPF, P002D2_A1101HLFImIRPFc, P002D2_n1101HLFImIRPFc, P002D2_A1093HLFImDeduc, P002D2_n1093HLFImDeduc,
				P002D2_A1098HLFImJub, P002D2_n1098HLFImJub, P002D2_A1099HLFImNoGra, P002D2_n1099HLFImNoGra, P002D2_A1237HLFImSVAG, P002D2_n1237HLFImSVAG
				}
			}
		);
		/* GeneXus formulas. */
		context.Gx_err = 0;
	}

	private int A81FunId ;
	private int A1092HLFCorLiq ;
	private decimal A1097HLFImIRPFn ;
	private decimal A1095HLFImIRPF ;
	private decimal A1101HLFImIRPFc ;
	private decimal A1093HLFImDeduc ;
	private decimal A1098HLFImJub ;
	private decimal A1099HLFImNoGra ;
	private decimal A1237HLFImSVAG ;
	private string scmdbuf ;
	private bool n1097HLFImIRPFn ;
	private bool n1095HLFImIRPF ;
	private bool n1101HLFImIRPFc ;
	private bool n1093HLFImDeduc ;
	private bool n1098HLFImJub ;
	private bool n1099HLFImNoGra ;
	private bool n1237HLFImSVAG ;
	private int[] P002D2_A81FunId ;
	private int[] P002D2_A1092HLFCorLiq ;
	private decimal[] P002D2_A1097HLFImIRPFn ;
	private bool[] P002D2_n1097HLFImIRPFn ;
	private decimal[] P002D2_A1095HLFImIRPF ;
	private bool[] P002D2_n1095HLFImIRPF ;
	private decimal[] P002D2_A1101HLFImIRPFc ;
	private bool[] P002D2_n1101HLFImIRPFc ;
	private decimal[] P002D2_A1093HLFImDeduc ;
	private bool[] P002D2_n1093HLFImDeduc ;
	private decimal[] P002D2_A1098HLFImJub ;
	private bool[] P002D2_n1098HLFImJub ;
	private decimal[] P002D2_A1099HLFImNoGra ;
	private bool[] P002D2_n1099HLFImNoGra ;
	private decimal[] P002D2_A1237HLFImSVAG ;
	private bool[] P002D2_n1237HLFImSVAG ;
	private IGxDataStore dsSAICO_MASTER ;
	private IGxDataStore dsMaster ;
	private IGxDataStore dsDefault ;
	private int aP0_HLCorLiq ;
	private int aP1_FunId ;
	private decimal aP2_IncNamni ;
	private decimal aP3_HaberesGraIrpf ;
	private decimal aP4_ImponIRPF_Incremento ;
	private decimal aP5_ImponDeduc ;
	private decimal aP6_HaberesGra ;
	private decimal aP7_HaberesNoGra ;
	private decimal aP8_Imp_IRPF_SVAG ;
	private IDataStoreProvider pr_default ;
}

}
