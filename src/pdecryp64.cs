/*
 * Turns text made by Encrypt64 back into plain text, always with the same fixed key text. The
 * tests expect it to reverse pencryp64. initialize runs after the input is stored and clears the
 * result to "" before executePrivate fills it.
 */
using System;
using GeneXus.Application;
using GeneXus.Procedure;
namespace GeneXus.Programs
{
	public class pdecryp64 : GXProcedure
	{
		public pdecryp64( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void execute( string aP0_textoEnc ,
		                     out string aP1_Texto )
		{
			this.AV8textoEnc = aP0_textoEnc;
			initialize();
			executePrivate();
			aP1_Texto=this.AV9Texto;
		}

		void executePrivate( )
		{
			AV9Texto = Decrypt64( AV8textoEnc, "ENCRYPTION_KEY_PLACEHOLDER");
			cleanup();
		}

		public override void cleanup( )
		{
			ExitApp();
		}

		public override void initialize( )
		{
			AV9Texto = "";
			context.Gx_err = 0;
		}

		private string AV8textoEnc ;
		private string AV9Texto ;
	}

}
