/*
 * Serves as the base class for printer plug-ins, which declare their identity through abstract
 * members and override the print operations their device supports. Any print or query method left
 * un-overridden throws a BusinessException of type ERROR. That exception's message names the
 * plug-in via GetDisplayName and the missing feature. Other defaults are harmless: GetStatus
 * reports true, closing and property setting do nothing, and no custom properties are offered.
 * Callers should therefore be ready for BusinessException from any unsupported operation.
 */
using System;
using System.Collections.Generic;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;

namespace MileLio.Commons.Interfaces
{
	/// <summary>
	/// Concrete plug-ins must supply GetImprimibleID, GetDisplayName and
	/// PrintFacturaRetornaNroFactura, since these are abstract here.
	/// </summary>
	public abstract class Imprimible : IExtension
	{
		/// <summary>
		/// Printer model codes exposed as plain strings for callers; nothing in this class compares
		/// against them.
		/// </summary>
		public const string MODELO_FISCAL_HASAR_715 = "715";
		public const string MODELO_FISCAL_HASAR_441 = "441";
		public const string MODELO_FISCAL_HASAR_2G_250 = "SMH250";

		public abstract long GetImprimibleID();
		public abstract string GetDisplayName();
		/// <summary>
		/// A flag each subclass sets; no code in this class reads it.
		/// </summary>
		public abstract bool PrintFacturaRetornaNroFactura { get; }

		public Imprimible()
		{
		}

		// Métodos comunes
		public virtual bool GetStatus(ParametrosAccesoImpresora accesoAImpresora)
		{
			// Reports the printer as available without contacting any device, so plug-ins that
			// cannot query status never block callers.
			return true;
		}

		// Ultima num factura impresa
		public virtual RetornoPrintFactura GetLastPrintedDocument(CondicionIVA condicionIVA, bool esDevolucion, long nroPos, ParametrosAccesoImpresora accesoAImpresora)
		{
			// The error text calls GetDisplayName, so a subclass's display name must be usable
			// even when this method is not implemented.
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa GetLastPrintedDocument", GetDisplayName()), ExceptionType.ERROR);
		}

		public virtual bool LastDocumentPrintedOK(ParametrosAccesoImpresora accesoAImpresora)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa LastDocumentPrintedOK", GetDisplayName()), ExceptionType.ERROR);
		}

		// Impresión de factura
		public virtual RetornoPrintFactura PrintFactura(IFactura factura, int numeroVia, string textoVia, List<string> footer, long nroPos, ParametrosAccesoImpresora accesoAImpresora)
		{
			// The shared message template fills {1} with the document kind, e.g. "facturas", so
			// the error says exactly which print feature is missing.
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "facturas"), ExceptionType.ERROR);
		}

		// Impresión de vale
		public virtual void PrintVale(IVale vale, ParametrosAccesoImpresora accesoAImpresora)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "vales"), ExceptionType.ERROR);
		}

		// Impresión de ticket de cambio
		public virtual void PrintTicketCambio(IFactura ticket, List<IFacturaLinea> facturaLineas, List<string> header, List<string> footer, ParametrosAccesoImpresora accesoAImpresora, string numeroTicket)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "ticket de cambio"), ExceptionType.ERROR);
		}

		// Impresión de voucher de Tarjeta Crédito
		public virtual void PrintVoucherTC(IFactura voucher, IFacturaMedioPagoTC medioPago, ParametrosAccesoImpresora accesoAImpresora)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "vouchers"), ExceptionType.ERROR);
		}

		// Impresión de remitos
		public virtual void PrintRemito(IRemito remito, int numeroVia, string textoVia, ParametrosAccesoImpresora accesoAImpresora)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "remitos"), ExceptionType.ERROR);
		}

		// Realizar cierre Z, X
		public virtual void RealizarCierre(bool cierreZ, long nroPos, ParametrosAccesoImpresora accesoAImpresora)
		{
		}

		// Informe de auditoria
		public virtual void PrintInformeAuditoria(DateTime desde, DateTime hasta, bool datosGlobales, ParametrosAccesoImpresora accesoAImpresora)
		{
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "informe de auditoría"), ExceptionType.ERROR);
		}

		// Properties Inicialización ****************************************
		// Se usa en la parametrización de la Impresora
		public virtual List<Tuple<string, ImprimibleCustomPropertyType>> GetCustomizableProperties()
		{
			// A new empty list is built on each call, meaning no extra settings appear in printer
			// configuration; callers can modify it without affecting later calls.
			return new List<Tuple<string, ImprimibleCustomPropertyType>>();
		}

		/// <summary>
		/// The given name/value pairs are ignored by default; plug-ins that declare properties in
		/// GetCustomizableProperties override this to receive their configured values.
		/// </summary>
		public virtual void SetCustomizableProperties(List<Tuple<string, string>> properties)
		{
		}

		// Impresion de Test Pagina. Utilizado para probar la impresión
		public virtual void PrintTest(string printerName)
		{
			// printerName goes unused here; the test print fails with the same error kind as the
			// other unsupported operations.
			throw new BusinessException(StringUtils.FormatString("La DLL customizada '{0}' no implementa la impresión de {1}", GetDisplayName(), "PrintTest"), ExceptionType.ERROR);
		}
	}
}
