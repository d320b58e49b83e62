using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr
    {
        /// <summary>
        /// Tipo de documento con que se numera un pedido que llega sin tipo de documento: el tipo de documento de pedido vigente.
        /// </summary>
        public TipoDocumento GetTipoDocumentoPedido(Pedido pedido)
        {
            // Picks the non-deleted pedido type with the lowest ID. If there is none, it throws a
            // ConfigurationException.
            int tipoPedido = (int)TipoDoc.PEDIDO;
            var tipoDoc = Context.EmptyTipoDocumentoSet
                                 .Where(x => x.tTipo == tipoPedido && !x.Borrado)
                                 .OrderBy(x => x.IDTipoDocumento)
                                 .FirstOrDefault();

            if (tipoDoc == null)
                throw new BusinessException("No hay un tipo de documento de pedido configurado.", ExceptionType.ConfigurationException);

            return tipoDoc;
        }
    }
}
