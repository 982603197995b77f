// Stand-in for the GeneXus runtime: the context of one run, with its data stores and the request it serves.
using System.Collections.Generic;
using System.Net;
using GeneXus.Data;
using GeneXus.Data.NTier;

namespace GeneXus.Application
{
   public interface IGxContext
   {
      short Gx_err { get; set; }
      HttpListenerRequest HttpRequest { get; set; }
      IGxDataStore GetDataStore( string id );
      void SetDefaultTheme( string theme );
      void SetSubmitInitialConfig( IGxContext context );
      void CommitDataStores( string callerName, IDataStoreProvider dataStoreProvider );
      void CloseConnections( );
      void StatusMessage( string message );
      string GetMessage( string id, string language );
   }

   public class GxContext : IGxContext
   {
      private readonly Dictionary<string, GxDataStore> dataStores = new Dictionary<string, GxDataStore>();

      public short Gx_err { get; set; }
      private string theme;

      public HttpListenerRequest HttpRequest { get; set; }

      public IGxDataStore GetDataStore( string id )
      {
         if ( ! dataStores.TryGetValue(id, out GxDataStore ds) )
         {
            ds = new GxDataStore(id);
            dataStores[id] = ds;
         }
         return ds;
      }

      public void SetDefaultTheme( string theme )
      {
         this.theme = theme;
      }

      public void SetSubmitInitialConfig( IGxContext context )
      {
         HttpRequest = context.HttpRequest;
      }

      public void CommitDataStores( string callerName, IDataStoreProvider dataStoreProvider )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Commit();
      }

      public void CloseConnections( )
      {
         foreach ( GxDataStore ds in dataStores.Values )
            ds.Close();
      }

      public void StatusMessage( string message )
      {
         System.Console.Error.WriteLine(message);
      }

      /// <summary>
      /// Returns the id unchanged and ignores the language in this stub, unlike the GeneXus
      /// runtime, which looks up the message text for that id.
      /// </summary>
      public string GetMessage( string id, string language )
      {
         return id;
      }
   }
}
