/*
 * Looks up documents for the current branch: a single remito through the general filter, a
 * customer's pending order lines, the numbering prefix for a document type, and the newest invoice
 * or document issued at a point of sale. Every query runs against the shared Context. The two
 * point-of-sale lookups are also limited to the manager's Sucursal.
 */
using System;
using System.Data;
using System.Data.Objects;
using System.Collections.Generic;
using System.Linq;

using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Linq.Expressions;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr : BLManager
    {
        public List<RemitoSelectionData> GetRemitoByID(EntityID<Remito> remitoID)
        {
            // Passes only the ID to GetRemitosByFilter, with every other filter null and the final
            // flag false, so the list normally holds at most the one matching remito.
            return GetRemitosByFilter(remitoID, null, null, null, null, null, null, null, null, null, null, false);
        }

        internal List<PedidoSKU> GetUnidadesPendienteCliente(Cliente cliente)
        {
            // A null cliente gives an empty list instead of an exception.
            if (cliente == null)
            {
                return new List<PedidoSKU>();
            }

            List<PedidoSKU> ret = new List<PedidoSKU>();

            // Works in two steps. The IDs of the customer's PENDIENTE pedidos are loaded into
            // memory first. The Contains call below can then match their lines in a single query.
            var pedidos = Context.EmptyPedidoSet.Where(x => x.IDCliente == cliente.ID && x.tEstado == (int)EstadoPedido.PENDIENTE).
                Select(x => x.IDDocumento).ToList();
            var skus = Context.EmptyPedidoSKUSet.Where(x => pedidos.Contains(x.IDPedido)).ToList();

            //cargo los SKUS
            new ProductoCommonMgr(Context, CallerUser, Empresa, Sucursal).GetSKUsEmpresaByIDs(skus.Select(x => new EntityID<SKUEmpresa>(x.IDSKUEmpresa)).ToList(), false);
           
            // Only lines with CantidadPendiente above zero are returned. The SKU load just before
            // this runs for every fetched line, including the ones dropped here.
            foreach (PedidoSKU item in skus) {
                if (item.CantidadPendiente > 0)
                ret.Add(item);
            }
            return ret;

        }

        public string GetPrefijoDocumento(TipoDocumento tipoDocumento, Sucursal suc)
        {
            if (suc == null)
            {
                throw new ErrorDeProgramacionException("Sucursal no puede ser NULL en GetPrefijoDocumento");
            }

            string ret;
            // Plain concatenation with the type's prefix first: Prefijo "A" and PrefijoNumeracion
            // "01" give "A01".
            ret = tipoDocumento.Prefijo + suc.PrefijoNumeracion;

            return ret;
        }

        public EntityID<Factura> GetUltimaFacturaImpresaEnPos(bool facturaEsDevolucion, EntityID<POS> idPOS)
        {
            long idPosLong = idPOS.ID;

            // Keeps printed, non-suspended invoices of the given devolución kind from this branch
            // and POS, skipping manual-mode types and invoices with a ValeVendido. The newest by
            // FechaCreacion is picked.
            long? ret = Context.EmptyFacturaSet.Where(d => d.TipoDocumento.EsDevolucion == facturaEsDevolucion
                                                            &&
                                                           d.IDSucursal == Sucursal.IDSucursal
                                                            &&
                                                           d.IDPOS == (long?)idPosLong
                                                           &&
                                                           d.TipoDocumento.tModo != (int)ModoTipoDocumento.MANUAL
                                                            &&
                                                            d.Suspendida == false
                                                            &&
                                                            d.ValeVendido == null
                                                            &&
                                                            d.FechaImpresion != default(DateTime?)
                                                           )
                              .OrderByDescending(x => x.FechaCreacion).Select(x => x.IDDocumento).FirstOrDefault();
            // With no match, FirstOrDefault on the projected ID yields 0, which is turned into
            // null rather than an EntityID of 0.
            if (ret == 0) return null;
            else return new EntityID<Factura>((long)ret);
        }

        public DocReimprimir GetUltimoDocumentoCreado(TipoDocumento tipoDocumento, long idPOS)
        {
            var query = Context.EmptyDocumentoSet.Where(d => d.IDTipoDocumento == tipoDocumento.ID
                                                            &&
                                                           d.IDSucursal == Sucursal.IDSucursal
                                                            &&
                                                           d.IDPOS == (long?)idPOS
                                                           );

            // Only FACTURA adds filters here. Every other type keeps the base query unchanged.
            switch (tipoDocumento.Tipo)
            {
                case TipoDoc.FACTURA:
                    query = query
                             .Where(x => !(x as Factura).Suspendida);
                    // For fiscal or roll-printed invoice types, only invoices without Formularios
                    // qualify.
                    if (tipoDocumento.Fiscal || tipoDocumento.ImpresionEnRollo)
                        query = query.Where(x => !x.Formularios.Any());
                    break;
                case TipoDoc.PAGO:
                    break;
                case TipoDoc.NOTACREDITO:
                    break;
                case TipoDoc.NOTADEBITO:
                    break;
                case TipoDoc.REMITO:
                    break;
                default:
                    break;
            }

            // Orders newest first and projects the internal serie and number, plus the pre-printed
            // serie and number of each form.
            var query2 = query.OrderByDescending(x => x.FechaCreacion).Select(d => new DocReimprimir
            {
                Serie = d.SerieInterna,
                Numero = d.NumeroInterno,
                Forms = d.Formularios.Select(f => new SerieNumero
                {
                    Serie = f.SeriePreImp,
                    Numero = f.NumeroPreImp
                })
            });
            // Returns null when no document of that type exists for this branch and POS.
            return query2.FirstOrDefault();
        }
    }
}
