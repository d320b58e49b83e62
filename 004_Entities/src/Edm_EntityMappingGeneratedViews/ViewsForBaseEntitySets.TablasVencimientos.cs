/*
 * Supplies the mapping views that turn five conceptual entity sets of MileLioEntities into rows of
 * the matching tables in MileLioModelStoreContainer. Each private GetView method builds one Entity
 * SQL query in a StringBuilder and returns it paired with a store entity set name: the pair's Key
 * names the table and the Value is the query text. Every query has the same two-level shape. An
 * inner SELECT reads one conceptual set, aliased T, and renames each property to a column alias
 * prefixed by the table name; an outer SELECT VALUE then passes those aliases, in order, to the
 * store type's constructor. The methods share no state and can run in any order, and each call
 * builds a fresh string.
 */
using System.Collections.Generic;
using System.Text;
using System.Data.Mapping;
using System.Data.Metadata.Edm;

namespace Edm_EntityMappingGeneratedViews
{
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for FACTURA_VENCIMIENTO from FacturaVencimientoSet with 22 columns;
        /// there is no filter or join, so every entity in the set yields exactly one store row.
        /// </summary>
        private KeyValuePair<string, string> GetView212()
        {
            // 2532 is only the starting capacity. If the appended text is longer the builder grows
            // by itself, and if it is shorter the spare space goes unused, so editing the query
            // never requires changing this number for correctness.
            StringBuilder builder = new StringBuilder(2532);
            // The query opens with a line break; Entity SQL ignores whitespace between tokens, so
            // this only affects the layout of the returned string.
            builder.Append("\r\n");
            // The text after -- is an Entity SQL comment that runs to the end of the line, which
            // is why the \r\n here matters: without it, the constructor call appended next would
            // fall inside the comment and the query would lose its projection.
            builder.Append("    SELECT VALUE -- Constructing FACTURA_VENCIMIENTO\r\n");
            // Constructor arguments are positional, so their order must follow the property order
            // of the store type FACTURA_VENCIMIENTO, and each T1.[...] name must match an alias
            // produced by the inner SELECT below or the query will not resolve.
            builder.Append("        [MileLioModel.Store.FACTURA_VENCIMIENTO](T1.[FACTURA_VENCIMIENTO.ID_FACTURA_VENCIMIENTO], T1.[FACTURA_VENCIMIENTO.ID_FACTURA], T1.[FACTURA_VENCIMIENTO.CUOTA], T1.[FACTURA_VENCIMIENTO.TOTAL_CUOTAS], T1.[FACTURA_VENCIMIENTO.Monto], T1.[FACTURA_VENCIMIENTO.Monto_Pago], T1.[FACTURA_VENCIMIENTO.FECHA_VENCIMIENTO], T1.[FACTURA_VENCIMIENTO.FECHA_GEN_MORA], T1.[FACTURA_VENCIMIENTO.ID_Sucursal_Emision], T1.[FACTURA_VENCIMIENTO.Usr_Creacion], T1.[FACTURA_VENCIMIENTO.Fecha_Creacion], T1.[FACTURA_VENCIMIENTO.Usr_Modificacion], T1.[FACTURA_VENCIMIENTO.Fecha_Modificacion], T1.[FACTURA_VENCIMIENTO.Row_Version], T1.[FACTURA_VENCIMIENTO.Dato1], T1.[FACTURA_VENCIMIENTO.Dato2], T1.[FACTURA_VENCIMIENTO.Dato3], T1.[FACTURA_VENCIMIENTO.Dato4], T1.[FACTURA_VENCIMIENTO.Dato5], T1.[FACTURA_VENCIMIENTO.Dato6], T1.[FACTURA_VENCIMIENTO.FECHA_SALDADO], T1.[FACTURA_VENCIMIENTO.ACTIVE_FOR_REPLICATION])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // Each line renames one conceptual property to a column alias read by the constructor
            // above. Renaming either side therefore means editing both the alias here and the
            // matching T1 argument.
            builder.Append("            T.IDFacturaVencimiento AS [FACTURA_VENCIMIENTO.ID_FACTURA_VENCIMIENTO], \r\n");
            builder.Append("            T.IDFactura AS [FACTURA_VENCIMIENTO.ID_FACTURA], \r\n");
            builder.Append("            T.Cuota AS [FACTURA_VENCIMIENTO.CUOTA], \r\n");
            builder.Append("            T.TotalCuotas AS [FACTURA_VENCIMIENTO.TOTAL_CUOTAS], \r\n");
            builder.Append("            T.Monto AS [FACTURA_VENCIMIENTO.Monto], \r\n");
            builder.Append("            T.MontoPago AS [FACTURA_VENCIMIENTO.Monto_Pago], \r\n");
            builder.Append("            T.FechaVencimiento AS [FACTURA_VENCIMIENTO.FECHA_VENCIMIENTO], \r\n");
            // Here the property and column names differ in wording and not just in underscores:
            // FechaGeneracionDeMora feeds FECHA_GEN_MORA, so searching for one name will not find
            // the other.
            builder.Append("            T.FechaGeneracionDeMora AS [FACTURA_VENCIMIENTO.FECHA_GEN_MORA], \r\n");
            builder.Append("            T.IDSucursalEmision AS [FACTURA_VENCIMIENTO.ID_Sucursal_Emision], \r\n");
            builder.Append("            T.UsrCreacion AS [FACTURA_VENCIMIENTO.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [FACTURA_VENCIMIENTO.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [FACTURA_VENCIMIENTO.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [FACTURA_VENCIMIENTO.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [FACTURA_VENCIMIENTO.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [FACTURA_VENCIMIENTO.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [FACTURA_VENCIMIENTO.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [FACTURA_VENCIMIENTO.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [FACTURA_VENCIMIENTO.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [FACTURA_VENCIMIENTO.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [FACTURA_VENCIMIENTO.Dato6], \r\n");
            // FECHA_SALDADO comes after the Dato columns in both the select list and the
            // constructor call; the two lists must stay in step.
            builder.Append("            T.FechaSaldado AS [FACTURA_VENCIMIENTO.FECHA_SALDADO], \r\n");
            // The trailing comma is required because the _from0 marker follows as the final item
            // of the select list.
            builder.Append("            T.ActiveForReplication AS [FACTURA_VENCIMIENTO.ACTIVE_FOR_REPLICATION], \r\n");
            // _from0 is a constant True and the outer constructor never reads it; it stays
            // constant because the view reads only one source set.
            builder.Append("            True AS _from0\r\n");
            // The alias T is the prefix used by every property reference in the select list above.
            builder.Append("        FROM MileLioEntities.FacturaVencimientoSet AS T\r\n");
            // No line break follows the closing alias, so the returned string ends at T1.
            builder.Append("    ) AS T1");
            // The key is the store entity set qualified by its container name and must name the
            // set that holds the constructed type; the value is the finished query text.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.FACTURA_VENCIMIENTO", builder.ToString());
        }
        /// <summary>
        /// Builds the view for RECIBO_VENCIMIENTO_PAGO from ReciboVencimientoPagoSet with 20
        /// columns, using the same shape and the same ordering and alias rules as the
        /// FACTURA_VENCIMIENTO view.
        /// </summary>
        private KeyValuePair<string, string> GetView213()
        {
            // 2556 characters is a little more than the previous view; as there, it only sizes the
            // first allocation.
            StringBuilder builder = new StringBuilder(2556);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing RECIBO_VENCIMIENTO_PAGO\r\n");
            builder.Append("        [MileLioModel.Store.RECIBO_VENCIMIENTO_PAGO](T1.[RECIBO_VENCIMIENTO_PAGO.ID_RECIBO_VENCIMIENTO], T1.[RECIBO_VENCIMIENTO_PAGO.ID_RECIBO], T1.[RECIBO_VENCIMIENTO_PAGO.ID_VENCIMIENTO], T1.[RECIBO_VENCIMIENTO_PAGO.ID_VENCIMIENTO_COMPRA], T1.[RECIBO_VENCIMIENTO_PAGO.Monto_Pago], T1.[RECIBO_VENCIMIENTO_PAGO.Importe_Descuento], T1.[RECIBO_VENCIMIENTO_PAGO.Valor_Cotizacion], T1.[RECIBO_VENCIMIENTO_PAGO.ID_Sucursal_Emision], T1.[RECIBO_VENCIMIENTO_PAGO.Usr_Creacion], T1.[RECIBO_VENCIMIENTO_PAGO.Fecha_Creacion], T1.[RECIBO_VENCIMIENTO_PAGO.Usr_Modificacion], T1.[RECIBO_VENCIMIENTO_PAGO.Fecha_Modificacion], T1.[RECIBO_VENCIMIENTO_PAGO.Row_Version], T1.[RECIBO_VENCIMIENTO_PAGO.Dato1], T1.[RECIBO_VENCIMIENTO_PAGO.Dato2], T1.[RECIBO_VENCIMIENTO_PAGO.Dato3], T1.[RECIBO_VENCIMIENTO_PAGO.Dato4], T1.[RECIBO_VENCIMIENTO_PAGO.Dato5], T1.[RECIBO_VENCIMIENTO_PAGO.Dato6], T1.[RECIBO_VENCIMIENTO_PAGO.ACTIVE_FOR_REPLICATION])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // The key column ID_RECIBO_VENCIMIENTO is fed from IDReciboVencimientoPago, so the
            // column and property names do not line up word for word.
            builder.Append("            T.IDReciboVencimientoPago AS [RECIBO_VENCIMIENTO_PAGO.ID_RECIBO_VENCIMIENTO], \r\n");
            builder.Append("            T.IDRecibo AS [RECIBO_VENCIMIENTO_PAGO.ID_RECIBO], \r\n");
            // IDVencimiento and IDVencimientoCompra each map to their own column; the view passes
            // both through as they are and derives neither from the other.
            builder.Append("            T.IDVencimiento AS [RECIBO_VENCIMIENTO_PAGO.ID_VENCIMIENTO], \r\n");
            builder.Append("            T.IDVencimientoCompra AS [RECIBO_VENCIMIENTO_PAGO.ID_VENCIMIENTO_COMPRA], \r\n");
            builder.Append("            T.MontoPago AS [RECIBO_VENCIMIENTO_PAGO.Monto_Pago], \r\n");
            builder.Append("            T.ImporteDescuento AS [RECIBO_VENCIMIENTO_PAGO.Importe_Descuento], \r\n");
            builder.Append("            T.ValorCotizacion AS [RECIBO_VENCIMIENTO_PAGO.Valor_Cotizacion], \r\n");
            builder.Append("            T.IDSucursalEmision AS [RECIBO_VENCIMIENTO_PAGO.ID_Sucursal_Emision], \r\n");
            builder.Append("            T.UsrCreacion AS [RECIBO_VENCIMIENTO_PAGO.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [RECIBO_VENCIMIENTO_PAGO.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [RECIBO_VENCIMIENTO_PAGO.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [RECIBO_VENCIMIENTO_PAGO.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [RECIBO_VENCIMIENTO_PAGO.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [RECIBO_VENCIMIENTO_PAGO.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [RECIBO_VENCIMIENTO_PAGO.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [RECIBO_VENCIMIENTO_PAGO.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [RECIBO_VENCIMIENTO_PAGO.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [RECIBO_VENCIMIENTO_PAGO.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [RECIBO_VENCIMIENTO_PAGO.Dato6], \r\n");
            // ACTIVE_FOR_REPLICATION is the last real column, just before the _from0 marker,
            // matching the last constructor argument.
            builder.Append("            T.ActiveForReplication AS [RECIBO_VENCIMIENTO_PAGO.ACTIVE_FOR_REPLICATION], \r\n");
            builder.Append("            True AS _from0\r\n");
            // Only this set is read; there is no join to any invoice or receipt set, so the
            // foreign key values are copied as they are.
            builder.Append("        FROM MileLioEntities.ReciboVencimientoPagoSet AS T\r\n");
            builder.Append("    ) AS T1");
            // Keyed by the qualified store set RECIBO_VENCIMIENTO_PAGO, which must agree with the
            // type named in the constructor.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.RECIBO_VENCIMIENTO_PAGO", builder.ToString());
        }
        /// <summary>
        /// Builds the view for CUPON_PROMO with 27 columns. Unlike the other views, its source set
        /// has the same name as the table rather than a name ending in Set.
        /// </summary>
        private KeyValuePair<string, string> GetView214()
        {
            StringBuilder builder = new StringBuilder(2637);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing CUPON_PROMO\r\n");
            // Here ACTIVE_FOR_REPLICATION sits tenth, between ID_Sucursal_Emision and ID_REPORTE,
            // and Fecha_Enviado and Propiedad_Promo come after the Dato columns. The argument
            // order follows whatever this store type declares, not a pattern shared across tables.
            builder.Append("        [MileLioModel.Store.CUPON_PROMO](T1.[CUPON_PROMO.ID_CUPON_PROMO], T1.[CUPON_PROMO.Mail_Enviado], T1.[CUPON_PROMO.ID_CLIENTE], T1.[CUPON_PROMO.VENCIMIENTO], T1.[CUPON_PROMO.Fecha_uso], T1.[CUPON_PROMO.Valor_Importe], T1.[CUPON_PROMO.ID_Moneda_Importe], T1.[CUPON_PROMO.Valor_Dto], T1.[CUPON_PROMO.ID_Sucursal_Emision], T1.[CUPON_PROMO.ACTIVE_FOR_REPLICATION], T1.[CUPON_PROMO.ID_REPORTE], T1.[CUPON_PROMO.ID_DOCUMENTO_USO], T1.[CUPON_PROMO.ID_Usuario_Generacion], T1.[CUPON_PROMO.Texto_Cupon], T1.[CUPON_PROMO.Usr_Creacion], T1.[CUPON_PROMO.Fecha_Creacion], T1.[CUPON_PROMO.Usr_Modificacion], T1.[CUPON_PROMO.Fecha_Modificacion], T1.[CUPON_PROMO.Row_Version], T1.[CUPON_PROMO.Dato1], T1.[CUPON_PROMO.Dato2], T1.[CUPON_PROMO.Dato3], T1.[CUPON_PROMO.Dato4], T1.[CUPON_PROMO.Dato5], T1.[CUPON_PROMO.Dato6], T1.[CUPON_PROMO.Fecha_Enviado], T1.[CUPON_PROMO.Propiedad_Promo])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDCuponPromo AS [CUPON_PROMO.ID_CUPON_PROMO], \r\n");
            builder.Append("            T.MailEnviado AS [CUPON_PROMO.Mail_Enviado], \r\n");
            builder.Append("            T.IDCliente AS [CUPON_PROMO.ID_CLIENTE], \r\n");
            builder.Append("            T.Vencimiento AS [CUPON_PROMO.VENCIMIENTO], \r\n");
            builder.Append("            T.FechaUso AS [CUPON_PROMO.Fecha_uso], \r\n");
            builder.Append("            T.ValorImporte AS [CUPON_PROMO.Valor_Importe], \r\n");
            builder.Append("            T.IDMonedaImporte AS [CUPON_PROMO.ID_Moneda_Importe], \r\n");
            builder.Append("            T.ValorDto AS [CUPON_PROMO.Valor_Dto], \r\n");
            builder.Append("            T.IDSucursalEmision AS [CUPON_PROMO.ID_Sucursal_Emision], \r\n");
            builder.Append("            T.ActiveForReplication AS [CUPON_PROMO.ACTIVE_FOR_REPLICATION], \r\n");
            // ID_REPORTE is fed from IDReporteLayout, another case where the column and property
            // names differ in more than formatting.
            builder.Append("            T.IDReporteLayout AS [CUPON_PROMO.ID_REPORTE], \r\n");
            builder.Append("            T.IDDocumentoUso AS [CUPON_PROMO.ID_DOCUMENTO_USO], \r\n");
            builder.Append("            T.IDUsuarioGeneracion AS [CUPON_PROMO.ID_Usuario_Generacion], \r\n");
            builder.Append("            T.TextoCupon AS [CUPON_PROMO.Texto_Cupon], \r\n");
            builder.Append("            T.UsrCreacion AS [CUPON_PROMO.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [CUPON_PROMO.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [CUPON_PROMO.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [CUPON_PROMO.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [CUPON_PROMO.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [CUPON_PROMO.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [CUPON_PROMO.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [CUPON_PROMO.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [CUPON_PROMO.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [CUPON_PROMO.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [CUPON_PROMO.Dato6], \r\n");
            builder.Append("            T.FechaEnviado AS [CUPON_PROMO.Fecha_Enviado], \r\n");
            builder.Append("            T.PropiedadPromo AS [CUPON_PROMO.Propiedad_Promo], \r\n");
            // The marker is again a constant and is not among the 27 constructor arguments.
            builder.Append("            True AS _from0\r\n");
            // The source is MileLioEntities.CUPON_PROMO, the only set in these views whose name is
            // not the entity name plus Set.
            builder.Append("        FROM MileLioEntities.CUPON_PROMO AS T\r\n");
            builder.Append("    ) AS T1");
            // The key and the constructed type both use CUPON_PROMO; changing the table name means
            // updating both strings.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.CUPON_PROMO", builder.ToString());
        }
        /// <summary>
        /// Builds the view for C_Factura_Compra_Linea with 31 columns. This view and the next carry
        /// no ACTIVE_FOR_REPLICATION column, so their column lists end with the Dato fields.
        /// </summary>
        private KeyValuePair<string, string> GetView215()
        {
            // 3709 is larger than the earlier views because of the longer column list and the
            // longer table prefix repeated on each alias.
            StringBuilder builder = new StringBuilder(3709);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing C_Factura_Compra_Linea\r\n");
            builder.Append("        [MileLioModel.Store.C_Factura_Compra_Linea](T1.[C_Factura_Compra_Linea.ID_Factura_C_Linea], T1.[C_Factura_Compra_Linea.ID_Factura_Compra], T1.[C_Factura_Compra_Linea.ID_SKU_Empresa], T1.[C_Factura_Compra_Linea.Cantidad], T1.[C_Factura_Compra_Linea.Descuento1], T1.[C_Factura_Compra_Linea.Descuento2], T1.[C_Factura_Compra_Linea.Descuento3], T1.[C_Factura_Compra_Linea.Ptaje_Total_Dto], T1.[C_Factura_Compra_Linea.Precio_Unitario_Lista], T1.[C_Factura_Compra_Linea.Precio_Unitario], T1.[C_Factura_Compra_Linea.Impuesto], T1.[C_Factura_Compra_Linea.Comentario], T1.[C_Factura_Compra_Linea.Texto_Linea], T1.[C_Factura_Compra_Linea.Codigo_Escaneado], T1.[C_Factura_Compra_Linea.Total_Linea], T1.[C_Factura_Compra_Linea.ID_Unidad_Venta], T1.[C_Factura_Compra_Linea.Precio_Manual], T1.[C_Factura_Compra_Linea.Texto_Lote], T1.[C_Factura_Compra_Linea.Nro_Orden_Compra], T1.[C_Factura_Compra_Linea.Alerta_Precio_Enviada], T1.[C_Factura_Compra_Linea.Usr_Creacion], T1.[C_Factura_Compra_Linea.Fecha_Creacion], T1.[C_Factura_Compra_Linea.Usr_Modificacion], T1.[C_Factura_Compra_Linea.Fecha_Modificacion], T1.[C_Factura_Compra_Linea.Row_Version], T1.[C_Factura_Compra_Linea.Dato1], T1.[C_Factura_Compra_Linea.Dato2], T1.[C_Factura_Compra_Linea.Dato3], T1.[C_Factura_Compra_Linea.Dato4], T1.[C_Factura_Compra_Linea.Dato5], T1.[C_Factura_Compra_Linea.Dato6])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // The key column name ID_Factura_C_Linea is shorter than the property
            // IDFacturaCompraLinea that feeds it.
            builder.Append("            T.IDFacturaCompraLinea AS [C_Factura_Compra_Linea.ID_Factura_C_Linea], \r\n");
            builder.Append("            T.IDFacturaCompra AS [C_Factura_Compra_Linea.ID_Factura_Compra], \r\n");
            builder.Append("            T.IDSKUEmpresa AS [C_Factura_Compra_Linea.ID_SKU_Empresa], \r\n");
            builder.Append("            T.Cantidad AS [C_Factura_Compra_Linea.Cantidad], \r\n");
            builder.Append("            T.Descuento1 AS [C_Factura_Compra_Linea.Descuento1], \r\n");
            builder.Append("            T.Descuento2 AS [C_Factura_Compra_Linea.Descuento2], \r\n");
            builder.Append("            T.Descuento3 AS [C_Factura_Compra_Linea.Descuento3], \r\n");
            // Ptaje_Total_Dto and Total_Linea are copied as stored values; the view computes
            // nothing from Descuento1 to Descuento3, Cantidad or the unit prices.
            builder.Append("            T.PtajeTotalDto AS [C_Factura_Compra_Linea.Ptaje_Total_Dto], \r\n");
            builder.Append("            T.PrecioUnitarioLista AS [C_Factura_Compra_Linea.Precio_Unitario_Lista], \r\n");
            builder.Append("            T.PrecioUnitario AS [C_Factura_Compra_Linea.Precio_Unitario], \r\n");
            builder.Append("            T.Impuesto AS [C_Factura_Compra_Linea.Impuesto], \r\n");
            builder.Append("            T.Comentario AS [C_Factura_Compra_Linea.Comentario], \r\n");
            builder.Append("            T.TextoLinea AS [C_Factura_Compra_Linea.Texto_Linea], \r\n");
            builder.Append("            T.CodigoEscaneado AS [C_Factura_Compra_Linea.Codigo_Escaneado], \r\n");
            builder.Append("            T.TotalLinea AS [C_Factura_Compra_Linea.Total_Linea], \r\n");
            builder.Append("            T.IDUnidadVenta AS [C_Factura_Compra_Linea.ID_Unidad_Venta], \r\n");
            // Precio_Manual is passed through like any other column; the view does not choose
            // between it and Precio_Unitario.
            builder.Append("            T.PrecioManual AS [C_Factura_Compra_Linea.Precio_Manual], \r\n");
            builder.Append("            T.TextoLote AS [C_Factura_Compra_Linea.Texto_Lote], \r\n");
            builder.Append("            T.NroOrdenCompra AS [C_Factura_Compra_Linea.Nro_Orden_Compra], \r\n");
            builder.Append("            T.AlertaPrecioEnviada AS [C_Factura_Compra_Linea.Alerta_Precio_Enviada], \r\n");
            builder.Append("            T.UsrCreacion AS [C_Factura_Compra_Linea.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [C_Factura_Compra_Linea.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [C_Factura_Compra_Linea.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [C_Factura_Compra_Linea.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [C_Factura_Compra_Linea.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [C_Factura_Compra_Linea.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [C_Factura_Compra_Linea.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [C_Factura_Compra_Linea.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [C_Factura_Compra_Linea.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [C_Factura_Compra_Linea.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [C_Factura_Compra_Linea.Dato6], \r\n");
            // As in the other views, the constant marker closes the select list and no constructor
            // argument reads it.
            builder.Append("            True AS _from0\r\n");
            // Lines are read from FacturaCompraLineaSet alone; the view does not join to the
            // purchase invoice set, so ID_Factura_Compra is copied as stored.
            builder.Append("        FROM MileLioEntities.FacturaCompraLineaSet AS T\r\n");
            builder.Append("    ) AS T1");
            // Keyed by the qualified store set C_Factura_Compra_Linea.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.C_Factura_Compra_Linea", builder.ToString());
        }
        /// <summary>
        /// Builds the view for C_Factura_Compra_Medio_Pago from FacturaCompraMedioPagoSet with 29
        /// columns, one store row per payment entity.
        /// </summary>
        private KeyValuePair<string, string> GetView216()
        {
            // 3865 is the largest capacity here even though this view has two fewer columns than
            // the 31-column line view. The 27-character table name C_Factura_Compra_Medio_Pago is
            // repeated in every alias and argument, against 22 characters for
            // C_Factura_Compra_Linea, so capacity tracks text length rather than column count.
            StringBuilder builder = new StringBuilder(3865);
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing C_Factura_Compra_Medio_Pago\r\n");
            builder.Append("        [MileLioModel.Store.C_Factura_Compra_Medio_Pago](T1.[C_Factura_Compra_Medio_Pago.ID_Factura_C_Medio_pago], T1.[C_Factura_Compra_Medio_Pago.Monto], T1.[C_Factura_Compra_Medio_Pago.ID_Factura_Compra], T1.[C_Factura_Compra_Medio_Pago.ID_Moneda], T1.[C_Factura_Compra_Medio_Pago.Valor_Cotizacion], T1.[C_Factura_Compra_Medio_Pago.ID_Tipo_Medio_Pago], T1.[C_Factura_Compra_Medio_Pago.Descripcion], T1.[C_Factura_Compra_Medio_Pago.ID_CHEQUE_EMITIDO], T1.[C_Factura_Compra_Medio_Pago.ID_CHEQUE_RECIBIDO], T1.[C_Factura_Compra_Medio_Pago.Cheque_Titular], T1.[C_Factura_Compra_Medio_Pago.Cheque_Numero], T1.[C_Factura_Compra_Medio_Pago.Cheque_Serie], T1.[C_Factura_Compra_Medio_Pago.Cheque_ID_Banco], T1.[C_Factura_Compra_Medio_Pago.Cheque_Fecha], T1.[C_Factura_Compra_Medio_Pago.Comentarios], T1.[C_Factura_Compra_Medio_Pago.ID_Tarjeta_Credito], T1.[C_Factura_Compra_Medio_Pago.Tarjeta_Credito_Numero], T1.[C_Factura_Compra_Medio_Pago.Tarjeta_Credito_Titular], T1.[C_Factura_Compra_Medio_Pago.Usr_Creacion], T1.[C_Factura_Compra_Medio_Pago.Fecha_Creacion], T1.[C_Factura_Compra_Medio_Pago.Usr_Modificacion], T1.[C_Factura_Compra_Medio_Pago.Fecha_Modificacion], T1.[C_Factura_Compra_Medio_Pago.Row_Version], T1.[C_Factura_Compra_Medio_Pago.Dato1], T1.[C_Factura_Compra_Medio_Pago.Dato2], T1.[C_Factura_Compra_Medio_Pago.Dato3], T1.[C_Factura_Compra_Medio_Pago.Dato4], T1.[C_Factura_Compra_Medio_Pago.Dato5], T1.[C_Factura_Compra_Medio_Pago.Dato6])\r\n");
            builder.Append("    FROM (\r\n");
            builder.Append("        SELECT \r\n");
            // IDFacturaCMedioPago fills ID_Factura_C_Medio_pago, whose last word keeps a lowercase
            // p; the alias here and the constructor argument must be spelled the same way.
            builder.Append("            T.IDFacturaCMedioPago AS [C_Factura_Compra_Medio_Pago.ID_Factura_C_Medio_pago], \r\n");
            builder.Append("            T.Monto AS [C_Factura_Compra_Medio_Pago.Monto], \r\n");
            builder.Append("            T.IDFacturaCompra AS [C_Factura_Compra_Medio_Pago.ID_Factura_Compra], \r\n");
            builder.Append("            T.IDMoneda AS [C_Factura_Compra_Medio_Pago.ID_Moneda], \r\n");
            builder.Append("            T.ValorCotizacion AS [C_Factura_Compra_Medio_Pago.Valor_Cotizacion], \r\n");
            builder.Append("            T.IDTipoMedioPago AS [C_Factura_Compra_Medio_Pago.ID_Tipo_Medio_Pago], \r\n");
            builder.Append("            T.Descripcion AS [C_Factura_Compra_Medio_Pago.Descripcion], \r\n");
            // Cheque and card columns are all projected side by side; the view applies no rule
            // about which kind of payment a row uses, so every row carries all of these columns.
            builder.Append("            T.IDChequeEmitido AS [C_Factura_Compra_Medio_Pago.ID_CHEQUE_EMITIDO], \r\n");
            builder.Append("            T.IDChequeRecibido AS [C_Factura_Compra_Medio_Pago.ID_CHEQUE_RECIBIDO], \r\n");
            builder.Append("            T.ChequeTitular AS [C_Factura_Compra_Medio_Pago.Cheque_Titular], \r\n");
            builder.Append("            T.ChequeNumero AS [C_Factura_Compra_Medio_Pago.Cheque_Numero], \r\n");
            builder.Append("            T.ChequeSerie AS [C_Factura_Compra_Medio_Pago.Cheque_Serie], \r\n");
            // Cheque_ID_Banco is fed from ChequeIDBanco, with the words in a different order from
            // the pattern of the other ID columns.
            builder.Append("            T.ChequeIDBanco AS [C_Factura_Compra_Medio_Pago.Cheque_ID_Banco], \r\n");
            builder.Append("            T.ChequeFecha AS [C_Factura_Compra_Medio_Pago.Cheque_Fecha], \r\n");
            builder.Append("            T.Comentarios AS [C_Factura_Compra_Medio_Pago.Comentarios], \r\n");
            builder.Append("            T.IDTarjetaCredito AS [C_Factura_Compra_Medio_Pago.ID_Tarjeta_Credito], \r\n");
            builder.Append("            T.TarjetaCreditoNumero AS [C_Factura_Compra_Medio_Pago.Tarjeta_Credito_Numero], \r\n");
            builder.Append("            T.TarjetaCreditoTitular AS [C_Factura_Compra_Medio_Pago.Tarjeta_Credito_Titular], \r\n");
            builder.Append("            T.UsrCreacion AS [C_Factura_Compra_Medio_Pago.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [C_Factura_Compra_Medio_Pago.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [C_Factura_Compra_Medio_Pago.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [C_Factura_Compra_Medio_Pago.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [C_Factura_Compra_Medio_Pago.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [C_Factura_Compra_Medio_Pago.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [C_Factura_Compra_Medio_Pago.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [C_Factura_Compra_Medio_Pago.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [C_Factura_Compra_Medio_Pago.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [C_Factura_Compra_Medio_Pago.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [C_Factura_Compra_Medio_Pago.Dato6], \r\n");
            builder.Append("            True AS _from0\r\n");
            // Only FacturaCompraMedioPagoSet is read, with no filter, so the number of rows equals
            // the number of entities in that set.
            builder.Append("        FROM MileLioEntities.FacturaCompraMedioPagoSet AS T\r\n");
            builder.Append("    ) AS T1");
            // Keyed by the qualified store set C_Factura_Compra_Medio_Pago; the value is the
            // complete query ending at the T1 alias.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.C_Factura_Compra_Medio_Pago", builder.ToString());
        }
    }
}
