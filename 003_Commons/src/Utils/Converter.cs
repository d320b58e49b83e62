/*
 * Pairs enum members with display strings so WPF bindings can show and read them. Most classes
 * derive from EnumLabelConverter and hold two static arrays in the same order: a public Values
 * array of enum members and a private labels array of strings from Enums, returned by the Labels
 * override. EnumLabelConverterToString is a separate base. Its Convert passes non-blank values
 * through, and its ConvertBack turns a label back into that label's index in Labels.
 * EntidadParametroConsultaSQLLabelConverter builds on that base and takes its labels from
 * EntitiesFields. BooleanoConverter stands alone and picks one of two labels by indexing with a
 * bool.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;
using System.Globalization;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Pairs each of the 16 report types with its display text. Values[i] and labels[i] describe
    /// the same member, so the two arrays must keep the same length and order.
    /// </summary>
    public class TipoReporteLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// Public, so code outside the converter can list the supported report types. A new member
        /// needs its label inserted at the same index in labels; otherwise every later pair shifts
        /// by one and members show the wrong text.
        /// </summary>
        public static readonly TipoReporte[] Values = new TipoReporte[] {   TipoReporte.DOCUMENTO, 
                                                                            TipoReporte.VENTAS, 
                                                                            TipoReporte.PRODUCTO,
                                                                            TipoReporte.CAJA,
                                                                            TipoReporte.PEDIDOS_REMITOS,
                                                                            TipoReporte.STOCK,
                                                                            TipoReporte.OTROS,
                                                                            TipoReporte.LISTADO_REMITOS,
                                                                            TipoReporte.LISTADO_FACTURAS,
                                                                            TipoReporte.ETIQUETA_PRODUCTO,
                                                                            TipoReporte.ESTADO_DE_CUENTA_CLIENTE,
                                                                            TipoReporte.CUSTOM,
                                                                            TipoReporte.VOUCHER_TC,
                                                                            TipoReporte.CHEQUE,
                                                                            TipoReporte.CUPON,
                                                                            TipoReporte.TICKET_CAMBIO };

        /// <summary>
        /// Returns the shared static array itself rather than a copy, so every instance of this
        /// converter hands out the same 16 labels.
        /// </summary>
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Position 0 is the DOCUMENTO label and position 15 is the TICKET_CAMBIO label, mirroring
        /// Values entry for entry.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoReporte_DOCUMENTO,
                                                            Enums.TipoReporte_VENTAS,
                                                            Enums.TipoReporte_PRODUCTO,
                                                            Enums.TipoReporte_CAJA,
                                                            Enums.TipoReporte_PEDIDOS_REMITOS,
                                                            Enums.TipoReporte_STOCK,
                                                            Enums.TipoReporte_OTROS,
                                                            Enums.TipoReporte_LISTADO_REMITOS,
                                                            Enums.TipoReporte_LISTADO_FACTURAS,
                                                            Enums.TipoReporte_ETIQUETA_PRODUCTO,
                                                            Enums.TipoReporte_ESTADO_DE_CUENTA_CLIENTE,
                                                            Enums.TipoReporte_CUSTOM,
                                                            Enums.TipoReporte_VOUCHER_TC,
                                                            Enums.TipoReporte_CHEQUE,
                                                            Enums.TipoReporte_CUPON,
                                                            Enums.TipoReporte_TICKET_CAMBIO };
    }

    /// <summary>
    /// Maps the four message recipient kinds to their labels by shared position.
    /// </summary>
    public class TipoDestinatarioMensajeConverter : EnumLabelConverter
    {
        /// <summary>
        /// The order runs from USUARIO at index 0 to EMPRESA at index 3, and labels must follow
        /// that same order.
        /// </summary>
        public static readonly TipoDestinatarioMensaje[] Values = new TipoDestinatarioMensaje[] {  TipoDestinatarioMensaje.USUARIO,
                                                                                                    TipoDestinatarioMensaje.SUCURSAL,
                                                                                                    TipoDestinatarioMensaje.AREA_SUCURSAL,
                                                                                                    TipoDestinatarioMensaje.EMPRESA };

        /// <summary>
        /// Like the other overrides, this returns the one static array held by the class.
        /// </summary>
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Index 2 holds the AREA_SUCURSAL label, the partner of Values[2].
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoDestinatarioMensaje_USUARIO,
                                                            Enums.TipoDestinatarioMensaje_SUCURSAL,
                                                            Enums.TipoDestinatarioMensaje_AREA_SUCURSAL,
                                                            Enums.TipoDestinatarioMensaje_EMPRESA };
    }

    /// <summary>
    /// Maps the nine data import kinds to labels. Both arrays have nine entries in the same order.
    /// </summary>
    public class DataImportTypeConverter : EnumLabelConverter
    {
        /// <summary>
        /// PRECIOS_PRODUCTOS sits at index 5 and FACTURA_LINEAS last at index 8. Reordering one
        /// array without the other would pair members with the wrong text.
        /// </summary>
        public static readonly DataImportType[] Values = new DataImportType[] { DataImportType.INVENTARIO, 
                                                                                DataImportType.REMITO_LINEAS, 
                                                                                DataImportType.PEDIDO,
                                                                                DataImportType.REMITO_COMPLETO,
                                                                                DataImportType.IMPORT_PRODUCTOS,
                                                                                DataImportType.PRECIOS_PRODUCTOS,
                                                                                DataImportType.PLAN_DIARIO,
                                                                                DataImportType.CHEQUES,
                                                                                DataImportType.FACTURA_LINEAS };

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Each key is the DataImportType_ prefix followed by the member name, index for index with
        /// Values. For example, index 6 pairs PLAN_DIARIO with DataImportType_PLAN_DIARIO.
        /// </summary>
        private static readonly string[] labels = new[] { Enums.DataImportType_INVENTARIO,
                                                           Enums.DataImportType_REMITO_LINEAS,
                                                           Enums.DataImportType_PEDIDO,
                                                           Enums.DataImportType_REMITO_COMPLETO,
                                                           Enums.DataImportType_IMPORT_PRODUCTOS,
                                                           Enums.DataImportType_PRECIOS_PRODUCTOS,
                                                           Enums.DataImportType_PLAN_DIARIO,
                                                           Enums.DataImportType_CHEQUES,
                                                           Enums.DataImportType_FACTURA_LINEAS };
    }

    /// <summary>
    /// Three print modes with matching labels.
    /// </summary>
    public class ModoImpresionLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// IMPRIME is at 0, NO_IMPRIME at 1 and IMPRIME_EN_FACTURA at 2. The labels array follows
        /// the same order.
        /// </summary>
        public static readonly ModoImpresion[] Values = new ModoImpresion[] {   ModoImpresion.IMPRIME, 
                                                                                ModoImpresion.NO_IMPRIME, 
                                                                                ModoImpresion.IMPRIME_EN_FACTURA };
                                                                               
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Three strings, one for each entry in Values, in the same slots.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.ModoImpresion_IMPRIME,
                                                            Enums.ModoImpresion_NO_IMPRIME,
                                                            Enums.ModoImpresion_IMPRIME_EN_FACTURA };
    }

    /// <summary>
    /// Three TemporalidadProducto members, listed with MODA_CONTINUO first rather than in name
    /// order. Labels follows that same order.
    /// </summary>
    public class TemporalidadProductoLabelConverter : EnumLabelConverter
    {
        public static readonly TemporalidadProducto[] Values = new TemporalidadProducto[] { TemporalidadProducto.MODA_CONTINUO,
                                                                                            TemporalidadProducto.BASICO,
                                                                                            TemporalidadProducto.MODA };
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// MODA_CONTINUO, BASICO and MODA labels fill slots 0, 1 and 2 to match Values.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TemporalidadProducto_MODA_CONTINUO,
                                                            Enums.TemporalidadProducto_BASICO,
                                                            Enums.TemporalidadProducto_MODA};
    }

    /// <summary>
    /// Five TipoRegistroControl kinds paired with labels by index.
    /// </summary>
    public class TipoRegistroControlLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// Member names are used as they stand; only the position links each member to its label.
        /// </summary>
        public static readonly TipoRegistroControl[] Values = new TipoRegistroControl[] { TipoRegistroControl.DOCUMENTO_NORMAL,
                                                                                          TipoRegistroControl.ANULACION_FORMUALRIO,
                                                                                          TipoRegistroControl.REIMPRESION_FORMULARIO,
                                                                                          TipoRegistroControl.DOCUMENTO_OTROS,
                                                                                          TipoRegistroControl.FORMULARIO_FALTANTE };
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Slot 2 uses Enums.TipoRegistroControl_FORMULARIO, so REIMPRESION_FORMULARIO at Values[2]
        /// is shown with that string.
        /// </summary>
        private static readonly string[] labels = new[] { Enums.TipoRegistroControl_DOCUMENTO_NORMAL,
                                                          Enums.TipoRegistroControl_ANULACION_FORMUALRIO,
                                                          Enums.TipoRegistroControl_FORMULARIO,
                                                          Enums.TipoRegistroControl_DOCUMENTO_OTROS,
                                                          Enums.TipoRegistroControl_FORMULARIO_FALTANTE };
    }

    /// <summary>
    /// Converter for TipoOrden that also offers a shorter member list without REMITO_INGRESO.
    /// </summary>
    public class TipoOrdenLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// COMPRA at 0, ORDEN_PRODUCCION at 1 and REMITO_INGRESO at 2, matching the three labels.
        /// </summary>
        public static readonly TipoOrden[] Values = new TipoOrden[] {   TipoOrden.COMPRA,
                                                                        TipoOrden.ORDEN_PRODUCCION,
                                                                        TipoOrden.REMITO_INGRESO };

        /// <summary>
        /// Holds the first two entries of Values in the same order. COMPRA and ORDEN_PRODUCCION
        /// keep indexes 0 and 1 and still line up with labels[0] and labels[1]; REMITO_INGRESO is
        /// simply left out.
        /// </summary>
        public static readonly TipoOrden[] ValuesSinRemitoIngreso = new TipoOrden[] {   TipoOrden.COMPRA,
                                                                                        TipoOrden.ORDEN_PRODUCCION};

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Only one label list serves both Values and ValuesSinRemitoIngreso. This works because
        /// the shorter list is a prefix of the longer one.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoOrden_COMPRA,
                                                            Enums.TipoOrden_ORDEN_PRODUCCION,
                                                            Enums.TipoOrden_REMITO_INGRESO};
    }

    /// <summary>
    /// Four EstadoAuditoria states with labels in matching order.
    /// </summary>
    public class EstadoAuditoriaLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// OK at 0, PENDIENTE_AUDITAR at 1, AUDITADO at 2 and PENDIENTE_CON_DIF at 3.
        /// </summary>
        public static readonly EstadoAuditoria[] Values = new EstadoAuditoria[] {   EstadoAuditoria.OK, 
                                                                                    EstadoAuditoria.PENDIENTE_AUDITAR,
                                                                                    EstadoAuditoria.AUDITADO,
                                                                                    EstadoAuditoria.PENDIENTE_CON_DIF };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.EstadoAuditoria_OK,
                                                            Enums.EstadoAuditoria_PENDIENTE_AUDITAR,
                                                            Enums.EstadoAuditoria_AUDITADO,
                                                            Enums.EstadoAuditoria_PENDIENTE_CON_DIF };
    }

    /// <summary>
    /// Labels for EstadoAuditoriaAutorizacion. Its label list borrows two strings from the
    /// EstadoAuditoria set.
    /// </summary>
    public class EstadoAuditoriaAutorizacionLabelConverter : EnumLabelConverter
    {
        public static readonly EstadoAuditoriaAutorizacion[] Values = new EstadoAuditoriaAutorizacion[] {   EstadoAuditoriaAutorizacion.PENDIENTE_AUDITAR, 
                                                                                                            EstadoAuditoriaAutorizacion.AUDITADO_OK, 
                                                                                                            EstadoAuditoriaAutorizacion.AUDITADO_NO_AUTORIZADO };

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// PENDIENTE_AUDITAR and AUDITADO_OK show the same text as
        /// EstadoAuditoria.PENDIENTE_AUDITAR and EstadoAuditoria.AUDITADO. Only
        /// AUDITADO_NO_AUTORIZADO, at index 2, has a key of its own.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.EstadoAuditoria_PENDIENTE_AUDITAR,
                                                            Enums.EstadoAuditoria_AUDITADO,
                                                            Enums.EstadoAuditoriaAutorizacion_NO_AUTORIZADO };
    }

    /// <summary>
    /// Converter for TipoObjetivo values, with MENSUAL at 0 and PERIODO at 1. The labels come from
    /// keys under the TipoObjectivo_ prefix.
    /// </summary>
    public class TipoObjectivoLabelConverter : EnumLabelConverter
    {
        public static readonly TipoObjetivo[] Values = new TipoObjetivo[] {   TipoObjetivo.MENSUAL, 
                                                                              TipoObjetivo.PERIODO};

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] { Enums.TipoObjectivo_MENSUAL, 
                                                          Enums.TipoObjectivo_PERIODO };
    }

    /// <summary>
    /// Two TipoFactura kinds, RETAIL then MAYORISTA, each paired with its label by index.
    /// </summary>
    public class TipoFacturaLabelConverter : EnumLabelConverter
    {
        public static readonly TipoFactura[] Values = new TipoFactura[] {   TipoFactura.RETAIL,
                                                                            TipoFactura.MAYORISTA };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoFactura_RETAIL,
                                                            Enums.TipoFactura_MAYORISTA };
    }

    /// <summary>
    /// Seven ModoTipoDocumento modes. The four CFE variants occupy indexes 3 to 6 in both arrays.
    /// </summary>
    public class ModoTipoDocumentoLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// PREIMPRESO, FISCAL and MANUAL come first at 0 to 2, followed by CFE, CFE_EXPO,
        /// CFE_CONTINGENCIA and CFE_EXPO_CONTINGENCIA.
        /// </summary>
        public static readonly ModoTipoDocumento[] Values = new ModoTipoDocumento[] {   ModoTipoDocumento.PREIMPRESO,
                                                                                        ModoTipoDocumento.FISCAL,
                                                                                        ModoTipoDocumento.MANUAL,
                                                                                        ModoTipoDocumento.CFE,
                                                                                        ModoTipoDocumento.CFE_EXPO,
                                                                                        ModoTipoDocumento.CFE_CONTINGENCIA,
                                                                                        ModoTipoDocumento.CFE_EXPO_CONTINGENCIA };

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Seven strings whose order must track Values exactly. For example, slot 5 is the
        /// CFE_CONTINGENCIA label.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.ModoTipoDocumento_PREIMPRESO,
                                                            Enums.ModoTipoDocumento_FISCAL,
                                                            Enums.ModoTipoDocumento_MANUAL,
                                                            Enums.ModoTipoDocumento_CFE,
                                                            Enums.ModoTipoDocumento_CFE_EXPO,
                                                            Enums.ModoTipoDocumento_CFE_CONTINGENCIA,
                                                            Enums.ModoTipoDocumento_CFE_EXPO_CONTINGENCIA };

    }

    /// <summary>
    /// Two TipoTarjeta kinds: CREDITO at index 0 and DEBITO at index 1.
    /// </summary>
    public class TipoTarjetaLabelConverter : EnumLabelConverter
    {
        public static readonly TipoTarjeta[] Values = new TipoTarjeta[] {   TipoTarjeta.CREDITO,
                                                                            TipoTarjeta.DEBITO };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoTarjeta_CREDITO,
                                                            Enums.TipoTarjeta_DEBITO };
    }

    /// <summary>
    /// Ten TipoParametroConsultaSQL kinds with labels in matching order.
    /// </summary>
    public class TipoParametroConsultaSQLLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// Pairing is by position, not by kind. LONG sits at index 6 between FECHA_DESDE at 5 and
        /// FECHA_HASTA at 7, and labels keeps the same slots, so moving LONG means moving its label
        /// too.
        /// </summary>
        public static readonly TipoParametroConsultaSQL[] Values = new TipoParametroConsultaSQL[] {   TipoParametroConsultaSQL.STRING,
                                                                                                      TipoParametroConsultaSQL.BOOL,
                                                                                                      TipoParametroConsultaSQL.INT,
                                                                                                      TipoParametroConsultaSQL.DECIMAL,
                                                                                                      TipoParametroConsultaSQL.ENTIDAD,
                                                                                                      TipoParametroConsultaSQL.FECHA_DESDE,
                                                                                                      TipoParametroConsultaSQL.LONG,
                                                                                                      TipoParametroConsultaSQL.FECHA_HASTA,
                                                                                                      TipoParametroConsultaSQL.SQL_LOV,
                                                                                                      TipoParametroConsultaSQL.FIXED_LOV};

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// SQL_LOV and FIXED_LOV labels close the list at indexes 8 and 9, as in Values.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoParametroConsultaSQL_STRING,
                                                            Enums.TipoParametroConsultaSQL_BOOL,
                                                            Enums.TipoParametroConsultaSQL_INT,
                                                            Enums.TipoParametroConsultaSQL_DECIMAL,
                                                            Enums.TipoParametroConsultaSQL_ENTIDAD,
                                                            Enums.TipoParametroConsultaSQL_FECHA_DESDE,
                                                            Enums.TipoParametroConsultaSQL_LONG,
                                                            Enums.TipoParametroConsultaSQL_FECHA_HASTA,
                                                            Enums.TipoParametroConsultaSQL_SQL_LOV,
                                                            Enums.TipoParametroConsultaSQL_FIXED_LOV};
    }

    /// <summary>
    /// Base for converters whose bound value is already text. It implements IValueConverter and
    /// MarkupExtension itself instead of deriving from EnumLabelConverter.
    /// </summary>
    public abstract class EnumLabelConverterToString : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Each subclass supplies its ordered label list here. ConvertBack returns positions in
        /// this array, so the list must line up with the subclass's Values.
        /// </summary>
        public abstract string[] Labels
        {
            get;
        }

        /// <summary>
        /// Turns null and blank text into null and returns every other value as it came. No label
        /// lookup happens in this direction.
        /// </summary>
        public virtual object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null is handled first, so the blank-text check below only ever sees an actual
            // object.
            if (value == null) return null; // Si quiere devolver null...

            // A value whose text form StringUtils reports as null or white space, such as a string
            // of spaces, also becomes null. Blank and missing values therefore reach the target
            // the same way.
            if (StringUtils.IsNullOrWhiteSpace(StringUtils.ToStringOrEmpty(value))) return null;

            // Any other value goes back unchanged, so the target receives the source value itself.
            return value;
        }

        /// <summary>
        /// Reverse direction: takes the text from the target and answers with that text's position
        /// in Labels, or null.
        /// </summary>
        public virtual object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The as cast yields null for any value that is not a string, including a boxed
            // number.
            var str = value as string;
            // Non-string input therefore ends here without searching Labels.
            if (str == null) return null;
            
            // Linear search with ordinal, case-sensitive string equality. The first matching
            // position wins, so a label listed twice resolves to the lower index.
            for (int i = 0; i < Labels.Length; i++)
            {
                // Returns the position as a boxed int. For example, in
                // EntidadParametroConsultaSQLLabelConverter the text equal to
                // EntitiesFields.Entity_Cliente is found at i = 2, and 2 is the position of
                // EntidadParametroConsultaSQL.CLIENTE in its Values array.
                if (Labels[i] == str) return i;
            }
            // Text that matches no label, including text that differs only in case or surrounding
            // spaces, yields null.
            return null;
        }

        /// <summary>
        /// Returning the instance lets XAML use the converter as a markup extension directly inside
        /// a binding, without declaring it as a resource first.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }

    /// <summary>
    /// Six EntidadParametroConsultaSQL kinds built on the text-passing base. Its labels come from
    /// EntitiesFields rather than Enums.
    /// </summary>
    public class EntidadParametroConsultaSQLLabelConverter : EnumLabelConverterToString
    {
        /// <summary>
        /// SUCURSAL at 0 through LISTA_PRECIOS at 5. The index that ConvertBack returns refers to
        /// these positions.
        /// </summary>
        public static readonly EntidadParametroConsultaSQL[] Values = new EntidadParametroConsultaSQL[] {  EntidadParametroConsultaSQL.SUCURSAL, 
                                                                                                           EntidadParametroConsultaSQL.USUARIO,
                                                                                                           EntidadParametroConsultaSQL.CLIENTE,
                                                                                                           EntidadParametroConsultaSQL.PRODUCTO,
                                                                                                           EntidadParametroConsultaSQL.TEMPORADA,
                                                                                                           EntidadParametroConsultaSQL.LISTA_PRECIOS};

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Entity_ListaPrecio at index 5 pairs with LISTA_PRECIOS, and Entity_Sucursal at 0 pairs
        /// with SUCURSAL.
        /// </summary>
        private static readonly string[] labels = new[] {   EntitiesFields.Entity_Sucursal,
                                                            EntitiesFields.Entity_Usuario,
                                                            EntitiesFields.Entity_Cliente,
                                                            EntitiesFields.Entity_Producto,
                                                            EntitiesFields.Entity_Temporada,
                                                            EntitiesFields.Entity_ListaPrecio};
    }

    /// <summary>
    /// Converter for TipoViewConsultaSQL: GRID at index 0 and PIVOT_GRID at index 1.
    /// </summary>
    public class TipoViewConsultaSQLConverter : EnumLabelConverter
    {
        public static readonly TipoViewConsultaSQL[] Values = new TipoViewConsultaSQL[] { TipoViewConsultaSQL.GRID,
                                                                                          TipoViewConsultaSQL.PIVOT_GRID };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoViewConsultaSQL_GRID,
                                                            Enums.TipoViewConsultaSQL_PIVOT_GRID};
    }

    /// <summary>
    /// Three CondicionIVA values with NO_APLICA first, then NO_INSCRIPTO and INSCRIPTO.
    /// </summary>
    public class CondicionIVALabelConverter : EnumLabelConverter
    {
        public static readonly CondicionIVA[] Values = new CondicionIVA[] { CondicionIVA.NO_APLICA,
                                                                            CondicionIVA.NO_INSCRIPTO,
                                                                            CondicionIVA.INSCRIPTO};

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Same three slots as Values, so INSCRIPTO at index 2 gets the CondicionIVA_INSCRIPTO
        /// label.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.CondicionIVA_NO_APLICA,
                                                            Enums.CondicionIVA_NO_INSCRIPTO,
                                                            Enums.CondicionIVA_INSCRIPTO };
    }

    /// <summary>
    /// Two TipoRegistroImpositivo kinds: CUIT at 0 and RUT at 1.
    /// </summary>
    public class TipoRegistroImpositivoLabelConverter : EnumLabelConverter
    {
        public static readonly TipoRegistroImpositivo[] Values = new TipoRegistroImpositivo[] { TipoRegistroImpositivo.CUIT,
                                                                                                TipoRegistroImpositivo.RUT };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoRegistroImpositivo_CUIT,
                                                            Enums.TipoRegistroImpositivo_RUT };
    }

    /// <summary>
    /// Two TipoReglaPromocion kinds: REGALO at 0 and DESCUENTO at 1.
    /// </summary>
    public class TipoReglaPromocionLabelConverter : EnumLabelConverter
    {
        public static readonly TipoReglaPromocion[] Values = new TipoReglaPromocion[] { TipoReglaPromocion.REGALO,
                                                                                        TipoReglaPromocion.DESCUENTO };

        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoReglaPromocion_REGALO,
                                                            Enums.TipoReglaPromocion_DESCUENTO };
    }

    /// <summary>
    /// TipoVariableNegocio kinds TEXTO, NUMERICA and FECHA, in that order in both arrays.
    /// </summary>
    public class TipoVariableNegocioLabelConverter : EnumLabelConverter
    {
        public static readonly TipoVariableNegocio[] Values = new TipoVariableNegocio[] {   TipoVariableNegocio.TEXTO,
                                                                                            TipoVariableNegocio.NUMERICA,
                                                                                            TipoVariableNegocio.FECHA };
        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.TipoVariableNegocio_TEXTO,
                                                            Enums.TipoVariableNegocio_NUMERICA,
                                                            Enums.TipoVariableNegocio_FECHA};
    }

    /// <summary>
    /// Four TipoReglaComision kinds. The labels use the shorter TipoRegla_ key prefix but still
    /// pair by index.
    /// </summary>
    public class TipoReglaComisionesLabelConverter : EnumLabelConverter
    {
        public static readonly TipoReglaComision[] Values = new TipoReglaComision[] {   TipoReglaComision.FACTURA_VENDEDOR,
                                                                                        TipoReglaComision.MES_VENDEDOR,
                                                                                        TipoReglaComision.FACTURA_ENCARGADO,
                                                                                        TipoReglaComision.MES_ENCARGADO};
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// FACTURA_VENDEDOR, MES_VENDEDOR, FACTURA_ENCARGADO and MES_ENCARGADO labels fill slots 0
        /// to 3.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoRegla_FACTURA_VENDEDOR,
                                                            Enums.TipoRegla_MES_VENDEDOR,
                                                            Enums.TipoRegla_FACTURA_ENCARGADO,
                                                            Enums.TipoRegla_MES_ENCARGADO};
    }

    /// <summary>
    /// Shows a bool as one of two labels. It implements IValueConverter directly and does not use
    /// the EnumLabelConverter bases.
    /// </summary>
    public class BooleanoConverter : MarkupExtension, IValueConverter
    {
        /// <summary>
        /// Index 0 is false and index 1 is true. This matches the order of labels and the index
        /// that Convert chooses.
        /// </summary>
        public static readonly bool[] Values = new bool[] { false,
                                                            true};
        /// <summary>
        /// Public, unlike the private label arrays in the other converters, so callers can read the
        /// two strings directly. The order must stay false then true, because Convert indexes into
        /// it with 0 or 1.
        /// </summary>
        public static readonly string[] labels = new string []{   Enums.Booleano_False,
                                                                  Enums.Booleano_True};

        /// <summary>
        /// Converts a bool to its label and leaves any other value untouched.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Anything that is not a boxed bool, null included, is returned as it came. Other
            // bound types therefore reach the target as they are.
            if (!(value is Boolean)) return value;
            var val = (Boolean)value;
            // True picks labels[1], which is Enums.Booleano_True; false picks labels[0], which is
            // Enums.Booleano_False.
            return labels[val ? 1 : 0];
        }

        /// <summary>
        /// No reverse lookup is done: a label coming back from the target is returned as that same
        /// string, not as a bool.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Returning the instance lets XAML use this converter inline as a markup extension.
        /// </summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            return this;
        }
    }

    /// <summary>
    /// Eight TipoConciliacion kinds. Index 0 is SIN_CONCILIAR, indexes 1 to 5 are the numbered
    /// kinds, and 6 and 7 are the manual ones.
    /// </summary>
    public class TipoConciliacionLabelConverter : EnumLabelConverter
    {
        public static readonly TipoConciliacion[] Values = new TipoConciliacion[] {   TipoConciliacion.SIN_CONCILIAR,
                                                                                      TipoConciliacion.CONCILIACION_1,
                                                                                      TipoConciliacion.CONCILIACION_2,
                                                                                      TipoConciliacion.CONCILIACION_3,
                                                                                      TipoConciliacion.CONCILIACION_4,
                                                                                      TipoConciliacion.CONCILIACION_5,
                                                                                      TipoConciliacion.CONCILIACION_MANUAL,
                                                                                      TipoConciliacion.CONCILIACION_MANUAL_SIN_CONTRAPARTIDA};

        public override string[] Labels
        {
            get { return labels; }
        }
        /// <summary>
        /// The last label, TipoConciliacion_CONC_SIN_CONTRAPARTIDA, is the partner of
        /// CONCILIACION_MANUAL_SIN_CONTRAPARTIDA at index 7 despite its shorter key.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoConciliacion_SIN_CONCILIAR,
                                                            Enums.TipoConciliacion_CONCILIACION_1,
                                                            Enums.TipoConciliacion_CONCILIACION_2,
                                                            Enums.TipoConciliacion_CONCILIACION_3,
                                                            Enums.TipoConciliacion_CONCILIACION_4,
                                                            Enums.TipoConciliacion_CONCILIACION_5,
                                                            Enums.TipoConciliacion_CONCILIACION_MANUAL,
                                                            Enums.TipoConciliacion_CONC_SIN_CONTRAPARTIDA};
    }

    /// <summary>
    /// Four TipoCuponCredito kinds: ONLINE, OFFLINE, MANUAL and SISTEMA_EXTERNO.
    /// </summary>
    public class TipoCuponCreditoLabelConverter : EnumLabelConverter
    {
        public static readonly TipoCuponCredito[] Values = new TipoCuponCredito[] { TipoCuponCredito.ONLINE,
                                                                                    TipoCuponCredito.OFFLINE,
                                                                                    TipoCuponCredito.MANUAL,
                                                                                    TipoCuponCredito.SISTEMA_EXTERNO};
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// SISTEMA_EXTERNO's label sits last at index 3, as in Values.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TipoCuponCredito_ONLINE,
                                                            Enums.TipoCuponCredito_OFFLINE,
                                                            Enums.TipoCuponCredito_MANUAL,
                                                            Enums.TipoCuponCredito_SISTEMA_EXTERNO };
    }

    /// <summary>
    /// Three ConfigCodBarraTipoRelleno members with NO_RELLENAR first, then RELLENAR_DELANTE and
    /// RELLENAR_FINAL.
    /// </summary>
    public class ConfigCodBarraTipoRellenoLabelConverter : EnumLabelConverter
    {
        public static readonly ConfigCodBarraTipoRelleno[] Values = new ConfigCodBarraTipoRelleno[] { ConfigCodBarraTipoRelleno.NO_RELLENAR,
                                                                                                      ConfigCodBarraTipoRelleno.RELLENAR_DELANTE,
                                                                                                      ConfigCodBarraTipoRelleno.RELLENAR_FINAL};
        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.ConfigCodBarraTipoRelleno_NO_RELLENAR,
                                                            Enums.ConfigCodBarraTipoRelleno_RELLENAR_DELANTE,
                                                            Enums.ConfigCodBarraTipoRelleno_RELLENAR_FINAL};
    }

    /// <summary>
    /// Four MapeCodigosSistemaTipoEntidad kinds, ending with MONEDA at index 3.
    /// </summary>
    public class MapeCodigosSistemaTipoEntidadLabelConverter : EnumLabelConverter
    {
        public static readonly MapeCodigosSistemaTipoEntidad[] Values = new MapeCodigosSistemaTipoEntidad[] {   MapeCodigosSistemaTipoEntidad.TARJETA_CREDITO,
                                                                                                                MapeCodigosSistemaTipoEntidad.TIPO_MEDIO_PAGO,
                                                                                                                MapeCodigosSistemaTipoEntidad.TIPO_DOCUMENTO,
                                                                                                                MapeCodigosSistemaTipoEntidad.MONEDA };
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Keys repeat the member names after the MapeCodigosSistemaTipoEntidad_ prefix, slot for
        /// slot.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.MapeCodigosSistemaTipoEntidad_TARJETA_CREDITO,
                                                            Enums.MapeCodigosSistemaTipoEntidad_TIPO_MEDIO_PAGO,
                                                            Enums.MapeCodigosSistemaTipoEntidad_TIPO_DOCUMENTO,
                                                            Enums.MapeCodigosSistemaTipoEntidad_MONEDA };
    }

    /// <summary>
    /// Two EstadoSKU states: HABILITADO at 0 and BLOQUEADO_VENTA at 1.
    /// </summary>
    public class EstadoSKULabelConverter : EnumLabelConverter
    {
        public static readonly EstadoSKU[] Values = new EstadoSKU[] {   EstadoSKU.HABILITADO,
                                                                        EstadoSKU.BLOQUEADO_VENTA};
        public override string[] Labels
        {
            get { return labels; }
        }

        private static readonly string[] labels = new[] {   Enums.EstadoSKU_HABILITADO,
                                                            Enums.EstadoSKU_BLOQUEADO_VENTA };
    }

    /// <summary>
    /// Four MotivoNoRegistroCliente reasons paired with labels by index.
    /// </summary>
    public class MotivoNoRegistroClienteConverter : EnumLabelConverter
    {
        public static readonly MotivoNoRegistroCliente[] Values = new MotivoNoRegistroCliente[] {   MotivoNoRegistroCliente.CLIENTE_EXTRANJERO,
                                                                                                    MotivoNoRegistroCliente.NO_DESEA_SER_REGISTRADO,
                                                                                                    MotivoNoRegistroCliente.NO_HAY_TIEMPO_PARA_REGISTRO,
                                                                                                    MotivoNoRegistroCliente.OTRO };
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// These keys carry no type prefix, for example Enums.OTRO. Position alone ties OTRO at
        /// index 3 to its member.
        /// </summary>
        private static readonly string[] labels = new[] {  Enums.CLIENTE_EXTRANJERO,
                                                           Enums.NO_DESEA_SER_REGISTRADO,
                                                           Enums.NO_HAY_TIEMPO_PARA_REGISTRO,
                                                           Enums.OTRO };
    }

    /// <summary>
    /// Five EstadoCFE states, from PENDIENTE_FIRMA at 0 to RECHAZADO at 4.
    /// </summary>
    public class EstadoCFEConverter : EnumLabelConverter
    {
        public static readonly EstadoCFE[] Values = new EstadoCFE[]
        {
            EstadoCFE.PENDIENTE_FIRMA,
            EstadoCFE.ESPERANDO_RESULTADO,
            EstadoCFE.ACEPTADO,
            EstadoCFE.OBSERVADO,
            EstadoCFE.RECHAZADO
        };
        public override string[] Labels
        {
            get { return labels; }
        }
        /// <summary>
        /// Keys use the ESTADO_CFE_ prefix. ACEPTADO's label is at index 2, matching Values[2].
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.ESTADO_CFE_PENDIENTE_FIRMA,
                                                           Enums.ESTADO_CFE_ESPERANDO_RESULTADO,
                                                           Enums.ESTADO_CFE_ACEPTADO,
                                                           Enums.ESTADO_CFE_OBSERVADO,
                                                           Enums.ESTADO_CFE_RECHAZADO };
    }

    /// <summary>
    /// Three ModoSincronizacionAlCerrar choices: SINCRONIZAR_SIEMPRE, PREGUNTAR and
    /// CERRAR_SIN_SINCRONIZAR.
    /// </summary>
    public class ModoSincronizacionAlCerrarConverter : EnumLabelConverter
    {
        public static readonly ModoSincronizacionAlCerrar[] Values = new ModoSincronizacionAlCerrar[] {   ModoSincronizacionAlCerrar.SINCRONIZAR_SIEMPRE,
                                                                                                          ModoSincronizacionAlCerrar.PREGUNTAR,
                                                                                                          ModoSincronizacionAlCerrar.CERRAR_SIN_SINCRONIZAR};
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// These keys also have no prefix, so only their order links them to Values.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.SINCRONIZAR_SIEMPRE,
                                                            Enums.PREGUNTAR,
                                                            Enums.CERRAR_SIN_SINCRONIZAR };
    }

    /// <summary>
    /// Four EstadoChequeEmitido states: CARTERA, DEPOSITADO, CUSTODIA and COBRADO.
    /// </summary>
    public class EstadoChequeEmitidoConverter : EnumLabelConverter
    {
        public static readonly EstadoChequeEmitido[] Values = new EstadoChequeEmitido[] {   EstadoChequeEmitido.CARTERA,
                                                                                            EstadoChequeEmitido.DEPOSITADO,
                                                                                            EstadoChequeEmitido.CUSTODIA,
                                                                                            EstadoChequeEmitido.COBRADO};
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// COBRADO's label closes the list at index 3, in step with Values.
        /// </summary>
        private static readonly string[] labels = new[] {  Enums.ESTADO_CHEQUE_EMITIDO_CARTERA,
                                                           Enums.ESTADO_CHEQUE_EMITIDO_DEPOSITADO,
                                                           Enums.ESTADO_CHEQUE_EMITIDO_CUSTODIA,
                                                           Enums.ESTADO_CHEQUE_EMITIDO_COBRADO };
    }

    /// <summary>
    /// Seven TipoCuentaContableGeneral kinds paired with labels by position.
    /// </summary>
    public class TipoCuentaContableGeneralConverter : EnumLabelConverter
    {
        /// <summary>
        /// The two DIF_CAMBIO kinds come first, the three DEUDORES_VARIOS kinds follow at 2 to 4,
        /// and REDONDEOS and RECARGOS end the list at 5 and 6.
        /// </summary>
        public static readonly TipoCuentaContableGeneral[] Values = new TipoCuentaContableGeneral[] {   TipoCuentaContableGeneral.DIF_CAMBIO_GANADA,
                                                                                                        TipoCuentaContableGeneral.DIF_CAMBIO_PERDIDA,
                                                                                                        TipoCuentaContableGeneral.DEUDORES_VARIOS_MAYORISTA,
                                                                                                        TipoCuentaContableGeneral.DEUDORES_VARIOS_RETAIL,
                                                                                                        TipoCuentaContableGeneral.DEUDORES_VARIOS_EMPLEADOS,
                                                                                                        TipoCuentaContableGeneral.REDONDEOS,
                                                                                                        TipoCuentaContableGeneral.RECARGOS };

        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Each key is TIPO_CUENTA_CONTABLE_GENERAL_ plus the member name. For example, slot 6
        /// pairs RECARGOS with TIPO_CUENTA_CONTABLE_GENERAL_RECARGOS.
        /// </summary>
        private static readonly string[] labels = new[] {   Enums.TIPO_CUENTA_CONTABLE_GENERAL_DIF_CAMBIO_GANADA,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_DIF_CAMBIO_PERDIDA,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_DEUDORES_VARIOS_MAYORISTA,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_DEUDORES_VARIOS_RETAIL,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_DEUDORES_VARIOS_EMPLEADOS,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_REDONDEOS,
                                                            Enums.TIPO_CUENTA_CONTABLE_GENERAL_RECARGOS };
    }
}
