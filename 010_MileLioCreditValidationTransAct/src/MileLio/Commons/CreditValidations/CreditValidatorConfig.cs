/*
 * Plain settings holder that is handed to CreditValidator's constructor and passed to
 * InitComponent; nothing here validates or defaults its values.
 */
using System.Collections.Generic;
using MileLio.Commons.Interfaces;

namespace MileLio.Commons.CreditValidations
{
    public class CreditValidatorConfig
    {
        /// <summary>
        /// Enum values follow C# defaults, Paralelo 0, Serie 1 and Usb 2, and an unset property
        /// holds the 0 member.
        /// </summary>
        public enum TipoConexionImpresora { Paralelo, Serie, Usb }

        public enum ModeloFisicoImpresora { Spirit, TPR40, HP01 }

        public string Empresa { get; set; }
        public string Sucursal { get; set; }
        public string Caja { get; set; }
        public List<IMapeoCodigosSistema> ListaMapeos { get; set; }

        public string DireccionIPServidorCentral { get; set; }
        public string RutaArchivoConexion { get; set; }

        public bool ImrimirTransaccion { get; set; }
        public TipoConexionImpresora TipoImpresora { get; set; }
        public ModeloFisicoImpresora ModeloImpresora { get; set; }
        public string NombreImpresora { get; set; }
        /// <summary>
        /// Stays 0 unless set, since no minimum is enforced here.
        /// </summary>
        public int CopiasImpresion { get; set; }
        public string NroRegistroImpositivo { get; set; }
        public string NombreComercio { get; set; }
        public string DirTelImpresion { get; set; }

        public bool ModificarMonto { get; set; }
        public bool ModificarMoneda { get; set; }
        public bool ModificarOperacion { get; set; }
        public bool ModificarPlan { get; set; }
        public bool ModificarCuota { get; set; }
    }
}
