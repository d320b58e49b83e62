/*
 * Input to CreditValidator.DoQuery for one transaction. ConsumidorFinal is nullable, so it can be
 * left unset rather than forced to true or false.
 */
namespace MileLio.Commons.CreditValidations
{
    public class CreditValidatorParams
    {
        public enum TipoOperacion { Compra, Reverso, Devolucion }

        public TipoOperacion Operacion { get; set; }
        public decimal Monto { get; set; }
        public string MileLioMonedaCode { get; set; }
        public string TarjetaCod { get; set; }
        public int Cuotas { get; set; }
        public bool? ConsumidorFinal { get; set; }
        public string NroDocOriginal { get; set; }
        public string NroDGI { get; set; }
    }
}
