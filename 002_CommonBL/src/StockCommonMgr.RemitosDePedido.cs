using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Common.BL.ParamObjects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons;
using System.Linq.Expressions;
using System.Data.Objects;
using MileLio.Commons.Properties;

namespace MileLio.Common.BL
{
    public partial class StockCommonMgr : BLManager
    {
        /// <summary>
        /// Normalmente el Pedido original se divide en varios remitos. Este puede crear un remito con updates de lo que puede despachar el pedido.
        /// Lo tipico es que el pedido es de una sucursal a otra (interna para el stock de ellos), entonces nosotros asumimos que el origen y destino
        /// son internos y no de una Entidad Comercial (e.g. Cliente). El Depósito origen del pedido se busca en la Sucursal de origen, si esta directamente
        /// definido en el pedido se usa el que esta definido en el Pedido.
        /// </summary>
        public Remito CrearRemitoDePedido(EntityID<Pedido> pedidoId, EntityID<TipoDocumento> tipoDoc, EntityID<Deposito> depositoOrigen, bool createLineas = true)
        {
            // Builds the remito in memory from a confirmed pedido; nothing here saves it. With
            // createLineas false it has no lines.
            if (pedidoId == null)
                throw new ArgumentNullException("pedidoId");
            if (tipoDoc == null)
                throw new ArgumentNullException("tipoDoc");
            if (depositoOrigen == null)
                throw new ArgumentNullException("depositoOrigen");

            GenericCommonMgr genericMgr = new GenericCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal);

            Pedido pedido = genericMgr.GetEmptyObjectByID<Pedido>(pedidoId.ID, true,
                                                            x => x.SKUs,
                                                            x => x.SucursalDestino.Depositos,
                                                            x => x.SucursalOrigen.Depositos);
            //Nos aseguramos que si son null se carguen los depositos
            Context.LoadPropertiesIfNull(pedido, x => x.DepositoDestino, x => x.DepositoOrigen);
                          
            if (pedido == null)
                throw new ArgumentNullException("pedido");

            // A pedido needs either a destination sucursal or a cliente.
            if (pedido.IDSucursalDestino == 0 && pedido.IDCliente == 0)
                throw new ErrorDeProgramacionException("Falta el Destino del Pedido ID: " + pedido.ID);
            // Only CONFIRMADO pedidos produce remitos. Any other state raises a warning-type
            // BusinessException.
            if (pedido.EstadoPedido != EstadoPedido.CONFIRMADO)
                throw new BusinessException(
                    String.Format(Messages.Pedido_CrearRemito_InvalidEstado, pedido.EstadoPedido, EstadoPedido.CONFIRMADO),
                    ExceptionType.WARNING);

            // The remito's empresa and sucursal come from the pedido's origin sucursal, not from
            // the caller.
            Remito remito = new Remito()
                            {
                                IDCliente = pedido.IDCliente
                                , Descripcion = pedido.Descripcion
                                , IDPedido = pedido.ID
                                , IDEmpresa = pedido.SucursalOrigen.IDEmpresa
                                , IDSucursal = pedido.SucursalOrigen.IDSucursal
                                , IDDireccionDestino = pedido.IDDireccion 
                            };

            // A deposit set on the pedido wins over the argument. Otherwise the argument must
            // belong to the origin sucursal, or DepositoOrigen stays null.
            if (pedido.DepositoOrigen != null)
                remito.DepositoOrigen = pedido.DepositoOrigen;
            else
                remito.DepositoOrigen = pedido.SucursalOrigen.Depositos.SingleOrDefault(x => x.ID == depositoOrigen.ID);

            // A cliente pedido without a destination sucursal gets no destination deposit.
            if ((pedido.SucursalDestino != null))
            {
                if (pedido.DepositoDestino != null)
                    remito.DepositoDestino = pedido.DepositoDestino;
                else //Nos fijamos cual es el deposito de pedido en la sucursal del pedido
                {
                    // Falls back to the first deposit of the destination sucursal. It is null if
                    // that sucursal has none.
                    remito.DepositoDestino = pedido.SucursalDestino.Depositos.FirstOrDefault();
                }
            }

            remito.IDTipoDocumento = tipoDoc.ID;

            if (createLineas == true)
            {
                foreach (var pedidoSKU in pedido.SKUs)
                {
                    // Lines are created only for SKUs with pending quantity. Each line sends all
                    // of it and records the PedidoSKU it supplies.
                    if (pedidoSKU.CantidadPendiente > 0)
                    {
                        remito.Lineas.Add(new RemitoLinea()
                                            {
                                                IDSKUEmpresa = pedidoSKU.IDSKUEmpresa,
                                                CantidadEnviar = pedidoSKU.CantidadPendiente
                                                , IDPedidoSKUAbastece = pedidoSKU.ID
                                                , EsSaldo = pedidoSKU.EsSaldo
                                            });
                    }
                }
            }
            return remito;
        }
        /// <summary>
        /// Normalmente el Pedido original se divide en varios remitos. 
        /// Este puede crear un remito con updates de lo que puede despachar el pedido.
        /// Busca un SKU del Pedido que tenga el Producto Item, y asuma que si son varios, que estan "satisfechos" esos 
        /// valores de categoria
        /// Lo tipico es que el pedido es de una sucursal a otra (interna para el stock de ellos), entonces nosotros asumimos que el origen y destino
        /// son internos y no de una Entidad Comercial (e.g. Cliente). El Depósito origen del pedido se busca en la Sucursal de origen, si esta directamente
        /// definido en el pedido se usa el que esta definido en el Pedido.
        /// </summary>
        public void CrearRemitoDePedidoPorProductoItem(ServirPedidoPorProductoItem item, EntityID<TipoDocumento> tipoDoc, EntityID<Deposito> depositoOrigen)
        {
            if (tipoDoc == null)
                throw new ArgumentNullException("tipoDoc");

            if (depositoOrigen == null)
                throw new ArgumentNullException("depositoOrigen");

            var idPedido = item.IDPedido;
            // Reuses an open remito of the same pedido, type and origin deposit that still has
            // room. Otherwise a new one is saved first, so it has an ID before lines are added.
            var remito = GetPrimerRemitoAbiertoDePedido(tipoDoc, depositoOrigen, idPedido);

            if (remito == null)
            {
                remito = CrearRemitoDePedido(new EntityID<Pedido>(item.IDPedido), tipoDoc, depositoOrigen, false);
                new DocumentoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).SaveRemito(remito);
            }

            // One line per talle with a nonzero quantity. Cantidades must hold every key of
            // Talles, or the lookup throws KeyNotFoundException.
            foreach (var talle in item.Talles)
            {
                //Si cantidad enviada son 0, no se generan lineas de remito
                var cantidadEnviar = item.Cantidades[talle.Key];

                if (cantidadEnviar == 0)
                    continue;

                var skuEmpresaWhere = Context.EmptySKUEmpresaSet.
                                            Include(x => x.SKU.Valores).
                                            Include(x => x.SKU.Producto.ValoresCategoria).
                                            Where(x => x.IDEmpresa == remito.IDEmpresa)
                                                                        .Where(x => x.SKU.IDProducto == item.IDProducto
                                                                                    && x.IDCalidad == item.IDCalidad
                                                                                    && x.SKU.IDTalle == talle.Key);
                List<SKUEmpresa> skusEmpresaList = skuEmpresaWhere.ToList();

                SKUEmpresa skuEmpresa = null;
                // A single match for product, quality and talle is taken as is. Among several, the
                // first one whose values match every category in ValoresCategoria wins; an empty
                // ValoresCategoria picks the first. No match throws.
                if (skusEmpresaList.Count == 1)
                {
                    skuEmpresa = skusEmpresaList.First();
                }
                else
                {
                    foreach (var tuplaSKUEmpresa in skusEmpresaList)
                    {
                        bool matchAll = true;
                        foreach (var tuplaProp in item.ValoresCategoria)
                        {
                            var valorCategoria = tuplaSKUEmpresa.GetValorCategoria(new EntityID<CategoriaProducto>(tuplaProp.IDCategoria));
                            if (valorCategoria == null || valorCategoria.IDValorCategoria != tuplaProp.IDValorCategoria)
                            {
                                matchAll = false;
                                break;
                            }

                        }
                        if (matchAll)
                        {
                            skuEmpresa = tuplaSKUEmpresa;
                            break;
                        }
                    }

                }

                if (skuEmpresa == null)
                {
                    throw new ErrorDeProgramacionException("El SKUEmpresa nunca puede ser null aca.");
                }

                if (remito.TipoDocumento == null)
                {
                    var tdoc = Context.EmptyTipoDocumentoSet.Single(x => x.IDTipoDocumento == tipoDoc.ID);
                }

                // Roll-printed remitos never overflow. A full form remito is replaced by a new
                // saved one that takes this line. For example, with CantLineasFormulario 20 and 20
                // lines, the 21st line opens a new remito.
                if (!remito.TipoDocumento.ImpresionEnRollo && remito.Lineas.Count >= remito.TipoDocumento.CantLineasFormulario)
                {
                    //cuando el remito se completa entonces llenamos aca, no vamos a terminar de llenar un remito de impresi—n en rollo
                    //aunque se podr’a dar el caso, pero para eso habr’a que controlar lo de la completitud de un remito y que empiece a
                    //mirar el Unique para los DetalleGearmentSKU.
                    remito = CrearRemitoDePedido(new EntityID<Pedido>(item.IDPedido), tipoDoc, depositoOrigen, false);
                    //Ya lo guardamos para tener el ID antes de empezar a agregar lineas.
                    new DocumentoCommonMgr(this.Context, this.CallerUser, this.Empresa, this.Sucursal).SaveRemito(remito);
                }

                // IDsPedidoSKU must hold the chosen SKU, or the lookup throws
                // KeyNotFoundException.
                var newRemitoLinea = new RemitoLinea() { IDSKUEmpresa = skuEmpresa.ID, CantidadEnviar = cantidadEnviar, IDPedidoSKUAbastece = item.IDsPedidoSKU[skuEmpresa.ID], EsSaldo = skuEmpresa.EsSaldo };
                Context.ApplyChanges(newRemitoLinea);
                remito.Lineas.Add(newRemitoLinea);
            }
        }


        /// <summary>
        /// Recupera el primer Remito abierto que tiene cantidad de lineas menor que las que acepta el formulario de ese 
        /// </summary>
        internal Remito GetPrimerRemitoAbiertoDePedido(EntityID<TipoDocumento> tipoDoc, EntityID<Deposito> depositoOrigen, long idPedido)
        {
            // Open means state NUEVO with fewer lines than CantLineasFormulario, where 0 means no
            // limit. Returns the first match, or null.
            var remito = (from p in this.Context.EmptyRemitoSet.Include(x=>x.TipoDocumento)
                          where p.IDPedido == idPedido
                          && p.tEstado == (int)EstadoRemito.NUEVO
                          && (p.TipoDocumento.CantLineasFormulario == 0 || p.Lineas.Count() < p.TipoDocumento.CantLineasFormulario )
                          && p.IDTipoDocumento == tipoDoc.ID
                          && p.IDDepositoOrigen == depositoOrigen.ID
                          select p).FirstOrDefault();

            return remito;
        }
    }
}
