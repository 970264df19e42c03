/*
 * Defines the one cursor that reads HisLiqFu rows matching a given HLFCorLiq and FunId, and copies
 * the columns of each row into buffers owned by the calling procedure.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.XMLSerialize;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using Artech.Security;
namespace GeneXus.Programs
{
	public class pcargaimponibles__default : DataStoreHelperBase, IDataStoreHelper
	{
		/// <summary>
		/// Built on the first call to getCursors and then shared by all instances.
		/// </summary>
		private static CursorDef[] def;
		public ICursor[] getCursors( )
		{
			cursorDefinitions();
			return new Cursor[]{
				new ForEachCursor(def[0])};
		}

		private void cursorDefinitions( )
		{
			if ( def == null )
			{
				Object[] prmP002D2;
				// Both parameters are 32-bit integers, referenced by the names @AV14HLCorLiq and
				// @AV13FunId in the SQL text.
				prmP002D2 = new Object[] {
				new ParDef("@AV14HLCorLiq",GXType.Int32,6,0) ,
				new ParDef("@AV13FunId",GXType.Int32,9,0)
				};
				def= new CursorDef[] {
					new CursorDef("P002D2", "SELECT [FunId], [HLFCorLiq], [HLFImIRPFn], [HLFImIRPF], [HLFImIRPFc], [HLFImDeduc], [HLFImJub], [HLFImNoGra], [HLFImSVAG] FROM [HisLiqFu] WITH (NOLOCK) WHERE [HLFCorLiq] = @AV14HLCorLiq and [FunId] = @AV13FunId ORDER BY [HLFCorLiq], [FunId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002D2,1, GxCacheFrequency.OFF ,false,true )
				};
			}
		}

		public void getResults( int cursor ,
                                IFieldGetter rslt ,
                                Object[] buf )
		{
			switch ( cursor )
			{
				// Buffers 0 and 1 receive FunId and HLFCorLiq. From buffer 2 on, each of the seven
				// decimal columns takes an even index and its null flag the next odd index, so
				// column 9, HLFImSVAG, lands in buffers 14 and 15.
				case 0 :
					((int[]) buf[0])[0] = rslt.getInt(1);
					((int[]) buf[1])[0] = rslt.getInt(2);
					((decimal[]) buf[2])[0] = rslt.getDecimal(3);
					((bool[]) buf[3])[0] = rslt.wasNull(3);
					((decimal[]) buf[4])[0] = rslt.getDecimal(4);
					((bool[]) buf[5])[0] = rslt.wasNull(4);
					((decimal[]) buf[6])[0] = rslt.getDecimal(5);
					((bool[]) buf[7])[0] = rslt.wasNull(5);
					((decimal[]) buf[8])[0] = rslt.getDecimal(6);
					((bool[]) buf[9])[0] = rslt.wasNull(6);
					((decimal[]) buf[10])[0] = rslt.getDecimal(7);
					((bool[]) buf[11])[0] = rslt.wasNull(7);
					((decimal[]) buf[12])[0] = rslt.getDecimal(8);
					((bool[]) buf[13])[0] = rslt.wasNull(8);
					((decimal[]) buf[14])[0] = rslt.getDecimal(9);
					((bool[]) buf[15])[0] = rslt.wasNull(9);
					return;
			}
		}

		/// <summary>
		/// Has no cases, so no parameter is bound through this method.
		/// </summary>
		public void setParameters( int cursor ,
		                           IFieldSetter stmt ,
		                           Object[] parms )
		{
			switch ( cursor )
			{
			}
		}

	}

}
