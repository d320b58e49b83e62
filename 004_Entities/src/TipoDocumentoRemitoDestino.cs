/*
 * Single member, Factura, with value 0, so default(TipoDocumentoRemitoDestino) is Factura.
 */
using System;
using System.Collections.Generic;

namespace MileLio.Entities
{
    [Serializable]
    public enum TipoDocumentoRemitoDestino
    {
        Factura
    }
}
