/*
 * Supplies Entity SQL mapping views for eight store-side entity sets of the MileLio model, from
 * Tipo_Medio_Pago through Unidad_Gestion. Each method returns a pair whose key names a store
 * entity set in MileLioModelStoreContainer and whose value is a query that reads the matching
 * conceptual set. The query renames every conceptual property to a store column alias in an inner
 * SELECT, then passes those aliases by position to the store type's constructor. The methods share
 * no fields, so they can be called in any order and any number of times. Some assemble the text
 * through a StringBuilder and others return a literal, but both give the same kind of pair.
 */
namespace Edm_EntityMappingGeneratedViews
{
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : global::System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Maps the conceptual TipoMedioPagoSet onto the store row Tipo_Medio_Pago. Each call
        /// creates a new builder and a new string, so repeated calls return equal but separate text
        /// instances.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView159()
        {
            // The capacity argument only presizes the buffer. Append grows the builder when the
            // text is longer, so editing the query never requires touching this number for
            // correctness.
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2218);
            // The inner SELECT gives each conceptual property a dotted alias. For example,
            // T.IDTipoMedioPago becomes [Tipo_Medio_Pago.ID_Tipo_Medio_Pago] and T.tMedioPago
            // becomes [Tipo_Medio_Pago.Medio_Pago]. The brackets are needed because the aliases
            // contain a dot. The outer constructor takes its 21 arguments by position, from
            // ID_Tipo_Medio_Pago to Borrado, so their order must follow the property order of
            // MileLioModel.Store.Tipo_Medio_Pago. If two arguments of the same type were swapped,
            // each value would land in the other's property.
            builder.Append("\r\n    SELECT VALUE -- Constructing Tipo_Medio_Pago\r\n        [MileLioModel.Stor" +
                    "e.Tipo_Medio_Pago](T1.[Tipo_Medio_Pago.ID_Tipo_Medio_Pago], T1.[Tipo_Medio_Pago.Nomb" +
                    "re], T1.[Tipo_Medio_Pago.Medio_Pago], T1.[Tipo_Medio_Pago.Codigo], T1.[Tipo_Medio_Pa" +
                    "go.Descripcion], T1.[Tipo_Medio_Pago.Es_Depositable], T1.[Tipo_Medio_Pago.Habilitado" +
                    "_Cobranza], T1.[Tipo_Medio_Pago.Cierre_Caja_Negativo], T1.[Tipo_Medio_Pago.Solicitar" +
                    "_En_Arqueo], T1.[Tipo_Medio_Pago.Usr_Creacion], T1.[Tipo_Medio_Pago.Fecha_Creacion]," +
                    " T1.[Tipo_Medio_Pago.Usr_Modificacion], T1.[Tipo_Medio_Pago.Fecha_Modificacion], T1.[" +
                    "Tipo_Medio_Pago.Row_Version], T1.[Tipo_Medio_Pago.Dato1], T1.[Tipo_Medio_Pago.Dato2]," +
                    " T1.[Tipo_Medio_Pago.Dato3], T1.[Tipo_Medio_Pago.Dato4], T1.[Tipo_Medio_Pago.Dato5], " +
                    "T1.[Tipo_Medio_Pago.Dato6], T1.[Tipo_Medio_Pago.Borrado])\r\n    FROM (\r\n        SELEC" +
                    "T \r\n            T.IDTipoMedioPago AS [Tipo_Medio_Pago.ID_Tipo_Medio_Pago], \r\n    " +
                    "        T.Nombre AS [Tipo_Medio_Pago.Nombre], \r\n            T.tMedioPago AS [Ti" +
                    "po_Medio_Pago.Medio_Pago], \r\n            T.Codigo AS [Tipo_Medio_Pago.Codigo], \r\n" +
                    "            T.Descripcion AS [Tipo_Medio_Pago.Descripcion], \r\n            T.EsDepos" +
                    "itable AS [Tipo_Medio_Pago.Es_Depositable], \r\n            T.HabilitadoCobranza AS [" +
                    "Tipo_Medio_Pago.Habilitado_Cobranza], \r\n            T.CierreCajaNegativo AS [Tipo_M" +
                    "edio_Pago.Cierre_Caja_Negativo], \r\n            T.SolicitarEnArqueo AS [Tipo_Medio_P" +
                    "ago.Solicitar_En_Arqueo], \r\n            T.UsrCreacion AS [Tipo_Medio_Pago.Usr_Creaci" +
                    "on], \r\n            T.FechaCreacion AS [Tipo_Medio_Pago.Fecha_Creacion], \r\n        " +
                    "    T.UsrModificacion AS [Tipo_Medio_Pago.Usr_Modificacion], \r\n            T.FechaMo" +
                    "dificacion AS [Tipo_Medio_Pago.Fecha_Modificacion], \r\n            T.RowVersion AS [Ti" +
                    "po_Medio_Pago.Row_Version], \r\n            T.Dato1 AS [Tipo_Medio_Pago.Dato1], \r\n  " +
                    "          T.Dato2 AS [Tipo_Medio_Pago.Dato2], \r\n            T.Dato3 AS [Tipo_Medi" +
                    "o_Pago.Dato3], \r\n            T.Dato4 AS [Tipo_Medio_Pago.Dato4], \r\n            T.D" +
                    "ato5 AS [Tipo_Medio_Pago.Dato5], \r\n            T.Dato6 AS [Tipo_Medio_Pago.Dato6], \r" +
                    "\n            T.Borrado AS [Tipo_Medio_Pago.Borrado], \r\n            True AS _from0" +
                    "\r\n        FROM MileLioEntities.TipoMedioPagoSet AS T\r\n    ) AS T1");
            // The key names the store entity set this view fills, qualified by its container. It
            // must match the store schema's name exactly, including the underscores that the
            // conceptual set name TipoMedioPagoSet does not have.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Medio_Pago", builder.ToString());
        }
        /// <summary>
        /// Maps the conceptual TipoMovimientoCajaSet onto the store row Tipo_Movimiento_Caja. It
        /// follows the same builder-then-pair pattern as the Tipo_Medio_Pago view, with a larger
        /// column list.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView160()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2710);
            // The renames here are not a simple underscore insertion. HabilitadoMovimientoManual
            // becomes Habilitado_Mov_Manual, and tSigno becomes Signo. A store column name
            // therefore cannot be derived mechanically from its property name, and each alias has
            // to be checked against the store type. The constructor takes 23 positional arguments:
            // the eleven business columns through ID_Rol_Autoriza, then five audit columns, six
            // Dato columns and Borrado. The two authorization ids are copied as plain scalars,
            // with no join to any user or role set.
            builder.Append("\r\n    SELECT VALUE -- Constructing Tipo_Movimiento_Caja\r\n        [MileLioModel." +
                    "Store.Tipo_Movimiento_Caja](T1.[Tipo_Movimiento_Caja.ID_Tipo_Movimiento_Caja], T1." +
                    "[Tipo_Movimiento_Caja.Codigo], T1.[Tipo_Movimiento_Caja.Nombre], T1.[Tipo_Movimient" +
                    "o_Caja.Interno_Sistema], T1.[Tipo_Movimiento_Caja.Habilitado_Mov_Manual], T1.[Tipo_M" +
                    "ovimiento_Caja.Requiere_Autorizacion], T1.[Tipo_Movimiento_Caja.Requiere_Descripcion" +
                    "], T1.[Tipo_Movimiento_Caja.Signo], T1.[Tipo_Movimiento_Caja.Es_Deposito], T1.[Tipo_M" +
                    "ovimiento_Caja.ID_Usuario_Autoriza], T1.[Tipo_Movimiento_Caja.ID_Rol_Autoriza], T1.[" +
                    "Tipo_Movimiento_Caja.Usr_Creacion], T1.[Tipo_Movimiento_Caja.Fecha_Creacion], T1.[Tip" +
                    "o_Movimiento_Caja.Usr_Modificacion], T1.[Tipo_Movimiento_Caja.Fecha_Modificacion], T" +
                    "1.[Tipo_Movimiento_Caja.Row_Version], T1.[Tipo_Movimiento_Caja.Dato1], T1.[Tipo_Movim" +
                    "iento_Caja.Dato2], T1.[Tipo_Movimiento_Caja.Dato3], T1.[Tipo_Movimiento_Caja.Dato4], " +
                    "T1.[Tipo_Movimiento_Caja.Dato5], T1.[Tipo_Movimiento_Caja.Dato6], T1.[Tipo_Movimiento" +
                    "_Caja.Borrado])\r\n    FROM (\r\n        SELECT \r\n            T.IDTipoMovimientoCaja " +
                    "AS [Tipo_Movimiento_Caja.ID_Tipo_Movimiento_Caja], \r\n            T.Codigo AS [Tip" +
                    "o_Movimiento_Caja.Codigo], \r\n            T.Nombre AS [Tipo_Movimiento_Caja.Nombre]" +
                    ", \r\n            T.InternoSistema AS [Tipo_Movimiento_Caja.Interno_Sistema], \r\n   " +
                    "         T.HabilitadoMovimientoManual AS [Tipo_Movimiento_Caja.Habilitado_Mov_Manual" +
                    "], \r\n            T.RequiereAutorizacion AS [Tipo_Movimiento_Caja.Requiere_Autorizaci" +
                    "on], \r\n            T.RequiereDescripcion AS [Tipo_Movimiento_Caja.Requiere_Descripc" +
                    "ion], \r\n            T.tSigno AS [Tipo_Movimiento_Caja.Signo], \r\n            T.Es" +
                    "Deposito AS [Tipo_Movimiento_Caja.Es_Deposito], \r\n            T.IDUsuarioAutoriza A" +
                    "S [Tipo_Movimiento_Caja.ID_Usuario_Autoriza], \r\n            T.IDRolAutoriza AS [Ti" +
                    "po_Movimiento_Caja.ID_Rol_Autoriza], \r\n            T.UsrCreacion AS [Tipo_Movimien" +
                    "to_Caja.Usr_Creacion], \r\n            T.FechaCreacion AS [Tipo_Movimiento_Caja.Fecha" +
                    "_Creacion], \r\n            T.UsrModificacion AS [Tipo_Movimiento_Caja.Usr_Modificacio" +
                    "n], \r\n            T.FechaModificacion AS [Tipo_Movimiento_Caja.Fecha_Modificacion]" +
                    ", \r\n            T.RowVersion AS [Tipo_Movimiento_Caja.Row_Version], \r\n            T." +
                    "Dato1 AS [Tipo_Movimiento_Caja.Dato1], \r\n            T.Dato2 AS [Tipo_Movimiento_Ca" +
                    "ja.Dato2], \r\n            T.Dato3 AS [Tipo_Movimiento_Caja.Dato3], \r\n            T." +
                    "Dato4 AS [Tipo_Movimiento_Caja.Dato4], \r\n            T.Dato5 AS [Tipo_Movimiento_Caja." +
                    "Dato5], \r\n            T.Dato6 AS [Tipo_Movimiento_Caja.Dato6], \r\n            T.Bo" +
                    "rrado AS [Tipo_Movimiento_Caja.Borrado], \r\n            True AS _from0\r\n        FRO" +
                    "M MileLioEntities.TipoMovimientoCajaSet AS T\r\n    ) AS T1");
            // Keys the view to Tipo_Movimiento_Caja. Renaming either the store set or its
            // container requires changing this string together with the constructor type name
            // inside the query.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Movimiento_Caja", builder.ToString());
        }
        /// <summary>
        /// Maps the conceptual TipoMovimientoStockSet onto the store row Tipo_Movimiento_Stock. It
        /// is shaped like the cash-movement view, but its column list is shorter.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView161()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2121);
            // The constructor takes 18 positional arguments: ID, Codigo, Nombre, Signo,
            // Interno_Sistema and Requiere_Documento, then five audit columns, six Dato columns
            // and Borrado. Signo comes before Interno_Sistema here but after several flags in the
            // Tipo_Movimiento_Caja view. Each query follows its own store type's property order,
            // so column lists cannot be copied between views.
            builder.Append("\r\n    SELECT VALUE -- Constructing Tipo_Movimiento_Stock\r\n        [MileLioMode" +
                    "l.Store.Tipo_Movimiento_Stock](T1.[Tipo_Movimiento_Stock.ID_Tipo_Movimiento_Stock]" +
                    ", T1.[Tipo_Movimiento_Stock.Codigo], T1.[Tipo_Movimiento_Stock.Nombre], T1.[Tipo_" +
                    "Movimiento_Stock.Signo], T1.[Tipo_Movimiento_Stock.Interno_Sistema], T1.[Tipo_Mo" +
                    "vimiento_Stock.Requiere_Documento], T1.[Tipo_Movimiento_Stock.Usr_Creacion], T1." +
                    "[Tipo_Movimiento_Stock.Fecha_Creacion], T1.[Tipo_Movimiento_Stock.Usr_Modificaci" +
                    "on], T1.[Tipo_Movimiento_Stock.Fecha_Modificacion], T1.[Tipo_Movimiento_Stock.Ro" +
                    "w_Version], T1.[Tipo_Movimiento_Stock.Dato1], T1.[Tipo_Movimiento_Stock.Dato2], " +
                    "T1.[Tipo_Movimiento_Stock.Dato3], T1.[Tipo_Movimiento_Stock.Dato4], T1.[Tipo_Mov" +
                    "imiento_Stock.Dato5], T1.[Tipo_Movimiento_Stock.Dato6], T1.[Tipo_Movimiento_Stoc" +
                    "k.Borrado])\r\n    FROM (\r\n        SELECT \r\n            T.IDTipoMovimientoStock AS" +
                    " [Tipo_Movimiento_Stock.ID_Tipo_Movimiento_Stock], \r\n            T.Codigo AS [Ti" +
                    "po_Movimiento_Stock.Codigo], \r\n            T.Nombre AS [Tipo_Movimiento_Stock.No" +
                    "mbre], \r\n            T.tSigno AS [Tipo_Movimiento_Stock.Signo], \r\n            T." +
                    "InternoSistema AS [Tipo_Movimiento_Stock.Interno_Sistema], \r\n            T.Requi" +
                    "ereDocumento AS [Tipo_Movimiento_Stock.Requiere_Documento], \r\n            T.UsrC" +
                    "reacion AS [Tipo_Movimiento_Stock.Usr_Creacion], \r\n            T.FechaCreacion A" +
                    "S [Tipo_Movimiento_Stock.Fecha_Creacion], \r\n            T.UsrModificacion AS [Ti" +
                    "po_Movimiento_Stock.Usr_Modificacion], \r\n            T.FechaModificacion AS [Tip" +
                    "o_Movimiento_Stock.Fecha_Modificacion], \r\n            T.RowVersion AS [Tipo_Movi" +
                    "miento_Stock.Row_Version], \r\n            T.Dato1 AS [Tipo_Movimiento_Stock.Dato1" +
                    "], \r\n            T.Dato2 AS [Tipo_Movimiento_Stock.Dato2], \r\n            T.Dato3" +
                    " AS [Tipo_Movimiento_Stock.Dato3], \r\n            T.Dato4 AS [Tipo_Movimiento_Sto" +
                    "ck.Dato4], \r\n            T.Dato5 AS [Tipo_Movimiento_Stock.Dato5], \r\n           " +
                    " T.Dato6 AS [Tipo_Movimiento_Stock.Dato6], \r\n            T.Borrado AS [Tipo_Movi" +
                    "miento_Stock.Borrado], \r\n            True AS _from0\r\n        FROM MileLioEntities" +
                    ".TipoMovimientoStockSet AS T\r\n    ) AS T1");
            // Pairs the Tipo_Movimiento_Stock extent name with the finished query text. ToString
            // copies the builder's contents into the string that is returned.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Movimiento_Stock", builder.ToString());
        }
        /// <summary>
        /// Returns the query as a string literal rather than building it. The + between literals
        /// joins them into one constant, so every call returns the same interned string, and no
        /// work is done per call beyond creating the pair.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView162()
        {
            // Tipo_Producto has the smallest column set among these views, 15 positional
            // arguments: ID, Nombre and Codigo, then five audit columns, six Dato columns and
            // Borrado. Nombre comes before Codigo here, which is the reverse of the movement-type
            // views.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Producto", "\r\n    SELECT VALUE -- Constructing Tipo_Producto\r\n        [MileLioModel.Store." +
                    "Tipo_Producto](T1.[Tipo_Producto.ID_Tipo_Producto], T1.[Tipo_Producto.Nombre], T1.[" +
                    "Tipo_Producto.Codigo], T1.[Tipo_Producto.Usr_Creacion], T1.[Tipo_Producto.Fecha_Cre" +
                    "acion], T1.[Tipo_Producto.Usr_Modificacion], T1.[Tipo_Producto.Fecha_Modificacion], " +
                    "T1.[Tipo_Producto.Row_Version], T1.[Tipo_Producto.Dato1], T1.[Tipo_Producto.Dato2], " +
                    "T1.[Tipo_Producto.Dato3], T1.[Tipo_Producto.Dato4], T1.[Tipo_Producto.Dato5], T1.[Ti" +
                    "po_Producto.Dato6], T1.[Tipo_Producto.Borrado])\r\n    FROM (\r\n        SELECT \r\n  " +
                    "          T.IDTipoProducto AS [Tipo_Producto.ID_Tipo_Producto], \r\n            T.Nom" +
                    "bre AS [Tipo_Producto.Nombre], \r\n            T.Codigo AS [Tipo_Producto.Codigo], " +
                    "\r\n            T.UsrCreacion AS [Tipo_Producto.Usr_Creacion], \r\n            T.Fecha" +
                    "Creacion AS [Tipo_Producto.Fecha_Creacion], \r\n            T.UsrModificacion AS [" +
                    "Tipo_Producto.Usr_Modificacion], \r\n            T.FechaModificacion AS [Tipo_Producto" +
                    ".Fecha_Modificacion], \r\n            T.RowVersion AS [Tipo_Producto.Row_Version], \r\n" +
                    "            T.Dato1 AS [Tipo_Producto.Dato1], \r\n            T.Dato2 AS [Tipo_Product" +
                    "o.Dato2], \r\n            T.Dato3 AS [Tipo_Producto.Dato3], \r\n            T.Dato4 A" +
                    "S [Tipo_Producto.Dato4], \r\n            T.Dato5 AS [Tipo_Producto.Dato5], \r\n        " +
                    "    T.Dato6 AS [Tipo_Producto.Dato6], \r\n            T.Borrado AS [Tipo_Producto.Bo" +
                    "rrado], \r\n            True AS _from0\r\n        FROM MileLioEntities.TipoProductoSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps the conceptual TransporteSet onto the store row Transporte. Like the Tipo_Producto
        /// view, it returns a constant literal directly.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView163()
        {
            // Two alias styles are mixed here. ID, ID_Proveedor, Importe_Max_Autorizado and the
            // audit columns use bracketed dotted aliases, while Capacidad, Conductor, Matricula,
            // Tipo, the Dato columns and Borrado use plain aliases such as Transporte_Capacidad.
            // Only the dotted form needs brackets. Either form works as long as the outer
            // constructor refers to each alias exactly as the inner SELECT wrote it. There are 19
            // positional arguments in all.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Transporte", "\r\n    SELECT VALUE -- Constructing Transporte\r\n        [MileLioModel.Store.T" +
                    "ransporte](T1.[Transporte.ID_Transporte], T1.Transporte_Capacidad, T1.Transporte_C" +
                    "onductor, T1.Transporte_Matricula, T1.Transporte_Tipo, T1.[Transporte.ID_Proveedor]" +
                    ", T1.[Transporte.Importe_Max_Autorizado], T1.[Transporte.Usr_Creacion], T1.[Transpor" +
                    "te.Fecha_Creacion], T1.[Transporte.Usr_Modificacion], T1.[Transporte.Fecha_Modificac" +
                    "ion], T1.[Transporte.Row_Version], T1.Transporte_Dato1, T1.Transporte_Dato2, T1.Tran" +
                    "sporte_Dato3, T1.Transporte_Dato4, T1.Transporte_Dato5, T1.Transporte_Dato6, T1.Tran" +
                    "sporte_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.IDTransporte AS [Tran" +
                    "sporte.ID_Transporte], \r\n            T.Capacidad AS Transporte_Capacidad, \r\n     " +
                    "       T.Conductor AS Transporte_Conductor, \r\n            T.Matricula AS Transpor" +
                    "te_Matricula, \r\n            T.Tipo AS Transporte_Tipo, \r\n            T.IDProveedor" +
                    " AS [Transporte.ID_Proveedor], \r\n            T.ImporteMaxAutorizado AS [Transport" +
                    "e.Importe_Max_Autorizado], \r\n            T.UsrCreacion AS [Transporte.Usr_Creacion]" +
                    ", \r\n            T.FechaCreacion AS [Transporte.Fecha_Creacion], \r\n            T.Us" +
                    "rModificacion AS [Transporte.Usr_Modificacion], \r\n            T.FechaModificacion AS" +
                    " [Transporte.Fecha_Modificacion], \r\n            T.RowVersion AS [Transporte.Row_Vers" +
                    "ion], \r\n            T.Dato1 AS Transporte_Dato1, \r\n            T.Dato2 AS Transport" +
                    "e_Dato2, \r\n            T.Dato3 AS Transporte_Dato3, \r\n            T.Dato4 AS Transpo" +
                    "rte_Dato4, \r\n            T.Dato5 AS Transporte_Dato5, \r\n            T.Dato6 AS Transpo" +
                    "rte_Dato6, \r\n            T.Borrado AS Transporte_Borrado, \r\n            True AS _from0\r\n        FROM MileLioEntities.TransporteSet AS T\r\n    ) AS T1");
        }
        /// <summary>
        /// Maps the conceptual UnidadSet onto the store row Unidad, again as a constant literal.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView164()
        {
            // The constructor takes 15 positional arguments. Codigo and Nombre use plain aliases,
            // and the rest use bracketed dotted aliases. Unlike most of these views, this store
            // type has no Borrado column. Cant_Decimales comes last, after Dato6, which follows
            // the store type's order rather than grouping it with the other business columns.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad", "\r\n    SELECT VALUE -- Constructing Unidad\r\n        [MileLioModel.Store.Un" +
                    "idad](T1.[Unidad.ID_Unidad], T1.Unidad_Codigo, T1.Unidad_Nombre, T1.[Unidad.Usr_Cre" +
                    "acion], T1.[Unidad.Fecha_Creacion], T1.[Unidad.Usr_Modificacion], T1.[Unidad.Fecha_M" +
                    "odificacion], T1.[Unidad.Row_Version], T1.Unidad_Dato1, T1.Unidad_Dato2, T1.Unidad_D" +
                    "ato3, T1.Unidad_Dato4, T1.Unidad_Dato5, T1.Unidad_Dato6, T1.[Unidad.Cant_Decimales])" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.IDUnidad AS [Unidad.ID_Unidad], \r" +
                    "\n            T.Codigo AS Unidad_Codigo, \r\n            T.Nombre AS Unidad_Nombre," +
                    " \r\n            T.UsrCreacion AS [Unidad.Usr_Creacion], \r\n            T.FechaCrea" +
                    "cion AS [Unidad.Fecha_Creacion], \r\n            T.UsrModificacion AS [Unidad.Usr_Modif" +
                    "icacion], \r\n            T.FechaModificacion AS [Unidad.Fecha_Modificacion], \r\n    " +
                    "        T.RowVersion AS [Unidad.Row_Version], \r\n            T.Dato1 AS Unidad_Dato" +
                    "1, \r\n            T.Dato2 AS Unidad_Dato2, \r\n            T.Dato3 AS Unidad_Dato3, \r" +
                    "\n            T.Dato4 AS Unidad_Dato4, \r\n            T.Dato5 AS Unidad_Dato5, \r\n   " +
                    "         T.Dato6 AS Unidad_Dato6, \r\n            T.CantDecimales AS [Unidad.Cant_Deci" +
                    "males], \r\n            True AS _from0\r\n        FROM MileLioEntities.UnidadSet AS T\r\n   " +
                    " ) AS T1");
        }
        /// <summary>
        /// Maps the conceptual UnidadFisicaSet onto the store row Unidad_Fisica, using a
        /// StringBuilder like the first three views.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView165()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2097);
            // The constructor takes 21 positional arguments: nine business columns from
            // ID_Unidad_Fisica to ID_Lote, then five audit columns, six Dato columns and Borrado.
            // Properties such as RFID keep their name and only gain the set prefix in the alias.
            // StockRestante and StockInicial become Stock_Restante and Stock_Inicial. The four
            // foreign ids, for SKU, supplier, storage location and lot, are copied as scalar
            // values with no join.
            builder.Append("\r\n    SELECT VALUE -- Constructing Unidad_Fisica\r\n        [MileLioModel.Store.Uni" +
                    "dad_Fisica](T1.[Unidad_Fisica.ID_Unidad_Fisica], T1.[Unidad_Fisica.Numero_Serie], " +
                    "T1.[Unidad_Fisica.RFID], T1.[Unidad_Fisica.Stock_Restante], T1.[Unidad_Fisica.Stock" +
                    "_Inicial], T1.[Unidad_Fisica.ID_SKU_Empresa], T1.[Unidad_Fisica.ID_Proveedor], T1.[U" +
                    "nidad_Fisica.ID_Deposito_Ubicacion], T1.[Unidad_Fisica.ID_Lote], T1.[Unidad_Fisica.Us" +
                    "r_Creacion], T1.[Unidad_Fisica.Fecha_Creacion], T1.[Unidad_Fisica.Usr_Modificacion], " +
                    "T1.[Unidad_Fisica.Fecha_Modificacion], T1.[Unidad_Fisica.Row_Version], T1.[Unidad_Fisi" +
                    "ca.Dato1], T1.[Unidad_Fisica.Dato2], T1.[Unidad_Fisica.Dato3], T1.[Unidad_Fisica.Dato4" +
                    "], T1.[Unidad_Fisica.Dato5], T1.[Unidad_Fisica.Dato6], T1.[Unidad_Fisica.Borrado])\r\n" +
                    "    FROM (\r\n        SELECT \r\n            T.IDUnidadFisica AS [Unidad_Fisica.ID_Uni" +
                    "dad_Fisica], \r\n            T.NumeroSerie AS [Unidad_Fisica.Numero_Serie], \r\n     " +
                    "       T.RFID AS [Unidad_Fisica.RFID], \r\n            T.StockRestante AS [Unidad_F" +
                    "isica.Stock_Restante], \r\n            T.StockInicial AS [Unidad_Fisica.Stock_Inicial" +
                    "], \r\n            T.IDSKUEmpresa AS [Unidad_Fisica.ID_SKU_Empresa], \r\n            " +
                    "T.IDProveedor AS [Unidad_Fisica.ID_Proveedor], \r\n            T.IDDepositoUbicacion " +
                    "AS [Unidad_Fisica.ID_Deposito_Ubicacion], \r\n            T.IDLote AS [Unidad_Fisica" +
                    ".ID_Lote], \r\n            T.UsrCreacion AS [Unidad_Fisica.Usr_Creacion], \r\n        " +
                    "    T.FechaCreacion AS [Unidad_Fisica.Fecha_Creacion], \r\n            T.UsrModificacio" +
                    "n AS [Unidad_Fisica.Usr_Modificacion], \r\n            T.FechaModificacion AS [Unida" +
                    "d_Fisica.Fecha_Modificacion], \r\n            T.RowVersion AS [Unidad_Fisica.Row_Version" +
                    "], \r\n            T.Dato1 AS [Unidad_Fisica.Dato1], \r\n            T.Dato2 AS [Unida" +
                    "d_Fisica.Dato2], \r\n            T.Dato3 AS [Unidad_Fisica.Dato3], \r\n            T.Dato" +
                    "4 AS [Unidad_Fisica.Dato4], \r\n            T.Dato5 AS [Unidad_Fisica.Dato5], \r\n        " +
                    "    T.Dato6 AS [Unidad_Fisica.Dato6], \r\n            T.Borrado AS [Unidad_Fisica.Bor" +
                    "rado], \r\n            True AS _from0\r\n        FROM MileLioEntities.UnidadFisicaSet AS T\r\n    ) AS T1");
            // Keys this view to Unidad_Fisica within MileLioModelStoreContainer. The builder's
            // text becomes the pair's value.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad_Fisica", builder.ToString());
        }
        /// <summary>
        /// Maps the conceptual UnidadGestionSet onto the store row Unidad_Gestion. This is the
        /// widest row in this group.
        /// </summary>
        private global::System.Collections.Generic.KeyValuePair<string, string> GetView166()
        {
            global::System.Text.StringBuilder builder = new global::System.Text.StringBuilder(2647);
            // The constructor takes 25 positional arguments: fourteen business columns, including
            // four Largo_Max length settings and three ids, then five audit columns and six Dato
            // columns. This store type has no Borrado column. ID_Unidad_Gestion_Padre points back
            // into the same set, but the query only copies the value and does not follow it.
            // Unlike the other views, the source set here is qualified by IPointEntities rather
            // than MileLioEntities.
            builder.Append("\r\n    SELECT VALUE -- Constructing Unidad_Gestion\r\n        [MileLioModel.Stor" +
                    "e.Unidad_Gestion](T1.[Unidad_Gestion.ID_Unidad_Gestion], T1.[Unidad_Gestion.Nivel]" +
                    ", T1.[Unidad_Gestion.Nombre], T1.[Unidad_Gestion.Codigo], T1.[Unidad_Gestion.Descri" +
                    "pcion], T1.[Unidad_Gestion.Usa_Talles], T1.[Unidad_Gestion.Es_Abstracta], T1.[Unidad" +
                    "_Gestion.Largo_Max_Cod_Prod], T1.[Unidad_Gestion.Largo_Max_Talle], T1.[Unidad_Gestio" +
                    "n.Largo_Max_Calidad], T1.[Unidad_Gestion.Largo_Max_Cod_Temporada], T1.[Unidad_Gestio" +
                    "n.ID_Unidad_Gestion_Padre], T1.[Unidad_Gestion.ID_Unidad_Medida_Default], T1.[Unidad" +
                    "_Gestion.ID_Tipo_Producto_Default], T1.[Unidad_Gestion.Usr_Creacion], T1.[Unidad_Ges" +
                    "tion.Fecha_Creacion], T1.[Unidad_Gestion.Usr_Modificacion], T1.[Unidad_Gestion.Fecha_" +
                    "Modificacion], T1.[Unidad_Gestion.Row_Version], T1.[Unidad_Gestion.Dato1], T1.[Unidad" +
                    "_Gestion.Dato2], T1.[Unidad_Gestion.Dato3], T1.[Unidad_Gestion.Dato4], T1.[Unidad_Ges" +
                    "tion.Dato5], T1.[Unidad_Gestion.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T" +
                    ".IDUnidadGestion AS [Unidad_Gestion.ID_Unidad_Gestion], \r\n            T.Nivel AS [Un" +
                    "idad_Gestion.Nivel], \r\n            T.Nombre AS [Unidad_Gestion.Nombre], \r\n         " +
                    "   T.Codigo AS [Unidad_Gestion.Codigo], \r\n            T.Descripcion AS [Unidad_Gest" +
                    "ion.Descripcion], \r\n            T.UsaTalles AS [Unidad_Gestion.Usa_Talles], \r\n    " +
                    "        T.EsAbstracta AS [Unidad_Gestion.Es_Abstracta], \r\n            T.LargoMaxCod" +
                    "Prod AS [Unidad_Gestion.Largo_Max_Cod_Prod], \r\n            T.LargoMaxTalle AS [Unida" +
                    "d_Gestion.Largo_Max_Talle], \r\n            T.LargoMaxCalidad AS [Unidad_Gestion.Larg" +
                    "o_Max_Calidad], \r\n            T.LargoMaxCodTemporada AS [Unidad_Gestion.Largo_Max_Cod" +
                    "_Temporada], \r\n            T.IDUnidadGestionPadre AS [Unidad_Gestion.ID_Unidad_Gestio" +
                    "n_Padre], \r\n            T.IDUnidadMedidaDefault AS [Unidad_Gestion.ID_Unidad_Medida" +
                    "_Default], \r\n            T.IDTipoProductoDefault AS [Unidad_Gestion.ID_Tipo_Producto_D" +
                    "efault], \r\n            T.UsrCreacion AS [Unidad_Gestion.Usr_Creacion], \r\n           " +
                    " T.FechaCreacion AS [Unidad_Gestion.Fecha_Creacion], \r\n            T.UsrModificacion A" +
                    "S [Unidad_Gestion.Usr_Modificacion], \r\n            T.FechaModificacion AS [Unidad_Gestio" +
                    "n.Fecha_Modificacion], \r\n            T.RowVersion AS [Unidad_Gestion.Row_Version], \r\n  " +
                    "          T.Dato1 AS [Unidad_Gestion.Dato1], \r\n            T.Dato2 AS [Unidad_Gestio" +
                    "n.Dato2], \r\n            T.Dato3 AS [Unidad_Gestion.Dato3], \r\n            T.Dato4 AS " +
                    "[Unidad_Gestion.Dato4], \r\n            T.Dato5 AS [Unidad_Gestion.Dato5], \r\n          " +
                    "  T.Dato6 AS [Unidad_Gestion.Dato6], \r\n            True AS _from0\r\n        FROM IP" +
                    "ointEntities.UnidadGestionSet AS T\r\n    ) AS T1");
            // Keys this view to the Unidad_Gestion extent under the same
            // MileLioModelStoreContainer prefix used by every other method here, even though its
            // query reads from a differently named container.
            return new global::System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Unidad_Gestion", builder.ToString());
        }

    }
}
