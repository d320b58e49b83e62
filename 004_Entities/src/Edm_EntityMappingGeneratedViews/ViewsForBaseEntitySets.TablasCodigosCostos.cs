/*
 * Supplies Entity Framework mapping views for ten store-side entity sets, from Codigo_Barra
 * through Curva_Talles_Item. Each private GetViewNN method returns a pair: the key is a set name
 * in MileLioModelStoreContainer, and the value is an Entity SQL query that builds that set's row
 * type from one conceptual entity set. Every query has the same two levels. An inner SELECT
 * renames the conceptual properties to "Table.Column" aliases and adds a constant _from0 column,
 * and the outer SELECT VALUE passes those aliases by position to the store type constructor. The
 * methods share no state, so they can be called in any order.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the Codigo_Barra view from CodigoBarraSet. The sixteen constructor arguments must
        /// keep their order, because Entity SQL type constructors bind arguments by position to the
        /// store type's properties, not by alias name.
        /// </summary>
        private KeyValuePair<string, string> GetView21()
        {
            // The conceptual property names here differ from the store column names only by
            // underscores, for example IDCodigoBarra becomes ID_Codigo_Barra. The store column
            // name lives only inside the bracketed alias, which the outer constructor then reads
            // back. The leading \r\n and indentation are whitespace that the query parser ignores,
            // and "-- Constructing Codigo_Barra" is an Entity SQL line comment that ends at the
            // next \r\n.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Codigo_Barra", "\r\n    SELECT VALUE -- Constructing Codigo_Barra\r\n        [MileLioModel.Store.Codigo_Barra](T1.[Codigo_Barra.ID_Codigo_Barra], T1.[Codigo_Barra.Codigo_Barras], T1.[Codigo_Barra.Es_Interno], T1.[Codigo_Barra.ID_SKU_Empresa], T1.[Codigo_Barra.ID_Proveedor], T1.[Codigo_Barra.Usr_Creacion], T1.[Codigo_Barra.Fecha_Creacion], T1.[Codigo_Barra.Usr_Modificacion], T1.[Codigo_Barra.Fecha_Modificacion], T1.[Codigo_Barra.Row_Version], T1.[Codigo_Barra.Dato1], T1.[Codigo_Barra.Dato2], T1.[Codigo_Barra.Dato3], T1.[Codigo_Barra.Dato4], T1.[Codigo_Barra.Dato5], T1.[Codigo_Barra.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCodigoBarra AS [Codigo_Barra.ID_Codigo_Barra], \r\n            T.CodigoBarras AS [Codigo_Barra.Codigo_Barras], \r\n            T.EsInterno AS [Codigo_Barra.Es_Interno], \r\n            T.IDSKUEmpresa AS [Codigo_Barra.ID_SKU_Empresa], \r\n            T.IDProveedor AS [Codigo_Barra.ID_Proveedor], \r\n            T.UsrCreacion AS [Codigo_Barra.Usr_Creacion], \r\n            T.FechaCreacion AS [Codigo_Barra.Fecha_Creacion], \r\n            T.UsrModificacion AS [Codigo_Barra.Usr_Modificacion], \r\n            T.FechaModificacion AS [Codigo_Barra.Fecha_Modificacion], \r\n            T.RowVersion AS [Codigo_Barra.Row_Version], \r\n            T.Dato1 AS [Codigo_Barra.Dato1], \r\n            T.Dato2 AS [Codigo_Barra.Dato2], \r\n            T.Dato3 AS [Codigo_Barra.Dato3], \r\n            T.Dato4 AS [Codigo_Barra.Dato4], \r\n            T.Dato5 AS [Codigo_Barra.Dato5], \r\n            T.Dato6 AS [Codigo_Barra.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.CodigoBarraSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Config_Cod_Barras view from ConfiguracionCodBarrasSet. This is the header
        /// record that the Config_Cod_Barras_Item view points back to through its
        /// ID_Config_Cod_Barras column.
        /// </summary>
        private KeyValuePair<string, string> GetView22()
        {
            // Here the conceptual property IgnorarCodCalidadInicial is written to an upper-case
            // store column, IGNORAR_COD_CALIDAD_INICIAL. The alias must match the store property
            // name exactly as it is spelled in the store type. The constant "True AS _from0" is
            // projected in the inner query, but the outer constructor never reads it.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Config_Cod_Barras", "\r\n    SELECT VALUE -- Constructing Config_Cod_Barras\r\n        [MileLioModel.Store.Config_Cod_Barras](T1.[Config_Cod_Barras.ID_Config_Cod_Barras], T1.[Config_Cod_Barras.ID_Unidad_Gestion], T1.[Config_Cod_Barras.ID_Empresa], T1.[Config_Cod_Barras.IGNORAR_COD_CALIDAD_INICIAL], T1.[Config_Cod_Barras.Usr_Creacion], T1.[Config_Cod_Barras.Fecha_Creacion], T1.[Config_Cod_Barras.Usr_Modificacion], T1.[Config_Cod_Barras.Fecha_Modificacion], T1.[Config_Cod_Barras.Row_Version], T1.[Config_Cod_Barras.Dato1], T1.[Config_Cod_Barras.Dato2], T1.[Config_Cod_Barras.Dato3], T1.[Config_Cod_Barras.Dato4], T1.[Config_Cod_Barras.Dato5], T1.[Config_Cod_Barras.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDConfigCodBarras AS [Config_Cod_Barras.ID_Config_Cod_Barras], \r\n            T.IDUnidadGestion AS [Config_Cod_Barras.ID_Unidad_Gestion], \r\n            T.IDEmpresa AS [Config_Cod_Barras.ID_Empresa], \r\n            T.IgnorarCodCalidadInicial AS [Config_Cod_Barras.IGNORAR_COD_CALIDAD_INICIAL], \r\n            T.UsrCreacion AS [Config_Cod_Barras.Usr_Creacion], \r\n            T.FechaCreacion AS [Config_Cod_Barras.Fecha_Creacion], \r\n            T.UsrModificacion AS [Config_Cod_Barras.Usr_Modificacion], \r\n            T.FechaModificacion AS [Config_Cod_Barras.Fecha_Modificacion], \r\n            T.RowVersion AS [Config_Cod_Barras.Row_Version], \r\n            T.Dato1 AS [Config_Cod_Barras.Dato1], \r\n            T.Dato2 AS [Config_Cod_Barras.Dato2], \r\n            T.Dato3 AS [Config_Cod_Barras.Dato3], \r\n            T.Dato4 AS [Config_Cod_Barras.Dato4], \r\n            T.Dato5 AS [Config_Cod_Barras.Dato5], \r\n            T.Dato6 AS [Config_Cod_Barras.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.ConfiguracionCodBarrasSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Config_Cod_Barras_Item view from ConfiguracionCodBarrasItemSet. Unlike
        /// GetView21 and GetView22, it assembles the query text in a StringBuilder, but the result
        /// has the same two-level shape and the same kind of key.
        /// </summary>
        private KeyValuePair<string, string> GetView23()
        {
            // The argument 2483 only sets the starting buffer size. If an edit makes the text
            // longer, StringBuilder grows the buffer on its own. If the text gets shorter, the
            // unused space is simply left over, so the capacity never needs to match the text
            // length exactly.
            StringBuilder builder1 = new StringBuilder(2483);
            // The literals are cut at fixed widths, not at token boundaries. For example,
            // "...ID_Config_Cod_Barras_It" ends this run and "em]" starts the next, so an
            // identifier can span two Append calls. When editing, change the joined text and make
            // sure neighbouring pieces still join into valid names.
            builder1.Append("\r\n    SELECT VALUE -- Constructing Config_Cod_Barras_Item\r\n        [MileLioModel.");
            builder1.Append("Store.Config_Cod_Barras_Item](T1.[Config_Cod_Barras_Item.ID_Config_Cod_Barras_It");
            builder1.Append("em], T1.[Config_Cod_Barras_Item.ID_Config_Cod_Barras], T1.[Config_Cod_Barras_Ite");
            builder1.Append("m.Posicion], T1.[Config_Cod_Barras_Item.Digitos_Desde], T1.[Config_Cod_Barras_It");
            builder1.Append("em.Digitos], T1.[Config_Cod_Barras_Item.Tipo_Item_Codigo], T1.[Config_Cod_Barras");
            builder1.Append("_Item.ID_Categoria_Producto], T1.[Config_Cod_Barras_Item.Caracter_Relleno], T1.[");
            builder1.Append("Config_Cod_Barras_Item.Tipo_Relleno], T1.[Config_Cod_Barras_Item.Usr_Creacion], ");
            builder1.Append("T1.[Config_Cod_Barras_Item.Fecha_Creacion], T1.[Config_Cod_Barras_Item.Usr_Modif");
            builder1.Append("icacion], T1.[Config_Cod_Barras_Item.Fecha_Modificacion], T1.[Config_Cod_Barras_");
            builder1.Append("Item.Row_Version], T1.[Config_Cod_Barras_Item.Dato1], T1.[Config_Cod_Barras_Item");
            builder1.Append(".Dato2], T1.[Config_Cod_Barras_Item.Dato3], T1.[Config_Cod_Barras_Item.Dato4], T");
            // This piece closes the constructor's argument list of nineteen columns, ending with
            // Dato6, and opens the inner FROM subquery. The closing parenthesis and "FROM (" must
            // stay together in this order for the query to parse.
            builder1.Append("1.[Config_Cod_Barras_Item.Dato5], T1.[Config_Cod_Barras_Item.Dato6])\r\n    FROM (");
            builder1.Append("\r\n        SELECT \r\n            T.IDConfigCodBarrasItem AS [Config_Cod_Barras_Ite");
            builder1.Append("m.ID_Config_Cod_Barras_Item], \r\n            T.IDConfigCodBarras AS [Config_Cod_B");
            builder1.Append("arras_Item.ID_Config_Cod_Barras], \r\n            T.Posicion AS [Config_Cod_Barras");
            builder1.Append("_Item.Posicion], \r\n            T.DigitosDesde AS [Config_Cod_Barras_Item.Digitos");
            builder1.Append("_Desde], \r\n            T.Digitos AS [Config_Cod_Barras_Item.Digitos], \r\n        ");
            // The conceptual properties tTipoItemCodigo and tTipoRelleno keep their leading "t".
            // They feed the store columns Tipo_Item_Codigo and Tipo_Relleno, so a rename on either
            // side must update this alias line.
            builder1.Append("    T.tTipoItemCodigo AS [Config_Cod_Barras_Item.Tipo_Item_Codigo], \r\n          ");
            builder1.Append("  T.IDCategoriaProducto AS [Config_Cod_Barras_Item.ID_Categoria_Producto], \r\n   ");
            builder1.Append("         T.CaracterRelleno AS [Config_Cod_Barras_Item.Caracter_Relleno], \r\n     ");
            builder1.Append("       T.tTipoRelleno AS [Config_Cod_Barras_Item.Tipo_Relleno], \r\n            T.");
            builder1.Append("UsrCreacion AS [Config_Cod_Barras_Item.Usr_Creacion], \r\n            T.FechaCreac");
            builder1.Append("ion AS [Config_Cod_Barras_Item.Fecha_Creacion], \r\n            T.UsrModificacion ");
            builder1.Append("AS [Config_Cod_Barras_Item.Usr_Modificacion], \r\n            T.FechaModificacion ");
            builder1.Append("AS [Config_Cod_Barras_Item.Fecha_Modificacion], \r\n            T.RowVersion AS [C");
            builder1.Append("onfig_Cod_Barras_Item.Row_Version], \r\n            T.Dato1 AS [Config_Cod_Barras_");
            builder1.Append("Item.Dato1], \r\n            T.Dato2 AS [Config_Cod_Barras_Item.Dato2], \r\n        ");
            builder1.Append("    T.Dato3 AS [Config_Cod_Barras_Item.Dato3], \r\n            T.Dato4 AS [Config_");
            builder1.Append("Cod_Barras_Item.Dato4], \r\n            T.Dato5 AS [Config_Cod_Barras_Item.Dato5],");
            builder1.Append(" \r\n            T.Dato6 AS [Config_Cod_Barras_Item.Dato6], \r\n            True AS ");
            // The source set name sits in the FROM clause near the end of the text. The alias T is
            // what every "T.Property" reference above resolves against, and T1 is what the outer
            // constructor's "T1.[...]" references use.
            builder1.Append("_from0\r\n        FROM MileLioEntities.ConfiguracionCodBarrasItemSet AS T\r\n    ) AS");
            builder1.Append(" T1");
            // The key is a literal, so it is independent of the query text. If the query is
            // rebuilt, the key still has to name the same store set that the outer constructor
            // builds, here Config_Cod_Barras_Item.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Config_Cod_Barras_Item", builder1.ToString());
        }
        
        /// <summary>
        /// Builds the Conversion_Unidad view from ConversionUnidadSet. It carries the origin and
        /// destination unit ids plus a Conversion value, passed through unchanged. No arithmetic is
        /// done in the query; every column is a plain rename.
        /// </summary>
        private KeyValuePair<string, string> GetView24()
        {
            // The nested FROM (...) AS T1 is needed because the outer constructor can refer to the
            // bracketed aliases only after the inner SELECT has made them columns of T1. Inlining
            // the renames into the constructor would change every argument expression in the
            // query.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conversion_Unidad", "\r\n    SELECT VALUE -- Constructing Conversion_Unidad\r\n        [MileLioModel.Store.Conversion_Unidad](T1.[Conversion_Unidad.ID_Conversion_Unidad], T1.[Conversion_Unidad.ID_Unidad_Origen], T1.[Conversion_Unidad.ID_Unidad_Destino], T1.[Conversion_Unidad.Conversion], T1.[Conversion_Unidad.Usr_Creacion], T1.[Conversion_Unidad.Fecha_Creacion], T1.[Conversion_Unidad.Usr_Modificacion], T1.[Conversion_Unidad.Fecha_Modificacion], T1.[Conversion_Unidad.Row_Version], T1.[Conversion_Unidad.Dato1], T1.[Conversion_Unidad.Dato2], T1.[Conversion_Unidad.Dato3], T1.[Conversion_Unidad.Dato4], T1.[Conversion_Unidad.Dato5], T1.[Conversion_Unidad.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDConversionUnidad AS [Conversion_Unidad.ID_Conversion_Unidad], \r\n            T.IDUnidadOrigen AS [Conversion_Unidad.ID_Unidad_Origen], \r\n            T.IDUnidadDestino AS [Conversion_Unidad.ID_Unidad_Destino], \r\n            T.Conversion AS [Conversion_Unidad.Conversion], \r\n            T.UsrCreacion AS [Conversion_Unidad.Usr_Creacion], \r\n            T.FechaCreacion AS [Conversion_Unidad.Fecha_Creacion], \r\n            T.UsrModificacion AS [Conversion_Unidad.Usr_Modificacion], \r\n            T.FechaModificacion AS [Conversion_Unidad.Fecha_Modificacion], \r\n            T.RowVersion AS [Conversion_Unidad.Row_Version], \r\n            T.Dato1 AS [Conversion_Unidad.Dato1], \r\n            T.Dato2 AS [Conversion_Unidad.Dato2], \r\n            T.Dato3 AS [Conversion_Unidad.Dato3], \r\n            T.Dato4 AS [Conversion_Unidad.Dato4], \r\n            T.Dato5 AS [Conversion_Unidad.Dato5], \r\n            T.Dato6 AS [Conversion_Unidad.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.ConversionUnidadSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Costo_SKU view from CostoSet. It is the view in this group where more
        /// property names are changed than just having underscores added.
        /// </summary>
        private KeyValuePair<string, string> GetView25()
        {
            // Several store columns are filled from differently named conceptual properties.
            // IDCosto feeds ID_Costo_SKU, CostoValor feeds Costo, PorcetajeCostoSegunda feeds
            // Prtje_Costo_Segunda, PorcentajePrevisionObs feeds Prtje_Prevision_Obs, and IDEmpresa
            // feeds ID_EMPRESA. Renaming a conceptual property requires changing the left side of
            // the matching AS line, while the alias and the constructor argument stay the same.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Costo_SKU", "\r\n    SELECT VALUE -- Constructing Costo_SKU\r\n        [MileLioModel.Store.Costo_SKU](T1.[Costo_SKU.ID_Costo_SKU], T1.[Costo_SKU.Costo], T1.[Costo_SKU.Costo_Financiero], T1.[Costo_SKU.Prtje_Costo_Segunda], T1.[Costo_SKU.Prtje_Prevision_Obs], T1.[Costo_SKU.ID_EMPRESA], T1.[Costo_SKU.Vigencia], T1.[Costo_SKU.ID_Moneda], T1.[Costo_SKU.Usr_Creacion], T1.[Costo_SKU.Fecha_Creacion], T1.[Costo_SKU.Usr_Modificacion], T1.[Costo_SKU.Fecha_Modificacion], T1.[Costo_SKU.Row_Version], T1.[Costo_SKU.Dato1], T1.[Costo_SKU.Dato2], T1.[Costo_SKU.Dato3], T1.[Costo_SKU.Dato4], T1.[Costo_SKU.Dato5], T1.[Costo_SKU.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCosto AS [Costo_SKU.ID_Costo_SKU], \r\n            T.CostoValor AS [Costo_SKU.Costo], \r\n            T.CostoFinanciero AS [Costo_SKU.Costo_Financiero], \r\n            T.PorcetajeCostoSegunda AS [Costo_SKU.Prtje_Costo_Segunda], \r\n            T.PorcentajePrevisionObs AS [Costo_SKU.Prtje_Prevision_Obs], \r\n            T.IDEmpresa AS [Costo_SKU.ID_EMPRESA], \r\n            T.Vigencia AS [Costo_SKU.Vigencia], \r\n            T.IDMoneda AS [Costo_SKU.ID_Moneda], \r\n            T.UsrCreacion AS [Costo_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Costo_SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [Costo_SKU.Usr_Modificacion], \r\n            T.FechaModificacion AS [Costo_SKU.Fecha_Modificacion], \r\n            T.RowVersion AS [Costo_SKU.Row_Version], \r\n            T.Dato1 AS [Costo_SKU.Dato1], \r\n            T.Dato2 AS [Costo_SKU.Dato2], \r\n            T.Dato3 AS [Costo_SKU.Dato3], \r\n            T.Dato4 AS [Costo_SKU.Dato4], \r\n            T.Dato5 AS [Costo_SKU.Dato5], \r\n            T.Dato6 AS [Costo_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.CostoSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Credito_Generado view with the same StringBuilder technique as GetView23. Its
        /// twenty constructor arguments end with a Borrado column, placed after Dato6.
        /// </summary>
        private KeyValuePair<string, string> GetView26()
        {
            // The capacity of 2127 is only a preallocation hint, as in GetView23. The query for
            // this set is shorter because it has fewer and shorter column names, so a smaller
            // starting buffer was chosen.
            StringBuilder builder1 = new StringBuilder(2127);
            builder1.Append("\r\n    SELECT VALUE -- Constructing Credito_Generado\r\n        [MileLioModel.Store.");
            builder1.Append("Credito_Generado](T1.[Credito_Generado.ID_Credito_Generado], T1.[Credito_Generad");
            builder1.Append("o.Credito_Actual], T1.[Credito_Generado.Credito_Original], T1.[Credito_Generado.");
            builder1.Append("Descripcion], T1.[Credito_Generado.Fecha], T1.[Credito_Generado.Usado], T1.[Cred");
            builder1.Append("ito_Generado.Vencimiento], T1.[Credito_Generado.ID_Cliente_Retail], T1.[Credito_");
            builder1.Append("Generado.Usr_Creacion], T1.[Credito_Generado.Fecha_Creacion], T1.[Credito_Genera");
            builder1.Append("do.Usr_Modificacion], T1.[Credito_Generado.Fecha_Modificacion], T1.[Credito_Gene");
            builder1.Append("rado.Row_Version], T1.[Credito_Generado.Dato1], T1.[Credito_Generado.Dato2], T1.");
            builder1.Append("[Credito_Generado.Dato3], T1.[Credito_Generado.Dato4], T1.[Credito_Generado.Dato");
            // The last argument, T1.[Credito_Generado.Borrado], is followed by the closing
            // parenthesis of the constructor. Adding a column means adding it both in this list,
            // at the position the store type expects, and as an AS line in the inner SELECT
            // further down.
            builder1.Append("5], T1.[Credito_Generado.Dato6], T1.[Credito_Generado.Borrado])\r\n    FROM (\r\n   ");
            builder1.Append("     SELECT \r\n            T.IDCreditoGenerado AS [Credito_Generado.ID_Credito_Ge");
            builder1.Append("nerado], \r\n            T.CreditoActual AS [Credito_Generado.Credito_Actual], \r\n ");
            builder1.Append("           T.CreditoOriginal AS [Credito_Generado.Credito_Original], \r\n         ");
            builder1.Append("   T.Descripcion AS [Credito_Generado.Descripcion], \r\n            T.Fecha AS [Cr");
            builder1.Append("edito_Generado.Fecha], \r\n            T.Usado AS [Credito_Generado.Usado], \r\n    ");
            builder1.Append("        T.Vencimiento AS [Credito_Generado.Vencimiento], \r\n            T.IDClien");
            builder1.Append("teRetail AS [Credito_Generado.ID_Cliente_Retail], \r\n            T.UsrCreacion AS");
            builder1.Append(" [Credito_Generado.Usr_Creacion], \r\n            T.FechaCreacion AS [Credito_Gene");
            builder1.Append("rado.Fecha_Creacion], \r\n            T.UsrModificacion AS [Credito_Generado.Usr_M");
            builder1.Append("odificacion], \r\n            T.FechaModificacion AS [Credito_Generado.Fecha_Modif");
            builder1.Append("icacion], \r\n            T.RowVersion AS [Credito_Generado.Row_Version], \r\n      ");
            builder1.Append("      T.Dato1 AS [Credito_Generado.Dato1], \r\n            T.Dato2 AS [Credito_Gen");
            builder1.Append("erado.Dato2], \r\n            T.Dato3 AS [Credito_Generado.Dato3], \r\n            T");
            builder1.Append(".Dato4 AS [Credito_Generado.Dato4], \r\n            T.Dato5 AS [Credito_Generado.D");
            // The inner SELECT lists T.Borrado after T.Dato6, which matches the position of
            // Borrado in the constructor list above. The inner order itself is not required by
            // Entity SQL, but keeping the two lists parallel makes edits easier to check.
            builder1.Append("ato5], \r\n            T.Dato6 AS [Credito_Generado.Dato6], \r\n            T.Borrad");
            builder1.Append("o AS [Credito_Generado.Borrado], \r\n            True AS _from0\r\n        FROM IPoi");
            builder1.Append("ntEntities.CreditoGeneradoSet AS T\r\n    ) AS T1");
            // The pair is returned with the key MileLioModelStoreContainer.Credito_Generado and
            // the assembled text. The returned string is produced once per call, by ToString on a
            // fresh builder, so repeated calls build equal but separate strings.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Credito_Generado", builder1.ToString());
        }
        
        /// <summary>
        /// Builds the Cuenta_Contable view, the widest in this group with twenty-four constructor
        /// arguments. After the shared audit and Dato columns it adds Borrado, Nombre_Auxiliar,
        /// Mueve_por_Aux_Sucursal, Mueve_por_CC_Sucursal, ID_Empresa and Netear_Cuenta.
        /// </summary>
        private KeyValuePair<string, string> GetView27()
        {
            // The capacity of 2408 only preallocates space, as in the other builder methods. The
            // ToString call at the end returns exactly the appended text, whatever the buffer
            // size.
            StringBuilder builder1 = new StringBuilder(2408);
            builder1.Append("\r\n    SELECT VALUE -- Constructing Cuenta_Contable\r\n        [MileLioModel.Store.C");
            builder1.Append("uenta_Contable](T1.[Cuenta_Contable.ID_Cuenta_Contable], T1.[Cuenta_Contable.Cod");
            // Some renames here are more than underscore changes: NumeroAuxiliar feeds
            // Nro_Auxiliar and NumeroCentroCostos feeds Nro_CC. The store column descripcion is
            // lower-case and is fed from Descripcion, so the alias must keep that exact spelling.
            builder1.Append("igo], T1.[Cuenta_Contable.Nro_Auxiliar], T1.[Cuenta_Contable.Nro_CC], T1.[Cuenta");
            builder1.Append("_Contable.Nombre], T1.[Cuenta_Contable.descripcion], T1.[Cuenta_Contable.Usr_Cre");
            builder1.Append("acion], T1.[Cuenta_Contable.Fecha_Creacion], T1.[Cuenta_Contable.Usr_Modificacio");
            builder1.Append("n], T1.[Cuenta_Contable.Fecha_Modificacion], T1.[Cuenta_Contable.Row_Version], T");
            builder1.Append("1.[Cuenta_Contable.Dato1], T1.[Cuenta_Contable.Dato2], T1.[Cuenta_Contable.Dato3");
            builder1.Append("], T1.[Cuenta_Contable.Dato4], T1.[Cuenta_Contable.Dato5], T1.[Cuenta_Contable.D");
            builder1.Append("ato6], T1.[Cuenta_Contable.Borrado], T1.[Cuenta_Contable.Nombre_Auxiliar], T1.[C");
            builder1.Append("uenta_Contable.Mueve_por_Aux_Sucursal], T1.[Cuenta_Contable.Mueve_por_CC_Sucursa");
            // Netear_Cuenta is the last constructor argument, and it is followed by the closing
            // parenthesis and the start of "FROM (" split across this piece and the next. Any new
            // trailing column belongs before that parenthesis.
            builder1.Append("l], T1.[Cuenta_Contable.ID_Empresa], T1.[Cuenta_Contable.Netear_Cuenta])\r\n    FR");
            builder1.Append("OM (\r\n        SELECT \r\n            T.IDCuentaContable AS [Cuenta_Contable.ID_Cue");
            builder1.Append("nta_Contable], \r\n            T.Codigo AS [Cuenta_Contable.Codigo], \r\n           ");
            builder1.Append(" T.NumeroAuxiliar AS [Cuenta_Contable.Nro_Auxiliar], \r\n            T.NumeroCentr");
            builder1.Append("oCostos AS [Cuenta_Contable.Nro_CC], \r\n            T.Nombre AS [Cuenta_Contable.");
            builder1.Append("Nombre], \r\n            T.Descripcion AS [Cuenta_Contable.descripcion], \r\n       ");
            builder1.Append("     T.UsrCreacion AS [Cuenta_Contable.Usr_Creacion], \r\n            T.FechaCreac");
            builder1.Append("ion AS [Cuenta_Contable.Fecha_Creacion], \r\n            T.UsrModificacion AS [Cue");
            builder1.Append("nta_Contable.Usr_Modificacion], \r\n            T.FechaModificacion AS [Cuenta_Con");
            builder1.Append("table.Fecha_Modificacion], \r\n            T.RowVersion AS [Cuenta_Contable.Row_Ve");
            builder1.Append("rsion], \r\n            T.Dato1 AS [Cuenta_Contable.Dato1], \r\n            T.Dato2 ");
            builder1.Append("AS [Cuenta_Contable.Dato2], \r\n            T.Dato3 AS [Cuenta_Contable.Dato3], \r\n");
            builder1.Append("            T.Dato4 AS [Cuenta_Contable.Dato4], \r\n            T.Dato5 AS [Cuenta");
            builder1.Append("_Contable.Dato5], \r\n            T.Dato6 AS [Cuenta_Contable.Dato6], \r\n          ");
            builder1.Append("  T.Borrado AS [Cuenta_Contable.Borrado], \r\n            T.NombreAuxiliar AS [Cue");
            builder1.Append("nta_Contable.Nombre_Auxiliar], \r\n            T.MuevePorAuxSucursal AS [Cuenta_Co");
            builder1.Append("ntable.Mueve_por_Aux_Sucursal], \r\n            T.MuevePorCCSucursal AS [Cuenta_Co");
            builder1.Append("ntable.Mueve_por_CC_Sucursal], \r\n            T.IDEmpresa AS [Cuenta_Contable.ID_");
            builder1.Append("Empresa], \r\n            T.NetearCuenta AS [Cuenta_Contable.Netear_Cuenta], \r\n   ");
            builder1.Append("         True AS _from0\r\n        FROM MileLioEntities.CuentaContableSet AS T\r\n   ");
            builder1.Append(" ) AS T1");
            // The key names the Cuenta_Contable store set, which matches the type built by the
            // outer constructor, MileLioModel.Store.Cuenta_Contable.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cuenta_Contable", builder1.ToString());
        }
        
        /// <summary>
        /// Builds the Cuota_Vendedor_Mayorista view from CuotaVendedorMayoristaSet. It holds a
        /// year-month value, Ano_Mes (fed from AnoMes), a Cantidad, and references to a wholesale
        /// party and an SKU.
        /// </summary>
        private KeyValuePair<string, string> GetView28()
        {
            // As in the other builder methods, 2058 is the starting capacity and not a limit. If
            // an appended text exceeds it, the text is kept in full and the buffer is enlarged.
            StringBuilder builder1 = new StringBuilder(2058);
            builder1.Append("\r\n    SELECT VALUE -- Constructing Cuota_Vendedor_Mayorista\r\n        [MileLioMode");
            builder1.Append("l.Store.Cuota_Vendedor_Mayorista](T1.[Cuota_Vendedor_Mayorista.ID_Cuota_Vendedor");
            builder1.Append("_Mayorista], T1.[Cuota_Vendedor_Mayorista.Ano_Mes], T1.[Cuota_Vendedor_Mayorista");
            builder1.Append(".Cantidad], T1.[Cuota_Vendedor_Mayorista.ID_Cliente_Mayorista], T1.[Cuota_Vended");
            builder1.Append("or_Mayorista.ID_SKU_Empresa], T1.[Cuota_Vendedor_Mayorista.Usr_Creacion], T1.[Cu");
            builder1.Append("ota_Vendedor_Mayorista.Fecha_Creacion], T1.[Cuota_Vendedor_Mayorista.Usr_Modific");
            builder1.Append("acion], T1.[Cuota_Vendedor_Mayorista.Fecha_Modificacion], T1.[Cuota_Vendedor_May");
            builder1.Append("orista.Row_Version], T1.[Cuota_Vendedor_Mayorista.Dato1], T1.[Cuota_Vendedor_May");
            builder1.Append("orista.Dato2], T1.[Cuota_Vendedor_Mayorista.Dato3], T1.[Cuota_Vendedor_Mayorista");
            builder1.Append(".Dato4], T1.[Cuota_Vendedor_Mayorista.Dato5], T1.[Cuota_Vendedor_Mayorista.Dato6");
            builder1.Append("])\r\n    FROM (\r\n        SELECT \r\n            T.IDCuotaVendedorMayorista AS [Cuot");
            builder1.Append("a_Vendedor_Mayorista.ID_Cuota_Vendedor_Mayorista], \r\n            T.AnoMes AS [Cu");
            builder1.Append("ota_Vendedor_Mayorista.Ano_Mes], \r\n            T.Cantidad AS [Cuota_Vendedor_May");
            // The store column ID_Cliente_Mayorista is filled from the conceptual property
            // IDVendedorMayorista. The alias on the right, not the property name, decides which
            // store column receives the value.
            builder1.Append("orista.Cantidad], \r\n            T.IDVendedorMayorista AS [Cuota_Vendedor_Mayoris");
            builder1.Append("ta.ID_Cliente_Mayorista], \r\n            T.IDSKUEmpresa AS [Cuota_Vendedor_Mayori");
            builder1.Append("sta.ID_SKU_Empresa], \r\n            T.UsrCreacion AS [Cuota_Vendedor_Mayorista.Us");
            builder1.Append("r_Creacion], \r\n            T.FechaCreacion AS [Cuota_Vendedor_Mayorista.Fecha_Cr");
            builder1.Append("eacion], \r\n            T.UsrModificacion AS [Cuota_Vendedor_Mayorista.Usr_Modifi");
            builder1.Append("cacion], \r\n            T.FechaModificacion AS [Cuota_Vendedor_Mayorista.Fecha_Mo");
            builder1.Append("dificacion], \r\n            T.RowVersion AS [Cuota_Vendedor_Mayorista.Row_Version");
            builder1.Append("], \r\n            T.Dato1 AS [Cuota_Vendedor_Mayorista.Dato1], \r\n            T.Da");
            builder1.Append("to2 AS [Cuota_Vendedor_Mayorista.Dato2], \r\n            T.Dato3 AS [Cuota_Vendedo");
            builder1.Append("r_Mayorista.Dato3], \r\n            T.Dato4 AS [Cuota_Vendedor_Mayorista.Dato4], \r");
            builder1.Append("\n            T.Dato5 AS [Cuota_Vendedor_Mayorista.Dato5], \r\n            T.Dato6 ");
            builder1.Append("AS [Cuota_Vendedor_Mayorista.Dato6], \r\n            True AS _from0\r\n        FROM ");
            builder1.Append("MileLioEntities.CuotaVendedorMayoristaSet AS T\r\n    ) AS T1");
            // The key repeats the store set name used in the "-- Constructing" line comment and in
            // the constructor. Only the key and the constructor name affect the mapping; the
            // comment text does not.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Cuota_Vendedor_Mayorista", builder1.ToString());
        }
        
        /// <summary>
        /// Builds the Curva_Talles view from CurvaTallesSet. It has the fewest columns here: an id
        /// plus the shared audit columns and Dato1 to Dato6, twelve constructor arguments in all.
        /// </summary>
        private KeyValuePair<string, string> GetView29()
        {
            // Because all twelve conceptual properties map one to one onto store columns with
            // underscores added, this view shows the bare pattern used by every method in this
            // class. The only mapped difference is naming; no values are computed, filtered or
            // joined.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Curva_Talles", "\r\n    SELECT VALUE -- Constructing Curva_Talles\r\n        [MileLioModel.Store.Curva_Talles](T1.[Curva_Talles.ID_Curva_Talles], T1.[Curva_Talles.Usr_Creacion], T1.[Curva_Talles.Fecha_Creacion], T1.[Curva_Talles.Usr_Modificacion], T1.[Curva_Talles.Fecha_Modificacion], T1.[Curva_Talles.Row_Version], T1.[Curva_Talles.Dato1], T1.[Curva_Talles.Dato2], T1.[Curva_Talles.Dato3], T1.[Curva_Talles.Dato4], T1.[Curva_Talles.Dato5], T1.[Curva_Talles.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCurvaTalles AS [Curva_Talles.ID_Curva_Talles], \r\n            T.UsrCreacion AS [Curva_Talles.Usr_Creacion], \r\n            T.FechaCreacion AS [Curva_Talles.Fecha_Creacion], \r\n            T.UsrModificacion AS [Curva_Talles.Usr_Modificacion], \r\n            T.FechaModificacion AS [Curva_Talles.Fecha_Modificacion], \r\n            T.RowVersion AS [Curva_Talles.Row_Version], \r\n            T.Dato1 AS [Curva_Talles.Dato1], \r\n            T.Dato2 AS [Curva_Talles.Dato2], \r\n            T.Dato3 AS [Curva_Talles.Dato3], \r\n            T.Dato4 AS [Curva_Talles.Dato4], \r\n            T.Dato5 AS [Curva_Talles.Dato5], \r\n            T.Dato6 AS [Curva_Talles.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.CurvaTallesSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the Curva_Talles_Item view from CurvaTallesItemSet. Each row ties a Curva_Talles
        /// id to an ID_Talle with a Cantidad, and the view has no column named for the item itself.
        /// </summary>
        private KeyValuePair<string, string> GetView30()
        {
            // The first argument, ID_Curva_Talles, is fed from the same property name,
            // IDCurvaTalles, that GetView29 uses for the header set. It is the value that links
            // each item row to its Curva_Talles row. Apart from that, the inner query follows the
            // same rename and _from0 pattern as the other views.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Curva_Talles_Item", "\r\n    SELECT VALUE -- Constructing Curva_Talles_Item\r\n        [MileLioModel.Store.Curva_Talles_Item](T1.[Curva_Talles_Item.ID_Curva_Talles], T1.[Curva_Talles_Item.ID_Talle], T1.[Curva_Talles_Item.Cantidad], T1.[Curva_Talles_Item.Usr_Creacion], T1.[Curva_Talles_Item.Fecha_Creacion], T1.[Curva_Talles_Item.Usr_Modificacion], T1.[Curva_Talles_Item.Fecha_Modificacion], T1.[Curva_Talles_Item.Row_Version], T1.[Curva_Talles_Item.Dato1], T1.[Curva_Talles_Item.Dato2], T1.[Curva_Talles_Item.Dato3], T1.[Curva_Talles_Item.Dato4], T1.[Curva_Talles_Item.Dato5], T1.[Curva_Talles_Item.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDCurvaTalles AS [Curva_Talles_Item.ID_Curva_Talles], \r\n            T.IDTalle AS [Curva_Talles_Item.ID_Talle], \r\n            T.Cantidad AS [Curva_Talles_Item.Cantidad], \r\n            T.UsrCreacion AS [Curva_Talles_Item.Usr_Creacion], \r\n            T.FechaCreacion AS [Curva_Talles_Item.Fecha_Creacion], \r\n            T.UsrModificacion AS [Curva_Talles_Item.Usr_Modificacion], \r\n            T.FechaModificacion AS [Curva_Talles_Item.Fecha_Modificacion], \r\n            T.RowVersion AS [Curva_Talles_Item.Row_Version], \r\n            T.Dato1 AS [Curva_Talles_Item.Dato1], \r\n            T.Dato2 AS [Curva_Talles_Item.Dato2], \r\n            T.Dato3 AS [Curva_Talles_Item.Dato3], \r\n            T.Dato4 AS [Curva_Talles_Item.Dato4], \r\n            T.Dato5 AS [Curva_Talles_Item.Dato5], \r\n            T.Dato6 AS [Curva_Talles_Item.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.CurvaTallesItemSet AS T\r\n    ) AS T1");
        }
    }
}
