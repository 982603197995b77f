// Stand-in for the GeneXus runtime: the base of every generated procedure.
using System;
using System.Globalization;
using System.Threading;
using GeneXus.Application;
using GeneXus.Utils;

namespace GeneXus.Procedure
{
   public abstract class GXProcedure
   {
      protected IGxContext context;
      protected bool IsMain;
      protected msglist GX_msglist = new msglist();

      public abstract void initialize( );

      public abstract void cleanup( );

      // A generated program ends its process here; in the host the process goes on.
      protected void ExitApp( )
      {
      }

      protected string formatLink( string link )
      {
         return link;
      }

      public static WaitCallback PropagateCulture( WaitCallback callback )
      {
         CultureInfo culture = CultureInfo.CurrentCulture;
         return state => { CultureInfo.CurrentCulture = culture; callback(state); };
      }

      protected void Submit( Action<object> executeMethod, object state )
      {
         ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executeMethod)), state);
      }
   }
}
