/*
 * Builds the running program that the tests call. The static constructor creates a new SQLite file
 * in the temp folder, fills it from schema.sql and seed rows, and exports the file path and the
 * MercadoPago address as environment variables. It then starts both servers on loopback ports.
 * Execute and Transaccion write to and read from that same file, and GeneraLinkPago sends one
 * fixed purchase to the host. The constructor runs on first use of any member, so the first test
 * to touch Servers does all of this setup.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.Data.Sqlite;

namespace Tests
{
   // The program as it runs: a data store made from src/schema.sql, the MercadoPago stand-in and the
   // GeneXus host, both started in this process on free ports, once for all the tests.
   static class Servers
   {
      public static readonly HttpClient Http = new HttpClient();
      public static readonly string Host;
      public static readonly string MercadoPago;
      /// <summary>
      /// A new Guid per run keeps rows from earlier runs out of this database.
      /// </summary>
      private static readonly string dataSource = Path.Combine(Path.GetTempPath(), "generalinkpago-tests-" + Guid.NewGuid() + ".db");

      static Servers( )
      {
         // The tables must exist before the seed inserts below can run.
         Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
         // Values are positional, in schema column order. Client 2 has an empty fourth value, and
         // only client 1 gets payment-method rows.
         Execute("INSERT INTO [MPCliente] VALUES (1, 'clave-uy', 'APP_USR-7001-uy-seller', 'TEST-7002-uy-seller', 6), (2, 'clave-ar', 'APP_USR-7003-ar-test-seller', '', 1);"
            + "INSERT INTO [MPClienteMetodoPago] VALUES (1, 'ticket', 0), (1, 'visa', 1);");
         // This is set before either server starts, so it is already in place when they read it.
         Environment.SetEnvironmentVariable("GX_CONNECTION_DEFAULT_DATASOURCE", dataSource);
         MercadoPago = "http://127.0.0.1:" + FreePort() + "/";
         Host = "http://127.0.0.1:" + FreePort() + "/";
         Environment.SetEnvironmentVariable("MERCADOPAGO_API_URL", MercadoPago.TrimEnd('/'));
         MercadoPagoStandIn.Start(MercadoPago, Path.Combine(AppContext.BaseDirectory, "accounts.json"));
         GeneXusHost.Start(Host);
      }

      private static int FreePort( )
      {
         // Port 0 lets the operating system pick an unused port. The probe is then stopped so the
         // real server can bind that port.
         TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
         probe.Start();
         int port = ((IPEndPoint)probe.LocalEndpoint).Port;
         probe.Stop();
         return port;
      }

      public static void Execute( string sql )
      {
         // Each call opens and closes its own connection, so no connection is held between tests.
         using ( SqliteConnection connection = new SqliteConnection("Data Source=" + dataSource) )
         {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = sql;
            command.ExecuteNonQuery();
         }
      }

      // The MPTransaccion row of a reference, column by column; null when there is none.
      public static JsonObject Transaccion( string referencia )
      {
         using ( SqliteConnection connection = new SqliteConnection("Data Source=" + dataSource) )
         {
            connection.Open();
            SqliteCommand command = connection.CreateCommand();
            command.CommandText = "SELECT * FROM [MPTransaccion] WHERE [TransaccionReferencia] = $ref";
            command.Parameters.AddWithValue("$ref", referencia);
            using ( SqliteDataReader reader = command.ExecuteReader() )
            {
               if ( ! reader.Read() )
                  return null;
               JsonObject row = new JsonObject();
               for ( int i = 0; i < reader.FieldCount; i++ )
                  row[reader.GetName(i)] = reader.GetValue(i).ToString();
               return row;
            }
         }
      }

      // A client system's call of GeneraLinkPago; the answer's SDTLinkPago.
      public static JsonElement GeneraLinkPago( string claveCliente, string ambiente, string referencia, bool withProducts = true )
      {
         JsonArray productos = new JsonArray();
         // One line of 2 items at 350.5 each, so the order total is 701 UYU.
         if ( withProducts )
            productos.Add(new JsonObject { ["Id"] = "P1", ["Titulo"] = "Taza", ["Cantidad"] = 2, ["Moneda"] = "UYU", ["PrecioUnitario"] = 350.5 });
         JsonObject datosPago = new JsonObject {
            ["ClaveCliente"] = claveCliente,
            ["Ambiente"] = ambiente,
            ["Comprador"] = new JsonObject { ["Nombre"] = "Ana", ["Email"] = "ana@example.com", ["Direccion"] = new JsonObject { ["Calle"] = "Av. Italia", ["Numero"] = 1234 } },
            ["Productos"] = productos,
            ["Referencia"] = referencia
         };
         string body = new JsonObject { ["SDTDatosPago"] = datosPago }.ToJsonString();
         // .Result blocks until the host answers.
         HttpResponseMessage answer = Http.PostAsync(Host + "rest/GeneraLinkPago", new StringContent(body, Encoding.UTF8, "application/json")).Result;
         // Any non-2xx status throws here before the body is parsed.
         answer.EnsureSuccessStatusCode();
         // GetProperty throws if the answer has no SDTLinkPago member.
         return JsonDocument.Parse(answer.Content.ReadAsStringAsync().Result).RootElement.GetProperty("SDTLinkPago");
      }
   }
}
