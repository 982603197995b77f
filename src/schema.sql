-- The data store "Default" (SQLite): the tables that the program's cursors use.
CREATE TABLE [MPCliente] (
   [ClienteId] SMALLINT NOT NULL PRIMARY KEY,
   [ClienteLlavePrivada] CHAR(32) NOT NULL,
   [ClienteAccessToken] VARCHAR(200) NOT NULL,
   [ClienteAccessTokenTest] VARCHAR(200) NOT NULL,
   [ClienteMaximoCuotas] SMALLINT NOT NULL
);

CREATE TABLE [MPClienteMetodoPago] (
   [ClienteId] SMALLINT NOT NULL,
   [MetodoPagoId] CHAR(20) NOT NULL,
   [ClienteMetodoPagoActivo] BOOLEAN NOT NULL,
   PRIMARY KEY ([ClienteId], [MetodoPagoId])
);

CREATE TABLE [MPTransaccion] (
   [TransaccionId] INTEGER PRIMARY KEY AUTOINCREMENT,
   [TransaccionReferencia] VARCHAR(40) NOT NULL,
   [TransaccionEstatus] CHAR(20) NOT NULL,
   [TransaccionLinkPago] VARCHAR(1000) NOT NULL,
   [ClienteId] SMALLINT NOT NULL,
   [TransaccionDatosPagoJson] VARCHAR(4000) NOT NULL,
   [TransaccionFechaAlta] DATE NOT NULL,
   [TransaccionPreferenciaId] VARCHAR(60) NOT NULL,
   [TransaccionAmbiente] CHAR(1) NOT NULL,
   [TransaccionHoraAlta] CHAR(8) NOT NULL,
   [TransaccionPagoId] BIGINT NOT NULL,
   [TransaccionTipoPago] VARCHAR(40) NOT NULL,
   [TransaccionOrdenId] BIGINT NOT NULL
);
