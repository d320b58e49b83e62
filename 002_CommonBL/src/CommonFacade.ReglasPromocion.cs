/*
 * Validates, saves and queries promotion rules, and describes the invoice properties that rule
 * text can reference. Every method except the last two opens its own MileLioEntities context
 * through CreateNewContext and disposes it before returning. Each hands the work to a
 * PromocionesCommonMgr or ConfiguracionCommonMgr built from the facade's CallerUser, Empresa and
 * Sucursal. Rule compilation always runs before a promotion is persisted, so text that does not
 * parse is never saved. Failures are routed through BLExceptionHandler.HandleException, and
 * whatever it returns is what the caller sees thrown.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using MileLio.Common.BL.Utils;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using System.Data.Objects.DataClasses;
using MileLio.ParserReglas;
using Brilania.PromocionesCommons.Exceptions;
using MileLio.Common.BL.ParamObjects;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// Compiles the promotion with the valid-function check forced on, then persists it through
        /// the self-tracking-entity path. A parse failure is rethrown as a BusinessException inside
        /// the outer try. The outer catch catches every Exception, so that BusinessException also
        /// goes through HandleException, like database errors do.
        /// </summary>
        public void SaveReglaPromocion(Promocion e)
        {
            try
            {
                // A fresh context per call means no tracked state is shared between facade calls;
                // only CallerUser, Empresa and Sucursal carry over.
                using (MileLioEntities context = CreateNewContext())
                {
                    try
                    {
                        // Compilation acts only as a gate here: the returned ParsedRule is not
                        // kept, and the method continues to the save only if no exception is
                        // raised.
                        ParsedRule parsedRule = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).CompilarPromocion(e, true);
                    }
                    catch (Brilania.PromocionesCommons.Exceptions.RulesParserMainException exp)
                    {
                        // Parser errors become a BusinessException typed NotLogged, keeping the
                        // parser's message and the original exception as the inner one.
                        throw new BusinessException(exp.Message, exp, ExceptionType.NotLogged);
                    }

                    // Clears the Empresa navigation reference on the caller's own object, so that
                    // related entity is not part of the graph ApplyChanges walks. The caller's
                    // promotion no longer points to its Empresa after this method runs, even if
                    // the save later fails.
                    e.Empresa = null;

                    // ApplyChanges pushes the change-tracking state recorded on the detached
                    // entity graph into this new context. Without it SaveChanges would have
                    // nothing to write, because the entity was not loaded through this context.
                    context.ApplyChanges(e);
                    // Commits everything ApplyChanges staged in one SaveChanges call.
                    context.SaveChanges();
                    // Resets the entity's tracked changes only after SaveChanges succeeded, so a
                    // later save does not resend them. If SaveChanges throws, this line is skipped
                    // and the entity stays marked as changed, ready for a retry.
                    e.AcceptChanges();
                }
            }
            catch (Exception exception)
            {
                // The promotion is passed along with the exception, so the handler can relate the
                // failure to the entity being saved.
                throw BLExceptionHandler.HandleException(exception, e);
            }
        }

        /// <summary>
        /// Runs the same compilation as SaveReglaPromocion but writes nothing, for checking a rule
        /// before saving it. The caller decides whether to check valid functions;
        /// SaveReglaPromocion always passes true. Success is signalled only by the absence of an
        /// exception.
        /// </summary>
        public void CompilarPromocion(Promocion e, bool chequearFuncionesValidas)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    try
                    {
                        // The context is opened only because the manager's constructor needs one;
                        // no SaveChanges follows, so nothing done here is persisted.
                        ParsedRule parsedRule = new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).CompilarPromocion(e, chequearFuncionesValidas);
                    }
                    catch (Brilania.PromocionesCommons.Exceptions.RulesParserMainException exp)
                    {
                        // The same conversion as in SaveReglaPromocion. The resulting
                        // BusinessException then reaches the outer catch and HandleException.
                        throw new BusinessException(exp.Message, exp, ExceptionType.NotLogged);
                    }
                }
            }
            catch (Exception exception)
            {
                // As in the save path, the promotion goes to the handler together with the
                // exception.
                throw BLExceptionHandler.HandleException(exception, e);
            }
        }

        /// <summary>
        /// Unlike SaveReglaPromocion, this method calls neither the compiler nor ApplyChanges
        /// itself. Whatever the manager's SaveGrupoPromociones places in the context is what
        /// SaveChanges commits here.
        /// </summary>
        public void SaveGrupoPromociones(PromocionesGrupo e)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The manager works on the same context that is committed two lines later, so
                    // the order of these calls matters.
                    new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).SaveGrupoPromociones(e);

                    // Commits the manager's work; if this throws, AcceptChanges is skipped and the
                    // group keeps its change-tracking state.
                    context.SaveChanges();
                    // Marks the caller's group as unchanged only after a successful commit.
                    e.AcceptChanges();
                }
            }
            catch (Exception exception)
            {
                // The group entity goes to the handler along with the exception.
                throw BLExceptionHandler.HandleException(exception, e);
            }
        }

        /// <summary>
        /// Read-only lookup that passes the name and type filters straight to the manager; how each
        /// filter is matched is decided there. No SaveChanges is called, so nothing is written.
        /// </summary>
        public List<PromocionSelectionData> GetPromocionesByFilters(string nombre, TipoPromocionComision tipo)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // The result is returned from inside the using block, so the context is
                    // disposed as the value leaves the method. The returned list must therefore be
                    // usable without that context.
                    return new PromocionesCommonMgr(context, CallerUser, Empresa, Sucursal).GetPromocionesByFilters(nombre, tipo);
                }
            }
            catch (Exception exception)
            {
                // There is no entity to attach here, so the handler gets only the exception.
                throw BLExceptionHandler.HandleException(exception);
            }
        }

        /// <summary>
        /// The same read pattern as GetPromocionesByFilters, but the lookup goes to
        /// ConfiguracionCommonMgr and filters only by name.
        /// </summary>
        public List<VariableNegocioSelectionData> GetVariablesNegocioByFilters(string nombre)
        {
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    // As above, the list outlives the context, which is disposed when the method
                    // returns.
                    return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetVariablesNegocioByFilters(nombre);
                }
            }
            catch (Exception exception)
            {
                throw BLExceptionHandler.HandleException(exception);
            }
        }

        /// <summary>
        /// Needs no database: it asks the facade's parser field directly. It has no try block, so
        /// any exception from the parser reaches the caller without passing through
        /// BLExceptionHandler.
        /// </summary>
        public string[] GetPromocionesOperacionesValidas()
        {
            return parser.GetOperacionesValidas();
        }

        /// <summary>
        /// Builds the tree of invoice properties offered when writing promotion rules. A new tree
        /// is created on every call, so a caller can change the result without affecting others.
        /// The first argument of each node is the full dotted expression inserted into rule text,
        /// and the second is the display label. Group nodes such as Cajero or Cliente pass false as
        /// the third argument and hold their children in Hijos.
        /// </summary>
        public ReglaPropiedad GetPromocionesPorpiedadesFactura()
        {
            // The root node is Factura itself. Every child expression repeats the full path from
            // Factura, so a node can be used without walking back up to its parents.
            return new ReglaPropiedad("Factura", "Factura", false)
            {
                Hijos = new List<ReglaPropiedad>()
                {
                    new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>)", "Tarjetas externas de descuento",false)
                    {
                        // The entries below refine the external-property call with .Autorizado and
                        // .Resultado. The angle-bracket parts, <Sistema> and <Propiedad>, are
                        // slots the rule author replaces, and square brackets in SumaLineas and
                        // ExisteArticulo mark expression arguments.
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>).Autorizado", "Autorizado", true),
                            new ReglaPropiedad("Factura.ValorPropiedadExterna(<Sistema>,<Propiedad>).Resultado", "Resultado", true)

                        }
                    },
                    new ReglaPropiedad("Factura.SumaLineas( [ <Propiedad_Suma> ] , [ <Condicion_Suma> ] )", "Suma de una propiedad de todas las lineas de la factura que cumplen la condición", true),
                    new ReglaPropiedad("Factura.ExisteArticulo( [ <Condicion> ] )", "Retorna VERDADERO si existe una línea que cumpla la condición en la factura", true),
                    new ReglaPropiedad("Factura.CantLineas", "Cantidad de Líneas", true),
                    new ReglaPropiedad("Factura.CodigoDescuento", "Código de Descuento", true),
                    new ReglaPropiedad("Factura.CantArticulos", "Total de Artículos", true),
                    new ReglaPropiedad("Factura.SumaPreciosLineasConDtoIvaInc", "Suma de líneas con descuentos e impuestos incluidos.", true),
                    new ReglaPropiedad("Factura.SumaImporteLineasSinDtoSinIVA", "Suma de líneas sin descuentos ni impuestos.", true),
                    new ReglaPropiedad("Factura.FechaDocumento", "Fecha Documento", true),
                    new ReglaPropiedad("Factura.Cajero", "Cajero",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Cajero.CodigoBarras", "Código Barras", true),
                            new ReglaPropiedad("Factura.Cajero.NombreUsuario", "Nombre Usuario", true),
                            new ReglaPropiedad("Factura.Cajero.Empleado.NumeroEmpleado", "Número Empleado", true),
                            new ReglaPropiedad("Factura.Cajero.Empleado.DiasParaCumpleanos", "Días prox cumpleaños (si el cumpleaños ya pasó este año retorna un valor negativo)",true)
                        }
                    },
                    new ReglaPropiedad("Factura.Cliente", "Cliente",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>)", "Redes Sociales",false)
                            {
                                // The same external-property shape as at invoice level, here
                                // scoped to the customer. The Resultado label lists, after a line
                                // break, the property names it accepts.
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>).Resultado", "Resultado.\nPropiedades: {fan_page,like_comment_ID,like_photo_id}", true),
                                    new ReglaPropiedad("Factura.Cliente.ValorPropiedadExterna(<Sistema>,<Propiedad>).Autorizado", "Autorizado", true)
                                }
                            },
                            new ReglaPropiedad("Factura.Cliente.ConectadoSistema(<sistema>)", "Existe Conexión con Sistema Externo (SI/NO)", true),
                            new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal", "Clasificación de Clientes",false)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal.Nombre", "Nombre", true),
                                    new ReglaPropiedad("Factura.Cliente.CategoriaClienteReal.Descuento", "Descuento", true)
                                }
                            },
                            new ReglaPropiedad("Factura.Cliente.Direccion", "Dirección",false)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Calle", "Calle", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Numero", "Número", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.CodigoPostal", "Código Postal", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Ciudad", "Ciudad", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Localidad", "Localidad", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Estado", "Estado", true),
                                    new ReglaPropiedad("Factura.Cliente.Direccion.Pais", "País", true)
                                }
                            },
                            new ReglaPropiedad("Factura.Cliente.EstadoCivil", "Estado Civil", true),
                            new ReglaPropiedad("Factura.Cliente.FechaNacimiento", "Fecha Nacimiento", true),
                            new ReglaPropiedad("Factura.Cliente.DiasParaCumpleanos", "Días prox cumpleaños (si el cumpleaños ya pasó este año retorna un valor negativo)",true),
                            new ReglaPropiedad("Factura.Cliente.Nombre", "Nombre", true),
                            new ReglaPropiedad("Factura.Cliente.Apellido", "Apellido", true),
                            new ReglaPropiedad("Factura.Cliente.Sexo", "Sexo", true),
                            new ReglaPropiedad("Factura.Cliente.TipoDocIdentidad", "TipoDocIdentidad",false)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Cliente.TipoDocIdentidad.Nombre", "Nombre", true)
                                }
                            }

                        }
                    },
                    new ReglaPropiedad("Factura.Descuento", "Descuento", true),
                    new ReglaPropiedad("Factura.Direccion", "Dirección",false)
                    {

                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Direccion.Calle", "Calle", true),
                            new ReglaPropiedad("Factura.Direccion.Numero", "Número", true),
                            new ReglaPropiedad("Factura.Direccion.CodigoPostal", "Código Postal", true),
                            new ReglaPropiedad("Factura.Direccion.Ciudad", "Ciudad", true),
                            new ReglaPropiedad("Factura.Direccion.Localidad", "Localidad", true),
                            new ReglaPropiedad("Factura.Direccion.Estado", "Estado", true),
                            new ReglaPropiedad("Factura.Direccion.Pais", "País", true)
                        }
                    },
                    new ReglaPropiedad("Factura.ListaPrecio", "Lista de Precio",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.ListaPrecio.Moneda", "Moneda",false)
                            {
                                // The price list's currency has the same three leaves as
                                // Factura.Moneda below. Only the path prefix differs, so a rule
                                // can compare the two currencies. In the Pos group that follows,
                                // the four leading spaces in each label are part of the displayed
                                // text.
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.ListaPrecio.Moneda.Codigo", "Código", true),
                                    new ReglaPropiedad("Factura.ListaPrecio.Moneda.Nombre", "Nombre", true),
                                    new ReglaPropiedad("Factura.ListaPrecio.Moneda.Simbolo", "Símbolo", true)
                                }
                            },
                            new ReglaPropiedad("Factura.ListaPrecio.Nombre", "Nombre", true)
                        }
                    },
                    new ReglaPropiedad("Factura.Mensaje", "Mensaje", true),
                    new ReglaPropiedad("Factura.Moneda", "Moneda",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Moneda.Codigo", "Código", true),
                            new ReglaPropiedad("Factura.Moneda.Nombre", "Nombre", true),
                            new ReglaPropiedad("Factura.Moneda.Simbolo", "Símbolo", true)
                        }
                    },
                    new ReglaPropiedad("Factura.Pos", "Pos",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Pos.Descripcion", "    Descripción", true),
                            new ReglaPropiedad("Factura.Pos.EsFijo", "    Es Fijo", true),
                            new ReglaPropiedad("Factura.Pos.Numero", "    Número", true),
                            new ReglaPropiedad("Factura.Pos.PuedeCerrarVta", "    Puede Cerrar Venta", true)
                        }
                    },
                    new ReglaPropiedad("Factura.Recargo", "Recargo IVA Incluido", true),
                    new ReglaPropiedad("Factura.Redondeo", "Redondeo", true),
                    new ReglaPropiedad("Factura.SerieInterna", "Serie Interna", true),
                    new ReglaPropiedad("Factura.SerieYNroInterno", "Serie - Número Interno", true),
                    new ReglaPropiedad("Factura.TotalNeto", "Total Neto", true),
                    new ReglaPropiedad("Factura.TotalFinalIVAIncl", "Total Final IVA Inc", true),
                    new ReglaPropiedad("Factura.TotalImpuestos", "Total Impuestos (IVA)", true),
                    new ReglaPropiedad("Factura.ValorCotizacion", "Cotización", true),
                    new ReglaPropiedad("Factura.ValorCotizacion", "Cotización", true),
                    new ReglaPropiedad("Factura.Monto", "SubTotal", true),
                    new ReglaPropiedad("Factura.NumeroInterno", "Número Interno", true),
                    new ReglaPropiedad("Factura.NumRegImpositivo", "R.U.T.", true),
                    new ReglaPropiedad("Factura.Observaciones", "Observaciones", true),
                    new ReglaPropiedad("Factura.Sucursal", "Sucursal", false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Sucursal.Codigo", "Código", true),
                            new ReglaPropiedad("Factura.Sucursal.Direccion", "Dirección",false)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Calle", "Calle", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Numero", "Número", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.CodigoPostal", "Código Postal", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Ciudad", "Ciudad", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Localidad", "Localidad", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Estado", "Estado", true),
                                    new ReglaPropiedad("Factura.Sucursal.Direccion.Pais", "País", true)

                                }
                            },
                            new ReglaPropiedad("Factura.Sucursal.EsShopping", "Es Shopping", true),
                            new ReglaPropiedad("Factura.Sucursal.Nombre", "Nombre", true),
                            new ReglaPropiedad("Factura.Sucursal.Telefono1", "Teléfono 1", true),
                            new ReglaPropiedad("Factura.Sucursal.Telefono2", "Teléfono 2", true)
                        }
                    },
                    new ReglaPropiedad("Factura.TipoDocumento", "Tipo de Documento",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.TipoDocumento.AdmiteCancelacion", "Admite Cancelación", true),
                            new ReglaPropiedad("Factura.TipoDocumento.CalculaImpuestos", "Calcula Impuestos", true),
                            new ReglaPropiedad("Factura.TipoDocumento.Codigo", "Código", true),
                            new ReglaPropiedad("Factura.TipoDocumento.EsContado", "Es Contado", true),
                            new ReglaPropiedad("Factura.TipoDocumento.EsDevolucion", "Es Devolución", true),
                            new ReglaPropiedad("Factura.TipoDocumento.Fiscal", "Fiscal", true),
                            new ReglaPropiedad("Factura.TipoDocumento.GeneraAsiento", "Genera Asiento", true),
                            new ReglaPropiedad("Factura.TipoDocumento.Manual", "Manual", true),
                            new ReglaPropiedad("Factura.TipoDocumento.MueveStock", "Mueve Stock", true),
                            new ReglaPropiedad("Factura.TipoDocumento.Nombre", "Nombre", true)
                        }
                    },
                    new ReglaPropiedad("Factura.Vendedor", "Vendedor",false)
                    {
                        Hijos = new List<ReglaPropiedad>()
                        {
                            new ReglaPropiedad("Factura.Vendedor.CodigoBarras", "Código Barras", true),
                            new ReglaPropiedad("Factura.Vendedor.NombreUsuario", "Nombre Usuario", true),
                            new ReglaPropiedad("Factura.Vendedor.Empleado", "Empleado",true)
                            {
                                Hijos = new List<ReglaPropiedad>()
                                {
                                    new ReglaPropiedad("Factura.Vendedor.Empleado.NumeroEmpleado", "Número Empleado", true)
                                }
                            }
                        }
                    }
                }
            };
        }
    }
}
