/*
 * Exposes lazily built Entity Framework ObjectQuery roots for the product, supplier, SKU, stock,
 * document and branch entity sets of this ObjectContext. Each getter creates its query on first
 * read through CreateObjectSet, stores it in its own backing field and returns that same instance
 * on every later read, so these fields are shared state for the life of the context instance. An
 * entity set can have up to four variants: an Empty-prefixed one with no eager loading, a plain
 * one that Includes related entities, and underscore-prefixed ones that build the bare and
 * included shapes without the Borrado filter. Whether the non-underscore variants filter on
 * Borrado = false differs per entity set.
 */
namespace MileLio.Entities {
    
    #region Contextos

    public partial class MileLioEntities : global::System.Data.Objects.ObjectContext {

        /// <summary>
        /// Product query with ten navigation references eager-loaded and no Borrado filter, so
        /// products flagged as deleted come back too. The query is built on the first get and
        /// cached; a caller that changes a setting on the returned instance, such as MergeOption,
        /// changes it for every later caller on this context.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Producto> _ProductoSet
        {
            get
            {
                // The null check is the only guard, so the CreateObjectSet call and the Include
                // chain run once per context instance and the field is reused from then on.
                if ((_All_productoSet == null))
                {
                    // Each Include string must match a navigation property name on Producto. Every
                    // query composed from this property joins all ten relations, so adding a path
                    // here makes all of those queries heavier.
                    _All_productoSet = base.CreateObjectSet<global::MileLio.Entities.Producto>("ProductoSet").Include("CurvaTalles").Include("ImagenPrincipal").Include("ProductoSustituto").Include("Talleria").Include("Temporada").Include("TipoProducto").Include("UnidadMedida").Include("UnidadVtaDefecto").Include("UnidadStockDefecto").Include("UnidadGestion");
                }
                return _All_productoSet;
            }
        }

        /// <summary>
        /// Bare Producto set with no includes and no filter, so related entities stay unloaded
        /// unless the caller includes or loads them. Because no Where is applied, the cached object
        /// is still the ObjectSet returned by CreateObjectSet, unlike the filtered variants whose
        /// Where result is a plain ObjectQuery.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Producto> _EmptyProductoSet
        {
            get
            {
                if ((_EmptyAll_productoSet == null))
                {
                    _EmptyAll_productoSet = base.CreateObjectSet<global::MileLio.Entities.Producto>("ProductoSet");
                }
                return _EmptyAll_productoSet;
            }
        }
        /// <summary>
        /// ProductoEmpresa rows with Borrado false, with no related entities loaded; use it when
        /// only scalar columns are needed and deleted rows must stay hidden.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoEmpresa> EmptyProductoEmpresaSet
        {
            get
            {
                if ((_empty_productoEmpresaSet == null))
                {
                    // The ObjectSet is created first and then replaced in the same field by its
                    // filtered query, so the cache never holds the unfiltered set.
                    _empty_productoEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.ProductoEmpresa>("ProductoEmpresaSet");
                    // Where returns a new ObjectQuery, and "it" is the default alias that
                    // ObjectQuery builder methods give the current row in Entity SQL. For example,
                    // a row stored with Borrado = true is absent here but present in
                    // _EmptyProductoEmpresaSet.
                    _empty_productoEmpresaSet = _empty_productoEmpresaSet.Where("it.Borrado = false");
                }
                return _empty_productoEmpresaSet;
            }
        }
        /// <summary>
        /// Main ProductoEmpresa query: seven relations are eager-loaded and rows with Borrado true
        /// are excluded, so it returns the populated, non-deleted rows.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoEmpresa> ProductoEmpresaSet
        {
            get
            {
                if ((_productoEmpresaSet == null))
                {
                    // The Include chain is applied before Where; the filtered query built from it
                    // keeps these include paths.
                    _productoEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.ProductoEmpresa>("ProductoEmpresaSet").Include("CuentaContableVentas").Include("CuentaContableStock").Include("Empresa").Include("Impuesto").Include("Producto").Include("Costo").Include("Proveedor");
                    _productoEmpresaSet = _productoEmpresaSet.Where("it.Borrado = false");
                }
                return _productoEmpresaSet;
            }
        }

        /// <summary>
        /// Same seven Include paths as ProductoEmpresaSet but without the Borrado filter, so it
        /// also returns deleted rows. The two Include lists are written separately; a path added to
        /// one has to be repeated in the other to keep the variants in step.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoEmpresa> _ProductoEmpresaSet
        {
            get
            {
                if ((_All_productoEmpresaSet == null))
                {
                    _All_productoEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.ProductoEmpresa>("ProductoEmpresaSet").Include("CuentaContableVentas").Include("CuentaContableStock").Include("Empresa").Include("Impuesto").Include("Producto").Include("Costo").Include("Proveedor");
                }
                return _All_productoEmpresaSet;
            }
        }

        /// <summary>
        /// Unfiltered, un-included ProductoEmpresa set; it returns every row, deleted or not, with
        /// only scalar properties loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoEmpresa> _EmptyProductoEmpresaSet
        {
            get
            {
                if ((_EmptyAll_productoEmpresaSet == null))
                {
                    _EmptyAll_productoEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.ProductoEmpresa>("ProductoEmpresaSet");
                }
                return _EmptyAll_productoEmpresaSet;
            }
        }
        /// <summary>
        /// Neither ProductoRelacionado property applies a Borrado filter, so this variant and
        /// ProductoRelacionadoSet return the same rows and differ only in eager loading.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoRelacionado> EmptyProductoRelacionadoSet
        {
            get
            {
                if ((_empty_productoRelacionadoSet == null))
                {
                    _empty_productoRelacionadoSet = base.CreateObjectSet<global::MileLio.Entities.ProductoRelacionado>("ProductoRelacionadoSet");
                }
                return _empty_productoRelacionadoSet;
            }
        }
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoRelacionado> ProductoRelacionadoSet
        {
            get
            {
                if ((_productoRelacionadoSet == null))
                {
                    // Both ends of the relation, ProductoOrigen and ProductoDestino, are loaded,
                    // so either side can be read from a result without another round trip.
                    _productoRelacionadoSet = base.CreateObjectSet<global::MileLio.Entities.ProductoRelacionado>("ProductoRelacionadoSet").Include("ProductoOrigen").Include("ProductoDestino");
                }
                return _productoRelacionadoSet;
            }
        }
        /// <summary>
        /// ProductoRestriccion rows without related entities and without any Borrado filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoRestriccion> EmptyProductoRestriccionSet
        {
            get
            {
                if ((_empty_productoRestriccionSet == null))
                {
                    _empty_productoRestriccionSet = base.CreateObjectSet<global::MileLio.Entities.ProductoRestriccion>("ProductoRestriccionSet");
                }
                return _empty_productoRestriccionSet;
            }
        }
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ProductoRestriccion> ProductoRestriccionSet
        {
            get
            {
                if ((_productoRestriccionSet == null))
                {
                    // Loads ClienteMayorista, Producto and Sucursal with each restriction; no row
                    // filter is applied here.
                    _productoRestriccionSet = base.CreateObjectSet<global::MileLio.Entities.ProductoRestriccion>("ProductoRestriccionSet").Include("ClienteMayorista").Include("Producto").Include("Sucursal");
                }
                return _productoRestriccionSet;
            }
        }
        /// <summary>
        /// PromocionFinanciera rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PromocionFinanciera> EmptyPromocionFinancieraSet
        {
            get
            {
                if ((_empty_promocionFinancieraSet == null))
                {
                    _empty_promocionFinancieraSet = base.CreateObjectSet<global::MileLio.Entities.PromocionFinanciera>("PromocionFinancieraSet");
                    // The filtered query replaces the ObjectSet in the field, so callers of this
                    // property never see deleted promotions.
                    _empty_promocionFinancieraSet = _empty_promocionFinancieraSet.Where("it.Borrado = false");
                }
                return _empty_promocionFinancieraSet;
            }
        }
        /// <summary>
        /// Non-deleted PromocionFinanciera rows with Banco and PlanPagos eager-loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PromocionFinanciera> PromocionFinancieraSet
        {
            get
            {
                if ((_promocionFinancieraSet == null))
                {
                    // Include paths must match navigation names on PromocionFinanciera; the
                    // Borrado filter that follows keeps them.
                    _promocionFinancieraSet = base.CreateObjectSet<global::MileLio.Entities.PromocionFinanciera>("PromocionFinancieraSet").Include("Banco").Include("PlanPagos");
                    _promocionFinancieraSet = _promocionFinancieraSet.Where("it.Borrado = false");
                }
                return _promocionFinancieraSet;
            }
        }

        /// <summary>
        /// Same includes as PromocionFinancieraSet but returns deleted promotions as well, since no
        /// Where is applied.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PromocionFinanciera> _PromocionFinancieraSet
        {
            get
            {
                if ((_All_promocionFinancieraSet == null))
                {
                    _All_promocionFinancieraSet = base.CreateObjectSet<global::MileLio.Entities.PromocionFinanciera>("PromocionFinancieraSet").Include("Banco").Include("PlanPagos");
                }
                return _All_promocionFinancieraSet;
            }
        }

        /// <summary>
        /// Every PromocionFinanciera row with no relations loaded and no Borrado filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PromocionFinanciera> _EmptyPromocionFinancieraSet
        {
            get
            {
                if ((_EmptyAll_promocionFinancieraSet == null))
                {
                    _EmptyAll_promocionFinancieraSet = base.CreateObjectSet<global::MileLio.Entities.PromocionFinanciera>("PromocionFinancieraSet");
                }
                return _EmptyAll_promocionFinancieraSet;
            }
        }
        /// <summary>
        /// Built the same way as PropiedadProductoSet, with no include and no filter, so both
        /// properties return the same rows; each caches its own instance, so they are never the
        /// same object.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PropiedadProducto> EmptyPropiedadProductoSet
        {
            get
            {
                if ((_empty_propiedadProductoSet == null))
                {
                    _empty_propiedadProductoSet = base.CreateObjectSet<global::MileLio.Entities.PropiedadProducto>("PropiedadProductoSet");
                }
                return _empty_propiedadProductoSet;
            }
        }
        /// <summary>
        /// No relations are included, so related data must be loaded separately.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.PropiedadProducto> PropiedadProductoSet
        {
            get
            {
                if ((_propiedadProductoSet == null))
                {
                    _propiedadProductoSet = base.CreateObjectSet<global::MileLio.Entities.PropiedadProducto>("PropiedadProductoSet");
                }
                return _propiedadProductoSet;
            }
        }
        /// <summary>
        /// Proveedor rows with Borrado false and no related entities loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Proveedor> EmptyProveedorSet
        {
            get
            {
                if ((_empty_proveedorSet == null))
                {
                    _empty_proveedorSet = base.CreateObjectSet<global::MileLio.Entities.Proveedor>("ProveedorSet");
                    // Applying Where here hides deleted suppliers from every caller of this
                    // property.
                    _empty_proveedorSet = _empty_proveedorSet.Where("it.Borrado = false");
                }
                return _empty_proveedorSet;
            }
        }
        /// <summary>
        /// Non-deleted suppliers with DatosEmpresa loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Proveedor> ProveedorSet
        {
            get
            {
                if ((_proveedorSet == null))
                {
                    _proveedorSet = base.CreateObjectSet<global::MileLio.Entities.Proveedor>("ProveedorSet").Include("DatosEmpresa");
                    _proveedorSet = _proveedorSet.Where("it.Borrado = false");
                }
                return _proveedorSet;
            }
        }

        /// <summary>
        /// Suppliers with DatosEmpresa loaded and no Borrado filter, so deleted suppliers are
        /// included.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Proveedor> _ProveedorSet
        {
            get
            {
                if ((_All_proveedorSet == null))
                {
                    _All_proveedorSet = base.CreateObjectSet<global::MileLio.Entities.Proveedor>("ProveedorSet").Include("DatosEmpresa");
                }
                return _All_proveedorSet;
            }
        }

        /// <summary>
        /// All suppliers, deleted or not, with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Proveedor> _EmptyProveedorSet
        {
            get
            {
                if ((_EmptyAll_proveedorSet == null))
                {
                    _EmptyAll_proveedorSet = base.CreateObjectSet<global::MileLio.Entities.Proveedor>("ProveedorSet");
                }
                return _EmptyAll_proveedorSet;
            }
        }
        /// <summary>
        /// ReimpresionDocumento rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReimpresionDocumento> EmptyReimpresionDocumentoSet
        {
            get
            {
                if ((_empty_reimpresionDocumentoSet == null))
                {
                    _empty_reimpresionDocumentoSet = base.CreateObjectSet<global::MileLio.Entities.ReimpresionDocumento>("ReimpresionDocumentoSet");
                }
                return _empty_reimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// Unfiltered ReimpresionDocumento query with its three references loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReimpresionDocumento> ReimpresionDocumentoSet
        {
            get
            {
                if ((_reimpresionDocumentoSet == null))
                {
                    // Documento, Motivo and POS are eager-loaded so each reprint row arrives with
                    // its document, reason and point-of-sale record.
                    _reimpresionDocumentoSet = base.CreateObjectSet<global::MileLio.Entities.ReimpresionDocumento>("ReimpresionDocumentoSet").Include("Documento").Include("Motivo").Include("POS");
                }
                return _reimpresionDocumentoSet;
            }
        }
        /// <summary>
        /// RemitoLinea rows without related entities; no Borrado filter exists for this set.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RemitoLinea> EmptyRemitoLineaSet
        {
            get
            {
                if ((_empty_remitoLineaSet == null))
                {
                    _empty_remitoLineaSet = base.CreateObjectSet<global::MileLio.Entities.RemitoLinea>("RemitoLineaSet");
                }
                return _empty_remitoLineaSet;
            }
        }
        /// <summary>
        /// Unfiltered RemitoLinea query that joins five relations.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RemitoLinea> RemitoLineaSet
        {
            get
            {
                if ((_remitoLineaSet == null))
                {
                    // The five paths pull in the requesting order line, the parent Remito, the
                    // physical-unit rows, the SKUEmpresa and the confirming user; a query over
                    // many lines joins all of them.
                    _remitoLineaSet = base.CreateObjectSet<global::MileLio.Entities.RemitoLinea>("RemitoLineaSet").Include("PedidoSKUAbastece").Include("Remito").Include("RemitoLineaUnidadFisica").Include("SKUEmpresa").Include("UsuarioConfirmacion");
                }
                return _remitoLineaSet;
            }
        }
        /// <summary>
        /// RemitoLineaUF rows with no relations and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RemitoLineaUF> EmptyRemitoLineaUFSet
        {
            get
            {
                if ((_empty_remitoLineaUFSet == null))
                {
                    _empty_remitoLineaUFSet = base.CreateObjectSet<global::MileLio.Entities.RemitoLineaUF>("RemitoLineaUFSet");
                }
                return _empty_remitoLineaUFSet;
            }
        }
        /// <summary>
        /// Unfiltered RemitoLineaUF query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RemitoLineaUF> RemitoLineaUFSet
        {
            get
            {
                if ((_remitoLineaUFSet == null))
                {
                    // Loads both the owning RemitoLinea and the UnidadFisica, so each row links
                    // its line to its physical unit without another query.
                    _remitoLineaUFSet = base.CreateObjectSet<global::MileLio.Entities.RemitoLineaUF>("RemitoLineaUFSet").Include("RemitoLinea").Include("UnidadFisica");
                }
                return _remitoLineaUFSet;
            }
        }
        /// <summary>
        /// ReporteLayout rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReporteLayout> EmptyReporteLayoutSet
        {
            get
            {
                if ((_empty_reporteLayoutSet == null))
                {
                    _empty_reporteLayoutSet = base.CreateObjectSet<global::MileLio.Entities.ReporteLayout>("ReporteLayoutSet");
                }
                return _empty_reporteLayoutSet;
            }
        }
        /// <summary>
        /// Unfiltered ReporteLayout query with the Usuario reference loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReporteLayout> ReporteLayoutSet
        {
            get
            {
                if ((_reporteLayoutSet == null))
                {
                    _reporteLayoutSet = base.CreateObjectSet<global::MileLio.Entities.ReporteLayout>("ReporteLayoutSet").Include("Usuario");
                }
                return _reporteLayoutSet;
            }
        }
        /// <summary>
        /// ReservaMercaderia rows with no related entities and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReservaMercaderia> EmptyReservaMercaderiaSet
        {
            get
            {
                if ((_empty_reservaMercaderiaSet == null))
                {
                    _empty_reservaMercaderiaSet = base.CreateObjectSet<global::MileLio.Entities.ReservaMercaderia>("ReservaMercaderiaSet");
                }
                return _empty_reservaMercaderiaSet;
            }
        }
        /// <summary>
        /// Unfiltered reservation query with Cliente, Remito and both branch ends loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReservaMercaderia> ReservaMercaderiaSet
        {
            get
            {
                if ((_reservaMercaderiaSet == null))
                {
                    // SucursalDestino and SucursalOrigen are separate paths, so both branches of a
                    // reservation are loaded.
                    _reservaMercaderiaSet = base.CreateObjectSet<global::MileLio.Entities.ReservaMercaderia>("ReservaMercaderiaSet").Include("Cliente").Include("Remito").Include("SucursalDestino").Include("SucursalOrigen");
                }
                return _reservaMercaderiaSet;
            }
        }
        /// <summary>
        /// ReservaMercaderiaSKU rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReservaMercaderiaSKU> EmptyReservaMercaderiaSKUSet
        {
            get
            {
                if ((_empty_reservaMercaderiaSKUSet == null))
                {
                    _empty_reservaMercaderiaSKUSet = base.CreateObjectSet<global::MileLio.Entities.ReservaMercaderiaSKU>("ReservaMercaderiaSKUSet");
                }
                return _empty_reservaMercaderiaSKUSet;
            }
        }
        /// <summary>
        /// Unfiltered ReservaMercaderiaSKU query that joins four relations.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ReservaMercaderiaSKU> ReservaMercaderiaSKUSet
        {
            get
            {
                if ((_reservaMercaderiaSKUSet == null))
                {
                    // Loads the parent reservation, the RemitoLinea, the SKUEmpresa and the
                    // UnidadFisica with each reserved item.
                    _reservaMercaderiaSKUSet = base.CreateObjectSet<global::MileLio.Entities.ReservaMercaderiaSKU>("ReservaMercaderiaSKUSet").Include("RemitoLinea").Include("ReservaMercaderia").Include("SKUEmpresa").Include("UnidadFisica");
                }
                return _reservaMercaderiaSKUSet;
            }
        }
        /// <summary>
        /// RestriccionAccesoUsuario rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RestriccionAccesoUsuario> EmptyRestriccionAccesoUsuarioSet
        {
            get
            {
                if ((_empty_restriccionAccesoUsuarioSet == null))
                {
                    _empty_restriccionAccesoUsuarioSet = base.CreateObjectSet<global::MileLio.Entities.RestriccionAccesoUsuario>("RestriccionAccesoUsuarioSet");
                }
                return _empty_restriccionAccesoUsuarioSet;
            }
        }
        /// <summary>
        /// Unfiltered RestriccionAccesoUsuario query with the Usuario reference loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.RestriccionAccesoUsuario> RestriccionAccesoUsuarioSet
        {
            get
            {
                if ((_restriccionAccesoUsuarioSet == null))
                {
                    _restriccionAccesoUsuarioSet = base.CreateObjectSet<global::MileLio.Entities.RestriccionAccesoUsuario>("RestriccionAccesoUsuarioSet").Include("Usuario");
                }
                return _restriccionAccesoUsuarioSet;
            }
        }
        /// <summary>
        /// ResumenStockActual rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ResumenStockActual> EmptyResumenStockActualSet
        {
            get
            {
                if ((_empty_resumenStockActualSet == null))
                {
                    _empty_resumenStockActualSet = base.CreateObjectSet<global::MileLio.Entities.ResumenStockActual>("ResumenStockActualSet");
                }
                return _empty_resumenStockActualSet;
            }
        }
        /// <summary>
        /// Unfiltered ResumenStockActual query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.ResumenStockActual> ResumenStockActualSet
        {
            get
            {
                if ((_resumenStockActualSet == null))
                {
                    // SKUEmpresa and Sucursal are loaded so each summary row carries its SKU and
                    // branch.
                    _resumenStockActualSet = base.CreateObjectSet<global::MileLio.Entities.ResumenStockActual>("ResumenStockActualSet").Include("SKUEmpresa").Include("Sucursal");
                }
                return _resumenStockActualSet;
            }
        }
        /// <summary>
        /// Rol has no include and no filter in either property, so EmptyRolSet and RolSet return
        /// the same rows through separately cached instances.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Rol> EmptyRolSet
        {
            get
            {
                if ((_empty_rolSet == null))
                {
                    _empty_rolSet = base.CreateObjectSet<global::MileLio.Entities.Rol>("RolSet");
                }
                return _empty_rolSet;
            }
        }
        /// <summary>
        /// Built exactly like EmptyRolSet; only its backing field differs.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Rol> RolSet
        {
            get
            {
                if ((_rolSet == null))
                {
                    _rolSet = base.CreateObjectSet<global::MileLio.Entities.Rol>("RolSet");
                }
                return _rolSet;
            }
        }
        /// <summary>
        /// SKU rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKU> EmptySKUSet
        {
            get
            {
                if ((_empty_sKUSet == null))
                {
                    _empty_sKUSet = base.CreateObjectSet<global::MileLio.Entities.SKU>("SKUSet");
                    // The filter replaces the cached ObjectSet, so deleted SKUs never reach
                    // callers of this property.
                    _empty_sKUSet = _empty_sKUSet.Where("it.Borrado = false");
                }
                return _empty_sKUSet;
            }
        }
        /// <summary>
        /// Non-deleted SKUs with Producto, Talle and Temporada loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKU> SKUSet
        {
            get
            {
                if ((_sKUSet == null))
                {
                    // These three Include paths are repeated in _SKUSet; a change to one has to be
                    // made in both for the variants to load the same relations.
                    _sKUSet = base.CreateObjectSet<global::MileLio.Entities.SKU>("SKUSet").Include("Producto").Include("Talle").Include("Temporada");
                    _sKUSet = _sKUSet.Where("it.Borrado = false");
                }
                return _sKUSet;
            }
        }

        /// <summary>
        /// Same includes as SKUSet without the Borrado filter, so deleted SKUs are returned too.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKU> _SKUSet
        {
            get
            {
                if ((_All_sKUSet == null))
                {
                    _All_sKUSet = base.CreateObjectSet<global::MileLio.Entities.SKU>("SKUSet").Include("Producto").Include("Talle").Include("Temporada");
                }
                return _All_sKUSet;
            }
        }

        /// <summary>
        /// Every SKU row, deleted or not, with only scalar properties loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKU> _EmptySKUSet
        {
            get
            {
                if ((_EmptyAll_sKUSet == null))
                {
                    _EmptyAll_sKUSet = base.CreateObjectSet<global::MileLio.Entities.SKU>("SKUSet");
                }
                return _EmptyAll_sKUSet;
            }
        }
        /// <summary>
        /// SKUComponente rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUComponente> EmptySKUComponenteSet
        {
            get
            {
                if ((_empty_sKUComponenteSet == null))
                {
                    _empty_sKUComponenteSet = base.CreateObjectSet<global::MileLio.Entities.SKUComponente>("SKUComponenteSet");
                }
                return _empty_sKUComponenteSet;
            }
        }
        /// <summary>
        /// Unfiltered SKUComponente query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUComponente> SKUComponenteSet
        {
            get
            {
                if ((_sKUComponenteSet == null))
                {
                    // Compuesto and Componente are both loaded, so each row carries both SKUs it
                    // links.
                    _sKUComponenteSet = base.CreateObjectSet<global::MileLio.Entities.SKUComponente>("SKUComponenteSet").Include("Compuesto").Include("Componente");
                }
                return _sKUComponenteSet;
            }
        }
        /// <summary>
        /// SKUEmpresa rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresa> EmptySKUEmpresaSet
        {
            get
            {
                if ((_empty_sKUEmpresaSet == null))
                {
                    _empty_sKUEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresa>("SKUEmpresaSet");
                    // The Where result replaces the ObjectSet in the field, so this property only
                    // ever yields non-deleted rows.
                    _empty_sKUEmpresaSet = _empty_sKUEmpresaSet.Where("it.Borrado = false");
                }
                return _empty_sKUEmpresaSet;
            }
        }
        /// <summary>
        /// Non-deleted SKUEmpresa rows with eight relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresa> SKUEmpresaSet
        {
            get
            {
                if ((_sKUEmpresaSet == null))
                {
                    // Eight Include paths make this the widest join for SKUEmpresa; use
                    // EmptySKUEmpresaSet when related data is not needed.
                    _sKUEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresa>("SKUEmpresaSet").Include("Calidad").Include("Costo").Include("Empresa").Include("Lote").Include("SKU").Include("UnidadStock").Include("UnidadVentas").Include("ProductoEmpresa");
                    _sKUEmpresaSet = _sKUEmpresaSet.Where("it.Borrado = false");
                }
                return _sKUEmpresaSet;
            }
        }

        /// <summary>
        /// Same eight includes as SKUEmpresaSet but without the Borrado filter, so deleted rows are
        /// returned too.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresa> _SKUEmpresaSet
        {
            get
            {
                if ((_All_sKUEmpresaSet == null))
                {
                    _All_sKUEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresa>("SKUEmpresaSet").Include("Calidad").Include("Costo").Include("Empresa").Include("Lote").Include("SKU").Include("UnidadStock").Include("UnidadVentas").Include("ProductoEmpresa");
                }
                return _All_sKUEmpresaSet;
            }
        }

        /// <summary>
        /// Every SKUEmpresa row with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresa> _EmptySKUEmpresaSet
        {
            get
            {
                if ((_EmptyAll_sKUEmpresaSet == null))
                {
                    _EmptyAll_sKUEmpresaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresa>("SKUEmpresaSet");
                }
                return _EmptyAll_sKUEmpresaSet;
            }
        }
        /// <summary>
        /// SKUEmpresaFalla rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresaFalla> EmptySKUEmpresaFallaSet
        {
            get
            {
                if ((_empty_sKUEmpresaFallaSet == null))
                {
                    _empty_sKUEmpresaFallaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresaFalla>("SKUEmpresaFallaSet");
                }
                return _empty_sKUEmpresaFallaSet;
            }
        }
        /// <summary>
        /// Unfiltered SKUEmpresaFalla query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresaFalla> SKUEmpresaFallaSet
        {
            get
            {
                if ((_sKUEmpresaFallaSet == null))
                {
                    // Loads the FallaMercaderia and the SKUEmpresa of each row.
                    _sKUEmpresaFallaSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresaFalla>("SKUEmpresaFallaSet").Include("FallaMercaderia").Include("SKUEmpresa");
                }
                return _sKUEmpresaFallaSet;
            }
        }
        /// <summary>
        /// SKUEmpresaUbicacion rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresaUbicacion> EmptySKUEmpresaUbicacionSet
        {
            get
            {
                if ((_empty_sKUEmpresaUbicacionSet == null))
                {
                    _empty_sKUEmpresaUbicacionSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresaUbicacion>("SKUEmpresaUbicacionSet");
                }
                return _empty_sKUEmpresaUbicacionSet;
            }
        }
        /// <summary>
        /// Unfiltered SKUEmpresaUbicacion query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUEmpresaUbicacion> SKUEmpresaUbicacionSet
        {
            get
            {
                if ((_sKUEmpresaUbicacionSet == null))
                {
                    // Ubicacion and SKUEmpresa are loaded so each row gives both the location and
                    // the SKU it places.
                    _sKUEmpresaUbicacionSet = base.CreateObjectSet<global::MileLio.Entities.SKUEmpresaUbicacion>("SKUEmpresaUbicacionSet").Include("Ubicacion").Include("SKUEmpresa");
                }
                return _sKUEmpresaUbicacionSet;
            }
        }
        /// <summary>
        /// SKUSucLugarExhib rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucLugarExhib> EmptySKUSucLugarExhibSet
        {
            get
            {
                if ((_empty_sKUSucLugarExhibSet == null))
                {
                    _empty_sKUSucLugarExhibSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucLugarExhib>("SKUSucLugarExhibSet");
                }
                return _empty_sKUSucLugarExhibSet;
            }
        }
        /// <summary>
        /// Unfiltered SKUSucLugarExhib query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucLugarExhib> SKUSucLugarExhibSet
        {
            get
            {
                if ((_sKUSucLugarExhibSet == null))
                {
                    // Loads the LugarExhibicion and the SKUSucursal of each row.
                    _sKUSucLugarExhibSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucLugarExhib>("SKUSucLugarExhibSet").Include("LugarExhibicion").Include("SKUSucursal");
                }
                return _sKUSucLugarExhibSet;
            }
        }
        /// <summary>
        /// SKUSucursal rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucursal> EmptySKUSucursalSet
        {
            get
            {
                if ((_empty_sKUSucursalSet == null))
                {
                    _empty_sKUSucursalSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucursal>("SKUSucursalSet");
                    // Deleted SKUSucursal rows are removed here; _EmptySKUSucursalSet is the
                    // matching variant that keeps them.
                    _empty_sKUSucursalSet = _empty_sKUSucursalSet.Where("it.Borrado = false");
                }
                return _empty_sKUSucursalSet;
            }
        }
        /// <summary>
        /// Non-deleted SKUSucursal rows with SKUEmpresa and Sucursal loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucursal> SKUSucursalSet
        {
            get
            {
                if ((_sKUSucursalSet == null))
                {
                    _sKUSucursalSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucursal>("SKUSucursalSet").Include("SKUEmpresa").Include("Sucursal");
                    _sKUSucursalSet = _sKUSucursalSet.Where("it.Borrado = false");
                }
                return _sKUSucursalSet;
            }
        }

        /// <summary>
        /// Same includes as SKUSucursalSet but with no Borrado filter, so deleted rows are
        /// included.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucursal> _SKUSucursalSet
        {
            get
            {
                if ((_All_sKUSucursalSet == null))
                {
                    _All_sKUSucursalSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucursal>("SKUSucursalSet").Include("SKUEmpresa").Include("Sucursal");
                }
                return _All_sKUSucursalSet;
            }
        }

        /// <summary>
        /// Every SKUSucursal row with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SKUSucursal> _EmptySKUSucursalSet
        {
            get
            {
                if ((_EmptyAll_sKUSucursalSet == null))
                {
                    _EmptyAll_sKUSucursalSet = base.CreateObjectSet<global::MileLio.Entities.SKUSucursal>("SKUSucursalSet");
                }
                return _EmptyAll_sKUSucursalSet;
            }
        }
        /// <summary>
        /// StockCierre rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.StockCierre> EmptyStockCierreSet
        {
            get
            {
                if ((_empty_stockCierreSet == null))
                {
                    _empty_stockCierreSet = base.CreateObjectSet<global::MileLio.Entities.StockCierre>("StockCierreSet");
                }
                return _empty_stockCierreSet;
            }
        }
        /// <summary>
        /// Unfiltered StockCierre query with the Deposito reference loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.StockCierre> StockCierreSet
        {
            get
            {
                if ((_stockCierreSet == null))
                {
                    _stockCierreSet = base.CreateObjectSet<global::MileLio.Entities.StockCierre>("StockCierreSet").Include("Deposito");
                }
                return _stockCierreSet;
            }
        }
        /// <summary>
        /// StockCierreSKU rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.StockCierreSKU> EmptyStockCierreSKUSet
        {
            get
            {
                if ((_empty_stockCierreSKUSet == null))
                {
                    _empty_stockCierreSKUSet = base.CreateObjectSet<global::MileLio.Entities.StockCierreSKU>("StockCierreSKUSet");
                }
                return _empty_stockCierreSKUSet;
            }
        }
        /// <summary>
        /// Unfiltered StockCierreSKU query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.StockCierreSKU> StockCierreSKUSet
        {
            get
            {
                if ((_stockCierreSKUSet == null))
                {
                    // Loads the SKUEmpresa and the parent StockCierre of each row.
                    _stockCierreSKUSet = base.CreateObjectSet<global::MileLio.Entities.StockCierreSKU>("StockCierreSKUSet").Include("SKUEmpresa").Include("StockCierre");
                }
                return _stockCierreSKUSet;
            }
        }
        /// <summary>
        /// SucursalCostoFijo rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalCostoFijo> EmptySucursalCostoFijoSet
        {
            get
            {
                if ((_empty_sucursalCostoFijoSet == null))
                {
                    _empty_sucursalCostoFijoSet = base.CreateObjectSet<global::MileLio.Entities.SucursalCostoFijo>("SucursalCostoFijoSet");
                }
                return _empty_sucursalCostoFijoSet;
            }
        }
        /// <summary>
        /// Unfiltered SucursalCostoFijo query with the SucursalDatos reference loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalCostoFijo> SucursalCostoFijoSet
        {
            get
            {
                if ((_sucursalCostoFijoSet == null))
                {
                    _sucursalCostoFijoSet = base.CreateObjectSet<global::MileLio.Entities.SucursalCostoFijo>("SucursalCostoFijoSet").Include("SucursalDatos");
                }
                return _sucursalCostoFijoSet;
            }
        }
        /// <summary>
        /// Sucursal rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Sucursal> EmptySucursalSet
        {
            get
            {
                if ((_empty_sucursalSet == null))
                {
                    _empty_sucursalSet = base.CreateObjectSet<global::MileLio.Entities.Sucursal>("SucursalSet");
                    // The Where result replaces the cached ObjectSet, so callers of this property
                    // only see non-deleted branches.
                    _empty_sucursalSet = _empty_sucursalSet.Where("it.Borrado = false");
                }
                return _empty_sucursalSet;
            }
        }
        /// <summary>
        /// Non-deleted branches with six relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Sucursal> SucursalSet
        {
            get
            {
                if ((_sucursalSet == null))
                {
                    // This list leaves out Imagen and ImagenReportes, which _SucursalSet does
                    // load; results from this property do not carry those two references eagerly.
                    _sucursalSet = base.CreateObjectSet<global::MileLio.Entities.Sucursal>("SucursalSet").Include("DepositoVentas").Include("Direccion").Include("Empresa").Include("SucursalPresupuesto").Include("Zona").Include("DepositoTransferencias");
                    _sucursalSet = _sucursalSet.Where("it.Borrado = false");
                }
                return _sucursalSet;
            }
        }

        /// <summary>
        /// Unfiltered Sucursal query whose Include list is not the same as SucursalSet's; it adds
        /// Imagen and ImagenReportes to the six shared paths.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Sucursal> _SucursalSet
        {
            get
            {
                if ((_All_sucursalSet == null))
                {
                    // Eight Include paths; the order of Include calls does not change which
                    // relations are loaded, but each added path widens the query.
                    _All_sucursalSet = base.CreateObjectSet<global::MileLio.Entities.Sucursal>("SucursalSet").Include("DepositoVentas").Include("Direccion").Include("Empresa").Include("Imagen").Include("SucursalPresupuesto").Include("Zona").Include("DepositoTransferencias").Include("ImagenReportes");
                }
                return _All_sucursalSet;
            }
        }

        /// <summary>
        /// Every Sucursal row, deleted or not, with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Sucursal> _EmptySucursalSet
        {
            get
            {
                if ((_EmptyAll_sucursalSet == null))
                {
                    _EmptyAll_sucursalSet = base.CreateObjectSet<global::MileLio.Entities.Sucursal>("SucursalSet");
                }
                return _EmptyAll_sucursalSet;
            }
        }
        /// <summary>
        /// SucursalDatos rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalDatos> EmptySucursalDatosSet
        {
            get
            {
                if ((_empty_sucursalDatosSet == null))
                {
                    _empty_sucursalDatosSet = base.CreateObjectSet<global::MileLio.Entities.SucursalDatos>("SucursalDatosSet");
                }
                return _empty_sucursalDatosSet;
            }
        }
        /// <summary>
        /// Unfiltered SucursalDatos query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalDatos> SucursalDatosSet
        {
            get
            {
                if ((_sucursalDatosSet == null))
                {
                    // Loads the owning Sucursal and the UsuarioEncargado of each row.
                    _sucursalDatosSet = base.CreateObjectSet<global::MileLio.Entities.SucursalDatos>("SucursalDatosSet").Include("Sucursal").Include("UsuarioEncargado");
                }
                return _sucursalDatosSet;
            }
        }
        /// <summary>
        /// SucursalEmpleadosFijos rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalEmpleadosFijos> EmptySucursalEmpleadosFijosSet
        {
            get
            {
                if ((_empty_sucursalEmpleadosFijosSet == null))
                {
                    _empty_sucursalEmpleadosFijosSet = base.CreateObjectSet<global::MileLio.Entities.SucursalEmpleadosFijos>("SucursalEmpleadosFijosSet");
                }
                return _empty_sucursalEmpleadosFijosSet;
            }
        }
        /// <summary>
        /// Unfiltered SucursalEmpleadosFijos query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalEmpleadosFijos> SucursalEmpleadosFijosSet
        {
            get
            {
                if ((_sucursalEmpleadosFijosSet == null))
                {
                    // Loads Empleado, Sucursal and TipoEmpleado with each row.
                    _sucursalEmpleadosFijosSet = base.CreateObjectSet<global::MileLio.Entities.SucursalEmpleadosFijos>("SucursalEmpleadosFijosSet").Include("Empleado").Include("Sucursal").Include("TipoEmpleado");
                }
                return _sucursalEmpleadosFijosSet;
            }
        }
        /// <summary>
        /// SucursalNumeradorDoc rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalNumeradorDoc> EmptySucursalNumeradorDocSet
        {
            get
            {
                if ((_empty_sucursalNumeradorDocSet == null))
                {
                    _empty_sucursalNumeradorDocSet = base.CreateObjectSet<global::MileLio.Entities.SucursalNumeradorDoc>("SucursalNumeradorDocSet");
                }
                return _empty_sucursalNumeradorDocSet;
            }
        }
        /// <summary>
        /// Unfiltered SucursalNumeradorDoc query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SucursalNumeradorDoc> SucursalNumeradorDocSet
        {
            get
            {
                if ((_sucursalNumeradorDocSet == null))
                {
                    // Loads the Sucursal and TipoDocumento that each row is keyed to.
                    _sucursalNumeradorDocSet = base.CreateObjectSet<global::MileLio.Entities.SucursalNumeradorDoc>("SucursalNumeradorDocSet").Include("Sucursal").Include("TipoDocumento");
                }
                return _sucursalNumeradorDocSet;
            }
        }
        /// <summary>
        /// Surtido rows with no relations loaded and no filter.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Surtido> EmptySurtidoSet
        {
            get
            {
                if ((_empty_surtidoSet == null))
                {
                    _empty_surtidoSet = base.CreateObjectSet<global::MileLio.Entities.Surtido>("SurtidoSet");
                }
                return _empty_surtidoSet;
            }
        }
        /// <summary>
        /// Unfiltered Surtido query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Surtido> SurtidoSet
        {
            get
            {
                if ((_surtidoSet == null))
                {
                    // Three user references are loaded as separate paths: the assigned user and
                    // both controllers.
                    _surtidoSet = base.CreateObjectSet<global::MileLio.Entities.Surtido>("SurtidoSet").Include("UsuarioAsignado").Include("UsuarioControlador1").Include("UsuarioControlador2");
                }
                return _surtidoSet;
            }
        }
        /// <summary>
        /// SurtidoLinea rows with no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SurtidoLinea> EmptySurtidoLineaSet
        {
            get
            {
                if ((_empty_surtidoLineaSet == null))
                {
                    _empty_surtidoLineaSet = base.CreateObjectSet<global::MileLio.Entities.SurtidoLinea>("SurtidoLineaSet");
                }
                return _empty_surtidoLineaSet;
            }
        }
        /// <summary>
        /// Unfiltered SurtidoLinea query.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.SurtidoLinea> SurtidoLineaSet
        {
            get
            {
                if ((_surtidoLineaSet == null))
                {
                    // Loads the Carton, DepositoUbicacion, SKUEmpresa and parent Surtido of each
                    // line.
                    _surtidoLineaSet = base.CreateObjectSet<global::MileLio.Entities.SurtidoLinea>("SurtidoLineaSet").Include("Carton").Include("DepositoUbicacion").Include("SKUEmpresa").Include("Surtido");
                }
                return _surtidoLineaSet;
            }
        }
        /// <summary>
        /// Talle rows with Borrado false and no relations loaded.
        /// </summary>
        public global::System.Data.Objects.ObjectQuery<global::MileLio.Entities.Talle> EmptyTalleSet
        {
            get
            {
                if ((_empty_talleSet == null))
                {
                    _empty_talleSet = base.CreateObjectSet<global::MileLio.Entities.Talle>("TalleSet");
                    // The filtered query replaces the ObjectSet in the field, so deleted sizes
                    // never reach callers of this property.
                    _empty_talleSet = _empty_talleSet.Where("it.Borrado = false");
                }
                return _empty_talleSet;
            }
        }
    }

    #endregion
}
