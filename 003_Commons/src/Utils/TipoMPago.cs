/*
 * Payment kinds: fourteen distinct values from 0 to 13, followed by aliases. TARJETA_CREDITO,
 * TarjetaCredito and TarjetaDeCredito all equal TARJETA, CUPON equals VALE, and Puntos equals
 * TARJETA_FIDELIZACION. Because of this, a switch cannot have separate cases for two names that
 * share a value.
 */
namespace MileLio.Commons.Utils
{
    public enum TipoMPago
    {
        TARJETA_FIDELIZACION,
        EXTERNO,
        EFECTIVO,
        VALE,
        TARJETA,
        CHEQUE,
        AUTO,
        COBRODEUDA,
        EFECTIVO_USD,
        Nota_de_Credito,
        Otros,
        ChequesDiferidos,
        ChequesElectronicos,
        Remesa,
        Efectivo = EFECTIVO,
        Tarjeta = TARJETA,
        TARJETA_CREDITO = TARJETA,
        TarjetaCredito = TARJETA,
        TarjetaDeCredito = TARJETA,
        Cheque = CHEQUE,
        CHEQUE_RECIBIDO = CHEQUE,
        ChequeFisico = CHEQUE,
        Vale = VALE,
        Vales = VALE,
        CUPON = VALE,
        TarjetaFidelizacion = TARJETA_FIDELIZACION,
        Puntos = TARJETA_FIDELIZACION,
        Externo = EXTERNO,
        MedioExterno = EXTERNO,
        MonedaExtranjera = EFECTIVO_USD
    }
}
