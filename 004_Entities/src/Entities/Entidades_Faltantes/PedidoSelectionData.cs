using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    public class PedidoSelectionData : EntitySelectionData<Pedido>
    {
        
        public class PedidoLineaSelectionData : EntitySelectionData<PedidoSKU>
        {
            public string CodigoSKU { get; set; }
            public double Cantidad { get; set; }
        }
    }
}
