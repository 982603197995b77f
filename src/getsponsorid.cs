/*
 * Maps a two-letter country code to the numeric sponsor id that creapreferencia stores on the
 * preference for accounts that are not test users. The code is compared in turn against eight
 * fixed codes. Any other input, including empty text or the "NONE" that getusercountryid returns
 * on failure, leaves the id at 0.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class getsponsorid : GXProcedure {
		public getsponsorid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		public getsponsorid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// The output is set to 0 here, and initialize does not touch it, so 0 is the result for
		/// any unlisted code.
		/// </summary>
		public void execute( string aP0_CountryId ,
							 out int aP1_SponsorId )
		{
			this.AV9CountryId = aP0_CountryId;
			this.AV8SponsorId = 0 ;
			initialize();
			executePrivate();
			aP1_SponsorId=this.AV8SponsorId;
		}

		public int executeUdp( string aP0_CountryId )
		{
			execute(aP0_CountryId, out aP1_SponsorId);
			return AV8SponsorId ;
		}

		public void executeSubmit( string aP0_CountryId ,
								   out int aP1_SponsorId )
		{
			getsponsorid objgetsponsorid;
			objgetsponsorid = new getsponsorid();
			objgetsponsorid.AV9CountryId = aP0_CountryId;
			objgetsponsorid.AV8SponsorId = 0 ;
			objgetsponsorid.context.SetSubmitInitialConfig(context);
			objgetsponsorid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetsponsorid);
			aP1_SponsorId=this.AV8SponsorId;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((getsponsorid)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// Codes are compared with StringUtil.StrCmp against upper-case literals. For example,
			// "BR" yields 282970216, while a code outside the chain falls through with the id
			// still 0.
			if ( StringUtil.StrCmp(AV9CountryId, "AR") == 0 )
			{
				AV8SponsorId = 282960817;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "BR") == 0 )
			{
				AV8SponsorId = 282970216;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "CO") == 0 )
			{
				AV8SponsorId = 282968742;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "CL") == 0 )
			{
				AV8SponsorId = 282968650;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "MX") == 0 )
			{
				AV8SponsorId = 282965007;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "PE") == 0 )
			{
				AV8SponsorId = 282973301;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "UY") == 0 )
			{
				AV8SponsorId = 282968599;
			}
			else if ( StringUtil.StrCmp(AV9CountryId, "VE") == 0 )
			{
				AV8SponsorId = 282968909;
			}
			// Runs after every branch, including the no-match case, so the output is always set
			// before the caller reads it.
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

		public override void initialize( )
		{
			context.Gx_err = 0;
		}

		private int AV8SponsorId ;
		private string AV9CountryId ;
		private int aP1_SponsorId ;
	}

}
