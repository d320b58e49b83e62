/*
 * Exposes Entity Framework queries over the model's entity sets, built lazily once per context and
 * cached. Each getter builds its ObjectQuery on first read with CreateObjectSet, may chain Include
 * paths for eager loading and an Entity SQL filter on Borrado, and stores the result in a backing
 * field that later reads on the same context reuse. For a given entity, the variants differ only
 * in whether related entities are included and whether rows with Borrado true are dropped. Plain
 * names mostly include and filter, a leading underscore drops the filter, Empty drops the
 * includes, and _Empty drops both. Only the query definition is cached, so each enumeration still
 * runs against the database.
 */
using System.Data.Objects;

namespace MileLio.Entities
{
    /// <summary>
    /// There are no comments for MileLio.Entities.MileLioEntities in the schema.
    /// </summary>
    public partial class MileLioEntities : ObjectContext
    {
        #region Metadata
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>

        public ObjectQuery<Documento> DocumentoSet
        {
            // Builds the query only on the first read, when the backing field is still null; every
            // later read returns that same instance. Settings changed on it by one caller, such as
            // MergeOption, therefore carry over to every later caller of this property.
            get {
                if ((_documentoSet == null))
                {
                    // The entity set name passed to CreateObjectSet must match the container, and
                    // each Include string must match a navigation property on Documento. The
                    // compiler checks neither. These eight single-step paths are eager loaded in
                    // the same SQL statement, so each Documento comes back with Empresa, Moneda,
                    // POS, Sucursal and the rest already populated.
                    _documentoSet = CreateObjectSet<Documento>("DocumentoSet").Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData");
                    // Entity SQL predicate using the default alias it. Where returns a new query,
                    // so assigning the result back is what keeps the filter. The filter only
                    // restricts the root Documento rows: an included Empresa or Sucursal is still
                    // loaded even when its own Borrado is true.
                    _documentoSet = _documentoSet.Where("it.Borrado = false");
                }
                // A caller that composes further Where, OrderBy or Include calls on this value
                // gets a new query, so the cached instance stays as built above.
                return _documentoSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Documento> _DocumentoSet
        {
            // Has the same include chain as DocumentoSet but its own backing field and no Borrado
            // filter. A document with Borrado true is missing from DocumentoSet but returned here,
            // with the same eight related entities loaded.
            get {
                if ((_All_documentoSet == null))
                {
                    _All_documentoSet = CreateObjectSet<Documento>("DocumentoSet").Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData");
                }
                return _All_documentoSet;
            }
        }
        /// <summary>
        /// Bare Documento query with no include paths and no filter. It returns every row, deleted
        /// or not, and leaves navigation properties unloaded by the query.
        /// </summary>
        public ObjectQuery<Documento> _EmptyDocumentoSet
        {
            get {
                if ((_EmptyAll_documentoSet == null))
                {
                    // Nothing is chained here, so the stored object is the ObjectSet that
                    // CreateObjectSet returns, exposed only through its ObjectQuery base type.
                    _EmptyAll_documentoSet = CreateObjectSet<Documento>("DocumentoSet");
                }
                return _EmptyAll_documentoSet;
            }
        }

        /// <summary>
        /// Link rows between documents and forms, without either end loaded. Neither variant for
        /// this set applies a Borrado filter.
        /// </summary>
        public ObjectQuery<DocumentoFormulario> EmptyDocumentoFormularioSet
        {
            get {
                if ((_empty_documentoFormularioSet == null))
                {
                    _empty_documentoFormularioSet = CreateObjectSet<DocumentoFormulario>("DocumentoFormularioSet");
                }
                return _empty_documentoFormularioSet;
            }
        }

        public ObjectQuery<DocumentoFormulario> DocumentoFormularioSet
        {
            get {
                if ((_documentoFormularioSet == null))
                {
                    // Loads both ends of each link, Documento and Formulario, in one query. There
                    // is no filter, so links whose Documento has Borrado true are returned and
                    // that Documento is loaded as well.
                    _documentoFormularioSet = CreateObjectSet<DocumentoFormulario>("DocumentoFormularioSet").Include("Documento").Include("Formulario");
                }
                return _documentoFormularioSet;
            }
        }

        /// <summary>
        /// Unlike most Empty properties, this one keeps the Borrado filter while skipping includes.
        /// It returns only live companies and loads none of their related entities.
        /// </summary>
        public ObjectQuery<Empresa> EmptyEmpresaSet
        {
            get {
                if ((_empty_empresaSet == null))
                {
                    _empty_empresaSet = CreateObjectSet<Empresa>("EmpresaSet");
                    _empty_empresaSet = _empty_empresaSet.Where("it.Borrado = false");
                }
                return _empty_empresaSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Empresa> EmpresaSet
        {
            get {
                if ((_empresaSet == null))
                {
                    // Nine single-step paths are included. Imagen is not among them, unlike in
                    // _EmpresaSet, so this query leaves Empresa.Imagen unpopulated.
                    _empresaSet = CreateObjectSet<Empresa>("EmpresaSet").Include("Direccion").Include("GrupoComercial").Include("ImpuestoIVA").Include("ListaPrecioValuacionSaldos").Include("Moneda").Include("ConfiguracionContable").Include("Pais").Include("TipoDocumentoIdentidadDefault").Include("TerminoPagoDefault");
                    // The filter composes on the query that already carries the include paths. It
                    // restricts only the Empresa rows, not the included Pais, Moneda,
                    // GrupoComercial or the others.
                    _empresaSet = _empresaSet.Where("it.Borrado = false");
                }
                return _empresaSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Empresa> _EmpresaSet
        {
            // Differs from EmpresaSet in two ways: rows with Borrado true are kept, and Imagen is
            // added to the list, giving ten include paths.
            get {
                if ((_All_empresaSet == null))
                {
                    _All_empresaSet = CreateObjectSet<Empresa>("EmpresaSet").Include("Direccion").Include("GrupoComercial").Include("Imagen").Include("ImpuestoIVA").Include("ListaPrecioValuacionSaldos").Include("Moneda").Include("ConfiguracionContable").Include("Pais").Include("TipoDocumentoIdentidadDefault").Include("TerminoPagoDefault");
                }
                return _All_empresaSet;
            }
        }
        /// <summary>
        /// Bare Empresa query with neither includes nor the Borrado filter, the only company
        /// variant that returns deleted rows without their related data.
        /// </summary>
        public ObjectQuery<Empresa> _EmptyEmpresaSet
        {
            get {
                if ((_EmptyAll_empresaSet == null))
                {
                    _EmptyAll_empresaSet = CreateObjectSet<Empresa>("EmpresaSet");
                }
                return _EmptyAll_empresaSet;
            }
        }

        /// <summary>
        /// Neither Encuesta property chains an Include or Where. EmptyEncuestaSet and EncuestaSet
        /// therefore build the same query, each cached in its own field.
        /// </summary>
        public ObjectQuery<Encuesta> EmptyEncuestaSet
        {
            get {
                if ((_empty_encuestaSet == null))
                {
                    _empty_encuestaSet = CreateObjectSet<Encuesta>("EncuestaSet");
                }
                return _empty_encuestaSet;
            }
        }

        public ObjectQuery<Encuesta> EncuestaSet
        {
            get {
                if ((_encuestaSet == null))
                {
                    _encuestaSet = CreateObjectSet<Encuesta>("EncuestaSet");
                }
                return _encuestaSet;
            }
        }

        /// <summary>
        /// Answer-option rows without their TipoPregunta loaded.
        /// </summary>
        public ObjectQuery<EncuestaPregRespuesta> EmptyEncuestaPregRespuestaSet
        {
            get {
                if ((_empty_encuestaPregRespuestaSet == null))
                {
                    _empty_encuestaPregRespuestaSet = CreateObjectSet<EncuestaPregRespuesta>("EncuestaPregRespuestaSet");
                }
                return _empty_encuestaPregRespuestaSet;
            }
        }

        public ObjectQuery<EncuestaPregRespuesta> EncuestaPregRespuestaSet
        {
            get {
                if ((_encuestaPregRespuestaSet == null))
                {
                    // Eager loads the TipoPregunta of each answer option in the same query.
                    _encuestaPregRespuestaSet = CreateObjectSet<EncuestaPregRespuesta>("EncuestaPregRespuestaSet").Include("TipoPregunta");
                }
                return _encuestaPregRespuestaSet;
            }
        }

        public ObjectQuery<EncuestaPregunta> EmptyEncuestaPreguntaSet
        {
            get {
                if ((_empty_encuestaPreguntaSet == null))
                {
                    _empty_encuestaPreguntaSet = CreateObjectSet<EncuestaPregunta>("EncuestaPreguntaSet");
                }
                return _empty_encuestaPreguntaSet;
            }
        }

        /// <summary>
        /// Question rows with no related entities loaded.
        /// </summary>
        public ObjectQuery<EncuestaPregunta> EncuestaPreguntaSet
        {
            get {
                if ((_encuestaPreguntaSet == null))
                {
                    // Loads each question with its Encuesta and TipoPregunta. Each path covers one
                    // navigation step, so nothing reached through Encuesta is loaded by this
                    // query.
                    _encuestaPreguntaSet = CreateObjectSet<EncuestaPregunta>("EncuestaPreguntaSet").Include("Encuesta").Include("TipoPregunta");
                }
                return _encuestaPreguntaSet;
            }
        }

        public ObjectQuery<EncuestaResultPreg> EmptyEncuestaResultPregSet
        {
            get {
                if ((_empty_encuestaResultPregSet == null))
                {
                    _empty_encuestaResultPregSet = CreateObjectSet<EncuestaResultPreg>("EncuestaResultPregSet");
                }
                return _empty_encuestaResultPregSet;
            }
        }

        /// <summary>
        /// Result-per-question rows with none of their four references loaded.
        /// </summary>
        public ObjectQuery<EncuestaResultPreg> EncuestaResultPregSet
        {
            get {
                if ((_encuestaResultPregSet == null))
                {
                    // Four single-step paths are loaded for each row: Respuesta, Pregunta,
                    // Resultado and Producto. Deeper paths such as the question's TipoPregunta
                    // would need a dotted Include string and are not requested here.
                    _encuestaResultPregSet = CreateObjectSet<EncuestaResultPreg>("EncuestaResultPregSet").Include("Respuesta").Include("Pregunta").Include("Resultado").Include("Producto");
                }
                return _encuestaResultPregSet;
            }
        }

        public ObjectQuery<EncuestaResultado> EmptyEncuestaResultadoSet
        {
            get {
                if ((_empty_encuestaResultadoSet == null))
                {
                    _empty_encuestaResultadoSet = CreateObjectSet<EncuestaResultado>("EncuestaResultadoSet");
                }
                return _empty_encuestaResultadoSet;
            }
        }

        public ObjectQuery<EncuestaResultado> EncuestaResultadoSet
        {
            get {
                if ((_encuestaResultadoSet == null))
                {
                    // Loads each survey result with its Encuesta, Sucursal and Usuario. No Borrado
                    // filter applies in either variant.
                    _encuestaResultadoSet = CreateObjectSet<EncuestaResultado>("EncuestaResultadoSet").Include("Encuesta").Include("Sucursal").Include("Usuario");
                }
                return _encuestaResultadoSet;
            }
        }

        public ObjectQuery<EncuestaTipoPregunta> EmptyEncuestaTipoPreguntaSet
        {
            get {
                if ((_empty_encuestaTipoPreguntaSet == null))
                {
                    _empty_encuestaTipoPreguntaSet = CreateObjectSet<EncuestaTipoPregunta>("EncuestaTipoPreguntaSet");
                }
                return _empty_encuestaTipoPreguntaSet;
            }
        }

        public ObjectQuery<EncuestaTipoPregunta> EncuestaTipoPreguntaSet
        {
            get {
                if ((_encuestaTipoPreguntaSet == null))
                {
                    _encuestaTipoPreguntaSet = CreateObjectSet<EncuestaTipoPregunta>("EncuestaTipoPreguntaSet");
                }
                return _encuestaTipoPreguntaSet;
            }
        }

        /// <summary>
        /// EntradaSalida rows with no related entities loaded.
        /// </summary>
        public ObjectQuery<EntradaSalida> EmptyEntradaSalidaSet
        {
            get {
                if ((_empty_entradaSalidaSet == null))
                {
                    _empty_entradaSalidaSet = CreateObjectSet<EntradaSalida>("EntradaSalidaSet");
                }
                return _empty_entradaSalidaSet;
            }
        }

        public ObjectQuery<EntradaSalida> EntradaSalidaSet
        {
            get {
                if ((_entradaSalidaSet == null))
                {
                    // Each row comes with its Sucursal, Usuario and TipoEmpleado loaded.
                    _entradaSalidaSet = CreateObjectSet<EntradaSalida>("EntradaSalidaSet").Include("Sucursal").Include("Usuario").Include("TipoEmpleado");
                }
                return _entradaSalidaSet;
            }
        }

        public ObjectQuery<EnvioVenta> EmptyEnvioVentaSet
        {
            get {
                if ((_empty_envioVentaSet == null))
                {
                    _empty_envioVentaSet = CreateObjectSet<EnvioVenta>("EnvioVentaSet");
                }
                return _empty_envioVentaSet;
            }
        }

        public ObjectQuery<EnvioVenta> EnvioVentaSet
        {
            get {
                if ((_envioVentaSet == null))
                {
                    // DireccionFacturacion and DireccionEnvio are separate navigation properties,
                    // each loaded through its own path. A shipment with both set comes back with
                    // both objects populated.
                    _envioVentaSet = CreateObjectSet<EnvioVenta>("EnvioVentaSet").Include("DireccionFacturacion").Include("DireccionEnvio");
                }
                return _envioVentaSet;
            }
        }

        /// <summary>
        /// EstructuraUnidadGestion rows with no related entities loaded.
        /// </summary>
        public ObjectQuery<EstructuraUnidadGestion> EmptyEstructuraUnidadGestionSet
        {
            get {
                if ((_empty_estructuraUnidadGestionSet == null))
                {
                    _empty_estructuraUnidadGestionSet = CreateObjectSet<EstructuraUnidadGestion>("EstructuraUnidadGestionSet");
                }
                return _empty_estructuraUnidadGestionSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<EstructuraUnidadGestion> EstructuraUnidadGestionSet
        {
            get {
                if ((_estructuraUnidadGestionSet == null))
                {
                    // Includes Categoria, UnidadGestion and ValorDefecto, each one step deep from
                    // the row.
                    _estructuraUnidadGestionSet = CreateObjectSet<EstructuraUnidadGestion>("EstructuraUnidadGestionSet").Include("Categoria").Include("UnidadGestion").Include("ValorDefecto");
                }
                return _estructuraUnidadGestionSet;
            }
        }

        /// <summary>
        /// Invoice lines without their header or product data loaded.
        /// </summary>
        public ObjectQuery<FacturaLinea> EmptyFacturaLineaSet
        {
            get {
                if ((_empty_facturaLineaSet == null))
                {
                    _empty_facturaLineaSet = CreateObjectSet<FacturaLinea>("FacturaLineaSet");
                }
                return _empty_facturaLineaSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FacturaLinea> FacturaLineaSet
        {
            get {
                if ((_facturaLineaSet == null))
                {
                    // Loads each line with its Factura header, SKUEmpresa, UnidadVenta and
                    // ImpuestoIVA. Because the paths are single-step, nothing under SKUEmpresa or
                    // Factura is loaded.
                    _facturaLineaSet = CreateObjectSet<FacturaLinea>("FacturaLineaSet").Include("Factura").Include("SKUEmpresa").Include("UnidadVenta").Include("ImpuestoIVA");
                }
                return _facturaLineaSet;
            }
        }

        /// <summary>
        /// Payment rows without any of their related references loaded.
        /// </summary>
        public ObjectQuery<FacturaMedioPago> EmptyFacturaMedioPagoSet
        {
            get {
                if ((_empty_facturaMedioPagoSet == null))
                {
                    _empty_facturaMedioPagoSet = CreateObjectSet<FacturaMedioPago>("FacturaMedioPagoSet");
                }
                return _empty_facturaMedioPagoSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FacturaMedioPago> FacturaMedioPagoSet
        {
            get {
                if ((_facturaMedioPagoSet == null))
                {
                    // Eleven single-step paths are included, so one query returns each payment
                    // with all of its related references. Each Include adds joins to the generated
                    // SQL, and since this instance is shared, a path added here widens the query
                    // for every caller of this property.
                    _facturaMedioPagoSet = CreateObjectSet<FacturaMedioPago>("FacturaMedioPagoSet").Include("Factura").Include("Cotizacion").Include("Moneda").Include("ChequeBanco").Include("TarjetaCreditoBanco").Include("TarjetaFidFidelizacionCliente").Include("TarjetaCreditoPlanPagos").Include("TarjetaCreditoPromocionFinanciera").Include("TipoMedioPago").Include("Vale").Include("DocDevolucionIVAPromo");
                }
                return _facturaMedioPagoSet;
            }
        }

        /// <summary>
        /// This bare variant still applies the Borrado filter, so deleted FallaMercaderia rows are
        /// excluded even though TipoFalla is not loaded.
        /// </summary>
        public ObjectQuery<FallaMercaderia> EmptyFallaMercaderiaSet
        {
            get {
                if ((_empty_fallaMercaderiaSet == null))
                {
                    _empty_fallaMercaderiaSet = CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet");
                    _empty_fallaMercaderiaSet = _empty_fallaMercaderiaSet.Where("it.Borrado = false");
                }
                return _empty_fallaMercaderiaSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FallaMercaderia> FallaMercaderiaSet
        {
            get {
                if ((_fallaMercaderiaSet == null))
                {
                    // TipoFalla is the only related entity loaded.
                    _fallaMercaderiaSet = CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet").Include("TipoFalla");
                    // Drops rows with Borrado true. The included TipoFalla itself is not filtered.
                    _fallaMercaderiaSet = _fallaMercaderiaSet.Where("it.Borrado = false");
                }
                return _fallaMercaderiaSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FallaMercaderia> _FallaMercaderiaSet
        {
            get {
                if ((_All_fallaMercaderiaSet == null))
                {
                    // Same include as FallaMercaderiaSet, but rows with Borrado true are kept.
                    _All_fallaMercaderiaSet = CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet").Include("TipoFalla");
                }
                return _All_fallaMercaderiaSet;
            }
        }
        /// <summary>
        /// Bare, unfiltered FallaMercaderia query cached in its own field.
        /// </summary>
        public ObjectQuery<FallaMercaderia> _EmptyFallaMercaderiaSet
        {
            get {
                if ((_EmptyAll_fallaMercaderiaSet == null))
                {
                    _EmptyAll_fallaMercaderiaSet = CreateObjectSet<FallaMercaderia>("FallaMercaderiaSet");
                }
                return _EmptyAll_fallaMercaderiaSet;
            }
        }

        /// <summary>
        /// Live FidelizacionCliente rows only, with no related entities loaded.
        /// </summary>
        public ObjectQuery<FidelizacionCliente> EmptyFidelizacionClienteSet
        {
            get {
                if ((_empty_fidelizacionClienteSet == null))
                {
                    _empty_fidelizacionClienteSet = CreateObjectSet<FidelizacionCliente>("FidelizacionClienteSet");
                    _empty_fidelizacionClienteSet = _empty_fidelizacionClienteSet.Where("it.Borrado = false");
                }
                return _empty_fidelizacionClienteSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FidelizacionCliente> FidelizacionClienteSet
        {
            get {
                if ((_fidelizacionClienteSet == null))
                {
                    // Loads each row with its ClienteRetail and TarjetaFidelizacion.
                    _fidelizacionClienteSet = CreateObjectSet<FidelizacionCliente>("FidelizacionClienteSet").Include("ClienteRetail").Include("TarjetaFidelizacion");
                    // Excludes rows whose Borrado is true. The included ClienteRetail and
                    // TarjetaFidelizacion are loaded regardless of their own flags.
                    _fidelizacionClienteSet = _fidelizacionClienteSet.Where("it.Borrado = false");
                }
                return _fidelizacionClienteSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FidelizacionCliente> _FidelizacionClienteSet
        {
            get {
                if ((_All_fidelizacionClienteSet == null))
                {
                    // Same two includes without the filter, so deleted rows are returned too.
                    _All_fidelizacionClienteSet = CreateObjectSet<FidelizacionCliente>("FidelizacionClienteSet").Include("ClienteRetail").Include("TarjetaFidelizacion");
                }
                return _All_fidelizacionClienteSet;
            }
        }
        /// <summary>
        /// Bare FidelizacionCliente query with no includes and no filter.
        /// </summary>
        public ObjectQuery<FidelizacionCliente> _EmptyFidelizacionClienteSet
        {
            get {
                if ((_EmptyAll_fidelizacionClienteSet == null))
                {
                    _EmptyAll_fidelizacionClienteSet = CreateObjectSet<FidelizacionCliente>("FidelizacionClienteSet");
                }
                return _EmptyAll_fidelizacionClienteSet;
            }
        }

        public ObjectQuery<Financiera> EmptyFinancieraSet
        {
            get {
                if ((_empty_financieraSet == null))
                {
                    _empty_financieraSet = CreateObjectSet<Financiera>("FinancieraSet");
                }
                return _empty_financieraSet;
            }
        }

        /// <summary>
        /// No include or filter is chained, so this builds the same query as EmptyFinancieraSet.
        /// </summary>
        public ObjectQuery<Financiera> FinancieraSet
        {
            get {
                if ((_financieraSet == null))
                {
                    _financieraSet = CreateObjectSet<Financiera>("FinancieraSet");
                }
                return _financieraSet;
            }
        }

        public ObjectQuery<Funcion> EmptyFuncionSet
        {
            get {
                if ((_empty_funcionSet == null))
                {
                    _empty_funcionSet = CreateObjectSet<Funcion>("FuncionSet");
                }
                return _empty_funcionSet;
            }
        }

        /// <summary>
        /// Each Funcion comes with its FuncionAgrupador loaded.
        /// </summary>
        public ObjectQuery<Funcion> FuncionSet
        {
            get {
                if ((_funcionSet == null))
                {
                    _funcionSet = CreateObjectSet<Funcion>("FuncionSet").Include("FuncionAgrupador");
                }
                return _funcionSet;
            }
        }

        public ObjectQuery<FuncionAgrupador> EmptyFuncionAgrupadorSet
        {
            get {
                if ((_empty_funcionAgrupadorSet == null))
                {
                    _empty_funcionAgrupadorSet = CreateObjectSet<FuncionAgrupador>("FuncionAgrupadorSet");
                }
                return _empty_funcionAgrupadorSet;
            }
        }

        public ObjectQuery<FuncionAgrupador> FuncionAgrupadorSet
        {
            get {
                if ((_funcionAgrupadorSet == null))
                {
                    // Include loads a single navigation step, so each row gets its
                    // FuncionAgrupadorPadre but none of that entity's own navigation properties
                    // through this path.
                    _funcionAgrupadorSet = CreateObjectSet<FuncionAgrupador>("FuncionAgrupadorSet").Include("FuncionAgrupadorPadre");
                }
                return _funcionAgrupadorSet;
            }
        }

        public ObjectQuery<GadgetUsuario> EmptyGadgetUsuarioSet
        {
            get {
                if ((_empty_gadgetUsuarioSet == null))
                {
                    _empty_gadgetUsuarioSet = CreateObjectSet<GadgetUsuario>("GadgetUsuarioSet");
                }
                return _empty_gadgetUsuarioSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<GadgetUsuario> GadgetUsuarioSet
        {
            get {
                if ((_gadgetUsuarioSet == null))
                {
                    // Loads each row with its GadgetWindow and Usuario.
                    _gadgetUsuarioSet = CreateObjectSet<GadgetUsuario>("GadgetUsuarioSet").Include("GadgetWindow").Include("Usuario");
                }
                return _gadgetUsuarioSet;
            }
        }

        public ObjectQuery<GadgetWindowUsuario> EmptyGadgetWindowUsuarioSet
        {
            get {
                if ((_empty_gadgetWindowUsuarioSet == null))
                {
                    _empty_gadgetWindowUsuarioSet = CreateObjectSet<GadgetWindowUsuario>("GadgetWindowUsuarioSet");
                }
                return _empty_gadgetWindowUsuarioSet;
            }
        }

        public ObjectQuery<GadgetWindowUsuario> GadgetWindowUsuarioSet
        {
            get {
                if ((_gadgetWindowUsuarioSet == null))
                {
                    // Usuario is the only related entity loaded.
                    _gadgetWindowUsuarioSet = CreateObjectSet<GadgetWindowUsuario>("GadgetWindowUsuarioSet").Include("Usuario");
                }
                return _gadgetWindowUsuarioSet;
            }
        }

        public ObjectQuery<GrupoComercial> EmptyGrupoComercialSet
        {
            get {
                if ((_empty_grupoComercialSet == null))
                {
                    _empty_grupoComercialSet = CreateObjectSet<GrupoComercial>("GrupoComercialSet");
                }
                return _empty_grupoComercialSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<GrupoComercial> GrupoComercialSet
        {
            get {
                if ((_grupoComercialSet == null))
                {
                    // No includes or filter, so this is equivalent to EmptyGrupoComercialSet.
                    _grupoComercialSet = CreateObjectSet<GrupoComercial>("GrupoComercialSet");
                }
                return _grupoComercialSet;
            }
        }

        public ObjectQuery<GrupoSucursales> EmptyGrupoSucursalesSet
        {
            get {
                if ((_empty_grupoSucursalesSet == null))
                {
                    _empty_grupoSucursalesSet = CreateObjectSet<GrupoSucursales>("GrupoSucursalesSet");
                }
                return _empty_grupoSucursalesSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<GrupoSucursales> GrupoSucursalesSet
        {
            get {
                if ((_grupoSucursalesSet == null))
                {
                    // No includes or filter, so this is equivalent to EmptyGrupoSucursalesSet.
                    _grupoSucursalesSet = CreateObjectSet<GrupoSucursales>("GrupoSucursalesSet");
                }
                return _grupoSucursalesSet;
            }
        }

        public ObjectQuery<Imagen> EmptyImagenSet
        {
            get {
                if ((_empty_imagenSet == null))
                {
                    _empty_imagenSet = CreateObjectSet<Imagen>("ImagenSet");
                }
                return _empty_imagenSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Imagen> ImagenSet
        {
            get {
                if ((_imagenSet == null))
                {
                    // Plain Imagen query with no includes or filter.
                    _imagenSet = CreateObjectSet<Imagen>("ImagenSet");
                }
                return _imagenSet;
            }
        }

        public ObjectQuery<FormularioNumerador> EmptyFormularioNumeradorSet
        {
            get {
                if ((_empty_formularioNumeradorSet == null))
                {
                    _empty_formularioNumeradorSet = CreateObjectSet<FormularioNumerador>("FormularioNumeradorSet");
                }
                return _empty_formularioNumeradorSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<FormularioNumerador> FormularioNumeradorSet
        {
            get {
                if ((_formularioNumeradorSet == null))
                {
                    // Each FormularioNumerador comes with its Sucursal loaded.
                    _formularioNumeradorSet = CreateObjectSet<FormularioNumerador>("FormularioNumeradorSet").Include("Sucursal");
                }
                return _formularioNumeradorSet;
            }
        }

        /// <summary>
        /// Impuesto keeps the Borrado filter in its Empty variant as well.
        /// </summary>
        public ObjectQuery<Impuesto> EmptyImpuestoSet
        {
            get {
                if ((_empty_impuestoSet == null))
                {
                    _empty_impuestoSet = CreateObjectSet<Impuesto>("ImpuestoSet");
                    _empty_impuestoSet = _empty_impuestoSet.Where("it.Borrado = false");
                }
                return _empty_impuestoSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Impuesto> ImpuestoSet
        {
            get {
                if ((_impuestoSet == null))
                {
                    // No Impuesto variant chains an Include, so this differs from EmptyImpuestoSet
                    // only in the field that caches it.
                    _impuestoSet = CreateObjectSet<Impuesto>("ImpuestoSet");
                    // Excludes rows whose Borrado is true.
                    _impuestoSet = _impuestoSet.Where("it.Borrado = false");
                }
                return _impuestoSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<Impuesto> _ImpuestoSet
        {
            get {
                if ((_All_impuestoSet == null))
                {
                    // Unfiltered, so rows with Borrado true are included.
                    _All_impuestoSet = CreateObjectSet<Impuesto>("ImpuestoSet");
                }
                return _All_impuestoSet;
            }
        }
        /// <summary>
        /// Builds the same unfiltered query as _ImpuestoSet, cached in a separate field.
        /// </summary>
        public ObjectQuery<Impuesto> _EmptyImpuestoSet
        {
            get {
                if ((_EmptyAll_impuestoSet == null))
                {
                    _EmptyAll_impuestoSet = CreateObjectSet<Impuesto>("ImpuestoSet");
                }
                return _EmptyAll_impuestoSet;
            }
        }

        public ObjectQuery<Indice> EmptyIndiceSet
        {
            get {
                if ((_empty_indiceSet == null))
                {
                    _empty_indiceSet = CreateObjectSet<Indice>("IndiceSet");
                }
                return _empty_indiceSet;
            }
        }

        /// <summary>
        /// No includes or filter, so this matches EmptyIndiceSet.
        /// </summary>
        public ObjectQuery<Indice> IndiceSet
        {
            get {
                if ((_indiceSet == null))
                {
                    _indiceSet = CreateObjectSet<Indice>("IndiceSet");
                }
                return _indiceSet;
            }
        }

        public ObjectQuery<IndiceValor> EmptyIndiceValorSet
        {
            get {
                if ((_empty_indiceValorSet == null))
                {
                    _empty_indiceValorSet = CreateObjectSet<IndiceValor>("IndiceValorSet");
                }
                return _empty_indiceValorSet;
            }
        }

        public ObjectQuery<IndiceValor> IndiceValorSet
        {
            get {
                if ((_indiceValorSet == null))
                {
                    // Loads each value with its Empresa and Indice. Neither is filtered on
                    // Borrado.
                    _indiceValorSet = CreateObjectSet<IndiceValor>("IndiceValorSet").Include("Empresa").Include("Indice");
                }
                return _indiceValorSet;
            }
        }

        public ObjectQuery<Inventario> EmptyInventarioSet
        {
            get {
                if ((_empty_inventarioSet == null))
                {
                    _empty_inventarioSet = CreateObjectSet<Inventario>("InventarioSet");
                }
                return _empty_inventarioSet;
            }
        }

        public ObjectQuery<Inventario> InventarioSet
        {
            get {
                if ((_inventarioSet == null))
                {
                    // Loads each inventory with its Deposito, DepositoUbicacion, UnidadGestion and
                    // UsuarioResponsable.
                    _inventarioSet = CreateObjectSet<Inventario>("InventarioSet").Include("Deposito").Include("DepositoUbicacion").Include("UnidadGestion").Include("UsuarioResponsable");
                }
                return _inventarioSet;
            }
        }

        public ObjectQuery<InventarioSKU> EmptyInventarioSKUSet
        {
            get {
                if ((_empty_inventarioSKUSet == null))
                {
                    _empty_inventarioSKUSet = CreateObjectSet<InventarioSKU>("InventarioSKUSet");
                }
                return _empty_inventarioSKUSet;
            }
        }

        public ObjectQuery<InventarioSKU> InventarioSKUSet
        {
            get {
                if ((_inventarioSKUSet == null))
                {
                    // Each InventarioSKU comes with its parent Inventario and its SKUEmpresa.
                    _inventarioSKUSet = CreateObjectSet<InventarioSKU>("InventarioSKUSet").Include("Inventario").Include("SKUEmpresa");
                }
                return _inventarioSKUSet;
            }
        }

        public ObjectQuery<InventarioSKUUnidadFisica> EmptyInventarioSKUUnidadFisicaSet
        {
            get {
                if ((_empty_inventarioSKUUnidadFisicaSet == null))
                {
                    _empty_inventarioSKUUnidadFisicaSet = CreateObjectSet<InventarioSKUUnidadFisica>("InventarioSKUUnidadFisicaSet");
                }
                return _empty_inventarioSKUUnidadFisicaSet;
            }
        }

        public ObjectQuery<InventarioSKUUnidadFisica> InventarioSKUUnidadFisicaSet
        {
            get {
                if ((_inventarioSKUUnidadFisicaSet == null))
                {
                    // Loads each row with its InventarioSKU and UnidadFisica. The Inventario above
                    // the InventarioSKU is a second step and is not loaded by these paths.
                    _inventarioSKUUnidadFisicaSet = CreateObjectSet<InventarioSKUUnidadFisica>("InventarioSKUUnidadFisicaSet").Include("InventarioSKU").Include("UnidadFisica");
                }
                return _inventarioSKUUnidadFisicaSet;
            }
        }

        public ObjectQuery<Liquidacion> EmptyLiquidacionSet
        {
            get {
                if ((_empty_liquidacionSet == null))
                {
                    _empty_liquidacionSet = CreateObjectSet<Liquidacion>("LiquidacionSet");
                }
                return _empty_liquidacionSet;
            }
        }

        public ObjectQuery<Liquidacion> LiquidacionSet
        {
            get {
                if ((_liquidacionSet == null))
                {
                    // Each path covers one navigation step, so LiquidacionAnterior is loaded but
                    // none of its own navigation properties are.
                    _liquidacionSet = CreateObjectSet<Liquidacion>("LiquidacionSet").Include("Empresa").Include("LiquidacionAnterior");
                }
                return _liquidacionSet;
            }
        }

        public ObjectQuery<LiquidacionProducto> EmptyLiquidacionProductoSet
        {
            get {
                if ((_empty_liquidacionProductoSet == null))
                {
                    _empty_liquidacionProductoSet = CreateObjectSet<LiquidacionProducto>("LiquidacionProductoSet");
                }
                return _empty_liquidacionProductoSet;
            }
        }

        public ObjectQuery<LiquidacionProducto> LiquidacionProductoSet
        {
            get {
                if ((_liquidacionProductoSet == null))
                {
                    // Loads each row with its Liquidacion and Producto.
                    _liquidacionProductoSet = CreateObjectSet<LiquidacionProducto>("LiquidacionProductoSet").Include("Liquidacion").Include("Producto");
                }
                return _liquidacionProductoSet;
            }
        }

        public ObjectQuery<LiquidacionSKU> EmptyLiquidacionSKUSet
        {
            get {
                if ((_empty_liquidacionSKUSet == null))
                {
                    _empty_liquidacionSKUSet = CreateObjectSet<LiquidacionSKU>("LiquidacionSKUSet");
                }
                return _empty_liquidacionSKUSet;
            }
        }

        public ObjectQuery<LiquidacionSKU> LiquidacionSKUSet
        {
            get {
                if ((_liquidacionSKUSet == null))
                {
                    // Loads each row with its LiquidacionProducto and SKUEmpresa. The Liquidacion
                    // reached through LiquidacionProducto is not loaded by these single-step
                    // paths.
                    _liquidacionSKUSet = CreateObjectSet<LiquidacionSKU>("LiquidacionSKUSet").Include("LiquidacionProducto").Include("SKUEmpresa");
                }
                return _liquidacionSKUSet;
            }
        }

        /// <summary>
        /// Bare price-list query that keeps the Borrado filter.
        /// </summary>
        public ObjectQuery<ListaPrecio> EmptyListaPrecioSet
        {
            get {
                if ((_empty_listaPrecioSet == null))
                {
                    _empty_listaPrecioSet = CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                    _empty_listaPrecioSet = _empty_listaPrecioSet.Where("it.Borrado = false");
                }
                return _empty_listaPrecioSet;
            }
        }

        public ObjectQuery<ListaPrecio> ListaPrecioSet
        {
            get {
                if ((_listaPrecioSet == null))
                {
                    // Includes Empresa, ListaBase, Moneda and Temporada. ListaBase is loaded one
                    // step only, so whatever it points to further is not brought in.
                    _listaPrecioSet = CreateObjectSet<ListaPrecio>("ListaPrecioSet").Include("Empresa").Include("ListaBase").Include("Moneda").Include("Temporada");
                    // Excludes rows with Borrado true. An included ListaBase is loaded even if its
                    // own flag is true.
                    _listaPrecioSet = _listaPrecioSet.Where("it.Borrado = false");
                }
                return _listaPrecioSet;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>

        public ObjectQuery<ListaPrecio> _ListaPrecioSet
        {
            get {
                if ((_All_listaPrecioSet == null))
                {
                    // Same four includes without the filter, so deleted price lists are returned
                    // too.
                    _All_listaPrecioSet = CreateObjectSet<ListaPrecio>("ListaPrecioSet").Include("Empresa").Include("ListaBase").Include("Moneda").Include("Temporada");
                }
                return _All_listaPrecioSet;
            }
        }
        /// <summary>
        /// Bare, unfiltered ListaPrecio query.
        /// </summary>
        public ObjectQuery<ListaPrecio> _EmptyListaPrecioSet
        {
            get {
                if ((_EmptyAll_listaPrecioSet == null))
                {
                    _EmptyAll_listaPrecioSet = CreateObjectSet<ListaPrecio>("ListaPrecioSet");
                }
                return _EmptyAll_listaPrecioSet;
            }
        }

        public ObjectQuery<ListaPrecioBase> EmptyListaPrecioBaseSet
        {
            get {
                if ((_empty_listaPrecioBaseSet == null))
                {
                    _empty_listaPrecioBaseSet = CreateObjectSet<ListaPrecioBase>("ListaPrecioBaseSet");
                }
                return _empty_listaPrecioBaseSet;
            }
        }

        public ObjectQuery<ListaPrecioBase> ListaPrecioBaseSet
        {
            get {
                if ((_listaPrecioBaseSet == null))
                {
                    // Neither ListaPrecioBase variant filters on Borrado. The included ListaPrecio
                    // is loaded even when that price list is marked deleted.
                    _listaPrecioBaseSet = CreateObjectSet<ListaPrecioBase>("ListaPrecioBaseSet").Include("ListaPrecio");
                }
                return _listaPrecioBaseSet;
            }
        }

        #endregion
    }
}
