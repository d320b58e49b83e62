/*
 * Lazily builds and caches Entity Framework queries, one per property. Each getter calls
 * CreateObjectSet with an entity set name on its first access and keeps the result in a backing
 * field, so later gets on the same context return that stored query. Most entities have a
 * plain-named property that eager-loads related entities with Include, and an Empty-prefixed one
 * that loads only the entity itself. For some entities both of these add an Entity SQL Where on
 * Borrado = false. Underscore-prefixed variants drop that condition, except for the client and
 * employee types, where they keep only rows with Borrado = true. The cached values are query
 * definitions, not result lists, so each enumeration runs the query again.
 */
using System.Data.Objects;

namespace MileLio.Entities
{
    /// <summary>
    /// Entity sets of the model whose fields are declared in MileLioEntitiesManager.partial.cs
    /// and whose properties no other fragment of the context holds.
    /// </summary>
    public partial class MileLioEntities
    {
        /// <summary>
        /// On the first get on this context, creates the ValorCategoriaSet query with no related
        /// entities and stores it. Every later get returns that same ObjectQuery instance.
        /// Composing further operators onto it yields a new query and leaves the cached one
        /// unchanged.
        /// </summary>
        public ObjectQuery<ValorCategoria> EmptyValorCategoriaSet
        {
            get
            {
                // A null field is the only sign that the query has not been built yet. None of
                // these getters sets a field back to null, so the first query built is reused for
                // as long as this context instance lives.
                if (_empty_valorCategoriaSet == null)
                {
                    // CreateObjectSet resolves the string among the context's entity sets, so it
                    // must match the set's name in the model. Here that name differs from the
                    // property name EmptyValorCategoriaSet.
                    _empty_valorCategoriaSet = this.CreateObjectSet<ValorCategoria>("ValorCategoriaSet");
                    // Where with an Entity SQL string returns a new ObjectQuery rather than
                    // changing the set, which is why the result is assigned back to the field. The
                    // name it is the default ObjectQuery gives the current row, so it.Borrado
                    // refers to each ValorCategoria's Borrado property.
                    _empty_valorCategoriaSet = _empty_valorCategoriaSet.Where("it.Borrado = false");
                }
                return _empty_valorCategoriaSet;
            }
        }

        /// <summary>
        /// Returns the same rows as EmptyValorCategoriaSet, only those with Borrado false. The
        /// difference is that each ValorCategoria arrives with its Categoria and ValorPadre
        /// navigation properties already populated by this one query.
        /// </summary>
        public ObjectQuery<ValorCategoria> ValorCategoriaSet
        {
            get
            {
                if (_valorCategoriaSet == null)
                {
                    // Include paths are plain strings that the compiler does not check. They must
                    // name navigation properties of ValorCategoria, so renaming one in the model
                    // means changing the string here and in _ValorCategoriaSet too.
                    _valorCategoriaSet = this.CreateObjectSet<ValorCategoria>("ValorCategoriaSet").Include("Categoria").Include("ValorPadre");
                    // The filter is composed onto the query that Include returned, so the stored
                    // query keeps both Include paths as well as the Borrado condition.
                    _valorCategoriaSet = _valorCategoriaSet.Where("it.Borrado = false");
                }
                return _valorCategoriaSet;
            }
        }

        /// <summary>
        /// Unfiltered twin of ValorCategoriaSet: the same two Include paths with no Borrado
        /// condition, so rows with Borrado true come back as well. Example: with three rows, one of
        /// them with Borrado true, this returns all three while ValorCategoriaSet returns two.
        /// </summary>
        public ObjectQuery<ValorCategoria> _ValorCategoriaSet
        {
            get
            {
                if (_All_valorCategoriaSet == null)
                {
                    _All_valorCategoriaSet = this.CreateObjectSet<ValorCategoria>("ValorCategoriaSet").Include("Categoria").Include("ValorPadre");
                }
                return _All_valorCategoriaSet;
            }
        }

        /// <summary>
        /// The widest and lightest ValorCategoria query: every row whatever its Borrado value, with
        /// no navigation loaded. It is held in its own field, so it is built independently of the
        /// other three ValorCategoria properties.
        /// </summary>
        public ObjectQuery<ValorCategoria> _EmptyValorCategoriaSet
        {
            get
            {
                if (_EmptyAll_valorCategoriaSet == null)
                {
                    _EmptyAll_valorCategoriaSet = this.CreateObjectSet<ValorCategoria>("ValorCategoriaSet");
                }
                return _EmptyAll_valorCategoriaSet;
            }
        }

        /// <summary>
        /// The VariableNegocio properties repeat the four-way split used for ValorCategoria. This
        /// one keeps the Borrado false filter and loads no related entity.
        /// </summary>
        public ObjectQuery<VariableNegocio> EmptyVariableNegocioSet
        {
            get
            {
                if (_empty_variableNegocioSet == null)
                {
                    _empty_variableNegocioSet = this.CreateObjectSet<VariableNegocio>("VariableNegocioSet");
                    _empty_variableNegocioSet = _empty_variableNegocioSet.Where("it.Borrado = false");
                }
                return _empty_variableNegocioSet;
            }
        }

        /// <summary>
        /// Adds the single Empresa path, so each result of this filtered query comes with its
        /// Empresa already loaded in the same round trip.
        /// </summary>
        public ObjectQuery<VariableNegocio> VariableNegocioSet
        {
            get
            {
                if (_variableNegocioSet == null)
                {
                    _variableNegocioSet = this.CreateObjectSet<VariableNegocio>("VariableNegocioSet").Include("Empresa");
                    _variableNegocioSet = _variableNegocioSet.Where("it.Borrado = false");
                }
                return _variableNegocioSet;
            }
        }

        /// <summary>
        /// Keeps the Empresa include but leaves out the Borrado condition. A VariableNegocio whose
        /// Borrado is true is returned here, but never by VariableNegocioSet or
        /// EmptyVariableNegocioSet.
        /// </summary>
        public ObjectQuery<VariableNegocio> _VariableNegocioSet
        {
            get
            {
                if (_All_variableNegocioSet == null)
                {
                    _All_variableNegocioSet = this.CreateObjectSet<VariableNegocio>("VariableNegocioSet").Include("Empresa");
                }
                return _All_variableNegocioSet;
            }
        }

        /// <summary>
        /// Holds the ObjectSet that CreateObjectSet returned, typed only as ObjectQuery. Callers
        /// see query operations only and would need a cast to reach the set's add or attach
        /// methods.
        /// </summary>
        public ObjectQuery<VariableNegocio> _EmptyVariableNegocioSet
        {
            get
            {
                if (_EmptyAll_variableNegocioSet == null)
                {
                    _EmptyAll_variableNegocioSet = this.CreateObjectSet<VariableNegocio>("VariableNegocioSet");
                }
                return _EmptyAll_variableNegocioSet;
            }
        }

        /// <summary>
        /// Filtered VendedorMayorista rows without related entities. Like the other Empty
        /// properties, it is cached in a field of its own and never shares its instance with
        /// VendedorMayoristaSet.
        /// </summary>
        public ObjectQuery<VendedorMayorista> EmptyVendedorMayoristaSet
        {
            get
            {
                if (_empty_vendedorMayoristaSet == null)
                {
                    _empty_vendedorMayoristaSet = this.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet");
                    _empty_vendedorMayoristaSet = _empty_vendedorMayoristaSet.Where("it.Borrado = false");
                }
                return _empty_vendedorMayoristaSet;
            }
        }

        /// <summary>
        /// Chains two Include calls, each adding one path, so Empleado and Zona are loaded with
        /// each VendedorMayorista in a single query. The Borrado false filter is then composed on
        /// top.
        /// </summary>
        public ObjectQuery<VendedorMayorista> VendedorMayoristaSet
        {
            get
            {
                if (_vendedorMayoristaSet == null)
                {
                    _vendedorMayoristaSet = this.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet").Include("Empleado").Include("Zona");
                    _vendedorMayoristaSet = _vendedorMayoristaSet.Where("it.Borrado = false");
                }
                return _vendedorMayoristaSet;
            }
        }

        /// <summary>
        /// Keeps the Empleado and Zona paths but applies no Borrado condition. A VendedorMayorista
        /// with Borrado true appears only here and in _EmptyVendedorMayoristaSet.
        /// </summary>
        public ObjectQuery<VendedorMayorista> _VendedorMayoristaSet
        {
            get
            {
                if (_All_vendedorMayoristaSet == null)
                {
                    _All_vendedorMayoristaSet = this.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet").Include("Empleado").Include("Zona");
                }
                return _All_vendedorMayoristaSet;
            }
        }

        /// <summary>
        /// Unfiltered VendedorMayorista rows with neither Empleado nor Zona loaded, built from the
        /// bare entity set.
        /// </summary>
        public ObjectQuery<VendedorMayorista> _EmptyVendedorMayoristaSet
        {
            get
            {
                if (_EmptyAll_vendedorMayoristaSet == null)
                {
                    _EmptyAll_vendedorMayoristaSet = this.CreateObjectSet<VendedorMayorista>("VendedorMayoristaSet");
                }
                return _EmptyAll_vendedorMayoristaSet;
            }
        }

        /// <summary>
        /// Filtered Zona query. ZonaSet below names no Include path, so it builds exactly the same
        /// definition, yet the two are cached as separate objects.
        /// </summary>
        public ObjectQuery<Zona> EmptyZonaSet
        {
            get
            {
                if (_empty_zonaSet == null)
                {
                    _empty_zonaSet = this.CreateObjectSet<Zona>("ZonaSet");
                    _empty_zonaSet = _empty_zonaSet.Where("it.Borrado = false");
                }
                return _empty_zonaSet;
            }
        }

        /// <summary>
        /// Applies only the Borrado false condition. Unlike ValorCategoriaSet or
        /// VariableNegocioSet, no navigation is eager-loaded for Zona.
        /// </summary>
        public ObjectQuery<Zona> ZonaSet
        {
            get
            {
                if (_zonaSet == null)
                {
                    _zonaSet = this.CreateObjectSet<Zona>("ZonaSet");
                    _zonaSet = _zonaSet.Where("it.Borrado = false");
                }
                return _zonaSet;
            }
        }

        /// <summary>
        /// Returns all Zona rows regardless of Borrado. Neither this nor _EmptyZonaSet has an
        /// Include, so the two build identical queries.
        /// </summary>
        public ObjectQuery<Zona> _ZonaSet
        {
            get
            {
                if (_All_zonaSet == null)
                {
                    _All_zonaSet = this.CreateObjectSet<Zona>("ZonaSet");
                }
                return _All_zonaSet;
            }
        }

        /// <summary>
        /// Second unfiltered Zona query, kept in its own field. Zona rows with Borrado true are
        /// visible only through this property and _ZonaSet.
        /// </summary>
        public ObjectQuery<Zona> _EmptyZonaSet
        {
            get
            {
                if (_EmptyAll_zonaSet == null)
                {
                    _EmptyAll_zonaSet = this.CreateObjectSet<Zona>("ZonaSet");
                }
                return _EmptyAll_zonaSet;
            }
        }

        /// <summary>
        /// No Borrado filter and no Include are applied to ALL_SKU_INFO. This Empty property and
        /// ALL_SKU_INFO below therefore return the same rows in the same shape, each from its own
        /// cached query.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO> EmptyALL_SKU_INFO
        {
            get
            {
                if (_empty_aLL_SKU_INFO == null)
                {
                    _empty_aLL_SKU_INFO = this.CreateObjectSet<ALL_SKU_INFO>("ALL_SKU_INFO");
                }
                return _empty_aLL_SKU_INFO;
            }
        }

        /// <summary>
        /// Inside this class, ALL_SKU_INFO names both this property and the entity type. In the
        /// generic arguments of ObjectQuery and CreateObjectSet only types are looked up, so there
        /// the name resolves to the type.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO> ALL_SKU_INFO
        {
            get
            {
                if (_aLL_SKU_INFO == null)
                {
                    _aLL_SKU_INFO = this.CreateObjectSet<ALL_SKU_INFO>("ALL_SKU_INFO");
                }
                return _aLL_SKU_INFO;
            }
        }

        /// <summary>
        /// Has the same unfiltered, include-free shape as ALL_SKU_INFO, applied to the
        /// ALL_SKU_INFO_CON_CATEGORIAS entity set.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> EmptyALL_SKU_INFO_CON_CATEGORIAS
        {
            get
            {
                if (_empty_aLL_SKU_INFO_CON_CATEGORIAS == null)
                {
                    _empty_aLL_SKU_INFO_CON_CATEGORIAS = this.CreateObjectSet<ALL_SKU_INFO_CON_CATEGORIAS>("ALL_SKU_INFO_CON_CATEGORIAS");
                }
                return _empty_aLL_SKU_INFO_CON_CATEGORIAS;
            }
        }

        /// <summary>
        /// Here too the property shares its name with the element type. The string passed to
        /// CreateObjectSet is the name that is actually resolved against the model.
        /// </summary>
        public ObjectQuery<ALL_SKU_INFO_CON_CATEGORIAS> ALL_SKU_INFO_CON_CATEGORIAS
        {
            get
            {
                if (_aLL_SKU_INFO_CON_CATEGORIAS == null)
                {
                    _aLL_SKU_INFO_CON_CATEGORIAS = this.CreateObjectSet<ALL_SKU_INFO_CON_CATEGORIAS>("ALL_SKU_INFO_CON_CATEGORIAS");
                }
                return _aLL_SKU_INFO_CON_CATEGORIAS;
            }
        }

        /// <summary>
        /// VW_Movimientos_Caja is read as it is: neither of its two properties adds a filter or
        /// related entities.
        /// </summary>
        public ObjectQuery<VW_Movimientos_Caja> EmptyVW_Movimientos_Caja
        {
            get
            {
                if (_empty_vW_Movimientos_Caja == null)
                {
                    _empty_vW_Movimientos_Caja = this.CreateObjectSet<VW_Movimientos_Caja>("VW_Movimientos_Caja");
                }
                return _empty_vW_Movimientos_Caja;
            }
        }

        /// <summary>
        /// Built identically to EmptyVW_Movimientos_Caja. Which of the two a caller reads decides
        /// only which cached instance it gets back.
        /// </summary>
        public ObjectQuery<VW_Movimientos_Caja> VW_Movimientos_Caja
        {
            get
            {
                if (_vW_Movimientos_Caja == null)
                {
                    _vW_Movimientos_Caja = this.CreateObjectSet<VW_Movimientos_Caja>("VW_Movimientos_Caja");
                }
                return _vW_Movimientos_Caja;
            }
        }

        /// <summary>
        /// Autorizacion rows with no navigation loaded. Neither Autorizacion property has a Borrado
        /// filter, so here the Empty prefix only means that no related entities are eager-loaded.
        /// </summary>
        public ObjectQuery<Autorizacion> EmptyAutorizacion
        {
            get
            {
                if (_empty_autorizacion == null)
                {
                    _empty_autorizacion = this.CreateObjectSet<Autorizacion>("Autorizacion");
                }
                return _empty_autorizacion;
            }
        }

        /// <summary>
        /// Four Include paths are chained and no Where follows. Every Autorizacion row is returned,
        /// each with all four related entities populated from the same query.
        /// </summary>
        public ObjectQuery<Autorizacion> Autorizacion
        {
            get
            {
                if (_autorizacion == null)
                {
                    // Each path string must match a navigation property name on Autorizacion
                    // exactly. A mismatch is not caught at compile time, only when Entity
                    // Framework processes the query.
                    _autorizacion = this.CreateObjectSet<Autorizacion>("Autorizacion").Include("UsuarioAutorizaSistema").Include("POS").Include("UsuarioAuditoria").Include("UsuarioAutorizaAccion");
                }
                return _autorizacion;
            }
        }

        /// <summary>
        /// DataImportFormat has neither a filter nor includes, so its two properties build the same
        /// query. Only the cached instance they return differs.
        /// </summary>
        public ObjectQuery<DataImportFormat> EmptyDataImportFormatSet
        {
            get
            {
                if (_empty_dataImportFormatSet == null)
                {
                    _empty_dataImportFormatSet = this.CreateObjectSet<DataImportFormat>("DataImportFormatSet");
                }
                return _empty_dataImportFormatSet;
            }
        }

        /// <summary>
        /// Returns every DataImportFormat row. It is stored as the ObjectSet itself, since no
        /// builder method is chained after CreateObjectSet.
        /// </summary>
        public ObjectQuery<DataImportFormat> DataImportFormatSet
        {
            get
            {
                if (_dataImportFormatSet == null)
                {
                    _dataImportFormatSet = this.CreateObjectSet<DataImportFormat>("DataImportFormatSet");
                }
                return _dataImportFormatSet;
            }
        }

        /// <summary>
        /// Bare ConfiguracionContableEmpresa rows, with no Borrado condition applied.
        /// </summary>
        public ObjectQuery<ConfiguracionContableEmpresa> EmptyConfiguracionContableEmpresaSet
        {
            get
            {
                if (_empty_configuracionContableEmpresaSet == null)
                {
                    _empty_configuracionContableEmpresaSet = this.CreateObjectSet<ConfiguracionContableEmpresa>("ConfiguracionContableEmpresaSet");
                }
                return _empty_configuracionContableEmpresaSet;
            }
        }

        /// <summary>
        /// Loads each ConfiguracionContableEmpresa with only its Empresa. All rows are returned
        /// because no Where is added.
        /// </summary>
        public ObjectQuery<ConfiguracionContableEmpresa> ConfiguracionContableEmpresaSet
        {
            get
            {
                if (_configuracionContableEmpresaSet == null)
                {
                    _configuracionContableEmpresaSet = this.CreateObjectSet<ConfiguracionContableEmpresa>("ConfiguracionContableEmpresaSet").Include("Empresa");
                }
                return _configuracionContableEmpresaSet;
            }
        }

        /// <summary>
        /// Lightweight variant that returns ConfiguracionContableTarjetaCredito rows with nothing
        /// else loaded.
        /// </summary>
        public ObjectQuery<ConfiguracionContableTarjetaCredito> EmptyConfiguracionContableTarjetaCreditoSet
        {
            get
            {
                if (_empty_configuracionContableTarjetaCreditoSet == null)
                {
                    _empty_configuracionContableTarjetaCreditoSet = this.CreateObjectSet<ConfiguracionContableTarjetaCredito>("ConfiguracionContableTarjetaCreditoSet");
                }
                return _empty_configuracionContableTarjetaCreditoSet;
            }
        }

        /// <summary>
        /// Three navigations are populated for each configuration row in the same query. Like its
        /// Empty counterpart, it applies no Borrado filter.
        /// </summary>
        public ObjectQuery<ConfiguracionContableTarjetaCredito> ConfiguracionContableTarjetaCreditoSet
        {
            get
            {
                if (_configuracionContableTarjetaCreditoSet == null)
                {
                    _configuracionContableTarjetaCreditoSet = this.CreateObjectSet<ConfiguracionContableTarjetaCredito>("ConfiguracionContableTarjetaCreditoSet").Include("CuentaContable").Include("Moneda").Include("TarjetaCredito");
                }
                return _configuracionContableTarjetaCreditoSet;
            }
        }

        /// <summary>
        /// Plain ConfiguracionContableUnidadGestion rows: the same rows as the full property,
        /// without any of its seven navigations.
        /// </summary>
        public ObjectQuery<ConfiguracionContableUnidadGestion> EmptyConfiguracionContableUnidadGestionSet
        {
            get
            {
                if (_empty_configuracionContableUnidadGestionSet == null)
                {
                    _empty_configuracionContableUnidadGestionSet = this.CreateObjectSet<ConfiguracionContableUnidadGestion>("ConfiguracionContableUnidadGestionSet");
                }
                return _empty_configuracionContableUnidadGestionSet;
            }
        }

        /// <summary>
        /// Seven Include paths make this one of the widest queries here. Each extra path enlarges
        /// the SQL Entity Framework generates and the data fetched per row, which
        /// EmptyConfiguracionContableUnidadGestionSet does not do.
        /// </summary>
        public ObjectQuery<ConfiguracionContableUnidadGestion> ConfiguracionContableUnidadGestionSet
        {
            get
            {
                if (_configuracionContableUnidadGestionSet == null)
                {
                    _configuracionContableUnidadGestionSet = this.CreateObjectSet<ConfiguracionContableUnidadGestion>("ConfiguracionContableUnidadGestionSet").Include("Calidad").Include("CuentaContable").Include("Empresa").Include("Moneda").Include("UnidadGestion").Include("ImpuestoIVA").Include("CuentaDescuentos");
                }
                return _configuracionContableUnidadGestionSet;
            }
        }

        /// <summary>
        /// ImpuestoEmpresa rows without related entities. There is no deletion filter here or in
        /// ImpuestoEmpresaSet.
        /// </summary>
        public ObjectQuery<ImpuestoEmpresa> EmptyImpuestoEmpresaSet
        {
            get
            {
                if (_empty_impuestoEmpresaSet == null)
                {
                    _empty_impuestoEmpresaSet = this.CreateObjectSet<ImpuestoEmpresa>("ImpuestoEmpresaSet");
                }
                return _empty_impuestoEmpresaSet;
            }
        }

        /// <summary>
        /// Returns the same unfiltered rows as EmptyImpuestoEmpresaSet, each with its
        /// CuentaContable, Empresa, Impuesto and Moneda populated.
        /// </summary>
        public ObjectQuery<ImpuestoEmpresa> ImpuestoEmpresaSet
        {
            get
            {
                if (_impuestoEmpresaSet == null)
                {
                    _impuestoEmpresaSet = this.CreateObjectSet<ImpuestoEmpresa>("ImpuestoEmpresaSet").Include("CuentaContable").Include("Empresa").Include("Impuesto").Include("Moneda");
                }
                return _impuestoEmpresaSet;
            }
        }

        /// <summary>
        /// Bare TipoMedioPagoEmpresa rows from their entity set.
        /// </summary>
        public ObjectQuery<TipoMedioPagoEmpresa> EmptyTipoMedioPagoEmpresaSet
        {
            get
            {
                if (_empty_tipoMedioPagoEmpresaSet == null)
                {
                    _empty_tipoMedioPagoEmpresaSet = this.CreateObjectSet<TipoMedioPagoEmpresa>("TipoMedioPagoEmpresaSet");
                }
                return _empty_tipoMedioPagoEmpresaSet;
            }
        }

        /// <summary>
        /// Four paths are loaded per row: three shared with TipoMovimientoCajaEmpresaSet below,
        /// plus TipoMedioPago.
        /// </summary>
        public ObjectQuery<TipoMedioPagoEmpresa> TipoMedioPagoEmpresaSet
        {
            get
            {
                if (_tipoMedioPagoEmpresaSet == null)
                {
                    _tipoMedioPagoEmpresaSet = this.CreateObjectSet<TipoMedioPagoEmpresa>("TipoMedioPagoEmpresaSet").Include("CuentaContable").Include("Empresa").Include("Moneda").Include("TipoMedioPago");
                }
                return _tipoMedioPagoEmpresaSet;
            }
        }

        /// <summary>
        /// Bare TipoMovimientoCajaEmpresa rows, unfiltered.
        /// </summary>
        public ObjectQuery<TipoMovimientoCajaEmpresa> EmptyTipoMovimientoCajaEmpresaSet
        {
            get
            {
                if (_empty_tipoMovimientoCajaEmpresaSet == null)
                {
                    _empty_tipoMovimientoCajaEmpresaSet = this.CreateObjectSet<TipoMovimientoCajaEmpresa>("TipoMovimientoCajaEmpresaSet");
                }
                return _empty_tipoMovimientoCajaEmpresaSet;
            }
        }

        /// <summary>
        /// Has the same four-path shape as TipoMedioPagoEmpresaSet, with TipoMovimientoCaja in
        /// place of TipoMedioPago. All rows are returned.
        /// </summary>
        public ObjectQuery<TipoMovimientoCajaEmpresa> TipoMovimientoCajaEmpresaSet
        {
            get
            {
                if (_tipoMovimientoCajaEmpresaSet == null)
                {
                    _tipoMovimientoCajaEmpresaSet = this.CreateObjectSet<TipoMovimientoCajaEmpresa>("TipoMovimientoCajaEmpresaSet").Include("CuentaContable").Include("Empresa").Include("Moneda").Include("TipoMovimientoCaja");
                }
                return _tipoMovimientoCajaEmpresaSet;
            }
        }

        /// <summary>
        /// Reads VWNotificacionesSet unchanged. VWNotificacionesSet below is an identical query
        /// kept in a separate field.
        /// </summary>
        public ObjectQuery<VWNotificaciones> EmptyVWNotificacionesSet
        {
            get
            {
                if (_empty_vWNotificacionesSet == null)
                {
                    _empty_vWNotificacionesSet = this.CreateObjectSet<VWNotificaciones>("VWNotificacionesSet");
                }
                return _empty_vWNotificacionesSet;
            }
        }

        /// <summary>
        /// No filter and no includes, so the result is the entity set exactly as CreateObjectSet
        /// opened it.
        /// </summary>
        public ObjectQuery<VWNotificaciones> VWNotificacionesSet
        {
            get
            {
                if (_vWNotificacionesSet == null)
                {
                    _vWNotificacionesSet = this.CreateObjectSet<VWNotificaciones>("VWNotificacionesSet");
                }
                return _vWNotificacionesSet;
            }
        }

        /// <summary>
        /// Pais rows, all of them, with nothing else loaded.
        /// </summary>
        public ObjectQuery<Pais> EmptyPaisSet
        {
            get
            {
                if (_empty_paisSet == null)
                {
                    _empty_paisSet = this.CreateObjectSet<Pais>("PaisSet");
                }
                return _empty_paisSet;
            }
        }

        /// <summary>
        /// Built the same way as EmptyPaisSet, since no navigation is included for Pais.
        /// </summary>
        public ObjectQuery<Pais> PaisSet
        {
            get
            {
                if (_paisSet == null)
                {
                    _paisSet = this.CreateObjectSet<Pais>("PaisSet");
                }
                return _paisSet;
            }
        }

        /// <summary>
        /// IdentificacionTarjetaBanco rows on their own, unfiltered.
        /// </summary>
        public ObjectQuery<IdentificacionTarjetaBanco> EmptyIdentificacionTarjetaBancoSet
        {
            get
            {
                if (_empty_identificacionTarjetaBancoSet == null)
                {
                    _empty_identificacionTarjetaBancoSet = this.CreateObjectSet<IdentificacionTarjetaBanco>("IdentificacionTarjetaBancoSet");
                }
                return _empty_identificacionTarjetaBancoSet;
            }
        }

        /// <summary>
        /// Each IdentificacionTarjetaBanco comes with Banco, Pais and TarjetaCredito loaded.
        /// EmptyIdentificacionTarjetaBancoSet returns the same rows without them.
        /// </summary>
        public ObjectQuery<IdentificacionTarjetaBanco> IdentificacionTarjetaBancoSet
        {
            get
            {
                if (_identificacionTarjetaBancoSet == null)
                {
                    _identificacionTarjetaBancoSet = this.CreateObjectSet<IdentificacionTarjetaBanco>("IdentificacionTarjetaBancoSet").Include("Banco").Include("Pais").Include("TarjetaCredito");
                }
                return _identificacionTarjetaBancoSet;
            }
        }

        /// <summary>
        /// Bare AnulacionFormulario rows, unfiltered.
        /// </summary>
        public ObjectQuery<AnulacionFormulario> EmptyAnulacionFormularioSet
        {
            get
            {
                if (_empty_anulacionFormularioSet == null)
                {
                    _empty_anulacionFormularioSet = this.CreateObjectSet<AnulacionFormulario>("AnulacionFormularioSet");
                }
                return _empty_anulacionFormularioSet;
            }
        }

        /// <summary>
        /// Four navigations are eager-loaded for each AnulacionFormulario, and no Where is applied.
        /// </summary>
        public ObjectQuery<AnulacionFormulario> AnulacionFormularioSet
        {
            get
            {
                if (_anulacionFormularioSet == null)
                {
                    _anulacionFormularioSet = this.CreateObjectSet<AnulacionFormulario>("AnulacionFormularioSet").Include("ArqueoApertura").Include("Formulario").Include("MotivoReimpresionDocumento").Include("POS");
                }
                return _anulacionFormularioSet;
            }
        }

        /// <summary>
        /// This entity set is named VWFacturas, without a Set suffix, and that exact string is what
        /// CreateObjectSet must receive.
        /// </summary>
        public ObjectQuery<VWFacturas> EmptyVWFacturas
        {
            get
            {
                if (_empty_vWFacturas == null)
                {
                    _empty_vWFacturas = this.CreateObjectSet<VWFacturas>("VWFacturas");
                }
                return _empty_vWFacturas;
            }
        }

        /// <summary>
        /// Identical to EmptyVWFacturas: neither adds a filter or includes.
        /// </summary>
        public ObjectQuery<VWFacturas> VWFacturas
        {
            get
            {
                if (_vWFacturas == null)
                {
                    _vWFacturas = this.CreateObjectSet<VWFacturas>("VWFacturas");
                }
                return _vWFacturas;
            }
        }

        /// <summary>
        /// VWControlFormulariosSet read without changes.
        /// </summary>
        public ObjectQuery<VWControlFormularios> EmptyVWControlFormulariosSet
        {
            get
            {
                if (_empty_vWControlFormulariosSet == null)
                {
                    _empty_vWControlFormulariosSet = this.CreateObjectSet<VWControlFormularios>("VWControlFormulariosSet");
                }
                return _empty_vWControlFormulariosSet;
            }
        }

        /// <summary>
        /// Same definition as EmptyVWControlFormulariosSet, held in its own field.
        /// </summary>
        public ObjectQuery<VWControlFormularios> VWControlFormulariosSet
        {
            get
            {
                if (_vWControlFormulariosSet == null)
                {
                    _vWControlFormulariosSet = this.CreateObjectSet<VWControlFormularios>("VWControlFormulariosSet");
                }
                return _vWControlFormulariosSet;
            }
        }

        /// <summary>
        /// CajaFondoFijo follows the four-way split. This property applies the Borrado false filter
        /// and loads no related entities.
        /// </summary>
        public ObjectQuery<CajaFondoFijo> EmptyCajaFondoFijoSet
        {
            get
            {
                if (_empty_cajaFondoFijoSet == null)
                {
                    _empty_cajaFondoFijoSet = this.CreateObjectSet<CajaFondoFijo>("CajaFondoFijoSet");
                    // As in the other filtered getters, the result of Where replaces the field's
                    // value inside the same if block, so by the time the getter returns the field
                    // holds the filtered query.
                    _empty_cajaFondoFijoSet = _empty_cajaFondoFijoSet.Where("it.Borrado = false");
                }
                return _empty_cajaFondoFijoSet;
            }
        }

        /// <summary>
        /// Filtered CajaFondoFijo rows, each with its Caja and Moneda loaded.
        /// </summary>
        public ObjectQuery<CajaFondoFijo> CajaFondoFijoSet
        {
            get
            {
                if (_cajaFondoFijoSet == null)
                {
                    _cajaFondoFijoSet = this.CreateObjectSet<CajaFondoFijo>("CajaFondoFijoSet").Include("Caja").Include("Moneda");
                    _cajaFondoFijoSet = _cajaFondoFijoSet.Where("it.Borrado = false");
                }
                return _cajaFondoFijoSet;
            }
        }

        /// <summary>
        /// Loads Caja and Moneda but ignores Borrado, so CajaFondoFijo rows with Borrado true are
        /// included.
        /// </summary>
        public ObjectQuery<CajaFondoFijo> _CajaFondoFijoSet
        {
            get
            {
                if (_All_cajaFondoFijoSet == null)
                {
                    _All_cajaFondoFijoSet = this.CreateObjectSet<CajaFondoFijo>("CajaFondoFijoSet").Include("Caja").Include("Moneda");
                }
                return _All_cajaFondoFijoSet;
            }
        }

        /// <summary>
        /// Every CajaFondoFijo row, with no filter and no navigation loaded.
        /// </summary>
        public ObjectQuery<CajaFondoFijo> _EmptyCajaFondoFijoSet
        {
            get
            {
                if (_EmptyAll_cajaFondoFijoSet == null)
                {
                    _EmptyAll_cajaFondoFijoSet = this.CreateObjectSet<CajaFondoFijo>("CajaFondoFijoSet");
                }
                return _EmptyAll_cajaFondoFijoSet;
            }
        }

        /// <summary>
        /// Bare ConfiguracionContableVale rows, unfiltered.
        /// </summary>
        public ObjectQuery<ConfiguracionContableVale> EmptyConfiguracionContableValeSet
        {
            get
            {
                if (_empty_configuracionContableValeSet == null)
                {
                    _empty_configuracionContableValeSet = this.CreateObjectSet<ConfiguracionContableVale>("ConfiguracionContableValeSet");
                }
                return _empty_configuracionContableValeSet;
            }
        }

        /// <summary>
        /// Chains five paths, three of them distinct account navigations (CuentaCobro,
        /// CuentaDescuentos, CuentaEmision). Each is a separate Include string that must match its
        /// own navigation name.
        /// </summary>
        public ObjectQuery<ConfiguracionContableVale> ConfiguracionContableValeSet
        {
            get
            {
                if (_configuracionContableValeSet == null)
                {
                    _configuracionContableValeSet = this.CreateObjectSet<ConfiguracionContableVale>("ConfiguracionContableValeSet").Include("CuentaCobro").Include("CuentaDescuentos").Include("CuentaEmision").Include("Moneda").Include("TipoDocumento");
                }
                return _configuracionContableValeSet;
            }
        }

        /// <summary>
        /// SucursalEmpleadosVar rows alone.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosVar> EmptySucursalEmpleadosVarSet
        {
            get
            {
                if (_empty_sucursalEmpleadosVarSet == null)
                {
                    _empty_sucursalEmpleadosVarSet = this.CreateObjectSet<SucursalEmpleadosVar>("SucursalEmpleadosVarSet");
                }
                return _empty_sucursalEmpleadosVarSet;
            }
        }

        /// <summary>
        /// Loads Empleado, Sucursal and TipoEmpleado for each SucursalEmpleadosVar. There is no
        /// deletion filter.
        /// </summary>
        public ObjectQuery<SucursalEmpleadosVar> SucursalEmpleadosVarSet
        {
            get
            {
                if (_sucursalEmpleadosVarSet == null)
                {
                    _sucursalEmpleadosVarSet = this.CreateObjectSet<SucursalEmpleadosVar>("SucursalEmpleadosVarSet").Include("Empleado").Include("Sucursal").Include("TipoEmpleado");
                }
                return _sucursalEmpleadosVarSet;
            }
        }

        /// <summary>
        /// ConsultaSQL has no Include in either of its properties.
        /// </summary>
        public ObjectQuery<ConsultaSQL> EmptyConsultaSQLSet
        {
            get
            {
                if (_empty_consultaSQLSet == null)
                {
                    _empty_consultaSQLSet = this.CreateObjectSet<ConsultaSQL>("ConsultaSQLSet");
                }
                return _empty_consultaSQLSet;
            }
        }

        /// <summary>
        /// Same definition as EmptyConsultaSQLSet. ConsultaSQLParamSet and ConsultaSQLViewSet below
        /// each load their ConsultaSQL navigation instead.
        /// </summary>
        public ObjectQuery<ConsultaSQL> ConsultaSQLSet
        {
            get
            {
                if (_consultaSQLSet == null)
                {
                    _consultaSQLSet = this.CreateObjectSet<ConsultaSQL>("ConsultaSQLSet");
                }
                return _consultaSQLSet;
            }
        }

        /// <summary>
        /// ConsultaSQLParam rows without their ConsultaSQL.
        /// </summary>
        public ObjectQuery<ConsultaSQLParam> EmptyConsultaSQLParamSet
        {
            get
            {
                if (_empty_consultaSQLParamSet == null)
                {
                    _empty_consultaSQLParamSet = this.CreateObjectSet<ConsultaSQLParam>("ConsultaSQLParamSet");
                }
                return _empty_consultaSQLParamSet;
            }
        }

        /// <summary>
        /// A single Include brings each parameter's ConsultaSQL into the same query.
        /// </summary>
        public ObjectQuery<ConsultaSQLParam> ConsultaSQLParamSet
        {
            get
            {
                if (_consultaSQLParamSet == null)
                {
                    _consultaSQLParamSet = this.CreateObjectSet<ConsultaSQLParam>("ConsultaSQLParamSet").Include("ConsultaSQL");
                }
                return _consultaSQLParamSet;
            }
        }

        /// <summary>
        /// ConsultaSQLView rows without their ConsultaSQL.
        /// </summary>
        public ObjectQuery<ConsultaSQLView> EmptyConsultaSQLViewSet
        {
            get
            {
                if (_empty_consultaSQLViewSet == null)
                {
                    _empty_consultaSQLViewSet = this.CreateObjectSet<ConsultaSQLView>("ConsultaSQLViewSet");
                }
                return _empty_consultaSQLViewSet;
            }
        }

        /// <summary>
        /// Same single ConsultaSQL path as ConsultaSQLParamSet, on the ConsultaSQLViewSet entity
        /// set.
        /// </summary>
        public ObjectQuery<ConsultaSQLView> ConsultaSQLViewSet
        {
            get
            {
                if (_consultaSQLViewSet == null)
                {
                    _consultaSQLViewSet = this.CreateObjectSet<ConsultaSQLView>("ConsultaSQLViewSet").Include("ConsultaSQL");
                }
                return _consultaSQLViewSet;
            }
        }

        /// <summary>
        /// CategoriaClienteRetailSucursal uses the four-way split. This one filters on Borrado
        /// false and loads nothing else.
        /// </summary>
        public ObjectQuery<CategoriaClienteRetailSucursal> EmptyCategoriaClienteRetailSucursalSet
        {
            get
            {
                if (_empty_categoriaClienteRetailSucursalSet == null)
                {
                    _empty_categoriaClienteRetailSucursalSet = this.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet");
                    _empty_categoriaClienteRetailSucursalSet = _empty_categoriaClienteRetailSucursalSet.Where("it.Borrado = false");
                }
                return _empty_categoriaClienteRetailSucursalSet;
            }
        }

        public ObjectQuery<CategoriaClienteRetailSucursal> CategoriaClienteRetailSucursalSet
        {
            get
            {
                if (_categoriaClienteRetailSucursalSet == null)
                {
                    // Three paths are loaded per row before the Borrado false filter is composed
                    // onto the query.
                    _categoriaClienteRetailSucursalSet = this.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet").Include("CategoriaClienteRetail").Include("ListaPrecio").Include("Sucursal");
                    _categoriaClienteRetailSucursalSet = _categoriaClienteRetailSucursalSet.Where("it.Borrado = false");
                }
                return _categoriaClienteRetailSucursalSet;
            }
        }

        /// <summary>
        /// Same three navigations as CategoriaClienteRetailSucursalSet, with no Borrado condition,
        /// so rows with Borrado true are returned as well.
        /// </summary>
        public ObjectQuery<CategoriaClienteRetailSucursal> _CategoriaClienteRetailSucursalSet
        {
            get
            {
                if (_All_categoriaClienteRetailSucursalSet == null)
                {
                    _All_categoriaClienteRetailSucursalSet = this.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet").Include("CategoriaClienteRetail").Include("ListaPrecio").Include("Sucursal");
                }
                return _All_categoriaClienteRetailSucursalSet;
            }
        }

        /// <summary>
        /// All CategoriaClienteRetailSucursal rows, with no filter and no navigation.
        /// </summary>
        public ObjectQuery<CategoriaClienteRetailSucursal> _EmptyCategoriaClienteRetailSucursalSet
        {
            get
            {
                if (_EmptyAll_categoriaClienteRetailSucursalSet == null)
                {
                    _EmptyAll_categoriaClienteRetailSucursalSet = this.CreateObjectSet<CategoriaClienteRetailSucursal>("CategoriaClienteRetailSucursalSet");
                }
                return _EmptyAll_categoriaClienteRetailSucursalSet;
            }
        }

        /// <summary>
        /// Promocion rows without related entities. No Promocion property filters on Borrado.
        /// </summary>
        public ObjectQuery<Promocion> EmptyPromocionSet
        {
            get
            {
                if (_empty_promocionSet == null)
                {
                    _empty_promocionSet = this.CreateObjectSet<Promocion>("PromocionSet");
                }
                return _empty_promocionSet;
            }
        }

        /// <summary>
        /// Each Promocion comes with its Empresa loaded.
        /// </summary>
        public ObjectQuery<Promocion> PromocionSet
        {
            get
            {
                if (_promocionSet == null)
                {
                    _promocionSet = this.CreateObjectSet<Promocion>("PromocionSet").Include("Empresa");
                }
                return _promocionSet;
            }
        }

        /// <summary>
        /// PromocionAplicada rows alone.
        /// </summary>
        public ObjectQuery<PromocionAplicada> EmptyPromocionAplicadaSet
        {
            get
            {
                if (_empty_promocionAplicadaSet == null)
                {
                    _empty_promocionAplicadaSet = this.CreateObjectSet<PromocionAplicada>("PromocionAplicadaSet");
                }
                return _empty_promocionAplicadaSet;
            }
        }

        /// <summary>
        /// Five paths are loaded per row, among them both Factura and FacturaLinea, so a single
        /// query brings back the invoice and the line each row refers to.
        /// </summary>
        public ObjectQuery<PromocionAplicada> PromocionAplicadaSet
        {
            get
            {
                if (_promocionAplicadaSet == null)
                {
                    _promocionAplicadaSet = this.CreateObjectSet<PromocionAplicada>("PromocionAplicadaSet").Include("Factura").Include("FacturaLinea").Include("Promocion").Include("PromocionesGrupo").Include("TipoEmpleado");
                }
                return _promocionAplicadaSet;
            }
        }

        /// <summary>
        /// PromocionEnGrupo rows alone.
        /// </summary>
        public ObjectQuery<PromocionEnGrupo> EmptyPromocionEnGrupoSet
        {
            get
            {
                if (_empty_promocionEnGrupoSet == null)
                {
                    _empty_promocionEnGrupoSet = this.CreateObjectSet<PromocionEnGrupo>("PromocionEnGrupoSet");
                }
                return _empty_promocionEnGrupoSet;
            }
        }

        /// <summary>
        /// Loads Promocion, PromocionesGrupo and TipoEmpleado for each row.
        /// </summary>
        public ObjectQuery<PromocionEnGrupo> PromocionEnGrupoSet
        {
            get
            {
                if (_promocionEnGrupoSet == null)
                {
                    _promocionEnGrupoSet = this.CreateObjectSet<PromocionEnGrupo>("PromocionEnGrupoSet").Include("Promocion").Include("PromocionesGrupo").Include("TipoEmpleado");
                }
                return _promocionEnGrupoSet;
            }
        }

        /// <summary>
        /// PromocionesGrupo rows alone.
        /// </summary>
        public ObjectQuery<PromocionesGrupo> EmptyPromocionesGrupoSet
        {
            get
            {
                if (_empty_promocionesGrupoSet == null)
                {
                    _empty_promocionesGrupoSet = this.CreateObjectSet<PromocionesGrupo>("PromocionesGrupoSet");
                }
                return _empty_promocionesGrupoSet;
            }
        }

        /// <summary>
        /// Each PromocionesGrupo comes with its Empresa loaded.
        /// </summary>
        public ObjectQuery<PromocionesGrupo> PromocionesGrupoSet
        {
            get
            {
                if (_promocionesGrupoSet == null)
                {
                    _promocionesGrupoSet = this.CreateObjectSet<PromocionesGrupo>("PromocionesGrupoSet").Include("Empresa");
                }
                return _promocionesGrupoSet;
            }
        }

        /// <summary>
        /// FacturaTerminoPago rows alone, unfiltered.
        /// </summary>
        public ObjectQuery<FacturaTerminoPago> EmptyFacturaTerminoPagoSet
        {
            get
            {
                if (_empty_facturaTerminoPagoSet == null)
                {
                    _empty_facturaTerminoPagoSet = this.CreateObjectSet<FacturaTerminoPago>("FacturaTerminoPagoSet");
                }
                return _empty_facturaTerminoPagoSet;
            }
        }

        /// <summary>
        /// Loads Factura, Moneda and TerminoPago with each row.
        /// </summary>
        public ObjectQuery<FacturaTerminoPago> FacturaTerminoPagoSet
        {
            get
            {
                if (_facturaTerminoPagoSet == null)
                {
                    _facturaTerminoPagoSet = this.CreateObjectSet<FacturaTerminoPago>("FacturaTerminoPagoSet").Include("Factura").Include("Moneda").Include("TerminoPago");
                }
                return _facturaTerminoPagoSet;
            }
        }

        /// <summary>
        /// TerminoPago rows alone.
        /// </summary>
        public ObjectQuery<TerminoPago> EmptyTerminoPagoSet
        {
            get
            {
                if (_empty_terminoPagoSet == null)
                {
                    _empty_terminoPagoSet = this.CreateObjectSet<TerminoPago>("TerminoPagoSet");
                }
                return _empty_terminoPagoSet;
            }
        }

        /// <summary>
        /// Built the same way as EmptyTerminoPagoSet, since TerminoPago has no Include here.
        /// </summary>
        public ObjectQuery<TerminoPago> TerminoPagoSet
        {
            get
            {
                if (_terminoPagoSet == null)
                {
                    _terminoPagoSet = this.CreateObjectSet<TerminoPago>("TerminoPagoSet");
                }
                return _terminoPagoSet;
            }
        }

        /// <summary>
        /// TerminoPagoEmpresa rows alone.
        /// </summary>
        public ObjectQuery<TerminoPagoEmpresa> EmptyTerminoPagoEmpresaSet
        {
            get
            {
                if (_empty_terminoPagoEmpresaSet == null)
                {
                    _empty_terminoPagoEmpresaSet = this.CreateObjectSet<TerminoPagoEmpresa>("TerminoPagoEmpresaSet");
                }
                return _empty_terminoPagoEmpresaSet;
            }
        }

        /// <summary>
        /// Each row comes with its Empresa and TerminoPago loaded.
        /// </summary>
        public ObjectQuery<TerminoPagoEmpresa> TerminoPagoEmpresaSet
        {
            get
            {
                if (_terminoPagoEmpresaSet == null)
                {
                    _terminoPagoEmpresaSet = this.CreateObjectSet<TerminoPagoEmpresa>("TerminoPagoEmpresaSet").Include("Empresa").Include("TerminoPago");
                }
                return _terminoPagoEmpresaSet;
            }
        }

        /// <summary>
        /// CuponesConciliacion rows alone, unfiltered.
        /// </summary>
        public ObjectQuery<CuponesConciliacion> EmptyCuponesConciliacionSet
        {
            get
            {
                if (_empty_cuponesConciliacionSet == null)
                {
                    _empty_cuponesConciliacionSet = this.CreateObjectSet<CuponesConciliacion>("CuponesConciliacionSet");
                }
                return _empty_cuponesConciliacionSet;
            }
        }

        /// <summary>
        /// Four navigations are loaded per row, including FacturaMedioPago and UsuarioConciliacion.
        /// </summary>
        public ObjectQuery<CuponesConciliacion> CuponesConciliacionSet
        {
            get
            {
                if (_cuponesConciliacionSet == null)
                {
                    _cuponesConciliacionSet = this.CreateObjectSet<CuponesConciliacion>("CuponesConciliacionSet").Include("TarjetaCredito").Include("FacturaMedioPago").Include("Moneda").Include("UsuarioConciliacion");
                }
                return _cuponesConciliacionSet;
            }
        }

        /// <summary>
        /// CuentaCliente rows alone.
        /// </summary>
        public ObjectQuery<CuentaCliente> EmptyCuentaClienteSet
        {
            get
            {
                if (_empty_cuentaClienteSet == null)
                {
                    _empty_cuentaClienteSet = this.CreateObjectSet<CuentaCliente>("CuentaClienteSet");
                }
                return _empty_cuentaClienteSet;
            }
        }

        /// <summary>
        /// Each CuentaCliente comes with its Cliente and SistemaExterno loaded.
        /// </summary>
        public ObjectQuery<CuentaCliente> CuentaClienteSet
        {
            get
            {
                if (_cuentaClienteSet == null)
                {
                    _cuentaClienteSet = this.CreateObjectSet<CuentaCliente>("CuentaClienteSet").Include("Cliente").Include("SistemaExterno");
                }
                return _cuentaClienteSet;
            }
        }

        /// <summary>
        /// SistemaExterno rows alone.
        /// </summary>
        public ObjectQuery<SistemaExterno> EmptySistemaExternoSet
        {
            get
            {
                if (_empty_sistemaExternoSet == null)
                {
                    _empty_sistemaExternoSet = this.CreateObjectSet<SistemaExterno>("SistemaExternoSet");
                }
                return _empty_sistemaExternoSet;
            }
        }

        /// <summary>
        /// Loads Empresa and Imagen for each SistemaExterno.
        /// </summary>
        public ObjectQuery<SistemaExterno> SistemaExternoSet
        {
            get
            {
                if (_sistemaExternoSet == null)
                {
                    _sistemaExternoSet = this.CreateObjectSet<SistemaExterno>("SistemaExternoSet").Include("Empresa").Include("Imagen");
                }
                return _sistemaExternoSet;
            }
        }

        /// <summary>
        /// MapeoCodigosSistema rows alone.
        /// </summary>
        public ObjectQuery<MapeoCodigosSistema> EmptyMapeoCodigosSistemaSet
        {
            get
            {
                if (_empty_mapeoCodigosSistemaSet == null)
                {
                    _empty_mapeoCodigosSistemaSet = this.CreateObjectSet<MapeoCodigosSistema>("MapeoCodigosSistemaSet");
                }
                return _empty_mapeoCodigosSistemaSet;
            }
        }

        /// <summary>
        /// Each mapping row comes with its SistemaExterno and Sucursal loaded.
        /// </summary>
        public ObjectQuery<MapeoCodigosSistema> MapeoCodigosSistemaSet
        {
            get
            {
                if (_mapeoCodigosSistemaSet == null)
                {
                    _mapeoCodigosSistemaSet = this.CreateObjectSet<MapeoCodigosSistema>("MapeoCodigosSistemaSet").Include("SistemaExterno").Include("Sucursal");
                }
                return _mapeoCodigosSistemaSet;
            }
        }

        /// <summary>
        /// CasoUsoGridView rows alone.
        /// </summary>
        public ObjectQuery<CasoUsoGridView> EmptyCasoUsoGridViewSet
        {
            get
            {
                if (_empty_casoUsoGridViewSet == null)
                {
                    _empty_casoUsoGridViewSet = this.CreateObjectSet<CasoUsoGridView>("CasoUsoGridViewSet");
                }
                return _empty_casoUsoGridViewSet;
            }
        }

        /// <summary>
        /// Identical to EmptyCasoUsoGridViewSet: no filter and no includes.
        /// </summary>
        public ObjectQuery<CasoUsoGridView> CasoUsoGridViewSet
        {
            get
            {
                if (_casoUsoGridViewSet == null)
                {
                    _casoUsoGridViewSet = this.CreateObjectSet<CasoUsoGridView>("CasoUsoGridViewSet");
                }
                return _casoUsoGridViewSet;
            }
        }

        /// <summary>
        /// RecalculoComision rows alone.
        /// </summary>
        public ObjectQuery<RecalculoComision> EmptyRecalculoComisionSet
        {
            get
            {
                if (_empty_recalculoComisionSet == null)
                {
                    _empty_recalculoComisionSet = this.CreateObjectSet<RecalculoComision>("RecalculoComisionSet");
                }
                return _empty_recalculoComisionSet;
            }
        }

        /// <summary>
        /// Loads Sucursal, TipoEmpleado and Usuario for each RecalculoComision.
        /// </summary>
        public ObjectQuery<RecalculoComision> RecalculoComisionSet
        {
            get
            {
                if (_recalculoComisionSet == null)
                {
                    _recalculoComisionSet = this.CreateObjectSet<RecalculoComision>("RecalculoComisionSet").Include("Sucursal").Include("TipoEmpleado").Include("Usuario");
                }
                return _recalculoComisionSet;
            }
        }

        /// <summary>
        /// CambioTipoEmpleado rows alone.
        /// </summary>
        public ObjectQuery<CambioTipoEmpleado> EmptyCambioTipoEmpleadoSet
        {
            get
            {
                if (_empty_cambioTipoEmpleadoSet == null)
                {
                    _empty_cambioTipoEmpleadoSet = this.CreateObjectSet<CambioTipoEmpleado>("CambioTipoEmpleadoSet");
                }
                return _empty_cambioTipoEmpleadoSet;
            }
        }

        /// <summary>
        /// TipoEmpleadoDesde and TipoEmpleadoHasta are two separate navigation properties. Each
        /// needs its own Include string, and both are populated for every row.
        /// </summary>
        public ObjectQuery<CambioTipoEmpleado> CambioTipoEmpleadoSet
        {
            get
            {
                if (_cambioTipoEmpleadoSet == null)
                {
                    _cambioTipoEmpleadoSet = this.CreateObjectSet<CambioTipoEmpleado>("CambioTipoEmpleadoSet").Include("TipoEmpleadoDesde").Include("TipoEmpleadoHasta");
                }
                return _cambioTipoEmpleadoSet;
            }
        }

        /// <summary>
        /// The entity set is named DocumentoFormularioOtros with no Set suffix. This property
        /// returns its rows with nothing else loaded.
        /// </summary>
        public ObjectQuery<DocumentoFormularioOtros> EmptyDocumentoFormularioOtros
        {
            get
            {
                if (_empty_documentoFormularioOtros == null)
                {
                    _empty_documentoFormularioOtros = this.CreateObjectSet<DocumentoFormularioOtros>("DocumentoFormularioOtros");
                }
                return _empty_documentoFormularioOtros;
            }
        }

        /// <summary>
        /// Six navigations are eager-loaded per row. No Where is applied, so every row is returned.
        /// </summary>
        public ObjectQuery<DocumentoFormularioOtros> DocumentoFormularioOtros
        {
            get
            {
                if (_documentoFormularioOtros == null)
                {
                    _documentoFormularioOtros = this.CreateObjectSet<DocumentoFormularioOtros>("DocumentoFormularioOtros").Include("ArqueoApertura").Include("Cliente").Include("FormularioNumerador").Include("Sucursal").Include("TipoDocumento").Include("POS");
                }
                return _documentoFormularioOtros;
            }
        }

        /// <summary>
        /// StockSucursalLimite rows alone.
        /// </summary>
        public ObjectQuery<StockSucursalLimite> EmptyStockSucursalLimiteSet
        {
            get
            {
                if (_empty_stockSucursalLimiteSet == null)
                {
                    _empty_stockSucursalLimiteSet = this.CreateObjectSet<StockSucursalLimite>("StockSucursalLimiteSet");
                }
                return _empty_stockSucursalLimiteSet;
            }
        }

        /// <summary>
        /// SucursalDestino and SucursalOrigen are distinct navigations, each included by its own
        /// path together with Deposito.
        /// </summary>
        public ObjectQuery<StockSucursalLimite> StockSucursalLimiteSet
        {
            get
            {
                if (_stockSucursalLimiteSet == null)
                {
                    _stockSucursalLimiteSet = this.CreateObjectSet<StockSucursalLimite>("StockSucursalLimiteSet").Include("Deposito").Include("SucursalDestino").Include("SucursalOrigen");
                }
                return _stockSucursalLimiteSet;
            }
        }

        /// <summary>
        /// ReciboDocumentoPago rows alone.
        /// </summary>
        public ObjectQuery<ReciboDocumentoPago> EmptyReciboDocumentoPagoSet
        {
            get
            {
                if (_empty_reciboDocumentoPagoSet == null)
                {
                    _empty_reciboDocumentoPagoSet = this.CreateObjectSet<ReciboDocumentoPago>("ReciboDocumentoPagoSet");
                }
                return _empty_reciboDocumentoPagoSet;
            }
        }

        /// <summary>
        /// Each row comes with its DocumentoPago and Recibo loaded.
        /// </summary>
        public ObjectQuery<ReciboDocumentoPago> ReciboDocumentoPagoSet
        {
            get
            {
                if (_reciboDocumentoPagoSet == null)
                {
                    _reciboDocumentoPagoSet = this.CreateObjectSet<ReciboDocumentoPago>("ReciboDocumentoPagoSet").Include("DocumentoPago").Include("Recibo");
                }
                return _reciboDocumentoPagoSet;
            }
        }

        /// <summary>
        /// The element type is CFEData while the entity set string is CFE_DATA. CreateObjectSet
        /// must receive the set name, not the type name.
        /// </summary>
        public ObjectQuery<CFEData> EmptyCFE_DATA
        {
            get
            {
                if (_empty_cFE_DATA == null)
                {
                    _empty_cFE_DATA = this.CreateObjectSet<CFEData>("CFE_DATA");
                }
                return _empty_cFE_DATA;
            }
        }

        /// <summary>
        /// Loads each CFEData with its Documento navigation.
        /// </summary>
        public ObjectQuery<CFEData> CFE_DATA
        {
            get
            {
                if (_cFE_DATA == null)
                {
                    _cFE_DATA = this.CreateObjectSet<CFEData>("CFE_DATA").Include("Documento");
                }
                return _cFE_DATA;
            }
        }

        /// <summary>
        /// Like CFE_DATA, the set name CALENDARIO_COMERCIAL differs from the element type
        /// CalendarioComercial.
        /// </summary>
        public ObjectQuery<CalendarioComercial> EmptyCALENDARIO_COMERCIAL
        {
            get
            {
                if (_empty_cALENDARIO_COMERCIAL == null)
                {
                    _empty_cALENDARIO_COMERCIAL = this.CreateObjectSet<CalendarioComercial>("CALENDARIO_COMERCIAL");
                }
                return _empty_cALENDARIO_COMERCIAL;
            }
        }

        /// <summary>
        /// Same definition as EmptyCALENDARIO_COMERCIAL: no filter and no includes.
        /// </summary>
        public ObjectQuery<CalendarioComercial> CALENDARIO_COMERCIAL
        {
            get
            {
                if (_cALENDARIO_COMERCIAL == null)
                {
                    _cALENDARIO_COMERCIAL = this.CreateObjectSet<CalendarioComercial>("CALENDARIO_COMERCIAL");
                }
                return _cALENDARIO_COMERCIAL;
            }
        }

        /// <summary>
        /// CotizacionInterbancaria rows alone.
        /// </summary>
        public ObjectQuery<CotizacionInterbancaria> EmptyCotizacionInterbancariaSet
        {
            get
            {
                if (_empty_cotizacionInterbancariaSet == null)
                {
                    _empty_cotizacionInterbancariaSet = this.CreateObjectSet<CotizacionInterbancaria>("CotizacionInterbancariaSet");
                }
                return _empty_cotizacionInterbancariaSet;
            }
        }

        /// <summary>
        /// Identical to EmptyCotizacionInterbancariaSet, held in its own field.
        /// </summary>
        public ObjectQuery<CotizacionInterbancaria> CotizacionInterbancariaSet
        {
            get
            {
                if (_cotizacionInterbancariaSet == null)
                {
                    _cotizacionInterbancariaSet = this.CreateObjectSet<CotizacionInterbancaria>("CotizacionInterbancariaSet");
                }
                return _cotizacionInterbancariaSet;
            }
        }

        /// <summary>
        /// PlanVentaDiaria rows alone.
        /// </summary>
        public ObjectQuery<PlanVentaDiaria> EmptyPlanVentaDiariaSet
        {
            get
            {
                if (_empty_planVentaDiariaSet == null)
                {
                    _empty_planVentaDiariaSet = this.CreateObjectSet<PlanVentaDiaria>("PlanVentaDiariaSet");
                }
                return _empty_planVentaDiariaSet;
            }
        }

        /// <summary>
        /// Built the same way as EmptyPlanVentaDiariaSet.
        /// </summary>
        public ObjectQuery<PlanVentaDiaria> PlanVentaDiariaSet
        {
            get
            {
                if (_planVentaDiariaSet == null)
                {
                    _planVentaDiariaSet = this.CreateObjectSet<PlanVentaDiaria>("PlanVentaDiariaSet");
                }
                return _planVentaDiariaSet;
            }
        }

        /// <summary>
        /// PlanVentaDiariaConfig rows alone.
        /// </summary>
        public ObjectQuery<PlanVentaDiariaConfig> EmptyPlanVentaDiariaConfigSet
        {
            get
            {
                if (_empty_planVentaDiariaConfigSet == null)
                {
                    _empty_planVentaDiariaConfigSet = this.CreateObjectSet<PlanVentaDiariaConfig>("PlanVentaDiariaConfigSet");
                }
                return _empty_planVentaDiariaConfigSet;
            }
        }

        /// <summary>
        /// The single path Categoria_Producto contains an underscore. It must match the navigation
        /// name exactly as written in the model.
        /// </summary>
        public ObjectQuery<PlanVentaDiariaConfig> PlanVentaDiariaConfigSet
        {
            get
            {
                if (_planVentaDiariaConfigSet == null)
                {
                    _planVentaDiariaConfigSet = this.CreateObjectSet<PlanVentaDiariaConfig>("PlanVentaDiariaConfigSet").Include("Categoria_Producto");
                }
                return _planVentaDiariaConfigSet;
            }
        }

        /// <summary>
        /// ChequeEmitido rows alone.
        /// </summary>
        public ObjectQuery<ChequeEmitido> EmptyChequeEmitidoSet
        {
            get
            {
                if (_empty_chequeEmitidoSet == null)
                {
                    _empty_chequeEmitidoSet = this.CreateObjectSet<ChequeEmitido>("ChequeEmitidoSet");
                }
                return _empty_chequeEmitidoSet;
            }
        }

        /// <summary>
        /// Loads Proveedor, Banco and Moneda for each ChequeEmitido.
        /// </summary>
        public ObjectQuery<ChequeEmitido> ChequeEmitidoSet
        {
            get
            {
                if (_chequeEmitidoSet == null)
                {
                    _chequeEmitidoSet = this.CreateObjectSet<ChequeEmitido>("ChequeEmitidoSet").Include("Proveedor").Include("Banco").Include("Moneda");
                }
                return _chequeEmitidoSet;
            }
        }

        /// <summary>
        /// ConfContableEmpresaGen rows alone.
        /// </summary>
        public ObjectQuery<ConfContableEmpresaGen> EmptyConfContableEmpresaGenSet
        {
            get
            {
                if (_empty_confContableEmpresaGenSet == null)
                {
                    _empty_confContableEmpresaGenSet = this.CreateObjectSet<ConfContableEmpresaGen>("ConfContableEmpresaGenSet");
                }
                return _empty_confContableEmpresaGenSet;
            }
        }

        /// <summary>
        /// Each row comes with its CuentaContable, Empresa and Moneda loaded.
        /// </summary>
        public ObjectQuery<ConfContableEmpresaGen> ConfContableEmpresaGenSet
        {
            get
            {
                if (_confContableEmpresaGenSet == null)
                {
                    _confContableEmpresaGenSet = this.CreateObjectSet<ConfContableEmpresaGen>("ConfContableEmpresaGenSet").Include("CuentaContable").Include("Empresa").Include("Moneda");
                }
                return _confContableEmpresaGenSet;
            }
        }

        /// <summary>
        /// ReciboMedioPago rows alone, which avoids the ten joined navigations of the full
        /// property.
        /// </summary>
        public ObjectQuery<ReciboMedioPago> EmptyReciboMedioPagoSet
        {
            get
            {
                if (_empty_reciboMedioPagoSet == null)
                {
                    _empty_reciboMedioPagoSet = this.CreateObjectSet<ReciboMedioPago>("ReciboMedioPagoSet");
                }
                return _empty_reciboMedioPagoSet;
            }
        }

        /// <summary>
        /// Ten Include paths make this the longest chain here. Every ReciboMedioPago carries all
        /// ten related entities, so each added path enlarges every query built from this property.
        /// </summary>
        public ObjectQuery<ReciboMedioPago> ReciboMedioPagoSet
        {
            get
            {
                if (_reciboMedioPagoSet == null)
                {
                    _reciboMedioPagoSet = this.CreateObjectSet<ReciboMedioPago>("ReciboMedioPagoSet").Include("TarjetaCreditoBanco").Include("ChequeBanco").Include("TarjetaFidFidelizacionCliente").Include("Moneda").Include("TarjetaCreditoPlanPagos").Include("TarjetaCreditoPromocionFinanciera").Include("Recibo").Include("TipoMedioPago").Include("Vale").Include("DocDevolucionIVAPromo");
                }
                return _reciboMedioPagoSet;
            }
        }

        /// <summary>
        /// FacturaVencimiento rows alone.
        /// </summary>
        public ObjectQuery<FacturaVencimiento> EmptyFacturaVencimientoSet
        {
            get
            {
                if (_empty_facturaVencimientoSet == null)
                {
                    _empty_facturaVencimientoSet = this.CreateObjectSet<FacturaVencimiento>("FacturaVencimientoSet");
                }
                return _empty_facturaVencimientoSet;
            }
        }

        /// <summary>
        /// Each row comes with its Factura and Sucursal loaded.
        /// </summary>
        public ObjectQuery<FacturaVencimiento> FacturaVencimientoSet
        {
            get
            {
                if (_facturaVencimientoSet == null)
                {
                    _facturaVencimientoSet = this.CreateObjectSet<FacturaVencimiento>("FacturaVencimientoSet").Include("Factura").Include("Sucursal");
                }
                return _facturaVencimientoSet;
            }
        }

        /// <summary>
        /// ReciboVencimientoPago rows alone.
        /// </summary>
        public ObjectQuery<ReciboVencimientoPago> EmptyReciboVencimientoPagoSet
        {
            get
            {
                if (_empty_reciboVencimientoPagoSet == null)
                {
                    _empty_reciboVencimientoPagoSet = this.CreateObjectSet<ReciboVencimientoPago>("ReciboVencimientoPagoSet");
                }
                return _empty_reciboVencimientoPagoSet;
            }
        }

        /// <summary>
        /// Loads both Vencimiento and VencimientoCompra, along with Recibo and Sucursal.
        /// </summary>
        public ObjectQuery<ReciboVencimientoPago> ReciboVencimientoPagoSet
        {
            get
            {
                if (_reciboVencimientoPagoSet == null)
                {
                    _reciboVencimientoPagoSet = this.CreateObjectSet<ReciboVencimientoPago>("ReciboVencimientoPagoSet").Include("Vencimiento").Include("Recibo").Include("Sucursal").Include("VencimientoCompra");
                }
                return _reciboVencimientoPagoSet;
            }
        }

        /// <summary>
        /// The set name CUPON_PROMO differs from the element type CuponPromo. This property loads
        /// nothing beyond the rows.
        /// </summary>
        public ObjectQuery<CuponPromo> EmptyCUPON_PROMO
        {
            get
            {
                if (_empty_cUPON_PROMO == null)
                {
                    _empty_cUPON_PROMO = this.CreateObjectSet<CuponPromo>("CUPON_PROMO");
                }
                return _empty_cUPON_PROMO;
            }
        }

        /// <summary>
        /// Each CuponPromo comes with its Cliente, Moneda, Sucursal and Usuario loaded.
        /// </summary>
        public ObjectQuery<CuponPromo> CUPON_PROMO
        {
            get
            {
                if (_cUPON_PROMO == null)
                {
                    _cUPON_PROMO = this.CreateObjectSet<CuponPromo>("CUPON_PROMO").Include("Cliente").Include("Moneda").Include("Sucursal").Include("Usuario");
                }
                return _cUPON_PROMO;
            }
        }

        /// <summary>
        /// FacturaCompraLinea rows alone.
        /// </summary>
        public ObjectQuery<FacturaCompraLinea> EmptyFacturaCompraLineaSet
        {
            get
            {
                if (_empty_facturaCompraLineaSet == null)
                {
                    _empty_facturaCompraLineaSet = this.CreateObjectSet<FacturaCompraLinea>("FacturaCompraLineaSet");
                }
                return _empty_facturaCompraLineaSet;
            }
        }

        /// <summary>
        /// Each line comes with its FacturaCompra, SKUEmpresa and Unidad loaded.
        /// </summary>
        public ObjectQuery<FacturaCompraLinea> FacturaCompraLineaSet
        {
            get
            {
                if (_facturaCompraLineaSet == null)
                {
                    _facturaCompraLineaSet = this.CreateObjectSet<FacturaCompraLinea>("FacturaCompraLineaSet").Include("FacturaCompra").Include("SKUEmpresa").Include("Unidad");
                }
                return _facturaCompraLineaSet;
            }
        }

        /// <summary>
        /// FacturaCompraMedioPago rows alone.
        /// </summary>
        public ObjectQuery<FacturaCompraMedioPago> EmptyFacturaCompraMedioPagoSet
        {
            get
            {
                if (_empty_facturaCompraMedioPagoSet == null)
                {
                    _empty_facturaCompraMedioPagoSet = this.CreateObjectSet<FacturaCompraMedioPago>("FacturaCompraMedioPagoSet");
                }
                return _empty_facturaCompraMedioPagoSet;
            }
        }

        /// <summary>
        /// Six paths are loaded per row, including both ChequeEmitido and ChequeRecibido.
        /// </summary>
        public ObjectQuery<FacturaCompraMedioPago> FacturaCompraMedioPagoSet
        {
            get
            {
                if (_facturaCompraMedioPagoSet == null)
                {
                    _facturaCompraMedioPagoSet = this.CreateObjectSet<FacturaCompraMedioPago>("FacturaCompraMedioPagoSet").Include("ChequeEmitido").Include("FacturaCompra").Include("ChequeRecibido").Include("Moneda").Include("TarjetaCredito").Include("TipoMedioPago");
                }
                return _facturaCompraMedioPagoSet;
            }
        }

        /// <summary>
        /// FacturaCompraVencimiento rows alone.
        /// </summary>
        public ObjectQuery<FacturaCompraVencimiento> EmptyFacturaCompraVencimientoSet
        {
            get
            {
                if (_empty_facturaCompraVencimientoSet == null)
                {
                    _empty_facturaCompraVencimientoSet = this.CreateObjectSet<FacturaCompraVencimiento>("FacturaCompraVencimientoSet");
                }
                return _empty_facturaCompraVencimientoSet;
            }
        }

        /// <summary>
        /// Each row comes with its FacturaCompra and SucursalImputacion loaded.
        /// </summary>
        public ObjectQuery<FacturaCompraVencimiento> FacturaCompraVencimientoSet
        {
            get
            {
                if (_facturaCompraVencimientoSet == null)
                {
                    _facturaCompraVencimientoSet = this.CreateObjectSet<FacturaCompraVencimiento>("FacturaCompraVencimientoSet").Include("FacturaCompra").Include("SucursalImputacion");
                }
                return _facturaCompraVencimientoSet;
            }
        }

        /// <summary>
        /// VWFacturasCompra read unchanged. The set name has no Set suffix.
        /// </summary>
        public ObjectQuery<VWFacturasCompra> EmptyVWFacturasCompra
        {
            get
            {
                if (_empty_vWFacturasCompra == null)
                {
                    _empty_vWFacturasCompra = this.CreateObjectSet<VWFacturasCompra>("VWFacturasCompra");
                }
                return _empty_vWFacturasCompra;
            }
        }

        /// <summary>
        /// Same definition as EmptyVWFacturasCompra.
        /// </summary>
        public ObjectQuery<VWFacturasCompra> VWFacturasCompra
        {
            get
            {
                if (_vWFacturasCompra == null)
                {
                    _vWFacturasCompra = this.CreateObjectSet<VWFacturasCompra>("VWFacturasCompra");
                }
                return _vWFacturasCompra;
            }
        }

        /// <summary>
        /// Client types have no entity set of their own among these properties. Each opens the base
        /// ClienteSet and narrows it with OfType, so the property can be typed as the subtype. This
        /// one keeps ClienteFinalRetail rows with Borrado false and loads no navigation.
        /// </summary>
        public ObjectQuery<ClienteFinalRetail> EmptyClienteFinalRetailSet
        {
            get
            {
                if (_emptyClienteFinalRetail == null)
                {
                    // OfType on an ObjectQuery returns an ObjectQuery of the subtype. That is what
                    // allows the result to be stored in a field typed for ClienteFinalRetail.
                    _emptyClienteFinalRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>();
                    _emptyClienteFinalRetail = _emptyClienteFinalRetail.Where("it.Borrado = false");
                }
                return _emptyClienteFinalRetail;
            }
        }

        /// <summary>
        /// Filtered ClienteFinalRetail rows with Empresa, CategoriaCliente and SucursalCreacion
        /// loaded. Include comes after OfType, so its paths are resolved against ClienteFinalRetail
        /// rather than Cliente.
        /// </summary>
        public ObjectQuery<ClienteFinalRetail> ClienteFinalRetailSet
        {
            get
            {
                if (_ClienteFinalRetailSet == null)
                {
                    _ClienteFinalRetailSet = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion");
                    _ClienteFinalRetailSet = _ClienteFinalRetailSet.Where("it.Borrado = false");
                }
                return _ClienteFinalRetailSet;
            }
        }

        /// <summary>
        /// Unlike the underscore properties of ValorCategoria or Zona, which drop the filter, this
        /// one and the other client underscore properties below keep only rows with Borrado true.
        /// </summary>
        public ObjectQuery<ClienteFinalRetail> _ClienteFinalRetail
        {
            get
            {
                if (_BorradosClienteFinalRetail == null)
                {
                    _BorradosClienteFinalRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion");
                    // Worked case: with five ClienteFinalRetail rows, two of them with Borrado
                    // true, ClienteFinalRetailSet yields three and this property yields two. No
                    // ClienteFinalRetail property here returns all five.
                    _BorradosClienteFinalRetail = _BorradosClienteFinalRetail.Where("it.Borrado = true");
                }
                return _BorradosClienteFinalRetail;
            }
        }

        /// <summary>
        /// Returns ClienteFinalRetail rows with Borrado true and no navigation. A row with Borrado
        /// true or false appears in exactly one of this and EmptyClienteFinalRetailSet.
        /// </summary>
        public ObjectQuery<ClienteFinalRetail> _EmptyClienteFinalRetail
        {
            get
            {
                if (_EmptyBorradosClienteFinalRetail == null)
                {
                    _EmptyBorradosClienteFinalRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteFinalRetail>();
                    _EmptyBorradosClienteFinalRetail = _EmptyBorradosClienteFinalRetail.Where("it.Borrado = true");
                }
                return _EmptyBorradosClienteFinalRetail;
            }
        }

        /// <summary>
        /// Lightweight ClienteMayorista query: ClienteSet narrowed by OfType, restricted to Borrado
        /// false, with no navigation.
        /// </summary>
        public ObjectQuery<ClienteMayorista> EmptyClienteMayoristaSet
        {
            get
            {
                if (_emptyClienteMayorista == null)
                {
                    _emptyClienteMayorista = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>();
                    _emptyClienteMayorista = _emptyClienteMayorista.Where("it.Borrado = false");
                }
                return _emptyClienteMayorista;
            }
        }

        /// <summary>
        /// Nine Include paths, all resolved against ClienteMayorista because OfType is applied
        /// first. Paths such as ListaPrecios or Vendedor can therefore name navigations that the
        /// base Cliente type does not declare.
        /// </summary>
        public ObjectQuery<ClienteMayorista> ClienteMayoristaSet
        {
            get
            {
                if (_ClienteMayoristaSet == null)
                {
                    // If Include were called before OfType, the paths would be resolved against
                    // Cliente, and any navigation declared only on the subtype would not be found
                    // there.
                    _ClienteMayoristaSet = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("DatosEmpresa").Include("ListaPrecios").Include("TerminoPagoDefault").Include("TipoDocRemitoDefault").Include("TipoDocumentoDefault").Include("Vendedor");
                    _ClienteMayoristaSet = _ClienteMayoristaSet.Where("it.Borrado = false");
                }
                return _ClienteMayoristaSet;
            }
        }

        /// <summary>
        /// Loads the same nine navigations as ClienteMayoristaSet, but only for ClienteMayorista
        /// rows with Borrado true.
        /// </summary>
        public ObjectQuery<ClienteMayorista> _ClienteMayorista
        {
            get
            {
                if (_BorradosClienteMayorista == null)
                {
                    _BorradosClienteMayorista = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("DatosEmpresa").Include("ListaPrecios").Include("TerminoPagoDefault").Include("TipoDocRemitoDefault").Include("TipoDocumentoDefault").Include("Vendedor");
                    _BorradosClienteMayorista = _BorradosClienteMayorista.Where("it.Borrado = true");
                }
                return _BorradosClienteMayorista;
            }
        }

        /// <summary>
        /// ClienteMayorista rows with Borrado true, with no navigation loaded.
        /// </summary>
        public ObjectQuery<ClienteMayorista> _EmptyClienteMayorista
        {
            get
            {
                if (_EmptyBorradosClienteMayorista == null)
                {
                    _EmptyBorradosClienteMayorista = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteMayorista>();
                    _EmptyBorradosClienteMayorista = _EmptyBorradosClienteMayorista.Where("it.Borrado = true");
                }
                return _EmptyBorradosClienteMayorista;
            }
        }

        /// <summary>
        /// ClienteRetail rows from ClienteSet with Borrado false, with no navigation loaded.
        /// </summary>
        public ObjectQuery<ClienteRetail> EmptyClienteRetailSet
        {
            get
            {
                if (_emptyClienteRetail == null)
                {
                    _emptyClienteRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>();
                    _emptyClienteRetail = _emptyClienteRetail.Where("it.Borrado = false");
                }
                return _emptyClienteRetail;
            }
        }

        /// <summary>
        /// Loads the three paths shared with ClienteFinalRetailSet plus TipoDocIdentidad, then
        /// composes the Borrado false filter.
        /// </summary>
        public ObjectQuery<ClienteRetail> ClienteRetailSet
        {
            get
            {
                if (_ClienteRetailSet == null)
                {
                    _ClienteRetailSet = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    _ClienteRetailSet = _ClienteRetailSet.Where("it.Borrado = false");
                }
                return _ClienteRetailSet;
            }
        }

        /// <summary>
        /// The same four ClienteRetail navigations, restricted to rows with Borrado true.
        /// </summary>
        public ObjectQuery<ClienteRetail> _ClienteRetail
        {
            get
            {
                if (_BorradosClienteRetail == null)
                {
                    _BorradosClienteRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoDocIdentidad");
                    _BorradosClienteRetail = _BorradosClienteRetail.Where("it.Borrado = true");
                }
                return _BorradosClienteRetail;
            }
        }

        /// <summary>
        /// ClienteRetail rows with Borrado true, without navigations. Together with
        /// EmptyClienteRetailSet it splits the ClienteRetail rows by their Borrado value.
        /// </summary>
        public ObjectQuery<ClienteRetail> _EmptyClienteRetail
        {
            get
            {
                if (_EmptyBorradosClienteRetail == null)
                {
                    _EmptyBorradosClienteRetail = this.CreateObjectSet<Cliente>("ClienteSet").OfType<ClienteRetail>();
                    _EmptyBorradosClienteRetail = _EmptyBorradosClienteRetail.Where("it.Borrado = true");
                }
                return _EmptyBorradosClienteRetail;
            }
        }

        /// <summary>
        /// Empleado entities are read from ClienteSet and narrowed with OfType, just like the
        /// client types. This one keeps rows with Borrado false and loads no navigation.
        /// </summary>
        public ObjectQuery<Empleado> EmptyEmpleadoSet
        {
            get
            {
                if (_emptyEmpleado == null)
                {
                    _emptyEmpleado = this.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>();
                    _emptyEmpleado = _emptyEmpleado.Where("it.Borrado = false");
                }
                return _emptyEmpleado;
            }
        }

        /// <summary>
        /// Loads six navigations, including TipoEmpleado, User and Vendedor, on top of the three
        /// shared with the client properties. Only rows with Borrado false are kept.
        /// </summary>
        public ObjectQuery<Empleado> EmpleadoSet
        {
            get
            {
                if (_EmpleadoSet == null)
                {
                    _EmpleadoSet = this.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoEmpleado").Include("User").Include("Vendedor");
                    _EmpleadoSet = _EmpleadoSet.Where("it.Borrado = false");
                }
                return _EmpleadoSet;
            }
        }

        /// <summary>
        /// The same six Empleado navigations, restricted to rows with Borrado true.
        /// </summary>
        public ObjectQuery<Empleado> _Empleado
        {
            get
            {
                if (_BorradosEmpleado == null)
                {
                    _BorradosEmpleado = this.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>().Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion").Include("TipoEmpleado").Include("User").Include("Vendedor");
                    _BorradosEmpleado = _BorradosEmpleado.Where("it.Borrado = true");
                }
                return _BorradosEmpleado;
            }
        }

        /// <summary>
        /// Empleado rows with Borrado true, with no navigation loaded.
        /// </summary>
        public ObjectQuery<Empleado> _EmptyEmpleado
        {
            get
            {
                if (_EmptyBorradosEmpleado == null)
                {
                    _EmptyBorradosEmpleado = this.CreateObjectSet<Cliente>("ClienteSet").OfType<Empleado>();
                    _EmptyBorradosEmpleado = _EmptyBorradosEmpleado.Where("it.Borrado = true");
                }
                return _EmptyBorradosEmpleado;
            }
        }

        /// <summary>
        /// Factura rows are taken from DocumentoSet with OfType, the same base-set approach used
        /// for clients, and restricted to Borrado false. No plain or underscore Factura property
        /// sits beside it here.
        /// </summary>
        public ObjectQuery<Factura> EmptyFacturaSet
        {
            get
            {
                if (_emptyFactura == null)
                {
                    _emptyFactura = this.CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>();
                    _emptyFactura = _emptyFactura.Where("it.Borrado = false");
                }
                return _emptyFactura;
            }
        }
    }
}
