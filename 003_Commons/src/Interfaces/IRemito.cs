/*
 * A read-only view of a delivery note: header, client, origin and destination branches and
 * deposits, EstadoRemito state, price lists and totals, with its lines as IRemitoLinea.
 * CantidadTotalEnviada is a double while the money totals are decimal.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
    public interface IRemito
    {
        long ID { get; }
        DateTime FechaDocumento { get; }
        string TipoDocumentoNombre { get; }
        string SerieYNroInterno { get; }
        string Moneda { get; }
        string MonedaSimbolo { get;  }
        string ClienteRUT { get; }
        string ClienteNombre { get; }
        string ClienteApellido { get; }
        string ClienteEmpresa { get;  }
        string PedidoSerieYNroInterno { get; }
        string Descripcion { get; }
        string Direccion { get; }
        string SucursalOrigen { get; }
        string SucursalDestinoRUT { get; }
        string SucursalDestino { get; }
        string DepositoOrigen { get; }
        string DepositoDestino { get; }
        /// <summary>
        /// FechaEnviar is nullable, so a note may have no send date. FechaDocumento is a
        /// non-nullable DateTime and always holds a value.
        /// </summary>
        DateTime? FechaEnviar { get; }                
        EstadoRemito EstadoRemito { get; }
        string ListaPreciosCategoriaClienteNombre { get; }
        string ListaPreciosSucursalNombre { get; }

        double CantidadTotalEnviada { get;  }
        decimal Monto { get; }
        decimal TotalNeto { get;  }
        decimal TotalImpuestos { get; }
        decimal TotalFinalIVAIncl { get; }

        /// <summary>
        /// IEnumerable has no Count or indexer, so callers that need either must first copy the
        /// sequence into a list.
        /// </summary>
        IEnumerable<IRemitoLinea> Lineas { get; }
    }
}
