/*
 * Exposes lazily built Entity Framework queries over this ObjectContext's entity sets, grouped by
 * entity type. Each getter creates its query on first read with CreateObjectSet. It then may chain
 * Include paths and an Entity SQL filter on Borrado, stores the result in a backing field and
 * returns that same instance on later reads. The underscore-prefixed properties never apply the
 * Borrado filter, and the _Empty ones also add no includes. No SQL runs until a caller enumerates
 * a returned query, and each enumeration goes to the database again.
 */
using System.Data.Objects;

namespace MileLio.Entities {

    public partial class MileLioEntities : ObjectContext {

        #region Talle

            /// <summary>
            /// Built once per context. The raw ObjectSet is created and then replaced by the
            /// filtered query, so the cached field holds the filtered query rather than the set
            /// itself. Every later read returns that same filtered instance.
            /// </summary>
            public ObjectQuery<Talle> TalleSet {
                get {
                    if (_talleSet == null) {
                        // The string must name an entity set in the model's container whose
                        // element type is Talle; a mismatch surfaces the first time this property
                        // is read.
                        _talleSet = this.CreateObjectSet<Talle>("TalleSet");
                        // Entity SQL predicate in which it is the default alias for the current
                        // row, so only rows with Borrado false pass. Where returns a new
                        // ObjectQuery and leaves its source unchanged, which is why the result is
                        // assigned back to the field.
                        _talleSet = _talleSet.Where("it.Borrado = false");
                    }
                    return _talleSet;
                }
            }

            /// <summary>
            /// Same entity set as TalleSet but without the Borrado condition. A Talle with Borrado
            /// true is returned here and skipped by TalleSet.
            /// </summary>
            public ObjectQuery<Talle> _TalleSet {
                get {
                    if (_All_talleSet == null) {
                        _All_talleSet = this.CreateObjectSet<Talle>("TalleSet");
                    }
                    return _All_talleSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes, so it yields the same rows as _TalleSet. It is
            /// cached in its own field, so options set on one instance, such as MergeOption, do not
            /// carry over to the other.
            /// </summary>
            public ObjectQuery<Talle> _EmptyTalleSet {
                get {
                    if (_EmptyAll_talleSet == null) {
                        _EmptyAll_talleSet = this.CreateObjectSet<Talle>("TalleSet");
                    }
                    return _EmptyAll_talleSet;
                }
            }

        #endregion

        #region TalleriaProducto

            /// <summary>
            /// Plain set with no filter and no includes. Its body matches TalleriaProductoSet, but
            /// each property caches a distinct ObjectSet instance.
            /// </summary>
            public ObjectQuery<TalleriaProducto> EmptyTalleriaProductoSet {
                get {
                    if (_empty_talleriaProductoSet == null) {
                        _empty_talleriaProductoSet = this.CreateObjectSet<TalleriaProducto>("TalleriaProductoSet");
                    }
                    return _empty_talleriaProductoSet;
                }
            }

            /// <summary>
            /// No Borrado condition is applied to TalleriaProducto anywhere in this group, so every
            /// row in the entity set is returned.
            /// </summary>
            public ObjectQuery<TalleriaProducto> TalleriaProductoSet {
                get {
                    if (_talleriaProductoSet == null) {
                        _talleriaProductoSet = this.CreateObjectSet<TalleriaProducto>("TalleriaProductoSet");
                    }
                    return _talleriaProductoSet;
                }
            }

        #endregion

        #region TarjetaCredito

            /// <summary>
            /// Filtered on Borrado like TarjetaCreditoSet but built without its includes, so
            /// Financiera and ClienteMayorista are not eagerly loaded with each row.
            /// </summary>
            public ObjectQuery<TarjetaCredito> EmptyTarjetaCreditoSet {
                get {
                    if (_empty_tarjetaCreditoSet == null) {
                        _empty_tarjetaCreditoSet = this.CreateObjectSet<TarjetaCredito>("TarjetaCreditoSet");
                        _empty_tarjetaCreditoSet = _empty_tarjetaCreditoSet.Where("it.Borrado = false");
                    }
                    return _empty_tarjetaCreditoSet;
                }
            }

            /// <summary>
            /// Include paths are navigation property names, checked against the model when the
            /// query runs and not by the compiler. A renamed navigation breaks this query at run
            /// time, not at build time.
            /// </summary>
            public ObjectQuery<TarjetaCredito> TarjetaCreditoSet {
                get {
                    if (_tarjetaCreditoSet == null) {
                        // Where is chained after Include. ObjectQuery builder methods keep the
                        // include span, so the filtered query still brings Financiera and
                        // ClienteMayorista with each card. The condition applies only to the card
                        // rows, not to the related entities.
                        _tarjetaCreditoSet = this.CreateObjectSet<TarjetaCredito>("TarjetaCreditoSet").Include("Financiera").Include("ClienteMayorista");
                        _tarjetaCreditoSet = _tarjetaCreditoSet.Where("it.Borrado = false");
                    }
                    return _tarjetaCreditoSet;
                }
            }

            /// <summary>
            /// Unlike TarjetaCreditoSet, this unfiltered query also includes Imagen. Each row
            /// therefore arrives with Financiera, Imagen and ClienteMayorista loaded by the same
            /// generated query.
            /// </summary>
            public ObjectQuery<TarjetaCredito> _TarjetaCreditoSet {
                get {
                    if (_All_tarjetaCreditoSet == null) {
                        _All_tarjetaCreditoSet = this.CreateObjectSet<TarjetaCredito>("TarjetaCreditoSet").Include("Financiera").Include("Imagen").Include("ClienteMayorista");
                    }
                    return _All_tarjetaCreditoSet;
                }
            }

            /// <summary>
            /// Unfiltered and with no includes, so it loads only TarjetaCredito rows and no related
            /// entities.
            /// </summary>
            public ObjectQuery<TarjetaCredito> _EmptyTarjetaCreditoSet {
                get {
                    if (_EmptyAll_tarjetaCreditoSet == null) {
                        _EmptyAll_tarjetaCreditoSet = this.CreateObjectSet<TarjetaCredito>("TarjetaCreditoSet");
                    }
                    return _EmptyAll_tarjetaCreditoSet;
                }
            }

        #endregion

        #region TarjetaFidelizacion

            /// <summary>
            /// Applies the Borrado filter but skips the Empresa include that TarjetaFidelizacionSet
            /// adds.
            /// </summary>
            public ObjectQuery<TarjetaFidelizacion> EmptyTarjetaFidelizacionSet {
                get {
                    if (_empty_tarjetaFidelizacionSet == null) {
                        _empty_tarjetaFidelizacionSet = this.CreateObjectSet<TarjetaFidelizacion>("TarjetaFidelizacionSet");
                        _empty_tarjetaFidelizacionSet = _empty_tarjetaFidelizacionSet.Where("it.Borrado = false");
                    }
                    return _empty_tarjetaFidelizacionSet;
                }
            }

            /// <summary>
            /// Example: a card with Borrado true is left out. A card with Borrado false comes back
            /// with its Empresa already loaded, whatever that Empresa's own state.
            /// </summary>
            public ObjectQuery<TarjetaFidelizacion> TarjetaFidelizacionSet {
                get {
                    if (_tarjetaFidelizacionSet == null) {
                        _tarjetaFidelizacionSet = this.CreateObjectSet<TarjetaFidelizacion>("TarjetaFidelizacionSet").Include("Empresa");
                        _tarjetaFidelizacionSet = _tarjetaFidelizacionSet.Where("it.Borrado = false");
                    }
                    return _tarjetaFidelizacionSet;
                }
            }

            /// <summary>
            /// Keeps the Empresa include and drops the Borrado filter, so it differs from
            /// TarjetaFidelizacionSet only in which card rows it returns.
            /// </summary>
            public ObjectQuery<TarjetaFidelizacion> _TarjetaFidelizacionSet {
                get {
                    if (_All_tarjetaFidelizacionSet == null) {
                        _All_tarjetaFidelizacionSet = this.CreateObjectSet<TarjetaFidelizacion>("TarjetaFidelizacionSet").Include("Empresa");
                    }
                    return _All_tarjetaFidelizacionSet;
                }
            }

            /// <summary>
            /// Returns all TarjetaFidelizacion rows, with no related entities loaded.
            /// </summary>
            public ObjectQuery<TarjetaFidelizacion> _EmptyTarjetaFidelizacionSet {
                get {
                    if (_EmptyAll_tarjetaFidelizacionSet == null) {
                        _EmptyAll_tarjetaFidelizacionSet = this.CreateObjectSet<TarjetaFidelizacion>("TarjetaFidelizacionSet");
                    }
                    return _EmptyAll_tarjetaFidelizacionSet;
                }
            }

        #endregion

        #region Temporada

            /// <summary>
            /// Neither Temporada property applies a Borrado filter. This one and TemporadaSet build
            /// identical queries that are cached separately.
            /// </summary>
            public ObjectQuery<Temporada> EmptyTemporadaSet {
                get {
                    if (_empty_temporadaSet == null) {
                        _empty_temporadaSet = this.CreateObjectSet<Temporada>("TemporadaSet");
                    }
                    return _empty_temporadaSet;
                }
            }

            /// <summary>
            /// Returns every Temporada row. Composing on it (Where, OrderBy and so on) produces a
            /// new query and leaves this cached one unchanged for later callers.
            /// </summary>
            public ObjectQuery<Temporada> TemporadaSet {
                get {
                    if (_temporadaSet == null) {
                        _temporadaSet = this.CreateObjectSet<Temporada>("TemporadaSet");
                    }
                    return _temporadaSet;
                }
            }

        #endregion

        #region TipoAsuntoCliente

            /// <summary>
            /// Same definition as TipoAsuntoClienteSet: filtered on Borrado, with no includes.
            /// </summary>
            public ObjectQuery<TipoAsuntoCliente> EmptyTipoAsuntoClienteSet {
                get {
                    if (_empty_tipoAsuntoClienteSet == null) {
                        _empty_tipoAsuntoClienteSet = this.CreateObjectSet<TipoAsuntoCliente>("TipoAsuntoClienteSet");
                        _empty_tipoAsuntoClienteSet = _empty_tipoAsuntoClienteSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoAsuntoClienteSet;
                }
            }

            /// <summary>
            /// Filtered on Borrado and with no navigation includes, so any related data must be
            /// loaded separately.
            /// </summary>
            public ObjectQuery<TipoAsuntoCliente> TipoAsuntoClienteSet {
                get {
                    if (_tipoAsuntoClienteSet == null) {
                        _tipoAsuntoClienteSet = this.CreateObjectSet<TipoAsuntoCliente>("TipoAsuntoClienteSet");
                        _tipoAsuntoClienteSet = _tipoAsuntoClienteSet.Where("it.Borrado = false");
                    }
                    return _tipoAsuntoClienteSet;
                }
            }

            /// <summary>
            /// Unfiltered counterpart of TipoAsuntoClienteSet; rows with Borrado true are returned
            /// too.
            /// </summary>
            public ObjectQuery<TipoAsuntoCliente> _TipoAsuntoClienteSet {
                get {
                    if (_All_tipoAsuntoClienteSet == null) {
                        _All_tipoAsuntoClienteSet = this.CreateObjectSet<TipoAsuntoCliente>("TipoAsuntoClienteSet");
                    }
                    return _All_tipoAsuntoClienteSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes. For this entity it matches _TipoAsuntoClienteSet in
            /// content but is a separate cached instance.
            /// </summary>
            public ObjectQuery<TipoAsuntoCliente> _EmptyTipoAsuntoClienteSet {
                get {
                    if (_EmptyAll_tipoAsuntoClienteSet == null) {
                        _EmptyAll_tipoAsuntoClienteSet = this.CreateObjectSet<TipoAsuntoCliente>("TipoAsuntoClienteSet");
                    }
                    return _EmptyAll_tipoAsuntoClienteSet;
                }
            }

        #endregion

        #region TipoCarton

            /// <summary>
            /// For TipoCarton, this property and TipoCartonSet are the two filtered queries, and
            /// none of the four properties adds includes.
            /// </summary>
            public ObjectQuery<TipoCarton> EmptyTipoCartonSet {
                get {
                    if (_empty_tipoCartonSet == null) {
                        _empty_tipoCartonSet = this.CreateObjectSet<TipoCarton>("TipoCartonSet");
                        _empty_tipoCartonSet = _empty_tipoCartonSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoCartonSet;
                }
            }

            /// <summary>
            /// Identical in definition to EmptyTipoCartonSet, so choosing one over the other does
            /// not change the rows returned.
            /// </summary>
            public ObjectQuery<TipoCarton> TipoCartonSet {
                get {
                    if (_tipoCartonSet == null) {
                        _tipoCartonSet = this.CreateObjectSet<TipoCarton>("TipoCartonSet");
                        _tipoCartonSet = _tipoCartonSet.Where("it.Borrado = false");
                    }
                    return _tipoCartonSet;
                }
            }

            /// <summary>
            /// Unfiltered: returns TipoCarton rows regardless of Borrado.
            /// </summary>
            public ObjectQuery<TipoCarton> _TipoCartonSet {
                get {
                    if (_All_tipoCartonSet == null) {
                        _All_tipoCartonSet = this.CreateObjectSet<TipoCarton>("TipoCartonSet");
                    }
                    return _All_tipoCartonSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes, like _TipoCartonSet, but cached in its own field.
            /// </summary>
            public ObjectQuery<TipoCarton> _EmptyTipoCartonSet {
                get {
                    if (_EmptyAll_tipoCartonSet == null) {
                        _EmptyAll_tipoCartonSet = this.CreateObjectSet<TipoCarton>("TipoCartonSet");
                    }
                    return _EmptyAll_tipoCartonSet;
                }
            }

        #endregion

        #region TipoDocumento

            /// <summary>
            /// Filtered on Borrado but, unlike TipoDocumentoSet, loads none of its related
            /// navigations.
            /// </summary>
            public ObjectQuery<TipoDocumento> EmptyTipoDocumentoSet {
                get {
                    if (_empty_tipoDocumentoSet == null) {
                        _empty_tipoDocumentoSet = this.CreateObjectSet<TipoDocumento>("TipoDocumentoSet");
                        _empty_tipoDocumentoSet = _empty_tipoDocumentoSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoDocumentoSet;
                }
            }

            /// <summary>
            /// Loads six navigations per row, from TipoMovimientoStockSalida through
            /// Reporte_Layout. Each Include adds joins to the generated SQL, so reading this is
            /// heavier than the Empty variants.
            /// </summary>
            public ObjectQuery<TipoDocumento> TipoDocumentoSet {
                get {
                    if (_tipoDocumentoSet == null) {
                        _tipoDocumentoSet = this.CreateObjectSet<TipoDocumento>("TipoDocumentoSet")
                            .Include("TipoMovimientoStockSalida")
                            .Include("TipoMovimientoStockEntrada")
                            .Include("TipoMovimientoCaja")
                            .Include("TipoDocContraDoc")
                            .Include("TipoDocGeneracionVale")
                            .Include("Reporte_Layout");
                        // Applied after the six includes. The span survives Where, so filtered
                        // rows still arrive with those navigations loaded, and related rows are
                        // not filtered by Borrado.
                        _tipoDocumentoSet = _tipoDocumentoSet.Where("it.Borrado = false");
                    }
                    return _tipoDocumentoSet;
                }
            }

            /// <summary>
            /// Has the same six includes as TipoDocumentoSet plus ImagenMenu, and no Borrado
            /// filter. Rows with Borrado true also appear, each with its ImagenMenu loaded.
            /// </summary>
            public ObjectQuery<TipoDocumento> _TipoDocumentoSet {
                get {
                    if (_All_tipoDocumentoSet == null) {
                        _All_tipoDocumentoSet = this.CreateObjectSet<TipoDocumento>("TipoDocumentoSet")
                            .Include("ImagenMenu")
                            .Include("TipoMovimientoStockSalida")
                            .Include("TipoMovimientoStockEntrada")
                            .Include("TipoMovimientoCaja")
                            .Include("TipoDocContraDoc")
                            .Include("TipoDocGeneracionVale")
                            .Include("Reporte_Layout");
                    }
                    return _All_tipoDocumentoSet;
                }
            }

            /// <summary>
            /// Unfiltered and with no includes, so it returns only TipoDocumento rows.
            /// </summary>
            public ObjectQuery<TipoDocumento> _EmptyTipoDocumentoSet {
                get {
                    if (_EmptyAll_tipoDocumentoSet == null) {
                        _EmptyAll_tipoDocumentoSet = this.CreateObjectSet<TipoDocumento>("TipoDocumentoSet");
                    }
                    return _EmptyAll_tipoDocumentoSet;
                }
            }

        #endregion

        #region TipoDocumentoIdentidad

            /// <summary>
            /// Filtered on Borrado with no includes; its definition matches
            /// TipoDocumentoIdentidadSet.
            /// </summary>
            public ObjectQuery<TipoDocumentoIdentidad> EmptyTipoDocumentoIdentidadSet {
                get {
                    if (_empty_tipoDocumentoIdentidadSet == null) {
                        _empty_tipoDocumentoIdentidadSet = this.CreateObjectSet<TipoDocumentoIdentidad>("TipoDocumentoIdentidadSet");
                        _empty_tipoDocumentoIdentidadSet = _empty_tipoDocumentoIdentidadSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoDocumentoIdentidadSet;
                }
            }

            /// <summary>
            /// Only TipoDocumentoIdentidad rows with Borrado false are returned, and no related
            /// entities are loaded.
            /// </summary>
            public ObjectQuery<TipoDocumentoIdentidad> TipoDocumentoIdentidadSet {
                get {
                    if (_tipoDocumentoIdentidadSet == null) {
                        _tipoDocumentoIdentidadSet = this.CreateObjectSet<TipoDocumentoIdentidad>("TipoDocumentoIdentidadSet");
                        _tipoDocumentoIdentidadSet = _tipoDocumentoIdentidadSet.Where("it.Borrado = false");
                    }
                    return _tipoDocumentoIdentidadSet;
                }
            }

            /// <summary>
            /// Unfiltered: includes rows with Borrado true.
            /// </summary>
            public ObjectQuery<TipoDocumentoIdentidad> _TipoDocumentoIdentidadSet {
                get {
                    if (_All_tipoDocumentoIdentidadSet == null) {
                        _All_tipoDocumentoIdentidadSet = this.CreateObjectSet<TipoDocumentoIdentidad>("TipoDocumentoIdentidadSet");
                    }
                    return _All_tipoDocumentoIdentidadSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes; same rows as _TipoDocumentoIdentidadSet, separate
            /// cached instance.
            /// </summary>
            public ObjectQuery<TipoDocumentoIdentidad> _EmptyTipoDocumentoIdentidadSet {
                get {
                    if (_EmptyAll_tipoDocumentoIdentidadSet == null) {
                        _EmptyAll_tipoDocumentoIdentidadSet = this.CreateObjectSet<TipoDocumentoIdentidad>("TipoDocumentoIdentidadSet");
                    }
                    return _EmptyAll_tipoDocumentoIdentidadSet;
                }
            }

        #endregion

        #region ConfiguracionMenuPOS

            /// <summary>
            /// No Borrado filter is applied in either ConfiguracionMenuPOS query, and this one
            /// loads no related entities.
            /// </summary>
            public ObjectQuery<ConfiguracionMenuPOS> EmptyConfiguracionMenuPOSSet {
                get {
                    if (_empty_configuracionMenuPOSSet == null) {
                        _empty_configuracionMenuPOSSet = this.CreateObjectSet<ConfiguracionMenuPOS>("ConfiguracionMenuPOSSet");
                    }
                    return _empty_configuracionMenuPOSSet;
                }
            }

            /// <summary>
            /// Loads Moneda, POS and TipoDocumento with each row. Include loads one level only, so
            /// the TipoDocumento here comes without the six navigations that TipoDocumentoSet adds.
            /// </summary>
            public ObjectQuery<ConfiguracionMenuPOS> ConfiguracionMenuPOSSet {
                get {
                    if (_configuracionMenuPOSSet == null) {
                        _configuracionMenuPOSSet = this.CreateObjectSet<ConfiguracionMenuPOS>("ConfiguracionMenuPOSSet").Include("Moneda").Include("POS").Include("TipoDocumento");
                    }
                    return _configuracionMenuPOSSet;
                }
            }

        #endregion

        #region TipoEmpleado

            /// <summary>
            /// Filtered on Borrado with no includes, the same as TipoEmpleadoSet.
            /// </summary>
            public ObjectQuery<TipoEmpleado> EmptyTipoEmpleadoSet {
                get {
                    if (_empty_tipoEmpleadoSet == null) {
                        _empty_tipoEmpleadoSet = this.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                        _empty_tipoEmpleadoSet = _empty_tipoEmpleadoSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoEmpleadoSet;
                }
            }

            /// <summary>
            /// Returns TipoEmpleado rows with Borrado false and no related entities.
            /// </summary>
            public ObjectQuery<TipoEmpleado> TipoEmpleadoSet {
                get {
                    if (_tipoEmpleadoSet == null) {
                        _tipoEmpleadoSet = this.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                        _tipoEmpleadoSet = _tipoEmpleadoSet.Where("it.Borrado = false");
                    }
                    return _tipoEmpleadoSet;
                }
            }

            /// <summary>
            /// Unfiltered: a TipoEmpleado with Borrado true is returned here but not by
            /// TipoEmpleadoSet.
            /// </summary>
            public ObjectQuery<TipoEmpleado> _TipoEmpleadoSet {
                get {
                    if (_All_tipoEmpleadoSet == null) {
                        _All_tipoEmpleadoSet = this.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                    }
                    return _All_tipoEmpleadoSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes, cached apart from _TipoEmpleadoSet.
            /// </summary>
            public ObjectQuery<TipoEmpleado> _EmptyTipoEmpleadoSet {
                get {
                    if (_EmptyAll_tipoEmpleadoSet == null) {
                        _EmptyAll_tipoEmpleadoSet = this.CreateObjectSet<TipoEmpleado>("TipoEmpleadoSet");
                    }
                    return _EmptyAll_tipoEmpleadoSet;
                }
            }

        #endregion

        #region TipoFalla

            /// <summary>
            /// Filtered on Borrado with no includes, the same as TipoFallaSet.
            /// </summary>
            public ObjectQuery<TipoFalla> EmptyTipoFallaSet {
                get {
                    if (_empty_tipoFallaSet == null) {
                        _empty_tipoFallaSet = this.CreateObjectSet<TipoFalla>("TipoFallaSet");
                        _empty_tipoFallaSet = _empty_tipoFallaSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoFallaSet;
                }
            }

            /// <summary>
            /// Returns TipoFalla rows whose Borrado is false.
            /// </summary>
            public ObjectQuery<TipoFalla> TipoFallaSet {
                get {
                    if (_tipoFallaSet == null) {
                        _tipoFallaSet = this.CreateObjectSet<TipoFalla>("TipoFallaSet");
                        _tipoFallaSet = _tipoFallaSet.Where("it.Borrado = false");
                    }
                    return _tipoFallaSet;
                }
            }

            /// <summary>
            /// Unfiltered: all TipoFalla rows regardless of Borrado.
            /// </summary>
            public ObjectQuery<TipoFalla> _TipoFallaSet {
                get {
                    if (_All_tipoFallaSet == null) {
                        _All_tipoFallaSet = this.CreateObjectSet<TipoFalla>("TipoFallaSet");
                    }
                    return _All_tipoFallaSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes; same rows as _TipoFallaSet.
            /// </summary>
            public ObjectQuery<TipoFalla> _EmptyTipoFallaSet {
                get {
                    if (_EmptyAll_tipoFallaSet == null) {
                        _EmptyAll_tipoFallaSet = this.CreateObjectSet<TipoFalla>("TipoFallaSet");
                    }
                    return _EmptyAll_tipoFallaSet;
                }
            }

        #endregion

        #region TipoMedioPago

            /// <summary>
            /// Filtered on Borrado with no includes, the same as TipoMedioPagoSet.
            /// </summary>
            public ObjectQuery<TipoMedioPago> EmptyTipoMedioPagoSet {
                get {
                    if (_empty_tipoMedioPagoSet == null) {
                        _empty_tipoMedioPagoSet = this.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                        _empty_tipoMedioPagoSet = _empty_tipoMedioPagoSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoMedioPagoSet;
                }
            }

            /// <summary>
            /// Returns TipoMedioPago rows with Borrado false and nothing related.
            /// </summary>
            public ObjectQuery<TipoMedioPago> TipoMedioPagoSet {
                get {
                    if (_tipoMedioPagoSet == null) {
                        _tipoMedioPagoSet = this.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                        _tipoMedioPagoSet = _tipoMedioPagoSet.Where("it.Borrado = false");
                    }
                    return _tipoMedioPagoSet;
                }
            }

            /// <summary>
            /// Unfiltered counterpart that also returns rows with Borrado true.
            /// </summary>
            public ObjectQuery<TipoMedioPago> _TipoMedioPagoSet {
                get {
                    if (_All_tipoMedioPagoSet == null) {
                        _All_tipoMedioPagoSet = this.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                    }
                    return _All_tipoMedioPagoSet;
                }
            }

            /// <summary>
            /// Unfiltered, no includes, separately cached.
            /// </summary>
            public ObjectQuery<TipoMedioPago> _EmptyTipoMedioPagoSet {
                get {
                    if (_EmptyAll_tipoMedioPagoSet == null) {
                        _EmptyAll_tipoMedioPagoSet = this.CreateObjectSet<TipoMedioPago>("TipoMedioPagoSet");
                    }
                    return _EmptyAll_tipoMedioPagoSet;
                }
            }

        #endregion

        #region TipoMovimientoCaja

            /// <summary>
            /// Filtered on Borrado, but RolAutoriza and UsuarioAutoriza are not eagerly loaded
            /// here.
            /// </summary>
            public ObjectQuery<TipoMovimientoCaja> EmptyTipoMovimientoCajaSet {
                get {
                    if (_empty_tipoMovimientoCajaSet == null) {
                        _empty_tipoMovimientoCajaSet = this.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet");
                        _empty_tipoMovimientoCajaSet = _empty_tipoMovimientoCajaSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoMovimientoCajaSet;
                }
            }

            /// <summary>
            /// Loads RolAutoriza and UsuarioAutoriza with each row. Borrado filters only the
            /// TipoMovimientoCaja rows, and the included entities come back whatever their own
            /// state.
            /// </summary>
            public ObjectQuery<TipoMovimientoCaja> TipoMovimientoCajaSet {
                get {
                    if (_tipoMovimientoCajaSet == null) {
                        _tipoMovimientoCajaSet = this.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet").Include("RolAutoriza").Include("UsuarioAutoriza");
                        _tipoMovimientoCajaSet = _tipoMovimientoCajaSet.Where("it.Borrado = false");
                    }
                    return _tipoMovimientoCajaSet;
                }
            }

            /// <summary>
            /// Has the same two includes as TipoMovimientoCajaSet but no filter. Example: a row
            /// with Borrado true appears here with its RolAutoriza and UsuarioAutoriza loaded.
            /// </summary>
            public ObjectQuery<TipoMovimientoCaja> _TipoMovimientoCajaSet {
                get {
                    if (_All_tipoMovimientoCajaSet == null) {
                        _All_tipoMovimientoCajaSet = this.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet").Include("RolAutoriza").Include("UsuarioAutoriza");
                    }
                    return _All_tipoMovimientoCajaSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes: TipoMovimientoCaja columns only.
            /// </summary>
            public ObjectQuery<TipoMovimientoCaja> _EmptyTipoMovimientoCajaSet {
                get {
                    if (_EmptyAll_tipoMovimientoCajaSet == null) {
                        _EmptyAll_tipoMovimientoCajaSet = this.CreateObjectSet<TipoMovimientoCaja>("TipoMovimientoCajaSet");
                    }
                    return _EmptyAll_tipoMovimientoCajaSet;
                }
            }

        #endregion

        #region TipoMovimientoStock

            /// <summary>
            /// Filtered on Borrado with no includes, the same as TipoMovimientoStockSet.
            /// </summary>
            public ObjectQuery<TipoMovimientoStock> EmptyTipoMovimientoStockSet {
                get {
                    if (_empty_tipoMovimientoStockSet == null) {
                        _empty_tipoMovimientoStockSet = this.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                        _empty_tipoMovimientoStockSet = _empty_tipoMovimientoStockSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoMovimientoStockSet;
                }
            }

            /// <summary>
            /// Returns TipoMovimientoStock rows with Borrado false. It adds no includes, even
            /// though TipoDocumentoSet navigates to this type.
            /// </summary>
            public ObjectQuery<TipoMovimientoStock> TipoMovimientoStockSet {
                get {
                    if (_tipoMovimientoStockSet == null) {
                        _tipoMovimientoStockSet = this.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                        _tipoMovimientoStockSet = _tipoMovimientoStockSet.Where("it.Borrado = false");
                    }
                    return _tipoMovimientoStockSet;
                }
            }

            /// <summary>
            /// Unfiltered: all TipoMovimientoStock rows.
            /// </summary>
            public ObjectQuery<TipoMovimientoStock> _TipoMovimientoStockSet {
                get {
                    if (_All_tipoMovimientoStockSet == null) {
                        _All_tipoMovimientoStockSet = this.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                    }
                    return _All_tipoMovimientoStockSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes; same rows as _TipoMovimientoStockSet.
            /// </summary>
            public ObjectQuery<TipoMovimientoStock> _EmptyTipoMovimientoStockSet {
                get {
                    if (_EmptyAll_tipoMovimientoStockSet == null) {
                        _EmptyAll_tipoMovimientoStockSet = this.CreateObjectSet<TipoMovimientoStock>("TipoMovimientoStockSet");
                    }
                    return _EmptyAll_tipoMovimientoStockSet;
                }
            }

        #endregion

        #region TipoProducto

            /// <summary>
            /// Filtered on Borrado with no includes, the same as TipoProductoSet.
            /// </summary>
            public ObjectQuery<TipoProducto> EmptyTipoProductoSet {
                get {
                    if (_empty_tipoProductoSet == null) {
                        _empty_tipoProductoSet = this.CreateObjectSet<TipoProducto>("TipoProductoSet");
                        _empty_tipoProductoSet = _empty_tipoProductoSet.Where("it.Borrado = false");
                    }
                    return _empty_tipoProductoSet;
                }
            }

            /// <summary>
            /// Returns TipoProducto rows whose Borrado is false.
            /// </summary>
            public ObjectQuery<TipoProducto> TipoProductoSet {
                get {
                    if (_tipoProductoSet == null) {
                        _tipoProductoSet = this.CreateObjectSet<TipoProducto>("TipoProductoSet");
                        _tipoProductoSet = _tipoProductoSet.Where("it.Borrado = false");
                    }
                    return _tipoProductoSet;
                }
            }

            /// <summary>
            /// Unfiltered: includes rows with Borrado true.
            /// </summary>
            public ObjectQuery<TipoProducto> _TipoProductoSet {
                get {
                    if (_All_tipoProductoSet == null) {
                        _All_tipoProductoSet = this.CreateObjectSet<TipoProducto>("TipoProductoSet");
                    }
                    return _All_tipoProductoSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes, separately cached.
            /// </summary>
            public ObjectQuery<TipoProducto> _EmptyTipoProductoSet {
                get {
                    if (_EmptyAll_tipoProductoSet == null) {
                        _EmptyAll_tipoProductoSet = this.CreateObjectSet<TipoProducto>("TipoProductoSet");
                    }
                    return _EmptyAll_tipoProductoSet;
                }
            }

        #endregion

        #region Transporte

            /// <summary>
            /// Filtered on Borrado, but Proveedor is not loaded.
            /// </summary>
            public ObjectQuery<Transporte> EmptyTransporteSet {
                get {
                    if (_empty_transporteSet == null) {
                        _empty_transporteSet = this.CreateObjectSet<Transporte>("TransporteSet");
                        _empty_transporteSet = _empty_transporteSet.Where("it.Borrado = false");
                    }
                    return _empty_transporteSet;
                }
            }

            /// <summary>
            /// Proveedor is loaded with each Transporte. The Borrado condition applies only to the
            /// Transporte row, not to its Proveedor.
            /// </summary>
            public ObjectQuery<Transporte> TransporteSet {
                get {
                    if (_transporteSet == null) {
                        _transporteSet = this.CreateObjectSet<Transporte>("TransporteSet").Include("Proveedor");
                        _transporteSet = _transporteSet.Where("it.Borrado = false");
                    }
                    return _transporteSet;
                }
            }

            /// <summary>
            /// Keeps the Proveedor include and drops the filter, so rows with Borrado true come
            /// back with their Proveedor.
            /// </summary>
            public ObjectQuery<Transporte> _TransporteSet {
                get {
                    if (_All_transporteSet == null) {
                        _All_transporteSet = this.CreateObjectSet<Transporte>("TransporteSet").Include("Proveedor");
                    }
                    return _All_transporteSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes: Transporte rows only.
            /// </summary>
            public ObjectQuery<Transporte> _EmptyTransporteSet {
                get {
                    if (_EmptyAll_transporteSet == null) {
                        _EmptyAll_transporteSet = this.CreateObjectSet<Transporte>("TransporteSet");
                    }
                    return _EmptyAll_transporteSet;
                }
            }

        #endregion

        #region Unidad

            /// <summary>
            /// Unidad has no filter and no includes in either property, so both return every row.
            /// </summary>
            public ObjectQuery<Unidad> EmptyUnidadSet {
                get {
                    if (_empty_unidadSet == null) {
                        _empty_unidadSet = this.CreateObjectSet<Unidad>("UnidadSet");
                    }
                    return _empty_unidadSet;
                }
            }

            /// <summary>
            /// Same definition as EmptyUnidadSet, cached in a separate field.
            /// </summary>
            public ObjectQuery<Unidad> UnidadSet {
                get {
                    if (_unidadSet == null) {
                        _unidadSet = this.CreateObjectSet<Unidad>("UnidadSet");
                    }
                    return _unidadSet;
                }
            }

        #endregion

        #region UnidadFisica

            /// <summary>
            /// Filtered on Borrado without the four includes that UnidadFisicaSet adds.
            /// </summary>
            public ObjectQuery<UnidadFisica> EmptyUnidadFisicaSet {
                get {
                    if (_empty_unidadFisicaSet == null) {
                        _empty_unidadFisicaSet = this.CreateObjectSet<UnidadFisica>("UnidadFisicaSet");
                        _empty_unidadFisicaSet = _empty_unidadFisicaSet.Where("it.Borrado = false");
                    }
                    return _empty_unidadFisicaSet;
                }
            }

            /// <summary>
            /// Loads DepositoUbicacion, Lote, Proveedor and SKUEmpresa with each row, then keeps
            /// only rows with Borrado false. With four includes, the generated SQL joins all four
            /// related sets.
            /// </summary>
            public ObjectQuery<UnidadFisica> UnidadFisicaSet {
                get {
                    if (_unidadFisicaSet == null) {
                        _unidadFisicaSet = this.CreateObjectSet<UnidadFisica>("UnidadFisicaSet").Include("DepositoUbicacion").Include("Lote").Include("Proveedor").Include("SKUEmpresa");
                        _unidadFisicaSet = _unidadFisicaSet.Where("it.Borrado = false");
                    }
                    return _unidadFisicaSet;
                }
            }

            /// <summary>
            /// Has the same four includes as UnidadFisicaSet but no Borrado filter.
            /// </summary>
            public ObjectQuery<UnidadFisica> _UnidadFisicaSet {
                get {
                    if (_All_unidadFisicaSet == null) {
                        _All_unidadFisicaSet = this.CreateObjectSet<UnidadFisica>("UnidadFisicaSet").Include("DepositoUbicacion").Include("Lote").Include("Proveedor").Include("SKUEmpresa");
                    }
                    return _All_unidadFisicaSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes: UnidadFisica columns only.
            /// </summary>
            public ObjectQuery<UnidadFisica> _EmptyUnidadFisicaSet {
                get {
                    if (_EmptyAll_unidadFisicaSet == null) {
                        _EmptyAll_unidadFisicaSet = this.CreateObjectSet<UnidadFisica>("UnidadFisicaSet");
                    }
                    return _EmptyAll_unidadFisicaSet;
                }
            }

        #endregion

        #region UnidadGestion

            /// <summary>
            /// No filter and no includes; UnidadGestion is never filtered on Borrado in this group.
            /// </summary>
            public ObjectQuery<UnidadGestion> EmptyUnidadGestionSet {
                get {
                    if (_empty_unidadGestionSet == null) {
                        _empty_unidadGestionSet = this.CreateObjectSet<UnidadGestion>("UnidadGestionSet");
                    }
                    return _empty_unidadGestionSet;
                }
            }

            /// <summary>
            /// UnidadGestionPadre is included one level deep only, so a parent's own parent is not
            /// loaded by this query. TipoProductoDefault and UnidadMedidaDefault come without their
            /// navigations.
            /// </summary>
            public ObjectQuery<UnidadGestion> UnidadGestionSet {
                get {
                    if (_unidadGestionSet == null) {
                        _unidadGestionSet = this.CreateObjectSet<UnidadGestion>("UnidadGestionSet").Include("TipoProductoDefault").Include("UnidadMedidaDefault").Include("UnidadGestionPadre");
                    }
                    return _unidadGestionSet;
                }
            }

        #endregion

        #region Usuario

            /// <summary>
            /// Filtered on Borrado, but Empleado is not loaded.
            /// </summary>
            public ObjectQuery<Usuario> EmptyUsuarioSet {
                get {
                    if (_empty_usuarioSet == null) {
                        _empty_usuarioSet = this.CreateObjectSet<Usuario>("UsuarioSet");
                        _empty_usuarioSet = _empty_usuarioSet.Where("it.Borrado = false");
                    }
                    return _empty_usuarioSet;
                }
            }

            /// <summary>
            /// Loads Empleado with each Usuario and keeps only rows with Borrado false; the
            /// Empleado itself is not filtered.
            /// </summary>
            public ObjectQuery<Usuario> UsuarioSet {
                get {
                    if (_usuarioSet == null) {
                        _usuarioSet = this.CreateObjectSet<Usuario>("UsuarioSet").Include("Empleado");
                        _usuarioSet = _usuarioSet.Where("it.Borrado = false");
                    }
                    return _usuarioSet;
                }
            }

            /// <summary>
            /// Unfiltered, and adds Foto to the Empleado include. Example: a Usuario with Borrado
            /// true is returned here with both Empleado and Foto loaded, while UsuarioSet skips it.
            /// </summary>
            public ObjectQuery<Usuario> _UsuarioSet {
                get {
                    if (_All_usuarioSet == null) {
                        _All_usuarioSet = this.CreateObjectSet<Usuario>("UsuarioSet").Include("Empleado").Include("Foto");
                    }
                    return _All_usuarioSet;
                }
            }

            /// <summary>
            /// Unfiltered and without includes: Usuario columns only.
            /// </summary>
            public ObjectQuery<Usuario> _EmptyUsuarioSet {
                get {
                    if (_EmptyAll_usuarioSet == null) {
                        _EmptyAll_usuarioSet = this.CreateObjectSet<Usuario>("UsuarioSet");
                    }
                    return _EmptyAll_usuarioSet;
                }
            }

        #endregion

        #region UsuarioMinutiae

            /// <summary>
            /// No filter and no includes, so it returns every UsuarioMinutiae row.
            /// </summary>
            public ObjectQuery<UsuarioMinutiae> EmptyUsuarioMinutiaeSet {
                get {
                    if (_empty_usuarioMinutiaeSet == null) {
                        _empty_usuarioMinutiaeSet = this.CreateObjectSet<UsuarioMinutiae>("UsuarioMinutiaeSet");
                    }
                    return _empty_usuarioMinutiaeSet;
                }
            }

            /// <summary>
            /// Loads Usuario with each row but not that Usuario's Empleado, unlike UsuarioSet, and
            /// applies no Borrado filter to either entity.
            /// </summary>
            public ObjectQuery<UsuarioMinutiae> UsuarioMinutiaeSet {
                get {
                    if (_usuarioMinutiaeSet == null) {
                        _usuarioMinutiaeSet = this.CreateObjectSet<UsuarioMinutiae>("UsuarioMinutiaeSet").Include("Usuario");
                    }
                    return _usuarioMinutiaeSet;
                }
            }

        #endregion

    }

}
