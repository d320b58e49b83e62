/*
 * Supplies Entity Framework with ready-made mapping views: each private method returns a pair
 * whose key is "container.EntitySet" and whose value is an Entity SQL query that reads one store
 * table and turns each row into an entity. Every query has two layers. An inner SELECT renames
 * each store column to an alias of the form Entity_Property. The outer SELECT VALUE then passes
 * those aliases, by position, to the entity type's constructor. The methods keep no fields and
 * depend on no call order, and the class is partial, so these views sit beside other members of
 * the same EntityViewContainer.
 */
namespace Edm_EntityMappingGeneratedViews
{
    
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {

        /// <summary>
        /// Maps the LiquidacionSKU entity set onto the Liquidacion_SKU store table and returns the
        /// set name paired with its query text.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView317()
        {
            // The constructor takes 15 arguments in this order: the id, Precio, two foreign-key
            // ids, the four audit columns, Dato1 to Dato6 and RowVersion. Entity SQL matches
            // constructor arguments by position, not by alias name, so the order must follow the
            // entity type's property order. If two arguments are swapped, the query either fails
            // to parse or, when both have the same type, quietly fills the wrong property. For
            // example, swapping Precio with IDLiquidacionProducto would load the product id as the
            // price.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LiquidacionSKUSet", @"
    SELECT VALUE -- Constructing LiquidacionSKUSet
        [MileLioModel.LiquidacionSKU](T1.LiquidacionSKU_IDLiquidacionSKU, T1.LiquidacionSKU_Precio, T1.LiquidacionSKU_IDLiquidacionProducto, T1.LiquidacionSKU_IDSKUEmpresa, T1.LiquidacionSKU_UsrCreacion, T1.LiquidacionSKU_FechaCreacion, T1.LiquidacionSKU_UsrModificacion, T1.LiquidacionSKU_FechaModificacion, T1.LiquidacionSKU_Dato1, T1.LiquidacionSKU_Dato2, T1.LiquidacionSKU_Dato3, T1.LiquidacionSKU_Dato4, T1.LiquidacionSKU_Dato5, T1.LiquidacionSKU_Dato6, T1.LiquidacionSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Liquidacion_SKU AS LiquidacionSKU_IDLiquidacionSKU, 
            T.Precio AS LiquidacionSKU_Precio, 
            T.ID_Liquidacion_Producto AS LiquidacionSKU_IDLiquidacionProducto, 
            T.ID_SKU_Empresa AS LiquidacionSKU_IDSKUEmpresa, 
            T.Usr_Creacion AS LiquidacionSKU_UsrCreacion, 
            T.Fecha_Creacion AS LiquidacionSKU_FechaCreacion, 
            T.Usr_Modificacion AS LiquidacionSKU_UsrModificacion, 
            T.Fecha_Modificacion AS LiquidacionSKU_FechaModificacion, 
            T.Dato1 AS LiquidacionSKU_Dato1, 
            T.Dato2 AS LiquidacionSKU_Dato2, 
            T.Dato3 AS LiquidacionSKU_Dato3, 
            T.Dato4 AS LiquidacionSKU_Dato4, 
            T.Dato5 AS LiquidacionSKU_Dato5, 
            T.Dato6 AS LiquidacionSKU_Dato6, 
            T.Row_Version AS LiquidacionSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Liquidacion_SKU AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the ListaPrecio entity set onto the Lista_Precio table. It is the widest view here,
        /// with 27 constructor arguments, and it is the only one that builds its text through a
        /// StringBuilder instead of returning a literal directly.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView318()
        {
            // The number passed in only sets the builder's starting capacity. If the appended text
            // is longer, the builder grows, so the returned string does not depend on this value.
            global::System.Text.StringBuilder builder = new System.Text.StringBuilder(2394);
            // Some properties do not share their column's name: Estado, Tipo_Lista, Tipo_Precios
            // and Tipo_Redondeo feed tEstado, tTipoLista, tTipoPrecios and tTipoRedondeo, and
            // ID_Lista_Precio_Base feeds IDListaBase. The entity-side alias is the one the outer
            // constructor reads, so renaming a property means changing both the alias here and its
            // position in the constructor list. After RowVersion come three trailing arguments,
            // Borrado, ActiveForReplication (read from ACTIVE_FOR_REPLICATION) and Activa, and
            // they must stay in that order.
            builder.Append(@"
    SELECT VALUE -- Constructing ListaPrecioSet
        [MileLioModel.ListaPrecio](T1.ListaPrecio_IDListaPrecio, T1.ListaPrecio_Nombre, T1.ListaPrecio_Descripcion, T1.ListaPrecio_IDEmpresa, T1.ListaPrecio_tEstado, T1.ListaPrecio_tTipoLista, T1.ListaPrecio_tTipoPrecios, T1.ListaPrecio_tTipoRedondeo, T1.ListaPrecio_ColorFuente, T1.ListaPrecio_ColorFondo, T1.ListaPrecio_IDListaBase, T1.ListaPrecio_IDMoneda, T1.ListaPrecio_IDTemporada, T1.ListaPrecio_UsrCreacion, T1.ListaPrecio_FechaCreacion, T1.ListaPrecio_UsrModificacion, T1.ListaPrecio_FechaModificacion, T1.ListaPrecio_Dato1, T1.ListaPrecio_Dato2, T1.ListaPrecio_Dato3, T1.ListaPrecio_Dato4, T1.ListaPrecio_Dato5, T1.ListaPrecio_Dato6, T1.ListaPrecio_RowVersion, T1.ListaPrecio_Borrado, T1.ListaPrecio_ActiveForReplication, T1.ListaPrecio_Activa)
    FROM (
        SELECT 
            T.ID_Lista_Precio AS ListaPrecio_IDListaPrecio, 
            T.Nombre AS ListaPrecio_Nombre, 
            T.Descripcion AS ListaPrecio_Descripcion, 
            T.ID_Empresa AS ListaPrecio_IDEmpresa, 
            T.Estado AS ListaPrecio_tEstado, 
            T.Tipo_Lista AS ListaPrecio_tTipoLista, 
            T.Tipo_Precios AS ListaPrecio_tTipoPrecios, 
            T.Tipo_Redondeo AS ListaPrecio_tTipoRedondeo, 
            T.Color_Fuente AS ListaPrecio_ColorFuente, 
            T.Color_Fondo AS ListaPrecio_ColorFondo, 
            T.ID_Lista_Precio_Base AS ListaPrecio_IDListaBase, 
            T.ID_Moneda AS ListaPrecio_IDMoneda, 
            T.ID_Temporada AS ListaPrecio_IDTemporada, 
            T.Usr_Creacion AS ListaPrecio_UsrCreacion, 
            T.Fecha_Creacion AS ListaPrecio_FechaCreacion, 
            T.Usr_Modificacion AS ListaPrecio_UsrModificacion, 
            T.Fecha_Modificacion AS ListaPrecio_FechaModificacion, 
            T.Dato1 AS ListaPrecio_Dato1, 
            T.Dato2 AS ListaPrecio_Dato2, 
            T.Dato3 AS ListaPrecio_Dato3, 
            T.Dato4 AS ListaPrecio_Dato4, 
            T.Dato5 AS ListaPrecio_Dato5, 
            T.Dato6 AS ListaPrecio_Dato6, 
            T.Row_Version AS ListaPrecio_RowVersion, 
            T.Borrado AS ListaPrecio_Borrado, 
            T.ACTIVE_FOR_REPLICATION AS ListaPrecio_ActiveForReplication, 
            T.Activa AS ListaPrecio_Activa, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lista_Precio AS T
    ) AS T1");
            // The key names the entity set, prefixed by its container. The builder is turned into
            // a string only here, after the single Append, so the value holds exactly the query
            // text above.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioSet", builder.ToString());
        }

        /// <summary>
        /// Maps the ListaPrecioBase entity set onto the Lista_Precio_Base table, returning the set
        /// name and the query as one pair.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView319()
        {
            // The first argument is this row's own id, read from ID_Lista_Precio_Base. The second
            // is ID_Lista_Precio. Both are integers-or-ids of like shape, so keeping them in this
            // order matters: a swap could pass parsing and silently exchange the two values. After
            // them come the audit columns, Dato1 to Dato6 and RowVersion, 13 arguments in all.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioBaseSet", @"
    SELECT VALUE -- Constructing ListaPrecioBaseSet
        [MileLioModel.ListaPrecioBase](T1.ListaPrecioBase_IDListaPrecioBase, T1.ListaPrecioBase_IDListaPrecio, T1.ListaPrecioBase_UsrCreacion, T1.ListaPrecioBase_FechaCreacion, T1.ListaPrecioBase_UsrModificacion, T1.ListaPrecioBase_FechaModificacion, T1.ListaPrecioBase_Dato1, T1.ListaPrecioBase_Dato2, T1.ListaPrecioBase_Dato3, T1.ListaPrecioBase_Dato4, T1.ListaPrecioBase_Dato5, T1.ListaPrecioBase_Dato6, T1.ListaPrecioBase_RowVersion)
    FROM (
        SELECT 
            T.ID_Lista_Precio_Base AS ListaPrecioBase_IDListaPrecioBase, 
            T.ID_Lista_Precio AS ListaPrecioBase_IDListaPrecio, 
            T.Usr_Creacion AS ListaPrecioBase_UsrCreacion, 
            T.Fecha_Creacion AS ListaPrecioBase_FechaCreacion, 
            T.Usr_Modificacion AS ListaPrecioBase_UsrModificacion, 
            T.Fecha_Modificacion AS ListaPrecioBase_FechaModificacion, 
            T.Dato1 AS ListaPrecioBase_Dato1, 
            T.Dato2 AS ListaPrecioBase_Dato2, 
            T.Dato3 AS ListaPrecioBase_Dato3, 
            T.Dato4 AS ListaPrecioBase_Dato4, 
            T.Dato5 AS ListaPrecioBase_Dato5, 
            T.Dato6 AS ListaPrecioBase_Dato6, 
            T.Row_Version AS ListaPrecioBase_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lista_Precio_Base AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the ListaPrecioSucursal entity set onto the Lista_Precio_Sucursal table, returning
        /// the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView320()
        {
            // Vigencia_Desde and Vigencia_Hasta are read straight after the id and become
            // VigenciaDesde and VigenciaHasta. The column Orden_busqueda keeps its lower-case b in
            // the alias Ordenbusqueda, and the constructor expects that exact spelling. The view
            // copies values unchanged and applies no filter, so any date range is returned exactly
            // as the table holds it. There are 17 arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioSucursalSet", @"
    SELECT VALUE -- Constructing ListaPrecioSucursalSet
        [MileLioModel.ListaPrecioSucursal](T1.ListaPrecioSucursal_IDListaPrecioSucursal, T1.ListaPrecioSucursal_VigenciaDesde, T1.ListaPrecioSucursal_VigenciaHasta, T1.ListaPrecioSucursal_IDListaPrecio, T1.ListaPrecioSucursal_IDSucursal, T1.ListaPrecioSucursal_Ordenbusqueda, T1.ListaPrecioSucursal_UsrCreacion, T1.ListaPrecioSucursal_FechaCreacion, T1.ListaPrecioSucursal_UsrModificacion, T1.ListaPrecioSucursal_FechaModificacion, T1.ListaPrecioSucursal_Dato1, T1.ListaPrecioSucursal_Dato2, T1.ListaPrecioSucursal_Dato3, T1.ListaPrecioSucursal_Dato4, T1.ListaPrecioSucursal_Dato5, T1.ListaPrecioSucursal_Dato6, T1.ListaPrecioSucursal_RowVersion)
    FROM (
        SELECT 
            T.ID_Lista_Precio_Sucursal AS ListaPrecioSucursal_IDListaPrecioSucursal, 
            T.Vigencia_Desde AS ListaPrecioSucursal_VigenciaDesde, 
            T.Vigencia_Hasta AS ListaPrecioSucursal_VigenciaHasta, 
            T.ID_Lista_Precio AS ListaPrecioSucursal_IDListaPrecio, 
            T.ID_Sucursal AS ListaPrecioSucursal_IDSucursal, 
            T.Orden_busqueda AS ListaPrecioSucursal_Ordenbusqueda, 
            T.Usr_Creacion AS ListaPrecioSucursal_UsrCreacion, 
            T.Fecha_Creacion AS ListaPrecioSucursal_FechaCreacion, 
            T.Usr_Modificacion AS ListaPrecioSucursal_UsrModificacion, 
            T.Fecha_Modificacion AS ListaPrecioSucursal_FechaModificacion, 
            T.Dato1 AS ListaPrecioSucursal_Dato1, 
            T.Dato2 AS ListaPrecioSucursal_Dato2, 
            T.Dato3 AS ListaPrecioSucursal_Dato3, 
            T.Dato4 AS ListaPrecioSucursal_Dato4, 
            T.Dato5 AS ListaPrecioSucursal_Dato5, 
            T.Dato6 AS ListaPrecioSucursal_Dato6, 
            T.Row_Version AS ListaPrecioSucursal_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lista_Precio_Sucursal AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the ListaPrecioUsrsAut entity set onto the Lista_Precio_Usrs_Aut table, returning
        /// the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView321()
        {
            // Unlike the other views, this one reads no row id column of its own. The first two
            // arguments are ID_Lista_Precio and ID_Usuario, followed by Autorizado and
            // Comentarios, then the usual audit, Dato and RowVersion columns, 15 in total. Every
            // row of the table becomes one entity, because the query has no WHERE clause.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ListaPrecioUsrsAutSet", @"
    SELECT VALUE -- Constructing ListaPrecioUsrsAutSet
        [MileLioModel.ListaPrecioUsrsAut](T1.ListaPrecioUsrsAut_IDListaPrecio, T1.ListaPrecioUsrsAut_IDUsuario, T1.ListaPrecioUsrsAut_Autorizado, T1.ListaPrecioUsrsAut_Comentarios, T1.ListaPrecioUsrsAut_UsrCreacion, T1.ListaPrecioUsrsAut_FechaCreacion, T1.ListaPrecioUsrsAut_UsrModificacion, T1.ListaPrecioUsrsAut_FechaModificacion, T1.ListaPrecioUsrsAut_Dato1, T1.ListaPrecioUsrsAut_Dato2, T1.ListaPrecioUsrsAut_Dato3, T1.ListaPrecioUsrsAut_Dato4, T1.ListaPrecioUsrsAut_Dato5, T1.ListaPrecioUsrsAut_Dato6, T1.ListaPrecioUsrsAut_RowVersion)
    FROM (
        SELECT 
            T.ID_Lista_Precio AS ListaPrecioUsrsAut_IDListaPrecio, 
            T.ID_Usuario AS ListaPrecioUsrsAut_IDUsuario, 
            T.Autorizado AS ListaPrecioUsrsAut_Autorizado, 
            T.Comentarios AS ListaPrecioUsrsAut_Comentarios, 
            T.Usr_Creacion AS ListaPrecioUsrsAut_UsrCreacion, 
            T.Fecha_Creacion AS ListaPrecioUsrsAut_FechaCreacion, 
            T.Usr_Modificacion AS ListaPrecioUsrsAut_UsrModificacion, 
            T.Fecha_Modificacion AS ListaPrecioUsrsAut_FechaModificacion, 
            T.Dato1 AS ListaPrecioUsrsAut_Dato1, 
            T.Dato2 AS ListaPrecioUsrsAut_Dato2, 
            T.Dato3 AS ListaPrecioUsrsAut_Dato3, 
            T.Dato4 AS ListaPrecioUsrsAut_Dato4, 
            T.Dato5 AS ListaPrecioUsrsAut_Dato5, 
            T.Dato6 AS ListaPrecioUsrsAut_Dato6, 
            T.Row_Version AS ListaPrecioUsrsAut_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lista_Precio_Usrs_Aut AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the Lote entity set onto the Lote table, returning the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView322()
        {
            // Numero, Fecha_Vencimiento and Cantidad come right after the id and feed Numero,
            // FechaVencimiento and Cantidad. The view copies values as stored and does no
            // conversion or range check. A quantity of 0, or an expiry date in the past, reaches
            // the entity unchanged. There are 15 arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LoteSet", @"
    SELECT VALUE -- Constructing LoteSet
        [MileLioModel.Lote](T1.Lote_IDLote, T1.Lote_Numero, T1.Lote_FechaVencimiento, T1.Lote_Cantidad, T1.Lote_UsrCreacion, T1.Lote_FechaCreacion, T1.Lote_UsrModificacion, T1.Lote_FechaModificacion, T1.Lote_Dato1, T1.Lote_Dato2, T1.Lote_Dato3, T1.Lote_Dato4, T1.Lote_Dato5, T1.Lote_Dato6, T1.Lote_RowVersion)
    FROM (
        SELECT 
            T.ID_Lote AS Lote_IDLote, 
            T.Numero AS Lote_Numero, 
            T.Fecha_Vencimiento AS Lote_FechaVencimiento, 
            T.Cantidad AS Lote_Cantidad, 
            T.Usr_Creacion AS Lote_UsrCreacion, 
            T.Fecha_Creacion AS Lote_FechaCreacion, 
            T.Usr_Modificacion AS Lote_UsrModificacion, 
            T.Fecha_Modificacion AS Lote_FechaModificacion, 
            T.Dato1 AS Lote_Dato1, 
            T.Dato2 AS Lote_Dato2, 
            T.Dato3 AS Lote_Dato3, 
            T.Dato4 AS Lote_Dato4, 
            T.Dato5 AS Lote_Dato5, 
            T.Dato6 AS Lote_Dato6, 
            T.Row_Version AS Lote_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lote AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the LugarExhibicion entity set onto the Lugar_Exhibicion table, returning the set
        /// name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView323()
        {
            // Borrado is the fifteenth and last argument, placed after RowVersion, and the
            // constructor must receive it in that position. The view does not filter on Borrado,
            // so rows of every Borrado value are loaded.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.LugarExhibicionSet", @"
    SELECT VALUE -- Constructing LugarExhibicionSet
        [MileLioModel.LugarExhibicion](T1.LugarExhibicion_IDLugarExhibicion, T1.LugarExhibicion_Nombre, T1.LugarExhibicion_Descripcion, T1.LugarExhibicion_UsrCreacion, T1.LugarExhibicion_FechaCreacion, T1.LugarExhibicion_UsrModificacion, T1.LugarExhibicion_FechaModificacion, T1.LugarExhibicion_Dato1, T1.LugarExhibicion_Dato2, T1.LugarExhibicion_Dato3, T1.LugarExhibicion_Dato4, T1.LugarExhibicion_Dato5, T1.LugarExhibicion_Dato6, T1.LugarExhibicion_RowVersion, T1.LugarExhibicion_Borrado)
    FROM (
        SELECT 
            T.ID_Lugar_Exhibicion AS LugarExhibicion_IDLugarExhibicion, 
            T.Nombre AS LugarExhibicion_Nombre, 
            T.Descripcion AS LugarExhibicion_Descripcion, 
            T.Usr_Creacion AS LugarExhibicion_UsrCreacion, 
            T.Fecha_Creacion AS LugarExhibicion_FechaCreacion, 
            T.Usr_Modificacion AS LugarExhibicion_UsrModificacion, 
            T.Fecha_Modificacion AS LugarExhibicion_FechaModificacion, 
            T.Dato1 AS LugarExhibicion_Dato1, 
            T.Dato2 AS LugarExhibicion_Dato2, 
            T.Dato3 AS LugarExhibicion_Dato3, 
            T.Dato4 AS LugarExhibicion_Dato4, 
            T.Dato5 AS LugarExhibicion_Dato5, 
            T.Dato6 AS LugarExhibicion_Dato6, 
            T.Row_Version AS LugarExhibicion_RowVersion, 
            T.Borrado AS LugarExhibicion_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Lugar_Exhibicion AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the Mailing entity set onto the Mailing table, returning the set name with its
        /// query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView324()
        {
            // Destinatarios_Adicionales and Mail_Body are renamed to DestinatariosAdicionales and
            // MailBody. ID_Campana_Publicitaria and ID_Empresa follow them, ahead of the audit
            // block. Mail_Body is passed through as stored, with no length limit imposed here.
            // There are 19 arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MailingSet", @"
    SELECT VALUE -- Constructing MailingSet
        [MileLioModel.Mailing](T1.Mailing_IDMailing, T1.Mailing_Nombre, T1.Mailing_Descripcion, T1.Mailing_DestinatariosAdicionales, T1.Mailing_Fecha, T1.Mailing_MailBody, T1.Mailing_IDCampanaPublicitaria, T1.Mailing_IDEmpresa, T1.Mailing_UsrCreacion, T1.Mailing_FechaCreacion, T1.Mailing_UsrModificacion, T1.Mailing_FechaModificacion, T1.Mailing_Dato1, T1.Mailing_Dato2, T1.Mailing_Dato3, T1.Mailing_Dato4, T1.Mailing_Dato5, T1.Mailing_Dato6, T1.Mailing_RowVersion)
    FROM (
        SELECT 
            T.ID_Mailing AS Mailing_IDMailing, 
            T.Nombre AS Mailing_Nombre, 
            T.Descripcion AS Mailing_Descripcion, 
            T.Destinatarios_Adicionales AS Mailing_DestinatariosAdicionales, 
            T.Fecha AS Mailing_Fecha, 
            T.Mail_Body AS Mailing_MailBody, 
            T.ID_Campana_Publicitaria AS Mailing_IDCampanaPublicitaria, 
            T.ID_Empresa AS Mailing_IDEmpresa, 
            T.Usr_Creacion AS Mailing_UsrCreacion, 
            T.Fecha_Creacion AS Mailing_FechaCreacion, 
            T.Usr_Modificacion AS Mailing_UsrModificacion, 
            T.Fecha_Modificacion AS Mailing_FechaModificacion, 
            T.Dato1 AS Mailing_Dato1, 
            T.Dato2 AS Mailing_Dato2, 
            T.Dato3 AS Mailing_Dato3, 
            T.Dato4 AS Mailing_Dato4, 
            T.Dato5 AS Mailing_Dato5, 
            T.Dato6 AS Mailing_Dato6, 
            T.Row_Version AS Mailing_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Mailing AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the ModificacionPrecioSKU entity set onto the Modificacion_Precio_SKU table,
        /// returning the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView325()
        {
            // This view has no Dato1 to Dato6 columns, so it takes 11 arguments and RowVersion
            // follows the audit dates directly. Valor_Nuevo comes before Valor_Anterior. If they
            // were swapped, both would still parse because they are read the same way, but the new
            // and old values would be exchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ModificacionPrecioSKUSet", @"
    SELECT VALUE -- Constructing ModificacionPrecioSKUSet
        [MileLioModel.ModificacionPrecioSKU](T1.ModificacionPrecioSKU_IDModificacionPrecioSKU, T1.ModificacionPrecioSKU_Descripcion, T1.ModificacionPrecioSKU_ValorNuevo, T1.ModificacionPrecioSKU_ValorAnterior, T1.ModificacionPrecioSKU_IDSKUEmpresa, T1.ModificacionPrecioSKU_IDListaPrecio, T1.ModificacionPrecioSKU_UsrCreacion, T1.ModificacionPrecioSKU_FechaCreacion, T1.ModificacionPrecioSKU_UsrModificacion, T1.ModificacionPrecioSKU_FechaModificacion, T1.ModificacionPrecioSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Modificacion_Precio_SKU AS ModificacionPrecioSKU_IDModificacionPrecioSKU, 
            T.Descripcion AS ModificacionPrecioSKU_Descripcion, 
            T.Valor_Nuevo AS ModificacionPrecioSKU_ValorNuevo, 
            T.Valor_Anterior AS ModificacionPrecioSKU_ValorAnterior, 
            T.ID_SKU_Empresa AS ModificacionPrecioSKU_IDSKUEmpresa, 
            T.ID_Lista_Precio AS ModificacionPrecioSKU_IDListaPrecio, 
            T.Usr_Creacion AS ModificacionPrecioSKU_UsrCreacion, 
            T.Fecha_Creacion AS ModificacionPrecioSKU_FechaCreacion, 
            T.Usr_Modificacion AS ModificacionPrecioSKU_UsrModificacion, 
            T.Fecha_Modificacion AS ModificacionPrecioSKU_FechaModificacion, 
            T.Row_Version AS ModificacionPrecioSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Modificacion_Precio_SKU AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the Moneda entity set onto the Moneda table, returning the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView326()
        {
            // Tipo_Redondeo becomes tTipoRedondeo, the same renaming the ListaPrecio view uses for
            // its own column of that name. Borrado is the seventeenth and last argument, after
            // RowVersion.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MonedaSet", @"
    SELECT VALUE -- Constructing MonedaSet
        [MileLioModel.Moneda](T1.Moneda_IDMoneda, T1.Moneda_Nombre, T1.Moneda_Simbolo, T1.Moneda_Codigo, T1.Moneda_tTipoRedondeo, T1.Moneda_UsrCreacion, T1.Moneda_FechaCreacion, T1.Moneda_UsrModificacion, T1.Moneda_FechaModificacion, T1.Moneda_Dato1, T1.Moneda_Dato2, T1.Moneda_Dato3, T1.Moneda_Dato4, T1.Moneda_Dato5, T1.Moneda_Dato6, T1.Moneda_RowVersion, T1.Moneda_Borrado)
    FROM (
        SELECT 
            T.ID_Moneda AS Moneda_IDMoneda, 
            T.Nombre AS Moneda_Nombre, 
            T.Simbolo AS Moneda_Simbolo, 
            T.Codigo AS Moneda_Codigo, 
            T.Tipo_Redondeo AS Moneda_tTipoRedondeo, 
            T.Usr_Creacion AS Moneda_UsrCreacion, 
            T.Fecha_Creacion AS Moneda_FechaCreacion, 
            T.Usr_Modificacion AS Moneda_UsrModificacion, 
            T.Fecha_Modificacion AS Moneda_FechaModificacion, 
            T.Dato1 AS Moneda_Dato1, 
            T.Dato2 AS Moneda_Dato2, 
            T.Dato3 AS Moneda_Dato3, 
            T.Dato4 AS Moneda_Dato4, 
            T.Dato5 AS Moneda_Dato5, 
            T.Dato6 AS Moneda_Dato6, 
            T.Row_Version AS Moneda_RowVersion, 
            T.Borrado AS Moneda_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Moneda AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the MonedaCotizacion entity set onto the Moneda_Cotizacion table, returning the set
        /// name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView327()
        {
            // Fecha, Compra and Venta are read straight after the id, then ID_Moneda and
            // ID_Sucursal. Compra must stay ahead of Venta, because both are passed by position
            // and a swap would exchange the two values without any error. There are 17 arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MonedaCotizacionSet", @"
    SELECT VALUE -- Constructing MonedaCotizacionSet
        [MileLioModel.MonedaCotizacion](T1.MonedaCotizacion_IDMonedaCotizacion, T1.MonedaCotizacion_Fecha, T1.MonedaCotizacion_Compra, T1.MonedaCotizacion_Venta, T1.MonedaCotizacion_IDMoneda, T1.MonedaCotizacion_IDSucursal, T1.MonedaCotizacion_UsrCreacion, T1.MonedaCotizacion_FechaCreacion, T1.MonedaCotizacion_UsrModificacion, T1.MonedaCotizacion_FechaModificacion, T1.MonedaCotizacion_Dato1, T1.MonedaCotizacion_Dato2, T1.MonedaCotizacion_Dato3, T1.MonedaCotizacion_Dato4, T1.MonedaCotizacion_Dato5, T1.MonedaCotizacion_Dato6, T1.MonedaCotizacion_RowVersion)
    FROM (
        SELECT 
            T.ID_Moneda_Cotizacion AS MonedaCotizacion_IDMonedaCotizacion, 
            T.Fecha AS MonedaCotizacion_Fecha, 
            T.Compra AS MonedaCotizacion_Compra, 
            T.Venta AS MonedaCotizacion_Venta, 
            T.ID_Moneda AS MonedaCotizacion_IDMoneda, 
            T.ID_Sucursal AS MonedaCotizacion_IDSucursal, 
            T.Usr_Creacion AS MonedaCotizacion_UsrCreacion, 
            T.Fecha_Creacion AS MonedaCotizacion_FechaCreacion, 
            T.Usr_Modificacion AS MonedaCotizacion_UsrModificacion, 
            T.Fecha_Modificacion AS MonedaCotizacion_FechaModificacion, 
            T.Dato1 AS MonedaCotizacion_Dato1, 
            T.Dato2 AS MonedaCotizacion_Dato2, 
            T.Dato3 AS MonedaCotizacion_Dato3, 
            T.Dato4 AS MonedaCotizacion_Dato4, 
            T.Dato5 AS MonedaCotizacion_Dato5, 
            T.Dato6 AS MonedaCotizacion_Dato6, 
            T.Row_Version AS MonedaCotizacion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Moneda_Cotizacion AS T
    ) AS T1");
        }

        /// <summary>
        /// Maps the MotivoReimpresionDocumento entity set onto the Motivo_Reimpresion_Documento
        /// table, returning the set name with its query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView328()
        {
            // The key column ID_Motivo_Reimp_Doc becomes IDMotivoReimpDoc, so the property uses
            // the shortened form rather than the full entity name. Borrado is the fifteenth and
            // last argument, after RowVersion.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.MotivoReimpresionDocumentoSet", @"
    SELECT VALUE -- Constructing MotivoReimpresionDocumentoSet
        [MileLioModel.MotivoReimpresionDocumento](T1.MotivoReimpresionDocumento_IDMotivoReimpDoc, T1.MotivoReimpresionDocumento_Motivo, T1.MotivoReimpresionDocumento_Descripcion, T1.MotivoReimpresionDocumento_UsrCreacion, T1.MotivoReimpresionDocumento_FechaCreacion, T1.MotivoReimpresionDocumento_UsrModificacion, T1.MotivoReimpresionDocumento_FechaModificacion, T1.MotivoReimpresionDocumento_Dato1, T1.MotivoReimpresionDocumento_Dato2, T1.MotivoReimpresionDocumento_Dato3, T1.MotivoReimpresionDocumento_Dato4, T1.MotivoReimpresionDocumento_Dato5, T1.MotivoReimpresionDocumento_Dato6, T1.MotivoReimpresionDocumento_RowVersion, T1.MotivoReimpresionDocumento_Borrado)
    FROM (
        SELECT 
            T.ID_Motivo_Reimp_Doc AS MotivoReimpresionDocumento_IDMotivoReimpDoc, 
            T.Motivo AS MotivoReimpresionDocumento_Motivo, 
            T.Descripcion AS MotivoReimpresionDocumento_Descripcion, 
            T.Usr_Creacion AS MotivoReimpresionDocumento_UsrCreacion, 
            T.Fecha_Creacion AS MotivoReimpresionDocumento_FechaCreacion, 
            T.Usr_Modificacion AS MotivoReimpresionDocumento_UsrModificacion, 
            T.Fecha_Modificacion AS MotivoReimpresionDocumento_FechaModificacion, 
            T.Dato1 AS MotivoReimpresionDocumento_Dato1, 
            T.Dato2 AS MotivoReimpresionDocumento_Dato2, 
            T.Dato3 AS MotivoReimpresionDocumento_Dato3, 
            T.Dato4 AS MotivoReimpresionDocumento_Dato4, 
            T.Dato5 AS MotivoReimpresionDocumento_Dato5, 
            T.Dato6 AS MotivoReimpresionDocumento_Dato6, 
            T.Row_Version AS MotivoReimpresionDocumento_RowVersion, 
            T.Borrado AS MotivoReimpresionDocumento_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Motivo_Reimpresion_Documento AS T
    ) AS T1");
        }
    }
}
