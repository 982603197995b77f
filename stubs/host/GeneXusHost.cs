// Stand-in for the GeneXus web runtime: serves the program's HTTP entry points on this machine.
// Usage: Host PREFIX   (e.g. http://127.0.0.1:8080/); settings come from the environment.
using System;
using System.Net;
using System.Text;
using System.Text.Json;
using System.Threading;
using GeneXus.Application;
using GeneXus.Programs;

public static class GeneXusHost
{
   public static void Main( string[] args )
   {
      Start(args[0]);
      Console.WriteLine("GeneXus host on " + args[0]);
      Thread.Sleep(Timeout.Infinite);
   }

   public static HttpListener Start( string prefix )
   {
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add(prefix);
      listener.Start();
      new Thread(() => {
         while ( listener.IsListening )
            try
            {
               Serve(listener.GetContext());
            }
            catch ( ObjectDisposedException )
            {
               // The listener has answered this request itself (411 for a POST without a length).
            }
      }) { IsBackground = true }.Start();
      return listener;
   }

   // One request at a time, each in a new context that holds it; its connections are closed after.
   private static void Serve( HttpListenerContext http )
   {
      GxContext context = new GxContext { HttpRequest = http.Request };
      int status = 200;
      string answer = "";
      try
      {
         string path = http.Request.Url.AbsolutePath;
         if ( http.Request.HttpMethod == "POST" && path == "/rest/GeneraLinkPago" )
         {
            SdtSDTDatosPago datosPago = new SdtSDTDatosPago(context);
            using ( JsonDocument body = JsonDocument.Parse(http.Request.InputStream) )
               datosPago.FromJSonString(body.RootElement.GetProperty("SDTDatosPago").GetRawText());
            new ageneralinkpago(context).execute(datosPago, out SdtSDTLinkPago linkPago);
            answer = "{\"SDTLinkPago\":" + linkPago.ToJSonString() + "}";
         }
         else if ( ( http.Request.HttpMethod == "GET" || http.Request.HttpMethod == "POST" ) && path == "/areceivenotifications.aspx" )
         {
            new receivenotifications(context).execute();
         }
         else
         {
            status = 404;
         }
      }
      catch ( Exception e )
      {
         Console.Error.WriteLine(e);
         status = 500;
         answer = e.Message;
      }
      finally
      {
         context.CloseConnections();
      }
      byte[] bytes = Encoding.UTF8.GetBytes(answer);
      http.Response.StatusCode = status;
      http.Response.ContentType = answer.StartsWith("{") ? "application/json" : "text/plain";
      http.Response.OutputStream.Write(bytes, 0, bytes.Length);
      http.Response.Close();
   }
}
