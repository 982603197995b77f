// Stand-in for the MercadoPago API, a payment service: the calls that this program makes, served on this machine.
// Usage: MercadoPago PREFIX ACCOUNTS.json   (e.g. http://127.0.0.1:8081/ stubs/mercadopago/accounts.json)
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public static class MercadoPagoStandIn
{
   private static readonly ConcurrentDictionary<string, JsonObject> preferences = new ConcurrentDictionary<string, JsonObject>();
   private static readonly ConcurrentDictionary<string, JsonObject> payments = new ConcurrentDictionary<string, JsonObject>();
   private static readonly HttpClient client = new HttpClient();
   private static JsonArray accounts;
   private static string prefix;
   private static long lastPayment = 1000000000;
   private static long lastOrder = 2000000000;

   public static void Main( string[] args )
   {
      Start(args[0], args[1]);
      Console.WriteLine("MercadoPago stand-in on " + args[0]);
      Thread.Sleep(Timeout.Infinite);
   }

   // Serves each request on its own thread: paying posts a notification whose handler calls back here.
   public static HttpListener Start( string listenPrefix, string accountsFile )
   {
      prefix = listenPrefix;
      accounts = JsonNode.Parse(File.ReadAllText(accountsFile)).AsArray();
      HttpListener listener = new HttpListener();
      listener.Prefixes.Add(prefix);
      listener.Start();
      new Thread(() => {
         while ( listener.IsListening )
         {
            HttpListenerContext http = listener.GetContext();
            ThreadPool.QueueUserWorkItem(_ => {
               try
               {
                  Serve(http);
               }
               catch ( ObjectDisposedException )
               {
                  // The listener has answered this request itself (411 for a POST without a length).
               }
            });
         }
      }) { IsBackground = true }.Start();
      return listener;
   }

   private static void Serve( HttpListenerContext http )
   {
      int status;
      string answer;
      try
      {
         (status, answer) = Answer(http.Request);
      }
      catch ( Exception e )
      {
         (status, answer) = (500, Error(500, "internal_error", e.Message));
      }
      byte[] bytes = Encoding.UTF8.GetBytes(answer);
      http.Response.StatusCode = status;
      http.Response.ContentType = answer.StartsWith("{") ? "application/json" : "text/plain";
      http.Response.OutputStream.Write(bytes, 0, bytes.Length);
      http.Response.Close();
   }

   private static string Error( int status, string error, string message )
   {
      return new JsonObject { ["message"] = message, ["error"] = error, ["status"] = status, ["cause"] = new JsonArray() }.ToJsonString();
   }

   private static (int, string) Answer( HttpListenerRequest request )
   {
      string path = request.Url.AbsolutePath;
      // A GET of the checkout link pays the preference at once, with the status taken from the
      // query and "approved" used when none is given. The real MercadoPago checkout shows the
      // buyer a payment page instead.
      if ( request.HttpMethod == "GET" && path == "/checkout/v1/redirect" )
         return Pay(request.QueryString["pref_id"] ?? "", request.QueryString["status"] ?? "approved");
      JsonObject account = (JsonObject)accounts.FirstOrDefault(a => request.Headers["Authorization"] == "Bearer " + (string)a["access_token"]);
      if ( account == null )
         return (401, Error(401, "unauthorized", "invalid access token"));
      long accountId = (long)account["id"];
      if ( request.HttpMethod == "GET" && path == "/users/me" )
      {
         JsonObject me = (JsonObject)account.DeepClone();
         me.Remove("access_token");
         return (200, me.ToJsonString());
      }
      if ( request.HttpMethod == "POST" && path == "/checkout/preferences" )
      {
         JsonObject preference = JsonNode.Parse(new StreamReader(request.InputStream).ReadToEnd()).AsObject();
         if ( ! (preference["items"] is JsonArray items) || items.Count == 0 )
            return (400, Error(400, "invalid_items", "items needed"));
         string id = accountId + "-" + Guid.NewGuid();
         preference["id"] = id;
         preference["collector_id"] = accountId;
         preference["init_point"] = prefix + "checkout/v1/redirect?pref_id=" + id;
         preferences[id] = preference;
         return (201, preference.ToJsonString());
      }
      if ( request.HttpMethod == "GET" && path.StartsWith("/v1/payments/")
         && payments.TryGetValue(path.Substring("/v1/payments/".Length), out JsonObject payment) && (long)payment["collector_id"] == accountId )
         return (200, payment.ToJsonString());
      return (404, Error(404, "not_found", "resource not found"));
   }

   // The buyer pays the preference: the payment is made and its notification posted before the answer.
   private static (int, string) Pay( string preferenceId, string status )
   {
      if ( ! preferences.TryGetValue(preferenceId, out JsonObject preference) )
         return (404, "No such preference: " + preferenceId);
      long id = Interlocked.Increment(ref lastPayment);
      payments[id.ToString()] = new JsonObject {
         ["id"] = id,
         ["status"] = status,
         ["payment_type_id"] = "credit_card",
         ["external_reference"] = preference["external_reference"]?.DeepClone(),
         ["order"] = new JsonObject { ["id"] = Interlocked.Increment(ref lastOrder) },
         ["transaction_amount"] = preference["items"].AsArray().Sum(i => (decimal)i["quantity"] * (decimal)i["unit_price"]),
         ["collector_id"] = preference["collector_id"].DeepClone()
      };
      string url = (string)preference["notification_url"] ?? "";
      if ( url.Length > 0 )
         client.PostAsync(url + (url.Contains('?') ? "&" : "?") + "topic=payment&id=" + id, null).Result.Dispose();
      return (200, "Payment " + id + " " + status);
   }
}
