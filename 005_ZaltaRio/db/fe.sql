-- Base de Facturación Electrónica (CFE) del proveedor del firmador: las tablas que ZaltaRio.EFactura
-- escribe (cabezal, líneas, códigos de ítem, descuentos, referencias) y lee (resultado de la firma),
-- las que borra con un CFE de contingencia rechazado, y los rangos de CAE de los que el firmador numera.
-- Se puede volver a ejecutar: borra y vuelve a crear sus tablas.

SET client_min_messages = warning;

DROP TABLE IF EXISTS FEMediosPago, FEDetalleDETSubRecargos, FEDscRcgGlobal, FEDetalleDetSubDescuentos,
    FEDetalleDETRetencPerceps, FEDetalleDETCodItems, FEDetalle, FacturaElectronicaMotivoDeRech,
    FacturaElectronicaMotivoDeRecE, FEReferencia, FETOTRetencPerceps, FEFactura, CAES CASCADE;

CREATE TABLE FEFactura (
    EmpresaId integer NOT NULL,
    FECabId bigint NOT NULL,
    FEFechaAlta date NOT NULL,
    FEFacturaIdUnico varchar(50) NOT NULL,
    FEFinInterfase varchar(1),
    FEFacturaSincronizada smallint,
    FEFacturaEsExterna smallint,
    FEIDDocTipoCFE smallint NOT NULL,
    FEIDDocSerie varchar(2),
    FEIDDocNro integer,
    FEIDDocFchEmis date,
    FEIDDocMntBruto smallint,
    FEIDDocFmaPago smallint,
    FEIDDocClauVenta varchar(3),
    FEIDDocViaTransp smallint,
    FEIDDocModVenta smallint,
    FEEMIRUCEmisor numeric(12,0),
    FEEMIRznSoc varchar(150),
    FEEMICorreoEmisor varchar(80),
    FEEMICdgDGISucur smallint,
    FEEMIEmiSucursal varchar(20),
    FEEMIDomFiscal varchar(70),
    FEEMICiudad varchar(30),
    FEEMIDepartamento varchar(30),
    FERECTipoDocRecep smallint,
    FERECCodPaisRecep varchar(2),
    FERECDocRecep varchar(20),
    FERECRznSocRecep varchar(150),
    FERECDirRecep varchar(70),
    FERECCiudadRecep varchar(30),
    FERECDeptoRecep varchar(30),
    FERECPaisRecep varchar(30),
    FERECCP integer,
    FERECInfoAdicional varchar(150),
    FERECLugarDestEnt varchar(100),
    FERECCompraId varchar(50),
    FETOTTpoMoneda varchar(3),
    FETOTTpoCambio numeric(10,3),
    FETOTMntNoGrv numeric(17,2),
    FETOTMntExpoyAsim numeric(17,2),
    FETOTMntNetoIvaTasaMin numeric(17,2),
    FETOTMntNetoIVATasaBasica numeric(17,2),
    FETOTIVATasaMin numeric(6,3),
    FETOTIVATasaBasica numeric(6,3),
    FETOTMntIVATasaMin numeric(17,2),
    FETOTMntIVATasaBasica numeric(17,2),
    FETOTMntTotal numeric(17,2),
    FETOTCantLinDet smallint,
    FETOTMontoNF numeric(17,2),
    FETOTMntPagar numeric(17,2),
    FEAdenda text,
    -- lo escribe el firmador
    FECabEstadoFactura varchar(2),
    FEError text,
    FEHash varchar(100),
    FEQRLink varchar(300),
    FECabTmstFirma timestamp,
    FEXMLFirmadoSinSobre text,
    FECAENA numeric(11,0),
    FECAEDnro integer,
    FECAEHnro integer,
    FECAEFVD date,
    PRIMARY KEY (EmpresaId, FECabId, FEFechaAlta),
    UNIQUE (EmpresaId, FEFacturaIdUnico)
);

CREATE TABLE FEDetalle (
    EmpresaId integer NOT NULL,
    FECabId bigint NOT NULL,
    FEFechaAlta date NOT NULL,
    DETNroLinDet smallint NOT NULL,
    DETIndFact smallint,
    DETNomItem varchar(80),
    DETCantidad numeric(17,3),
    DETUniMed varchar(4),
    DETPrecioUnitario numeric(17,6),
    DETDescuentoPct numeric(6,3),
    DETDescuentoMonto numeric(17,4),
    DETMontoItem numeric(17,4),
    PRIMARY KEY (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet),
    FOREIGN KEY (EmpresaId, FECabId, FEFechaAlta) REFERENCES FEFactura
);

CREATE TABLE FEDetalleDETCodItems (
    EmpresaId integer NOT NULL,
    FECabId bigint NOT NULL,
    FEFechaAlta date NOT NULL,
    DETNroLinDet smallint NOT NULL,
    DETCodItemId smallint NOT NULL,
    DETTpoCod varchar(10),
    DETCod varchar(35),
    PRIMARY KEY (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet, DETCodItemId),
    FOREIGN KEY (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet) REFERENCES FEDetalle
);

CREATE TABLE FEDetalleDetSubDescuentos (
    EmpresaId integer NOT NULL,
    FECabId bigint NOT NULL,
    FEFechaAlta date NOT NULL,
    DETNroLinDet smallint NOT NULL,
    DETDescId smallint NOT NULL,
    DETDescTipo smallint,
    DETDescVal numeric(17,2),
    PRIMARY KEY (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet, DETDescId),
    FOREIGN KEY (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet) REFERENCES FEDetalle
);

CREATE TABLE FEReferencia (
    EmpresaId integer NOT NULL,
    FECabId bigint NOT NULL,
    FEFechaAlta date NOT NULL,
    REFNroLinRef smallint NOT NULL,
    REFIndGlobal smallint,
    REFTpoDocRef smallint,
    REFSerie varchar(2),
    REFNroCFERef integer,
    REFRazonRef varchar(90),
    REFFechaCFEref date,
    PRIMARY KEY (EmpresaId, FECabId, FEFechaAlta, REFNroLinRef),
    FOREIGN KEY (EmpresaId, FECabId, FEFechaAlta) REFERENCES FEFactura
);

-- Tablas del CFE que ZaltaRio no escribe pero borra junto con un CFE de contingencia rechazado
CREATE TABLE FEMediosPago (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FEDetalleDETSubRecargos (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FEDscRcgGlobal (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FEDetalleDETRetencPerceps (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FacturaElectronicaMotivoDeRech (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FacturaElectronicaMotivoDeRecE (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);
CREATE TABLE FETOTRetencPerceps (EmpresaId integer NOT NULL, FECabId bigint NOT NULL, FEFechaAlta date NOT NULL);

-- Rangos de numeración autorizados por DGI (CAE) por tipo de CFE y serie; CAEUAS es el último número usado.
-- Los valores llegan como texto desde BranchFacade (SaveCAE, SetUltimoNumeroCAEUtilizado).
CREATE TABLE CAES (
    EmpresaId integer NOT NULL,
    CAERucE varchar(12) NOT NULL,
    CAETCFE varchar(3) NOT NULL,
    CAESerie varchar(2) NOT NULL,
    CAEDNro varchar(10) NOT NULL,
    CAEHNro varchar(10) NOT NULL,
    CAENA varchar(11) NOT NULL,
    CAEFA date,
    CAEFVD date,
    CAEUAS varchar(10),
    CAEEstado smallint,
    CAEFinalizandoNumerador smallint,
    CAEProximoVencimiento smallint,
    CAEAvisoVencido smallint,
    PRIMARY KEY (EmpresaId, CAERucE, CAETCFE, CAESerie, CAEDNro)
);
