// Stand-in for the GeneXus runtime: structured data types (SDTs) and their collections, read and written as JSON.
// A member's JSON name is its property name after "gxTpr_", in lower case.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using GeneXus.Application;

namespace GeneXus.Utils
{
   internal interface IGxJsonCollection
   {
      JsonArray ToJsonArray( );
      void FromJson( JsonElement json );
   }

   public abstract class GxUserType
   {
      // Text is written as it is, not as \u escapes.
      internal static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions(JsonSerializerOptions.Default) { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

      protected IGxContext context;

      public string ToJSonString( bool includeState = false, bool includeNonInitialized = true )
      {
         return ToJsonObject().ToJsonString(JsonOptions);
      }

      public bool FromJSonString( string s, GXBaseCollection<SdtMessages_Message> Messages = null )
      {
         try
         {
            using ( JsonDocument doc = JsonDocument.Parse(s) )
               FromJson(doc.RootElement);
            return true;
         }
         catch ( JsonException e )
         {
            Messages?.Add(new SdtMessages_Message { gxTpr_Type = 1, gxTpr_Description = e.Message }, 0);
            return false;
         }
      }

      private IEnumerable<PropertyInfo> Members( )
      {
         foreach ( PropertyInfo p in GetType().GetProperties() )
            if ( p.Name.StartsWith("gxTpr_") )
               yield return p;
      }

      internal JsonObject ToJsonObject( )
      {
         JsonObject json = new JsonObject();
         foreach ( PropertyInfo p in Members() )
            json[p.Name.Substring(6).ToLowerInvariant()] = ToJson(p.GetValue(this));
         return json;
      }

      internal void FromJson( JsonElement json )
      {
         if ( json.ValueKind != JsonValueKind.Object )
            return;
         foreach ( JsonProperty member in json.EnumerateObject() )
         {
            foreach ( PropertyInfo p in Members() )
            {
               if ( string.Equals(p.Name.Substring(6), member.Name, StringComparison.OrdinalIgnoreCase) )
                  p.SetValue(this, FromJson(member.Value, p.PropertyType));
            }
         }
      }

      internal static JsonNode ToJson( object value )
      {
         switch ( value )
         {
            case GxUserType sdt: return sdt.ToJsonObject();
            case IGxJsonCollection col: return col.ToJsonArray();
            // Each DateTime is written as a bare date, so any time of day is lost. GeneXus writes
            // a DateTime member with its time and keeps the bare date for Date members.
            case DateTime d: return JsonValue.Create(d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
            default: return JsonValue.Create(value);
         }
      }

      // Nested SDTs and collections are read into new ones, replacing what was there.
      internal static object FromJson( JsonElement json, Type type )
      {
         if ( typeof(GxUserType).IsAssignableFrom(type) || typeof(IGxJsonCollection).IsAssignableFrom(type) )
         {
            object fresh = Activator.CreateInstance(type);
            if ( fresh is GxUserType sdt )
               sdt.FromJson(json);
            else
               ((IGxJsonCollection)fresh).FromJson(json);
            return fresh;
         }
         if ( json.ValueKind == JsonValueKind.Null )
            return type == typeof(string) ? "" : Activator.CreateInstance(type);
         string text = json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
         if ( type == typeof(string) )
            return text;
         if ( type == typeof(bool) )
            return bool.Parse(text);
         if ( type == typeof(DateTime) )
            return DateTime.Parse(text, CultureInfo.InvariantCulture);
         return Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), type, CultureInfo.InvariantCulture);
      }
   }

   // A collection of simple values; Item and Add count from 1, as GeneXus does.
   public class GxSimpleCollection<T> : IGxJsonCollection
   {
      private readonly List<T> items = new List<T>();

      public int Count => items.Count;

      public T Item( int index )
      {
         return items[index - 1];
      }

      // index 0 appends; else the item goes in at that position.
      public void Add( T item, int index )
      {
         if ( index == 0 )
            items.Add(item);
         else
            items.Insert(index - 1, item);
      }

      public string ToJSonString( bool includeState )
      {
         return ToJsonArray().ToJsonString(GxUserType.JsonOptions);
      }

      public JsonArray ToJsonArray( )
      {
         JsonArray json = new JsonArray();
         foreach ( T item in items )
            json.Add(GxUserType.ToJson(item));
         return json;
      }

      public void FromJson( JsonElement json )
      {
         items.Clear();
         if ( json.ValueKind != JsonValueKind.Array )
            return;
         foreach ( JsonElement item in json.EnumerateArray() )
            items.Add((T)GxUserType.FromJson(item, typeof(T)));
      }
   }

   public class GXBaseCollection<T> : GxSimpleCollection<T> where T : GxUserType
   {
      public GXBaseCollection( )
      {
      }

      public GXBaseCollection( IGxContext context, string type, string nameSpace )
      {
      }
   }
}
