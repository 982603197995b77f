/*
 * Handles a payment notification arriving over HTTP: it reads the topic and id query values, and
 * for a "payment" topic with a non-blank id it looks the payment up through the API with each
 * client's access token. Clients are read in ClienteId order, and for each one the production
 * token is tried first and then the test token. The first token whose lookup succeeds fixes both
 * the client and the payment data. That client's MPTransaccion row whose reference equals the
 * payment's external_reference is then updated and committed. An unknown payment, or any other
 * topic, is only logged and changes no data.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class areceivenotifications : GXProcedure
   {
      /// <summary>
      /// Used when the procedure runs on its own: it makes and owns a context, loads its data
      /// stores, and sets IsMain so that cleanup closes the connections.
      /// </summary>
      public areceivenotifications( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Carmine");
      }

      /// <summary>
      /// Used when called from other code: it shares the caller's context, and IsMain stays false
      /// so that cleanup leaves the caller's connections open.
      /// </summary>
      public areceivenotifications( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      public void execute( )
      {
         // initialize must come first: it creates the request reader, the data objects and the
         // cursor provider, and executePrivate uses all of them.
         initialize();
         executePrivate();
      }

      public void executeSubmit( )
      {
         areceivenotifications objareceivenotifications;
         objareceivenotifications = new areceivenotifications();
         // The queued instance gets its own context, set up from this one's submit configuration,
         // and is initialized here before it goes to the thread pool.
         objareceivenotifications.context.SetSubmitInitialConfig(context);
         objareceivenotifications.initialize();
         Submit( executePrivateCatch,objareceivenotifications);
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((areceivenotifications)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // The exception is saved to the event log and rethrown, so the failure still ends the
            // queued work item.
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV8topic = AV10HttpRequest.GetValue("topic");
         AV9id = AV10HttpRequest.GetValue("id");
         // The id only has to be non-blank after trailing spaces are trimmed. For example, " 123 "
         // passes and is sent as payment_id "123". The log line in the else branch still shows the
         // untrimmed id.
         if ( ( StringUtil.StrCmp(AV8topic, "payment") == 0 ) && ! String.IsNullOrEmpty(StringUtil.RTrim( AV9id)) )
         {
            // The resource and the payment_id property are set once here. Only the Authorization
            // header changes between lookups.
            AV12RequestData.gxTpr_Resource = "GetPayment";
            AV11Properties.Set("payment_id", StringUtil.Trim( AV9id));
            // Only S111 ever sets this flag, and only to true. It is cleared just once, before the
            // loop, so the loop stops at the first client that can read the payment.
            AV19isFound = false;
            /* Using cursor P002D2 */
            pr_default.execute(0);
            // Runs until the cursor reports status 101, which comes after the last client row.
            while ( (pr_default.getStatus(0) != 101) )
            {
               // Copies the current row out of the one-element buffers that getResults fills for
               // each fetched row.
               A11ClienteId = P002D2_A11ClienteId[0];
               A16ClienteAccessToken = P002D2_A16ClienteAccessToken[0];
               A18ClienteAccessTokenTest = P002D2_A18ClienteAccessTokenTest[0];
               AV13AccessToken = A16ClienteAccessToken;
               /* Execute user subroutine: 'GETPAYMENT' */
               S111 ();
               // The test token is tried only when the production token of the same client failed.
               if ( ! AV19isFound )
               {
                  AV13AccessToken = A18ClienteAccessTokenTest;
                  /* Execute user subroutine: 'GETPAYMENT' */
                  S111 ();
               }
               if ( AV19isFound )
               {
                  AV16ClienteId = A11ClienteId;
                  /* Exit For each command. Update data (if necessary), close cursors & exit. */
                  if (true) break;
               }
               pr_default.readNext(0);
            }
            pr_default.close(0);
            if ( AV19isFound )
            {
               /* Optimized UPDATE. */
               /* Using cursor P002D3 */
               pr_default.execute(1, new Object[] {AV15PaymentSDT.gxTpr_Status, AV15PaymentSDT.gxTpr_Id, AV15PaymentSDT.gxTpr_Payment_type_id, AV15PaymentSDT.gxTpr_Order.gxTpr_Id, AV16ClienteId, AV15PaymentSDT.gxTpr_External_reference});
               pr_default.close(1);
               // Marks MPTransaccion as changed in the smart cache, so that cached reads of that
               // table are not reused after this update.
               dsDefault.SmartCacheProvider.SetUpdated("MPTransaccion") ;
               /* End optimized UPDATE. */
               context.CommitDataStores("areceivenotifications",pr_default);
            }
            else
            {
               new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV20Pgmname,  StringUtil.Format( "Payment %1 not found for any client", AV9id, "", "", "", "", "", "", "", ""),  20) ;
            }
         }
         else
         {
            new GeneXus.Programs.mercadopago.trace.logging(context ).execute(  AV20Pgmname,  StringUtil.Format( "Notification '%1' '%2' ignored", AV8topic, AV9id, "", "", "", "", "", "", ""),  GeneXus.Programs.mercadopago.GXMercadoPagoTrace.GXTrace_WARNING) ;
         }
         // Reached only when nothing above threw an exception; after an exception, connections and
         // exit are left to the caller.
         cleanup();
      }

      protected void S111( )
      {
         /* 'GETPAYMENT' Routine */
         AV14Headers = new GXProperties();
         // AV14Headers is made new on each call, so every lookup sends only these two headers with
         // the current token.
         AV14Headers.Set("Content-Type", "application/json");
         AV14Headers.Set("Authorization", "Bearer "+StringUtil.Trim( AV13AccessToken));
         new GeneXus.Programs.mercadopago.definitions.apirequest(context ).execute(  AV12RequestData,  AV11Properties,  AV14Headers, out  AV17apiResponse) ;
         // A status of 0 counts as success. Any other status, such as the 404 that apirequest
         // gives for an unknown API, leaves the flag as it was.
         if ( AV17apiResponse.gxTpr_Status == 0 )
         {
            AV19isFound = true;
            // Overwrites the payment fields from the response body. The update later reads status,
            // id, type, order id and external_reference from them.
            AV15PaymentSDT.FromJSonString(AV17apiResponse.gxTpr_Jsonresult, null);
         }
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
         AV10HttpRequest = new GxHttpRequest( context);
         AV8topic = "";
         AV9id = "";
         AV11Properties = new GXProperties();
         AV12RequestData = new GeneXus.Programs.mercadopago.definitions.SdtRequestData(context);
         AV13AccessToken = "";
         AV14Headers = new GXProperties();
         AV15PaymentSDT = new GeneXus.Programs.mercadopago.payments.SdtPaymentSDT(context);
         AV17apiResponse = new GeneXus.Programs.mercadopago.definitions.SdtAPIResponse(context);
         AV20Pgmname = "";
         P002D2_A11ClienteId = new short[1] ;
         P002D2_A16ClienteAccessToken = new string[] {""} ;
         P002D2_A18ClienteAccessTokenTest = new string[] {""} ;
         A16ClienteAccessToken = "";
         A18ClienteAccessTokenTest = "";
         // The first inner array lists the buffers for cursor 0, which must be created before this
         // point. The empty second array belongs to update cursor 1, which returns no rows.
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.areceivenotifications__default(),
            new Object[][] {
                new Object[] {
               P002D2_A11ClienteId, P002D2_A16ClienteAccessToken, P002D2_A18ClienteAccessTokenTest
               }
               , new Object[] {
               }
            }
         );
         // The program name is used as the topic of this procedure's log lines.
         AV20Pgmname = "ReceiveNotifications";
         /* GeneXus formulas. */
         AV20Pgmname = "ReceiveNotifications";
         context.Gx_err = 0;
      }

      /// <summary>
      /// Holds the ClienteId of the row being examined. AV16ClienteId keeps the id of the row whose
      /// token found the payment.
      /// </summary>
      private short A11ClienteId ;
      private short AV16ClienteId ;
      private bool AV19isFound ;
      private string AV8topic ;
      private string AV9id ;
      private string AV20Pgmname ;
      private string A16ClienteAccessToken ;
      private string A18ClienteAccessTokenTest ;
      private string AV13AccessToken ;
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      private short[] P002D2_A11ClienteId ;
      private string[] P002D2_A16ClienteAccessToken ;
      private string[] P002D2_A18ClienteAccessTokenTest ;
      private GxHttpRequest AV10HttpRequest ;
      private GXProperties AV11Properties ;
      private GXProperties AV14Headers ;
      private GeneXus.Programs.mercadopago.definitions.SdtRequestData AV12RequestData ;
      private GeneXus.Programs.mercadopago.definitions.SdtAPIResponse AV17apiResponse ;
      private GeneXus.Programs.mercadopago.payments.SdtPaymentSDT AV15PaymentSDT ;
   }

}
