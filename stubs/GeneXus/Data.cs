// Stand-in for the GeneXus runtime: the data layer that runs the generated cursors, here on SQLite.
using System;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using Microsoft.Data.Sqlite;

namespace GeneXus.Data
{
   public enum GXType { Int16, Int64, Char, NChar, NVarChar, Date }

   [Flags]
   public enum GxErrorMask { GX_NOMASK = 0, GX_MASKLOOPLOCK = 4 }

   public interface IGxDataStore
   {
      GxSmartCacheProvider SmartCacheProvider { get; }
   }

   // Tables changed by a program; nothing is cached here, so nothing is to be dropped.
   public class GxSmartCacheProvider
   {
      public void SetUpdated( string table )
      {
      }
   }

   // A data store is one SQLite connection, its file named by GX_CONNECTION_<store>_DATASOURCE,
   // with a transaction that a commit ends and the next statement begins again.
   public class GxDataStore : IGxDataStore
   {
      private readonly string id;
      private SqliteConnection connection;
      private SqliteTransaction transaction;

      public GxDataStore( string id )
      {
         this.id = id;
      }

      public GxSmartCacheProvider SmartCacheProvider { get; } = new GxSmartCacheProvider();

      internal SqliteCommand CreateCommand( string statement )
      {
         if ( connection == null )
         {
            connection = new SqliteConnection("Data Source=" + Config.GetValueOf("GX_CONNECTION_" + id.ToUpperInvariant() + "_DATASOURCE", ""));
            connection.Open();
         }
         transaction ??= connection.BeginTransaction();
         SqliteCommand command = connection.CreateCommand();
         command.Transaction = transaction;
         command.CommandText = statement;
         return command;
      }

      public void Commit( )
      {
         transaction?.Commit();
         transaction = null;
      }

      public void Close( )
      {
         transaction?.Dispose();
         transaction = null;
         connection?.Dispose();
         connection = null;
      }
   }
}

namespace GeneXus.Data.ADO
{
   public enum GxCacheFrequency { OFF }

   internal class SqliteFields : IFieldGetter, IFieldSetter
   {
      private readonly SqliteDataReader reader;
      private readonly SqliteCommand command;
      private readonly object[] parDefs;

      public SqliteFields( SqliteDataReader reader )
      {
         this.reader = reader;
      }

      public SqliteFields( SqliteCommand command, object[] parDefs )
      {
         this.command = command;
         this.parDefs = parDefs;
      }

      public string getString( int id, int size ) => getVarchar(id);
      public string getVarchar( int id ) => reader.IsDBNull(id - 1) ? "" : reader.GetString(id - 1);
      public short getShort( int id ) => reader.IsDBNull(id - 1) ? (short)0 : reader.GetInt16(id - 1);
      public int getInt( int id ) => reader.IsDBNull(id - 1) ? 0 : reader.GetInt32(id - 1);
      public bool getBool( int id ) => ! reader.IsDBNull(id - 1) && reader.GetBoolean(id - 1);

      public void SetParameter( int id, object value )
      {
         command.Parameters.AddWithValue(((GeneXus.Data.NTier.ADO.ParDef)parDefs[id]).Name, value ?? DBNull.Value);
      }
   }
}

namespace GeneXus.Data.NTier.ADO
{
   public class ParDef
   {
      /// <summary>
      /// Only the name is kept in this stub; type, length and decimals are ignored, whereas the
      /// GeneXus runtime keeps them to set each parameter's database type and size.
      /// </summary>
      public ParDef( string name, GXType type, int length, int decimals )
      {
         Name = name;
      }

      public string Name { get; }
   }
}

namespace GeneXus.Data.NTier
{
   using GeneXus.Data.ADO;

   // Data stores open when a cursor first needs them.
   public static class DataStoreUtil
   {
      public static void LoadDataStores( IGxContext context )
      {
      }
   }

   public interface IFieldGetter
   {
      string getString( int id, int size );
      string getVarchar( int id );
      short getShort( int id );
      int getInt( int id );
      bool getBool( int id );
   }

   public interface IFieldSetter
   {
      void SetParameter( int id, object value );
   }

   public interface IDataStoreHelper
   {
      ICursor[] getCursors( );
      void getResults( int cursor, IFieldGetter rslt, object[] buf );
      void setParameters( int cursor, IFieldSetter stmt, object[] parms );
   }

   public class DataStoreHelperBase
   {
      public void setParameters( int cursor, IFieldSetter stmt, object[] parms )
      {
         for ( int i = 0; i < parms.Length; i++ )
            stmt.SetParameter(i, parms[i]);
      }
   }

   public class CursorDef
   {
      /// <summary>
      /// This stub drops current, hasNested, parent, blockSize, cacheFrequency, hasBlobs and
      /// blockRead, unlike the GeneXus runtime, whose cursor definition keeps and uses them.
      /// </summary>
      public CursorDef( string name, string stmt, bool current, GxErrorMask errMask, bool hasNested, IDataStoreHelper parent, object[] parmBinds, int blockSize, GxCacheFrequency cacheFrequency, bool hasBlobs, bool blockRead )
         : this(name, stmt, errMask, parmBinds)
      {
      }

      public CursorDef( string name, string stmt, GxErrorMask errMask, object[] parmBinds )
      {
         Name = name;
         Stmt = stmt;
         ParmBinds = parmBinds;
      }

      public string Name { get; }
      public string Stmt { get; }
      public object[] ParmBinds { get; }
   }

   public interface ICursor
   {
      CursorDef Def { get; }
   }

   public abstract class Cursor : ICursor
   {
      protected Cursor( CursorDef def )
      {
         Def = def;
      }

      public CursorDef Def { get; }
   }

   // A cursor whose rows are read one by one.
   public class ForEachCursor : Cursor
   {
      public ForEachCursor( CursorDef def ) : base(def)
      {
      }
   }

   // A cursor that changes rows and reads none.
   public class UpdateCursor : Cursor
   {
      public UpdateCursor( CursorDef def ) : base(def)
      {
      }
   }

   public interface IDataStoreProvider
   {
      void execute( int cursor );
      void execute( int cursor, object[] parms );
      void readNext( int cursor );
      short getStatus( int cursor );
      void close( int cursor );
   }

   // Runs the helper's cursors on the context's data store "Default"; each row read fills the buffers
   // given for its cursor. Status: 0 read or done, 1 the statement failed, 101 no more rows.
   public class DataStoreProvider : IDataStoreProvider
   {
      private readonly IGxContext context;
      private readonly IDataStoreHelper helper;
      private readonly ICursor[] cursors;
      private readonly object[][] buffers;
      private readonly SqliteDataReader[] readers;
      private readonly short[] status;

      public DataStoreProvider( IGxContext context, IDataStoreHelper helper, object[][] buffers )
      {
         this.context = context;
         this.helper = helper;
         this.buffers = buffers;
         cursors = helper.getCursors();
         readers = new SqliteDataReader[cursors.Length];
         status = new short[cursors.Length];
      }

      // SQLite's names for the two SQL Server forms that the generated statements use.
      internal static string ToSqlite( string statement )
      {
         statement = statement.Replace("SCOPE_IDENTITY()", "last_insert_rowid()");
         return Regex.Replace(statement, @"convert\((\w+),\s*([^)]*)\)", "CAST($2 AS $1)", RegexOptions.IgnoreCase);
      }

      public void execute( int cursor )
      {
         execute(cursor, new object[0]);
      }

      public void execute( int cursor, object[] parms )
      {
         close(cursor);
         CursorDef def = cursors[cursor].Def;
         SqliteCommand command = ((GxDataStore)context.GetDataStore("Default")).CreateCommand(ToSqlite(def.Stmt));
         helper.setParameters(cursor, new SqliteFields(command, def.ParmBinds), parms);
         try
         {
            if ( cursors[cursor] is ForEachCursor )
            {
               readers[cursor] = command.ExecuteReader();
               readNext(cursor);
            }
            else
            {
               command.ExecuteNonQuery();
               status[cursor] = 0;
            }
         }
         catch ( SqliteException e )
         {
            Console.Error.WriteLine(def.Name + ": " + e.Message);
            status[cursor] = 1;
         }
      }

      public void readNext( int cursor )
      {
         if ( readers[cursor].Read() )
         {
            helper.getResults(cursor, new SqliteFields(readers[cursor]), buffers[cursor]);
            status[cursor] = 0;
         }
         else
         {
            status[cursor] = 101;
         }
      }

      public short getStatus( int cursor )
      {
         return status[cursor];
      }

      public void close( int cursor )
      {
         readers[cursor]?.Dispose();
         readers[cursor] = null;
      }
   }
}
