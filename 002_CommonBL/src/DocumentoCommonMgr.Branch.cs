using System;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;

namespace MileLio.Common.BL
{
    public partial class DocumentoCommonMgr
    {
        /// <summary>
        /// El tipo de documento interno del sistema con el codigo dado (cierre Z, ticket de cambio...).
        /// </summary>
        public TipoDocumento GetTipoDocumentoInterno(string codigo)
        {
            if (codigo == null)
                throw new ArgumentNullException("codigo");

            TipoDocumento tipoDoc = Context.EmptyTipoDocumentoSet.Where(x => x.InternoSistema && x.Codigo == codigo).FirstOrDefault();
            // A missing internal type is a configuration error, so this throws instead of
            // returning null.
            if (tipoDoc == null)
                throw new BusinessException(string.Format("No existe el tipo de documento interno {0}.", codigo), ExceptionType.Configuration);

            return tipoDoc;
        }
    }
}
