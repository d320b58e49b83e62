/*
 * Supplies Entity SQL views that tell Entity Framework how to build entity sets of the
 * MileLioEntities container from tables in MileLioModelStoreContainer. Each private method returns
 * one pair. The key is the qualified entity set name, and the value is a query of the same shape:
 * an inner SELECT renames each table column to an EntityName_Property alias, and an outer SELECT
 * VALUE passes those aliases by position to the entity type constructor. The methods share no
 * state and can be called in any order. Two of them build their text with a StringBuilder, and two
 * attach a reference to an Empleado in ClienteSet through a RELATIONSHIP clause.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Linq;

    /// <summary>
    /// Implements a strongly-typed entity view container for the MileLioEntities container.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Maps each row of Tipo_Movimiento_Stock to a TipoMovimientoStock in
        /// TipoMovimientoStockSet. Constructor arguments are positional, so their order must follow
        /// the entity type's property order. The store column Signo surfaces as the property
        /// tSigno, so renaming either side means editing both the alias and the argument list.
        /// </summary>
        private KeyValuePair<string, string> GetView398()
        {
            // The key must match the entity set name exactly as the MileLioEntities container
            // declares it. The verbatim string keeps its line breaks, and they matter: "--
            // Constructing" starts an Entity SQL line comment that ends at the newline. Joining
            // the lines would comment out the type constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TipoMovimientoStockSet", @"
    SELECT VALUE -- Constructing TipoMovimientoStockSet
        [MileLioModel.TipoMovimientoStock](T1.TipoMovimientoStock_IDTipoMovimientoStock, T1.TipoMovimientoStock_Codigo, T1.TipoMovimientoStock_Nombre, T1.TipoMovimientoStock_tSigno, T1.TipoMovimientoStock_InternoSistema, T1.TipoMovimientoStock_RequiereDocumento, T1.TipoMovimientoStock_UsrCreacion, T1.TipoMovimientoStock_FechaCreacion, T1.TipoMovimientoStock_UsrModificacion, T1.TipoMovimientoStock_FechaModificacion, T1.TipoMovimientoStock_Dato1, T1.TipoMovimientoStock_Dato2, T1.TipoMovimientoStock_Dato3, T1.TipoMovimientoStock_Dato4, T1.TipoMovimientoStock_Dato5, T1.TipoMovimientoStock_Dato6, T1.TipoMovimientoStock_RowVersion, T1.TipoMovimientoStock_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Movimiento_Stock AS TipoMovimientoStock_IDTipoMovimientoStock, 
            T.Codigo AS TipoMovimientoStock_Codigo, 
            T.Nombre AS TipoMovimientoStock_Nombre, 
            T.Signo AS TipoMovimientoStock_tSigno, 
            T.Interno_Sistema AS TipoMovimientoStock_InternoSistema, 
            T.Requiere_Documento AS TipoMovimientoStock_RequiereDocumento, 
            T.Usr_Creacion AS TipoMovimientoStock_UsrCreacion, 
            T.Fecha_Creacion AS TipoMovimientoStock_FechaCreacion, 
            T.Usr_Modificacion AS TipoMovimientoStock_UsrModificacion, 
            T.Fecha_Modificacion AS TipoMovimientoStock_FechaModificacion, 
            T.Dato1 AS TipoMovimientoStock_Dato1, 
            T.Dato2 AS TipoMovimientoStock_Dato2, 
            T.Dato3 AS TipoMovimientoStock_Dato3, 
            T.Dato4 AS TipoMovimientoStock_Dato4, 
            T.Dato5 AS TipoMovimientoStock_Dato5, 
            T.Dato6 AS TipoMovimientoStock_Dato6, 
            T.Row_Version AS TipoMovimientoStock_RowVersion, 
            T.Borrado AS TipoMovimientoStock_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Movimiento_Stock AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds TipoProductoSet from Tipo_Producto. Here Nombre comes before Codigo in both the
        /// alias list and the constructor, the reverse of the TipoMovimientoStock view. Each view
        /// follows its own entity's property order rather than a shared template.
        /// </summary>
        private KeyValuePair<string, string> GetView399()
        {
            // Every inner column gets an alias prefixed with the entity name; for example,
            // T.ID_Tipo_Producto becomes TipoProducto_IDTipoProducto. The outer query refers only
            // to T1 aliases, so a new table column has no effect until it is both aliased here and
            // passed to the constructor.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TipoProductoSet", @"
    SELECT VALUE -- Constructing TipoProductoSet
        [MileLioModel.TipoProducto](T1.TipoProducto_IDTipoProducto, T1.TipoProducto_Nombre, T1.TipoProducto_Codigo, T1.TipoProducto_UsrCreacion, T1.TipoProducto_FechaCreacion, T1.TipoProducto_UsrModificacion, T1.TipoProducto_FechaModificacion, T1.TipoProducto_Dato1, T1.TipoProducto_Dato2, T1.TipoProducto_Dato3, T1.TipoProducto_Dato4, T1.TipoProducto_Dato5, T1.TipoProducto_Dato6, T1.TipoProducto_RowVersion, T1.TipoProducto_Borrado)
    FROM (
        SELECT 
            T.ID_Tipo_Producto AS TipoProducto_IDTipoProducto, 
            T.Nombre AS TipoProducto_Nombre, 
            T.Codigo AS TipoProducto_Codigo, 
            T.Usr_Creacion AS TipoProducto_UsrCreacion, 
            T.Fecha_Creacion AS TipoProducto_FechaCreacion, 
            T.Usr_Modificacion AS TipoProducto_UsrModificacion, 
            T.Fecha_Modificacion AS TipoProducto_FechaModificacion, 
            T.Dato1 AS TipoProducto_Dato1, 
            T.Dato2 AS TipoProducto_Dato2, 
            T.Dato3 AS TipoProducto_Dato3, 
            T.Dato4 AS TipoProducto_Dato4, 
            T.Dato5 AS TipoProducto_Dato5, 
            T.Dato6 AS TipoProducto_Dato6, 
            T.Row_Version AS TipoProducto_RowVersion, 
            T.Borrado AS TipoProducto_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Tipo_Producto AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds TransporteSet from the Transporte table. ID_Proveedor is carried as the plain
        /// scalar property Transporte_IDProveedor with no RELATIONSHIP clause, so this view fills
        /// no association end.
        /// </summary>
        private KeyValuePair<string, string> GetView400()
        {
            // The constructor receives 19 values in the same order as the inner SELECT lists them.
            // If that count or the value types differ from the Transporte entity type's
            // properties, the view fails as Entity SQL when it is parsed.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.TransporteSet", @"
    SELECT VALUE -- Constructing TransporteSet
        [MileLioModel.Transporte](T1.Transporte_IDTransporte, T1.Transporte_Capacidad, T1.Transporte_Conductor, T1.Transporte_Matricula, T1.Transporte_Tipo, T1.Transporte_IDProveedor, T1.Transporte_ImporteMaxAutorizado, T1.Transporte_UsrCreacion, T1.Transporte_FechaCreacion, T1.Transporte_UsrModificacion, T1.Transporte_FechaModificacion, T1.Transporte_Dato1, T1.Transporte_Dato2, T1.Transporte_Dato3, T1.Transporte_Dato4, T1.Transporte_Dato5, T1.Transporte_Dato6, T1.Transporte_RowVersion, T1.Transporte_Borrado)
    FROM (
        SELECT 
            T.ID_Transporte AS Transporte_IDTransporte, 
            T.Capacidad AS Transporte_Capacidad, 
            T.Conductor AS Transporte_Conductor, 
            T.Matricula AS Transporte_Matricula, 
            T.Tipo AS Transporte_Tipo, 
            T.ID_Proveedor AS Transporte_IDProveedor, 
            T.Importe_Max_Autorizado AS Transporte_ImporteMaxAutorizado, 
            T.Usr_Creacion AS Transporte_UsrCreacion, 
            T.Fecha_Creacion AS Transporte_FechaCreacion, 
            T.Usr_Modificacion AS Transporte_UsrModificacion, 
            T.Fecha_Modificacion AS Transporte_FechaModificacion, 
            T.Dato1 AS Transporte_Dato1, 
            T.Dato2 AS Transporte_Dato2, 
            T.Dato3 AS Transporte_Dato3, 
            T.Dato4 AS Transporte_Dato4, 
            T.Dato5 AS Transporte_Dato5, 
            T.Dato6 AS Transporte_Dato6, 
            T.Row_Version AS Transporte_RowVersion, 
            T.Borrado AS Transporte_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Transporte AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UnidadSet from the Unidad table. Unlike most views here it has no Borrado column.
        /// Its last argument is CantDecimales, taken from Cant_Decimales, so the final position
        /// must stay bound to that property.
        /// </summary>
        private KeyValuePair<string, string> GetView401()
        {
            // As in the other views there is no WHERE clause. Every row in Unidad becomes an
            // entity, and the query yields an empty set when the table is empty.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.UnidadSet", @"
    SELECT VALUE -- Constructing UnidadSet
        [MileLioModel.Unidad](T1.Unidad_IDUnidad, T1.Unidad_Codigo, T1.Unidad_Nombre, T1.Unidad_UsrCreacion, T1.Unidad_FechaCreacion, T1.Unidad_UsrModificacion, T1.Unidad_FechaModificacion, T1.Unidad_Dato1, T1.Unidad_Dato2, T1.Unidad_Dato3, T1.Unidad_Dato4, T1.Unidad_Dato5, T1.Unidad_Dato6, T1.Unidad_RowVersion, T1.Unidad_CantDecimales)
    FROM (
        SELECT 
            T.ID_Unidad AS Unidad_IDUnidad, 
            T.Codigo AS Unidad_Codigo, 
            T.Nombre AS Unidad_Nombre, 
            T.Usr_Creacion AS Unidad_UsrCreacion, 
            T.Fecha_Creacion AS Unidad_FechaCreacion, 
            T.Usr_Modificacion AS Unidad_UsrModificacion, 
            T.Fecha_Modificacion AS Unidad_FechaModificacion, 
            T.Dato1 AS Unidad_Dato1, 
            T.Dato2 AS Unidad_Dato2, 
            T.Dato3 AS Unidad_Dato3, 
            T.Dato4 AS Unidad_Dato4, 
            T.Dato5 AS Unidad_Dato5, 
            T.Dato6 AS Unidad_Dato6, 
            T.Row_Version AS Unidad_RowVersion, 
            T.Cant_Decimales AS Unidad_CantDecimales, 
            True AS _from0
        FROM MileLioModelStoreContainer.Unidad AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UnidadFisicaSet from Unidad_Fisica. The four columns ID_SKU_Empresa,
        /// ID_Proveedor, ID_Deposito_Ubicacion and ID_Lote are passed as scalar properties. They
        /// fill constructor positions 6 through 9, between the stock values and the audit columns.
        /// </summary>
        private KeyValuePair<string, string> GetView402()
        {
            // Stock_Restante comes before Stock_Inicial in both lists. Because binding is by
            // position, swapping the two constructor arguments would pass type checking if both
            // share a type, and the two values would simply be exchanged.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.UnidadFisicaSet", @"
    SELECT VALUE -- Constructing UnidadFisicaSet
        [MileLioModel.UnidadFisica](T1.UnidadFisica_IDUnidadFisica, T1.UnidadFisica_NumeroSerie, T1.UnidadFisica_RFID, T1.UnidadFisica_StockRestante, T1.UnidadFisica_StockInicial, T1.UnidadFisica_IDSKUEmpresa, T1.UnidadFisica_IDProveedor, T1.UnidadFisica_IDDepositoUbicacion, T1.UnidadFisica_IDLote, T1.UnidadFisica_UsrCreacion, T1.UnidadFisica_FechaCreacion, T1.UnidadFisica_UsrModificacion, T1.UnidadFisica_FechaModificacion, T1.UnidadFisica_Dato1, T1.UnidadFisica_Dato2, T1.UnidadFisica_Dato3, T1.UnidadFisica_Dato4, T1.UnidadFisica_Dato5, T1.UnidadFisica_Dato6, T1.UnidadFisica_RowVersion, T1.UnidadFisica_Borrado)
    FROM (
        SELECT 
            T.ID_Unidad_Fisica AS UnidadFisica_IDUnidadFisica, 
            T.Numero_Serie AS UnidadFisica_NumeroSerie, 
            T.RFID AS UnidadFisica_RFID, 
            T.Stock_Restante AS UnidadFisica_StockRestante, 
            T.Stock_Inicial AS UnidadFisica_StockInicial, 
            T.ID_SKU_Empresa AS UnidadFisica_IDSKUEmpresa, 
            T.ID_Proveedor AS UnidadFisica_IDProveedor, 
            T.ID_Deposito_Ubicacion AS UnidadFisica_IDDepositoUbicacion, 
            T.ID_Lote AS UnidadFisica_IDLote, 
            T.Usr_Creacion AS UnidadFisica_UsrCreacion, 
            T.Fecha_Creacion AS UnidadFisica_FechaCreacion, 
            T.Usr_Modificacion AS UnidadFisica_UsrModificacion, 
            T.Fecha_Modificacion AS UnidadFisica_FechaModificacion, 
            T.Dato1 AS UnidadFisica_Dato1, 
            T.Dato2 AS UnidadFisica_Dato2, 
            T.Dato3 AS UnidadFisica_Dato3, 
            T.Dato4 AS UnidadFisica_Dato4, 
            T.Dato5 AS UnidadFisica_Dato5, 
            T.Dato6 AS UnidadFisica_Dato6, 
            T.Row_Version AS UnidadFisica_RowVersion, 
            T.Borrado AS UnidadFisica_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Unidad_Fisica AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UnidadGestionSet from Unidad_Gestion. The parent id ID_Unidad_Gestion_Padre and
        /// the default unit and product type ids are mapped only as scalar properties. Like Unidad,
        /// this view has no Borrado column and ends with RowVersion.
        /// </summary>
        private KeyValuePair<string, string> GetView403()
        {
            // The StringBuilder starts with capacity 2473. Capacity only sizes the first buffer,
            // so the resulting text is the same if the query grows past it.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2473);
            // The appended chunks are cut without regard to tokens, so identifiers span calls.
            // This chunk ends with "[MileLioModel.Unidad" and the next begins with "Gestion](",
            // which join to "[MileLioModel.UnidadGestion](".
            sb.Append(@"
    SELECT VALUE -- Constructing UnidadGestionSet
        [MileLioModel.Unidad");
            // Another split falls inside an identifier: "UnidadGest" here plus "ion_Nombre" in the
            // next chunk yields T1.UnidadGestion_Nombre. A property rename must be made across the
            // chunk boundary, and no separator may be inserted between appends.
            sb.Append(@"Gestion](T1.UnidadGestion_IDUnidadGestion, T1.UnidadGestion_Nivel, T1.UnidadGest");
            sb.Append(@"ion_Nombre, T1.UnidadGestion_Codigo, T1.UnidadGestion_Descripcion, T1.UnidadGest");
            // This chunk ends with "T", which the next append completes as
            // T1.UnidadGestion_LargoMaxTalle. After EsAbstracta come four LargoMax arguments in
            // the order CodProd, Talle, Calidad, CodTemporada.
            sb.Append(@"ion_UsaTalles, T1.UnidadGestion_EsAbstracta, T1.UnidadGestion_LargoMaxCodProd, T");
            sb.Append(@"1.UnidadGestion_LargoMaxTalle, T1.UnidadGestion_LargoMaxCalidad, T1.UnidadGestio");
            // The three id arguments, Padre, UnidadMedidaDefault and TipoProductoDefault, take
            // positions 12 to 14, matching the inner SELECT order.
            sb.Append(@"n_LargoMaxCodTemporada, T1.UnidadGestion_IDUnidadGestionPadre, T1.UnidadGestion_");
            sb.Append(@"IDUnidadMedidaDefault, T1.UnidadGestion_IDTipoProductoDefault, T1.UnidadGestion_");
            sb.Append(@"UsrCreacion, T1.UnidadGestion_FechaCreacion, T1.UnidadGestion_UsrModificacion, T");
            sb.Append(@"1.UnidadGestion_FechaModificacion, T1.UnidadGestion_Dato1, T1.UnidadGestion_Dato");
            sb.Append(@"2, T1.UnidadGestion_Dato3, T1.UnidadGestion_Dato4, T1.UnidadGestion_Dato5, T1.Un");
            // This last chunk closes the constructor after RowVersion and holds the whole inner
            // query in one piece. The inner list has 25 aliased columns plus _from0, matching the
            // 25 constructor arguments.
            sb.Append(@"idadGestion_Dato6, T1.UnidadGestion_RowVersion)
    FROM (
        SELECT 
            T.ID_Unidad_Gestion AS UnidadGestion_IDUnidadGestion, 
            T.Nivel AS UnidadGestion_Nivel, 
            T.Nombre AS UnidadGestion_Nombre, 
            T.Codigo AS UnidadGestion_Codigo, 
            T.Descripcion AS UnidadGestion_Descripcion, 
            T.Usa_Talles AS UnidadGestion_UsaTalles, 
            T.Es_Abstracta AS UnidadGestion_EsAbstracta, 
            T.Largo_Max_Cod_Prod AS UnidadGestion_LargoMaxCodProd, 
            T.Largo_Max_Talle AS UnidadGestion_LargoMaxTalle, 
            T.Largo_Max_Calidad AS UnidadGestion_LargoMaxCalidad, 
            T.Largo_Max_Cod_Temporada AS UnidadGestion_LargoMaxCodTemporada, 
            T.ID_Unidad_Gestion_Padre AS UnidadGestion_IDUnidadGestionPadre, 
            T.ID_Unidad_Medida_Default AS UnidadGestion_IDUnidadMedidaDefault, 
            T.ID_Tipo_Producto_Default AS UnidadGestion_IDTipoProductoDefault, 
            T.Usr_Creacion AS UnidadGestion_UsrCreacion, 
            T.Fecha_Creacion AS UnidadGestion_FechaCreacion, 
            T.Usr_Modificacion AS UnidadGestion_UsrModificacion, 
            T.Fecha_Modificacion AS UnidadGestion_FechaModificacion, 
            T.Dato1 AS UnidadGestion_Dato1, 
            T.Dato2 AS UnidadGestion_Dato2, 
            T.Dato3 AS UnidadGestion_Dato3, 
            T.Dato4 AS UnidadGestion_Dato4, 
            T.Dato5 AS UnidadGestion_Dato5, 
            T.Dato6 AS UnidadGestion_Dato6, 
            T.Row_Version AS UnidadGestion_RowVersion, 
            True AS _from0
        FROM MileLioModelStoreContainer.Unidad_Gestion AS T
    ) AS T1");
            // The pair is created only after every append, so it carries the fully concatenated
            // query.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.UnidadGestionSet", sb.ToString());
        }
        
        /// <summary>
        /// Builds UsuarioSet from the Usuario table. Besides the scalar properties, it links each
        /// Usuario to an Empleado through the Usuario_Empledado_FK association.
        /// </summary>
        private KeyValuePair<string, string> GetView404()
        {
            // WITH RELATIONSHIP attaches a reference rather than a property. CREATEREF points into
            // ClienteSet, typed as MileLioModel.Empleado and keyed by the row's ID_Cliente, and
            // the last two arguments name the Usuario and Empleado ends. For a row with ID_Cliente
            // 7, the Usuario gets a reference to the Empleado with key 7 in ClienteSet. ID_Cliente
            // is not a constructor argument. Its alias needs brackets because it contains dots,
            // and the outer query must use the same bracketed spelling.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.UsuarioSet", @"
    SELECT VALUE -- Constructing UsuarioSet
        [MileLioModel.Usuario](T1.Usuario_IDUsuario, T1.Usuario_NombreUsuario, T1.Usuario_Password, T1.Usuario_IDFoto, T1.Usuario_TopeDescuentoLineaFactura, T1.Usuario_TopeDescuentoTotalFactura, T1.Usuario_UsrCreacion, T1.Usuario_FechaCreacion, T1.Usuario_UsrModificacion, T1.Usuario_FechaModificacion, T1.Usuario_Dato1, T1.Usuario_Dato2, T1.Usuario_Dato3, T1.Usuario_Dato4, T1.Usuario_Dato5, T1.Usuario_Dato6, T1.Usuario_RowVersion, T1.Usuario_Borrado, T1.Usuario_CodigoBarras) WITH 
        RELATIONSHIP(CREATEREF(MileLioEntities.ClienteSet, ROW(T1.[Usuario_Empledado_FK.Empleado.IDCliente]),[MileLioModel.Empleado]),[MileLioModel.Usuario_Empledado_FK],Usuario,Empleado) 
    FROM (
        SELECT 
            T.ID_Usuario AS Usuario_IDUsuario, 
            T.Nombre_Usuario AS Usuario_NombreUsuario, 
            T.Password AS Usuario_Password, 
            T.ID_Foto AS Usuario_IDFoto, 
            T.Tope_Descuento_Linea_Factura AS Usuario_TopeDescuentoLineaFactura, 
            T.Tope_Descuento_Total_Factura AS Usuario_TopeDescuentoTotalFactura, 
            T.Usr_Creacion AS Usuario_UsrCreacion, 
            T.Fecha_Creacion AS Usuario_FechaCreacion, 
            T.Usr_Modificacion AS Usuario_UsrModificacion, 
            T.Fecha_Modificacion AS Usuario_FechaModificacion, 
            T.Dato1 AS Usuario_Dato1, 
            T.Dato2 AS Usuario_Dato2, 
            T.Dato3 AS Usuario_Dato3, 
            T.Dato4 AS Usuario_Dato4, 
            T.Dato5 AS Usuario_Dato5, 
            T.Dato6 AS Usuario_Dato6, 
            T.Row_Version AS Usuario_RowVersion, 
            T.Borrado AS Usuario_Borrado, 
            T.Codigo_Barras AS Usuario_CodigoBarras, 
            True AS _from0, 
            T.ID_Cliente AS [Usuario_Empledado_FK.Empleado.IDCliente]
        FROM MileLioModelStoreContainer.Usuario AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds UsuarioMinutiaeSet from Usuario_Minutiae. IDUsuario comes first and
        /// IDUsuarioMinutiae comes last, after NroDedo. Position, not name, decides which value
        /// lands in which property.
        /// </summary>
        private KeyValuePair<string, string> GetView405()
        {
            // ID_Usuario is mapped only as the scalar UsuarioMinutiae_IDUsuario, with no
            // RELATIONSHIP clause as in UsuarioSet. This view also has no Dato columns and no
            // Borrado column.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.UsuarioMinutiaeSet", @"
    SELECT VALUE -- Constructing UsuarioMinutiaeSet
        [MileLioModel.UsuarioMinutiae](T1.UsuarioMinutiae_IDUsuario, T1.UsuarioMinutiae_Valor, T1.UsuarioMinutiae_Version, T1.UsuarioMinutiae_UsrCreacion, T1.UsuarioMinutiae_FechaCreacion, T1.UsuarioMinutiae_UsrModificacion, T1.UsuarioMinutiae_FechaModificacion, T1.UsuarioMinutiae_RowVersion, T1.UsuarioMinutiae_NroDedo, T1.UsuarioMinutiae_IDUsuarioMinutiae)
    FROM (
        SELECT 
            T.ID_Usuario AS UsuarioMinutiae_IDUsuario, 
            T.Valor AS UsuarioMinutiae_Valor, 
            T.Version AS UsuarioMinutiae_Version, 
            T.Usr_Creacion AS UsuarioMinutiae_UsrCreacion, 
            T.Fecha_Creacion AS UsuarioMinutiae_FechaCreacion, 
            T.Usr_Modificacion AS UsuarioMinutiae_UsrModificacion, 
            T.Fecha_Modificacion AS UsuarioMinutiae_FechaModificacion, 
            T.Row_Version AS UsuarioMinutiae_RowVersion, 
            T.NroDedo AS UsuarioMinutiae_NroDedo, 
            T.ID_Usuario_Minutiae AS UsuarioMinutiae_IDUsuarioMinutiae, 
            True AS _from0
        FROM MileLioModelStoreContainer.Usuario_Minutiae AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds ValorCategoriaSet from Valor_Categoria. Two columns change name on the way:
        /// ID_Categoria_Producto becomes IDCategoria, and ID_Valor_Categoria_Padre becomes
        /// IDValorPadre. The parent id stays a plain scalar, so no reference to another
        /// ValorCategoria is formed here.
        /// </summary>
        private KeyValuePair<string, string> GetView406()
        {
            // COLOR_RGB is read with its upper-case store spelling and exposed as ColorRGB. The
            // store-side name must match the column as the store container declares it.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.ValorCategoriaSet", @"
    SELECT VALUE -- Constructing ValorCategoriaSet
        [MileLioModel.ValorCategoria](T1.ValorCategoria_IDValorCategoria, T1.ValorCategoria_Codigo, T1.ValorCategoria_ColorRGB, T1.ValorCategoria_Valor, T1.ValorCategoria_IDCategoria, T1.ValorCategoria_IDValorPadre, T1.ValorCategoria_UsrCreacion, T1.ValorCategoria_FechaCreacion, T1.ValorCategoria_UsrModificacion, T1.ValorCategoria_FechaModificacion, T1.ValorCategoria_Dato1, T1.ValorCategoria_Dato2, T1.ValorCategoria_Dato3, T1.ValorCategoria_Dato4, T1.ValorCategoria_Dato5, T1.ValorCategoria_Dato6, T1.ValorCategoria_RowVersion, T1.ValorCategoria_Borrado)
    FROM (
        SELECT 
            T.ID_Valor_Categoria AS ValorCategoria_IDValorCategoria, 
            T.Codigo AS ValorCategoria_Codigo, 
            T.COLOR_RGB AS ValorCategoria_ColorRGB, 
            T.Valor AS ValorCategoria_Valor, 
            T.ID_Categoria_Producto AS ValorCategoria_IDCategoria, 
            T.ID_Valor_Categoria_Padre AS ValorCategoria_IDValorPadre, 
            T.Usr_Creacion AS ValorCategoria_UsrCreacion, 
            T.Fecha_Creacion AS ValorCategoria_FechaCreacion, 
            T.Usr_Modificacion AS ValorCategoria_UsrModificacion, 
            T.Fecha_Modificacion AS ValorCategoria_FechaModificacion, 
            T.Dato1 AS ValorCategoria_Dato1, 
            T.Dato2 AS ValorCategoria_Dato2, 
            T.Dato3 AS ValorCategoria_Dato3, 
            T.Dato4 AS ValorCategoria_Dato4, 
            T.Dato5 AS ValorCategoria_Dato5, 
            T.Dato6 AS ValorCategoria_Dato6, 
            T.Row_Version AS ValorCategoria_RowVersion, 
            T.Borrado AS ValorCategoria_Borrado, 
            True AS _from0
        FROM MileLioModelStoreContainer.Valor_Categoria AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds VariableNegocioSet from Variable_Negocio with the same chunked StringBuilder
        /// approach as the UnidadGestion view. Valor_Str, Valor_Num and Valor_Fecha each map to
        /// their own property, and ValorFecha is placed last, after Borrado.
        /// </summary>
        private KeyValuePair<string, string> GetView407()
        {
            // Capacity 2053 is only the initial buffer size; the builder expands if the appended
            // text is longer.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(2053);
            sb.Append(@"
    SELECT VALUE -- Constructing VariableNegocioSet
        [MileLioModel.Vari");
            // Chunks split inside names: "[MileLioModel.Vari" from the previous append plus
            // "ableNegocio](" here form "[MileLioModel.VariableNegocio](".
            sb.Append(@"ableNegocio](T1.VariableNegocio_IDVariableNegocio, T1.VariableNegocio_Nombre, T1");
            sb.Append(@".VariableNegocio_ValorStr, T1.VariableNegocio_ValorNum, T1.VariableNegocio_Valid");
            sb.Append(@"oDesde, T1.VariableNegocio_ValidoHasta, T1.VariableNegocio_UltimoUso, T1.Variabl");
            sb.Append(@"eNegocio_IDEmpresa, T1.VariableNegocio_UsrCreacion, T1.VariableNegocio_FechaCrea");
            sb.Append(@"cion, T1.VariableNegocio_UsrModificacion, T1.VariableNegocio_FechaModificacion, ");
            sb.Append(@"T1.VariableNegocio_Dato1, T1.VariableNegocio_Dato2, T1.VariableNegocio_Dato3, T1");
            sb.Append(@".VariableNegocio_Dato4, T1.VariableNegocio_Dato5, T1.VariableNegocio_Dato6, T1.V");
            sb.Append(@"ariableNegocio_RowVersion, T1.VariableNegocio_Borrado, T1.VariableNegocio_ValorF");
            // This chunk crosses from the constructor list into the inner SELECT. It closes the
            // argument list with "ValorFecha)", opens the FROM subquery, and stops inside the
            // alias "Variabl", which the next chunk completes.
            sb.Append(@"echa)
    FROM (
        SELECT 
            T.ID_Variable_Negocio AS Variabl");
            // ID_Empresa maps to the scalar IDEmpresa. Its alias is split again ("Variab" plus
            // "leNegocio_IDEmpresa"), so any inserted column must respect the chunk boundaries.
            sb.Append(@"eNegocio_IDVariableNegocio, 
            T.Nombre AS VariableNegocio_Nombre, 
            T.Valor_Str AS VariableNegocio_ValorStr, 
            T.Valor_Num AS VariableNegocio_ValorNum, 
            T.Valido_Desde AS VariableNegocio_ValidoDesde, 
            T.Valido_Hasta AS VariableNegocio_ValidoHasta, 
            T.Ultimo_Uso AS VariableNegocio_UltimoUso, 
            T.ID_Empresa AS Variab");
            sb.Append(@"leNegocio_IDEmpresa, 
            T.Usr_Creacion AS VariableNegocio_UsrCreacion, 
            T.Fecha_Creacion AS VariableNegocio_FechaCreacion, 
            T.Usr_Modificacion AS VariableNegocio_UsrModificacion, 
            T.Fecha_Modificacion AS VariableNegocio_FechaModificacion, 
            T.Dato1 AS VariableNegocio_Dato1, 
            T.Dato2 AS VariableNegocio_Dato2, 
            T.Dato3 AS VariableNegocio_Dato3, 
            T.Dato4 AS VariableNegocio_Dato4, 
            T.Dato5 AS VariableNegocio_Dato5, 
            T.Dato6 AS VariableNegocio_Dato6, 
            T.Row_Version AS VariableNegocio_R");
            // "owVersion" completes VariableNegocio_RowVersion. Valor_Fecha follows Borrado here,
            // matching its last position in the constructor.
            sb.Append(@"owVersion, 
            T.Borrado AS VariableNegocio_Borrado, 
            T.Valor_Fecha AS VariableNegocio_ValorFecha, 
            True AS _from0
        FROM MileLioModelStoreContainer.Variable_Negocio AS T
    ) AS T1");
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VariableNegocioSet", sb.ToString());
        }
        
        /// <summary>
        /// Builds VendedorMayoristaSet from Vendedor_Mayorista and, like UsuarioSet, links each row
        /// to an Empleado in ClienteSet by its ID_Cliente.
        /// </summary>
        private KeyValuePair<string, string> GetView408()
        {
            // Here the association is Vendedor_May_Emp_FK, with ends named Vendedor_Mayorista and
            // Empleado. ID_Cliente appears only under the bracketed alias
            // [Vendedor_May_Emp_FK.Empleado.IDCliente] and is not a constructor argument, so the
            // Empleado link exists only through this reference. ID_Zona, by contrast, is a plain
            // scalar property.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioEntities.VendedorMayoristaSet", @"
    SELECT VALUE -- Constructing VendedorMayoristaSet
        [MileLioModel.VendedorMayorista](T1.VendedorMayorista_IDVendedorMayorista, T1.VendedorMayorista_AplicarCuota, T1.VendedorMayorista_FechaLiberacioncuota, T1.VendedorMayorista_IDZona, T1.VendedorMayorista_UsrCreacion, T1.VendedorMayorista_FechaCreacion, T1.VendedorMayorista_UsrModificacion, T1.VendedorMayorista_FechaModificacion, T1.VendedorMayorista_Dato1, T1.VendedorMayorista_Dato2, T1.VendedorMayorista_Dato3, T1.VendedorMayorista_Dato4, T1.VendedorMayorista_Dato5, T1.VendedorMayorista_Dato6, T1.VendedorMayorista_RowVersion, T1.VendedorMayorista_Borrado) WITH 
        RELATIONSHIP(CREATEREF(MileLioEntities.ClienteSet, ROW(T1.[Vendedor_May_Emp_FK.Empleado.IDCliente]),[MileLioModel.Empleado]),[MileLioModel.Vendedor_May_Emp_FK],Vendedor_Mayorista,Empleado) 
    FROM (
        SELECT 
            T.ID_Vendedor_Mayorista AS VendedorMayorista_IDVendedorMayorista, 
            T.Aplicar_Cuota AS VendedorMayorista_AplicarCuota, 
            T.Fecha_Liberacion_cuota AS VendedorMayorista_FechaLiberacioncuota, 
            T.ID_Zona AS VendedorMayorista_IDZona, 
            T.Usr_Creacion AS VendedorMayorista_UsrCreacion, 
            T.Fecha_Creacion AS VendedorMayorista_FechaCreacion, 
            T.Usr_Modificacion AS VendedorMayorista_UsrModificacion, 
            T.Fecha_Modificacion AS VendedorMayorista_FechaModificacion, 
            T.Dato1 AS VendedorMayorista_Dato1, 
            T.Dato2 AS VendedorMayorista_Dato2, 
            T.Dato3 AS VendedorMayorista_Dato3, 
            T.Dato4 AS VendedorMayorista_Dato4, 
            T.Dato5 AS VendedorMayorista_Dato5, 
            T.Dato6 AS VendedorMayorista_Dato6, 
            T.Row_Version AS VendedorMayorista_RowVersion, 
            T.Borrado AS VendedorMayorista_Borrado, 
            True AS _from0, 
            T.ID_Cliente AS [Vendedor_May_Emp_FK.Empleado.IDCliente]
        FROM MileLioModelStoreContainer.Vendedor_Mayorista AS T
    ) AS T1");
        }
    }
}
