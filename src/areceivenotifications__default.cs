/*
 * Defines the two SQL statements of the notification procedure and moves data between them and the
 * procedure's buffers. Cursor 0 reads every MPCliente row in ClienteId order together with both
 * tokens. Cursor 1 updates MPTransaccion by client and reference. The indexes 0 and 1 that the
 * procedure passes to execute must match the order of def and of the array that getCursors
 * returns.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
   public class areceivenotifications__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new UpdateCursor(def[1])
       };
    }

    /// <summary>
    /// The definitions are static: the first call to getCursors builds them, and every instance
    /// shares them afterwards.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP002D2;
          prmP002D2 = new Object[] {
          };
          Object[] prmP002D3;
          // The order of these parameters must match the Object[] the procedure passes to
          // execute(1, ...). The two Int64 parameters carry the payment and order ids.
          prmP002D3 = new Object[] {
          new ParDef("@TransaccionEstatus",GXType.NChar,20,0) ,
          new ParDef("@TransaccionPagoId",GXType.Int64,12,0) ,
          new ParDef("@TransaccionTipoPago",GXType.NVarChar,40,0) ,
          new ParDef("@TransaccionOrdenId",GXType.Int64,12,0) ,
          new ParDef("@AV16ClienteId",GXType.Int16,4,0) ,
          new ParDef("@AV15Paym_1External_reference",GXType.NVarChar,40,0)
          };
          def = new CursorDef[] {
              new CursorDef("P002D2", "SELECT [ClienteId], [ClienteAccessToken], [ClienteAccessTokenTest] FROM [MPCliente] ORDER BY [ClienteId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002D2,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P002D3", "UPDATE [MPTransaccion] SET [TransaccionEstatus]=@TransaccionEstatus, [TransaccionPagoId]=@TransaccionPagoId, [TransaccionTipoPago]=@TransaccionTipoPago, [TransaccionOrdenId]=@TransaccionOrdenId  WHERE ([ClienteId] = @AV16ClienteId) AND ([TransaccionReferencia] = @AV15Paym_1External_reference)", GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK,prmP002D3)
          };
       }
    }

    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             // Columns 1 to 3 of the select go into buffers 0 to 2, in the order the procedure
             // registered its arrays. Cursor 1 has no case because an update returns no rows.
             case 0 :
                ((short[]) buf[0])[0] = rslt.getShort(1);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                return;
          }
    }

    void IDataStoreHelper.setParameters( int cursor ,
                                         IFieldSetter stmt ,
                                         Object[] parms )
    {
       base.setParameters(cursor, stmt, parms);
    }

 }

}
