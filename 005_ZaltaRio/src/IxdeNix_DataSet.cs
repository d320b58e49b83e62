/*
 * Keeps five typed DataTables, each row exposing properties that cast the stored column value and
 * turn a failed cast into StrongTypingException. The DataSet constructor builds every table, and
 * each table constructor adds typed columns before setting a composite primary key that begins
 * with EmpresaId, FECabId and FEFechaAlta. FEDetalle and FEReferencia extend that key by one
 * column, and FEDetalleDETCodItems and FEDetalleDetSubDescuentos extend the FEDetalle key again.
 * The constructor creates no DataRelation, so the tables match only by equal key values. Rows are
 * made with a NewXxxRow method, filled, then added with AddXxxRow, where the key is checked.
 */
using System;
using System.Data;

namespace ZaltaRio
{
    /// <summary>
    /// DataSet tipado de la base de Facturación Electrónica: cabezal (FEFactura), líneas (FEDetalle),
    /// códigos de ítem, descuentos por línea y referencias de los CFE a firmar
    /// </summary>
    [Serializable]
    public partial class IxdeNix_DataSet : DataSet
    {
        /// <summary>
        /// Assigned in the constructor and returned by the FEFactura property; being added first to
        /// an empty Tables collection, this table sits at index 0 of Tables.
        /// </summary>
        private FEFacturaDataTable tableFEFactura;

        /// <summary>
        /// Holds the FEDetalle table, added second and so at index 1 of Tables; its rows carry the
        /// three FEFactura key columns as plain copied values, not through a relation.
        /// </summary>
        private FEDetalleDataTable tableFEDetalle;

        /// <summary>
        /// FEDetalleDETCodItems table, at index 2 of Tables; its key repeats the full FEDetalle key
        /// and adds DETCodItemId, so one FEDetalle key can own several rows here.
        /// </summary>
        private FEDetalleDETCodItemsDataTable tableFEDetalleDETCodItems;

        /// <summary>
        /// FEDetalleDetSubDescuentos table, at index 3 of Tables; laid out like
        /// FEDetalleDETCodItems but with DETDescId as the extra key column after the FEDetalle key.
        /// </summary>
        private FEDetalleDetSubDescuentosDataTable tableFEDetalleDetSubDescuentos;

        /// <summary>
        /// FEReferencia table, added last at index 4; unlike the two tables above it hangs off the
        /// FEFactura key directly, adding REFNroLinRef rather than DETNroLinDet.
        /// </summary>
        private FEReferenciaDataTable tableFEReferencia;

        /// <summary>
        /// Builds the whole schema eagerly: every table, column and primary key exists as soon as
        /// the DataSet is constructed, before any row is loaded. Each Tables.Add attaches the table
        /// to this DataSet; the five TableName values all differ, so Add raises no
        /// DuplicateNameException, and adding any of these table objects to a second DataSet would
        /// throw because a DataTable can belong to only one DataSet at a time.
        /// </summary>
        public IxdeNix_DataSet()
        {
            // DataSetName becomes the root element name when the DataSet is written as XML, for
            // instance by WriteXml or GetXml, so changing it changes the document produced and
            // what a reader expects.
            this.DataSetName = "IxdeNix_DataSet";
            // Constructing the table runs its own constructor, which adds the columns and sets the
            // key before the table ever joins the DataSet, so the schema is complete at the moment
            // Tables.Add runs.
            this.tableFEFactura = new FEFacturaDataTable();
            // Added first, so FEFactura is both Tables[0] and Tables["FEFactura"]; code that
            // reaches tables by index depends on the order of these Add calls.
            this.Tables.Add(this.tableFEFactura);
            // FEDetalle is added without any DataRelation or ForeignKeyConstraint to FEFactura, so
            // a FEDetalle row whose EmpresaId, FECabId and FEFechaAlta match no FEFactura row is
            // still accepted, and callers must keep the values in step themselves.
            this.tableFEDetalle = new FEDetalleDataTable();
            this.Tables.Add(this.tableFEDetalle);
            // The same holds for FEDetalleDETCodItems against FEDetalle: nothing here stops a code
            // row from pointing at a DETNroLinDet that no FEDetalle row has.
            this.tableFEDetalleDETCodItems = new FEDetalleDETCodItemsDataTable();
            this.Tables.Add(this.tableFEDetalleDETCodItems);
            // Added fourth; deleting a FEDetalle row leaves its FEDetalleDetSubDescuentos rows in
            // place, since without a relation there is no cascade.
            this.tableFEDetalleDetSubDescuentos = new FEDetalleDetSubDescuentosDataTable();
            this.Tables.Add(this.tableFEDetalleDetSubDescuentos);
            // Added last; FEReferencia rows likewise remain after their FEFactura row is removed
            // unless the caller removes them too.
            this.tableFEReferencia = new FEReferenciaDataTable();
            this.Tables.Add(this.tableFEReferencia);
        }

        /// <summary>
        /// Typed, read-only access to the FEFactura table: callers reach its rows through it, via
        /// Rows, NewFEFacturaRow and AddFEFacturaRow, but cannot swap the table; Tables[0] returns
        /// the same object typed only as DataTable.
        /// </summary>
        public FEFacturaDataTable FEFactura
        {
            get { return this.tableFEFactura; }
        }

        /// <summary>
        /// Returns the FEDetalle instance created in the constructor; casting Tables["FEDetalle"]
        /// to FEDetalleDataTable yields the same object.
        /// </summary>
        public FEDetalleDataTable FEDetalle
        {
            get { return this.tableFEDetalle; }
        }

        /// <summary>
        /// Exposes the FEDetalleDETCodItems table; the property keeps returning this instance even
        /// if the table is later removed from Tables, because it reads the field and not the
        /// collection.
        /// </summary>
        public FEDetalleDETCodItemsDataTable FEDetalleDETCodItems
        {
            get { return this.tableFEDetalleDETCodItems; }
        }

        /// <summary>
        /// Exposes the FEDetalleDetSubDescuentos table for adding and reading the DETDescId rows of
        /// each FEDetalle key.
        /// </summary>
        public FEDetalleDetSubDescuentosDataTable FEDetalleDetSubDescuentos
        {
            get { return this.tableFEDetalleDetSubDescuentos; }
        }

        /// <summary>
        /// Exposes the FEReferencia table, whose rows are found by the FEFactura key plus
        /// REFNroLinRef.
        /// </summary>
        public FEReferenciaDataTable FEReferencia
        {
            get { return this.tableFEReferencia; }
        }

        public partial class FEFacturaDataTable : DataTable
        {
            /// <summary>
            /// Each DataColumn field below is created and added in the constructor in the order
            /// listed, so that order fixes the Columns ordinals and the element order when the
            /// table is written as XML. The fields are kept so the internal ...Column properties
            /// and FEFacturaRow can index cells by column object rather than by name.
            /// </summary>
            private DataColumn columnEmpresaId;
            /// <summary>
            /// long, so FECabId values above Int32.MaxValue fit; FECabId is the second of the three
            /// key columns.
            /// </summary>
            private DataColumn columnFECabId;
            /// <summary>
            /// DateTime, the third key column; key matching compares the full DateTime value by
            /// ticks, so two values differing by a single tick count as different keys, and child
            /// tables must copy this value exactly.
            /// </summary>
            private DataColumn columnFEFechaAlta;
            /// <summary>
            /// Plain string column with no MaxLength set, so strings of any length are accepted;
            /// the same holds for every string column in this DataSet.
            /// </summary>
            private DataColumn columnFEFacturaIdUnico;
            private DataColumn columnFEFinInterfase;
            /// <summary>
            /// FEFacturaSincronizada and FEFacturaEsExterna are short columns, not bool; whatever
            /// number callers store is kept as is, with no range check beyond Int16.
            /// </summary>
            private DataColumn columnFEFacturaSincronizada;
            private DataColumn columnFEFacturaEsExterna;
            /// <summary>
            /// The FEIDDoc columns mix types: TipoCFE, MntBruto, FmaPago, ViaTransp and ModVenta
            /// are short, Nro is long, FchEmis is DateTime, and Serie and ClauVenta are strings, so
            /// each typed property must be fed the matching CLR type.
            /// </summary>
            private DataColumn columnFEIDDocTipoCFE;
            private DataColumn columnFEIDDocSerie;
            private DataColumn columnFEIDDocNro;
            private DataColumn columnFEIDDocFchEmis;
            private DataColumn columnFEIDDocMntBruto;
            private DataColumn columnFEIDDocFmaPago;
            private DataColumn columnFEIDDocClauVenta;
            private DataColumn columnFEIDDocViaTransp;
            private DataColumn columnFEIDDocModVenta;
            /// <summary>
            /// Among the FEEMI columns only RUCEmisor (decimal) and CdgDGISucur (short) are not
            /// strings.
            /// </summary>
            private DataColumn columnFEEMIRUCEmisor;
            private DataColumn columnFEEMIRznSoc;
            private DataColumn columnFEEMICorreoEmisor;
            private DataColumn columnFEEMICdgDGISucur;
            private DataColumn columnFEEMIEmiSucursal;
            private DataColumn columnFEEMIDomFiscal;
            private DataColumn columnFEEMICiudad;
            private DataColumn columnFEEMIDepartamento;
            /// <summary>
            /// The FEREC columns are strings except TipoDocRecep (short) and CP (int); six of them
            /// have Is...Null helpers on FEFacturaRow, the rest do not.
            /// </summary>
            private DataColumn columnFERECTipoDocRecep;
            private DataColumn columnFERECCodPaisRecep;
            private DataColumn columnFERECDocRecep;
            private DataColumn columnFERECRznSocRecep;
            private DataColumn columnFERECDirRecep;
            private DataColumn columnFERECCiudadRecep;
            private DataColumn columnFERECDeptoRecep;
            private DataColumn columnFERECPaisRecep;
            private DataColumn columnFERECCP;
            private DataColumn columnFERECInfoAdicional;
            private DataColumn columnFERECLugarDestEnt;
            private DataColumn columnFERECCompraId;
            /// <summary>
            /// The FETOT columns are decimal apart from TpoMoneda (string) and CantLinDet (short).
            /// </summary>
            private DataColumn columnFETOTTpoMoneda;
            private DataColumn columnFETOTTpoCambio;
            private DataColumn columnFETOTMntNoGrv;
            private DataColumn columnFETOTMntExpoyAsim;
            private DataColumn columnFETOTMntNetoIvaTasaMin;
            private DataColumn columnFETOTMntNetoIVATasaBasica;
            private DataColumn columnFETOTIVATasaMin;
            private DataColumn columnFETOTIVATasaBasica;
            private DataColumn columnFETOTMntIVATasaMin;
            private DataColumn columnFETOTMntIVATasaBasica;
            private DataColumn columnFETOTMntTotal;
            /// <summary>
            /// short, like DETNroLinDet in FEDetalle, so both top out at 32767; the value is stored
            /// as assigned and is not counted from FEDetalle rows anywhere in this class.
            /// </summary>
            private DataColumn columnFETOTCantLinDet;
            private DataColumn columnFETOTMontoNF;
            private DataColumn columnFETOTMntPagar;
            /// <summary>
            /// Added last, so it takes the highest ordinal in Columns and comes last among each
            /// row's elements in XML output.
            /// </summary>
            private DataColumn columnFEAdenda;

            /// <summary>
            /// Adds every column before the primary key is set, an order the key needs: assigning
            /// PrimaryKey with columns that are not yet in this table's Columns throws
            /// ArgumentException. No DefaultValue is given to any column, so every cell of a new
            /// row starts as DBNull.
            /// </summary>
            public FEFacturaDataTable()
            {
                // TableName is what Tables["FEFactura"] matches and what names each row element in
                // XML output; it has to stay distinct from the other four table names.
                this.TableName = "FEFactura";
                // The typeof argument sets the column's DataType, which the typed getters on
                // FEFacturaRow rely on when they cast the stored object back, here to int.
                this.columnEmpresaId = new DataColumn("EmpresaId", typeof(int));
                this.Columns.Add(this.columnEmpresaId);
                this.columnFECabId = new DataColumn("FECabId", typeof(long));
                this.Columns.Add(this.columnFECabId);
                // FEFechaAlta appears in all five tables with this same name and type, so a
                // FEFactura key can be copied unchanged into child rows.
                this.columnFEFechaAlta = new DataColumn("FEFechaAlta", typeof(DateTime));
                this.Columns.Add(this.columnFEFechaAlta);
                this.columnFEFacturaIdUnico = new DataColumn("FEFacturaIdUnico", typeof(string));
                this.Columns.Add(this.columnFEFacturaIdUnico);
                this.columnFEFinInterfase = new DataColumn("FEFinInterfase", typeof(string));
                this.Columns.Add(this.columnFEFinInterfase);
                // The typed setter for this column takes a short, so callers holding an int must
                // cast it; an unchecked cast of 40000 to short wraps to -25536 and is stored
                // without complaint.
                this.columnFEFacturaSincronizada = new DataColumn("FEFacturaSincronizada", typeof(short));
                this.Columns.Add(this.columnFEFacturaSincronizada);
                this.columnFEFacturaEsExterna = new DataColumn("FEFacturaEsExterna", typeof(short));
                this.Columns.Add(this.columnFEFacturaEsExterna);
                this.columnFEIDDocTipoCFE = new DataColumn("FEIDDocTipoCFE", typeof(short));
                this.Columns.Add(this.columnFEIDDocTipoCFE);
                this.columnFEIDDocSerie = new DataColumn("FEIDDocSerie", typeof(string));
                this.Columns.Add(this.columnFEIDDocSerie);
                this.columnFEIDDocNro = new DataColumn("FEIDDocNro", typeof(long));
                this.Columns.Add(this.columnFEIDDocNro);
                // FEIDDocFchEmis is a DateTime like FEFechaAlta but is not part of the key, so
                // rows may share or repeat it freely.
                this.columnFEIDDocFchEmis = new DataColumn("FEIDDocFchEmis", typeof(DateTime));
                this.Columns.Add(this.columnFEIDDocFchEmis);
                this.columnFEIDDocMntBruto = new DataColumn("FEIDDocMntBruto", typeof(short));
                this.Columns.Add(this.columnFEIDDocMntBruto);
                this.columnFEIDDocFmaPago = new DataColumn("FEIDDocFmaPago", typeof(short));
                this.Columns.Add(this.columnFEIDDocFmaPago);
                this.columnFEIDDocClauVenta = new DataColumn("FEIDDocClauVenta", typeof(string));
                this.Columns.Add(this.columnFEIDDocClauVenta);
                this.columnFEIDDocViaTransp = new DataColumn("FEIDDocViaTransp", typeof(short));
                this.Columns.Add(this.columnFEIDDocViaTransp);
                this.columnFEIDDocModVenta = new DataColumn("FEIDDocModVenta", typeof(short));
                this.Columns.Add(this.columnFEIDDocModVenta);
                // System.Decimal keeps up to 28 significant digits exactly, so integral values of
                // that size stored here read back digit for digit.
                this.columnFEEMIRUCEmisor = new DataColumn("FEEMIRUCEmisor", typeof(decimal));
                this.Columns.Add(this.columnFEEMIRUCEmisor);
                this.columnFEEMIRznSoc = new DataColumn("FEEMIRznSoc", typeof(string));
                this.Columns.Add(this.columnFEEMIRznSoc);
                this.columnFEEMICorreoEmisor = new DataColumn("FEEMICorreoEmisor", typeof(string));
                this.Columns.Add(this.columnFEEMICorreoEmisor);
                this.columnFEEMICdgDGISucur = new DataColumn("FEEMICdgDGISucur", typeof(short));
                this.Columns.Add(this.columnFEEMICdgDGISucur);
                this.columnFEEMIEmiSucursal = new DataColumn("FEEMIEmiSucursal", typeof(string));
                this.Columns.Add(this.columnFEEMIEmiSucursal);
                this.columnFEEMIDomFiscal = new DataColumn("FEEMIDomFiscal", typeof(string));
                this.Columns.Add(this.columnFEEMIDomFiscal);
                this.columnFEEMICiudad = new DataColumn("FEEMICiudad", typeof(string));
                this.Columns.Add(this.columnFEEMICiudad);
                this.columnFEEMIDepartamento = new DataColumn("FEEMIDepartamento", typeof(string));
                this.Columns.Add(this.columnFEEMIDepartamento);
                this.columnFERECTipoDocRecep = new DataColumn("FERECTipoDocRecep", typeof(short));
                this.Columns.Add(this.columnFERECTipoDocRecep);
                this.columnFERECCodPaisRecep = new DataColumn("FERECCodPaisRecep", typeof(string));
                this.Columns.Add(this.columnFERECCodPaisRecep);
                this.columnFERECDocRecep = new DataColumn("FERECDocRecep", typeof(string));
                this.Columns.Add(this.columnFERECDocRecep);
                this.columnFERECRznSocRecep = new DataColumn("FERECRznSocRecep", typeof(string));
                this.Columns.Add(this.columnFERECRznSocRecep);
                this.columnFERECDirRecep = new DataColumn("FERECDirRecep", typeof(string));
                this.Columns.Add(this.columnFERECDirRecep);
                this.columnFERECCiudadRecep = new DataColumn("FERECCiudadRecep", typeof(string));
                this.Columns.Add(this.columnFERECCiudadRecep);
                this.columnFERECDeptoRecep = new DataColumn("FERECDeptoRecep", typeof(string));
                this.Columns.Add(this.columnFERECDeptoRecep);
                this.columnFERECPaisRecep = new DataColumn("FERECPaisRecep", typeof(string));
                this.Columns.Add(this.columnFERECPaisRecep);
                // FERECCP is int, the only int column in FEFactura besides EmpresaId.
                this.columnFERECCP = new DataColumn("FERECCP", typeof(int));
                this.Columns.Add(this.columnFERECCP);
                this.columnFERECInfoAdicional = new DataColumn("FERECInfoAdicional", typeof(string));
                this.Columns.Add(this.columnFERECInfoAdicional);
                this.columnFERECLugarDestEnt = new DataColumn("FERECLugarDestEnt", typeof(string));
                this.Columns.Add(this.columnFERECLugarDestEnt);
                this.columnFERECCompraId = new DataColumn("FERECCompraId", typeof(string));
                this.Columns.Add(this.columnFERECCompraId);
                this.columnFETOTTpoMoneda = new DataColumn("FETOTTpoMoneda", typeof(string));
                this.Columns.Add(this.columnFETOTTpoMoneda);
                // Decimal keeps base-10 fractions exactly, so a value such as 38.415 is stored
                // without the binary rounding a double would add.
                this.columnFETOTTpoCambio = new DataColumn("FETOTTpoCambio", typeof(decimal));
                this.Columns.Add(this.columnFETOTTpoCambio);
                this.columnFETOTMntNoGrv = new DataColumn("FETOTMntNoGrv", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntNoGrv);
                this.columnFETOTMntExpoyAsim = new DataColumn("FETOTMntExpoyAsim", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntExpoyAsim);
                this.columnFETOTMntNetoIvaTasaMin = new DataColumn("FETOTMntNetoIvaTasaMin", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntNetoIvaTasaMin);
                this.columnFETOTMntNetoIVATasaBasica = new DataColumn("FETOTMntNetoIVATasaBasica", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntNetoIVATasaBasica);
                this.columnFETOTIVATasaMin = new DataColumn("FETOTIVATasaMin", typeof(decimal));
                this.Columns.Add(this.columnFETOTIVATasaMin);
                this.columnFETOTIVATasaBasica = new DataColumn("FETOTIVATasaBasica", typeof(decimal));
                this.Columns.Add(this.columnFETOTIVATasaBasica);
                this.columnFETOTMntIVATasaMin = new DataColumn("FETOTMntIVATasaMin", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntIVATasaMin);
                this.columnFETOTMntIVATasaBasica = new DataColumn("FETOTMntIVATasaBasica", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntIVATasaBasica);
                this.columnFETOTMntTotal = new DataColumn("FETOTMntTotal", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntTotal);
                this.columnFETOTCantLinDet = new DataColumn("FETOTCantLinDet", typeof(short));
                this.Columns.Add(this.columnFETOTCantLinDet);
                this.columnFETOTMontoNF = new DataColumn("FETOTMontoNF", typeof(decimal));
                this.Columns.Add(this.columnFETOTMontoNF);
                this.columnFETOTMntPagar = new DataColumn("FETOTMntPagar", typeof(decimal));
                this.Columns.Add(this.columnFETOTMntPagar);
                this.columnFEAdenda = new DataColumn("FEAdenda", typeof(string));
                this.Columns.Add(this.columnFEAdenda);
                // The composite key makes EmpresaId, FECabId and FEFechaAlta non-nullable and adds
                // a UniqueConstraint. Example: after a row keyed (1, 100, t) is added, adding
                // another with (1, 100, t) throws ConstraintException, (1, 101, t) is accepted,
                // and a row whose FECabId was never set fails with NoNullAllowedException.
                // Rows.Find expects the key in this column order: Rows.Find(new object[] { 1,
                // 100L, t }).
                this.PrimaryKey = new DataColumn[] { this.columnEmpresaId, this.columnFECabId, this.columnFEFechaAlta };
            }

            /// <summary>
            /// Internal, so only this assembly addresses cells through these DataColumn objects;
            /// the FEFacturaRow properties use them, which keeps those properties working even if a
            /// ColumnName were changed.
            /// </summary>
            internal DataColumn EmpresaIdColumn
            {
                get { return this.columnEmpresaId; }
            }

            internal DataColumn FECabIdColumn
            {
                get { return this.columnFECabId; }
            }

            internal DataColumn FEFechaAltaColumn
            {
                get { return this.columnFEFechaAlta; }
            }

            internal DataColumn FEFacturaIdUnicoColumn
            {
                get { return this.columnFEFacturaIdUnico; }
            }

            internal DataColumn FEFinInterfaseColumn
            {
                get { return this.columnFEFinInterfase; }
            }

            internal DataColumn FEFacturaSincronizadaColumn
            {
                get { return this.columnFEFacturaSincronizada; }
            }

            internal DataColumn FEFacturaEsExternaColumn
            {
                get { return this.columnFEFacturaEsExterna; }
            }

            internal DataColumn FEIDDocTipoCFEColumn
            {
                get { return this.columnFEIDDocTipoCFE; }
            }

            internal DataColumn FEIDDocSerieColumn
            {
                get { return this.columnFEIDDocSerie; }
            }

            internal DataColumn FEIDDocNroColumn
            {
                get { return this.columnFEIDDocNro; }
            }

            internal DataColumn FEIDDocFchEmisColumn
            {
                get { return this.columnFEIDDocFchEmis; }
            }

            internal DataColumn FEIDDocMntBrutoColumn
            {
                get { return this.columnFEIDDocMntBruto; }
            }

            internal DataColumn FEIDDocFmaPagoColumn
            {
                get { return this.columnFEIDDocFmaPago; }
            }

            internal DataColumn FEIDDocClauVentaColumn
            {
                get { return this.columnFEIDDocClauVenta; }
            }

            internal DataColumn FEIDDocViaTranspColumn
            {
                get { return this.columnFEIDDocViaTransp; }
            }

            internal DataColumn FEIDDocModVentaColumn
            {
                get { return this.columnFEIDDocModVenta; }
            }

            internal DataColumn FEEMIRUCEmisorColumn
            {
                get { return this.columnFEEMIRUCEmisor; }
            }

            internal DataColumn FEEMIRznSocColumn
            {
                get { return this.columnFEEMIRznSoc; }
            }

            internal DataColumn FEEMICorreoEmisorColumn
            {
                get { return this.columnFEEMICorreoEmisor; }
            }

            internal DataColumn FEEMICdgDGISucurColumn
            {
                get { return this.columnFEEMICdgDGISucur; }
            }

            internal DataColumn FEEMIEmiSucursalColumn
            {
                get { return this.columnFEEMIEmiSucursal; }
            }

            internal DataColumn FEEMIDomFiscalColumn
            {
                get { return this.columnFEEMIDomFiscal; }
            }

            internal DataColumn FEEMICiudadColumn
            {
                get { return this.columnFEEMICiudad; }
            }

            internal DataColumn FEEMIDepartamentoColumn
            {
                get { return this.columnFEEMIDepartamento; }
            }

            /// <summary>
            /// FERECTipoDocRecepColumn is also the column IsFERECTipoDocRecepNull passes to
            /// DataRow.IsNull.
            /// </summary>
            internal DataColumn FERECTipoDocRecepColumn
            {
                get { return this.columnFERECTipoDocRecep; }
            }

            internal DataColumn FERECCodPaisRecepColumn
            {
                get { return this.columnFERECCodPaisRecep; }
            }

            internal DataColumn FERECDocRecepColumn
            {
                get { return this.columnFERECDocRecep; }
            }

            internal DataColumn FERECRznSocRecepColumn
            {
                get { return this.columnFERECRznSocRecep; }
            }

            internal DataColumn FERECDirRecepColumn
            {
                get { return this.columnFERECDirRecep; }
            }

            internal DataColumn FERECCiudadRecepColumn
            {
                get { return this.columnFERECCiudadRecep; }
            }

            internal DataColumn FERECDeptoRecepColumn
            {
                get { return this.columnFERECDeptoRecep; }
            }

            internal DataColumn FERECPaisRecepColumn
            {
                get { return this.columnFERECPaisRecep; }
            }

            internal DataColumn FERECCPColumn
            {
                get { return this.columnFERECCP; }
            }

            internal DataColumn FERECInfoAdicionalColumn
            {
                get { return this.columnFERECInfoAdicional; }
            }

            internal DataColumn FERECLugarDestEntColumn
            {
                get { return this.columnFERECLugarDestEnt; }
            }

            internal DataColumn FERECCompraIdColumn
            {
                get { return this.columnFERECCompraId; }
            }

            internal DataColumn FETOTTpoMonedaColumn
            {
                get { return this.columnFETOTTpoMoneda; }
            }

            internal DataColumn FETOTTpoCambioColumn
            {
                get { return this.columnFETOTTpoCambio; }
            }

            internal DataColumn FETOTMntNoGrvColumn
            {
                get { return this.columnFETOTMntNoGrv; }
            }

            internal DataColumn FETOTMntExpoyAsimColumn
            {
                get { return this.columnFETOTMntExpoyAsim; }
            }

            internal DataColumn FETOTMntNetoIvaTasaMinColumn
            {
                get { return this.columnFETOTMntNetoIvaTasaMin; }
            }

            internal DataColumn FETOTMntNetoIVATasaBasicaColumn
            {
                get { return this.columnFETOTMntNetoIVATasaBasica; }
            }

            internal DataColumn FETOTIVATasaMinColumn
            {
                get { return this.columnFETOTIVATasaMin; }
            }

            internal DataColumn FETOTIVATasaBasicaColumn
            {
                get { return this.columnFETOTIVATasaBasica; }
            }

            internal DataColumn FETOTMntIVATasaMinColumn
            {
                get { return this.columnFETOTMntIVATasaMin; }
            }

            internal DataColumn FETOTMntIVATasaBasicaColumn
            {
                get { return this.columnFETOTMntIVATasaBasica; }
            }

            internal DataColumn FETOTMntTotalColumn
            {
                get { return this.columnFETOTMntTotal; }
            }

            internal DataColumn FETOTCantLinDetColumn
            {
                get { return this.columnFETOTCantLinDet; }
            }

            internal DataColumn FETOTMontoNFColumn
            {
                get { return this.columnFETOTMontoNF; }
            }

            internal DataColumn FETOTMntPagarColumn
            {
                get { return this.columnFETOTMntPagar; }
            }

            /// <summary>
            /// Last of the column accessors; a new column needs its field, its creation in the
            /// constructor, an accessor here and a property on FEFacturaRow, or rows cannot reach
            /// it by type.
            /// </summary>
            internal DataColumn FEAdendaColumn
            {
                get { return this.columnFEAdenda; }
            }

            /// <summary>
            /// NewRow builds a detached row with this table's schema through NewRowFromBuilder,
            /// which is why the cast to FEFacturaRow succeeds. The row is not in Rows yet: its key
            /// is not checked and every column is DBNull until set, so reading EmpresaId on it
            /// straight away throws StrongTypingException.
            /// </summary>
            public FEFacturaRow NewFEFacturaRow()
            {
                return ((FEFacturaRow)(this.NewRow()));
            }

            /// <summary>
            /// Rows.Add is where the key is enforced: a duplicate key throws ConstraintException,
            /// an unset key column throws NoNullAllowedException, and a row already in this table
            /// or created by another table throws ArgumentException. Every key column must be
            /// filled before this call.
            /// </summary>
            public void AddFEFacturaRow(FEFacturaRow row)
            {
                // On success the row's RowState becomes Added and it is visible to Rows, Find and
                // Select.
                this.Rows.Add(row);
            }

            /// <summary>
            /// DataTable calls this whenever it materialises a row, both for NewRow and when
            /// loading or importing data, so every row of this table is a FEFacturaRow. Without the
            /// override NewRow would yield plain DataRow objects and the cast in NewFEFacturaRow
            /// would throw InvalidCastException.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FEFacturaRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type it holds; it uses this type when creating row arrays,
            /// so the array Select returns can be cast to FEFacturaRow[].
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FEFacturaRow);
            }
        }

        public partial class FEDetalleDataTable : DataTable
        {
            /// <summary>
            /// Same pattern as FEFacturaDataTable with twelve columns: the first three repeat the
            /// FEFactura key columns with identical names and types, DETNroLinDet joins them in the
            /// key, and the remaining eight columns sit outside the key.
            /// </summary>
            private DataColumn columnEmpresaId;
            private DataColumn columnFECabId;
            private DataColumn columnFEFechaAlta;
            /// <summary>
            /// short, so one FEFactura key can have at most 65536 distinct DETNroLinDet values,
            /// from -32768 to 32767; nothing here requires them to start at 1 or to be consecutive.
            /// </summary>
            private DataColumn columnDETNroLinDet;
            private DataColumn columnDETIndFact;
            private DataColumn columnDETNomItem;
            /// <summary>
            /// DETCantidad, DETPrecioUnitario, DETDescuentoPct, DETDescuentoMonto and DETMontoItem
            /// are all decimal, and none of them is computed from the others in this class.
            /// </summary>
            private DataColumn columnDETCantidad;
            private DataColumn columnDETUniMed;
            private DataColumn columnDETPrecioUnitario;
            private DataColumn columnDETDescuentoPct;
            private DataColumn columnDETDescuentoMonto;
            private DataColumn columnDETMontoItem;

            /// <summary>
            /// Same constructor order as FEFacturaDataTable: all columns first, then the key, which
            /// would throw if it named a column not yet added.
            /// </summary>
            public FEDetalleDataTable()
            {
                this.TableName = "FEDetalle";
                this.columnEmpresaId = new DataColumn("EmpresaId", typeof(int));
                this.Columns.Add(this.columnEmpresaId);
                this.columnFECabId = new DataColumn("FECabId", typeof(long));
                this.Columns.Add(this.columnFECabId);
                this.columnFEFechaAlta = new DataColumn("FEFechaAlta", typeof(DateTime));
                this.Columns.Add(this.columnFEFechaAlta);
                this.columnDETNroLinDet = new DataColumn("DETNroLinDet", typeof(short));
                this.Columns.Add(this.columnDETNroLinDet);
                this.columnDETIndFact = new DataColumn("DETIndFact", typeof(short));
                this.Columns.Add(this.columnDETIndFact);
                this.columnDETNomItem = new DataColumn("DETNomItem", typeof(string));
                this.Columns.Add(this.columnDETNomItem);
                this.columnDETCantidad = new DataColumn("DETCantidad", typeof(decimal));
                this.Columns.Add(this.columnDETCantidad);
                this.columnDETUniMed = new DataColumn("DETUniMed", typeof(string));
                this.Columns.Add(this.columnDETUniMed);
                this.columnDETPrecioUnitario = new DataColumn("DETPrecioUnitario", typeof(decimal));
                this.Columns.Add(this.columnDETPrecioUnitario);
                this.columnDETDescuentoPct = new DataColumn("DETDescuentoPct", typeof(decimal));
                this.Columns.Add(this.columnDETDescuentoPct);
                this.columnDETDescuentoMonto = new DataColumn("DETDescuentoMonto", typeof(decimal));
                this.Columns.Add(this.columnDETDescuentoMonto);
                this.columnDETMontoItem = new DataColumn("DETMontoItem", typeof(decimal));
                this.Columns.Add(this.columnDETMontoItem);
                this.PrimaryKey = new DataColumn[] { this.columnEmpresaId, this.columnFECabId, this.columnFEFechaAlta, this.columnDETNroLinDet };
            }

            /// <summary>
            /// These accessors mirror FEFacturaDataTable's, but the three shared key columns are
            /// separate DataColumn objects per table, so FEFactura.EmpresaIdColumn cannot be used
            /// to index a FEDetalle row; DataRow rejects a column from another table with
            /// ArgumentException.
            /// </summary>
            internal DataColumn EmpresaIdColumn
            {
                get { return this.columnEmpresaId; }
            }

            internal DataColumn FECabIdColumn
            {
                get { return this.columnFECabId; }
            }

            internal DataColumn FEFechaAltaColumn
            {
                get { return this.columnFEFechaAlta; }
            }

            /// <summary>
            /// DETNroLinDetColumn is the fourth key column; FEDetalleDETCodItems and
            /// FEDetalleDetSubDescuentos also have a column of this name and type.
            /// </summary>
            internal DataColumn DETNroLinDetColumn
            {
                get { return this.columnDETNroLinDet; }
            }

            internal DataColumn DETIndFactColumn
            {
                get { return this.columnDETIndFact; }
            }

            internal DataColumn DETNomItemColumn
            {
                get { return this.columnDETNomItem; }
            }

            internal DataColumn DETCantidadColumn
            {
                get { return this.columnDETCantidad; }
            }

            internal DataColumn DETUniMedColumn
            {
                get { return this.columnDETUniMed; }
            }

            internal DataColumn DETPrecioUnitarioColumn
            {
                get { return this.columnDETPrecioUnitario; }
            }

            internal DataColumn DETDescuentoPctColumn
            {
                get { return this.columnDETDescuentoPct; }
            }

            internal DataColumn DETDescuentoMontoColumn
            {
                get { return this.columnDETDescuentoMonto; }
            }

            internal DataColumn DETMontoItemColumn
            {
                get { return this.columnDETMontoItem; }
            }

            /// <summary>
            /// Returns a detached FEDetalleRow; the three FEFactura key values must be copied into
            /// it by hand, since no relation fills them in.
            /// </summary>
            public FEDetalleRow NewFEDetalleRow()
            {
                return ((FEDetalleRow)(this.NewRow()));
            }

            /// <summary>
            /// Throws ConstraintException when the four-part key already exists in this table; it
            /// does not check that a FEFactura row with the first three values exists.
            /// </summary>
            public void AddFEDetalleRow(FEDetalleRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Makes NewRow and data loading create FEDetalleRow objects, which the cast in
            /// NewFEDetalleRow depends on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FEDetalleRow(builder);
            }

            /// <summary>
            /// Lets arrays of this table's rows, such as Select results, be typed as
            /// FEDetalleRow[].
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FEDetalleRow);
            }
        }

        public partial class FEDetalleDETCodItemsDataTable : DataTable
        {
            /// <summary>
            /// Seven columns: the four FEDetalle key columns, then DETCodItemId, DETTpoCod and
            /// DETCod, so each FEDetalle key can carry any number of code rows told apart by
            /// DETCodItemId.
            /// </summary>
            private DataColumn columnEmpresaId;
            private DataColumn columnFECabId;
            private DataColumn columnFEFechaAlta;
            /// <summary>
            /// Same name and short type as FEDetalle's DETNroLinDet, so that value can be copied
            /// across without conversion.
            /// </summary>
            private DataColumn columnDETNroLinDet;
            /// <summary>
            /// short key component numbering the code rows within one FEDetalle key; like
            /// DETNroLinDet it need not start at 1.
            /// </summary>
            private DataColumn columnDETCodItemId;
            private DataColumn columnDETTpoCod;
            private DataColumn columnDETCod;

            /// <summary>
            /// Column order fixes the ordinals 0 to 6; the key is assigned only after all seven
            /// columns exist.
            /// </summary>
            public FEDetalleDETCodItemsDataTable()
            {
                this.TableName = "FEDetalleDETCodItems";
                this.columnEmpresaId = new DataColumn("EmpresaId", typeof(int));
                this.Columns.Add(this.columnEmpresaId);
                this.columnFECabId = new DataColumn("FECabId", typeof(long));
                this.Columns.Add(this.columnFECabId);
                this.columnFEFechaAlta = new DataColumn("FEFechaAlta", typeof(DateTime));
                this.Columns.Add(this.columnFEFechaAlta);
                this.columnDETNroLinDet = new DataColumn("DETNroLinDet", typeof(short));
                this.Columns.Add(this.columnDETNroLinDet);
                this.columnDETCodItemId = new DataColumn("DETCodItemId", typeof(short));
                this.Columns.Add(this.columnDETCodItemId);
                // DETTpoCod and DETCod are plain strings outside the key, so two code rows under
                // one FEDetalle key may repeat the same pair.
                this.columnDETTpoCod = new DataColumn("DETTpoCod", typeof(string));
                this.Columns.Add(this.columnDETTpoCod);
                this.columnDETCod = new DataColumn("DETCod", typeof(string));
                this.Columns.Add(this.columnDETCod);
                this.PrimaryKey = new DataColumn[] { this.columnEmpresaId, this.columnFECabId, this.columnFEFechaAlta, this.columnDETNroLinDet, this.columnDETCodItemId };
            }

            /// <summary>
            /// Column accessors used by FEDetalleDETCodItemsRow; like the other tables' accessors
            /// they are internal.
            /// </summary>
            internal DataColumn EmpresaIdColumn
            {
                get { return this.columnEmpresaId; }
            }

            internal DataColumn FECabIdColumn
            {
                get { return this.columnFECabId; }
            }

            internal DataColumn FEFechaAltaColumn
            {
                get { return this.columnFEFechaAlta; }
            }

            internal DataColumn DETNroLinDetColumn
            {
                get { return this.columnDETNroLinDet; }
            }

            internal DataColumn DETCodItemIdColumn
            {
                get { return this.columnDETCodItemId; }
            }

            internal DataColumn DETTpoCodColumn
            {
                get { return this.columnDETTpoCod; }
            }

            internal DataColumn DETCodColumn
            {
                get { return this.columnDETCod; }
            }

            /// <summary>
            /// Creates the typed row detached and all DBNull; set all five key columns before
            /// AddFEDetalleDETCodItemsRow.
            /// </summary>
            public FEDetalleDETCodItemsRow NewFEDetalleDETCodItemsRow()
            {
                return ((FEDetalleDETCodItemsRow)(this.NewRow()));
            }

            /// <summary>
            /// Key checks happen here; a missing DETCodItemId throws NoNullAllowedException like
            /// any other unset key column, and no FEDetalle row is looked up.
            /// </summary>
            public void AddFEDetalleDETCodItemsRow(FEDetalleDETCodItemsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builder hook that makes every row of this table, created or loaded, a
            /// FEDetalleDETCodItemsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FEDetalleDETCodItemsRow(builder);
            }

            /// <summary>
            /// Row type reported to DataTable so its row arrays are FEDetalleDETCodItemsRow[].
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FEDetalleDETCodItemsRow);
            }
        }

        public partial class FEDetalleDetSubDescuentosDataTable : DataTable
        {
            /// <summary>
            /// Same layout as FEDetalleDETCodItemsDataTable: the four FEDetalle key columns plus
            /// DETDescId in the key, followed by DETDescTipo and DETDescVal outside it.
            /// </summary>
            private DataColumn columnEmpresaId;
            private DataColumn columnFECabId;
            private DataColumn columnFEFechaAlta;
            private DataColumn columnDETNroLinDet;
            /// <summary>
            /// short, numbering the rows within one FEDetalle key.
            /// </summary>
            private DataColumn columnDETDescId;
            /// <summary>
            /// DETDescTipo is a short outside the key; nothing here limits it to particular values
            /// or ties DETDescVal's handling to it.
            /// </summary>
            private DataColumn columnDETDescTipo;
            /// <summary>
            /// decimal, stored exactly as assigned; it is not summed into FEDetalle's
            /// DETDescuentoMonto anywhere in this class.
            /// </summary>
            private DataColumn columnDETDescVal;

            /// <summary>
            /// Builds the seven columns, then the five-part key.
            /// </summary>
            public FEDetalleDetSubDescuentosDataTable()
            {
                this.TableName = "FEDetalleDetSubDescuentos";
                this.columnEmpresaId = new DataColumn("EmpresaId", typeof(int));
                this.Columns.Add(this.columnEmpresaId);
                this.columnFECabId = new DataColumn("FECabId", typeof(long));
                this.Columns.Add(this.columnFECabId);
                this.columnFEFechaAlta = new DataColumn("FEFechaAlta", typeof(DateTime));
                this.Columns.Add(this.columnFEFechaAlta);
                this.columnDETNroLinDet = new DataColumn("DETNroLinDet", typeof(short));
                this.Columns.Add(this.columnDETNroLinDet);
                this.columnDETDescId = new DataColumn("DETDescId", typeof(short));
                this.Columns.Add(this.columnDETDescId);
                this.columnDETDescTipo = new DataColumn("DETDescTipo", typeof(short));
                this.Columns.Add(this.columnDETDescTipo);
                this.columnDETDescVal = new DataColumn("DETDescVal", typeof(decimal));
                this.Columns.Add(this.columnDETDescVal);
                this.PrimaryKey = new DataColumn[] { this.columnEmpresaId, this.columnFECabId, this.columnFEFechaAlta, this.columnDETNroLinDet, this.columnDETDescId };
            }

            /// <summary>
            /// Internal accessors used by FEDetalleDetSubDescuentosRow.
            /// </summary>
            internal DataColumn EmpresaIdColumn
            {
                get { return this.columnEmpresaId; }
            }

            internal DataColumn FECabIdColumn
            {
                get { return this.columnFECabId; }
            }

            internal DataColumn FEFechaAltaColumn
            {
                get { return this.columnFEFechaAlta; }
            }

            internal DataColumn DETNroLinDetColumn
            {
                get { return this.columnDETNroLinDet; }
            }

            internal DataColumn DETDescIdColumn
            {
                get { return this.columnDETDescId; }
            }

            internal DataColumn DETDescTipoColumn
            {
                get { return this.columnDETDescTipo; }
            }

            internal DataColumn DETDescValColumn
            {
                get { return this.columnDETDescVal; }
            }

            /// <summary>
            /// Detached typed row, every cell DBNull until set.
            /// </summary>
            public FEDetalleDetSubDescuentosRow NewFEDetalleDetSubDescuentosRow()
            {
                return ((FEDetalleDetSubDescuentosRow)(this.NewRow()));
            }

            /// <summary>
            /// Enforces the five-part key and non-null key columns; nothing checks the row against
            /// FEDetalle.
            /// </summary>
            public void AddFEDetalleDetSubDescuentosRow(FEDetalleDetSubDescuentosRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Ensures rows created in or loaded into this table are FEDetalleDetSubDescuentosRow
            /// instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FEDetalleDetSubDescuentosRow(builder);
            }

            /// <summary>
            /// Element type for the row arrays this table creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FEDetalleDetSubDescuentosRow);
            }
        }

        public partial class FEReferenciaDataTable : DataTable
        {
            /// <summary>
            /// Ten columns keyed by the FEFactura key plus REFNroLinRef, so rows belong to a
            /// FEFactura key directly and not to a FEDetalle line.
            /// </summary>
            private DataColumn columnEmpresaId;
            private DataColumn columnFECabId;
            private DataColumn columnFEFechaAlta;
            /// <summary>
            /// short numbering within one FEFactura key; independent of DETNroLinDet, so
            /// REFNroLinRef 1 and DETNroLinDet 1 under the same FEFactura key do not clash.
            /// </summary>
            private DataColumn columnREFNroLinRef;
            /// <summary>
            /// REFIndGlobal and REFTpoDocRef are short values outside the key.
            /// </summary>
            private DataColumn columnREFIndGlobal;
            private DataColumn columnREFTpoDocRef;
            private DataColumn columnREFSerie;
            /// <summary>
            /// int column, so its typed setter accepts values up to 2147483647.
            /// </summary>
            private DataColumn columnREFNroCFERef;
            private DataColumn columnREFRazonRef;
            /// <summary>
            /// DateTime outside the key, so unlike FEFechaAlta its value can repeat across rows or
            /// stay DBNull after the row is added.
            /// </summary>
            private DataColumn columnREFFechaCFEref;

            /// <summary>
            /// Builds the ten columns in order, then the four-part key.
            /// </summary>
            public FEReferenciaDataTable()
            {
                this.TableName = "FEReferencia";
                this.columnEmpresaId = new DataColumn("EmpresaId", typeof(int));
                this.Columns.Add(this.columnEmpresaId);
                this.columnFECabId = new DataColumn("FECabId", typeof(long));
                this.Columns.Add(this.columnFECabId);
                this.columnFEFechaAlta = new DataColumn("FEFechaAlta", typeof(DateTime));
                this.Columns.Add(this.columnFEFechaAlta);
                this.columnREFNroLinRef = new DataColumn("REFNroLinRef", typeof(short));
                this.Columns.Add(this.columnREFNroLinRef);
                this.columnREFIndGlobal = new DataColumn("REFIndGlobal", typeof(short));
                this.Columns.Add(this.columnREFIndGlobal);
                this.columnREFTpoDocRef = new DataColumn("REFTpoDocRef", typeof(short));
                this.Columns.Add(this.columnREFTpoDocRef);
                this.columnREFSerie = new DataColumn("REFSerie", typeof(string));
                this.Columns.Add(this.columnREFSerie);
                this.columnREFNroCFERef = new DataColumn("REFNroCFERef", typeof(int));
                this.Columns.Add(this.columnREFNroCFERef);
                this.columnREFRazonRef = new DataColumn("REFRazonRef", typeof(string));
                this.Columns.Add(this.columnREFRazonRef);
                this.columnREFFechaCFEref = new DataColumn("REFFechaCFEref", typeof(DateTime));
                this.Columns.Add(this.columnREFFechaCFEref);
                // Example: FEFactura key (1, 100, t) can hold FEReferencia rows (1, 100, t, 1) and
                // (1, 100, t, 2); adding REFNroLinRef 1 again under that key throws
                // ConstraintException.
                this.PrimaryKey = new DataColumn[] { this.columnEmpresaId, this.columnFECabId, this.columnFEFechaAlta, this.columnREFNroLinRef };
            }

            /// <summary>
            /// Internal accessors read by FEReferenciaRow.
            /// </summary>
            internal DataColumn EmpresaIdColumn
            {
                get { return this.columnEmpresaId; }
            }

            internal DataColumn FECabIdColumn
            {
                get { return this.columnFECabId; }
            }

            internal DataColumn FEFechaAltaColumn
            {
                get { return this.columnFEFechaAlta; }
            }

            internal DataColumn REFNroLinRefColumn
            {
                get { return this.columnREFNroLinRef; }
            }

            internal DataColumn REFIndGlobalColumn
            {
                get { return this.columnREFIndGlobal; }
            }

            internal DataColumn REFTpoDocRefColumn
            {
                get { return this.columnREFTpoDocRef; }
            }

            internal DataColumn REFSerieColumn
            {
                get { return this.columnREFSerie; }
            }

            internal DataColumn REFNroCFERefColumn
            {
                get { return this.columnREFNroCFERef; }
            }

            internal DataColumn REFRazonRefColumn
            {
                get { return this.columnREFRazonRef; }
            }

            internal DataColumn REFFechaCFErefColumn
            {
                get { return this.columnREFFechaCFEref; }
            }

            /// <summary>
            /// Detached FEReferenciaRow; the caller copies the FEFactura key values into it.
            /// </summary>
            public FEReferenciaRow NewFEReferenciaRow()
            {
                return ((FEReferenciaRow)(this.NewRow()));
            }

            /// <summary>
            /// Adds the row and enforces its four-part key; no FEFactura row is looked up.
            /// </summary>
            public void AddFEReferenciaRow(FEReferenciaRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builder override so that FEReferencia rows are FEReferenciaRow instances.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FEReferenciaRow(builder);
            }

            /// <summary>
            /// Row type for arrays such as the result of FEReferencia.Select().
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(FEReferenciaRow);
            }
        }

        public partial class FEFacturaRow : DataRow
        {
            /// <summary>
            /// Typed table cached once from Table in the constructor; a DataRow stays with the
            /// table that created it, so the cache remains valid for the row's whole life.
            /// </summary>
            private FEFacturaDataTable tableFEFactura;

            /// <summary>
            /// internal, so code outside this assembly cannot construct FEFacturaRow directly and
            /// gets rows from NewFEFacturaRow, NewRow or data loading.
            /// </summary>
            internal FEFacturaRow(DataRowBuilder rb) : base(rb)
            {
                // Table is already set by the base constructor and the builder comes from a
                // FEFacturaDataTable, so this cast succeeds.
                this.tableFEFactura = ((FEFacturaDataTable)(this.Table));
            }

            /// <summary>
            /// Getter pattern shared by every property below: the row indexer returns the stored
            /// object, or DBNull.Value when unset, and the cast to the column's type turns DBNull
            /// into InvalidCastException, rethrown as StrongTypingException with the original as
            /// inner exception. Because each column's DataType matches its cast, a failed cast here
            /// comes only from DBNull.
            /// </summary>
            public int EmpresaId
            {
                get
                {
                    // Only InvalidCastException is caught; other exceptions, such as
                    // DeletedRowInaccessibleException when the row has been deleted, propagate
                    // unchanged.
                    try
                    {
                        // Unboxing needs the exact type; an int column stores Int32 objects, so
                        // (int) succeeds for any non-null value.
                        return ((int)(this[this.tableFEFactura.EmpresaIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        // The Spanish message names both the column and the table, which matters
                        // because EmpresaId exists in all five tables.
                        throw new StrongTypingException("El valor de la columna 'EmpresaId' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                // Writes through the indexer, which raises ColumnChanging and, once the row is in
                // the table, checks the key: outside BeginEdit, changing EmpresaId so the key
                // equals another row's throws ConstraintException immediately.
                set { this[this.tableFEFactura.EmpresaIdColumn] = value; }
            }

            /// <summary>
            /// As a key column FECabId is non-nullable once the row is in the table, so this getter
            /// throws StrongTypingException only on a detached row that was never given a value.
            /// </summary>
            public long FECabId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEFactura.FECabIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FECabId' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FECabIdColumn] = value; }
            }

            /// <summary>
            /// Key comparison of DateTime values uses ticks, so the value set here must be copied
            /// exactly into FEDetalle, FEDetalleDETCodItems, FEDetalleDetSubDescuentos and
            /// FEReferencia rows for their keys to line up.
            /// </summary>
            public DateTime FEFechaAlta
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEFactura.FEFechaAltaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFechaAlta' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEFechaAltaColumn] = value; }
            }

            /// <summary>
            /// Strings follow the same rule: (string)DBNull.Value throws InvalidCastException, so
            /// an unset string column throws StrongTypingException instead of returning null.
            /// </summary>
            public string FEFacturaIdUnico
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEFacturaIdUnicoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFacturaIdUnico' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEFacturaIdUnicoColumn] = value; }
            }

            public string FEFinInterfase
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEFinInterfaseColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFinInterfase' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEFinInterfaseColumn] = value; }
            }

            /// <summary>
            /// Returned as a short; no conversion to bool happens here, so callers compare the
            /// number themselves.
            /// </summary>
            public short FEFacturaSincronizada
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEFacturaSincronizadaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFacturaSincronizada' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEFacturaSincronizadaColumn] = value; }
            }

            public short FEFacturaEsExterna
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEFacturaEsExternaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFacturaEsExterna' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEFacturaEsExternaColumn] = value; }
            }

            public short FEIDDocTipoCFE
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEIDDocTipoCFEColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocTipoCFE' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocTipoCFEColumn] = value; }
            }

            public string FEIDDocSerie
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEIDDocSerieColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocSerie' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocSerieColumn] = value; }
            }

            /// <summary>
            /// long unboxing; the column stores Int64 objects, so the cast reads the full value
            /// without narrowing.
            /// </summary>
            public long FEIDDocNro
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEFactura.FEIDDocNroColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocNro' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocNroColumn] = value; }
            }

            public DateTime FEIDDocFchEmis
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEFactura.FEIDDocFchEmisColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocFchEmis' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocFchEmisColumn] = value; }
            }

            public short FEIDDocMntBruto
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEIDDocMntBrutoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocMntBruto' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocMntBrutoColumn] = value; }
            }

            public short FEIDDocFmaPago
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEIDDocFmaPagoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocFmaPago' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocFmaPagoColumn] = value; }
            }

            public string FEIDDocClauVenta
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEIDDocClauVentaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocClauVenta' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocClauVentaColumn] = value; }
            }

            public short FEIDDocViaTransp
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEIDDocViaTranspColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocViaTransp' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocViaTranspColumn] = value; }
            }

            public short FEIDDocModVenta
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEIDDocModVentaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEIDDocModVenta' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEIDDocModVentaColumn] = value; }
            }

            /// <summary>
            /// Read as decimal with the full precision that was stored.
            /// </summary>
            public decimal FEEMIRUCEmisor
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FEEMIRUCEmisorColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMIRUCEmisor' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMIRUCEmisorColumn] = value; }
            }

            public string FEEMIRznSoc
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMIRznSocColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMIRznSoc' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMIRznSocColumn] = value; }
            }

            public string FEEMICorreoEmisor
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMICorreoEmisorColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMICorreoEmisor' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMICorreoEmisorColumn] = value; }
            }

            public short FEEMICdgDGISucur
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FEEMICdgDGISucurColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMICdgDGISucur' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMICdgDGISucurColumn] = value; }
            }

            public string FEEMIEmiSucursal
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMIEmiSucursalColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMIEmiSucursal' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMIEmiSucursalColumn] = value; }
            }

            public string FEEMIDomFiscal
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMIDomFiscalColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMIDomFiscal' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMIDomFiscalColumn] = value; }
            }

            public string FEEMICiudad
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMICiudadColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMICiudad' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMICiudadColumn] = value; }
            }

            public string FEEMIDepartamento
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEEMIDepartamentoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEEMIDepartamento' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEEMIDepartamentoColumn] = value; }
            }

            /// <summary>
            /// One of six FEFactura columns with an Is...Null helper; call IsFERECTipoDocRecepNull
            /// first when the value may be missing, since this getter throws on DBNull.
            /// </summary>
            public short FERECTipoDocRecep
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FERECTipoDocRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECTipoDocRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECTipoDocRecepColumn] = value; }
            }

            public string FERECCodPaisRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECCodPaisRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECCodPaisRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECCodPaisRecepColumn] = value; }
            }

            public string FERECDocRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECDocRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECDocRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECDocRecepColumn] = value; }
            }

            public string FERECRznSocRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECRznSocRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECRznSocRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECRznSocRecepColumn] = value; }
            }

            public string FERECDirRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECDirRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECDirRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECDirRecepColumn] = value; }
            }

            public string FERECCiudadRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECCiudadRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECCiudadRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECCiudadRecepColumn] = value; }
            }

            public string FERECDeptoRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECDeptoRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECDeptoRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECDeptoRecepColumn] = value; }
            }

            public string FERECPaisRecep
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECPaisRecepColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECPaisRecep' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECPaisRecepColumn] = value; }
            }

            /// <summary>
            /// int column without a helper; when FERECCP may be unset, test it with
            /// IsNull("FERECCP") before reading.
            /// </summary>
            public int FERECCP
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEFactura.FERECCPColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECCP' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECCPColumn] = value; }
            }

            public string FERECInfoAdicional
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECInfoAdicionalColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECInfoAdicional' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECInfoAdicionalColumn] = value; }
            }

            public string FERECLugarDestEnt
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECLugarDestEntColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECLugarDestEnt' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECLugarDestEntColumn] = value; }
            }

            public string FERECCompraId
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FERECCompraIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FERECCompraId' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FERECCompraIdColumn] = value; }
            }

            public string FETOTTpoMoneda
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FETOTTpoMonedaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTTpoMoneda' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTTpoMonedaColumn] = value; }
            }

            public decimal FETOTTpoCambio
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTTpoCambioColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTTpoCambio' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTTpoCambioColumn] = value; }
            }

            public decimal FETOTMntNoGrv
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntNoGrvColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntNoGrv' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntNoGrvColumn] = value; }
            }

            public decimal FETOTMntExpoyAsim
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntExpoyAsimColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntExpoyAsim' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntExpoyAsimColumn] = value; }
            }

            public decimal FETOTMntNetoIvaTasaMin
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntNetoIvaTasaMinColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntNetoIvaTasaMin' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntNetoIvaTasaMinColumn] = value; }
            }

            public decimal FETOTMntNetoIVATasaBasica
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntNetoIVATasaBasicaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntNetoIVATasaBasica' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntNetoIVATasaBasicaColumn] = value; }
            }

            public decimal FETOTIVATasaMin
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTIVATasaMinColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTIVATasaMin' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTIVATasaMinColumn] = value; }
            }

            public decimal FETOTIVATasaBasica
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTIVATasaBasicaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTIVATasaBasica' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTIVATasaBasicaColumn] = value; }
            }

            public decimal FETOTMntIVATasaMin
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntIVATasaMinColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntIVATasaMin' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntIVATasaMinColumn] = value; }
            }

            public decimal FETOTMntIVATasaBasica
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntIVATasaBasicaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntIVATasaBasica' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntIVATasaBasicaColumn] = value; }
            }

            public decimal FETOTMntTotal
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntTotalColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntTotal' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntTotalColumn] = value; }
            }

            /// <summary>
            /// Returned as stored; nothing compares it with the number of FEDetalle rows under this
            /// key.
            /// </summary>
            public short FETOTCantLinDet
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEFactura.FETOTCantLinDetColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTCantLinDet' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTCantLinDetColumn] = value; }
            }

            public decimal FETOTMontoNF
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMontoNFColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMontoNF' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMontoNFColumn] = value; }
            }

            public decimal FETOTMntPagar
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEFactura.FETOTMntPagarColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FETOTMntPagar' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FETOTMntPagarColumn] = value; }
            }

            /// <summary>
            /// Last property of FEFacturaRow; FEAdenda, like every column without a helper, has to
            /// be checked with IsNull before reading when it may be unset.
            /// </summary>
            public string FEAdenda
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEFactura.FEAdendaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEAdenda' de la tabla 'FEFactura' es DBNull.", e);
                    }
                }
                set { this[this.tableFEFactura.FEAdendaColumn] = value; }
            }

            /// <summary>
            /// The six Is...Null methods wrap DataRow.IsNull for FEREC columns only, letting
            /// callers test before reading and so avoid StrongTypingException; every other column
            /// needs IsNull with its name.
            /// </summary>
            public bool IsFERECTipoDocRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECTipoDocRecepColumn);
            }

            /// <summary>
            /// True when FERECDocRecep holds DBNull; an empty string counts as a value and gives
            /// false.
            /// </summary>
            public bool IsFERECDocRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECDocRecepColumn);
            }

            /// <summary>
            /// Guards FERECRznSocRecep on its own; it does not look at FERECDocRecep.
            /// </summary>
            public bool IsFERECRznSocRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECRznSocRecepColumn);
            }

            /// <summary>
            /// Tests FERECCodPaisRecep; FERECPaisRecep is a separate column and has no helper.
            /// </summary>
            public bool IsFERECCodPaisRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECCodPaisRecepColumn);
            }

            /// <summary>
            /// Tests FERECCiudadRecep; FERECDirRecep has no matching helper.
            /// </summary>
            public bool IsFERECCiudadRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECCiudadRecepColumn);
            }

            /// <summary>
            /// Last helper, for FERECDeptoRecep; like the other five it reports on the row's
            /// current value.
            /// </summary>
            public bool IsFERECDeptoRecepNull()
            {
                return this.IsNull(this.tableFEFactura.FERECDeptoRecepColumn);
            }
        }

        public partial class FEDetalleRow : DataRow
        {
            /// <summary>
            /// Cached FEDetalleDataTable, set from Table once; the getters reach cells through its
            /// column accessors.
            /// </summary>
            private FEDetalleDataTable tableFEDetalle;

            /// <summary>
            /// Reachable only through FEDetalleDataTable's builder override.
            /// </summary>
            internal FEDetalleRow(DataRowBuilder rb) : base(rb)
            {
                // Table is set by base(rb), so this cast runs after the base constructor has
                // attached the row.
                this.tableFEDetalle = ((FEDetalleDataTable)(this.Table));
            }

            /// <summary>
            /// EmpresaId here is a separate column from FEFactura's; to tie a FEDetalle row to its
            /// FEFactura row, copy EmpresaId, FECabId and FEFechaAlta from it.
            /// </summary>
            public int EmpresaId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEDetalle.EmpresaIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'EmpresaId' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.EmpresaIdColumn] = value; }
            }

            public long FECabId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEDetalle.FECabIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FECabId' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.FECabIdColumn] = value; }
            }

            public DateTime FEFechaAlta
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEDetalle.FEFechaAltaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFechaAlta' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.FEFechaAltaColumn] = value; }
            }

            /// <summary>
            /// short key column; the typed setter accepts only short, so an int counter must be
            /// cast, and an unchecked cast of a count past 32767 wraps to a negative number.
            /// </summary>
            public short DETNroLinDet
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalle.DETNroLinDetColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETNroLinDet' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETNroLinDetColumn] = value; }
            }

            /// <summary>
            /// short outside the key, returned as stored.
            /// </summary>
            public short DETIndFact
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalle.DETIndFactColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETIndFact' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETIndFactColumn] = value; }
            }

            public string DETNomItem
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEDetalle.DETNomItemColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETNomItem' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETNomItemColumn] = value; }
            }

            /// <summary>
            /// decimal, so fractional values such as 2.5 read back exactly.
            /// </summary>
            public decimal DETCantidad
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalle.DETCantidadColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETCantidad' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETCantidadColumn] = value; }
            }

            public string DETUniMed
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEDetalle.DETUniMedColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETUniMed' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETUniMedColumn] = value; }
            }

            public decimal DETPrecioUnitario
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalle.DETPrecioUnitarioColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETPrecioUnitario' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETPrecioUnitarioColumn] = value; }
            }

            /// <summary>
            /// DETDescuentoPct and DETDescuentoMonto are stored independently; neither getter
            /// derives one from the other or from DETPrecioUnitario.
            /// </summary>
            public decimal DETDescuentoPct
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalle.DETDescuentoPctColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETDescuentoPct' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETDescuentoPctColumn] = value; }
            }

            public decimal DETDescuentoMonto
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalle.DETDescuentoMontoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETDescuentoMonto' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalle.DETDescuentoMontoColumn] = value; }
            }

            /// <summary>
            /// Read as stored; it is not recomputed from DETCantidad and DETPrecioUnitario, so
            /// changing those leaves it as it was.
            /// </summary>
            public decimal DETMontoItem
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalle.DETMontoItemColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETMontoItem' de la tabla 'FEDetalle' es DBNull.", e);
                    }
                }
                // Like the other decimal setters it accepts any decimal, negatives included.
                set { this[this.tableFEDetalle.DETMontoItemColumn] = value; }
            }
        }

        public partial class FEDetalleDETCodItemsRow : DataRow
        {
            /// <summary>
            /// Typed table cache for FEDetalleDETCodItems rows.
            /// </summary>
            private FEDetalleDETCodItemsDataTable tableFEDetalleDETCodItems;

            /// <summary>
            /// Built only through the owning table's builder.
            /// </summary>
            internal FEDetalleDETCodItemsRow(DataRowBuilder rb) : base(rb)
            {
                this.tableFEDetalleDETCodItems = ((FEDetalleDETCodItemsDataTable)(this.Table));
            }

            /// <summary>
            /// Key part copied from the FEDetalle row it belongs to; cast errors report table
            /// 'FEDetalleDETCodItems'.
            /// </summary>
            public int EmpresaId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEDetalleDETCodItems.EmpresaIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'EmpresaId' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.EmpresaIdColumn] = value; }
            }

            public long FECabId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEDetalleDETCodItems.FECabIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FECabId' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.FECabIdColumn] = value; }
            }

            public DateTime FEFechaAlta
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEDetalleDETCodItems.FEFechaAltaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFechaAlta' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.FEFechaAltaColumn] = value; }
            }

            public short DETNroLinDet
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalleDETCodItems.DETNroLinDetColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETNroLinDet' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.DETNroLinDetColumn] = value; }
            }

            /// <summary>
            /// Fifth key column; left unset it throws NoNullAllowedException on add and
            /// StrongTypingException when a detached row is read.
            /// </summary>
            public short DETCodItemId
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalleDETCodItems.DETCodItemIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETCodItemId' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.DETCodItemIdColumn] = value; }
            }

            /// <summary>
            /// String outside the key; an unset value throws on read, and no helper method tests
            /// it.
            /// </summary>
            public string DETTpoCod
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEDetalleDETCodItems.DETTpoCodColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETTpoCod' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.DETTpoCodColumn] = value; }
            }

            /// <summary>
            /// The setter stores the string as given; with no MaxLength on the column, any length
            /// is kept.
            /// </summary>
            public string DETCod
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEDetalleDETCodItems.DETCodColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETCod' de la tabla 'FEDetalleDETCodItems' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDETCodItems.DETCodColumn] = value; }
            }
        }

        public partial class FEDetalleDetSubDescuentosRow : DataRow
        {
            /// <summary>
            /// Typed table cache for FEDetalleDetSubDescuentos rows.
            /// </summary>
            private FEDetalleDetSubDescuentosDataTable tableFEDetalleDetSubDescuentos;

            internal FEDetalleDetSubDescuentosRow(DataRowBuilder rb) : base(rb)
            {
                this.tableFEDetalleDetSubDescuentos = ((FEDetalleDetSubDescuentosDataTable)(this.Table));
            }

            /// <summary>
            /// EmpresaId copied from the FEDetalle row; the exception message names table
            /// 'FEDetalleDetSubDescuentos'.
            /// </summary>
            public int EmpresaId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEDetalleDetSubDescuentos.EmpresaIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'EmpresaId' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.EmpresaIdColumn] = value; }
            }

            public long FECabId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEDetalleDetSubDescuentos.FECabIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FECabId' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.FECabIdColumn] = value; }
            }

            public DateTime FEFechaAlta
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEDetalleDetSubDescuentos.FEFechaAltaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFechaAlta' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.FEFechaAltaColumn] = value; }
            }

            public short DETNroLinDet
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalleDetSubDescuentos.DETNroLinDetColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETNroLinDet' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.DETNroLinDetColumn] = value; }
            }

            /// <summary>
            /// Key part numbering the rows within one FEDetalle key.
            /// </summary>
            public short DETDescId
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalleDetSubDescuentos.DETDescIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETDescId' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.DETDescIdColumn] = value; }
            }

            /// <summary>
            /// Returned as the stored short, with no mapping to named values.
            /// </summary>
            public short DETDescTipo
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEDetalleDetSubDescuentos.DETDescTipoColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETDescTipo' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.DETDescTipoColumn] = value; }
            }

            /// <summary>
            /// Decimal returned as stored; like every other property it throws
            /// StrongTypingException when unset.
            /// </summary>
            public decimal DETDescVal
            {
                get
                {
                    try
                    {
                        return ((decimal)(this[this.tableFEDetalleDetSubDescuentos.DETDescValColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'DETDescVal' de la tabla 'FEDetalleDetSubDescuentos' es DBNull.", e);
                    }
                }
                set { this[this.tableFEDetalleDetSubDescuentos.DETDescValColumn] = value; }
            }
        }

        public partial class FEReferenciaRow : DataRow
        {
            /// <summary>
            /// Typed table cache for FEReferencia rows.
            /// </summary>
            private FEReferenciaDataTable tableFEReferencia;

            /// <summary>
            /// Constructed only by FEReferenciaDataTable.NewRowFromBuilder.
            /// </summary>
            internal FEReferenciaRow(DataRowBuilder rb) : base(rb)
            {
                this.tableFEReferencia = ((FEReferenciaDataTable)(this.Table));
            }

            /// <summary>
            /// EmpresaId, FECabId and FEFechaAlta here repeat the FEFactura key; this table has no
            /// DETNroLinDet.
            /// </summary>
            public int EmpresaId
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEReferencia.EmpresaIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'EmpresaId' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.EmpresaIdColumn] = value; }
            }

            public long FECabId
            {
                get
                {
                    try
                    {
                        return ((long)(this[this.tableFEReferencia.FECabIdColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FECabId' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.FECabIdColumn] = value; }
            }

            public DateTime FEFechaAlta
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEReferencia.FEFechaAltaColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'FEFechaAlta' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.FEFechaAltaColumn] = value; }
            }

            /// <summary>
            /// Fourth and last key column of FEReferencia.
            /// </summary>
            public short REFNroLinRef
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEReferencia.REFNroLinRefColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFNroLinRef' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFNroLinRefColumn] = value; }
            }

            /// <summary>
            /// short outside the key; no helper tests it for DBNull.
            /// </summary>
            public short REFIndGlobal
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEReferencia.REFIndGlobalColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFIndGlobal' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFIndGlobalColumn] = value; }
            }

            public short REFTpoDocRef
            {
                get
                {
                    try
                    {
                        return ((short)(this[this.tableFEReferencia.REFTpoDocRefColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFTpoDocRef' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFTpoDocRefColumn] = value; }
            }

            public string REFSerie
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEReferencia.REFSerieColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFSerie' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFSerieColumn] = value; }
            }

            /// <summary>
            /// int; unboxing with (int) matches the column's Int32 storage.
            /// </summary>
            public int REFNroCFERef
            {
                get
                {
                    try
                    {
                        return ((int)(this[this.tableFEReferencia.REFNroCFERefColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFNroCFERef' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFNroCFERefColumn] = value; }
            }

            public string REFRazonRef
            {
                get
                {
                    try
                    {
                        return ((string)(this[this.tableFEReferencia.REFRazonRefColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFRazonRef' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                set { this[this.tableFEReferencia.REFRazonRefColumn] = value; }
            }

            /// <summary>
            /// DateTime outside the key; it may stay DBNull after the row is added, in which case
            /// this getter throws.
            /// </summary>
            public DateTime REFFechaCFEref
            {
                get
                {
                    try
                    {
                        return ((DateTime)(this[this.tableFEReferencia.REFFechaCFErefColumn]));
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("El valor de la columna 'REFFechaCFEref' de la tabla 'FEReferencia' es DBNull.", e);
                    }
                }
                // Writing through this setter on a deleted row throws
                // DeletedRowInaccessibleException, as every setter in this DataSet does.
                set { this[this.tableFEReferencia.REFFechaCFErefColumn] = value; }
            }
        }
    }
}
