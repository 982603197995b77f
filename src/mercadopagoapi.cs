/*
 * Builds a fixed catalogue of HTTP call descriptors and hands it back as a collection. Each
 * descriptor holds an id, a name, a path template, a timeout and an HTTP verb. The template paths
 * may contain segments starting with %, which are left unfilled here. The execute path runs in
 * order: create the collection, then initialize, then executePrivate to fill it, then return it.
 * executePrivate adds every entry to the shared Gxm2rootcol field, reuses Gxm1mercadopagoapisdt as
 * a cursor, and ends by calling cleanup.
 */
using System;
using GeneXus.Procedure;
namespace GeneXus.Programs.mercadopago.definitions {
   public class mercadopagoapi : GXProcedure
   {
      /// <summary>
      /// Target of the out argument when executeUdp calls execute. After that call it refers to the
      /// same collection as Gxm2rootcol.
      /// </summary>
      private GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT> aP0_Gxm2rootcol ;
      /// <summary>
      /// The collection being filled. execute and executeSubmit must assign it before
      /// executePrivate runs, because executePrivate calls Add on it without checking for null.
      /// </summary>
      private GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT> Gxm2rootcol ;
      /// <summary>
      /// Working variable that is reassigned to a fresh descriptor before each entry. Only its
      /// final value survives after executePrivate; the collection is what callers read.
      /// </summary>
      private SdtMercadoPagoApiSDT Gxm1mercadopagoapisdt ;
      /// <summary>
      /// Standalone constructor. It builds its own context and loads the data stores, and IsMain =
      /// true makes cleanup close this context's connections when the run ends.
      /// </summary>
      public mercadopagoapi( )
      {
         context = new GeneXus.Application.GxContext();
         GeneXus.Data.NTier.DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Carmine");
      }

      /// <summary>
      /// Constructor for use inside a caller's context. With IsMain = false, cleanup leaves the
      /// shared context's connections open for the caller.
      /// </summary>
      public mercadopagoapi( GeneXus.Application.IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// Synchronous entry point. Allocating the collection before initialize and executePrivate is
      /// required, since executePrivate adds to it directly. The out parameter receives the filled
      /// collection after executePrivate returns.
      /// </summary>
      public void execute( out GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT> aP0_Gxm2rootcol )
      {
         // The second and third constructor arguments label the collection's element type and
         // namespace. The same pair appears in executeSubmit.
         this.Gxm2rootcol = new GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT>( context, "MercadoPagoApiSDT", "MercadoPagoSampleSD_Checkout1");
         initialize();
         executePrivate();
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Wraps execute for callers that want a return value instead of an out parameter. It routes
      /// the out value into the aP0_Gxm2rootcol field and returns Gxm2rootcol, which at that point
      /// is the same collection.
      /// </summary>
      public GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT> executeUdp( )
      {
         execute(out aP0_Gxm2rootcol);
         return Gxm2rootcol ;
      }

      /// <summary>
      /// Asynchronous entry point. It builds a second, standalone instance with its own context and
      /// collection, then queues that instance's executePrivate on the thread pool. This method
      /// returns without waiting for the queued work to finish.
      /// </summary>
      public void executeSubmit( out GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT> aP0_Gxm2rootcol )
      {
         mercadopagoapi objmercadopagoapi;
         objmercadopagoapi = new mercadopagoapi();
         objmercadopagoapi.Gxm2rootcol = new GeneXus.Utils.GXBaseCollection<SdtMercadoPagoApiSDT>( context, "MercadoPagoApiSDT", "MercadoPagoSampleSD_Checkout1");
         // Passes the caller's context to the new instance's context through
         // SetSubmitInitialConfig before initialize runs on it.
         objmercadopagoapi.context.SetSubmitInitialConfig(context);
         objmercadopagoapi.initialize();
         // PropagateCulture wraps the callback so the worker runs under the submitting thread's
         // culture. The new instance travels as the state object that executePrivateCatch casts
         // back.
         System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),(Object)(objmercadopagoapi));
         // Assigns this instance's own Gxm2rootcol field to the out parameter, not the collection
         // held by objmercadopagoapi, which the queued work fills.
         aP0_Gxm2rootcol=this.Gxm2rootcol;
      }

      /// <summary>
      /// Thread-pool callback. It casts the state object back to mercadopagoapi and runs
      /// executePrivate on it, so every field it touches belongs to that submitted instance rather
      /// than to this one.
      /// </summary>
      private void executePrivateCatch( Object stateInfo )
      {
         try
         {
            ((mercadopagoapi)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Records the exception in the event log under the "Design" category, then rethrows
            // the original exception with its stack trace intact.
            GeneXus.Utils.GXUtil.SaveToEventLog("Design", e);
            throw ;
         }
      }

      /// <summary>
      /// Fills Gxm2rootcol with one descriptor per supported call, always in the same order. Each
      /// block follows the same steps: create a new descriptor on the current context, add it to
      /// the collection, then set its id, name, template, timeout and verb. Every entry gets a
      /// timeout of 0.
      /// </summary>
      void executePrivate( )
      {
         // First descriptor. GET with a %preference_id placeholder in the path. UpdatePreference
         // below uses the same template with PUT.
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 1;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetPreferenceData";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/checkout/preferences/%preference_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         // Same preference collection path as GetPreferenceData, minus the id segment, with POST.
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 2;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreatePreference";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/checkout/preferences";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 3;
         Gxm1mercadopagoapisdt.gxTpr_Name = "UpdatePreference";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/checkout/preferences/%preference_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         // Merchant-order entries follow the same pattern as preferences: GET and PUT on
         // /merchant_orders/%order_id, and POST on the bare collection path.
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 4;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetMerchantOrderData";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/merchant_orders/%order_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 5;
         Gxm1mercadopagoapisdt.gxTpr_Name = "UpdateMerchantOrder";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/merchant_orders/%order_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 6;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateMerchantOrder";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/merchant_orders";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 7;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetPaymentCollection";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/collections/notifications/%payment_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         // Ids do not run without gaps: after 7 the next id is 10, and later 12 and 24 are
         // skipped. Code that looks entries up by id cannot assume that position equals id.
         Gxm1mercadopagoapisdt.gxTpr_Id = 10;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateTestUser";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/users/test_user";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 11;
         Gxm1mercadopagoapisdt.gxTpr_Name = "Getpaymentmethods";
         // Some templates put the placeholder in the query string instead of the path, so filling
         // in a value has to handle both places.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payment_methods?public_key=%public_key";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 13;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateCustomer";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/customers";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 14;
         Gxm1mercadopagoapisdt.gxTpr_Name = "SearchCustomer";
         // Here the %email placeholder sits in the query string, inside the search path.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/customers/search?email=%email";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 15;
         Gxm1mercadopagoapisdt.gxTpr_Name = "Getidentification_types";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/identification_types?public_key=%public_key";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 16;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreatePreApproval";
         // Several templates carry %access_token in the query string; the others carry no token
         // placeholder at all.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval?access_token=%access_token";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 17;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateToken";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/card_tokens?public_key=%public_key";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 18;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreatePayment";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 19;
         Gxm1mercadopagoapisdt.gxTpr_Name = "AddCard";
         // The placeholder %idClient sits between two fixed segments. By contrast, UpdateCustomer
         // further down uses %customer_id for the same position.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/customers/%idClient/cards";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 20;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetPayment";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments/%payment_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 21;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreatePlan";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval_plan";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 22;
         Gxm1mercadopagoapisdt.gxTpr_Name = "UpdatePlan";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval_plan/%plan_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 23;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetPlan";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval_plan/%plan_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 25;
         Gxm1mercadopagoapisdt.gxTpr_Name = "FullRefund";
         // FullRefund and PartialRefund share both template and verb. Within this table only the
         // name and id tell them apart.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments/%payment_id/refunds";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 26;
         Gxm1mercadopagoapisdt.gxTpr_Name = "PartialRefund";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments/%payment_id/refunds";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 27;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CancelPayment";
         // CancelPayment uses the same path as GetPayment but with PUT instead of GET.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments/%payment_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 28;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetUserInfo";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/users/%collector_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 29;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetUserMeInfo";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/users/me";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 30;
         Gxm1mercadopagoapisdt.gxTpr_Name = "FullRefundBasic";
         // FullRefundBasic and CancelPaymentBasic share template and verb, just like the pair
         // above; only the name and id differ.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/collections/%payment_id?access_token=%access_token";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 31;
         Gxm1mercadopagoapisdt.gxTpr_Name = "PartialRefundBasic";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/collections/%payment_id/refunds?access_token=%access_token";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 32;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CancelPaymentBasic";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/collections/%payment_id?access_token=%access_token";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 33;
         Gxm1mercadopagoapisdt.gxTpr_Name = "UpdateCustomer";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/customers/%customer_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 34;
         Gxm1mercadopagoapisdt.gxTpr_Name = "SearchPayment";
         // The single %search_options placeholder stands for the whole query string after '?', not
         // for one value.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/v1/payments/search?%search_options";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 35;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateSubscriptionWithPlan";
         // CreateSubscriptionWithPlan and CreateSubscription both POST to /preapproval with no
         // placeholder, so the name is what sets them apart.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 36;
         Gxm1mercadopagoapisdt.gxTpr_Name = "CreateSubscription";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "POST";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 37;
         Gxm1mercadopagoapisdt.gxTpr_Name = "SearchSubscription";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/search?%search_options";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 37;
         Gxm1mercadopagoapisdt.gxTpr_Name = "UpdateSubscription";
         // UpdateSubscription and ActivateSubscription have the same template and verb.
         // GetSubscription and GetInstallmentsBySubscriptionId both GET the same path.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%preapproval_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 37;
         Gxm1mercadopagoapisdt.gxTpr_Name = "ActivateSubscription";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%preapproval_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "PUT";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 37;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetSubscription";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%preapproval_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 38;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetInstallmentsBySubscriptionId";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%preapproval_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 39;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetInstallmentsByPaymentId";
         // These last two entries put %payment_id and %payer_id in the same path position that the
         // preceding entries use for %preapproval_id.
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%payment_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         Gxm2rootcol.Add(Gxm1mercadopagoapisdt, 0);
         Gxm1mercadopagoapisdt.gxTpr_Id = 40;
         Gxm1mercadopagoapisdt.gxTpr_Name = "GetSubscriptionByPayerId";
         Gxm1mercadopagoapisdt.gxTpr_Calltemplate = "/preapproval/%payer_id";
         Gxm1mercadopagoapisdt.gxTpr_Timeout = 0;
         Gxm1mercadopagoapisdt.gxTpr_Method = "GET";
         // Called as the last step of the fill, so each run ends with cleanup. This holds for both
         // execute and the thread-pool path through executePrivateCatch.
         cleanup();
      }

      /// <summary>
      /// Connections are closed only when this instance owns its context (IsMain), and ExitApp runs
      /// in either case. On the submit path the worker instance was built with the standalone
      /// constructor, so it closes its own context.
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
      /// Has an empty body, since this procedure opens no cursors.
      /// </summary>
      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Runs before executePrivate on both entry points. It seeds the working descriptor, which
      /// executePrivate replaces at once, and sets the context's Gx_err to 0.
      /// </summary>
      public override void initialize( )
      {
         Gxm1mercadopagoapisdt = new SdtMercadoPagoApiSDT(context);
         context.Gx_err = 0;
      }

   }

}
