/*
 * Unit tests of the MercadoPago helpers. They check that a request to an unknown API is logged
 * twice and answers 404 with an empty result, that the sponsor id depends on the country, and that
 * a log line has the form time, level, topic, message.
 */
using GeneXus.Application;
using GeneXus.Programs.mercadopago.definitions;
using GeneXus.Utils;
using Xunit;

namespace Tests
{
   public class DefinitionsTests
   {
      [Fact]
      public void ApiRequestWithAnUnknownApiSaysSoAndAnswersNotFound( )
      {
         SdtAPIResponse response = null;
         SdtRequestData request = new SdtRequestData(new GxContext()) { gxTpr_Resource = "NoSuchApi" };
         string log = Log.Capture(() => new apirequest(new GxContext()).execute(request, new GXProperties(), new GXProperties(), out response));

         Assert.Contains("API 'NoSuchApi' not found :(", log);
         Assert.Contains("20 MercadoPago.Definitions.APIRequest API 'NoSuchApi' not found!", log);
         Assert.Equal(404, response.gxTpr_Status);
         Assert.Equal("", response.gxTpr_Jsonresult);
      }

      [Fact]
      public void SponsorIdIsTheCountrysOrNone( )
      {
         Assert.Equal(282968599, new getsponsorid(new GxContext()).executeUdp("UY"));
         Assert.Equal(0, new getsponsorid(new GxContext()).executeUdp("US"));
      }

      [Fact]
      public void LoggingWritesLevelTopicAndMessage( )
      {
         string log = Log.Capture(() => new GeneXus.Programs.mercadopago.trace.logging(new GxContext()).execute("Topic.One", "the message", 5));

         // The pattern fixes the line layout: a yyyy-MM-dd HH:mm:ss time, the level, the topic and
         // the message, then exactly one newline, which may be CRLF.
         Assert.Matches(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d 5 Topic.One the message\r?\n$", log);
      }
   }
}
