namespace MileLio.Entities
{
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadoc comments were found for this Entity Container.
    /// </summary>
    
    public partial class MileLioEntities : ObjectContext
    {
        #region Extension Methods
        /// <summary>
        /// Gets an ObjectSet of type ListaPrecioSucursal based on a detailed query for the ListaPrecioSucursalSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ListaPrecioSucursal> EmptyListaPrecioSucursalSet
        {
            get
            {
                // Each property builds its query on first access and caches it in an instance
                // field, so the cache lasts as long as this context. Every caller then shares the
                // same ObjectQuery instance. Settings changed on that instance, such as
                // MergeOption, carry over to all later callers of the property.
                if ((_empty_listaPrecioSucursalSet == null))
                {
                    // With no Include and no Where, this field holds the ObjectSet itself, so a
                    // caller can use the full ObjectSet API. Properties that add Include or Where
                    // cache a derived ObjectQuery instead. The entity set name must match the
                    // container's; a wrong name throws when the property is first read, not at
                    // compile time.
                    _empty_listaPrecioSucursalSet = CreateObjectSet<ListaPrecioSucursal>("ListaPrecioSucursalSet");
                }
                // Only the query definition is cached, not its results. Each enumeration runs it
                // against the database again, and nothing is read here.
                return _empty_listaPrecioSucursalSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ListaPrecioSucursal based a detailed query for the ListaPrecioSucursalSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ListaPrecioSucursal> ListaPrecioSucursalSet
        {
            get
            {
                // The filled-in query is kept separately from EmptyListaPrecioSucursalSet. The two
                // share an entity set but are distinct instances with different Include paths.
                if ((_listaPrecioSucursalSet == null))
                {
                    // Include paths are strings naming navigation properties. A path that no
                    // longer matches the model still compiles and fails only when the query
                    // executes. Each path adds the related rows to the same database query, so the
                    // result has more joins and columns than the Empty variant.
                    _listaPrecioSucursalSet = CreateObjectSet<ListaPrecioSucursal>("ListaPrecioSucursalSet").Include("ListaPrecio").Include("Sucursal");
                }
                return _listaPrecioSucursalSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ListaPrecioUsrsAut based on a detailed query for the ListaPrecioUsrsAutSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ListaPrecioUsrsAut> EmptyListaPrecioUsrsAutSet
        {
            get
            {
                if ((_empty_listaPrecioUsrsAutSet == null))
                {
                    _empty_listaPrecioUsrsAutSet = CreateObjectSet<ListaPrecioUsrsAut>("ListaPrecioUsrsAutSet");
                }
                return _empty_listaPrecioUsrsAutSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ListaPrecioUsrsAut based a detailed query for the ListaPrecioUsrsAutSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ListaPrecioUsrsAut> ListaPrecioUsrsAutSet
        {
            get
            {
                if ((_listaPrecioUsrsAutSet == null))
                {
                    // ListaPrecio and Usuario are loaded with each row. Use
                    // EmptyListaPrecioUsrsAutSet when only the row's own columns are read.
                    _listaPrecioUsrsAutSet = CreateObjectSet<ListaPrecioUsrsAut>("ListaPrecioUsrsAutSet").Include("ListaPrecio").Include("Usuario");
                }
                return _listaPrecioUsrsAutSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Lote based on a detailed query for the LoteSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Lote> EmptyLoteSet
        {
            get
            {
                if ((_empty_loteSet == null))
                {
                    _empty_loteSet = CreateObjectSet<Lote>("LoteSet");
                }
                return _empty_loteSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Lote based a detailed query for the LoteSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Lote> LoteSet
        {
            get
            {
                // LoteSet has no Include, so it builds the same query as EmptyLoteSet. It is still
                // cached in its own field and is a different instance.
                if ((_loteSet == null))
                {
                    _loteSet = CreateObjectSet<Lote>("LoteSet");
                }
                return _loteSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type LugarExhibicion based on a detailed query for the LugarExhibicionSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<LugarExhibicion> EmptyLugarExhibicionSet
        {
            get
            {
                // Unlike most Empty properties in this file, this one also filters. Rows whose
                // Borrado is true are left out, and only _EmptyLugarExhibicionSet returns every
                // row with no related entities.
                if ((_empty_lugarExhibicionSet == null))
                {
                    _empty_lugarExhibicionSet = CreateObjectSet<LugarExhibicion>("LugarExhibicionSet");
                    // Where is the Entity SQL builder method, and "it" is its default alias for
                    // the current row. The condition text is checked only at run time, so renaming
                    // or retyping Borrado in the model breaks this when the query runs, not when
                    // it compiles.
                    _empty_lugarExhibicionSet = _empty_lugarExhibicionSet.Where("it.Borrado = false");
                }
                return _empty_lugarExhibicionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type LugarExhibicion based a detailed query for the LugarExhibicionSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<LugarExhibicion> LugarExhibicionSet
        {
            get
            {
                // LugarExhibicionSet has no Include despite its summary. It differs from
                // EmptyLugarExhibicionSet only in being a separate cached instance; both apply the
                // same Borrado filter.
                if ((_lugarExhibicionSet == null))
                {
                    _lugarExhibicionSet = CreateObjectSet<LugarExhibicion>("LugarExhibicionSet");
                    // Where returns a new query rather than changing the set, so the result must
                    // be written back to the field. Otherwise the cache would hold the unfiltered
                    // set, and every later call would include rows with Borrado true.
                    _lugarExhibicionSet = _lugarExhibicionSet.Where("it.Borrado = false");
                }
                return _lugarExhibicionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type LugarExhibicion based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<LugarExhibicion> _LugarExhibicionSet
        {
            get
            {
                // _LugarExhibicionSet is the unfiltered counterpart of LugarExhibicionSet. It
                // returns every row, including those with Borrado true, and code that must reach
                // such rows has to go through this property or _EmptyLugarExhibicionSet.
                if ((_All_lugarExhibicionSet == null))
                {
                    _All_lugarExhibicionSet = CreateObjectSet<LugarExhibicion>("LugarExhibicionSet");
                }
                return _All_lugarExhibicionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type LugarExhibicion based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<LugarExhibicion> _EmptyLugarExhibicionSet
        {
            get
            {
                // _EmptyLugarExhibicionSet builds exactly the same query as _LugarExhibicionSet.
                // It is cached in its own field, so the two return distinct instances.
                if ((_EmptyAll_lugarExhibicionSet == null))
                {
                    _EmptyAll_lugarExhibicionSet = CreateObjectSet<LugarExhibicion>("LugarExhibicionSet");
                }
                return _EmptyAll_lugarExhibicionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Mailing based on a detailed query for the MailingSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Mailing> EmptyMailingSet
        {
            get
            {
                if ((_empty_mailingSet == null))
                {
                    _empty_mailingSet = CreateObjectSet<Mailing>("MailingSet");
                }
                return _empty_mailingSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Mailing based a detailed query for the MailingSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Mailing> MailingSet
        {
            get
            {
                if ((_mailingSet == null))
                {
                    // CampanaPublicitaria and Empresa are loaded with each Mailing. Any Borrado
                    // filter on those entity sets does not apply to rows reached through Include.
                    _mailingSet = CreateObjectSet<Mailing>("MailingSet").Include("CampanaPublicitaria").Include("Empresa");
                }
                return _mailingSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ModificacionPrecioSKU based on a detailed query for the ModificacionPrecioSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ModificacionPrecioSKU> EmptyModificacionPrecioSKUSet
        {
            get
            {
                if ((_empty_modificacionPrecioSKUSet == null))
                {
                    _empty_modificacionPrecioSKUSet = CreateObjectSet<ModificacionPrecioSKU>("ModificacionPrecioSKUSet");
                }
                return _empty_modificacionPrecioSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ModificacionPrecioSKU based a detailed query for the ModificacionPrecioSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ModificacionPrecioSKU> ModificacionPrecioSKUSet
        {
            get
            {
                if ((_modificacionPrecioSKUSet == null))
                {
                    // ListaPrecio and SKUEmpresa come along with every ModificacionPrecioSKU row.
                    _modificacionPrecioSKUSet = CreateObjectSet<ModificacionPrecioSKU>("ModificacionPrecioSKUSet").Include("ListaPrecio").Include("SKUEmpresa");
                }
                return _modificacionPrecioSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Moneda based on a detailed query for the MonedaSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Moneda> EmptyMonedaSet
        {
            get
            {
                // Both Moneda properties without a leading underscore drop rows whose Borrado is
                // true. A lookup that must also find such rows needs _MonedaSet or
                // _EmptyMonedaSet.
                if ((_empty_monedaSet == null))
                {
                    _empty_monedaSet = CreateObjectSet<Moneda>("MonedaSet");
                    _empty_monedaSet = _empty_monedaSet.Where("it.Borrado = false");
                }
                return _empty_monedaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Moneda based a detailed query for the MonedaSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Moneda> MonedaSet
        {
            get
            {
                // MonedaSet has no Include, so apart from being a separate cached instance it
                // matches EmptyMonedaSet, filter included.
                if ((_monedaSet == null))
                {
                    _monedaSet = CreateObjectSet<Moneda>("MonedaSet");
                    // The filtered query replaces the raw set in the cache. Every MonedaSet caller
                    // therefore sees only rows with Borrado false.
                    _monedaSet = _monedaSet.Where("it.Borrado = false");
                }
                return _monedaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Moneda based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Moneda> _MonedaSet
        {
            get
            {
                // No Borrado filter is applied here. This and _EmptyMonedaSet are the only Moneda
                // properties in this file that return rows with Borrado true.
                if ((_All_monedaSet == null))
                {
                    _All_monedaSet = CreateObjectSet<Moneda>("MonedaSet");
                }
                return _All_monedaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Moneda based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Moneda> _EmptyMonedaSet
        {
            get
            {
                if ((_EmptyAll_monedaSet == null))
                {
                    // _EmptyMonedaSet builds the same unfiltered query as _MonedaSet but keeps its
                    // own cached instance.
                    _EmptyAll_monedaSet = CreateObjectSet<Moneda>("MonedaSet");
                }
                return _EmptyAll_monedaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MonedaCotizacion based on a detailed query for the MonedaCotizacionSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<MonedaCotizacion> EmptyMonedaCotizacionSet
        {
            get
            {
                if ((_empty_monedaCotizacionSet == null))
                {
                    _empty_monedaCotizacionSet = CreateObjectSet<MonedaCotizacion>("MonedaCotizacionSet");
                }
                return _empty_monedaCotizacionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MonedaCotizacion based a detailed query for the MonedaCotizacionSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MonedaCotizacion> MonedaCotizacionSet
        {
            get
            {
                if ((_monedaCotizacionSet == null))
                {
                    // The Moneda loaded through this Include is not subject to MonedaSet's Borrado
                    // filter. A MonedaCotizacion row can therefore bring back a Moneda that
                    // MonedaSet would hide.
                    _monedaCotizacionSet = CreateObjectSet<MonedaCotizacion>("MonedaCotizacionSet").Include("Moneda").Include("Sucursal");
                }
                return _monedaCotizacionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MotivoReimpresionDocumento based on a detailed query for the MotivoReimpresionDocumentoSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> EmptyMotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_empty_motivoReimpresionDocumentoSet == null))
                {
                    _empty_motivoReimpresionDocumentoSet = CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                    // As with Moneda, both non-underscore MotivoReimpresionDocumento properties
                    // hide rows whose Borrado is true.
                    _empty_motivoReimpresionDocumentoSet = _empty_motivoReimpresionDocumentoSet.Where("it.Borrado = false");
                }
                return _empty_motivoReimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MotivoReimpresionDocumento based a detailed query for the MotivoReimpresionDocumentoSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> MotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_motivoReimpresionDocumentoSet == null))
                {
                    _motivoReimpresionDocumentoSet = CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                    // The filtered query is written back so the cached instance keeps the filter
                    // for every later caller.
                    _motivoReimpresionDocumentoSet = _motivoReimpresionDocumentoSet.Where("it.Borrado = false");
                }
                return _motivoReimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MotivoReimpresionDocumento based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> _MotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_All_motivoReimpresionDocumentoSet == null))
                {
                    // The underscore properties skip the Borrado filter. Use them only where rows
                    // with Borrado true must be seen as well.
                    _All_motivoReimpresionDocumentoSet = CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                }
                return _All_motivoReimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MotivoReimpresionDocumento based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MotivoReimpresionDocumento> _EmptyMotivoReimpresionDocumentoSet
        {
            get
            {
                if ((_EmptyAll_motivoReimpresionDocumentoSet == null))
                {
                    // Same unfiltered query as _MotivoReimpresionDocumentoSet, held in a separate
                    // field.
                    _EmptyAll_motivoReimpresionDocumentoSet = CreateObjectSet<MotivoReimpresionDocumento>("MotivoReimpresionDocumentoSet");
                }
                return _EmptyAll_motivoReimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MovimientoCaja based on a detailed query for the MovimientoCajaSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<MovimientoCaja> EmptyMovimientoCajaSet
        {
            get
            {
                if ((_empty_movimientoCajaSet == null))
                {
                    _empty_movimientoCajaSet = CreateObjectSet<MovimientoCaja>("MovimientoCajaSet");
                }
                return _empty_movimientoCajaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MovimientoCaja based a detailed query for the MovimientoCajaSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MovimientoCaja> MovimientoCajaSet
        {
            get
            {
                if ((_movimientoCajaSet == null))
                {
                    // Nine Include paths go into one query, so each row drags in up to nine
                    // related entities. Prefer EmptyMovimientoCajaSet when none are read. The
                    // PlanPagos loaded here is not filtered by Borrado the way PlanPagosSet is.
                    _movimientoCajaSet = CreateObjectSet<MovimientoCaja>("MovimientoCajaSet").Include("Caja").Include("Documento").Include("Moneda").Include("TipoMovimientoCaja").Include("TipoMedioPago").Include("ArqueoApertura").Include("PlanPagos").Include("TipoDocVale").Include("FacturaMedioPago");
                }
                return _movimientoCajaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MovimientoStock based on a detailed query for the MovimientoStockSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<MovimientoStock> EmptyMovimientoStockSet
        {
            get
            {
                if ((_empty_movimientoStockSet == null))
                {
                    _empty_movimientoStockSet = CreateObjectSet<MovimientoStock>("MovimientoStockSet");
                }
                return _empty_movimientoStockSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MovimientoStock based a detailed query for the MovimientoStockSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MovimientoStock> MovimientoStockSet
        {
            get
            {
                if ((_movimientoStockSet == null))
                {
                    // Eight Include paths make this one of the widest queries in the file.
                    // EmptyMovimientoStockSet returns the same rows without the joins.
                    _movimientoStockSet = CreateObjectSet<MovimientoStock>("MovimientoStockSet").Include("Carton").Include("Ubicacion").Include("Documento").Include("RemitoLinea").Include("SKUEmpresa").Include("TipoMovimiento").Include("Usuario").Include("OrdenEntregaParcial");
                }
                return _movimientoStockSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MoviminetoStockUF based on a detailed query for the MoviminetoStockUFSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<MoviminetoStockUF> EmptyMoviminetoStockUFSet
        {
            get
            {
                if ((_empty_moviminetoStockUFSet == null))
                {
                    _empty_moviminetoStockUFSet = CreateObjectSet<MoviminetoStockUF>("MoviminetoStockUFSet");
                }
                return _empty_moviminetoStockUFSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type MoviminetoStockUF based a detailed query for the MoviminetoStockUFSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<MoviminetoStockUF> MoviminetoStockUFSet
        {
            get
            {
                if ((_moviminetoStockUFSet == null))
                {
                    // MovimientoStock and UnidadFisica are loaded for each row. Their own Include
                    // paths are not followed, so MovimientoStock's relations stay unloaded.
                    _moviminetoStockUFSet = CreateObjectSet<MoviminetoStockUF>("MoviminetoStockUFSet").Include("MovimientoStock").Include("UnidadFisica");
                }
                return _moviminetoStockUFSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Notificacion based on a detailed query for the NotificacionSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Notificacion> EmptyNotificacionSet
        {
            get
            {
                if ((_empty_notificacionSet == null))
                {
                    _empty_notificacionSet = CreateObjectSet<Notificacion>("NotificacionSet");
                }
                return _empty_notificacionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Notificacion based a detailed query for the NotificacionSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Notificacion> NotificacionSet
        {
            get
            {
                if ((_notificacionSet == null))
                {
                    // Six related entities load with each Notificacion. Only the direct relations
                    // listed here are fetched; nothing reached through them is included.
                    _notificacionSet = CreateObjectSet<Notificacion>("NotificacionSet").Include("Area").Include("Empresa").Include("NotificacionRelacionada").Include("SucursalOrigen").Include("SucursalDestino").Include("UsuarioAsignado");
                }
                return _notificacionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type NotificacionAccion based on a detailed query for the NotificacionAccionSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<NotificacionAccion> EmptyNotificacionAccionSet
        {
            get
            {
                if ((_empty_notificacionAccionSet == null))
                {
                    _empty_notificacionAccionSet = CreateObjectSet<NotificacionAccion>("NotificacionAccionSet");
                }
                return _empty_notificacionAccionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type NotificacionAccion based a detailed query for the NotificacionAccionSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<NotificacionAccion> NotificacionAccionSet
        {
            get
            {
                if ((_notificacionAccionSet == null))
                {
                    // Notificacion is loaded without its own Include paths. Its Area, Empresa and
                    // other relations are not filled in by this query.
                    _notificacionAccionSet = CreateObjectSet<NotificacionAccion>("NotificacionAccionSet").Include("Notificacion").Include("Usuario");
                }
                return _notificacionAccionSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ObjetivoSucursal based on a detailed query for the ObjetivoSucursalSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ObjetivoSucursal> EmptyObjetivoSucursalSet
        {
            get
            {
                if ((_empty_objetivoSucursalSet == null))
                {
                    _empty_objetivoSucursalSet = CreateObjectSet<ObjetivoSucursal>("ObjetivoSucursalSet");
                }
                return _empty_objetivoSucursalSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ObjetivoSucursal based a detailed query for the ObjetivoSucursalSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ObjetivoSucursal> ObjetivoSucursalSet
        {
            get
            {
                if ((_objetivoSucursalSet == null))
                {
                    _objetivoSucursalSet = CreateObjectSet<ObjetivoSucursal>("ObjetivoSucursalSet").Include("Sucursal");
                }
                return _objetivoSucursalSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ObjetivoUsuario based on a detailed query for the ObjetivoUsuarioSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ObjetivoUsuario> EmptyObjetivoUsuarioSet
        {
            get
            {
                if ((_empty_objetivoUsuarioSet == null))
                {
                    _empty_objetivoUsuarioSet = CreateObjectSet<ObjetivoUsuario>("ObjetivoUsuarioSet");
                }
                return _empty_objetivoUsuarioSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ObjetivoUsuario based a detailed query for the ObjetivoUsuarioSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ObjetivoUsuario> ObjetivoUsuarioSet
        {
            get
            {
                if ((_objetivoUsuarioSet == null))
                {
                    _objetivoUsuarioSet = CreateObjectSet<ObjetivoUsuario>("ObjetivoUsuarioSet").Include("Usuario");
                }
                return _objetivoUsuarioSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Orden based on a detailed query for the OrdenSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Orden> EmptyOrdenSet
        {
            get
            {
                if ((_empty_ordenSet == null))
                {
                    _empty_ordenSet = CreateObjectSet<Orden>("OrdenSet");
                }
                return _empty_ordenSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Orden based a detailed query for the OrdenSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Orden> OrdenSet
        {
            get
            {
                if ((_ordenSet == null))
                {
                    // Three related entities come with each Orden. Use EmptyOrdenSet for counts or
                    // filters that read only Orden columns.
                    _ordenSet = CreateObjectSet<Orden>("OrdenSet").Include("Proveedor").Include("SucursalRecepcion").Include("Cliente");
                }
                return _ordenSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenEntregaParcial based on a detailed query for the OrdenEntregaParcialSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcial> EmptyOrdenEntregaParcialSet
        {
            get
            {
                if ((_empty_ordenEntregaParcialSet == null))
                {
                    _empty_ordenEntregaParcialSet = CreateObjectSet<OrdenEntregaParcial>("OrdenEntregaParcialSet");
                }
                return _empty_ordenEntregaParcialSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenEntregaParcial based a detailed query for the OrdenEntregaParcialSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcial> OrdenEntregaParcialSet
        {
            get
            {
                if ((_ordenEntregaParcialSet == null))
                {
                    // Orden is included without its own relations. Its Cliente or
                    // SucursalRecepcion are not loaded through this query.
                    _ordenEntregaParcialSet = CreateObjectSet<OrdenEntregaParcial>("OrdenEntregaParcialSet").Include("Orden").Include("Proveedor").Include("DepositoUbicacionIngreso");
                }
                return _ordenEntregaParcialSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenEntregaParcialSKU based on a detailed query for the OrdenEntregaParcialSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcialSKU> EmptyOrdenEntregaParcialSKUSet
        {
            get
            {
                if ((_empty_ordenEntregaParcialSKUSet == null))
                {
                    _empty_ordenEntregaParcialSKUSet = CreateObjectSet<OrdenEntregaParcialSKU>("OrdenEntregaParcialSKUSet");
                }
                return _empty_ordenEntregaParcialSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenEntregaParcialSKU based a detailed query for the OrdenEntregaParcialSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<OrdenEntregaParcialSKU> OrdenEntregaParcialSKUSet
        {
            get
            {
                if ((_ordenEntregaParcialSKUSet == null))
                {
                    _ordenEntregaParcialSKUSet = CreateObjectSet<OrdenEntregaParcialSKU>("OrdenEntregaParcialSKUSet").Include("EntregaParcial").Include("SKUEmpresa");
                }
                return _ordenEntregaParcialSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenInsumo based on a detailed query for the OrdenInsumoSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<OrdenInsumo> EmptyOrdenInsumoSet
        {
            get
            {
                if ((_empty_ordenInsumoSet == null))
                {
                    _empty_ordenInsumoSet = CreateObjectSet<OrdenInsumo>("OrdenInsumoSet");
                }
                return _empty_ordenInsumoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenInsumo based a detailed query for the OrdenInsumoSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<OrdenInsumo> OrdenInsumoSet
        {
            get
            {
                if ((_ordenInsumoSet == null))
                {
                    _ordenInsumoSet = CreateObjectSet<OrdenInsumo>("OrdenInsumoSet").Include("Orden").Include("SKUEmpresa");
                }
                return _ordenInsumoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenInsumoConsumido based on a detailed query for the OrdenInsumoConsumidoSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<OrdenInsumoConsumido> EmptyOrdenInsumoConsumidoSet
        {
            get
            {
                if ((_empty_ordenInsumoConsumidoSet == null))
                {
                    _empty_ordenInsumoConsumidoSet = CreateObjectSet<OrdenInsumoConsumido>("OrdenInsumoConsumidoSet");
                }
                return _empty_ordenInsumoConsumidoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenInsumoConsumido based a detailed query for the OrdenInsumoConsumidoSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<OrdenInsumoConsumido> OrdenInsumoConsumidoSet
        {
            get
            {
                if ((_ordenInsumoConsumidoSet == null))
                {
                    // MovimientoStock is included here, but without the eight Include paths that
                    // MovimientoStockSet adds.
                    _ordenInsumoConsumidoSet = CreateObjectSet<OrdenInsumoConsumido>("OrdenInsumoConsumidoSet").Include("MovimientoStock").Include("Insumo").Include("Remito");
                }
                return _ordenInsumoConsumidoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenSKU based on a detailed query for the OrdenSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<OrdenSKU> EmptyOrdenSKUSet
        {
            get
            {
                if ((_empty_ordenSKUSet == null))
                {
                    _empty_ordenSKUSet = CreateObjectSet<OrdenSKU>("OrdenSKUSet");
                }
                return _empty_ordenSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type OrdenSKU based a detailed query for the OrdenSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<OrdenSKU> OrdenSKUSet
        {
            get
            {
                if ((_ordenSKUSet == null))
                {
                    _ordenSKUSet = CreateObjectSet<OrdenSKU>("OrdenSKUSet").Include("Orden").Include("SKUEmpresa");
                }
                return _ordenSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PackingListLinea based on a detailed query for the PackingListLineaSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PackingListLinea> EmptyPackingListLineaSet
        {
            get
            {
                if ((_empty_packingListLineaSet == null))
                {
                    _empty_packingListLineaSet = CreateObjectSet<PackingListLinea>("PackingListLineaSet");
                }
                return _empty_packingListLineaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PackingListLinea based a detailed query for the PackingListLineaSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PackingListLinea> PackingListLineaSet
        {
            get
            {
                if ((_packingListLineaSet == null))
                {
                    // Carton, Remito and Surtido load with each PackingListLinea.
                    _packingListLineaSet = CreateObjectSet<PackingListLinea>("PackingListLineaSet").Include("Carton").Include("Remito").Include("Surtido");
                }
                return _packingListLineaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Parametro based on a detailed query for the ParametroSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Parametro> EmptyParametroSet
        {
            get
            {
                if ((_empty_parametroSet == null))
                {
                    _empty_parametroSet = CreateObjectSet<Parametro>("ParametroSet");
                }
                return _empty_parametroSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Parametro based a detailed query for the ParametroSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Parametro> ParametroSet
        {
            get
            {
                // ParametroSet has no Include, so it builds the same query as EmptyParametroSet.
                // It is kept as a separate instance.
                if ((_parametroSet == null))
                {
                    _parametroSet = CreateObjectSet<Parametro>("ParametroSet");
                }
                return _parametroSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ParametroInst based on a detailed query for the ParametroInstSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ParametroInst> EmptyParametroInstSet
        {
            get
            {
                if ((_empty_parametroInstSet == null))
                {
                    _empty_parametroInstSet = CreateObjectSet<ParametroInst>("ParametroInstSet");
                }
                return _empty_parametroInstSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ParametroInst based a detailed query for the ParametroInstSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ParametroInst> ParametroInstSet
        {
            get
            {
                if ((_parametroInstSet == null))
                {
                    // Parametro and Valor load with each ParametroInst row.
                    _parametroInstSet = CreateObjectSet<ParametroInst>("ParametroInstSet").Include("Parametro").Include("Valor");
                }
                return _parametroInstSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ParametroValor based on a detailed query for the ParametroValorSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<ParametroValor> EmptyParametroValorSet
        {
            get
            {
                if ((_empty_parametroValorSet == null))
                {
                    _empty_parametroValorSet = CreateObjectSet<ParametroValor>("ParametroValorSet");
                }
                return _empty_parametroValorSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type ParametroValor based a detailed query for the ParametroValorSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<ParametroValor> ParametroValorSet
        {
            get
            {
                if ((_parametroValorSet == null))
                {
                    _parametroValorSet = CreateObjectSet<ParametroValor>("ParametroValorSet").Include("Parametro");
                }
                return _parametroValorSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PedidoSKU based on a detailed query for the PedidoSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PedidoSKU> EmptyPedidoSKUSet
        {
            get
            {
                if ((_empty_pedidoSKUSet == null))
                {
                    _empty_pedidoSKUSet = CreateObjectSet<PedidoSKU>("PedidoSKUSet");
                }
                return _empty_pedidoSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PedidoSKU based a detailed query for the PedidoSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PedidoSKU> PedidoSKUSet
        {
            get
            {
                if ((_pedidoSKUSet == null))
                {
                    _pedidoSKUSet = CreateObjectSet<PedidoSKU>("PedidoSKUSet").Include("Pedido").Include("SKUEmpresa");
                }
                return _pedidoSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PermisoSeguridad based on a detailed query for the PermisoSeguridadSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PermisoSeguridad> EmptyPermisoSeguridadSet
        {
            get
            {
                if ((_empty_permisoSeguridadSet == null))
                {
                    _empty_permisoSeguridadSet = CreateObjectSet<PermisoSeguridad>("PermisoSeguridadSet");
                }
                return _empty_permisoSeguridadSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PermisoSeguridad based a detailed query for the PermisoSeguridadSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PermisoSeguridad> PermisoSeguridadSet
        {
            get
            {
                if ((_permisoSeguridadSet == null))
                {
                    // UnidadGestion, Rol and Usuario load with each PermisoSeguridad row.
                    _permisoSeguridadSet = CreateObjectSet<PermisoSeguridad>("PermisoSeguridadSet").Include("UnidadGestion").Include("Rol").Include("Usuario");
                }
                return _permisoSeguridadSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PlanPagos based on a detailed query for the PlanPagosSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PlanPagos> EmptyPlanPagosSet
        {
            get
            {
                // EmptyPlanPagosSet filters on Borrado even though it loads no related entities.
                // Only _EmptyPlanPagosSet returns every PlanPagos row bare.
                if ((_empty_planPagosSet == null))
                {
                    _empty_planPagosSet = CreateObjectSet<PlanPagos>("PlanPagosSet");
                    _empty_planPagosSet = _empty_planPagosSet.Where("it.Borrado = false");
                }
                return _empty_planPagosSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PlanPagos based a detailed query for the PlanPagosSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PlanPagos> PlanPagosSet
        {
            get
            {
                if ((_planPagosSet == null))
                {
                    // Include is applied first and Where second. The Entity SQL Where keeps the
                    // Include paths on the query it returns, so the related entities still load
                    // for the filtered rows.
                    _planPagosSet = CreateObjectSet<PlanPagos>("PlanPagosSet").Include("Empresa").Include("ImpuestoIvaInteres").Include("TarjetaCredito");
                    // The cached PlanPagosSet hides rows with Borrado true. PlanPagos reached
                    // through MovimientoCajaSet's Include are not filtered this way.
                    _planPagosSet = _planPagosSet.Where("it.Borrado = false");
                }
                return _planPagosSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PlanPagos based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PlanPagos> _PlanPagosSet
        {
            get
            {
                // _PlanPagosSet has the same three Include paths as PlanPagosSet but no Borrado
                // filter. Switching between them changes only which rows come back.
                if ((_All_planPagosSet == null))
                {
                    _All_planPagosSet = CreateObjectSet<PlanPagos>("PlanPagosSet").Include("Empresa").Include("ImpuestoIvaInteres").Include("TarjetaCredito");
                }
                return _All_planPagosSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PlanPagos based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PlanPagos> _EmptyPlanPagosSet
        {
            get
            {
                // _EmptyPlanPagosSet has no Include and no filter, so it returns every PlanPagos
                // row with no related entities.
                if ((_EmptyAll_planPagosSet == null))
                {
                    _EmptyAll_planPagosSet = CreateObjectSet<PlanPagos>("PlanPagosSet");
                }
                return _EmptyAll_planPagosSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type POS based on a detailed query for the POSSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<POS> EmptyPOSSet
        {
            get
            {
                // EmptyPOSSet hides rows with Borrado true. Use _EmptyPOSSet for the unfiltered
                // set without relations.
                if ((_empty_pOSSet == null))
                {
                    _empty_pOSSet = CreateObjectSet<POS>("POSSet");
                    _empty_pOSSet = _empty_pOSSet.Where("it.Borrado = false");
                }
                return _empty_pOSSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type POS based a detailed query for the POSSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<POS> POSSet
        {
            get
            {
                if ((_pOSSet == null))
                {
                    // Six related entities load with each POS. The filter is applied after the
                    // Include paths and keeps them on the returned query.
                    _pOSSet = CreateObjectSet<POS>("POSSet").Include("CajaAcumula").Include("ImpresoraFacturas").Include("ImpresoraRemitos").Include("MonedaFacturacionDefault").Include("Sucursal").Include("TipoDocumentoFacturacionDefault");
                    _pOSSet = _pOSSet.Where("it.Borrado = false");
                }
                return _pOSSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type POS based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<POS> _POSSet
        {
            get
            {
                if ((_All_pOSSet == null))
                {
                    // _POSSet adds ImagenFondo, which POSSet does not include, and drops the
                    // Borrado filter. Moving a caller between the two changes both which rows
                    // appear and whether ImagenFondo is loaded.
                    _All_pOSSet = CreateObjectSet<POS>("POSSet").Include("CajaAcumula").Include("ImpresoraFacturas").Include("ImpresoraRemitos").Include("MonedaFacturacionDefault").Include("Sucursal").Include("TipoDocumentoFacturacionDefault").Include("ImagenFondo");
                }
                return _All_pOSSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type POS based a detailed query for the  EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<POS> _EmptyPOSSet
        {
            get
            {
                // _EmptyPOSSet is the raw POSSet entity set: every row, no relations, no filter.
                if ((_EmptyAll_pOSSet == null))
                {
                    _EmptyAll_pOSSet = CreateObjectSet<POS>("POSSet");
                }
                return _EmptyAll_pOSSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioCompetencia based on a detailed query for the PrecioCompetenciaSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PrecioCompetencia> EmptyPrecioCompetenciaSet
        {
            get
            {
                if ((_empty_precioCompetenciaSet == null))
                {
                    _empty_precioCompetenciaSet = CreateObjectSet<PrecioCompetencia>("PrecioCompetenciaSet");
                }
                return _empty_precioCompetenciaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioCompetencia based a detailed query for the PrecioCompetenciaSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PrecioCompetencia> PrecioCompetenciaSet
        {
            get
            {
                if ((_precioCompetenciaSet == null))
                {
                    // Moneda, SKUEmpresa and ProductoEmpresa load with each PrecioCompetencia. The
                    // included Moneda ignores MonedaSet's Borrado filter.
                    _precioCompetenciaSet = CreateObjectSet<PrecioCompetencia>("PrecioCompetenciaSet").Include("Moneda").Include("SKUEmpresa").Include("ProductoEmpresa");
                }
                return _precioCompetenciaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioProveedor based on a detailed query for the PrecioProveedorSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PrecioProveedor> EmptyPrecioProveedorSet
        {
            get
            {
                if ((_empty_precioProveedorSet == null))
                {
                    _empty_precioProveedorSet = CreateObjectSet<PrecioProveedor>("PrecioProveedorSet");
                }
                return _empty_precioProveedorSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioProveedor based a detailed query for the PrecioProveedorSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PrecioProveedor> PrecioProveedorSet
        {
            get
            {
                if ((_precioProveedorSet == null))
                {
                    // Four related entities load with each PrecioProveedor, including a Moneda
                    // that is not filtered by Borrado.
                    _precioProveedorSet = CreateObjectSet<PrecioProveedor>("PrecioProveedorSet").Include("Moneda").Include("ProductoEmpresa").Include("Proveedor").Include("SKUEmpresa");
                }
                return _precioProveedorSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioSKU based on a detailed query for the PrecioSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PrecioSKU> EmptyPrecioSKUSet
        {
            get
            {
                if ((_empty_precioSKUSet == null))
                {
                    _empty_precioSKUSet = CreateObjectSet<PrecioSKU>("PrecioSKUSet");
                }
                return _empty_precioSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrecioSKU based a detailed query for the PrecioSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PrecioSKU> PrecioSKUSet
        {
            get
            {
                if ((_precioSKUSet == null))
                {
                    // ListaPrecio and SKUEmpresa come along with every PrecioSKU row.
                    _precioSKUSet = CreateObjectSet<PrecioSKU>("PrecioSKUSet").Include("ListaPrecio").Include("SKUEmpresa");
                }
                return _precioSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrestamoMercaderia based on a detailed query for the PrestamoMercaderiaSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PrestamoMercaderia> EmptyPrestamoMercaderiaSet
        {
            get
            {
                if ((_empty_prestamoMercaderiaSet == null))
                {
                    _empty_prestamoMercaderiaSet = CreateObjectSet<PrestamoMercaderia>("PrestamoMercaderiaSet");
                }
                return _empty_prestamoMercaderiaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrestamoMercaderia based a detailed query for the PrestamoMercaderiaSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PrestamoMercaderia> PrestamoMercaderiaSet
        {
            get
            {
                if ((_prestamoMercaderiaSet == null))
                {
                    // Cliente, DepositoOrigen and UsuarioResponsable load with each
                    // PrestamoMercaderia.
                    _prestamoMercaderiaSet = CreateObjectSet<PrestamoMercaderia>("PrestamoMercaderiaSet").Include("Cliente").Include("DepositoOrigen").Include("UsuarioResponsable");
                }
                return _prestamoMercaderiaSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrestamoMercaderiaSKU based on a detailed query for the PrestamoMercaderiaSKUSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<PrestamoMercaderiaSKU> EmptyPrestamoMercaderiaSKUSet
        {
            get
            {
                if ((_empty_prestamoMercaderiaSKUSet == null))
                {
                    _empty_prestamoMercaderiaSKUSet = CreateObjectSet<PrestamoMercaderiaSKU>("PrestamoMercaderiaSKUSet");
                }
                return _empty_prestamoMercaderiaSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type PrestamoMercaderiaSKU based a detailed query for the PrestamoMercaderiaSKUSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<PrestamoMercaderiaSKU> PrestamoMercaderiaSKUSet
        {
            get
            {
                if ((_prestamoMercaderiaSKUSet == null))
                {
                    // PrestamoMercaderia is included without its own relations. Its Cliente and
                    // the others are loaded only through PrestamoMercaderiaSet.
                    _prestamoMercaderiaSKUSet = CreateObjectSet<PrestamoMercaderiaSKU>("PrestamoMercaderiaSKUSet").Include("PrestamoMercaderia").Include("SKUEmpresa").Include("UnidadFisica");
                }
                return _prestamoMercaderiaSKUSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Producto based on a detailed query for the ProductoSet EntitySet without any related entities.
        /// </summary>
        public ObjectQuery<Producto> EmptyProductoSet
        {
            get
            {
                // EmptyProductoSet filters out rows whose Borrado is true even though it loads no
                // related entities.
                if ((_empty_productoSet == null))
                {
                    _empty_productoSet = CreateObjectSet<Producto>("ProductoSet");
                    // The filtered query replaces the raw set in the cache, so every later caller
                    // sees only rows with Borrado false.
                    _empty_productoSet = _empty_productoSet.Where("it.Borrado = false");
                }
                return _empty_productoSet;
            }
        }
        /// <summary>
        /// Gets an ObjectSet of type Producto based a detailed query for the ProductoSet EntitySet including direct relations.
        /// </summary>
        public ObjectQuery<Producto> ProductoSet
        {
            get
            {
                if ((_productoSet == null))
                {
                    // Nine Include paths make this a wide query. The Producto reached through
                    // ProductoSustituto is not filtered, so it can be a row with Borrado true even
                    // though ProductoSet itself hides such rows.
                    _productoSet = CreateObjectSet<Producto>("ProductoSet").Include("CurvaTalles").Include("ProductoSustituto").Include("Talleria").Include("Temporada").Include("TipoProducto").Include("UnidadMedida").Include("UnidadVtaDefecto").Include("UnidadStockDefecto").Include("UnidadGestion");
                    // Where must come after the Include chain here because Include is called on
                    // the set. The filter keeps the nine Include paths on the returned query.
                    _productoSet = _productoSet.Where("it.Borrado = false");
                }
                return _productoSet;
            }
        }
        #endregion
    }

}
