/*
 * Groups pending order SKUs for a serve-orders-by-product screen. Each
 * ServirPedidoPorProductoItemAux is one pending order SKU, and AddSubItem folds several of them
 * into one ServirPedidoPorProductoItem keyed by size. The item's dictionaries start empty in the
 * constructor and grow in step. A size seen for the first time adds a name and zero quantities,
 * and then every sub-item adds its pending quantity and stock.
 */
using System;
using System.Collections.Generic;
using MileLio.Entities;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Línea de la pantalla "Servir pedido por producto": un producto (con sus valores de categoría que definen el SKU)
    /// de un pedido, hacia un destino, con lo pendiente y lo a enviar por talle.
    /// </summary>
    public class ServirPedidoPorProductoItem
    {
        /// <summary>
        /// All collections are created here so that AddSubItem can add to them without null checks.
        /// </summary>
        public ServirPedidoPorProductoItem()
        {
            ValoresCategoria = new List<ValorCategoria>();
            Talles = new Dictionary<long, string>();
            CantidadesPendientes = new Dictionary<long, double>();
            Cantidades = new Dictionary<long, double>();
            IDsPedidoSKU = new Dictionary<long, long>();
        }

        public string Item { get; set; }
        public long IDCalidad { get; set; }
        public long IDProducto { get; set; }
        public long IDPedido { get; set; }
        public DateTime? FechaPedido { get; set; }
        public DateTime? FechaLimitePedido { get; set; }
        public string SuPedido { get; set; }
        public List<ValorCategoria> ValoresCategoria { get; set; }
        public string ClienteSucursal { get; set; }

        public long? ClienteDestinoID { get; set; }
        public string ClienteDestinoNombre { get; set; }
        public int? ClienteDestinoPrioridad { get; set; }
        public bool ClienteDestinoSuspendido { get; set; }
        public long? TipoDocumentoRemitoClienteID { get; set; }

        public long? SucursalDestinoID { get; set; }
        public string SucursalDestinoNombre { get; set; }
        public bool SucursalDestinoEsConsignacion { get; set; }
        public int? SucursalDestinoPrioridad { get; set; }
        public string DepositoDestinoNombre { get; set; }

        /// <summary>
        /// Sum of the stock of every sub-item added.
        /// </summary>
        public double Stock { get; set; }

        /// <summary>IDTalle -> nombre del talle</summary>
        public Dictionary<long, string> Talles { get; set; }
        /// <summary>IDTalle -> cantidad pendiente del pedido</summary>
        public Dictionary<long, double> CantidadesPendientes { get; set; }
        /// <summary>IDTalle -> cantidad a enviar (por defecto, lo pendiente)</summary>
        public Dictionary<long, double> Cantidades { get; set; }
        /// <summary>IDSKUEmpresa -> IDPedidoSKU que abastece</summary>
        public Dictionary<long, long> IDsPedidoSKU { get; set; }

        /// <summary>
        /// subItem.SKUEmpresa must not be null, but its Talle may be. For example, two sub-items of
        /// size 5 with pending quantities 3 and 2 leave both CantidadesPendientes[5] and
        /// Cantidades[5] at 5.
        /// </summary>
        public void AddSubItem(ServirPedidoPorProductoItemAux subItem)
        {
            var talle = subItem.SKUEmpresa.Talle;
            // A SKU without a size is filed under key 0 with an empty name.
            var idTalle = talle != null ? talle.IDTalle : 0;

            // Entries are created only for a new size, so the += below never meets a missing key.
            if (!Talles.ContainsKey(idTalle))
            {
                Talles.Add(idTalle, talle != null ? talle.Nombre : string.Empty);
                CantidadesPendientes.Add(idTalle, 0);
                Cantidades.Add(idTalle, 0);
            }

            CantidadesPendientes[idTalle] += subItem.CantidadPendiente;
            // The quantity to send starts equal to the pending quantity.
            Cantidades[idTalle] += subItem.CantidadPendiente;
            // Assigned through the indexer, so a repeated SKU keeps the last IDPedidoSKU instead
            // of throwing as Add would.
            IDsPedidoSKU[subItem.SKUEmpresa.ID] = subItem.IDPedidoSKU;
            Stock += subItem.Stock;
        }
    }

    /// <summary>
    /// Pedido SKU pendiente, paso previo a agruparlo en un <see cref="ServirPedidoPorProductoItem"/>.
    /// </summary>
    public class ServirPedidoPorProductoItemAux
    {
        /// <summary>
        /// Creates the category list so that it is never null.
        /// </summary>
        public ServirPedidoPorProductoItemAux()
        {
            ValoresCategoria = new List<ValorCategoria>();
        }

        public SKUEmpresaSelectionData SKUEmpresa { get; set; }
        public Pedido Pedido { get; set; }
        public long IDPedidoSKU { get; set; }
        public Sucursal SucursalDestino { get; set; }
        public string DepositoDestino { get; set; }
        public ClienteMayorista ClienteDestino { get; set; }
        public string ClienteSucursal { get; set; }
        public double CantidadPendiente { get; set; }
        public string Item { get; set; }
        public List<ValorCategoria> ValoresCategoria { get; set; }
        public double Stock { get; set; }
    }
}
