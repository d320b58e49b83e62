/*
 * Manages promotional coupons. ReservarCupon keeps coupon IDs in a static list that every instance
 * in the process shares. CheckVigenciaCuponesReservados reports reserved coupons that are already
 * used, MarcarCuponesUsados stamps the rest against an invoice, and ClearCuponesNoUsados drops
 * them. The creation methods read settings through ConfiguracionCommonMgr, save a new CuponPromo,
 * and pass it to GenerateReporteCupon, which binds it to a stored report layout. EnviarCuponMail
 * then mails the rendered report.
 */
using DevExpress.XtraReports.UI;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Reports;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Text;
using MileLio.Commons;
using System.Data;
using System.Data.Objects;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Linq.Expressions;
using MileLio.Common.BL.ParamObjects;
using MileLio.Common.Utils;
using System.Data.SqlClient;
using System.Drawing;
using MileLio.Commons.Interfaces;
using MileLio.Common;
using MileLio.Common.BL.Model;

namespace MileLio.Common.BL
{
    public class CuponesMgr : BLManager
    {        
        private const string FileNamePrefix = "Cupon_";
        /// <summary>
        /// Static and created lazily on first reservation, so reservations made through one manager
        /// are visible to every other manager instance. It holds only IDs; the coupons are reloaded
        /// from the context whenever they are needed.
        /// </summary>
        private static List<EntityID<CuponPromo>> CuponesReservados;

        public CuponesMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { 
        }

        /// <summary>
        /// Adds the ID only if it is not already present, so reserving the same coupon twice leaves
        /// a single entry.
        /// </summary>
        public void ReservarCupon(EntityID<CuponPromo> IDCUpon)
        {
            if (CuponesReservados == null)
                CuponesReservados = new List<EntityID<CuponPromo>>();
            if (!CuponesReservados.Contains(IDCUpon))
            CuponesReservados.Add(IDCUpon);
        }

          /// <summary>
          /// The code is converted to a numeric ID by CuponPromo.GetIDFromCodigo and looked up by
          /// primary key; returns null when no coupon has that ID.
          /// </summary>
          public MileLio.Entities.CuponPromo ObtenerCuponPromo(string codCupon)
        {
            MileLio.Entities.CuponPromo result;

            long id = MileLio.Entities.CuponPromo.GetIDFromCodigo(codCupon);

            result = Context.EmptyCUPON_PROMO
                   .Where( x => x.IDCuponPromo == id )
                   .FirstOrDefault();

            return result;
            
        }

        /// <summary>
        /// Loads each reserved coupon, sets FechaUso to the current time and IDDocumentoUso to the
        /// invoice ID, and registers the change with ApplyChanges. No SaveChanges is called here,
        /// so the caller's save persists the marks.
        /// </summary>
        public void MarcarCuponesUsados(EntityID<Factura> IdFactura)
        {
            if (CuponesReservados == null || CuponesReservados.Count == 0)
                return;

            MileLio.Entities.CuponPromo cupon;
            
            foreach (var cp in CuponesReservados)
            {
                cupon = Context.EmptyCUPON_PROMO.FirstOrDefault(x => x.IDCuponPromo == cp.ID);
                cupon.FechaUso = DateTime.Now;
                cupon.IDDocumentoUso = IdFactura.ID;

                Context.ApplyChanges(cupon);

            }
            // Emptying the list afterwards keeps these reservations from being stamped onto a
            // later invoice.
            CuponesReservados.Clear();
        }

        /// <summary>
        /// Returns null when nothing was ever reserved, and a possibly empty list otherwise. The
        /// list holds reserved coupons that already carry a use date or a usage document. Reserved
        /// IDs with no matching coupon are skipped.
        /// </summary>
        public List<CuponPromo> CheckVigenciaCuponesReservados()
        {
            if (CuponesReservados == null)
                return null;

            var result = new List<CuponPromo>();
            CuponPromo cupon;
            foreach (var cp in CuponesReservados)
            {
                cupon = Context.EmptyCUPON_PROMO.FirstOrDefault(x => x.IDCuponPromo == cp.ID);

                if (cupon != null && (cupon.FechaUso != null || cupon.IDDocumentoUso != null))
                    result.Add(cupon);
            }
            return result;
        }

        public void ClearCuponesNoUsados()
        {
            if (CuponesReservados == null || CuponesReservados.Count == 0)
                return;

            CuponesReservados.Clear();
        }

        /// <summary>
        /// Finds an existing email-change coupon for the client and re-renders it. It returns null
        /// when the report parameter is missing or zero, or when no coupon matches. It throws when
        /// the configured layout does not exist.
        /// </summary>
        public Tuple<CuponPromo, XtraReport> GetUltimoCupon(EntityID<Cliente> IDCliente,
            string MailCliente)
        {
            if (IDCliente == null)
                throw new ArgumentNullException("IDCliente");
            ConfiguracionCommonMgr confMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            // Reads the setting for the current branch when one is set, otherwise for the company.
            ParametroInst param = confMgr.GetValorParametro(Sucursal??(ISTEntity)Empresa,
                ParametrosCodes.CUPON_CAMBIO_MAIL_REPORTE, true);

            if (param == null)
                return null;

            Nullable<long> iDReporte = param.GetIDEntidad();
            // An ID of zero is treated the same as no ID, so a parameter holding 0 disables the
            // lookup.
            if (!iDReporte.HasValue || iDReporte == default(long))
                return null;

            ReporteLayout  reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == iDReporte.Value).FirstOrDefault();
            if (reporteLayout == null)
                throw new EntityNotFoundException(typeof(ReporteLayout), iDReporte.Value);
            // Matches on client, the exact email address and the configured layout, and takes the
            // first coupon the query returns.
            CuponPromo cupon = Context.EmptyCUPON_PROMO
                .Where(x => x.IDCliente == IDCliente.ID && x.MailEnviado.Equals(MailCliente)
                    && x.IDReporteLayout == iDReporte.Value).FirstOrDefault();

            if (cupon == null)
                return null;

            XtraReport reporteCuponResult = GenerateReporteCupon(cupon, reporteLayout);

            return new Tuple<CuponPromo,  XtraReport>(cupon, reporteCuponResult );
        }

        /// <summary>
        /// Creates and saves a discount coupon for a client whose email was updated, with its
        /// values taken from the CUPON_CAMBIO_MAIL_* parameters. It returns null when no report
        /// parameter is configured.
        /// </summary>
        public Tuple<CuponPromo, XtraReport> GenerarCuponDescuentoActualizacionMail(ClienteFinalRetail cliente)
        {
            if (cliente == null)
                throw new ArgumentNullException("cliente");
            ConfiguracionCommonMgr confMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
            ParametroInst param = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa,
                ParametrosCodes.CUPON_CAMBIO_MAIL_REPORTE, true);

            if (param == null)
                return null;

            Nullable<long> iDReporte = param.GetIDEntidad();
            if (!iDReporte.HasValue || iDReporte == default(long))
                return null;
            ReporteLayout reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == iDReporte.Value).FirstOrDefault();
            if (reporteLayout == null)
                throw new EntityNotFoundException(typeof(ReporteLayout), iDReporte.Value);

            CuponPromo cupon = new CuponPromo();
            ParametroInst param2 = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa,
               ParametrosCodes.CUPON_CAMBIO_MAIL_VIGENCIA, true);
            // With a validity parameter of 30, Vencimiento becomes today plus 30 days. Without the
            // parameter, Vencimiento keeps its default.
            if (param2 != null)
                cupon.Vencimiento = DateTime.Today.AddDays(param2.GetInt());
  
            param2 = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa,
               ParametrosCodes.CUPON_CAMBIO_MAIL_DTO, true);
            if (param2 != null)
                cupon.ValorDto = (double)param2.GetDecimal();

            param2 = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa,
               ParametrosCodes.CUPON_CAMBIO_MAIL_IMPORTE, true);
            if (param2 != null)
                cupon.ValorImporte = param2.GetDecimal();

            cupon.TextoCupon = confMgr.GetValorParametro(Sucursal ?? (ISTEntity)Empresa,
                ParametrosCodes.CUPON_CAMBIO_MAIL_TEXTO_CUPON, true).GetString();
            cupon.IDReporteLayout = param.GetIDEntidad();
            cupon.MailEnviado = cliente.Email;
            cupon.IDUsuarioGeneracion = CallerUser.ID;
            cupon.IDCliente = cliente.ID;
            // A manager without a branch emits the coupon with no issuing branch.
            cupon.IDSucursalEmision = Sucursal == null ? default(Nullable<long>) : Sucursal.ID;

            // The coupon is saved before the report is built, so the returned coupon is already
            // stored.
            Context.ApplyChanges(cupon);
            Context.SaveChanges();
            
            XtraReport reporteCuponResult = GenerateReporteCupon(cupon, reporteLayout);

            return new Tuple<CuponPromo, XtraReport>(cupon, reporteCuponResult);
        }

        /// <summary>
        /// Loads the layout into a new report, binds a one-element list holding the coupon, and
        /// calls CreateDocument so the report is ready to export or print.
        /// </summary>
        private XtraReport GenerateReporteCupon(CuponPromo cupon, ReporteLayout reporteLayout)
        {
            if (reporteLayout == null)
                throw new ArgumentNullException("reporteLayout");
            XtraReport  reporteCupon = new XtraReport();
            ReportsUtils.LoadLayout(reporteLayout.Layout, reporteCupon);
            var newData = new List<Object>();
            newData.Add(cupon);
            reporteCupon.DataSource = newData;
            reporteCupon.CreateDocument();
            return reporteCupon;
        }

        public bool EnviarCuponMail(CuponPromo cupon, XtraReport reporteCupon,
            MailConfig mailConfig, MailUtils.AsyncMailSendCompleted asyncCompleted = null)
        {
            // Returns false without sending when the coupon has no email address.
            if (StringUtils.IsNullOrWhiteSpace(cupon.MailEnviado))
                return false;
            bool directEmailSend = true;
            if (directEmailSend)
            {                
                // The report is exported as a mail message from the configured address to the
                // coupon's address, with TextoCupon as the subject.
                MailMessage message = reporteCupon.ExportToMail(mailConfig.Address, cupon.MailEnviado, cupon.TextoCupon);
                MailUtils.SendMail(mailConfig, message, true, asyncCompleted);
            }
            else
            {
                // For coupon 42 sent at millisecond 317, the name is Cupon_42_317.png in the
                // outgoing-mail folder. The millisecond part only ranges from 0 to 999.
                string filepath = Path.Combine(ApplicationHelper.GetMailsToSendFolder(), FileNamePrefix + StringUtils.FormatString("{0}_{1}",
                    cupon.IDCuponPromo, System.DateTime.Now.Millisecond + ".png"));

                DevExpress.XtraPrinting.ImageExportOptions exportOptions = reporteCupon.ExportOptions.Image;
                exportOptions.Format = System.Drawing.Imaging.ImageFormat.Png;

                reporteCupon.ExportToImage(filepath);
                MailUtils.SendMail(mailConfig, cupon.MailEnviado,
                    cupon.TextoCupon, "Adjuntamos tu cupón de descuento.",true, filepath, asyncCompleted,false);
            }
            // True means the message was handed to MailUtils.SendMail, which may finish
            // asynchronously and report through asyncCompleted.
            return true;
        }

        /// <summary>
        /// Creates a gift-cheque coupon for an invoice. The report layout comes from the local
        /// printer mapping, and the coupon number is the next preprinted number of that mapping's
        /// virtual printer numerator. It throws when the mapped layout does not exist.
        /// </summary>
        public Tuple<CuponPromo, XtraReport> GenerarCuponChequeObsequio(FacturaSelectionData factura ,MapeoImpresoraLocal mapeo, decimal montoCupon, EntityID<POS> pos)
        {
            ConfiguracionCommonMgr confMgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);            
            DocumentoCommonMgr docMgr = new DocumentoCommonMgr(Context, CallerUser, Empresa, Sucursal);

            ReporteLayout reporteLayout = Context.EmptyReporteLayoutSet.Where(x => x.IDReporteLayout == mapeo.IDReporteLayout).FirstOrDefault();
            if (reporteLayout == null)
                throw new EntityNotFoundException(typeof(ReporteLayout), mapeo.IDReporteLayout.Value);

            CuponPromo cupon = new CuponPromo();

            // The expiry is fixed: a cheque issued today expires 120 days from today. The amount
            // is in the company's local currency.
            cupon.Vencimiento = DateTime.Today.AddDays(120);
            cupon.ValorImporte = montoCupon;
            cupon.IDMonedaImporte = Empresa.IDMonedaLocal;

            cupon.TextoCupon = "Cheque Obsequio";
            cupon.IDReporteLayout = reporteLayout.ID;
            cupon.MailEnviado = null;
            cupon.IDUsuarioGeneracion = CallerUser.ID;
            cupon.IDCliente = factura.IDCliente;
            cupon.IDSucursalEmision = Sucursal == null ? default(Nullable<long>) : Sucursal.ID;

            SerieNumero siguienteNumero = docMgr.GetSiguienteNumeroPreimpreso(new EntityID<FormularioNumerador>(mapeo.IDImpresoraVirtual.Value), false, true);

            // string.Concat of a single object yields its string form, or an empty string when the
            // number is null.
            cupon.Dato4 = string.Concat(siguienteNumero);

            // Dato1 links the cheque to its invoice and Dato5 keeps the client text as shown on
            // the invoice.
            cupon.Dato1 = factura.ID;
            cupon.Dato5 = factura.ClienteString;
     
            Context.ApplyChanges(cupon);
            Context.SaveChanges();

            XtraReport reporteCuponResult = GenerateReporteCupon(cupon, reporteLayout);

            return new Tuple<CuponPromo, XtraReport>(cupon, reporteCuponResult);
        }

    }
}
