// Stand-in for the GeneXus runtime: string, date and property helpers that the generated code calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier;

namespace GeneXus.Utils
{
   public static class StringUtil
   {
      // GeneXus compares character values without their trailing blanks.
      public static int StrCmp( string s1, string s2 )
      {
         return Math.Sign(string.CompareOrdinal(RTrim(s1), RTrim(s2)));
      }

      public static string Trim( string s )
      {
         return (s ?? "").Trim(' ');
      }

      public static string RTrim( string s )
      {
         return (s ?? "").TrimEnd(' ');
      }

      public static string Lower( string s )
      {
         return (s ?? "").ToLowerInvariant();
      }

      public static bool Contains( string s, string sub )
      {
         return (s ?? "").Contains(sub ?? "");
      }

      public static string StringReplace( string s, string oldValue, string newValue )
      {
         return string.IsNullOrEmpty(oldValue) ? s : (s ?? "").Replace(oldValue, newValue ?? "");
      }

      // 1-based, as GeneXus counts; what lies past the end is left out.
      public static string Substring( string s, int start, int length )
      {
         s = s ?? "";
         int from = Math.Max(start - 1, 0);
         if ( from >= s.Length || length <= 0 )
            return "";
         return s.Substring(from, Math.Min(length, s.Length - from));
      }

      // Right-aligned in length characters, rounded to decimals; asterisks when it does not fit.
      public static string Str( decimal value, int length, int decimals )
      {
         string text = Math.Round(value, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture);
         return text.Length > length ? new string('*', length) : text.PadLeft(length);
      }

      public static string BoolToStr( bool value )
      {
         return value ? "true" : "false";
      }

      // %1 .. %9 are replaced by the arguments, in one pass.
      public static string Format( string value, params string[] args )
      {
         return Regex.Replace(value ?? "", "%([1-9])", m => {
            int i = m.Groups[1].Value[0] - '1';
            return i < args.Length ? args[i] ?? "" : "";
         });
      }
   }

   public static class GXUtil
   {
      public static void SaveToEventLog( string source, Exception e )
      {
         Console.Error.WriteLine(source + ": " + e);
      }
   }

   public static class DateTimeUtil
   {
      public static DateTime Today( IGxContext context )
      {
         return DateTime.Today;
      }

      /// <summary>
      /// The data store argument is ignored here, so the time comes from the local clock. GeneXus
      /// takes it from the data store's server.
      /// </summary>
      public static string ServerTime( IGxContext context, IDataStoreProvider dataStore )
      {
         return DateTime.Now.ToString("HH:mm:ss", CultureInfo.InvariantCulture);
      }
   }

   public class GxKeyValuePair
   {
      public string Key { get; set; } = "";
      public string Value { get; set; } = "";
   }

   // Ordered name/value pairs, walked with GetFirst, GetNext and Eof.
   public class GXProperties
   {
      private readonly List<GxKeyValuePair> items = new List<GxKeyValuePair>();
      private int current;

      public void Set( string key, string value )
      {
         GxKeyValuePair item = items.Find(i => i.Key == key);
         if ( item == null )
            items.Add(new GxKeyValuePair { Key = key, Value = value });
         else
            item.Value = value;
      }

      public GxKeyValuePair GetFirst( )
      {
         current = 0;
         return Current();
      }

      public GxKeyValuePair GetNext( )
      {
         current++;
         return Current();
      }

      public bool Eof( )
      {
         return current >= items.Count;
      }

      private GxKeyValuePair Current( )
      {
         return Eof() ? new GxKeyValuePair() : items[current];
      }

      public string ToJSonString( )
      {
         JsonObject json = new JsonObject();
         foreach ( GxKeyValuePair item in items )
            json[item.Key] = item.Value;
         return json.ToJsonString();
      }
   }

   public class msglist
   {
      private readonly List<string> items = new List<string>();

      public void addItem( string message )
      {
         items.Add(message);
      }
   }

   public class SdtMessages_Message : GxUserType
   {
      public SdtMessages_Message( )
      {
      }

      public SdtMessages_Message( IGxContext context )
      {
         this.context = context;
      }

      public short gxTpr_Type { get; set; }
      public string gxTpr_Id { get; set; } = "";
      public string gxTpr_Description { get; set; } = "";
   }
}
