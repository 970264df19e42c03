/*
 * Holds the single text field Base, empty at first; get_sdtglobal fills it from the XML kept in
 * the web session under sdtGlobal.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
namespace GeneXus.Programs
{
	public class SdtsdtGlobal : GxUserType
	{
		public SdtsdtGlobal( IGxContext context )
		{
			this.context = context;
			initialize();
		}

		public string gxTpr_Base
		{
			get { return gxTv_SdtsdtGlobal_Base; }
			set { gxTv_SdtsdtGlobal_Base = value; }
		}

		public void initialize( )
		{
			gxTv_SdtsdtGlobal_Base = "";
		}

		protected string gxTv_SdtsdtGlobal_Base ;
	}

}
