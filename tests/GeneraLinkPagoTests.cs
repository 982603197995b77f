using System.Text.Json;
using System.Text.Json.Nodes;
using Xunit;

namespace Tests
{
   public class GeneraLinkPagoTests
   {
      [Fact]
      public void RealUserGetsTheLinkOfItsPreferenceAndTheTransactionIsStored( )
      {
         JsonElement link = default;
         // The link is assigned inside the lambda so that the log written during the call can be
         // captured at the same time.
         string log = Log.Capture(() => link = Servers.GeneraLinkPago("clave-uy", "P", "REAL-1"));

         Assert.Equal(0, link.GetProperty("estatus").GetInt64());
         string url = link.GetProperty("url").GetString();
         string preferenceId = url.Substring((Servers.MercadoPago + "checkout/v1/redirect?pref_id=").Length);
         Assert.StartsWith(Servers.MercadoPago + "checkout/v1/redirect?pref_id=7001-", url);
         Assert.Contains("\"sponsor_id\":282968599", log);
         Assert.Contains("\"excluded_payment_methods\":[{\"id\":\"ticket\"}],\"installments\":6", log);
         Assert.Contains("\"notification_url\":\"" + Servers.Host + "areceivenotifications.aspx\"", log);
         // The log shows the Authorization header masked, and the next assertion checks that the
         // raw token never appears.
         Assert.Contains("\"Authorization\":\"***\"", log);
         Assert.DoesNotContain("APP_USR-7001-uy-seller", log);
         JsonObject row = Servers.Transaccion("REAL-1");
         Assert.Equal(link.GetProperty("transaccionid").GetInt32().ToString(), (string)row["TransaccionId"]);
         Assert.Equal("in_process", (string)row["TransaccionEstatus"]);
         Assert.Equal(url, (string)row["TransaccionLinkPago"]);
         Assert.Equal(preferenceId, (string)row["TransaccionPreferenciaId"]);
         Assert.Equal("1", (string)row["ClienteId"]);
      }

      [Fact]
      public void WrongClientKeyIsRefusedAndNothingStored( )
      {
         JsonElement link = Servers.GeneraLinkPago("clave-otra", "P", "WRONG-1");

         Assert.Equal(1, link.GetProperty("estatus").GetInt64());
         Assert.Equal("La clave del cliente es incorrecta.", link.GetProperty("descripcionestatus").GetString());
         Assert.Equal("", link.GetProperty("url").GetString());
         Assert.Null(Servers.Transaccion("WRONG-1"));
      }

      [Fact]
      public void TestUsersGetNoSponsorId( )
      {
         JsonElement link = default;
         string log = Log.Capture(() => link = Servers.GeneraLinkPago("clave-uy", "T", "TEST-1"));

         Assert.StartsWith(Servers.MercadoPago + "checkout/v1/redirect?pref_id=7002-", link.GetProperty("url").GetString());
         Assert.DoesNotContain("/users/me", log);
         Assert.Contains("\"sponsor_id\":0", log);

         // Here the production token of account 7003 is used, and /users/me reports that account
         // as a test user, so the sponsor id is 0 again.
         log = Log.Capture(() => link = Servers.GeneraLinkPago("clave-ar", "P", "TEST-2"));

         Assert.StartsWith(Servers.MercadoPago + "checkout/v1/redirect?pref_id=7003-", link.GetProperty("url").GetString());
         Assert.Contains("User normal is a TestUser?: true", log);
         Assert.Contains("\"sponsor_id\":0", log);
      }

      [Fact]
      public void MercadoPagosRefusalIsAnswered( )
      {
         JsonElement link = Servers.GeneraLinkPago("clave-uy", "P", "EMPTY-1", withProducts: false);

         Assert.Equal(400, link.GetProperty("estatus").GetInt64());
         Assert.Equal("items needed", JsonNode.Parse(link.GetProperty("resultadojson").GetString())["message"].ToString());
         Assert.Equal("", link.GetProperty("url").GetString());
      }
   }
}
