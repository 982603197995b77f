// Stand-in for the GeneXus runtime: the HTTP client, and the request that the web host is serving.
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using GeneXus.Application;

namespace GeneXus.Http.Client
{
   public class GxHttpClient
   {
      private static readonly HttpClient client = new HttpClient();
      private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
      private readonly List<string> files = new List<string>();
      private string body = "";
      private string response = "";

      public GxHttpClient( IGxContext context )
      {
      }

      public short StatusCode { get; private set; }
      public string ErrDescription { get; private set; } = "";

      public void AddString( string value )
      {
         body += value;
      }

      public void AddFile( string path, string name )
      {
         files.Add(path);
      }

      public void AddHeader( string name, string value )
      {
         headers.Add(new KeyValuePair<string, string>(name, value));
      }

      // Sends the request; the answer's status, body and reason are kept. A request that gets
      // no answer is a server error, with the reason in ErrDescription.
      public void Execute( string method, string url )
      {
         HttpRequestMessage request = new HttpRequestMessage(new HttpMethod(method), url);
         if ( files.Count > 0 )
         {
            MultipartFormDataContent form = new MultipartFormDataContent();
            if ( body.Length > 0 )
               form.Add(new StringContent(body));
            foreach ( string path in files )
               form.Add(new ByteArrayContent(File.ReadAllBytes(path)), "file", Path.GetFileName(path));
            request.Content = form;
         }
         else if ( body.Length > 0 )
         {
            request.Content = new StringContent(body);
         }
         foreach ( KeyValuePair<string, string> header in headers )
         {
            if ( ! request.Headers.TryAddWithoutValidation(header.Key, header.Value) && request.Content != null )
            {
               request.Content.Headers.Remove(header.Key);
               request.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
         }
         try
         {
            using ( HttpResponseMessage answer = client.Send(request) )
            {
               StatusCode = (short)answer.StatusCode;
               ErrDescription = answer.IsSuccessStatusCode ? "" : answer.ReasonPhrase ?? "";
               response = answer.Content.ReadAsStringAsync().Result;
            }
         }
         catch ( HttpRequestException e )
         {
            StatusCode = (short)HttpStatusCode.InternalServerError;
            ErrDescription = e.Message;
            response = "";
         }
      }

      public override string ToString( )
      {
         return response;
      }
   }
}

namespace GeneXus.Http.Server
{
   // The request of the context, as the web host put it there; none outside the host.
   public class GxHttpRequest
   {
      private readonly HttpListenerRequest request;

      public GxHttpRequest( IGxContext context )
      {
         request = context.HttpRequest;
      }

      public short Secure => (short)(request != null && request.IsSecureConnection ? 1 : 0);

      // Host and port, as the client named them.
      public string ServerHost => request?.Headers["Host"] ?? "";

      public string ScriptPath => "/";

      public string GetValue( string name )
      {
         return request?.QueryString[name] ?? "";
      }
   }
}
