/*
 * Writes the electronic invoice tables of an IxdeNix_DataSet to a PostgreSQL database through
 * Npgsql, and only ever inserts. Each of the five table adapters lazily builds an
 * NpgsqlDataAdapter whose one command is a parameterized INSERT, with each parameter bound by name
 * to a DataTable column. TableAdapterManager.UpdateAll owns the connection and a single
 * transaction. It copies both into each adapter's Connection and Transaction properties before
 * calling that adapter's Update, in a fixed order starting with FEFactura, then commits, and only
 * after that accepts the DataSet's changes. An adapter used on its own needs Connection set before
 * Update, because the Adapter getter copies it into the command on every access.
 */
using System;
using System.Data;
using Npgsql;
using NpgsqlTypes;

namespace ZaltaRio.IxdeNix_DataSetTableAdapters
{
    /// <summary>
    /// Inserta las filas nuevas de FEFactura en la base de Facturación Electrónica
    /// </summary>
    public partial class FEFacturaTableAdapter
    {
        /// <summary>
        /// Created on the first access to Adapter and reused afterwards. It holds only an
        /// InsertCommand, so only rows in the Added state can be written; a modified or deleted row
        /// makes DbDataAdapter.Update throw.
        /// </summary>
        private NpgsqlDataAdapter _adapter;

        /// <summary>
        /// Set by TableAdapterManager.UpdateAll before each Update; the Adapter getter copies it
        /// into the insert command.
        /// </summary>
        internal NpgsqlConnection Connection { get; set; }

        /// <summary>
        /// Must belong to Connection; UpdateAll guarantees this by beginning the transaction on the
        /// same connection it assigns here.
        /// </summary>
        internal NpgsqlTransaction Transaction { get; set; }

        /// <summary>
        /// Every use goes through this getter, so InitAdapter runs at most once per instance and
        /// always before the command is touched.
        /// </summary>
        private NpgsqlDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                    this.InitAdapter();
                // These are reassigned on every access, not only at creation, so a reused adapter
                // runs on the connection and transaction of the current UpdateAll call rather than
                // those of an earlier, already finished one.
                this._adapter.InsertCommand.Connection = this.Connection;
                this._adapter.InsertCommand.Transaction = this.Transaction;
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._adapter = new NpgsqlDataAdapter();
            // The command gets no connection here; the Adapter getter supplies one at each use.
            NpgsqlCommand insert = new NpgsqlCommand();
            // Every @name here must match a parameter added below, and every listed column must
            // exist in FEFactura. Adding a column means changing the column list, the VALUES list
            // and the parameter list together.
            insert.CommandText = "INSERT INTO FEFactura (EmpresaId, FECabId, FEFechaAlta, FEFacturaIdUnico, FEFinInterfase, FEFacturaSincronizada, FEFacturaEsExterna, FEIDDocTipoCFE, FEIDDocSerie, FEIDDocNro, FEIDDocFchEmis, FEIDDocMntBruto, FEIDDocFmaPago, FEIDDocClauVenta, FEIDDocViaTransp, FEIDDocModVenta, FEEMIRUCEmisor, FEEMIRznSoc, FEEMICorreoEmisor, FEEMICdgDGISucur, FEEMIEmiSucursal, FEEMIDomFiscal, FEEMICiudad, FEEMIDepartamento, FERECTipoDocRecep, FERECCodPaisRecep, FERECDocRecep, FERECRznSocRecep, FERECDirRecep, FERECCiudadRecep, FERECDeptoRecep, FERECPaisRecep, FERECCP, FERECInfoAdicional, FERECLugarDestEnt, FERECCompraId, FETOTTpoMoneda, FETOTTpoCambio, FETOTMntNoGrv, FETOTMntExpoyAsim, FETOTMntNetoIvaTasaMin, FETOTMntNetoIVATasaBasica, FETOTIVATasaMin, FETOTIVATasaBasica, FETOTMntIVATasaMin, FETOTMntIVATasaBasica, FETOTMntTotal, FETOTCantLinDet, FETOTMontoNF, FETOTMntPagar, FEAdenda) VALUES (@EmpresaId, @FECabId, @FEFechaAlta, @FEFacturaIdUnico, @FEFinInterfase, @FEFacturaSincronizada, @FEFacturaEsExterna, @FEIDDocTipoCFE, @FEIDDocSerie, @FEIDDocNro, @FEIDDocFchEmis, @FEIDDocMntBruto, @FEIDDocFmaPago, @FEIDDocClauVenta, @FEIDDocViaTransp, @FEIDDocModVenta, @FEEMIRUCEmisor, @FEEMIRznSoc, @FEEMICorreoEmisor, @FEEMICdgDGISucur, @FEEMIEmiSucursal, @FEEMIDomFiscal, @FEEMICiudad, @FEEMIDepartamento, @FERECTipoDocRecep, @FERECCodPaisRecep, @FERECDocRecep, @FERECRznSocRecep, @FERECDirRecep, @FERECCiudadRecep, @FERECDeptoRecep, @FERECPaisRecep, @FERECCP, @FERECInfoAdicional, @FERECLugarDestEnt, @FERECCompraId, @FETOTTpoMoneda, @FETOTTpoCambio, @FETOTMntNoGrv, @FETOTMntExpoyAsim, @FETOTMntNetoIvaTasaMin, @FETOTMntNetoIVATasaBasica, @FETOTIVATasaMin, @FETOTIVATasaBasica, @FETOTMntIVATasaMin, @FETOTMntIVATasaBasica, @FETOTMntTotal, @FETOTCantLinDet, @FETOTMontoNF, @FETOTMntPagar, @FEAdenda)";
            // The declared NpgsqlDbType is the type sent to PostgreSQL, so each row value must fit
            // it; for example, a Smallint parameter only takes -32768 to 32767. A value that does
            // not fit makes the insert fail and, under UpdateAll, rolls back the whole
            // transaction.
            insert.Parameters.Add(new NpgsqlParameter("@EmpresaId", NpgsqlDbType.Integer, 0, "EmpresaId"));
            insert.Parameters.Add(new NpgsqlParameter("@FECabId", NpgsqlDbType.Bigint, 0, "FECabId"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFechaAlta", NpgsqlDbType.Date, 0, "FEFechaAlta"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFacturaIdUnico", NpgsqlDbType.Varchar, 0, "FEFacturaIdUnico"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFinInterfase", NpgsqlDbType.Varchar, 0, "FEFinInterfase"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFacturaSincronizada", NpgsqlDbType.Smallint, 0, "FEFacturaSincronizada"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFacturaEsExterna", NpgsqlDbType.Smallint, 0, "FEFacturaEsExterna"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocTipoCFE", NpgsqlDbType.Smallint, 0, "FEIDDocTipoCFE"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocSerie", NpgsqlDbType.Varchar, 0, "FEIDDocSerie"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocNro", NpgsqlDbType.Bigint, 0, "FEIDDocNro"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocFchEmis", NpgsqlDbType.Date, 0, "FEIDDocFchEmis"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocMntBruto", NpgsqlDbType.Smallint, 0, "FEIDDocMntBruto"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocFmaPago", NpgsqlDbType.Smallint, 0, "FEIDDocFmaPago"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocClauVenta", NpgsqlDbType.Varchar, 0, "FEIDDocClauVenta"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocViaTransp", NpgsqlDbType.Smallint, 0, "FEIDDocViaTransp"));
            insert.Parameters.Add(new NpgsqlParameter("@FEIDDocModVenta", NpgsqlDbType.Smallint, 0, "FEIDDocModVenta"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMIRUCEmisor", NpgsqlDbType.Numeric, 0, "FEEMIRUCEmisor"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMIRznSoc", NpgsqlDbType.Varchar, 0, "FEEMIRznSoc"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMICorreoEmisor", NpgsqlDbType.Varchar, 0, "FEEMICorreoEmisor"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMICdgDGISucur", NpgsqlDbType.Smallint, 0, "FEEMICdgDGISucur"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMIEmiSucursal", NpgsqlDbType.Varchar, 0, "FEEMIEmiSucursal"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMIDomFiscal", NpgsqlDbType.Varchar, 0, "FEEMIDomFiscal"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMICiudad", NpgsqlDbType.Varchar, 0, "FEEMICiudad"));
            insert.Parameters.Add(new NpgsqlParameter("@FEEMIDepartamento", NpgsqlDbType.Varchar, 0, "FEEMIDepartamento"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECTipoDocRecep", NpgsqlDbType.Smallint, 0, "FERECTipoDocRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECCodPaisRecep", NpgsqlDbType.Varchar, 0, "FERECCodPaisRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECDocRecep", NpgsqlDbType.Varchar, 0, "FERECDocRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECRznSocRecep", NpgsqlDbType.Varchar, 0, "FERECRznSocRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECDirRecep", NpgsqlDbType.Varchar, 0, "FERECDirRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECCiudadRecep", NpgsqlDbType.Varchar, 0, "FERECCiudadRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECDeptoRecep", NpgsqlDbType.Varchar, 0, "FERECDeptoRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECPaisRecep", NpgsqlDbType.Varchar, 0, "FERECPaisRecep"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECCP", NpgsqlDbType.Integer, 0, "FERECCP"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECInfoAdicional", NpgsqlDbType.Varchar, 0, "FERECInfoAdicional"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECLugarDestEnt", NpgsqlDbType.Varchar, 0, "FERECLugarDestEnt"));
            insert.Parameters.Add(new NpgsqlParameter("@FERECCompraId", NpgsqlDbType.Varchar, 0, "FERECCompraId"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTTpoMoneda", NpgsqlDbType.Varchar, 0, "FETOTTpoMoneda"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTTpoCambio", NpgsqlDbType.Numeric, 0, "FETOTTpoCambio"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntNoGrv", NpgsqlDbType.Numeric, 0, "FETOTMntNoGrv"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntExpoyAsim", NpgsqlDbType.Numeric, 0, "FETOTMntExpoyAsim"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntNetoIvaTasaMin", NpgsqlDbType.Numeric, 0, "FETOTMntNetoIvaTasaMin"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntNetoIVATasaBasica", NpgsqlDbType.Numeric, 0, "FETOTMntNetoIVATasaBasica"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTIVATasaMin", NpgsqlDbType.Numeric, 0, "FETOTIVATasaMin"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTIVATasaBasica", NpgsqlDbType.Numeric, 0, "FETOTIVATasaBasica"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntIVATasaMin", NpgsqlDbType.Numeric, 0, "FETOTMntIVATasaMin"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntIVATasaBasica", NpgsqlDbType.Numeric, 0, "FETOTMntIVATasaBasica"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntTotal", NpgsqlDbType.Numeric, 0, "FETOTMntTotal"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTCantLinDet", NpgsqlDbType.Smallint, 0, "FETOTCantLinDet"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMontoNF", NpgsqlDbType.Numeric, 0, "FETOTMontoNF"));
            insert.Parameters.Add(new NpgsqlParameter("@FETOTMntPagar", NpgsqlDbType.Numeric, 0, "FETOTMntPagar"));
            insert.Parameters.Add(new NpgsqlParameter("@FEAdenda", NpgsqlDbType.Varchar, 0, "FEAdenda"));
            this._adapter.InsertCommand = insert;
            // Keeps inserted rows in the Added state. If a later adapter fails and UpdateAll rolls
            // back, the DataSet still holds every row as pending, and a retry inserts them all
            // again; UpdateAll calls AcceptChanges itself only after Commit.
            this._adapter.AcceptChangesDuringUpdate = false;
        }

        /// <summary>
        /// Runs the insert once per Added row of the table and returns how many rows were inserted.
        /// A table with no Added rows returns 0 without executing any command.
        /// </summary>
        public int Update(IxdeNix_DataSet.FEFacturaDataTable dataTable)
        {
            // DbDataAdapter.Update opens a closed connection itself and closes it afterwards;
            // under UpdateAll the connection is already open.
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Inserta las filas nuevas de FEDetalle en la base de Facturación Electrónica
    /// </summary>
    public partial class FEDetalleTableAdapter
    {
        /// <summary>
        /// Same lazy single-command adapter as FEFacturaTableAdapter, but for FEDetalle rows.
        /// </summary>
        private NpgsqlDataAdapter _adapter;

        internal NpgsqlConnection Connection { get; set; }

        internal NpgsqlTransaction Transaction { get; set; }

        private NpgsqlDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                    this.InitAdapter();
                // Refreshed on each access for the same reason as in FEFacturaTableAdapter, so
                // detail rows join the header's transaction.
                this._adapter.InsertCommand.Connection = this.Connection;
                this._adapter.InsertCommand.Transaction = this.Transaction;
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._adapter = new NpgsqlDataAdapter();
            NpgsqlCommand insert = new NpgsqlCommand();
            // Each detail row repeats the header key EmpresaId, FECabId, FEFechaAlta and adds
            // DETNroLinDet as its line number. The child tables below use that line number to
            // point at a line.
            insert.CommandText = "INSERT INTO FEDetalle (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet, DETIndFact, DETNomItem, DETCantidad, DETUniMed, DETPrecioUnitario, DETDescuentoPct, DETDescuentoMonto, DETMontoItem) VALUES (@EmpresaId, @FECabId, @FEFechaAlta, @DETNroLinDet, @DETIndFact, @DETNomItem, @DETCantidad, @DETUniMed, @DETPrecioUnitario, @DETDescuentoPct, @DETDescuentoMonto, @DETMontoItem)";
            insert.Parameters.Add(new NpgsqlParameter("@EmpresaId", NpgsqlDbType.Integer, 0, "EmpresaId"));
            insert.Parameters.Add(new NpgsqlParameter("@FECabId", NpgsqlDbType.Bigint, 0, "FECabId"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFechaAlta", NpgsqlDbType.Date, 0, "FEFechaAlta"));
            insert.Parameters.Add(new NpgsqlParameter("@DETNroLinDet", NpgsqlDbType.Smallint, 0, "DETNroLinDet"));
            insert.Parameters.Add(new NpgsqlParameter("@DETIndFact", NpgsqlDbType.Smallint, 0, "DETIndFact"));
            insert.Parameters.Add(new NpgsqlParameter("@DETNomItem", NpgsqlDbType.Varchar, 0, "DETNomItem"));
            insert.Parameters.Add(new NpgsqlParameter("@DETCantidad", NpgsqlDbType.Numeric, 0, "DETCantidad"));
            insert.Parameters.Add(new NpgsqlParameter("@DETUniMed", NpgsqlDbType.Varchar, 0, "DETUniMed"));
            insert.Parameters.Add(new NpgsqlParameter("@DETPrecioUnitario", NpgsqlDbType.Numeric, 0, "DETPrecioUnitario"));
            insert.Parameters.Add(new NpgsqlParameter("@DETDescuentoPct", NpgsqlDbType.Numeric, 0, "DETDescuentoPct"));
            insert.Parameters.Add(new NpgsqlParameter("@DETDescuentoMonto", NpgsqlDbType.Numeric, 0, "DETDescuentoMonto"));
            insert.Parameters.Add(new NpgsqlParameter("@DETMontoItem", NpgsqlDbType.Numeric, 0, "DETMontoItem"));
            this._adapter.InsertCommand = insert;
            // As in the header adapter, rows stay Added until UpdateAll accepts the DataSet after
            // a commit.
            this._adapter.AcceptChangesDuringUpdate = false;
        }

        /// <summary>
        /// Returns the number of detail rows inserted, which UpdateAll adds to its total.
        /// </summary>
        public int Update(IxdeNix_DataSet.FEDetalleDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Inserta las filas nuevas de FEDetalleDETCodItems en la base de Facturación Electrónica
    /// </summary>
    public partial class FEDetalleDETCodItemsTableAdapter
    {
        /// <summary>
        /// Lazily built insert-only adapter for the item code rows of detail lines.
        /// </summary>
        private NpgsqlDataAdapter _adapter;

        internal NpgsqlConnection Connection { get; set; }

        internal NpgsqlTransaction Transaction { get; set; }

        private NpgsqlDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                    this.InitAdapter();
                this._adapter.InsertCommand.Connection = this.Connection;
                this._adapter.InsertCommand.Transaction = this.Transaction;
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._adapter = new NpgsqlDataAdapter();
            NpgsqlCommand insert = new NpgsqlCommand();
            // A row is tied to its detail line by the header key plus DETNroLinDet, and is told
            // apart from the line's other codes by DETCodItemId.
            insert.CommandText = "INSERT INTO FEDetalleDETCodItems (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet, DETCodItemId, DETTpoCod, DETCod) VALUES (@EmpresaId, @FECabId, @FEFechaAlta, @DETNroLinDet, @DETCodItemId, @DETTpoCod, @DETCod)";
            insert.Parameters.Add(new NpgsqlParameter("@EmpresaId", NpgsqlDbType.Integer, 0, "EmpresaId"));
            insert.Parameters.Add(new NpgsqlParameter("@FECabId", NpgsqlDbType.Bigint, 0, "FECabId"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFechaAlta", NpgsqlDbType.Date, 0, "FEFechaAlta"));
            insert.Parameters.Add(new NpgsqlParameter("@DETNroLinDet", NpgsqlDbType.Smallint, 0, "DETNroLinDet"));
            insert.Parameters.Add(new NpgsqlParameter("@DETCodItemId", NpgsqlDbType.Smallint, 0, "DETCodItemId"));
            insert.Parameters.Add(new NpgsqlParameter("@DETTpoCod", NpgsqlDbType.Varchar, 0, "DETTpoCod"));
            insert.Parameters.Add(new NpgsqlParameter("@DETCod", NpgsqlDbType.Varchar, 0, "DETCod"));
            this._adapter.InsertCommand = insert;
            this._adapter.AcceptChangesDuringUpdate = false;
        }

        /// <summary>
        /// Returns how many code rows were inserted.
        /// </summary>
        public int Update(IxdeNix_DataSet.FEDetalleDETCodItemsDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Inserta las filas nuevas de FEDetalleDetSubDescuentos en la base de Facturación Electrónica
    /// </summary>
    public partial class FEDetalleDetSubDescuentosTableAdapter
    {
        /// <summary>
        /// Lazily built insert-only adapter for the sub-discount rows of detail lines.
        /// </summary>
        private NpgsqlDataAdapter _adapter;

        internal NpgsqlConnection Connection { get; set; }

        internal NpgsqlTransaction Transaction { get; set; }

        private NpgsqlDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                    this.InitAdapter();
                this._adapter.InsertCommand.Connection = this.Connection;
                this._adapter.InsertCommand.Transaction = this.Transaction;
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._adapter = new NpgsqlDataAdapter();
            NpgsqlCommand insert = new NpgsqlCommand();
            // Keyed like the code rows: the header key, DETNroLinDet for the line and DETDescId
            // within it. DETDescVal is sent as Numeric, an exact decimal type.
            insert.CommandText = "INSERT INTO FEDetalleDetSubDescuentos (EmpresaId, FECabId, FEFechaAlta, DETNroLinDet, DETDescId, DETDescTipo, DETDescVal) VALUES (@EmpresaId, @FECabId, @FEFechaAlta, @DETNroLinDet, @DETDescId, @DETDescTipo, @DETDescVal)";
            insert.Parameters.Add(new NpgsqlParameter("@EmpresaId", NpgsqlDbType.Integer, 0, "EmpresaId"));
            insert.Parameters.Add(new NpgsqlParameter("@FECabId", NpgsqlDbType.Bigint, 0, "FECabId"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFechaAlta", NpgsqlDbType.Date, 0, "FEFechaAlta"));
            insert.Parameters.Add(new NpgsqlParameter("@DETNroLinDet", NpgsqlDbType.Smallint, 0, "DETNroLinDet"));
            insert.Parameters.Add(new NpgsqlParameter("@DETDescId", NpgsqlDbType.Smallint, 0, "DETDescId"));
            insert.Parameters.Add(new NpgsqlParameter("@DETDescTipo", NpgsqlDbType.Smallint, 0, "DETDescTipo"));
            insert.Parameters.Add(new NpgsqlParameter("@DETDescVal", NpgsqlDbType.Numeric, 0, "DETDescVal"));
            this._adapter.InsertCommand = insert;
            this._adapter.AcceptChangesDuringUpdate = false;
        }

        /// <summary>
        /// Returns how many sub-discount rows were inserted.
        /// </summary>
        public int Update(IxdeNix_DataSet.FEDetalleDetSubDescuentosDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Inserta las filas nuevas de FEReferencia en la base de Facturación Electrónica
    /// </summary>
    public partial class FEReferenciaTableAdapter
    {
        /// <summary>
        /// Lazily built insert-only adapter for the reference rows of a header.
        /// </summary>
        private NpgsqlDataAdapter _adapter;

        internal NpgsqlConnection Connection { get; set; }

        internal NpgsqlTransaction Transaction { get; set; }

        private NpgsqlDataAdapter Adapter
        {
            get
            {
                if (this._adapter == null)
                    this.InitAdapter();
                this._adapter.InsertCommand.Connection = this.Connection;
                this._adapter.InsertCommand.Transaction = this.Transaction;
                return this._adapter;
            }
        }

        private void InitAdapter()
        {
            this._adapter = new NpgsqlDataAdapter();
            NpgsqlCommand insert = new NpgsqlCommand();
            // Reference rows hang directly off the header key, numbered by REFNroLinRef;
            // REFNroCFERef is sent as Integer and REFFechaCFEref as Date.
            insert.CommandText = "INSERT INTO FEReferencia (EmpresaId, FECabId, FEFechaAlta, REFNroLinRef, REFIndGlobal, REFTpoDocRef, REFSerie, REFNroCFERef, REFRazonRef, REFFechaCFEref) VALUES (@EmpresaId, @FECabId, @FEFechaAlta, @REFNroLinRef, @REFIndGlobal, @REFTpoDocRef, @REFSerie, @REFNroCFERef, @REFRazonRef, @REFFechaCFEref)";
            insert.Parameters.Add(new NpgsqlParameter("@EmpresaId", NpgsqlDbType.Integer, 0, "EmpresaId"));
            insert.Parameters.Add(new NpgsqlParameter("@FECabId", NpgsqlDbType.Bigint, 0, "FECabId"));
            insert.Parameters.Add(new NpgsqlParameter("@FEFechaAlta", NpgsqlDbType.Date, 0, "FEFechaAlta"));
            insert.Parameters.Add(new NpgsqlParameter("@REFNroLinRef", NpgsqlDbType.Smallint, 0, "REFNroLinRef"));
            insert.Parameters.Add(new NpgsqlParameter("@REFIndGlobal", NpgsqlDbType.Smallint, 0, "REFIndGlobal"));
            insert.Parameters.Add(new NpgsqlParameter("@REFTpoDocRef", NpgsqlDbType.Smallint, 0, "REFTpoDocRef"));
            insert.Parameters.Add(new NpgsqlParameter("@REFSerie", NpgsqlDbType.Varchar, 0, "REFSerie"));
            insert.Parameters.Add(new NpgsqlParameter("@REFNroCFERef", NpgsqlDbType.Integer, 0, "REFNroCFERef"));
            insert.Parameters.Add(new NpgsqlParameter("@REFRazonRef", NpgsqlDbType.Varchar, 0, "REFRazonRef"));
            insert.Parameters.Add(new NpgsqlParameter("@REFFechaCFEref", NpgsqlDbType.Date, 0, "REFFechaCFEref"));
            this._adapter.InsertCommand = insert;
            this._adapter.AcceptChangesDuringUpdate = false;
        }

        /// <summary>
        /// Returns how many reference rows were inserted; this is the last adapter UpdateAll runs.
        /// </summary>
        public int Update(IxdeNix_DataSet.FEReferenciaDataTable dataTable)
        {
            return this.Adapter.Update(dataTable);
        }
    }

    /// <summary>
    /// Graba un IxdeNix_DataSet en una transacción: primero los cabezales y luego sus líneas y referencias
    /// </summary>
    public partial class TableAdapterManager
    {
        /// <summary>
        /// Each adapter property is optional. UpdateAll skips a null one, so that table's pending
        /// rows are neither written nor counted, yet AcceptChanges still marks them unchanged after
        /// the commit.
        /// </summary>
        public FEFacturaTableAdapter FEFacturaTableAdapter { get; set; }

        public FEDetalleTableAdapter FEDetalleTableAdapter { get; set; }

        public FEDetalleDETCodItemsTableAdapter FEDetalleDETCodItemsTableAdapter { get; set; }

        public FEDetalleDetSubDescuentosTableAdapter FEDetalleDetSubDescuentosTableAdapter { get; set; }

        public FEReferenciaTableAdapter FEReferenciaTableAdapter { get; set; }

        /// <summary>
        /// Must hold an NpgsqlConnection; UpdateAll casts it and uses it for every adapter, opening
        /// it only if it is not already open.
        /// </summary>
        public IDbConnection Connection { get; set; }

        /// <summary>
        /// Returns the total number of rows inserted across all adapters. For example, 1 header, 3
        /// detail lines, 2 code rows, no sub-discounts and 1 reference give 1 + 3 + 2 + 0 + 1 = 7.
        /// </summary>
        public int UpdateAll(IxdeNix_DataSet dataSet)
        {
            if (dataSet == null)
                throw new ArgumentNullException("dataSet");
            // With nothing pending it returns 0 before touching the connection, so no transaction
            // is opened.
            if (!dataSet.HasChanges())
                return 0;

            // A connection from another provider throws InvalidCastException here, before any
            // transaction begins; a null Connection fails on the State check that follows.
            NpgsqlConnection workConnection = (NpgsqlConnection)this.Connection;
            // Records whether this call opened the connection, so the finally block closes only a
            // connection it opened and leaves a caller's open connection open.
            bool workConnOpened = false;
            if (workConnection.State != ConnectionState.Open)
            {
                workConnection.Open();
                workConnOpened = true;
            }
            // One transaction covers all five tables, so either every pending row is inserted or
            // none is.
            NpgsqlTransaction workTransaction = workConnection.BeginTransaction();
            // The count is returned only if the commit succeeds, since any failure rethrows.
            int result = 0;
            try
            {
                // Each adapter is given this call's connection and transaction just before its
                // Update. The order of these blocks fixes the order of inserts, with the
                // detail-line children after FEDetalle.
                if (this.FEFacturaTableAdapter != null)
                {
                    this.FEFacturaTableAdapter.Connection = workConnection;
                    this.FEFacturaTableAdapter.Transaction = workTransaction;
                    result += this.FEFacturaTableAdapter.Update(dataSet.FEFactura);
                }
                if (this.FEDetalleTableAdapter != null)
                {
                    this.FEDetalleTableAdapter.Connection = workConnection;
                    this.FEDetalleTableAdapter.Transaction = workTransaction;
                    result += this.FEDetalleTableAdapter.Update(dataSet.FEDetalle);
                }
                if (this.FEDetalleDETCodItemsTableAdapter != null)
                {
                    this.FEDetalleDETCodItemsTableAdapter.Connection = workConnection;
                    this.FEDetalleDETCodItemsTableAdapter.Transaction = workTransaction;
                    result += this.FEDetalleDETCodItemsTableAdapter.Update(dataSet.FEDetalleDETCodItems);
                }
                if (this.FEDetalleDetSubDescuentosTableAdapter != null)
                {
                    this.FEDetalleDetSubDescuentosTableAdapter.Connection = workConnection;
                    this.FEDetalleDetSubDescuentosTableAdapter.Transaction = workTransaction;
                    result += this.FEDetalleDetSubDescuentosTableAdapter.Update(dataSet.FEDetalleDetSubDescuentos);
                }
                if (this.FEReferenciaTableAdapter != null)
                {
                    this.FEReferenciaTableAdapter.Connection = workConnection;
                    this.FEReferenciaTableAdapter.Transaction = workTransaction;
                    result += this.FEReferenciaTableAdapter.Update(dataSet.FEReferencia);
                }
                // Commit comes before AcceptChanges, so rows are marked unchanged only once the
                // inserts are committed; until then they stay Added because every adapter leaves
                // AcceptChangesDuringUpdate off.
                workTransaction.Commit();
                dataSet.AcceptChanges();
            }
            catch
            {
                // Any failure, including a modified or deleted row that an insert-only adapter
                // cannot handle, undoes every insert of this call; the bare throw rethrows the
                // original exception with its stack trace.
                workTransaction.Rollback();
                throw;
            }
            finally
            {
                // Runs after both commit and rollback.
                if (workConnOpened)
                    workConnection.Close();
            }
            return result;
        }
    }
}
