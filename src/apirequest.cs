/*
 * Sends one HTTP request to the payment API entry whose name matches the requested resource, and
 * reports the outcome in an SdtAPIResponse. execute stores the inputs and calls initialize to
 * reset working fields. executePrivate then finds the entry in the catalogue from mercadopagoapi,
 * builds the URL from the configured base plus the entry's call template, attaches body, files and
 * headers, sends the request and maps the HTTP result to a status. Each request and its response
 * are written through the trace logging procedure, with the authorization header value masked.
 */
using GeneXus;
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Programs.mercadopago.definitions {
	public class apirequest : GXProcedure {
		/// <summary>
		/// Standalone constructor: creates its own context and sets IsMain, so cleanup closes the
		/// connections this run opened.
		/// </summary>
		public apirequest( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Carmine");
		}
		/// <summary>
		/// Nested constructor: shares the caller's context and leaves IsMain false, so cleanup
		/// leaves the caller's connections open.
		/// </summary>
		public apirequest( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}
		/// <summary>
		/// Inputs are stored before initialize runs, because initialize resets only working fields;
		/// the response is read back after executePrivate returns.
		/// </summary>
		public void execute( SdtRequestData aP0_requestData ,
							 GXProperties aP1_Properties ,
							 GXProperties aP2_Headers ,
							 out SdtAPIResponse aP3_apiResponse )
		{
			this.AV14requestData = aP0_requestData;
			this.AV10Properties = aP1_Properties;
			this.AV13Headers = aP2_Headers;
			this.AV11apiResponse = new SdtAPIResponse(context) ;
			initialize();
			executePrivate();
			aP3_apiResponse=this.AV11apiResponse;
		}

		/// <summary>
		/// Same call as execute, but the response comes back as the return value.
		/// </summary>
		public SdtAPIResponse executeUdp( SdtRequestData aP0_requestData ,
										  GXProperties aP1_Properties ,
										  GXProperties aP2_Headers )
		{
			execute(aP0_requestData, aP1_Properties, aP2_Headers, out aP3_apiResponse);
			return AV11apiResponse ;
		}

		/// <summary>
		/// Queues the request on a thread-pool thread, using a fresh instance that copies this
		/// caller's submit configuration; it returns without waiting for the request.
		/// </summary>
		public void executeSubmit( SdtRequestData aP0_requestData ,
								   GXProperties aP1_Properties ,
								   GXProperties aP2_Headers ,
								   out SdtAPIResponse aP3_apiResponse )
		{
			apirequest objapirequest;
			objapirequest = new apirequest();
			objapirequest.AV14requestData = aP0_requestData;
			objapirequest.AV10Properties = aP1_Properties;
			objapirequest.AV13Headers = aP2_Headers;
			objapirequest.AV11apiResponse = new SdtAPIResponse(context) ;
			objapirequest.context.SetSubmitInitialConfig(context);
			objapirequest.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )), objapirequest);
			aP3_apiResponse=this.AV11apiResponse;
		}

		/// <summary>
		/// Thread-pool body for executeSubmit: writes any exception to the event log under
		/// "Design", then rethrows it.
		/// </summary>
		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((apirequest)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("Design", e);
				throw;
			}
		}

		/// <summary>
		/// Sets Status to 0 for HTTP 200 or 201, to 404 when no catalogue entry matches, and to the
		/// HTTP code otherwise; for example, a 400 reply stays 400.
		/// </summary>
		void executePrivate( )
		{
			AV8isFound = false;
			AV23GXV2 = 1;
			GXt_objcol_SdtMercadoPagoApiSDT1 = AV22GXV1;
			new mercadopagoapi(context ).execute( out  GXt_objcol_SdtMercadoPagoApiSDT1) ;
			AV22GXV1 = GXt_objcol_SdtMercadoPagoApiSDT1;
			// Linear search with a 1-based index. The first entry whose Name equals Resource wins,
			// so a later duplicate name is never used. AV9API keeps the match for the rest of the
			// method.
			while ( AV23GXV2 <= AV22GXV1.Count )
			{
				AV9API = ((SdtMercadoPagoApiSDT)AV22GXV1.Item(AV23GXV2));
				if ( ( StringUtil.StrCmp(AV9API.gxTpr_Name, AV14requestData.gxTpr_Resource) == 0 ) )
				{
					AV8isFound = true;
					if (true) break;
				}
				AV23GXV2 = (int)(AV23GXV2+1);
			}
			// When nothing matches, the method logs at level 20 and returns before any HTTP call,
			// so Jsonresult and Description stay empty.
			if ( ! AV8isFound )
			{
				context.StatusMessage( StringUtil.Format( "API '%1' not found :(", AV14requestData.gxTpr_Resource, "", "", "", "", "", "", "", ""));
				AV11apiResponse.gxTpr_Status = 404;
				new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV24Pgmname,  StringUtil.Format( "API '%1' not found!", AV14requestData.gxTpr_Resource, "", "", "", "", "", "", "", ""),  20) ;
				cleanup();
				return  ;
			}
			AV15httpClient = new GeneXus.Http.Client.GxHttpClient( context);
			AV16url = GeneXus.Configuration.Config.GetValueOf("MERCADOPAGO_API_URL", "https://api.mercadopago.com") + AV9API.gxTpr_Calltemplate;
			// Each property fills a placeholder written as '%' plus its trimmed key. For example,
			// template '/items/%id' with property id='42 ' becomes '/items/42'. A placeholder with
			// no matching property stays in the URL.
			AV19prop = AV10Properties.GetFirst();
			while ( ! AV10Properties.Eof() )
			{
				AV16url = StringUtil.StringReplace( AV16url, "%" + StringUtil.Trim( AV19prop.Key), StringUtil.Trim( AV19prop.Value));
				AV19prop = AV10Properties.GetNext();
			}
			// The body is attached only when it holds non-blank text.
			if ( ! String.IsNullOrEmpty(StringUtil.RTrim( AV14requestData.gxTpr_Body)) )
			{
				AV15httpClient.AddString(AV14requestData.gxTpr_Body);
			}
			AV25GXV3 = 1;
			while ( AV25GXV3 <= AV14requestData.gxTpr_Filepath.Count )
			{
				AV17filePath = ((string)AV14requestData.gxTpr_Filepath.Item(AV25GXV3));
				AV15httpClient.AddFile(AV17filePath, "");
				AV25GXV3 = (int)(AV25GXV3+1);
			}
			AV18header = AV13Headers.GetFirst();
			while ( ! AV13Headers.Eof() )
			{
				AV15httpClient.AddHeader(AV18header.Key, AV18header.Value);
				AV18header = AV13Headers.GetNext();
			}
			// ServicePointManager is process-wide, so this TLS setting also applies to every other
			// connection in the process.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
			AV15httpClient.Execute(StringUtil.Trim( AV9API.gxTpr_Method), AV16url);
			// The reply text and the error description are copied whatever the status.
			AV11apiResponse.gxTpr_Jsonresult = AV15httpClient.ToString();
			AV11apiResponse.gxTpr_Description = AV15httpClient.ErrDescription;
			// Only 200 and 201 count as success, so other 2xx codes are reported as failures with
			// their own code.
			if ( ( AV15httpClient.StatusCode == 200 ) || ( AV15httpClient.StatusCode == 201 ) )
			{
				AV11apiResponse.gxTpr_Status = 0;
				// Success is logged at level 5 and failure at level 20. Both log the method, URL,
				// masked headers and body, then the raw reply.
				new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV24Pgmname,  StringUtil.Format( "Request: %1 -- url: %2 --header: %3 --body: %4", AV9API.gxTpr_Method, AV16url, HeadersForLog( ), AV14requestData.gxTpr_Body, "", "", "", "", ""),  5) ;
				new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV24Pgmname,  StringUtil.Format( "Response: %1", AV15httpClient.ToString(), "", "", "", "", "", "", "", ""),  5) ;
			}
			else
			{
				AV11apiResponse.gxTpr_Status = (long)(AV15httpClient.StatusCode);
				new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV24Pgmname,  StringUtil.Format( "Request: %1 -- url: %2 --header: %3 --body: %4", AV9API.gxTpr_Method, AV16url, HeadersForLog( ), AV14requestData.gxTpr_Body, "", "", "", "", ""),  20) ;
				new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV24Pgmname,  StringUtil.Format( "Response: %1", AV15httpClient.ToString(), "", "", "", "", "", "", "", ""),  20) ;
			}
			cleanup();
		}

		/// <summary>
		/// Builds a JSON copy of the headers in which any header whose trimmed, lower-cased key is
		/// "authorization" gets the value "***". It walks AV13Headers with the same
		/// GetFirst/GetNext cursor as executePrivate, so it runs only after that header loop has
		/// finished.
		/// </summary>
		private string HeadersForLog( )
		{
			GXProperties logHeaders = new GXProperties();
			GxKeyValuePair item = AV13Headers.GetFirst();
			while ( ! AV13Headers.Eof() )
			{
				if ( StringUtil.StrCmp(StringUtil.Lower( StringUtil.Trim( item.Key)), "authorization") == 0 )
				{
					logHeaders.Set(item.Key, "***");
				}
				else
				{
					logHeaders.Set(item.Key, item.Value);
				}
				item = AV13Headers.GetNext();
			}
			return logHeaders.ToJSonString() ;
		}

		/// <summary>
		/// Called on both exit paths of executePrivate. It closes connections only for a standalone
		/// run, then calls ExitApp.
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
		/// Pgmname set here is the topic under which this procedure's log entries are written.
		/// </summary>
		public override void initialize( )
		{
			AV11apiResponse = new SdtAPIResponse(context);
			AV22GXV1 = new GXBaseCollection<SdtMercadoPagoApiSDT>( context, "MercadoPagoApiSDT", "MercadoPagoSampleSD_Checkout1");
			GXt_objcol_SdtMercadoPagoApiSDT1 = new GXBaseCollection<SdtMercadoPagoApiSDT>( context, "MercadoPagoApiSDT", "MercadoPagoSampleSD_Checkout1");
			AV9API = new SdtMercadoPagoApiSDT(context);
			AV24Pgmname = "";
			AV15httpClient = new GeneXus.Http.Client.GxHttpClient( context);
			AV16url = "";
			AV19prop = new GxKeyValuePair();
			AV17filePath = "";
			AV18header = new GxKeyValuePair();
			AV24Pgmname = "MercadoPago.Definitions.APIRequest";
			AV24Pgmname = "MercadoPago.Definitions.APIRequest";
			context.Gx_err = 0;
		}

		private int AV23GXV2 ;
		private int AV25GXV3 ;
		private string AV24Pgmname ;
		private bool AV8isFound ;
		private string AV16url ;
		private string AV17filePath ;
		private SdtAPIResponse aP3_apiResponse ;
		private GeneXus.Http.Client.GxHttpClient AV15httpClient ;
		private GXBaseCollection<SdtMercadoPagoApiSDT> AV22GXV1 ;
		private GXBaseCollection<SdtMercadoPagoApiSDT> GXt_objcol_SdtMercadoPagoApiSDT1 ;
		private GXProperties AV10Properties ;
		private GXProperties AV13Headers ;
		private GxKeyValuePair AV19prop ;
		private GxKeyValuePair AV18header ;
		private SdtMercadoPagoApiSDT AV9API ;
		private SdtAPIResponse AV11apiResponse ;
		private SdtRequestData AV14requestData ;
	}

}
