/*
 * Defines the three SQL statements behind ageneralinkpago and copies their result columns into the
 * buffers that procedure supplies. Cursor 0 finds a client by its private key, cursor 1 lists that
 * client's inactive payment methods, and cursor 2 inserts a transaction and returns its new
 * identity. Cursor numbers, definition order and buffer layout here must stay in step with the
 * calling procedure's Object[][] and cursor indexes.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;

namespace GeneXus.Programs {
   public class ageneralinkpago__default : DataStoreHelperBase, IDataStoreHelper
   {
      public ICursor[] getCursors( )
      {
         cursorDefinitions();
         return new Cursor[] {
          new ForEachCursor(def[0])
         ,new ForEachCursor(def[1])
         ,new ForEachCursor(def[2])
       };
    }

    /// <summary>
    /// Static and checked for null, so it is built once on first use and then shared by all
    /// instances.
    /// </summary>
    private static CursorDef[] def;

    private void cursorDefinitions( )
    {
       if ( def == null )
       {
          Object[] prmP002C2;
          // Key parameter is fixed-width text of 32 characters, matching the 32-character read in
          // getResults.
          prmP002C2 = new Object[] {
          new ParDef("@AV8SDTDatosPago__Clavecliente",GXType.Char,32,0)
          };
          Object[] prmP002C3;
          prmP002C3 = new Object[] {
          new ParDef("@AV16ClienteId",GXType.Int16,4,0)
          };
          Object[] prmP002C4;
          // Nine parameters in the same order as the values the caller passes and the VALUES list
          // of the insert.
          prmP002C4 = new Object[] {
          new ParDef("@TransaccionReferencia",GXType.NVarChar,40,0) ,
          new ParDef("@TransaccionEstatus",GXType.NChar,20,0) ,
          new ParDef("@TransaccionLinkPago",GXType.NVarChar,1000,0) ,
          new ParDef("@ClienteId",GXType.Int16,4,0) ,
          new ParDef("@TransaccionDatosPagoJson",GXType.NVarChar,4000,0) ,
          new ParDef("@TransaccionFechaAlta",GXType.Date,8,0) ,
          new ParDef("@TransaccionPreferenciaId",GXType.NVarChar,60,0) ,
          new ParDef("@TransaccionAmbiente",GXType.NChar,1,0) ,
          new ParDef("@TransaccionHoraAlta",GXType.NChar,8,0)
          };
          // Cursor 1 keeps only rows whose active flag is not 1. The insert fills
          // TransaccionPagoId, TransaccionTipoPago and TransaccionOrdenId with 0, empty text and
          // 0, then SELECT SCOPE_IDENTITY() returns the new row's identity as its one result
          // column.
          def = new CursorDef[] {
              new CursorDef("P002C2", "SELECT [ClienteLlavePrivada], [ClienteAccessToken], [ClienteAccessTokenTest], [ClienteId], [ClienteMaximoCuotas] FROM [MPCliente] WHERE [ClienteLlavePrivada] = @AV8SDTDatosPago__Clavecliente ORDER BY [ClienteId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002C2,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P002C3", "SELECT [ClienteMetodoPagoActivo], [ClienteId], [MetodoPagoId] FROM [MPClienteMetodoPago] WHERE ([ClienteId] = @AV16ClienteId) AND (Not [ClienteMetodoPagoActivo] = 1) ORDER BY [ClienteId] ",false, GxErrorMask.GX_NOMASK | GxErrorMask.GX_MASKLOOPLOCK, false, this,prmP002C3,100, GxCacheFrequency.OFF ,false,false )
             ,new CursorDef("P002C4", "INSERT INTO [MPTransaccion]([TransaccionReferencia], [TransaccionEstatus], [TransaccionLinkPago], [ClienteId], [TransaccionDatosPagoJson], [TransaccionFechaAlta], [TransaccionPreferenciaId], [TransaccionAmbiente], [TransaccionHoraAlta], [TransaccionPagoId], [TransaccionTipoPago], [TransaccionOrdenId]) VALUES(@TransaccionReferencia, @TransaccionEstatus, @TransaccionLinkPago, @ClienteId, @TransaccionDatosPagoJson, @TransaccionFechaAlta, @TransaccionPreferenciaId, @TransaccionAmbiente, @TransaccionHoraAlta, convert(int, 0), '', convert(int, 0)); SELECT SCOPE_IDENTITY()", GxErrorMask.GX_NOMASK,prmP002C4)
          };
       }
    }

    /// <summary>
    /// Copies one row into buf. The case number is the cursor index, buf[i] is the array at
    /// position i of that cursor's buffer group, and only element 0 is written. Columns are read by
    /// 1-based position.
    /// </summary>
    public void getResults( int cursor ,
                            IFieldGetter rslt ,
                            Object[] buf )
    {
       switch ( cursor )
       {
             case 0 :
                ((string[]) buf[0])[0] = rslt.getString(1, 32);
                ((string[]) buf[1])[0] = rslt.getVarchar(2);
                ((string[]) buf[2])[0] = rslt.getVarchar(3);
                ((short[]) buf[3])[0] = rslt.getShort(4);
                ((short[]) buf[4])[0] = rslt.getShort(5);
                return;
             case 1 :
                ((bool[]) buf[0])[0] = rslt.getBool(1);
                ((short[]) buf[1])[0] = rslt.getShort(2);
                ((string[]) buf[2])[0] = rslt.getString(3, 20);
                return;
             case 2 :
                ((int[]) buf[0])[0] = rslt.getInt(1);
                return;
          }
    }

    void IDataStoreHelper.setParameters( int cursor ,
                                         IFieldSetter stmt ,
                                         Object[] parms )
    {
       // Binding is left to the base class, which works from the ParDef lists defined above.
       base.setParameters(cursor, stmt, parms);
    }

 }

}
