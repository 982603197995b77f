/*
 * Finds the country of the account behind an access token. It calls the "GetUserMeInfo" resource
 * through apirequest and reads country_id from the JSON reply. The result starts as "NONE" and
 * stays so when the call fails; in that case a message with the description and raw reply is added
 * to the message list. creapreferencia uses the result to pick a sponsor id.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.mercadopago.definitions;
namespace GeneXus.Programs.mercadopago.users {
	public class getusercountryid : GXProcedure {
		public getusercountryid( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		public getusercountryid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		public void execute( string aP0_AccessToken ,
							 out string aP1_CountryId )
		{
			// The output is cleared here and set again by executePrivate, so the caller never sees
			// a value from an earlier run.
			this.AV18AccessToken = aP0_AccessToken;
			this.AV8CountryId = "" ;
			initialize();
			executePrivate();
			aP1_CountryId=this.AV8CountryId;
		}

		public string executeUdp( string aP0_AccessToken )
		{
			execute(aP0_AccessToken, out aP1_CountryId);
			return AV8CountryId ;
		}

		public void executeSubmit( string aP0_AccessToken ,
								   out string aP1_CountryId )
		{
			getusercountryid objgetusercountryid;
			objgetusercountryid = new getusercountryid();
			objgetusercountryid.AV18AccessToken = aP0_AccessToken;
			objgetusercountryid.AV8CountryId = "" ;
			objgetusercountryid.context.SetSubmitInitialConfig(context);
			objgetusercountryid.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objgetusercountryid);
			aP1_CountryId=this.AV8CountryId;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((getusercountryid)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// "NONE" is returned whenever the API call does not succeed.
			AV8CountryId = "NONE";
			// Headers are rebuilt on every run, replacing the empty set made by initialize.
			AV13Headers = new GXProperties();
			AV13Headers.Set("Content-Type", "application/json");
			AV13Headers.Set("Authorization", "Bearer " + StringUtil.Trim( AV18AccessToken));
			AV10RequestData = new SdtRequestData(context);
			AV10RequestData.gxTpr_Resource = "GetUserMeInfo";
			// No body and no properties are set, so the call template is used as written.
			new GeneXus.Programs.mercadopago.definitions.apirequest(context ).execute( AV10RequestData,  AV9Properties,  AV13Headers, out  AV11apiResponse) ;
			// Status 0 means apirequest got HTTP 200 or 201.
			if ( ( AV11apiResponse.gxTpr_Status == 0 ) )
			{
				AV12ErrorCode = 0;
				AV14Message.gxTpr_Type = 0;
				AV14Message.gxTpr_Id = StringUtil.Str( (decimal)(AV11apiResponse.gxTpr_Status), 10, 0);
				AV14Message.gxTpr_Description = AV11apiResponse.gxTpr_Description;
				AV15UserInfoSDT.FromJSonString(AV11apiResponse.gxTpr_Jsonresult, null);
				// The country comes straight from the parsed reply's country_id field.
				AV8CountryId = AV15UserInfoSDT.gxTpr_Country_id;
			}
			else
			{
				AV12ErrorCode = 1;
				AV14Message.gxTpr_Type = 1;
				AV14Message.gxTpr_Id = StringUtil.Str( (decimal)(AV11apiResponse.gxTpr_Status), 10, 0);
				// The description joins the API description, " - DETAIL: " and the raw reply, so
				// the listed message shows the server's own error text.
				AV14Message.gxTpr_Description = AV11apiResponse.gxTpr_Description + " - DETAIL: " + AV11apiResponse.gxTpr_Jsonresult;
				// The failure is reported only through the message list; the caller still gets
				// "NONE" and no exception.
				GX_msglist.addItem(AV14Message.gxTpr_Description);
			}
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
			AV8CountryId = "";
			AV13Headers = new GXProperties();
			AV10RequestData = new SdtRequestData(context);
			AV9Properties = new GXProperties();
			AV11apiResponse = new SdtAPIResponse(context);
			AV14Message = new SdtMessages_Message(context);
			AV15UserInfoSDT = new SdtUserInfoSDT(context);
			context.Gx_err = 0;
		}

		private short AV12ErrorCode ;
		private string AV18AccessToken ;
		private string AV8CountryId ;
		private string aP1_CountryId ;
		private GXProperties AV13Headers ;
		private GXProperties AV9Properties ;
		private SdtAPIResponse AV11apiResponse ;
		private SdtMessages_Message AV14Message ;
		private SdtRequestData AV10RequestData ;
		private SdtUserInfoSDT AV15UserInfoSDT ;
	}

}
