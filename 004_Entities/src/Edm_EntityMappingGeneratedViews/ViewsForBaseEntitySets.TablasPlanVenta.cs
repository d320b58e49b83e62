#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Text;
    
    /// <summary>
    /// The underlying provider for EntityClient has requested that views be generated to support this model. View generation is an opportunity for the provider to avoid the penalty associated with on-the-fly view generation.
    /// To enable the user to reduce the amount of time spent starting up, this class contains pre-generated views for this model and workload.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for PLAN_VENTA_DIARIA by appending fixed text pieces in order and
        /// returns it under the key of that store entity set, so the query is assembled anew on
        /// each call.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView207()
        {
            // The number is only an initial buffer size; if the appended text grows past it,
            // StringBuilder enlarges itself, so editing the query does not require changing it.
            StringBuilder builder207 = new StringBuilder(2722);
            // Starts the query with a line break, so the text begins on its own line; Entity SQL
            // ignores this whitespace.
            builder207.Append("\r\n");
            // The part after -- is an Entity SQL comment and does not affect the parse, while
            // SELECT VALUE makes each result the constructed object itself rather than a row that
            // wraps it.
            builder207.Append("    SELECT VALUE -- Constructing PLAN_VENTA_DIARIA\r\n");
            // Arguments to the store type constructor are positional, so their order must follow
            // the order of the properties declared on MileLioModel.Store.PLAN_VENTA_DIARIA. The
            // literal is split inside identifiers such as PLAN_VEN plus TA_DIARIA; the pieces join
            // with no separator, so check the joined text when editing. Each bracketed name has to
            // match an alias produced in the inner SELECT below.
            builder207.Append("        [MileLioModel.Store.PLAN_VENTA_DIARIA](T1.[PLAN_VENTA_DIARIA.ID_OBJETIVO_VENTA_DIARIA" +
                    "], T1.[PLAN_VENTA_DIARIA.ID_SUCURSAL], T1.[PLAN_VENTA_DIARIA.FECHA], T1.[PLAN_VEN" +
                    "TA_DIARIA.VENTA_IVA_INC], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_1], T1.[PLAN_VENTA_DI" +
                    "ARIA.ID_CAT_PLAN_2], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_3], T1.[PLAN_VENTA_DIARIA." +
                    "ID_CAT_PLAN_4], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_5], T1.[PLAN_VENTA_DIARIA.ID_CAT" +
                    "_PLAN_6], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_7], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_" +
                    "8], T1.[PLAN_VENTA_DIARIA.ID_CAT_PLAN_9], T1.[PLAN_VENTA_DIARIA.Usr_Creacion], T1." +
                    "[PLAN_VENTA_DIARIA.Fecha_Creacion], T1.[PLAN_VENTA_DIARIA.Usr_Modificacion], T1.[P" +
                    "LAN_VENTA_DIARIA.Fecha_Modificacion], T1.[PLAN_VENTA_DIARIA.Row_Version], T1.[PLAN" +
                    "_VENTA_DIARIA.Dato1], T1.[PLAN_VENTA_DIARIA.Dato2], T1.[PLAN_VENTA_DIARIA.Dato3], " +
                    "T1.[PLAN_VENTA_DIARIA.Dato4], T1.[PLAN_VENTA_DIARIA.Dato5], T1.[PLAN_VENTA_DIARIA.D" +
                    "ato6], T1.[PLAN_VENTA_DIARIA.GANANCIA])\r\n");
            // The inner query becomes the alias T1, whose columns the outer constructor reads by
            // their bracketed names.
            builder207.Append("    FROM (\r\n");
            // The inner projection is where the conceptual property names are turned into the
            // table's column names, one AS clause per column.
            builder207.Append("        SELECT \r\n");
            // The source property is spelled IDObjetivoVentaDiara while the alias ends in DIARIA;
            // only this AS clause links the two, so a rename on either side means editing this
            // line and the matching constructor argument together.
            builder207.Append("            T.IDObjetivoVentaDiara AS [PLAN_VENTA_DIARIA.ID_OBJETIVO_VENTA_DIA" +
                    "RIA], \r\n");
            builder207.Append("            T.IDSucursal AS [PLAN_VENTA_DIARIA.ID_SUCURSAL], \r\n");
            builder207.Append("            T.FECHA AS [PLAN_VENTA_DIARIA.FECHA], \r\n");
            // Traced example: the property T.VentaIVAInc is given the alias
            // [PLAN_VENTA_DIARIA.VENTA_IVA_INC], and that alias is the fourth argument to the
            // constructor above, so the value lands in the store property declared fourth.
            builder207.Append("            T.VentaIVAInc AS [PLAN_VENTA_DIARIA.VENTA_IVA_INC], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_1 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_1], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_2 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_2], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_3 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_3], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_4 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_4], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_5 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_5], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_6 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_6], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_7 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_7], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_8 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_8], \r\n");
            builder207.Append("            T.ID_CAT_PLAN_9 AS [PLAN_VENTA_DIARIA.ID_CAT_PLAN_9], \r\n");
            // The creation and modification user and date fields and RowVersion map one to one,
            // changing only the underscores in the name.
            builder207.Append("            T.UsrCreacion AS [PLAN_VENTA_DIARIA.Usr_Creacion], \r\n");
            builder207.Append("            T.FechaCreacion AS [PLAN_VENTA_DIARIA.Fecha_Creacion], \r\n");
            builder207.Append("            T.UsrModificacion AS [PLAN_VENTA_DIARIA.Usr_Modificacion]," +
                    " \r\n");
            builder207.Append("            T.FechaModificacion AS [PLAN_VENTA_DIARIA.Fecha_Modificacio" +
                    "n], \r\n");
            // RowVersion is carried through like any other column in this view; the text applies
            // no special handling to it.
            builder207.Append("            T.RowVersion AS [PLAN_VENTA_DIARIA.Row_Version], \r\n");
            builder207.Append("            T.Dato1 AS [PLAN_VENTA_DIARIA.Dato1], \r\n");
            builder207.Append("            T.Dato2 AS [PLAN_VENTA_DIARIA.Dato2], \r\n");
            builder207.Append("            T.Dato3 AS [PLAN_VENTA_DIARIA.Dato3], \r\n");
            builder207.Append("            T.Dato4 AS [PLAN_VENTA_DIARIA.Dato4], \r\n");
            builder207.Append("            T.Dato5 AS [PLAN_VENTA_DIARIA.Dato5], \r\n");
            builder207.Append("            T.Dato6 AS [PLAN_VENTA_DIARIA.Dato6], \r\n");
            builder207.Append("            T.GANANCIA AS [PLAN_VENTA_DIARIA.GANANCIA], \r\n");
            // Adds a constant true column named _from0; the outer constructor lists only the named
            // PLAN_VENTA_DIARIA columns, so this value is not passed to the store object.
            builder207.Append("            True AS _from0\r\n");
            // With no WHERE or JOIN, every entity in PlanVentaDiariaSet yields exactly one
            // PLAN_VENTA_DIARIA row, and an empty set gives an empty view.
            builder207.Append("        FROM MileLioEntities.PlanVentaDiariaSet AS T\r\n");
            // The query ends right after the subquery alias with no terminator or trailing line
            // break.
            builder207.Append("    ) AS T1");
            // The key must match the name of the store entity set exactly, container name, a dot,
            // then the set name, because the pair identifies which table this query describes.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.PLAN_VENTA_DIARIA", builder207.ToString());
        }
        /// <summary>
        /// Returns the view for PLAN_VENTA_DIARIA_CONFIG, whose query is short enough to be written
        /// as one expression.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView208()
        {
            // Because every part is a string literal joined with +, the whole value is a constant
            // expression, so no text is built at run time. The query has the same shape as the
            // others: Orden keeps its name, and IDCategoriaProducto is renamed to ID_CAT_PLAN, the
            // second constructor argument.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.PLAN_VENTA_DIARIA_CONFIG", "\r\n" +
                    "    SELECT VALUE -- Constructing PLAN_VENTA_DIARIA_CONFIG\r\n" +
                    "        [MileLioModel.Store.PLAN_VENTA_DIARIA_CONFIG](T1.[PLAN_VENTA_DIARIA_CONFIG.Orden], T1.[PLAN_VENTA_DIARIA_CONFIG.ID_CAT_PLAN])\r\n" +
                    "    FROM (\r\n" +
                    "        SELECT \r\n" +
                    "            T.Orden AS [PLAN_VENTA_DIARIA_CONFIG.Orden], \r\n" +
                    "            T.IDCategoriaProducto AS [PLAN_VENTA_DIARIA_CONFIG.ID_CAT_PLAN], \r\n" +
                    "            True AS _from0\r\n" +
                    "        FROM MileLioEntities.PlanVentaDiariaConfigSet AS T\r\n" +
                    "    ) AS T1");
        }
        /// <summary>
        /// Builds the view for C_Cheque_Emitido from ChequeEmitidoSet with the same steps as the
        /// PLAN_VENTA_DIARIA view: the inner projection renames the properties and the outer
        /// constructor assembles the store object.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView209()
        {
            // Initial capacity for the builder; exceeding it only makes the builder grow.
            StringBuilder builder209 = new StringBuilder(2602);
            builder209.Append("\r\n");
            // Names the store type being built; the text after -- is ignored when the query is
            // parsed.
            builder209.Append("    SELECT VALUE -- Constructing C_Cheque_Emitido\r\n");
            // The list is positional and must keep the property order of
            // MileLioModel.Store.C_Cheque_Emitido; it includes every alias from the inner SELECT
            // except _from0.
            builder209.Append("        [MileLioModel.Store.C_Cheque_Emitido](T1.[C_Cheque_Emitido.ID_C_Cheque_Emitido]" +
                    ", T1.[C_Cheque_Emitido.INGRESO_MANUAL], T1.[C_Cheque_Emitido.FECHA_EMISION], T1.[C_" +
                    "Cheque_Emitido.IMPORTE], T1.[C_Cheque_Emitido.DIAS_VENCIMIENTO], T1.[C_Cheque_Emit" +
                    "ido.ID_MONEDA], T1.[C_Cheque_Emitido.Estado], T1.[C_Cheque_Emitido.Serie], T1.[C_C" +
                    "heque_Emitido.Numero], T1.[C_Cheque_Emitido.ID_PROVEEDOR], T1.[C_Cheque_Emitido.Pa" +
                    "guese_A], T1.[C_Cheque_Emitido.FECHA_PAGO_DIFERIDO], T1.[C_Cheque_Emitido.FECHA_Imp" +
                    "resion], T1.[C_Cheque_Emitido.ID_BANCO], T1.[C_Cheque_Emitido.Usr_Creacion], T1.[C" +
                    "_Cheque_Emitido.Fecha_Creacion], T1.[C_Cheque_Emitido.Usr_Modificacion], T1.[C_Che" +
                    "que_Emitido.Fecha_Modificacion], T1.[C_Cheque_Emitido.Row_Version], T1.[C_Cheque_Em" +
                    "itido.Dato1], T1.[C_Cheque_Emitido.Dato2], T1.[C_Cheque_Emitido.Dato3], T1.[C_Cheque" +
                    "_Emitido.Dato4], T1.[C_Cheque_Emitido.Dato5], T1.[C_Cheque_Emitido.Dato6])\r\n");
            // Starts the subquery that becomes T1.
            builder209.Append("    FROM (\r\n");
            builder209.Append("        SELECT \r\n");
            // IDChequeEmitido becomes ID_C_Cheque_Emitido, so the two names differ by more than
            // underscores and only this alias ties them together.
            builder209.Append("            T.IDChequeEmitido AS [C_Cheque_Emitido.ID_C_Cheque_Emitido]," +
                    " \r\n");
            builder209.Append("            T.IngresoManual AS [C_Cheque_Emitido.INGRESO_MANUAL], \r\n");
            builder209.Append("            T.FechaEmision AS [C_Cheque_Emitido.FECHA_EMISION], \r\n");
            builder209.Append("            T.Importe AS [C_Cheque_Emitido.IMPORTE], \r\n");
            builder209.Append("            T.DiasVencimiento AS [C_Cheque_Emitido.DIAS_VENCIMIENTO], \r" +
                    "\n");
            builder209.Append("            T.IDMoneda AS [C_Cheque_Emitido.ID_MONEDA], \r\n");
            // The property is read as tEstado, with its leading t, and stored as Estado; the alias
            // is what removes the difference.
            builder209.Append("            T.tEstado AS [C_Cheque_Emitido.Estado], \r\n");
            builder209.Append("            T.Serie AS [C_Cheque_Emitido.Serie], \r\n");
            builder209.Append("            T.Numero AS [C_Cheque_Emitido.Numero], \r\n");
            builder209.Append("            T.IDProveedor AS [C_Cheque_Emitido.ID_PROVEEDOR], \r\n");
            // PagueseA is stored as Paguese_A.
            builder209.Append("            T.PagueseA AS [C_Cheque_Emitido.Paguese_A], \r\n");
            builder209.Append("            T.FechaPagoDiferido AS [C_Cheque_Emitido.FECHA_PAGO_DIFERID" +
                    "O], \r\n");
            // FechaImpresion maps to FECHA_Impresion; the alias keeps the column name's mixed
            // casing exactly as the store type spells it.
            builder209.Append("            T.FechaImpresion AS [C_Cheque_Emitido.FECHA_Impresion], \r\n" +
                    "");
            builder209.Append("            T.IDBanco AS [C_Cheque_Emitido.ID_BANCO], \r\n");
            builder209.Append("            T.UsrCreacion AS [C_Cheque_Emitido.Usr_Creacion], \r\n");
            builder209.Append("            T.FechaCreacion AS [C_Cheque_Emitido.Fecha_Creacion], \r\n");
            builder209.Append("            T.UsrModificacion AS [C_Cheque_Emitido.Usr_Modificacion], \r" +
                    "\n");
            builder209.Append("            T.FechaModificacion AS [C_Cheque_Emitido.Fecha_Modificacion" +
                    "], \r\n");
            // RowVersion moves through this view like an ordinary column, the same as in the other
            // views.
            builder209.Append("            T.RowVersion AS [C_Cheque_Emitido.Row_Version], \r\n");
            builder209.Append("            T.Dato1 AS [C_Cheque_Emitido.Dato1], \r\n");
            builder209.Append("            T.Dato2 AS [C_Cheque_Emitido.Dato2], \r\n");
            builder209.Append("            T.Dato3 AS [C_Cheque_Emitido.Dato3], \r\n");
            builder209.Append("            T.Dato4 AS [C_Cheque_Emitido.Dato4], \r\n");
            builder209.Append("            T.Dato5 AS [C_Cheque_Emitido.Dato5], \r\n");
            builder209.Append("            T.Dato6 AS [C_Cheque_Emitido.Dato6], \r\n");
            // The constant _from0 column appears here as well and is not referenced by the
            // constructor.
            builder209.Append("            True AS _from0\r\n");
            // There is no filter, so each entity of ChequeEmitidoSet gives one store row.
            builder209.Append("        FROM MileLioEntities.ChequeEmitidoSet AS T\r\n");
            // Ends the subquery; the outer constructor reads its columns through T1.
            builder209.Append("    ) AS T1");
            // Returns the text under the key for the C_Cheque_Emitido store entity set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.C_Cheque_Emitido", builder209.ToString());
        }
        /// <summary>
        /// Builds the view for Conf_Contable_Empresa_Gen from ConfContableEmpresaGenSet, a straight
        /// one-to-one mapping of its properties to table columns with some names changed.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView210()
        {
            // Only the starting size of the buffer; it does not limit the length of the query.
            StringBuilder builder210 = new StringBuilder(2091);
            builder210.Append("\r\n");
            // The -- text is an Entity SQL comment naming the type built below.
            builder210.Append("    SELECT VALUE -- Constructing Conf_Contable_Empresa_Gen\r\n");
            // The constructor takes the aliased columns in the declared order of the store type's
            // properties; moving an argument would put values into the wrong properties, or fail
            // when the types do not match.
            builder210.Append("        [MileLioModel.Store.Conf_Contable_Empresa_Gen](T1.[Conf_Conta" +
                    "ble_Empresa_Gen.ID_Conf_Contable_Empresa_Gen], T1.[Conf_Contable_Empresa_Gen.ID_E" +
                    "MPRESA], T1.[Conf_Contable_Empresa_Gen.TIPO_CUENTA], T1.[Conf_Contable_Empresa_Gen" +
                    ".ID_MONEDA], T1.[Conf_Contable_Empresa_Gen.ID_CUENTA_CONTABLE], T1.[Conf_Contable_E" +
                    "mpresa_Gen.Usr_Creacion], T1.[Conf_Contable_Empresa_Gen.Fecha_Creacion], T1.[Conf_C" +
                    "ontable_Empresa_Gen.Usr_Modificacion], T1.[Conf_Contable_Empresa_Gen.Fecha_Modific" +
                    "acion], T1.[Conf_Contable_Empresa_Gen.Row_Version], T1.[Conf_Contable_Empresa_Gen.D" +
                    "ato1], T1.[Conf_Contable_Empresa_Gen.Dato2], T1.[Conf_Contable_Empresa_Gen.Dato3], " +
                    "T1.[Conf_Contable_Empresa_Gen.Dato4], T1.[Conf_Contable_Empresa_Gen.Dato5], T1.[Conf" +
                    "_Contable_Empresa_Gen.Dato6])\r\n");
            builder210.Append("    FROM (\r\n");
            builder210.Append("        SELECT \r\n");
            // The key property IDConfContableEmpresaGen is renamed to
            // ID_Conf_Contable_Empresa_Gen.
            builder210.Append("            T.IDConfContableEmpresaGen AS [Conf_Contable_Empresa_Gen.ID" +
                    "_Conf_Contable_Empresa_Gen], \r\n");
            builder210.Append("            T.IDEmpresa AS [Conf_Contable_Empresa_Gen.ID_EMPRESA], \r\n" +
                    "");
            // tTipoCuenta, read with its leading t, is stored as TIPO_CUENTA.
            builder210.Append("            T.tTipoCuenta AS [Conf_Contable_Empresa_Gen.TIPO_CUENTA], \r" +
                    "\n");
            builder210.Append("            T.IDMoneda AS [Conf_Contable_Empresa_Gen.ID_MONEDA], \r\n");
            // IDCuentaContable maps to ID_CUENTA_CONTABLE; the split literal joins into a single
            // alias.
            builder210.Append("            T.IDCuentaContable AS [Conf_Contable_Empresa_Gen.ID_CUENTA_" +
                    "CONTABLE], \r\n");
            builder210.Append("            T.UsrCreacion AS [Conf_Contable_Empresa_Gen.Usr_Creacion], \r" +
                    "\n");
            builder210.Append("            T.FechaCreacion AS [Conf_Contable_Empresa_Gen.Fecha_Creacion" +
                    "], \r\n");
            builder210.Append("            T.UsrModificacion AS [Conf_Contable_Empresa_Gen.Usr_Modifica" +
                    "cion], \r\n");
            builder210.Append("            T.FechaModificacion AS [Conf_Contable_Empresa_Gen.Fecha_Modi" +
                    "ficacion], \r\n");
            // RowVersion goes through as Row_Version, the same as in the other views.
            builder210.Append("            T.RowVersion AS [Conf_Contable_Empresa_Gen.Row_Version], \r\n" +
                    "");
            builder210.Append("            T.Dato1 AS [Conf_Contable_Empresa_Gen.Dato1], \r\n");
            builder210.Append("            T.Dato2 AS [Conf_Contable_Empresa_Gen.Dato2], \r\n");
            builder210.Append("            T.Dato3 AS [Conf_Contable_Empresa_Gen.Dato3], \r\n");
            builder210.Append("            T.Dato4 AS [Conf_Contable_Empresa_Gen.Dato4], \r\n");
            builder210.Append("            T.Dato5 AS [Conf_Contable_Empresa_Gen.Dato5], \r\n");
            builder210.Append("            T.Dato6 AS [Conf_Contable_Empresa_Gen.Dato6], \r\n");
            // _from0 again stays inside the subquery and is not handed to the constructor.
            builder210.Append("            True AS _from0\r\n");
            // Reads every entity of ConfContableEmpresaGenSet without filtering.
            builder210.Append("        FROM MileLioEntities.ConfContableEmpresaGenSet AS T\r\n");
            builder210.Append("    ) AS T1");
            // The key names the Conf_Contable_Empresa_Gen store entity set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_Empresa_Gen", builder210.ToString());
        }
        /// <summary>
        /// Builds the view for Recibo_Medio_Pago, the widest table in this file; the flat inner
        /// projection copies payment, check, external, credit card, loyalty card and voucher fields
        /// onto their own columns, with no branch by payment type.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView211()
        {
            // The largest starting capacity of the five builders, in line with this being the
            // longest query; it still grows if the text is longer.
            StringBuilder builder211 = new StringBuilder(8269);
            builder211.Append("\r\n");
            builder211.Append("    SELECT VALUE -- Constructing Recibo_Medio_Pago\r\n");
            // The longest constructor here, covering every alias from the inner SELECT except
            // _from0. The arguments must stay in the declared order of the properties of
            // MileLioModel.Store.Recibo_Medio_Pago, and the literal breaks inside names such as
            // Rec plus ibo, so a search for a full column name may not find it in this source.
            builder211.Append("        [MileLioModel.Store.Recibo_Medio_Pago](T1.[Recibo_Medio_Pago" +
                    ".ID_Recibo_Medio_pago], T1.[Recibo_Medio_Pago.Monto], T1.[Recibo_Medio_Pago.ID_Rec" +
                    "ibo], T1.[Recibo_Medio_Pago.ID_Moneda], T1.[Recibo_Medio_Pago.Valor_Cotizacion], T" +
                    "1.[Recibo_Medio_Pago.ID_Tipo_Medio_Pago], T1.[Recibo_Medio_Pago.Descripcion], T1.[R" +
                    "ecibo_Medio_Pago.Cheque_Titular], T1.[Recibo_Medio_Pago.Cheque_Numero], T1.[Recibo_" +
                    "Medio_Pago.Cheque_Serie], T1.[Recibo_Medio_Pago.Cheque_ID_Banco], T1.[Recibo_Medio_" +
                    "Pago.Cheque_Fecha], T1.[Recibo_Medio_Pago.Cheque_Codigo_Autorizacion], T1.[Recibo_Me" +
                    "dio_Pago.Efectivo_Comentarios], T1.[Recibo_Medio_Pago.Externo_Numero], T1.[Recibo_Me" +
                    "dio_Pago.Externo_Vencimiento], T1.[Recibo_Medio_Pago.Externo_Comentarios], T1.[Reci" +
                    "bo_Medio_Pago.Tarjeta_Credito_ID_Plan_Pagos], T1.[Recibo_Medio_Pago.Tarjeta_Credito" +
                    "_ID_Banco], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Autorizacion], T1.[Recibo_Medio_Pa" +
                    "go.Tarjeta_Credito_Autorizacion_Externa], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Fech" +
                    "a_Cobro], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Numero], T1.[Recibo_Medio_Pago.Tarje" +
                    "ta_Credito_BIN], T1.[Recibo_Medio_Pago.Tarjeta_Credito_ID_Promocion], T1.[Recibo_Medi" +
                    "o_Pago.Tarjeta_Credito_Monto_Interes], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Monto_Ab" +
                    "s_Interes_Empresa], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Monto_Abs_Interes_Banco], T" +
                    "1.[Recibo_Medio_Pago.Tarjeta_Credito_Monto_Dto_Factura], T1.[Recibo_Medio_Pago.Tarjeta_" +
                    "Credito_Monto_Dto_Estado_Cta], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Monto_Arancel], T" +
                    "1.[Recibo_Medio_Pago.Tarjeta_Credito_Lote], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Tit" +
                    "ular], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Doc_Identidad], T1.[Recibo_Medio_Pago.Ta" +
                    "rjeta_Credito_Nro_Ticket], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Fecha_Devuelto], T1.[" +
                    "Recibo_Medio_Pago.Tarjeta_Credito_Tipo_Tarjeta], T1.[Recibo_Medio_Pago.Tarjeta_Credito" +
                    "_Autorizacion_Manual], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Lectura_Manual], T1.[Reci" +
                    "bo_Medio_Pago.Tarjeta_Credito_Vencimiento], T1.[Recibo_Medio_Pago.Tarjeta_Credito_ID_T" +
                    "erminal], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Es_Devolucion], T1.[Recibo_Medio_Pago" +
                    ".Tarjeta_Credito_CodComercio], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Doc_Transact], T" +
                    "1.[Recibo_Medio_Pago.Tarjeta_Credito_Doc_Dev_IVA], T1.[Recibo_Medio_Pago.Tarjeta_Credi" +
                    "to_Monto_Reintegro_Imp], T1.[Recibo_Medio_Pago.Tarjeta_Credito_Texto_Reintegro_Imp], T" +
                    "1.[Recibo_Medio_Pago.Tarjeta_Credito_Dev_IVA_Texto], T1.[Recibo_Medio_Pago.Tarjeta_Cre" +
                    "dito_Tipo_Cuenta], T1.[Recibo_Medio_Pago.Tarjeta_Fid_ID_Fidelizacion_Cliente], T1.[Rec" +
                    "ibo_Medio_Pago.Vale_ID_Documento], T1.[Recibo_Medio_Pago.Usr_Creacion], T1.[Recibo_Med" +
                    "io_Pago.Fecha_Creacion], T1.[Recibo_Medio_Pago.Usr_Modificacion], T1.[Recibo_Medio_Pago" +
                    ".Fecha_Modificacion], T1.[Recibo_Medio_Pago.Row_Version], T1.[Recibo_Medio_Pago.Dato1" +
                    "], T1.[Recibo_Medio_Pago.Dato2], T1.[Recibo_Medio_Pago.Dato3], T1.[Recibo_Medio_Pago." +
                    "Dato4], T1.[Recibo_Medio_Pago.Dato5], T1.[Recibo_Medio_Pago.Dato6])\r\n");
            // Starts the subquery that becomes T1.
            builder211.Append("    FROM (\r\n");
            builder211.Append("        SELECT \r\n");
            // IDReciboMedioPago is stored under ID_Recibo_Medio_pago, whose final part is lower
            // case; the alias has to keep that exact casing to match the constructor argument.
            builder211.Append("            T.IDReciboMedioPago AS [Recibo_Medio_Pago.ID_Recibo_Medio_p" +
                    "ago], \r\n");
            builder211.Append("            T.Monto AS [Recibo_Medio_Pago.Monto], \r\n");
            builder211.Append("            T.IDRecibo AS [Recibo_Medio_Pago.ID_Recibo], \r\n");
            builder211.Append("            T.IDMoneda AS [Recibo_Medio_Pago.ID_Moneda], \r\n");
            builder211.Append("            T.ValorCotizacion AS [Recibo_Medio_Pago.Valor_Cotizacion], \r" +
                    "\n");
            builder211.Append("            T.IDTipoMedioPago AS [Recibo_Medio_Pago.ID_Tipo_Medio_Pago]" +
                    ", \r\n");
            builder211.Append("            T.Descripcion AS [Recibo_Medio_Pago.Descripcion], \r\n");
            builder211.Append("            T.ChequeTitular AS [Recibo_Medio_Pago.Cheque_Titular], \r\n");
            builder211.Append("            T.ChequeNumero AS [Recibo_Medio_Pago.Cheque_Numero], \r\n");
            builder211.Append("            T.ChequeSerie AS [Recibo_Medio_Pago.Cheque_Serie], \r\n");
            // The word order changes here: IDChequeBanco is stored as Cheque_ID_Banco, unlike the
            // direct name mapping of the neighbouring check fields.
            builder211.Append("            T.IDChequeBanco AS [Recibo_Medio_Pago.Cheque_ID_Banco], \r\n" +
                    "");
            builder211.Append("            T.ChequeFecha AS [Recibo_Medio_Pago.Cheque_Fecha], \r\n");
            builder211.Append("            T.ChequeCodigoAutorizacion AS [Recibo_Medio_Pago.Cheque_Codi" +
                    "go_Autorizacion], \r\n");
            builder211.Append("            T.EfectivoComentarios AS [Recibo_Medio_Pago.Efectivo_Comenta" +
                    "rios], \r\n");
            builder211.Append("            T.ExternoNumero AS [Recibo_Medio_Pago.Externo_Numero], \r\n");
            builder211.Append("            T.ExternoVencimiento AS [Recibo_Medio_Pago.Externo_Vencimie" +
                    "nto], \r\n");
            builder211.Append("            T.ExternoComentarios AS [Recibo_Medio_Pago.Externo_Comentari" +
                    "os], \r\n");
            // From here the TarjetaCredito properties map to Tarjeta_Credito columns by adding
            // underscores, apart from the exceptions noted below.
            builder211.Append("            T.TarjetaCreditoIDPlanPagos AS [Recibo_Medio_Pago.Tarjeta_Cr" +
                    "edito_ID_Plan_Pagos], \r\n");
            builder211.Append("            T.TarjetaCreditoIDBanco AS [Recibo_Medio_Pago.Tarjeta_Credit" +
                    "o_ID_Banco], \r\n");
            builder211.Append("            T.TarjetaCreditoAutorizacion AS [Recibo_Medio_Pago.Tarjeta_C" +
                    "redito_Autorizacion], \r\n");
            builder211.Append("            T.TarjetaCreditoAutorizacionExterna AS [Recibo_Medio_Pago.Ta" +
                    "rjeta_Credito_Autorizacion_Externa], \r\n");
            builder211.Append("            T.TarjetaCreditoFechaCobro AS [Recibo_Medio_Pago.Tarjeta_Cred" +
                    "ito_Fecha_Cobro], \r\n");
            builder211.Append("            T.TarjetaCreditoNumero AS [Recibo_Medio_Pago.Tarjeta_Credito_" +
                    "Numero], \r\n");
            // TarjetaCreditoBIN keeps BIN in upper case as Tarjeta_Credito_BIN.
            builder211.Append("            T.TarjetaCreditoBIN AS [Recibo_Medio_Pago.Tarjeta_Credito_BIN]" +
                    ", \r\n");
            builder211.Append("            T.TarjetaCreditoIDPromocion AS [Recibo_Medio_Pago.Tarjeta_Cre" +
                    "dito_ID_Promocion], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoInteres AS [Recibo_Medio_Pago.Tarjeta_C" +
                    "redito_Monto_Interes], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoAbsInteresEmpresa AS [Recibo_Medio_Pago." +
                    "Tarjeta_Credito_Monto_Abs_Interes_Empresa], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoAbsInteresBanco AS [Recibo_Medio_Pago.Ta" +
                    "rjeta_Credito_Monto_Abs_Interes_Banco], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoDtoFactura AS [Recibo_Medio_Pago.Tarjeta" +
                    "_Credito_Monto_Dto_Factura], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoDtoEstadoCta AS [Recibo_Medio_Pago.Tarje" +
                    "ta_Credito_Monto_Dto_Estado_Cta], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoArancel AS [Recibo_Medio_Pago.Tarjeta_Cr" +
                    "edito_Monto_Arancel], \r\n");
            builder211.Append("            T.TarjetaCreditoLote AS [Recibo_Medio_Pago.Tarjeta_Credito_Lo" +
                    "te], \r\n");
            builder211.Append("            T.TarjetaCreditoTitular AS [Recibo_Medio_Pago.Tarjeta_Credito" +
                    "_Titular], \r\n");
            builder211.Append("            T.TarjetaCreditoDocIdentidad AS [Recibo_Medio_Pago.Tarjeta_Cr" +
                    "edito_Doc_Identidad], \r\n");
            builder211.Append("            T.TarjetaCreditoNroTicket AS [Recibo_Medio_Pago.Tarjeta_Credit" +
                    "o_Nro_Ticket], \r\n");
            builder211.Append("            T.TarjetaCreditoFechaDevuelto AS [Recibo_Medio_Pago.Tarjeta_C" +
                    "redito_Fecha_Devuelto], \r\n");
            // The property is read as tTarjetaCreditoTipoTarjeta, with a leading t, and stored as
            // Tarjeta_Credito_Tipo_Tarjeta.
            builder211.Append("            T.tTarjetaCreditoTipoTarjeta AS [Recibo_Medio_Pago.Tarjeta_Cre" +
                    "dito_Tipo_Tarjeta], \r\n");
            builder211.Append("            T.TarjetaCreditoAutorizacionManual AS [Recibo_Medio_Pago.Tarje" +
                    "ta_Credito_Autorizacion_Manual], \r\n");
            builder211.Append("            T.TarjetaCreditoLecturaManual AS [Recibo_Medio_Pago.Tarjeta_Cre" +
                    "dito_Lectura_Manual], \r\n");
            builder211.Append("            T.TarjetaCreditoVencimiento AS [Recibo_Medio_Pago.Tarjeta_Credi" +
                    "to_Vencimiento], \r\n");
            builder211.Append("            T.TarjetaCreditoIDTerminal AS [Recibo_Medio_Pago.Tarjeta_Credit" +
                    "o_ID_Terminal], \r\n");
            builder211.Append("            T.TarjetaCreditoEsDevolucion AS [Recibo_Medio_Pago.Tarjeta_Cred" +
                    "ito_Es_Devolucion], \r\n");
            builder211.Append("            T.TarjetaCreditoCodComercio AS [Recibo_Medio_Pago.Tarjeta_Credit" +
                    "o_CodComercio], \r\n");
            builder211.Append("            T.TarjetaCreditoDocTransact AS [Recibo_Medio_Pago.Tarjeta_Credit" +
                    "o_Doc_Transact], \r\n");
            // The property and column names differ here: TarjetaCreditoIDDocDevolucionIVAPromo
            // fills Tarjeta_Credito_Doc_Dev_IVA, and this alias is the only place the two are
            // linked.
            builder211.Append("            T.TarjetaCreditoIDDocDevolucionIVAPromo AS [Recibo_Medio_Pago.Ta" +
                    "rjeta_Credito_Doc_Dev_IVA], \r\n");
            builder211.Append("            T.TarjetaCreditoMontoReintegroImp AS [Recibo_Medio_Pago.Tarjeta_C" +
                    "redito_Monto_Reintegro_Imp], \r\n");
            builder211.Append("            T.TarjetaCreditoTextoReintegroImp AS [Recibo_Medio_Pago.Tarjeta_C" +
                    "redito_Texto_Reintegro_Imp], \r\n");
            builder211.Append("            T.TarjetaCreditoDevIVATexto AS [Recibo_Medio_Pago.Tarjeta_Credito" +
                    "_Dev_IVA_Texto], \r\n");
            builder211.Append("            T.TarjetaCreditoTipoCuenta AS [Recibo_Medio_Pago.Tarjeta_Credito_" +
                    "Tipo_Cuenta], \r\n");
            // TarjetaFidIDFidelizacionCliente lands in Tarjeta_Fid_ID_Fidelizacion_Cliente, the
            // single loyalty card column.
            builder211.Append("            T.TarjetaFidIDFidelizacionCliente AS [Recibo_Medio_Pago.Tarjeta_Fi" +
                    "d_ID_Fidelizacion_Cliente], \r\n");
            // ValeIDDocumento becomes Vale_ID_Documento, the single voucher column before the
            // audit fields.
            builder211.Append("            T.ValeIDDocumento AS [Recibo_Medio_Pago.Vale_ID_Documento], \r\n");
            builder211.Append("            T.UsrCreacion AS [Recibo_Medio_Pago.Usr_Creacion], \r\n");
            builder211.Append("            T.FechaCreacion AS [Recibo_Medio_Pago.Fecha_Creacion], \r\n");
            builder211.Append("            T.UsrModificacion AS [Recibo_Medio_Pago.Usr_Modificacion], \r\n");
            builder211.Append("            T.FechaModificacion AS [Recibo_Medio_Pago.Fecha_Modificacion], \r\n");
            builder211.Append("            T.RowVersion AS [Recibo_Medio_Pago.Row_Version], \r\n");
            builder211.Append("            T.Dato1 AS [Recibo_Medio_Pago.Dato1], \r\n");
            builder211.Append("            T.Dato2 AS [Recibo_Medio_Pago.Dato2], \r\n");
            builder211.Append("            T.Dato3 AS [Recibo_Medio_Pago.Dato3], \r\n");
            builder211.Append("            T.Dato4 AS [Recibo_Medio_Pago.Dato4], \r\n");
            builder211.Append("            T.Dato5 AS [Recibo_Medio_Pago.Dato5], \r\n");
            builder211.Append("            T.Dato6 AS [Recibo_Medio_Pago.Dato6], \r\n");
            // The constant _from0 is projected but is not among the constructor arguments.
            builder211.Append("            True AS _from0\r\n");
            // Each entity of ReciboMedioPagoSet becomes one Recibo_Medio_Pago row; this view has
            // no join or filter.
            builder211.Append("        FROM MileLioEntities.ReciboMedioPagoSet AS T\r\n");
            builder211.Append("    ) AS T1");
            // Returns the query under the key for the Recibo_Medio_Pago store entity set.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Recibo_Medio_Pago", builder211.ToString());
        }
    }
}
