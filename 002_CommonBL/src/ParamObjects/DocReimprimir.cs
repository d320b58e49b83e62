using System.Collections.Generic;

namespace MileLio.Common.BL.ParamObjects
{
    /// <summary>
    /// Documento a reimprimir: su serie y número internos y los formularios preimpresos que ocupó.
    /// </summary>
    public class DocReimprimir
    {
        public string Serie { get; set; }
        public long Numero { get; set; }
        /// <summary>
        /// The list of forms is null until the caller sets it.
        /// </summary>
        public IEnumerable<SerieNumero> Forms { get; set; }
    }
}
