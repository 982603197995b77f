/*
 * Procedure with a single output, the integrator id that preference creation receives. execute
 * clears the output, runs initialize and executePrivate, then copies AV8integratorId to the out
 * parameter. executePrivate performs only cleanup, so no step here assigns the value after
 * initialize.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;

namespace GeneXus.Programs {
   public class getintegratorid : GXProcedure
   {
      /// <summary>
      /// Standalone use owns a new context, so cleanup closes its connections.
      /// </summary>
      public getintegratorid( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("Carmine");
      }

      /// <summary>
      /// Nested use shares the caller's context, and IsMain false leaves its connections open.
      /// </summary>
      public getintegratorid( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( out string aP0_integratorId )
      {
         this.AV8integratorId = "" ;
         initialize();
         executePrivate();
         aP0_integratorId=this.AV8integratorId;
      }

      public string executeUdp( )
      {
         execute(out aP0_integratorId);
         return AV8integratorId ;
      }

      /// <summary>
      /// Runs a fresh instance through Submit after copying the caller's context configuration to
      /// it.
      /// </summary>
      public void executeSubmit( out string aP0_integratorId )
      {
         getintegratorid objgetintegratorid;
         objgetintegratorid = new getintegratorid();
         objgetintegratorid.AV8integratorId = "" ;
         objgetintegratorid.context.SetSubmitInitialConfig(context);
         objgetintegratorid.initialize();
         Submit( executePrivateCatch,objgetintegratorid);
         aP0_integratorId=this.AV8integratorId;
      }

      /// <summary>
      /// Logs any exception under "Design", then rethrows it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((getintegratorid)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "Design", e);
            throw;
         }
      }

      void executePrivate( )
      {
         cleanup();
      }

      /// <summary>
      /// Closes connections only for a standalone instance, then exits through ExitApp.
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

      public override void initialize( )
      {
         AV8integratorId = "";
         context.Gx_err = 0;
      }

      private string AV8integratorId ;
      private string aP0_integratorId ;
   }

}
