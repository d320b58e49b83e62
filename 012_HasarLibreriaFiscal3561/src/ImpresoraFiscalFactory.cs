/*
 * Builds a printer wrapper chosen by the model string in the access parameters. SMH250 gets a
 * wrapper built from IP, port and model, while 715 and 441 share one built from port and model.
 * Any other model throws, and every exception raised inside the try, including that one, is
 * replaced by a plain Exception with a connection hint.
 */
using Hasar;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.ImpresionFiscal;
using System;

namespace MileLio.ImpresionFiscal
{
    internal class ImpresoraFiscalFactory
    {
        internal static ImpresoraFiscalWrappper CreateInstance(ParametrosAccesoImpresora impFiscal)
        {
            try
            {
                // String matching is exact and case-sensitive, so "smh250" falls to the default
                // branch.
                switch (impFiscal.PrinterModelo)
                {
                    case "SMH250":
                        return new SMH250Wrapper(impFiscal.PinrterIP, impFiscal.PrinterPuerto, impFiscal.PrinterModelo);

                    case "715":
                    case "441":
                        return new H715Wrapper(impFiscal.PrinterPuerto, impFiscal.PrinterModelo);

                    default:
                        throw new ErrorDeProgramacionException("No se definió la implementación de la impresión Fiscal para el modelo " + impFiscal.PrinterModelo);
                }
            }
            catch (Exception e)
            {
                // Only e.Message is carried over; the caught exception is not attached as inner,
                // so callers lose its type and stack trace.
                throw new Exception("Error en la comunicación con la impresora Fiscal. Compruebe que esté encendida y conectada correctamente. " + Environment.NewLine + e.Message
                                                + Environment.NewLine + "Conexión: [" + impFiscal.PrinterModelo + "] " + impFiscal.PinrterIP + "  -  " + impFiscal.PrinterPuerto);
            }
        }
    }
}
