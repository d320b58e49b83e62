/*
 * Supplies fixed Entity SQL mapping views for five entity sets of the MileLioEntities container,
 * each read straight from one table of MileLioModelStoreContainer. Each GetView method returns a
 * pair whose key is the qualified entity set name and whose value is the query text. In that
 * query, an inner SELECT renames the table's columns and an outer SELECT VALUE builds the
 * conceptual entity from them with a type constructor. The methods share no state and can be
 * called in any order, and every call builds a new pair.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Maps CampanaPublicitariaSet one-to-one onto the Campana_Publicitaria table. Each column,
        /// such as ID_Campana_Publicitaria, is aliased with the CampanaPublicitaria_ prefix and its
        /// underscores dropped, then passed to the MileLioModel.CampanaPublicitaria constructor.
        /// Constructor arguments are matched by position, so the order of the outer argument list
        /// must follow the entity type's property order rather than the inner SELECT order.
        /// </summary>
        private KeyValuePair<string, string> GetView257()
        {
            return new KeyValuePair<string, string>("MileLioEntities.CampanaPublicitariaSet", @"
    SELECT VALUE -- Constructing CampanaPublicitariaSet
        [MileLioModel.CampanaPublicitaria](T1.CampanaPublicitaria_IDCampanaPublicitaria, T1.CampanaPublicitaria_Nombre, T1.CampanaPublicitaria_Descripcion, T1.CampanaPublicitaria_Fecha, T1.CampanaPublicitaria_UsrCreacion, T1.CampanaPublicitaria_FechaCreacion, T1.CampanaPublicitaria_UsrModificacion, T1.CampanaPublicitaria_FechaModificacion, T1.CampanaPublicitaria_Dato1, T1.CampanaPublicitaria_Dato2, T1.CampanaPublicitaria_Dato3, T1.CampanaPublicitaria_Dato4, T1.CampanaPublicitaria_Dato5, T1.CampanaPublicitaria_Dato6, T1.CampanaPublicitaria_RowVersion, T1.CampanaPublicitaria_Borrado)
    FROM (
        SELECT 
            T.ID_Campana_Publicitaria AS CampanaPublicitaria_IDCampanaPublicitaria, 
            T.Nombre AS CampanaPublicitaria_Nombre, 
            T.Descripcion AS CampanaPublicitaria_Descripcion, 
            T.Fecha AS CampanaPublicitaria_Fecha, 
            T.Usr_Creacion AS CampanaPublicitaria_UsrCreacion, 
            T.Fecha_Creacion AS CampanaPublicitaria_FechaCreacion, 
            T.Usr_Modificacion AS CampanaPublicitaria_UsrModificacion, 
            T.Fecha_Modificacion AS CampanaPublicitaria_FechaModificacion, 
            T.Dato1 AS CampanaPublicitaria_Dato1, 
            T.Dato2 AS CampanaPublicitaria_Dato2, 
            T.Dato3 AS CampanaPublicitaria_Dato3, 
            T.Dato4 AS CampanaPublicitaria_Dato4, 
            T.Dato5 AS CampanaPublicitaria_Dato5, 
            T.Dato6 AS CampanaPublicitaria_Dato6, 
            T.Row_Version AS CampanaPublicitaria_RowVersion, 
            T.Borrado AS CampanaPublicitaria_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Campana_Publicitaria AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds CartonSet from the Carton table with nineteen columns. Unlike the campaign and
        /// category views, it has no Borrado column.
        /// </summary>
        private KeyValuePair<string, string> GetView258()
        {
            // The store column ID_Documento is exposed as the entity property IDRemito, and this
            // alias is the only link between the two names. Renaming either side means editing
            // this query as well.
            return new KeyValuePair<string, string>("MileLioEntities.CartonSet", @"
    SELECT VALUE -- Constructing CartonSet
        [MileLioModel.Carton](T1.Carton_IDCarton, T1.Carton_Numero, T1.Carton_CodigoBarras, T1.Carton_Peso, T1.Carton_Abierta, T1.Carton_IDRemito, T1.Carton_IDDepositoUbicacion, T1.Carton_IDTipoCarton, T1.Carton_UsrCreacion, T1.Carton_FechaCreacion, T1.Carton_UsrModificacion, T1.Carton_FechaModificacion, T1.Carton_Dato1, T1.Carton_Dato2, T1.Carton_Dato3, T1.Carton_Dato4, T1.Carton_Dato5, T1.Carton_Dato6, T1.Carton_RowVersion)
    FROM (
        SELECT 
            T.ID_Carton AS Carton_IDCarton, 
            T.Numero AS Carton_Numero, 
            T.Codigo_Barras AS Carton_CodigoBarras, 
            T.Peso AS Carton_Peso, 
            T.Abierta AS Carton_Abierta, 
            T.ID_Documento AS Carton_IDRemito, 
            T.ID_Deposito_Ubicacion AS Carton_IDDepositoUbicacion, 
            T.ID_Tipo_Carton AS Carton_IDTipoCarton, 
            T.Usr_Creacion AS Carton_UsrCreacion, 
            T.Fecha_Creacion AS Carton_FechaCreacion, 
            T.Usr_Modificacion AS Carton_UsrModificacion, 
            T.Fecha_Modificacion AS Carton_FechaModificacion, 
            T.Dato1 AS Carton_Dato1, 
            T.Dato2 AS Carton_Dato2, 
            T.Dato3 AS Carton_Dato3, 
            T.Dato4 AS Carton_Dato4, 
            T.Dato5 AS Carton_Dato5, 
            T.Dato6 AS Carton_Dato6, 
            T.Row_Version AS Carton_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Carton AS T
    ) AS T1");
        }
        
        /// <summary>
        /// CartonSKUSet comes from the Carton_SKU table and carries ID_Carton, ID_SKU_Empresa,
        /// Cantidad and the audit and Row_Version columns, with no Dato or Borrado fields.
        /// </summary>
        private KeyValuePair<string, string> GetView259()
        {
            return new KeyValuePair<string, string>("MileLioEntities.CartonSKUSet", @"
    SELECT VALUE -- Constructing CartonSKUSet
        [MileLioModel.CartonSKU](T1.CartonSKU_IDCarton, T1.CartonSKU_IDSKUEmpresa, T1.CartonSKU_Cantidad, T1.CartonSKU_UsrCreacion, T1.CartonSKU_FechaCreacion, T1.CartonSKU_UsrModificacion, T1.CartonSKU_FechaModificacion, T1.CartonSKU_RowVersion)
    FROM (
        SELECT 
            T.ID_Carton AS CartonSKU_IDCarton, 
            T.ID_SKU_Empresa AS CartonSKU_IDSKUEmpresa, 
            T.Cantidad AS CartonSKU_Cantidad, 
            T.Usr_Creacion AS CartonSKU_UsrCreacion, 
            T.Fecha_Creacion AS CartonSKU_FechaCreacion, 
            T.Usr_Modificacion AS CartonSKU_UsrModificacion, 
            T.Fecha_Modificacion AS CartonSKU_FechaModificacion, 
            T.Row_Version AS CartonSKU_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Carton_SKU AS T
    ) AS T1");
        }
        
        /// <summary>
        /// CartonSKUUFSet reads Carton_SKU_UF and places ID_Unidad_Fisica ahead of the carton and
        /// SKU identifiers. Because the constructor receives that value first, it stays bound to
        /// the entity's first property.
        /// </summary>
        private KeyValuePair<string, string> GetView260()
        {
            return new KeyValuePair<string, string>("MileLioEntities.CartonSKUUFSet", @"
    SELECT VALUE -- Constructing CartonSKUUFSet
        [MileLioModel.CartonSKUUF](T1.CartonSKUUF_IDUnidadFisica, T1.CartonSKUUF_IDCarton, T1.CartonSKUUF_IDSKUEmpresa, T1.CartonSKUUF_UsrCreacion, T1.CartonSKUUF_FechaCreacion, T1.CartonSKUUF_UsrModificacion, T1.CartonSKUUF_FechaModificacion, T1.CartonSKUUF_RowVersion)
    FROM (
        SELECT 
            T.ID_Unidad_Fisica AS CartonSKUUF_IDUnidadFisica, 
            T.ID_Carton AS CartonSKUUF_IDCarton, 
            T.ID_SKU_Empresa AS CartonSKUUF_IDSKUEmpresa, 
            T.Usr_Creacion AS CartonSKUUF_UsrCreacion, 
            T.Fecha_Creacion AS CartonSKUUF_FechaCreacion, 
            T.Usr_Modificacion AS CartonSKUUF_UsrModificacion, 
            T.Fecha_Modificacion AS CartonSKUUF_FechaModificacion, 
            T.Row_Version AS CartonSKUUF_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Carton_SKU_UF AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Uses the same mapping shape for CategoriaClienteRetailSet from the
        /// Categoria_Cliente_Retail table, but assembles the query text piece by piece in a
        /// StringBuilder instead of holding it in one literal.
        /// </summary>
        private KeyValuePair<string, string> GetView261()
        {
            // With an initial capacity of 2472 characters, the builder does not need to grow while
            // the appended text stays within that size.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2472);
            builder.Append(@"
    SELECT VALUE -- Constructing CategoriaClienteRetailSet
        [MileLioModel.CategoriaClienteRetail](T1.CategoriaClienteRetail_IDCategoriaClienteRetail, T");
            // The fragments split identifiers mid-word. For example, the T that ends the first
            // piece and the 1.CategoriaClienteRetail_Nombre that starts this one join into
            // T1.CategoriaClienteRetail_Nombre. No fragment may gain or lose a character, or the
            // argument list no longer names valid columns.
            builder.Append("1.CategoriaClienteRetail_Nombre, T1.CategoriaClienteRetail_CreditoMaximo, T1.Cat");
            builder.Append("egoriaClienteRetail_Descripcion, T1.CategoriaClienteRetail_Descuento, T1.Categor");
            builder.Append("iaClienteRetail_Habilitado, T1.CategoriaClienteRetail_LimiteCompraMonto, T1.Cate");
            builder.Append("goriaClienteRetail_LimiteCompraUnidades, T1.CategoriaClienteRetail_IDListaPrecio");
            builder.Append(", T1.CategoriaClienteRetail_UsrCreacion, T1.CategoriaClienteRetail_FechaCreacion");
            builder.Append(", T1.CategoriaClienteRetail_UsrModificacion, T1.CategoriaClienteRetail_FechaModi");
            builder.Append("ficacion, T1.CategoriaClienteRetail_Dato1, T1.CategoriaClienteRetail_Dato2, T1.C");
            builder.Append("ategoriaClienteRetail_Dato3, T1.CategoriaClienteRetail_Dato4, T1.CategoriaClient");
            builder.Append("eRetail_Dato5, T1.CategoriaClienteRetail_Dato6, T1.CategoriaClienteRetail_RowVer");
            // This last verbatim fragment closes the constructor's argument list and carries the
            // whole inner SELECT with its line breaks intact.
            builder.Append(@"sion, T1.CategoriaClienteRetail_Borrado)
    FROM (
        SELECT 
            T.ID_Categoria_Cliente_Retail AS CategoriaClienteRetail_IDCategoriaClienteRetail, 
            T.Nombre AS CategoriaClienteRetail_Nombre, 
            T.Credito_Maximo AS CategoriaClienteRetail_CreditoMaximo, 
            T.Descripcion AS CategoriaClienteRetail_Descripcion, 
            T.Descuento AS CategoriaClienteRetail_Descuento, 
            T.Habilitado AS CategoriaClienteRetail_Habilitado, 
            T.Limite_Compra_Monto AS CategoriaClienteRetail_LimiteCompraMonto, 
            T.Limite_Compra_Unidades AS CategoriaClienteRetail_LimiteCompraUnidades, 
            T.ID_Lista_Precio AS CategoriaClienteRetail_IDListaPrecio, 
            T.Usr_Creacion AS CategoriaClienteRetail_UsrCreacion, 
            T.Fecha_Creacion AS CategoriaClienteRetail_FechaCreacion, 
            T.Usr_Modificacion AS CategoriaClienteRetail_UsrModificacion, 
            T.Fecha_Modificacion AS CategoriaClienteRetail_FechaModificacion, 
            T.Dato1 AS CategoriaClienteRetail_Dato1, 
            T.Dato2 AS CategoriaClienteRetail_Dato2, 
            T.Dato3 AS CategoriaClienteRetail_Dato3, 
            T.Dato4 AS CategoriaClienteRetail_Dato4, 
            T.Dato5 AS CategoriaClienteRetail_Dato5, 
            T.Dato6 AS CategoriaClienteRetail_Dato6, 
            T.Row_Version AS CategoriaClienteRetail_RowVersion, 
            T.Borrado AS CategoriaClienteRetail_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Categoria_Cliente_Retail AS T
    ) AS T1");
            // The key is paired with the result of ToString, so the returned value holds all the
            // fragments joined into one query string.
            return new KeyValuePair<string, string>("MileLioEntities.CategoriaClienteRetailSet", builder.ToString());
        }
        
        /// <summary>
        /// CategoriaProductoSet comes from the Categoria_Producto table. Es_Numerico sits between
        /// the creation and modification audit columns, and Permite_Repetir_Codigos comes after
        /// Borrado. Since the constructor matches arguments by position, these placements must
        /// mirror the CategoriaProducto type's property order.
        /// </summary>
        private KeyValuePair<string, string> GetView262()
        {
            // The alias CategoriaProducto_IDCatProdpadre keeps the lowercase padre of the store
            // column ID_Cat_Prod_padre, so the entity property carries that exact casing.
            return new KeyValuePair<string, string>("MileLioEntities.CategoriaProductoSet", @"
    SELECT VALUE -- Constructing CategoriaProductoSet
        [MileLioModel.CategoriaProducto](T1.CategoriaProducto_IDCategoriaProducto, T1.CategoriaProducto_Codigo, T1.CategoriaProducto_Nombre, T1.CategoriaProducto_IDCatProdpadre, T1.CategoriaProducto_CantidadDigitos, T1.CategoriaProducto_UsrCreacion, T1.CategoriaProducto_FechaCreacion, T1.CategoriaProducto_EsNumerico, T1.CategoriaProducto_UsrModificacion, T1.CategoriaProducto_FechaModificacion, T1.CategoriaProducto_Dato1, T1.CategoriaProducto_Dato2, T1.CategoriaProducto_Dato3, T1.CategoriaProducto_Dato4, T1.CategoriaProducto_Dato5, T1.CategoriaProducto_Dato6, T1.CategoriaProducto_RowVersion, T1.CategoriaProducto_Borrado, T1.CategoriaProducto_PermiteRepetirCodigos)
    FROM (
        SELECT 
            T.ID_Categoria_Producto AS CategoriaProducto_IDCategoriaProducto, 
            T.Codigo AS CategoriaProducto_Codigo, 
            T.Nombre AS CategoriaProducto_Nombre, 
            T.ID_Cat_Prod_padre AS CategoriaProducto_IDCatProdpadre, 
            T.Cantidad_Digitos AS CategoriaProducto_CantidadDigitos, 
            T.Usr_Creacion AS CategoriaProducto_UsrCreacion, 
            T.Fecha_Creacion AS CategoriaProducto_FechaCreacion, 
            T.Es_Numerico AS CategoriaProducto_EsNumerico, 
            T.Usr_Modificacion AS CategoriaProducto_UsrModificacion, 
            T.Fecha_Modificacion AS CategoriaProducto_FechaModificacion, 
            T.Dato1 AS CategoriaProducto_Dato1, 
            T.Dato2 AS CategoriaProducto_Dato2, 
            T.Dato3 AS CategoriaProducto_Dato3, 
            T.Dato4 AS CategoriaProducto_Dato4, 
            T.Dato5 AS CategoriaProducto_Dato5, 
            T.Dato6 AS CategoriaProducto_Dato6, 
            T.Row_Version AS CategoriaProducto_RowVersion, 
            T.Borrado AS CategoriaProducto_Borrado, 
            T.Permite_Repetir_Codigos AS CategoriaProducto_PermiteRepetirCodigos, 
            True AS _from0
        FROM MileLioModelStoreContainer.Categoria_Producto AS T
    ) AS T1");
        }
    }
}
