/*
 * Builds a checkout link from incoming payment data. It looks up the client by its key and picks
 * the production or test access token. It fills a payment preference with buyer, items, excluded
 * methods and return URLs, and creapreferencia produces the link result. It then records the
 * transaction in MPTransaccion and commits. execute and executeSubmit both call initialize before
 * executePrivate, because initialize creates the HTTP request object, the row buffers and the data
 * store provider that executePrivate reads. When no client matches, no preference is built and the
 * result carries status 1 and a description instead.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   /// <summary>
   /// One instance handles one call; its fields carry the input, the output and the working values
   /// from initialize through executePrivate to cleanup.
   /// </summary>
   public class ageneralinkpago : GXProcedure
   {
      /// <summary>
      /// Standalone use creates and owns its own context and data stores, so IsMain is true and
      /// cleanup closes the connections.
      /// </summary>
      public ageneralinkpago( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         dsDefault = context.GetDataStore("Default");
         IsMain = true;
         context.SetDefaultTheme("Carmine");
      }

      /// <summary>
      /// Nested use shares the caller's context and connections; IsMain false keeps cleanup from
      /// closing them.
      /// </summary>
      public ageneralinkpago( IGxContext context )
      {
         this.context = context;
         IsMain = false;
         dsDefault = context.GetDataStore("Default");
      }

      /// <summary>
      /// initialize replaces the result object created here with a new one. A run whose key lookup
      /// fails returns that object with only status and description set. A successful run returns
      /// the object that creapreferencia hands back.
      /// </summary>
      public void execute( SdtSDTDatosPago aP0_SDTDatosPago ,
                           out SdtSDTLinkPago aP1_SDTLinkPago )
      {
         this.AV8SDTDatosPago = aP0_SDTDatosPago;
         this.AV9SDTLinkPago = new SdtSDTLinkPago(context) ;
         initialize();
         executePrivate();
         aP1_SDTLinkPago=this.AV9SDTLinkPago;
      }

      /// <summary>
      /// Function-style wrapper that runs execute and returns the same result object.
      /// </summary>
      public SdtSDTLinkPago executeUdp( SdtSDTDatosPago aP0_SDTDatosPago )
      {
         execute(aP0_SDTDatosPago, out aP1_SDTLinkPago);
         return AV9SDTLinkPago ;
      }

      /// <summary>
      /// Runs the work on a fresh instance through Submit, after copying the caller's context
      /// configuration to it. initialize is called before Submit so the new instance already has
      /// its provider and buffers.
      /// </summary>
      public void executeSubmit( SdtSDTDatosPago aP0_SDTDatosPago ,
                                 out SdtSDTLinkPago aP1_SDTLinkPago )
      {
         ageneralinkpago objageneralinkpago;
         objageneralinkpago = new ageneralinkpago();
         objageneralinkpago.AV8SDTDatosPago = aP0_SDTDatosPago;
         objageneralinkpago.AV9SDTLinkPago = new SdtSDTLinkPago(context) ;
         objageneralinkpago.context.SetSubmitInitialConfig(context);
         objageneralinkpago.initialize();
         Submit( executePrivateCatch,objageneralinkpago);
         aP1_SDTLinkPago=this.AV9SDTLinkPago;
      }

      /// <summary>
      /// Callback for Submit that logs any exception under "Design" and rethrows it, so the failure
      /// is both recorded and still raised.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((ageneralinkpago)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      /// <summary>
      /// Builds the base URL, then looks up the client. Only when the lookup succeeds does it build
      /// the preference, create the link, insert and commit. cleanup runs at the end of both paths
      /// unless an exception escapes.
      /// </summary>
      void executePrivate( )
      {
         /* GeneXus formulas. */
         /* Optimized group. */
         AV13Estatus = 0;
         /* Group end. */
         if ( AV10HttpRequest.Secure == 1 )
         {
            // Only a Secure value of 1 selects https; any other value falls to http.
            AV11scheme = "https://";
         }
         else
         {
            AV11scheme = "http://";
         }
         // Base for the return and notification URLs: scheme, then server host, then script path,
         // so the pages added later resolve under the same application path as this request.
         AV20baseURL = StringUtil.Trim( AV11scheme) + AV10HttpRequest.ServerHost + AV10HttpRequest.ScriptPath;
         /* Optimized group. */
         AV25GXLvl12 = 0;
         /* Using cursor P002C2 */
         pr_default.execute(0, new Object[] {AV8SDTDatosPago.gxTpr_Clavecliente});
         // Reads rows until the provider reports status 101, the end of the cursor; each pass
         // copies the row from the single-element buffers filled by getResults. Rows come ordered
         // by ClienteId and each pass overwrites the previous values, so if clients 3 and 7 shared
         // a key, the values of client 7 are kept.
         while ( (pr_default.getStatus(0) != 101) )
         {
            A13ClienteLlavePrivada = P002C2_A13ClienteLlavePrivada[0];
            A16ClienteAccessToken = P002C2_A16ClienteAccessToken[0];
            A18ClienteAccessTokenTest = P002C2_A18ClienteAccessTokenTest[0];
            A11ClienteId = P002C2_A11ClienteId[0];
            A19ClienteMaximoCuotas = P002C2_A19ClienteMaximoCuotas[0];
            // Marks that at least one row matched; checked after the loop to detect an unknown
            // key.
            AV25GXLvl12 = 1;
            // Only the exact value "P" picks the production token; any other value, including
            // empty, uses the test token.
            if ( StringUtil.StrCmp(AV8SDTDatosPago.gxTpr_Ambiente, "P") == 0 )
            {
               AV12AccessToken = A16ClienteAccessToken;
            }
            else
            {
               AV12AccessToken = A18ClienteAccessTokenTest;
            }
            AV16ClienteId = A11ClienteId;
            AV15ClienteMaximoCuotas = A19ClienteMaximoCuotas;
            pr_default.readNext(0);
         }
         pr_default.close(0);
         /* End optimized group. */
         if ( AV25GXLvl12 == 0 )
         {
            // Status 1 means the key matched no client; it skips every later step and is returned
            // together with the description.
            AV13Estatus = 1;
            AV22DescripcionEstatus = "La clave del cliente es incorrecta.";
         }
         if ( AV13Estatus == 0 )
         {
            AV14preference = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT(context);
            AV14preference.gxTpr_Payer.gxTpr_Name = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Nombre;
            AV14preference.gxTpr_Payer.gxTpr_Surname = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Apellidos;
            AV14preference.gxTpr_Payer.gxTpr_Email = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Email;
            AV14preference.gxTpr_Payer.gxTpr_Phone.gxTpr_Area_code = "";
            AV14preference.gxTpr_Payer.gxTpr_Phone.gxTpr_Number = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Telefono;
            AV14preference.gxTpr_Payer.gxTpr_Address.gxTpr_Street_name = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Direccion.gxTpr_Calle;
            AV14preference.gxTpr_Payer.gxTpr_Address.gxTpr_Street_number = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Direccion.gxTpr_Numero;
            AV14preference.gxTpr_Payer.gxTpr_Address.gxTpr_Zip_code = AV8SDTDatosPago.gxTpr_Comprador.gxTpr_Direccion.gxTpr_Codigopostal;
            // Maximum installments come from the client record, while the default is fixed at one
            // installment.
            AV14preference.gxTpr_Payment_methods.gxTpr_Installments = AV15ClienteMaximoCuotas;
            AV14preference.gxTpr_Payment_methods.gxTpr_Default_installments = 1;
            /* Using cursor P002C3 */
            pr_default.execute(1, new Object[] {AV16ClienteId});
            // Cursor 1 returns only this client's methods whose active flag is not 1, and each one
            // is added to the excluded list. Example: methods A active and B inactive give an
            // excluded list holding only B; with no such rows the list stays empty.
            while ( (pr_default.getStatus(1) != 101) )
            {
               A23ClienteMetodoPagoActivo = P002C3_A23ClienteMetodoPagoActivo[0];
               A11ClienteId = P002C3_A11ClienteId[0];
               A20MetodoPagoId = P002C3_A20MetodoPagoId[0];
               AV17excludePaymentMethod = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_payment_methods_method(context);
               AV17excludePaymentMethod.gxTpr_Id = A20MetodoPagoId;
               AV14preference.gxTpr_Payment_methods.gxTpr_Excluded_payment_methods.Add(AV17excludePaymentMethod, 0);
               pr_default.readNext(1);
            }
            pr_default.close(1);
            AV27GXV1 = 1;
            // Walks the product collection with an index from 1 to Count inclusive; an empty
            // collection adds no items to the preference.
            while ( AV27GXV1 <= AV8SDTDatosPago.gxTpr_Productos.Count )
            {
               AV18Producto = ((SdtSDTDatosPago_Producto)AV8SDTDatosPago.gxTpr_Productos.Item(AV27GXV1));
               // Each product maps field by field onto a new preference item.
               AV19item = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_item(context);
               AV19item.gxTpr_Id = AV18Producto.gxTpr_Id;
               AV19item.gxTpr_Title = AV18Producto.gxTpr_Titulo;
               AV19item.gxTpr_Description = AV18Producto.gxTpr_Descripcion;
               AV19item.gxTpr_Picture_url = AV18Producto.gxTpr_Imagenurl;
               AV19item.gxTpr_Quantity = AV18Producto.gxTpr_Cantidad;
               AV19item.gxTpr_Currency_id = AV18Producto.gxTpr_Moneda;
               AV19item.gxTpr_Unit_price = AV18Producto.gxTpr_Preciounitario;
               AV19item.gxTpr_Category_id = AV18Producto.gxTpr_Categoria;
               AV14preference.gxTpr_Items.Add(AV19item, 0);
               AV27GXV1 = (int)(AV27GXV1+1);
            }
            AV14preference.gxTpr_External_reference = AV8SDTDatosPago.gxTpr_Referencia;
            // Success, pending and failure all return to the same result page under the base URL.
            AV14preference.gxTpr_Back_urls.gxTpr_Success = AV20baseURL + formatLink("mpagosresultado.aspx") ;
            AV14preference.gxTpr_Back_urls.gxTpr_Pending = AV20baseURL + formatLink("mpagosresultado.aspx") ;
            AV14preference.gxTpr_Back_urls.gxTpr_Failure = AV20baseURL + formatLink("mpagosresultado.aspx") ;
            AV14preference.gxTpr_Auto_return = "all";
            AV14preference.gxTpr_Additional_info = "Aquí va la información adicional del cliente";
            // Notification URL points to another page under the same base URL.
            AV14preference.gxTpr_Notification_url = AV20baseURL + formatLink("areceivenotifications.aspx") ;
            GXt_char1 = AV21IntegratorId;
            // Fetches the integrator id that goes to creapreferencia along with the chosen access
            // token.
            new getintegratorid(context ).execute( out  GXt_char1) ;
            AV21IntegratorId = GXt_char1;
            // The preference is passed by ref and the link result comes back as out, replacing
            // AV9SDTLinkPago. The Init_point and Id stored below are read from the preference
            // after this call.
            new GeneXus.Programs.mercadopago.payments.creapreferencia(context ).execute(  AV12AccessToken,  AV21IntegratorId, ref  AV14preference, out  AV9SDTLinkPago) ;
            /*
               INSERT RECORD ON TABLE MPTransaccion

            */
            A25TransaccionReferencia = AV8SDTDatosPago.gxTpr_Referencia;
            // The stored link is the preference's Init_point, and the status starts as in_process.
            A29TransaccionLinkPago = AV14preference.gxTpr_Init_point;
            A27TransaccionEstatus = "in_process";
            // Date comes from Gx_date, set to today in initialize, and the time comes from the
            // server through the data store.
            A33TransaccionFechaAlta = Gx_date;
            A36TransaccionHoraAlta = DateTimeUtil.ServerTime( context, pr_default);
            A11ClienteId = AV16ClienteId;
            A34TransaccionPreferenciaId = AV14preference.gxTpr_Id;
            A35TransaccionAmbiente = AV8SDTDatosPago.gxTpr_Ambiente;
            // The full input is saved as JSON alongside the transaction.
            A32TransaccionDatosPagoJson = AV8SDTDatosPago.ToJSonString(false, true);
            /* Using cursor P002C4 */
            pr_default.execute(2, new Object[] {A25TransaccionReferencia, A27TransaccionEstatus, A29TransaccionLinkPago, A11ClienteId, A32TransaccionDatosPagoJson, A33TransaccionFechaAlta, A34TransaccionPreferenciaId, A35TransaccionAmbiente, A36TransaccionHoraAlta});
            // Cursor 2 runs the insert and selects the new identity, so its single result is the
            // generated transaction id.
            A24TransaccionId = P002C4_A24TransaccionId[0];
            pr_default.close(2);
            // Marks MPTransaccion as changed in the smart cache so cached reads of that table are
            // not reused.
            dsDefault.SmartCacheProvider.SetUpdated("MPTransaccion") ;
            // Status 1 from the insert cursor sets the error flag and the no-update message; any
            // other status clears both.
            if ( (pr_default.getStatus(2) == 1) )
            {
               context.Gx_err = 1;
               Gx_emsg = context.GetMessage( "GXM_noupdate", "");
            }
            else
            {
               context.Gx_err = 0;
               Gx_emsg = "";
            }
            // Only the transaction id is written into the result here; the rest of the result
            // comes from creapreferencia.
            AV9SDTLinkPago.gxTpr_Transaccionid = A24TransaccionId;
            // Commits the insert; the failure branch below makes no insert and no commit.
            context.CommitDataStores("generalinkpago",pr_default);
         }
         else
         {
            AV9SDTLinkPago.gxTpr_Estatus = AV13Estatus;
            AV9SDTLinkPago.gxTpr_Descripcionestatus = AV22DescripcionEstatus;
         }
         cleanup();
      }

      /// <summary>
      /// Closes the connections only when this instance owns its context, then ends the procedure
      /// through ExitApp.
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
      /// Resets every field for each call and binds the row buffers to the data store provider. The
      /// three inner arrays follow cursor order 0, 1, 2, and their element order matches the buf
      /// indexes used in getResults.
      /// </summary>
      public override void initialize( )
      {
         AV9SDTLinkPago = new SdtSDTLinkPago(context);
         // The request object that executePrivate reads for scheme, host and path.
         AV10HttpRequest = new GxHttpRequest( context);
         AV11scheme = "";
         AV20baseURL = "";
         scmdbuf = "";
         P002C2_A13ClienteLlavePrivada = new string[] {""} ;
         P002C2_A16ClienteAccessToken = new string[] {""} ;
         P002C2_A18ClienteAccessTokenTest = new string[] {""} ;
         P002C2_A11ClienteId = new short[1] ;
         P002C2_A19ClienteMaximoCuotas = new short[1] ;
         A13ClienteLlavePrivada = "";
         A16ClienteAccessToken = "";
         A18ClienteAccessTokenTest = "";
         AV12AccessToken = "";
         AV22DescripcionEstatus = "";
         AV14preference = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT(context);
         P002C3_A23ClienteMetodoPagoActivo = new bool[] {false} ;
         P002C3_A11ClienteId = new short[1] ;
         P002C3_A20MetodoPagoId = new string[] {""} ;
         A20MetodoPagoId = "";
         AV17excludePaymentMethod = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_payment_methods_method(context);
         AV18Producto = new SdtSDTDatosPago_Producto(context);
         AV19item = new GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_item(context);
         AV21IntegratorId = "";
         GXt_char1 = "";
         A25TransaccionReferencia = "";
         A29TransaccionLinkPago = "";
         A27TransaccionEstatus = "";
         A33TransaccionFechaAlta = DateTime.MinValue;
         Gx_date = DateTime.MinValue;
         A36TransaccionHoraAlta = "";
         A34TransaccionPreferenciaId = "";
         A35TransaccionAmbiente = "";
         A32TransaccionDatosPagoJson = "";
         P002C4_A24TransaccionId = new int[1] ;
         Gx_emsg = "";
         pr_default = new DataStoreProvider(context, new GeneXus.Programs.ageneralinkpago__default(),
            new Object[][] {
                new Object[] {
               P002C2_A13ClienteLlavePrivada, P002C2_A16ClienteAccessToken, P002C2_A18ClienteAccessTokenTest, P002C2_A11ClienteId, P002C2_A19ClienteMaximoCuotas
               }
               , new Object[] {
               P002C3_A23ClienteMetodoPagoActivo, P002C3_A11ClienteId, P002C3_A20MetodoPagoId
               }
               , new Object[] {
               P002C4_A24TransaccionId
               }
            }
         );
         // Today's date, later stored as the transaction's creation date.
         Gx_date = DateTimeUtil.Today( context);
         /* GeneXus formulas. */
         Gx_date = DateTimeUtil.Today( context);
         context.Gx_err = 0;
      }

      /// <summary>
      /// 0 while the flow succeeds, 1 when the client key matched nothing.
      /// </summary>
      private short AV13Estatus ;
      /// <summary>
      /// Row-found flag for the client lookup: 0 when no row was read, 1 when at least one was.
      /// </summary>
      private short AV25GXLvl12 ;
      private short A11ClienteId ;
      private short A19ClienteMaximoCuotas ;
      private short AV16ClienteId ;
      private short AV15ClienteMaximoCuotas ;
      /// <summary>
      /// Index for the product loop, running from 1 to the collection count.
      /// </summary>
      private int AV27GXV1 ;
      private int GX_INS5 ;
      private int A24TransaccionId ;
      private string AV11scheme ;
      private string scmdbuf ;
      private string A13ClienteLlavePrivada ;
      private string A20MetodoPagoId ;
      private string GXt_char1 ;
      private string A27TransaccionEstatus ;
      private string A36TransaccionHoraAlta ;
      private string A35TransaccionAmbiente ;
      private string Gx_emsg ;
      private DateTime A33TransaccionFechaAlta ;
      private DateTime Gx_date ;
      private bool A23ClienteMetodoPagoActivo ;
      private string AV20baseURL ;
      private string A16ClienteAccessToken ;
      private string A18ClienteAccessTokenTest ;
      private string AV12AccessToken ;
      private string AV22DescripcionEstatus ;
      private string AV21IntegratorId ;
      private string A25TransaccionReferencia ;
      private string A29TransaccionLinkPago ;
      private string A34TransaccionPreferenciaId ;
      private string A32TransaccionDatosPagoJson ;
      /// <summary>
      /// Default data store, used here for its smart cache, while pr_default runs the three
      /// cursors.
      /// </summary>
      private IGxDataStore dsDefault ;
      private IDataStoreProvider pr_default ;
      /// <summary>
      /// Single-element buffers that getResults overwrites for each row read.
      /// </summary>
      private string[] P002C2_A13ClienteLlavePrivada ;
      private string[] P002C2_A16ClienteAccessToken ;
      private string[] P002C2_A18ClienteAccessTokenTest ;
      private short[] P002C2_A11ClienteId ;
      private short[] P002C2_A19ClienteMaximoCuotas ;
      private bool[] P002C3_A23ClienteMetodoPagoActivo ;
      private short[] P002C3_A11ClienteId ;
      private string[] P002C3_A20MetodoPagoId ;
      private int[] P002C4_A24TransaccionId ;
      private SdtSDTLinkPago aP1_SDTLinkPago ;
      private GxHttpRequest AV10HttpRequest ;
      private SdtSDTDatosPago AV8SDTDatosPago ;
      private SdtSDTDatosPago_Producto AV18Producto ;
      private SdtSDTLinkPago AV9SDTLinkPago ;
      private GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT AV14preference ;
      private GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_item AV19item ;
      private GeneXus.Programs.mercadopago.payments.SdtPreferenceSDT_payment_methods_method AV17excludePaymentMethod ;
   }

}
