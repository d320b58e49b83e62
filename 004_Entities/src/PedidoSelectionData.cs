using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    /// <summary>
    /// Pedido armado en casa central (reposicion de locales, rotacion de stock o importado de un archivo)
    /// antes de grabarse: de que sucursal sale la mercaderia, a cual va, y sus lineas.
    /// </summary>
    public class PedidoSelectionData : EntitySelectionData<Pedido>
    {
        public long IDSucursalOrigen { get; set; }
        public string SucursalOrigen { get; set; }
        public long? IDSucursalDestino { get; set; }
        public string SucursalDestino { get; set; }
        public string Descripcion { get; set; }

        private List<PedidoLineaSelectionData> _lineas = new List<PedidoLineaSelectionData>();
        /// <summary>
        /// Never null on a new instance. The setter accepts any list, null included.
        /// </summary>
        public List<PedidoLineaSelectionData> Lineas
        {
            get { return _lineas; }
            set { _lineas = value; }
        }

        /// <summary>
        /// One pedido line: which company SKU and how much. Cantidad is a double, so fractional
        /// quantities pass.
        /// </summary>
        public class PedidoLineaSelectionData : EntitySelectionData<PedidoSKU>
        {
            public long IDSKUEmpresa { get; set; }
            public string CodigoSKU { get; set; }
            public double Cantidad { get; set; }
        }
    }
}
