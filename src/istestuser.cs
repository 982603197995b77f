/*
 * Decides whether a MercadoPago access token belongs to a test user. A token whose first four
 * characters are TEST gives true at once. Any other token is sent in a Bearer header to the
 * GetUserMeInfo resource through apirequest, and the answer is true when the returned tags contain
 * test_user. A failed request adds its description to the message list. Both paths end by logging
 * the user type and the answer at warning level.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs.mercadopago.users {
   public class istestuser : GXProcedure
   {
      public istestuser( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Carmine");
      }

      /// <summary>
      /// Nested use shares the caller's context, and IsMain false leaves its connections open.
      /// </summary>
      public istestuser( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      /// <summary>
      /// The output starts false, so any path that never sets it returns false.
      /// </summary>
      public void execute( string aP0_AccessToken ,
                           out bool aP1_isTestUser )
      {
         this.AV9AccessToken = aP0_AccessToken;
         this.AV8isTestUser = false ;
         initialize();
         executePrivate();
         aP1_isTestUser=this.AV8isTestUser;
      }

      public bool executeUdp( string aP0_AccessToken )
      {
         execute(aP0_AccessToken, out aP1_isTestUser);
         return AV8isTestUser ;
      }

      public void executeSubmit( string aP0_AccessToken ,
                                 out bool aP1_isTestUser )
      {
         istestuser objistestuser;
         objistestuser = new istestuser();
         objistestuser.AV9AccessToken = aP0_AccessToken;
         objistestuser.AV8isTestUser = false ;
         objistestuser.context.SetSubmitInitialConfig(context);
         objistestuser.initialize();
         Submit( executePrivateCatch,objistestuser);
         aP1_isTestUser=this.AV8isTestUser;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((istestuser)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         AV10TypeAccessToken = StringUtil.Substring( AV9AccessToken, 1, 4);
         // Substring is 1-based here, taking characters 1 to 4. Example: a token starting with
         // TEST gives TEST and true with no API call, while a token starting with ABCD goes on to
         // the API.
         if ( StringUtil.StrCmp(AV10TypeAccessToken, "TEST") == 0 )
         {
            AV8isTestUser = true;
         }
         else
         {
            AV12RequestData = new GeneXus.Programs.mercadopago.definitions.SdtRequestData(context);
            AV12RequestData.gxTpr_Resource = "GetUserMeInfo";
            AV16Headers = new GeneXus.Utils.GXProperties();
            AV16Headers.Set("Content-Type", "application/json");
            // The token is trimmed before it is placed after "Bearer ".
            AV16Headers.Set("Authorization", "Bearer "+StringUtil.Trim( AV9AccessToken));
            new GeneXus.Programs.mercadopago.definitions.apirequest(context).execute(  AV12RequestData,  AV11Properties,  AV16Headers, out  AV13apiResponse) ;
            // Status 0 counts as success, and the JSON result is parsed into the user info. Any
            // other status builds an error message whose id is the status as text, with 10
            // positions and no decimals, and whose description appends the raw JSON as detail.
            if ( AV13apiResponse.gxTpr_Status == 0 )
            {
               AV14ErrorCode = 0;
               AV17Message.gxTpr_Type = 0;
               AV17Message.gxTpr_Id = StringUtil.Str( (decimal)(AV13apiResponse.gxTpr_Status), 10, 0);
               AV17Message.gxTpr_Description = AV13apiResponse.gxTpr_Description;
               AV15UserInfoSDT.FromJSonString(AV13apiResponse.gxTpr_Jsonresult, null);
            }
            else
            {
               AV14ErrorCode = 1;
               AV17Message.gxTpr_Type = 1;
               AV17Message.gxTpr_Id = StringUtil.Str( (decimal)(AV13apiResponse.gxTpr_Status), 10, 0);
               AV17Message.gxTpr_Description = AV13apiResponse.gxTpr_Description+" - DETAIL: "+AV13apiResponse.gxTpr_Jsonresult;
               // The error text is also added to the message list seen by the caller's context.
               GX_msglist.addItem(AV17Message.gxTpr_Description);
            }
            // On a failed request the user info is never parsed and keeps its values from
            // initialize. The tags are serialized to JSON and searched as plain text, so any tag
            // containing test_user anywhere sets true, not only an exact match.
            if ( StringUtil.Contains( AV15UserInfoSDT.gxTpr_Tags.ToJSonString(false), "test_user") )
            {
               AV8isTestUser = true;
            }
         }
         // Runs on both paths; on the TEST path the user info was never filled, so the logged user
         // type is its initialized value. %1 and %2 receive the user type and the boolean as text.
         new GeneXus.Programs.mercadopago.trace.logging(context).execute(  AV21Pgmname,  StringUtil.Format( "User %1 is a TestUser?: %2", AV15UserInfoSDT.gxTpr_User_type, StringUtil.BoolToStr( AV8isTestUser), "", "", "", "", "", "", ""),  GXMercadoPagoTrace.GXTrace_WARNING) ;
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
      /// Creates a fresh request, headers, properties, response, message and user info for each
      /// call; AV21Pgmname names this procedure in the log entry.
      /// </summary>
      public override void initialize( )
      {
         AV10TypeAccessToken = "";
         AV12RequestData = new GeneXus.Programs.mercadopago.definitions.SdtRequestData(context);
         AV16Headers = new GeneXus.Utils.GXProperties();
         AV11Properties = new GeneXus.Utils.GXProperties();
         AV13apiResponse = new GeneXus.Programs.mercadopago.definitions.SdtAPIResponse(context);
         AV17Message = new GeneXus.Utils.SdtMessages_Message(context);
         AV15UserInfoSDT = new SdtUserInfoSDT(context);
         AV21Pgmname = "";
         AV21Pgmname = "MercadoPago.Users.IsTestUser";
         /* GeneXus formulas. */
         AV21Pgmname = "MercadoPago.Users.IsTestUser";
         context.Gx_err = 0;
      }

      private short AV14ErrorCode ;
      private string AV10TypeAccessToken ;
      private string AV21Pgmname ;
      private bool AV8isTestUser ;
      private string AV9AccessToken ;
      private bool aP1_isTestUser ;
      private GeneXus.Utils.GXProperties AV16Headers ;
      private GeneXus.Utils.GXProperties AV11Properties ;
      private GeneXus.Programs.mercadopago.definitions.SdtRequestData AV12RequestData ;
      private GeneXus.Programs.mercadopago.definitions.SdtAPIResponse AV13apiResponse ;
      private SdtUserInfoSDT AV15UserInfoSDT ;
      private GeneXus.Utils.SdtMessages_Message AV17Message ;
   }

}
