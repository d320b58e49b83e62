/*
 * Exposes each document subtype stored in the shared DocumentoSet entity set as lazily built
 * Entity Framework queries, and wraps two store functions used around document printing. For each
 * subtype, up to four query shapes are built the same way: OfType narrows DocumentoSet to the
 * subtype, optional Include calls add related entities for eager loading, and an Entity SQL
 * predicate on Borrado keeps either live or soft-deleted rows. Each query is built on the first
 * read of its property and kept in a field of this context, so later reads return the same
 * ObjectQuery instance, which runs again against the store each time it is enumerated.
 * PrepareForPrint and GetSiguienteNumeroPreimpreso turn nullable arguments into typed parameters
 * before calling their function imports. FacturaMedioPagoMontoWrapper exposes a payment line's
 * amount and currency and formats them for display.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Xml.Serialization;
using MileLio.Commons.Utils;

namespace MileLio.Entities
{
    public partial class MileLioEntities : ObjectContext
    {

        #region Factura

        /// <summary>
        /// Live invoices (Borrado false) with their related entities eager-loaded, so callers can
        /// read navigation properties without further round trips.
        /// </summary>
        public ObjectQuery<Factura> FacturaSet
        {
            get { if (_FacturaSet == null) {
                    // Every Include path must name a navigation property reachable from Factura;
                    // each one adds a join to the generated SQL, so removing a path leaves that
                    // property unloaded when the query runs.
                    _FacturaSet = CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("EnvioVenta").Include("FidelizacionCliente").Include("ListaPrecio").Include("Pedido").Include("Cajero").Include("Vendedor").Include("ValeAutoGenerado").Include("ValeVendido").Include("FacturaAnulacion").Include("ArqueoApertura").Include("UsuarioDtoAuditado").Include("TipoEmpleadoVendedor").Include("RecalculoComision");
                    // Where takes an Entity SQL predicate in which "it" is the default alias for
                    // the current row; the filter is applied after the Includes and does not
                    // remove them.
                    _FacturaSet= _FacturaSet.Where("it.Borrado = false");
                }
                // The cached query is only a definition; each enumeration queries the store again,
                // so results are never stale copies from the first read.
                return _FacturaSet;
            }
        }

        /// <summary>
        /// Soft-deleted invoices (Borrado true) with the same Include list as FacturaSet, so
        /// deleted and live invoices load the same related data.
        /// </summary>
        public ObjectQuery<Factura> _Factura
        {
            get {
                if (_BorradosFactura == null) {
                    // The Include list matches FacturaSet; a path added to one property is not
                    // added to the other.
                    _BorradosFactura = CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("EnvioVenta").Include("FidelizacionCliente").Include("ListaPrecio").Include("Pedido").Include("Cajero").Include("Vendedor").Include("ValeAutoGenerado").Include("ValeVendido").Include("FacturaAnulacion").Include("ArqueoApertura").Include("UsuarioDtoAuditado").Include("TipoEmpleadoVendedor").Include("RecalculoComision");
                    // Inverting the predicate is the only difference from FacturaSet; both start
                    // from the same DocumentoSet source.
                    _BorradosFactura = _BorradosFactura.Where("it.Borrado = true");
                }
                return _BorradosFactura;
            }
        }

        /// <summary>
        /// Soft-deleted invoices without any Include, for queries that only need scalar columns or
        /// load relations themselves.
        /// </summary>
        public ObjectQuery<Factura> _EmptyFactura
        {
            get
            {
                if (_EmptyBorradosFactura == null)
                {
                    // With no Include, navigation properties of the returned invoices stay
                    // unloaded unless fetched separately.
                    _EmptyBorradosFactura = CreateObjectSet<Documento>("DocumentoSet").OfType<Factura>();
                    _EmptyBorradosFactura = _EmptyBorradosFactura.Where("it.Borrado = true");
                }
                return _EmptyBorradosFactura;
            }
        }

        #endregion

        #region FacturaCompra

        /// <summary>
        /// Live purchase invoices (Borrado false) without eager loading, the lightweight
        /// counterpart of FacturaCompraSet.
        /// </summary>
        public ObjectQuery<FacturaCompra> EmptyFacturaCompraSet
        {
            get
            {
                if (_emptyFacturaCompra == null)
                {
                    _emptyFacturaCompra = CreateObjectSet<Documento>("DocumentoSet").OfType<FacturaCompra>();
                    // The predicate keeps rows not marked deleted, matching FacturaCompraSet while
                    // skipping its joins.
                    _emptyFacturaCompra = _emptyFacturaCompra.Where("it.Borrado = false");
                }
                return _emptyFacturaCompra;
            }
        }

        /// <summary>
        /// Live purchase invoices with supplier, order, payment term, receiving user and the common
        /// document relations eager-loaded.
        /// </summary>
        public ObjectQuery<FacturaCompra> FacturaCompraSet
        {
            get
            {
                if (_FacturaCompraSet == null)
                {
                    // The first eight Include paths are shared by every subtype's full query here;
                    // the rest are specific to purchase invoices.
                    _FacturaCompraSet = CreateObjectSet<Documento>("DocumentoSet").OfType<FacturaCompra>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("AperturaCaja").Include("Cliente").Include("Documento").Include("Orden").Include("Proveedor").Include("SucursalImputacion").Include("Termino_Pago").Include("Cajero").Include("UsuarioRecepcion");
                    _FacturaCompraSet = _FacturaCompraSet.Where("it.Borrado = false");
                }
                return _FacturaCompraSet;
            }
        }

        /// <summary>
        /// Soft-deleted purchase invoices with the same Include list as FacturaCompraSet.
        /// </summary>
        public ObjectQuery<FacturaCompra> _FacturaCompra
        {
            get
            {
                if (_BorradosFacturaCompra == null)
                {
                    _BorradosFacturaCompra = CreateObjectSet<Documento>("DocumentoSet").OfType<FacturaCompra>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("AperturaCaja").Include("Cliente").Include("Documento").Include("Orden").Include("Proveedor").Include("SucursalImputacion").Include("Termino_Pago").Include("Cajero").Include("UsuarioRecepcion");
                    _BorradosFacturaCompra = _BorradosFacturaCompra.Where("it.Borrado = true");
                }
                return _BorradosFacturaCompra;
            }
        }

        /// <summary>
        /// Soft-deleted purchase invoices with no Include, built once and reused like the other
        /// cached queries.
        /// </summary>
        public ObjectQuery<FacturaCompra> _EmptyFacturaCompra
        {
            get
            {
                if (_EmptyBorradosFacturaCompra == null)
                {
                    _EmptyBorradosFacturaCompra = CreateObjectSet<Documento>("DocumentoSet").OfType<FacturaCompra>();
                    _EmptyBorradosFacturaCompra = _EmptyBorradosFacturaCompra.Where("it.Borrado = true");
                }
                return _EmptyBorradosFacturaCompra;
            }
        }

        #endregion

        #region HojaRuta

        /// <summary>
        /// Live route sheets (Borrado false) without eager loading.
        /// </summary>
        public ObjectQuery<HojaRuta> EmptyHojaRutaSet
        {
            get
            {
                if (_emptyHojaRuta == null)
                {
                    _emptyHojaRuta = CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>();
                    _emptyHojaRuta = _emptyHojaRuta.Where("it.Borrado = false");
                }
                return _emptyHojaRuta;
            }
        }

        /// <summary>
        /// Live route sheets with the common document relations plus Transporte eager-loaded.
        /// </summary>
        public ObjectQuery<HojaRuta> HojaRutaSet
        {
            get
            {
                if (_HojaRutaSet == null)
                {
                    // Transporte is the only Include beyond the eight shared paths for this
                    // subtype.
                    _HojaRutaSet = CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Transporte");
                    _HojaRutaSet = _HojaRutaSet.Where("it.Borrado = false");
                }
                return _HojaRutaSet;
            }
        }

        /// <summary>
        /// Soft-deleted route sheets with the same Include list as HojaRutaSet.
        /// </summary>
        public ObjectQuery<HojaRuta> _HojaRuta
        {
            get
            {
                if (_BorradosHojaRuta == null)
                {
                    _BorradosHojaRuta = CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Transporte");
                    _BorradosHojaRuta = _BorradosHojaRuta.Where("it.Borrado = true");
                }
                return _BorradosHojaRuta;
            }
        }

        /// <summary>
        /// Soft-deleted route sheets with no Include.
        /// </summary>
        public ObjectQuery<HojaRuta> _EmptyHojaRuta
        {
            get
            {
                if (_EmptyBorradosHojaRuta == null)
                {
                    _EmptyBorradosHojaRuta = CreateObjectSet<Documento>("DocumentoSet").OfType<HojaRuta>();
                    _EmptyBorradosHojaRuta = _EmptyBorradosHojaRuta.Where("it.Borrado = true");
                }
                return _EmptyBorradosHojaRuta;
            }
        }
        #endregion

        #region Pedido

        /// <summary>
        /// Live orders (Borrado false) without eager loading.
        /// </summary>
        public ObjectQuery<Pedido> EmptyPedidoSet
        {
            get
            {
                if (_emptyPedido == null)
                {
                    _emptyPedido = CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>();
                    _emptyPedido = _emptyPedido.Where("it.Borrado = false");
                }
                return _emptyPedido;
            }
        }

        /// <summary>
        /// Live orders with customer, address, supplier, source and destination branches and
        /// depots, wholesale seller and season eager-loaded.
        /// </summary>
        public ObjectQuery<Pedido> PedidoSet
        {
            get
            {
                if (_PedidoSet == null)
                {
                    // Both origin and destination branch and depot are included, so order
                    // transfers can be shown without extra lookups.
                    _PedidoSet = CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("Direccion").Include("Proveedor").Include("SucursalDestino").Include("SucursalOrigen").Include("VendedorMayorista").Include("Temporada").Include("DepositoDestino").Include("DepositoOrigen");
                    _PedidoSet = _PedidoSet.Where("it.Borrado = false");
                }
                return _PedidoSet;
            }
        }

        /// <summary>
        /// Soft-deleted orders with the same Include list as PedidoSet.
        /// </summary>
        public ObjectQuery<Pedido> _Pedido
        {
            get
            {
                if (_BorradosPedido == null)
                {
                    _BorradosPedido = CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("Direccion").Include("Proveedor").Include("SucursalDestino").Include("SucursalOrigen").Include("VendedorMayorista").Include("Temporada").Include("DepositoDestino").Include("DepositoOrigen");
                    _BorradosPedido = _BorradosPedido.Where("it.Borrado = true");
                }
                return _BorradosPedido;
            }
        }

        /// <summary>
        /// Soft-deleted orders with no Include.
        /// </summary>
        public ObjectQuery<Pedido> _EmptyPedido
        {
            get
            {
                if (_EmptyBorradosPedido == null)
                {
                    _EmptyBorradosPedido = CreateObjectSet<Documento>("DocumentoSet").OfType<Pedido>();
                    _EmptyBorradosPedido = _EmptyBorradosPedido.Where("it.Borrado = true");
                }
                return _EmptyBorradosPedido;
            }
        }

        #endregion

        #region Recibo

        /// <summary>
        /// Live receipts (Borrado false) without eager loading.
        /// </summary>
        public ObjectQuery<Recibo> EmptyReciboSet
        {
            get
            {
                if (_emptyRecibo == null)
                {
                    _emptyRecibo = CreateObjectSet<Documento>("DocumentoSet").OfType<Recibo>();
                    _emptyRecibo = _emptyRecibo.Where("it.Borrado = false");
                }
                return _emptyRecibo;
            }
        }

        /// <summary>
        /// Live receipts with cash opening, customer, collecting user and supplier eager-loaded
        /// along with the shared relations.
        /// </summary>
        public ObjectQuery<Recibo> ReciboSet
        {
            get
            {
                if (_ReciboSet == null)
                {
                    _ReciboSet = CreateObjectSet<Documento>("DocumentoSet").OfType<Recibo>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("ArqueoApertura").Include("Cliente").Include("UsuarioCobrador").Include("Proveedor");
                    _ReciboSet = _ReciboSet.Where("it.Borrado = false");
                }
                return _ReciboSet;
            }
        }

        /// <summary>
        /// Soft-deleted receipts with the same Include list as ReciboSet.
        /// </summary>
        public ObjectQuery<Recibo> _Recibo
        {
            get
            {
                if (_BorradosRecibo == null)
                {
                    _BorradosRecibo = CreateObjectSet<Documento>("DocumentoSet").OfType<Recibo>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("ArqueoApertura").Include("Cliente").Include("UsuarioCobrador").Include("Proveedor");
                    _BorradosRecibo = _BorradosRecibo.Where("it.Borrado = true");
                }
                return _BorradosRecibo;
            }
        }

        /// <summary>
        /// Soft-deleted receipts with no Include.
        /// </summary>
        public ObjectQuery<Recibo> _EmptyRecibo
        {
            get
            {
                if (_EmptyBorradosRecibo == null)
                {
                    _EmptyBorradosRecibo = CreateObjectSet<Documento>("DocumentoSet").OfType<Recibo>();
                    _EmptyBorradosRecibo = _EmptyBorradosRecibo.Where("it.Borrado = true");
                }
                return _EmptyBorradosRecibo;
            }
        }

        #endregion

        #region Remito

        /// <summary>
        /// Live delivery notes (Borrado false) without eager loading.
        /// </summary>
        public ObjectQuery<Remito> EmptyRemitoSet
        {
            get
            {
                if (_emptyRemito == null)
                {
                    _emptyRemito = CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>();
                    _emptyRemito = _emptyRemito.Where("it.Borrado = false");
                }
                return _emptyRemito;
            }
        }

        /// <summary>
        /// Live delivery notes with the widest Include list in this context, covering depots,
        /// linked invoice and order, transport and the confirming, dispatching and receiving users.
        /// </summary>
        public ObjectQuery<Remito> RemitoSet
        {
            get
            {
                if (_RemitoSet == null)
                {
                    // Twenty Include paths produce a large joined query; callers that need only
                    // scalar columns can use EmptyRemitoSet instead.
                    _RemitoSet = CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("DepositoDestino").Include("DepositoOrigen").Include("Factura").Include("Pedido").Include("Proveedor").Include("Transporte").Include("UsuarioConfirmacion").Include("UsuarioSalida").Include("DireccionDestino").Include("ArqueoApertura").Include("UsuarioRecepcion");
                    _RemitoSet = _RemitoSet.Where("it.Borrado = false");
                }
                return _RemitoSet;
            }
        }

        /// <summary>
        /// Soft-deleted delivery notes with the same Include list as RemitoSet.
        /// </summary>
        public ObjectQuery<Remito> _Remito
        {
            get
            {
                if (_BorradosRemito == null)
                {
                    _BorradosRemito = CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("DepositoDestino").Include("DepositoOrigen").Include("Factura").Include("Pedido").Include("Proveedor").Include("Transporte").Include("UsuarioConfirmacion").Include("UsuarioSalida").Include("DireccionDestino").Include("ArqueoApertura").Include("UsuarioRecepcion");
                    _BorradosRemito = _BorradosRemito.Where("it.Borrado = true");
                }
                return _BorradosRemito;
            }
        }

        /// <summary>
        /// Soft-deleted delivery notes with no Include.
        /// </summary>
        public ObjectQuery<Remito> _EmptyRemito
        {
            get
            {
                if (_EmptyBorradosRemito == null)
                {
                    _EmptyBorradosRemito = CreateObjectSet<Documento>("DocumentoSet").OfType<Remito>();
                    _EmptyBorradosRemito = _EmptyBorradosRemito.Where("it.Borrado = true");
                }
                return _EmptyBorradosRemito;
            }
        }

        #endregion

        #region Vale

        /// <summary>
        /// Live vouchers (Borrado false) without eager loading.
        /// </summary>
        public ObjectQuery<Vale> EmptyValeSet
        {
            get
            {
                if (_emptyVale == null)
                {
                    _emptyVale = CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>();
                    _emptyVale = _emptyVale.Where("it.Borrado = false");
                }
                return _emptyVale;
            }
        }

        /// <summary>
        /// Live vouchers with customer, cancelling user and the payment line that used the voucher
        /// eager-loaded.
        /// </summary>
        public ObjectQuery<Vale> ValeSet
        {
            get
            {
                if (_ValeSet == null)
                {
                    // FacturaMedioPagoUso links the voucher to the payment where it was spent, so
                    // redemption details come with the voucher.
                    _ValeSet = CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("UsuarioCancelacion").Include("FacturaMedioPagoUso");
                    _ValeSet = _ValeSet.Where("it.Borrado = false");
                }
                return _ValeSet;
            }
        }

        /// <summary>
        /// Soft-deleted vouchers with the same Include list as ValeSet.
        /// </summary>
        public ObjectQuery<Vale> _Vale
        {
            get
            {
                if (_BorradosVale == null)
                {
                    _BorradosVale = CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>().Include("Empresa").Include("ImpuestoIVA").Include("Moneda").Include("POS").Include("ProximaHoja").Include("Sucursal").Include("TipoDocumento").Include("CFEData").Include("Cliente").Include("UsuarioCancelacion").Include("FacturaMedioPagoUso");
                    _BorradosVale = _BorradosVale.Where("it.Borrado = true");
                }
                return _BorradosVale;
            }
        }

        /// <summary>
        /// Soft-deleted vouchers with no Include.
        /// </summary>
        public ObjectQuery<Vale> _EmptyVale
        {
            get
            {
                if (_EmptyBorradosVale == null)
                {
                    _EmptyBorradosVale = CreateObjectSet<Documento>("DocumentoSet").OfType<Vale>();
                    _EmptyBorradosVale = _EmptyBorradosVale.Where("it.Borrado = true");
                }
                return _EmptyBorradosVale;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Calls the PrepareForPrint function import with eight arguments and returns its nullable
        /// integer results; the returned ObjectResult can be enumerated only once.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> PrepareForPrint(Nullable<long> iD_Documento, Nullable<long> iD_POS, Nullable<System.DateTime> fecha_Impresion, Nullable<System.DateTime> fecha_Documento, Nullable<long> iD_Impresora, Nullable<long> iD_Usuario_Creacion, Nullable<System.DateTime> fecha_Creacion, Nullable<int> cant_Lineas_Doc)
        {
            // A null argument becomes a parameter that carries only its CLR type, so the store
            // function receives a typed null instead of the call failing for lack of a value.
            var iD_DocumentoParameter = iD_Documento.HasValue ?
                new ObjectParameter("ID_Documento", iD_Documento) :
                new ObjectParameter("ID_Documento", typeof(long));

            var iD_POSParameter = iD_POS.HasValue ?
                new ObjectParameter("ID_POS", iD_POS) :
                new ObjectParameter("ID_POS", typeof(long));

            var fecha_ImpresionParameter = fecha_Impresion.HasValue ?
                new ObjectParameter("Fecha_Impresion", fecha_Impresion) :
                new ObjectParameter("Fecha_Impresion", typeof(System.DateTime));

            var fecha_DocumentoParameter = fecha_Documento.HasValue ?
                new ObjectParameter("Fecha_Documento", fecha_Documento) :
                new ObjectParameter("Fecha_Documento", typeof(System.DateTime));

            var iD_ImpresoraParameter = iD_Impresora.HasValue ?
                new ObjectParameter("ID_Impresora", iD_Impresora) :
                new ObjectParameter("ID_Impresora", typeof(long));

            var iD_Usuario_CreacionParameter = iD_Usuario_Creacion.HasValue ?
                new ObjectParameter("ID_Usuario_Creacion", iD_Usuario_Creacion) :
                new ObjectParameter("ID_Usuario_Creacion", typeof(long));

            var fecha_CreacionParameter = fecha_Creacion.HasValue ?
                new ObjectParameter("Fecha_Creacion", fecha_Creacion) :
                new ObjectParameter("Fecha_Creacion", typeof(System.DateTime));

            // Parameter names must match the function import's parameter names exactly, since
            // ExecuteFunction binds them by name.
            var cant_Lineas_DocParameter = cant_Lineas_Doc.HasValue ?
                new ObjectParameter("Cant_Lineas_Doc", cant_Lineas_Doc) :
                new ObjectParameter("Cant_Lineas_Doc", typeof(int));
    

            // The parameters are passed in the declared order of the function import; the call
            // runs against the store when the result is enumerated.
            return base.ExecuteFunction<Nullable<int>>("PrepareForPrint", iD_DocumentoParameter, iD_POSParameter, fecha_ImpresionParameter, fecha_DocumentoParameter, iD_ImpresoraParameter, iD_Usuario_CreacionParameter, fecha_CreacionParameter, cant_Lineas_DocParameter);
        }

        /// <summary>
        /// Calls GetSiguienteNumeroPreimpreso for a printer; serie and numero are caller-owned
        /// ObjectParameter objects, not values, so the function can write results back into them.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> GetSiguienteNumeroPreimpreso(Nullable<long> iD_Impresora, Nullable<bool> impresion_Rollo, Nullable<bool> do_Update, ObjectParameter serie, ObjectParameter numero)
        {
            var iD_ImpresoraParameter = iD_Impresora.HasValue ?
                new ObjectParameter("ID_Impresora", iD_Impresora) :
                new ObjectParameter("ID_Impresora", typeof(long));

            var impresion_RolloParameter = impresion_Rollo.HasValue ?
                new ObjectParameter("Impresion_Rollo", impresion_Rollo) :
                new ObjectParameter("Impresion_Rollo", typeof(bool));

            // Do_Update is passed through unchanged, so whether the store side advances the stored
            // number depends on the caller's flag.
            var do_UpdateParameter = do_Update.HasValue ?
                new ObjectParameter("Do_Update", do_Update) :
                new ObjectParameter("Do_Update", typeof(bool));
    

            // Output values placed in serie and numero become readable through their Value
            // property only after the returned result has been enumerated.
            return base.ExecuteFunction<Nullable<int>>("GetSiguienteNumeroPreimpreso", iD_ImpresoraParameter, impresion_RolloParameter, do_UpdateParameter, serie, numero);
        }

        #endregion

    }

    /// <summary>
    /// Adapter over a FacturaMedioPago that exposes only its amount and currency, suited to binding
    /// to a list or grid that shows ToString.
    /// </summary>
    public class FacturaMedioPagoMontoWrapper
    { 
        /// <summary>
        /// The wrapped payment line; every member reads or writes through it, so changes appear on
        /// the entity itself.
        /// </summary>
        FacturaMedioPago FMP;
        public FacturaMedioPagoMontoWrapper(FacturaMedioPago fmp) { FMP = fmp; }
        
        /// <summary>
        /// Reads and writes go straight to the entity's Monto, so edits made through the wrapper
        /// are tracked by the context that owns it.
        /// </summary>
        public decimal Monto
        {
            get { return FMP.Monto; }
            set { FMP.Monto = value; }
        }
    
        /// <summary>
        /// Read-only pass-through to the payment line's currency, used by ToString to prefix the
        /// currency symbol.
        /// </summary>
        public Moneda Moneda
        {
            get { return FMP.Moneda; }
        }
    
        /// <summary>
        /// Money amounts print as the currency symbol plus a grouped amount with two decimals,
        /// using the current culture's separators; points print without the symbol and with up to
        /// two decimals.
        /// </summary>
        public override string ToString()
        {
            // With an invariant-style culture, 1234.5 in money gives "$ 1,234.50" when Simbolo is
            // "$", and 5 gives "$ 05.00" because "0,0" demands two integer digits; 1234.5 points
            // gives "1,234.5 ptos." and 1500 gives "1,500 ptos.".
            if (FMP.TipoMPago != TipoMPago.Puntos)
                return string.Format(this.Moneda.Simbolo + @" {0:0,0.00}", Monto);
            else
                return string.Format(@"{0:0,#.##} ptos.", Monto);
        }
    }
}
