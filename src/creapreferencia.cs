/*
 * Creates a checkout preference through apirequest and returns its payment link in an
 * SdtSDTLinkPago. executePrivate builds headers from the access token, the platform id and an
 * optional integrator id. For accounts that istestuser reports as not test users, it also adds a
 * sponsor id to the preference. It then sends the preference as JSON to the "CreatePreference"
 * resource. On success the by-ref preference is replaced by the API's reply and its init point
 * becomes the link; on failure the link carries the status, description and raw reply.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Programs.mercadopago.users;
using GeneXus.Programs.mercadopago.definitions;
namespace GeneXus.Programs.mercadopago.payments {
	public class creapreferencia : GXProcedure {
		public creapreferencia( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		public creapreferencia( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// The preference is passed by reference. The caller gets it back overwritten by the API
		/// reply on success, and with sponsor_id set for accounts that are not test users.
		/// </summary>
		public void execute( string aP0_AccessToken ,
							 string aP1_IntegratorId ,
							 ref SdtPreferenceSDT aP2_PreferenceSDT ,
							 out SdtSDTLinkPago aP3_SDTLinkPago )
		{
			this.AV8AccessToken = aP0_AccessToken;
			this.AV21IntegratorId = aP1_IntegratorId;
			this.AV13PreferenceSDT = aP2_PreferenceSDT;
			this.AV22SDTLinkPago = new SdtSDTLinkPago(context) ;
			initialize();
			executePrivate();
			aP2_PreferenceSDT=this.AV13PreferenceSDT;
			aP3_SDTLinkPago=this.AV22SDTLinkPago;
		}

		public SdtSDTLinkPago executeUdp( string aP0_AccessToken ,
										  string aP1_IntegratorId ,
										  ref SdtPreferenceSDT aP2_PreferenceSDT )
		{
			execute(aP0_AccessToken, aP1_IntegratorId, ref aP2_PreferenceSDT, out aP3_SDTLinkPago);
			return AV22SDTLinkPago ;
		}

		/// <summary>
		/// Queues the work on a thread-pool thread with a fresh instance and returns without
		/// waiting for it to finish.
		/// </summary>
		public void executeSubmit( string aP0_AccessToken ,
								   string aP1_IntegratorId ,
								   ref SdtPreferenceSDT aP2_PreferenceSDT ,
								   out SdtSDTLinkPago aP3_SDTLinkPago )
		{
			creapreferencia objcreapreferencia;
			objcreapreferencia = new creapreferencia();
			objcreapreferencia.AV8AccessToken = aP0_AccessToken;
			objcreapreferencia.AV21IntegratorId = aP1_IntegratorId;
			objcreapreferencia.AV13PreferenceSDT = aP2_PreferenceSDT;
			objcreapreferencia.AV22SDTLinkPago = new SdtSDTLinkPago(context) ;
			objcreapreferencia.context.SetSubmitInitialConfig(context);
			objcreapreferencia.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objcreapreferencia);
			aP2_PreferenceSDT=this.AV13PreferenceSDT;
			aP3_SDTLinkPago=this.AV22SDTLinkPago;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((creapreferencia)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		void executePrivate( )
		{
			// The token is trimmed and sent as a Bearer token; the same untrimmed token goes to
			// the user lookups below.
			AV12Headers.Set("Authorization", "Bearer " + StringUtil.Trim( AV8AccessToken));
			AV12Headers.Set("Content-Type", "application/json");
			GXt_char1 = AV20PlatformId;
			new getplatformid(context ).execute( out  GXt_char1) ;
			AV20PlatformId = GXt_char1;
			AV12Headers.Set("x-platform-id", StringUtil.Trim( AV20PlatformId));
			// The integrator header is added only when a non-blank id is given.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV21IntegratorId)) )
			{
				AV12Headers.Set("x-integrator-id", StringUtil.Trim( AV21IntegratorId));
			}
			new GeneXus.Programs.mercadopago.users.istestuser(context ).execute(  AV8AccessToken, out  AV19isTestUser) ;
			// Country and sponsor lookups run only for accounts that are not test users. The
			// country lookup is a second API call with the same token. If it fails, the result is
			// "NONE", for which getsponsorid returns 0, so sponsor_id is set to 0.
			if ( ! AV19isTestUser )
			{
				GXt_char1 = AV17CountryId;
				new GeneXus.Programs.mercadopago.users.getusercountryid(context ).execute(  AV8AccessToken, out  GXt_char1) ;
				AV17CountryId = GXt_char1;
				new GeneXus.Programs.mercadopago.definitions.getsponsorid(context ).execute(  AV17CountryId, out  AV18SponsorId) ;
				AV13PreferenceSDT.gxTpr_Sponsor_id = AV18SponsorId;
			}
			AV11RequestData = new SdtRequestData(context);
			AV11RequestData.gxTpr_Resource = "CreatePreference";
			// The whole preference, including any sponsor_id just set, becomes the request body.
			AV11RequestData.gxTpr_Body = AV13PreferenceSDT.ToJSonString(false, true);
			// Properties is only created in initialize, so it is empty and no placeholder in the
			// call template gets filled.
			new apirequest(context ).execute( AV11RequestData,  AV10Properties,  AV12Headers, out  AV9apiResponse) ;
			// apirequest reports success as status 0, not as the HTTP code.
			if ( ( AV9apiResponse.gxTpr_Status == 0 ) )
			{
				AV22SDTLinkPago.gxTpr_Estatus = AV9apiResponse.gxTpr_Status;
				AV22SDTLinkPago.gxTpr_Descripcionestatus = AV9apiResponse.gxTpr_Description;
				// The reply is parsed into the same preference object, so init_point and the other
				// fields reflect what the API returned.
				AV13PreferenceSDT.FromJSonString(AV9apiResponse.gxTpr_Jsonresult, null);
				AV22SDTLinkPago.gxTpr_Url = AV13PreferenceSDT.gxTpr_Init_point;
			}
			else
			{
				// On failure the status is the HTTP code, or 404 if the resource is not in the
				// catalogue; the raw reply is kept for the caller in Resultadojson.
				AV22SDTLinkPago.gxTpr_Estatus = AV9apiResponse.gxTpr_Status;
				AV22SDTLinkPago.gxTpr_Descripcionestatus = AV9apiResponse.gxTpr_Description;
				AV22SDTLinkPago.gxTpr_Resultadojson = AV9apiResponse.gxTpr_Jsonresult;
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

		/// <summary>
		/// Headers and Properties start empty on each run, so headers from an earlier run do not
		/// carry over.
		/// </summary>
		public override void initialize( )
		{
			AV22SDTLinkPago = new SdtSDTLinkPago(context);
			AV12Headers = new GXProperties();
			AV20PlatformId = "";
			AV17CountryId = "";
			GXt_char1 = "";
			AV11RequestData = new SdtRequestData(context);
			AV10Properties = new GXProperties();
			AV9apiResponse = new SdtAPIResponse(context);
			context.Gx_err = 0;
		}

		private int AV18SponsorId ;
		private string AV20PlatformId ;
		private string GXt_char1 ;
		private bool AV19isTestUser ;
		private string AV8AccessToken ;
		private string AV21IntegratorId ;
		private string AV17CountryId ;
		private GXProperties AV12Headers ;
		private GXProperties AV10Properties ;
		private SdtAPIResponse AV9apiResponse ;
		private SdtRequestData AV11RequestData ;
		private SdtPreferenceSDT AV13PreferenceSDT ;
		private SdtPreferenceSDT aP2_PreferenceSDT ;
		private SdtSDTLinkPago AV22SDTLinkPago ;
		private SdtSDTLinkPago aP3_SDTLinkPago ;
	}

}
