/*
 * Supplies one EnumLabelConverter subclass per enum, plus a helper that classifies notification
 * types. Each converter pairs a public Values array with a private labels array built from the
 * Enums strings. The base class shows labels[i] for a member whose integer value is i, and turns a
 * chosen label back into i. Both arrays are static, so every instance of a converter shares them.
 * TipoNotificacionHelper stands apart from the converters and maps each TipoNotificacion to one of
 * three destination kinds.
 */
using System;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// A value whose integer is 0 shows labels[0] and integer 1 shows labels[1]. Any other integer
    /// makes Convert return null.
    /// </summary>
    public class LadoLabelConverter : EnumLabelConverter
    {
        /// <summary>
        /// The getter returns the static array itself rather than a copy, so a write into it would
        /// change the text for every instance of this converter.
        /// </summary>
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Values lists the members in the same order as labels, so Values[i] and labels[i] name
        /// the same member. A list bound to Values shows matching text only if each member's
        /// integer value equals its position.
        /// </summary>
        public static readonly Lado[] Values = { Lado.DERECHA, Lado.IZQUIERDA };

        /// <summary>
        /// This order is what ConvertBack reports: the Enums.Lado_IZQUIERDA string gives back 1.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.Lado_DERECHA,
            Enums.Lado_IZQUIERDA
        };
    }

    /// <summary>
    /// Worked example: a Signo with integer value 1 shows Enums.Signo_NEGATIVO, while integer 2 has
    /// no slot in the two-entry array and yields null.
    /// </summary>
    public class SignoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Two members, paired position by position with the two strings below.
        /// </summary>
        public static readonly Signo[] Values = { Signo.POSITIVO, Signo.NEGATIVO};

        private static readonly String[] labels =
        {
            Enums.Signo_POSITIVO,
            Enums.Signo_NEGATIVO,
        };
    }

    public class EstadoPedidoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Six states. A new state needs its string in labels at the position equal to its integer
        /// value, and its entry here in that same place.
        /// </summary>
        public static readonly EstadoPedido[] Values = { EstadoPedido.NUEVO, EstadoPedido.CONFIRMADO_SOLICITANTE, EstadoPedido.PENDIENTE, EstadoPedido.REMITIDO, EstadoPedido.CANCELADO, EstadoPedido.CERRADO};

        private static readonly String[] labels =
        {
            Enums.EstadoPedido_NUEVO,
            Enums.EstadoPedido_CONFIRMADO_SOLICITANTE,
            Enums.EstadoPedido_PENDIENTE,
            Enums.EstadoPedido_REMITIDO,
            Enums.EstadoPedido_CANCELADO,
            Enums.EstadoPedido_CERRADO
        };
    }

    public class EstadoCivilLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// CASADO at position 0 and SOLTERO at 1, in the same order as the strings below.
        /// </summary>
        public static readonly EstadoCivil[] Values = { EstadoCivil.CASADO, EstadoCivil.SOLTERO};

        private static readonly String[] labels =
        {
            Enums.EstadoCivil_CASADO,
            Enums.EstadoCivil_SOLTERO,
        };
    }

    public class TipoDocLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Nine entries here and nine in labels. FACTURA_COMPRA and RECIBO_COMPRA sit at positions
        /// 7 and 8, so their strings show only for integers 7 and 8.
        /// </summary>
        public static readonly TipoDoc[] Values = { TipoDoc.FACTURA, TipoDoc.REMITO, TipoDoc.VALE, TipoDoc.PEDIDO, TipoDoc.HOJA_RUTA, TipoDoc.OTROS, TipoDoc.RECIBO, TipoDoc.FACTURA_COMPRA, TipoDoc.RECIBO_COMPRA };

        /// <summary>
        /// The TipoDoc_Otros string is at position 5, matching OTROS at position 5 in Values.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.TipoDoc_FACTURA,
            Enums.TipoDoc_REMITO,
            Enums.TipoDoc_VALE,
            Enums.TipoDoc_PEDIDO,
            Enums.TipoDoc_HOJA_RUTA,
            Enums.TipoDoc_Otros,
            Enums.TipoDoc_RECIBO,
            Enums.TipoDoc_FACTURA_COMPRA,
            Enums.TipoDoc_RECIBO_COMPRA
        };
    }

    public class TipoArqueoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Four kinds in the same order as the strings below, APERTURA_CAJA at 0 through CIEGO at
        /// 3.
        /// </summary>
        public static readonly TipoArqueo[] Values = { TipoArqueo.APERTURA_CAJA, TipoArqueo.CIERRE_CAJA, TipoArqueo.VISTO, TipoArqueo.CIEGO };

        private static readonly String[] labels =
        {
            Enums.TipoArqueo_APERTURA_CAJA,
            Enums.TipoArqueo_CIERRE_CAJA,
            Enums.TipoArqueo_VISTO,
            Enums.TipoArqueo_CIEGO
        };
    }

    public class TipoSucursalLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// OUTLET follows OTRO here, and labels keeps that same order. Array position, not the
        /// members' meaning, decides which string each integer gets.
        /// </summary>
        public static readonly TipoSucursal[] Values = { TipoSucursal.EXCLUSIVO, TipoSucursal.OTRO, TipoSucursal.OUTLET, TipoSucursal.MULTIMARCA };

        private static readonly String[] labels =
        {
            Enums.TipoSucursal_EXCLUSIVO,
            Enums.TipoSucursal_OTRO,
            Enums.TipoSucursal_OUTLET,
            Enums.TipoSucursal_MULTIMARCA
        };
    }

    public class TipoDireccionLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Two address kinds: ENVIO at 0 and FACTURACION at 1.
        /// </summary>
        public static readonly TipoDireccion[] Values = { TipoDireccion.ENVIO, TipoDireccion.FACTURACION};

        private static readonly String[] labels =
        {
            Enums.TipoDireccion_ENVIO,
            Enums.TipoDireccion_FACTURACION
        };
    }

    public class DiaLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// System.DayOfWeek runs from Sunday as 0 to Saturday as 6, so this list starts on Sunday.
        /// For example, DayOfWeek.Wednesday (3) shows Enums.Dia_Miercoles, and ConvertBack of that
        /// string returns 3.
        /// </summary>
        public static readonly DayOfWeek[] Values = { DayOfWeek.Sunday, DayOfWeek.Monday, DayOfWeek.Tuesday, DayOfWeek.Wednesday, DayOfWeek.Thursday, DayOfWeek.Friday, DayOfWeek.Saturday };

        private static readonly String[] labels =
        {
            Enums.Dia_Domingo,
            Enums.Dia_Lunes,
            Enums.Dia_Martes,
            Enums.Dia_Miercoles,
            Enums.Dia_Jueves,
            Enums.Dia_Viernes,
            Enums.Dia_Sabado
        };
    }

    public class MesLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Twelve members in calendar order. Convert maps integer i to labels[i], so the ENERO
        /// string is shown for a Mes whose integer value is 0.
        /// </summary>
        public static readonly Mes[] Values = { Mes.ENERO, Mes.FEBRERO, Mes.MARZO, Mes.ABRIL, Mes.MAYO, Mes.JUNIO, Mes.JULIO, Mes.AGOSTO, Mes.SETIEMBRE, Mes.OCTUBRE, Mes.NOVIEMBRE, Mes.DICIEMBRE };

        /// <summary>
        /// Twelve strings, one per position in Values.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.Mes_ENERO,
            Enums.Mes_FEBRERO,
            Enums.Mes_MARZO,
            Enums.Mes_ABRIL,
            Enums.Mes_MAYO,
            Enums.Mes_JUNIO,
            Enums.Mes_JULIO,
            Enums.Mes_AGOSTO,
            Enums.Mes_SETIEMBRE,
            Enums.Mes_OCTUBRE,
            Enums.Mes_NOVIEMBRE,
            Enums.Mes_DICIEMBRE
        };
    }

    public class TipoCalculoCuotaVendedoresLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Two calculation kinds: RESERVA at 0 and TOPE at 1.
        /// </summary>
        public static readonly TipoCalculoCuotaVendedores[] Values = { TipoCalculoCuotaVendedores.RESERVA, TipoCalculoCuotaVendedores.TOPE };

        private static readonly String[] labels =
        {
            Enums.TipoCalculoCuotaVendedores_RESERVA,
            Enums.TipoCalculoCuotaVendedores_TOPE
        };
    }

    public class SexoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// MASCULINO at 0 and FEMENINO at 1, paired with the two strings below.
        /// </summary>
        public static readonly Sexo[] Values = { Sexo.MASCULINO, Sexo.FEMENINO };

        private static readonly String[] labels =
        {
            Enums.Sexo_MASCULINO,
            Enums.Sexo_FEMENINO,
        };
    }

    public class TipoListaPreciosLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Three price-list kinds: PUBLICO at 0, MAYORISTA at 1 and COSTO at 2.
        /// </summary>
        public static readonly TipoListaPrecios[] Values = { TipoListaPrecios.PUBLICO, TipoListaPrecios.MAYORISTA, TipoListaPrecios.COSTO };

        private static readonly String[] labels =
        {
            Enums.TipoListaPrecios_PUBLICO,
            Enums.TipoListaPrecios_MAYORISTA,
            Enums.TipoListaPrecios_COSTO,
        };
    }

    public class TipoPreciosListaLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// COMUN at 0 and PORCENTAJE at 1.
        /// </summary>
        public static readonly TipoPreciosLista[] Values = { TipoPreciosLista.COMUN, TipoPreciosLista.PORCENTAJE };

        private static readonly String[] labels =
        {
            Enums.TipoPreciosLista_COMUN,
            Enums.TipoPreciosLista_PORCENTAJE,
        };
    }

    public class TipoRedondeoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Ten rounding kinds, NINGUNO at 0 through ENTERO_ANTERIOR at 9. The strings below follow
        /// the same ten positions.
        /// </summary>
        public static readonly TipoRedondeo[] Values = { TipoRedondeo.NINGUNO, TipoRedondeo.CENTECIMAS, TipoRedondeo.MEDIAS_DECIMAS, TipoRedondeo.DECIMAS, TipoRedondeo.CUARTOS, TipoRedondeo.MEDIOS_ENTEROS, TipoRedondeo.ENTEROS, TipoRedondeo.DECENAS, TipoRedondeo.CENTENAS, TipoRedondeo.ENTERO_ANTERIOR};

        /// <summary>
        /// Inserting a string in the middle shifts the text of every later position, so a new kind
        /// belongs where its integer value puts it.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.TipoRedondeo_NINGUNO,
            Enums.TipoRedondeo_CENTECIMAS,
            Enums.TipoRedondeo_MEDIAS_DECIMAS,
            Enums.TipoRedondeo_DECIMAS,
            Enums.TipoRedondeo_CUARTOS,
            Enums.TipoRedondeo_MEDIOS_ENTEROS,
            Enums.TipoRedondeo_ENTEROS,
            Enums.TipoRedondeo_DECENAS,
            Enums.TipoRedondeo_CENTENAS,
            Enums.TipoRedondeo_ENTERO_ANTERIOR,
        };
    }

    public class EstadoRemitoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Seven states, NUEVO at 0 through RESUELTO at 6.
        /// </summary>
        public static readonly EstadoRemito[] Values = {EstadoRemito.NUEVO, EstadoRemito.CONFIRMADO, EstadoRemito.SURTIDO, EstadoRemito.ENVIADO, EstadoRemito.RECEPCIONADO_SIN_DIF, EstadoRemito.RECEPCIONADO_CON_DIF, EstadoRemito.RESUELTO };

        /// <summary>
        /// Seven strings, kept in the same order as the Values list above.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.EstadoRemito_NUEVO,
            Enums.EstadoRemito_CONFIRMADO,
            Enums.EstadoRemito_SURTIDO,
            Enums.EstadoRemito_ENVIADO,
            Enums.EstadoRemito_RECEPCIONADO_SIN_DIF,
            Enums.EstadoRemito_RECEPCIONADO_CON_DIF,
            Enums.EstadoRemito_RESUELTO
        };
    }

    public class EstadoNotificacionLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// ACEPTADA comes first and RECHAZADA last. labels repeats that order exactly, so position
        /// i names the same state in both arrays.
        /// </summary>
        public static readonly EstadoNotificacion[] Values = { EstadoNotificacion.ACEPTADA, EstadoNotificacion.CERRADA, EstadoNotificacion.REABIERTA, EstadoNotificacion.ENVIADA, EstadoNotificacion.NUEVA, EstadoNotificacion.RECHAZADA };

        private static readonly String[] labels =
        {
            Enums.EstadoNotificacion_ACEPTADA,
            Enums.EstadoNotificacion_CERRADA,
            Enums.EstadoNotificacion_REABIERTA,
            Enums.EstadoNotificacion_ENVIADA,
            Enums.EstadoNotificacion_NUEVA,
            Enums.EstadoNotificacion_RECHAZADA,
        };
    }

    public class EstadoPrestamoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Four states: RESERVADO at 0, PRESTADO at 1, DEVUELTO at 2 and FACTURADO at 3.
        /// </summary>
        public static readonly EstadoPrestamo[] Values = { EstadoPrestamo.RESERVADO, EstadoPrestamo.PRESTADO, EstadoPrestamo.DEVUELTO, EstadoPrestamo.FACTURADO };

        private static readonly String[] labels =
        {
            Enums.EstadoPrestamo_RESERVADO,
            Enums.EstadoPrestamo_PRESTADO,
            Enums.EstadoPrestamo_DEVUELTO,
            Enums.EstadoPrestamo_FACTURADO,
        };
    }

    public class TipoNotificacionLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// These ten members are exactly the ten cases handled by GetNotificationType below. A new
        /// member needs an entry here, a string in labels and a case in that switch.
        /// </summary>
        public static readonly TipoNotificacion[] Values = { TipoNotificacion.MENSAJE, TipoNotificacion.PEDIDO, TipoNotificacion.RECEP_REMITO, TipoNotificacion.RESOLVER_DIF_REMITO, TipoNotificacion.ENTREGAR_REMITO, TipoNotificacion.ENVIAR_REMITO, TipoNotificacion.DIF_APERTURA_CIERRE_CAJA, TipoNotificacion.AUDITORIA_HOLD, TipoNotificacion.DIF_REMITO_RESULTAS, TipoNotificacion.VER_REMITO };

        /// <summary>
        /// Ten strings; the list ends with a trailing comma and a blank line, so the entry count
        /// still matches Values.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.TipoNotificacion_MENSAJE,
            Enums.TipoNotificacion_PEDIDO,
            Enums.TipoNotificacion_RECEP_REMITO,
            Enums.TipoNotificacion_RESOLVER_DIF_REMITO,
            Enums.TipoNotificacion_ENTREGAR_REMITO,
            Enums.TipoNotificacion_ENVIAR_REMITO,
            Enums.TipoNotificacion_DIF_APERTURA_CIERRE_CAJA,
            Enums.TipoNotificacion_AUDITORIA_HOLD,
            Enums.TipoNotificacion_DIF_REMITO_RESULTAS,
            Enums.TipoNotificacion_VER_REMITO,

        };
    }

    /// <summary>
    /// Chooses a destination kind from the notification type alone, with no other input.
    /// </summary>
    public static class TipoNotificacionHelper
    {
        /// <summary>
        /// The only three answers GetNotificationType can give.
        /// </summary>
        public enum TipoNotificacionDestinoType { OnlyManager, OnlySales, BothApps }

        /// <summary>
        /// Of the ten types in TipoNotificacionLabelConverter.Values, three give OnlySales, three
        /// give OnlyManager and four give BothApps. For example, AUDITORIA_HOLD gives OnlyManager.
        /// </summary>
        public static TipoNotificacionDestinoType GetNotificationType(TipoNotificacion tipo)
        {
            switch (tipo)
            {
                // ENTREGAR_REMITO, ENVIAR_REMITO and RECEP_REMITO are the three types that give
                // OnlySales.
                case TipoNotificacion.ENTREGAR_REMITO:
                    return TipoNotificacionDestinoType.OnlySales;

                case TipoNotificacion.ENVIAR_REMITO:
                    return TipoNotificacionDestinoType.OnlySales;

                // MENSAJE and PEDIDO both give BothApps.
                case TipoNotificacion.MENSAJE:
                    return TipoNotificacionDestinoType.BothApps;

                case TipoNotificacion.PEDIDO:
                    return TipoNotificacionDestinoType.BothApps;

                case TipoNotificacion.RECEP_REMITO:
                    return TipoNotificacionDestinoType.OnlySales;

                // RESOLVER_DIF_REMITO, DIF_APERTURA_CIERRE_CAJA and AUDITORIA_HOLD are the three
                // types that give OnlyManager.
                case TipoNotificacion.RESOLVER_DIF_REMITO:
                    return TipoNotificacionDestinoType.OnlyManager;

                case TipoNotificacion.DIF_APERTURA_CIERRE_CAJA:
                    return TipoNotificacionDestinoType.OnlyManager;

                case TipoNotificacion.AUDITORIA_HOLD:
                    return TipoNotificacionDestinoType.OnlyManager;

                // DIF_REMITO_RESULTAS and VER_REMITO complete the four BothApps types.
                case TipoNotificacion.DIF_REMITO_RESULTAS:
                    return TipoNotificacionDestinoType.BothApps;

                case TipoNotificacion.VER_REMITO:
                    return TipoNotificacionDestinoType.BothApps;

                // A value with no case, such as a new enum member or an integer cast to
                // TipoNotificacion, throws an exception naming the value instead of falling back
                // to a destination.
                default:
                    throw new ErrorDeProgramacionException("No está el case en el switch de TipoNotificacionDestinoType.GetNotificationType para el tipo " + tipo);

            }
        }
       
    }
    
    public class TipoAccionNotificacionLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Six action kinds, ASIGNACION at 0 through MODIFICACION at 5, paired by position with the
        /// strings below.
        /// </summary>
        public static readonly TipoAccionNotificacion[] Values = { TipoAccionNotificacion.ASIGNACION, TipoAccionNotificacion.CERRADO, TipoAccionNotificacion.DESASIGACION, TipoAccionNotificacion.REAPERTURA, TipoAccionNotificacion.PROCESAMIENTO, TipoAccionNotificacion.MODIFICACION };

        private static readonly String[] labels =
        {
            Enums.TipoAccionNotificacion_ASIGNACION,
            Enums.TipoAccionNotificacion_CERRADO,
            Enums.TipoAccionNotificacion_DESASIGACION,
            Enums.TipoAccionNotificacion_REAPERTURA,
            Enums.TipoAccionNotificacion_PROCESAMIENTO,
            Enums.TipoAccionNotificacion_MODIFICACION,
        };
    }

    public class TipoMPagoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Seven payment kinds, TARJETA_FIDELIZACION at 0 through AUTO at 6.
        /// </summary>
        public static readonly TipoMPago[] Values = { TipoMPago.TARJETA_FIDELIZACION, TipoMPago.EXTERNO, TipoMPago.EFECTIVO, TipoMPago.VALE, TipoMPago.TARJETA, TipoMPago.CHEQUE, TipoMPago.AUTO };

        /// <summary>
        /// Seven strings in the same order as Values, so EFECTIVO's string sits at position 2.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.TipoMPago_TARJETA_FIDELIZACION,
            Enums.TipoMPago_EXTERNO,
            Enums.TipoMPago_EFECTIVO,
            Enums.TipoMPago_VALE,
            Enums.TipoMPago_TARJETA,
            Enums.TipoMPago_CHEQUE,
            Enums.TipoMPago_AUTO
        };
    }

    public class PrioridadLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// BAJA, MEDIA and ALTA at positions 0, 1 and 2, so a Prioridad with integer value 2 shows
        /// Enums.Prioridad_ALTA.
        /// </summary>
        public static readonly Prioridad[] Values = { Prioridad.BAJA, Prioridad.MEDIA, Prioridad.ALTA };

        private static readonly String[] labels =
        {
            Enums.Prioridad_BAJA,
            Enums.Prioridad_MEDIA,
            Enums.Prioridad_ALTA,
        };
    }

    public class TipoValorArqueoLabelConverter : EnumLabelConverter
    {
        public override string[] Labels
        {
            get { return labels; }
        }

        /// <summary>
        /// Three kinds. ConvertBack of the Enums.TipoValorArqueo_COMPROBANTES_SALIDA string returns
        /// 2, the index as an int.
        /// </summary>
        public static readonly TipoValorArqueo[] Values = { TipoValorArqueo.TIPO_MEDIO_PAGO, TipoValorArqueo.COMPROBANTES_ENTRADA, TipoValorArqueo.COMPROBANTES_SALIDA };

        /// <summary>
        /// Three strings matching Values position by position, TIPO_MEDIO_PAGO at 0.
        /// </summary>
        private static readonly String[] labels =
        {
            Enums.TipoValorArqueo_TIPO_MEDIO_PAGO,
            Enums.TipoValorArqueo_COMPROBANTES_ENTRADA,
            Enums.TipoValorArqueo_COMPROBANTES_SALIDA
        };
    }
}
