/*
 * End-to-end tests of the notification handler. They cover paying a link, which must update the
 * transaction, an unknown payment id, which must change nothing, and a topic other than payment,
 * which is only logged.
 */
using System.Net.Http;
using System.Text.Json.Nodes;
using Xunit;

namespace Tests
{
   public class ReceiveNotificationsTests
   {
      private static string Notify( string query )
      {
         // Every notification must get a 200 answer, even when it is ignored or not found. The
         // captured log is returned for the assertions.
         return Log.Capture(() => Assert.Equal(200, (int)Servers.Http.GetAsync(Servers.Host + "areceivenotifications.aspx?" + query).Result.StatusCode));
      }

      [Fact]
      public void PayingTheLinkUpdatesItsTransaction( )
      {
         string url = Servers.GeneraLinkPago("clave-uy", "T", "PAID-1").GetProperty("url").GetString();

         string paid = Servers.Http.GetStringAsync(url).Result;

         JsonObject row = Servers.Transaccion("PAID-1");
         Assert.Equal("Payment " + (string)row["TransaccionPagoId"] + " approved", paid);
         Assert.Equal("approved", (string)row["TransaccionEstatus"]);
         Assert.Equal("credit_card", (string)row["TransaccionTipoPago"]);
         Assert.NotEqual("0", (string)row["TransaccionOrdenId"]);
      }

      [Fact]
      public void PaymentThatNoClientCanReadChangesNothing( )
      {
         Servers.GeneraLinkPago("clave-uy", "P", "UNPAID-1");

         string log = Notify("topic=payment&id=999");

         // Splitting on the lookup URL and subtracting one counts the requests made for payment
         // 999. There are four because no token can read that payment, so every token gets tried.
         Assert.Equal(4, log.Split("url: " + Servers.MercadoPago + "v1/payments/999 ").Length - 1);
         Assert.Contains("Payment 999 not found for any client", log);
         JsonObject row = Servers.Transaccion("UNPAID-1");
         Assert.Equal("in_process", (string)row["TransaccionEstatus"]);
         Assert.Equal("0", (string)row["TransaccionPagoId"]);
      }

      [Fact]
      public void OtherTopicsAreLeftAlone( )
      {
         string log = Notify("topic=merchant_order&id=2000000001");

         Assert.Contains("Notification 'merchant_order' '2000000001' ignored", log);
         Assert.DoesNotContain("Request:", log);
      }
   }
}
