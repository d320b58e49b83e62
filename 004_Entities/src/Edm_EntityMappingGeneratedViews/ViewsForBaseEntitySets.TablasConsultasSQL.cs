/*
 * Each private method returns one pair whose key is a store-side entity set name and whose value
 * is an Entity SQL query that rebuilds that set's rows from a conceptual entity set. The inner
 * SELECT renames each conceptual property to a column alias. The outer SELECT VALUE feeds those
 * aliases in order to the store type's constructor. None of the queries filters or joins, so each
 * conceptual entity maps to exactly one store row. Because the methods are private, they are
 * reached only through other members of this partial class.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Data.EntityClient;
    using System.Collections.Generic;
    using System.Data.Common.Utils;
    using System.Text;
    
    /// <summary>
    /// Implements <see cref="System.Data.Mapping.EntityViewContainer"/> for the MileLioModelStoreContainer.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Conf_Contable_Vale
        /// </summary>
        private KeyValuePair<string, string> GetView184()
        {
            // The capacity of 2097 only sizes the builder's first buffer; if the appended text is
            // longer, the builder grows, so the returned string is the same either way.
            StringBuilder builder = new StringBuilder(2097);
            // Entity SQL type constructors take their arguments by position, so the 18 arguments
            // must follow the store type's member order. For example, IDCuentaDescuentos is
            // aliased to [Conf_Contable_Vale.ID_CUENTA_DESCUENTOS] and passed as the 18th
            // argument, after the six Dato columns. Renaming an alias on one side only, or
            // reordering the constructor list, breaks the view.
            builder.Append(@"
    SELECT VALUE -- Constructing Conf_Contable_Vale
        [MileLioModel.Store.Conf_Contable_Vale](T1.[Conf_Contable_Vale.ID_Conf_Contable_Vale], T1.[Conf_Contable_Vale.ID_Tipo_Documento], T1.[Conf_Contable_Vale.ID_Cuenta_Emision], T1.[Conf_Contable_Vale.ID_Cuenta_Cobro], T1.[Conf_Contable_Vale.ID_Empresa], T1.[Conf_Contable_Vale.ID_Moneda], T1.[Conf_Contable_Vale.Usr_Creacion], T1.[Conf_Contable_Vale.Fecha_Creacion], T1.[Conf_Contable_Vale.Usr_Modificacion], T1.[Conf_Contable_Vale.Fecha_Modificacion], T1.[Conf_Contable_Vale.Row_Version], T1.[Conf_Contable_Vale.Dato1], T1.[Conf_Contable_Vale.Dato2], T1.[Conf_Contable_Vale.Dato3], T1.[Conf_Contable_Vale.Dato4], T1.[Conf_Contable_Vale.Dato5], T1.[Conf_Contable_Vale.Dato6], T1.[Conf_Contable_Vale.ID_CUENTA_DESCUENTOS])
    FROM (
        SELECT 
            T.IDConfiguracionContableVale AS [Conf_Contable_Vale.ID_Conf_Contable_Vale], 
            T.IDTipoDocumento AS [Conf_Contable_Vale.ID_Tipo_Documento], 
            T.IDCuentaEmision AS [Conf_Contable_Vale.ID_Cuenta_Emision], 
            T.IDCuentaCobro AS [Conf_Contable_Vale.ID_Cuenta_Cobro], 
            T.IDEmpresa AS [Conf_Contable_Vale.ID_Empresa], 
            T.IDMoneda AS [Conf_Contable_Vale.ID_Moneda], 
            T.UsrCreacion AS [Conf_Contable_Vale.Usr_Creacion], 
            T.FechaCreacion AS [Conf_Contable_Vale.Fecha_Creacion], 
            T.UsrModificacion AS [Conf_Contable_Vale.Usr_Modificacion], 
            T.FechaModificacion AS [Conf_Contable_Vale.Fecha_Modificacion], 
            T.RowVersion AS [Conf_Contable_Vale.Row_Version], 
            T.Dato1 AS [Conf_Contable_Vale.Dato1], 
            T.Dato2 AS [Conf_Contable_Vale.Dato2], 
            T.Dato3 AS [Conf_Contable_Vale.Dato3], 
            T.Dato4 AS [Conf_Contable_Vale.Dato4], 
            T.Dato5 AS [Conf_Contable_Vale.Dato5], 
            T.Dato6 AS [Conf_Contable_Vale.Dato6], 
            T.IDCuentaDescuentos AS [Conf_Contable_Vale.ID_CUENTA_DESCUENTOS], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionContableValeSet AS T
    ) AS T1");
            // The key repeats the entity set named in the view text; ToString copies the single
            // appended literal out of the builder.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_Vale", builder.ToString());
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Sucursal_Empleados_Var
        /// </summary>
        private KeyValuePair<string, string> GetView185()
        {
            // The literal is returned directly, without a builder, so the view text is the pair's
            // value as written. Twelve aliases are built, and they go to the constructor in the
            // same order as the inner SELECT. The constant _from0 column is never read by the
            // outer projection and does not limit which rows come through.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Sucursal_Empleados_Var", @"
    SELECT VALUE -- Constructing Sucursal_Empleados_Var
        [MileLioModel.Store.Sucursal_Empleados_Var](T1.[Sucursal_Empleados_Var.ID_Sucursal_Empleados_Var], T1.[Sucursal_Empleados_Var.ID_Empleado], T1.[Sucursal_Empleados_Var.ID_Sucursal], T1.[Sucursal_Empleados_Var.ID_Tipo_Empleado], T1.[Sucursal_Empleados_Var.Comentarios], T1.[Sucursal_Empleados_Var.Vigencia_Desde], T1.[Sucursal_Empleados_Var.Vigencia_Hasta], T1.[Sucursal_Empleados_Var.Usr_Creacion], T1.[Sucursal_Empleados_Var.Fecha_Creacion], T1.[Sucursal_Empleados_Var.Usr_Modificacion], T1.[Sucursal_Empleados_Var.Fecha_Modificacion], T1.[Sucursal_Empleados_Var.Row_Version])
    FROM (
        SELECT 
            T.IDSucursalEmpleadosVar AS [Sucursal_Empleados_Var.ID_Sucursal_Empleados_Var], 
            T.IDEmpleado AS [Sucursal_Empleados_Var.ID_Empleado], 
            T.IDSucursal AS [Sucursal_Empleados_Var.ID_Sucursal], 
            T.IDTipoEmpleado AS [Sucursal_Empleados_Var.ID_Tipo_Empleado], 
            T.Comentarios AS [Sucursal_Empleados_Var.Comentarios], 
            T.VigenciaDesde AS [Sucursal_Empleados_Var.Vigencia_Desde], 
            T.VigenciaHasta AS [Sucursal_Empleados_Var.Vigencia_Hasta], 
            T.UsrCreacion AS [Sucursal_Empleados_Var.Usr_Creacion], 
            T.FechaCreacion AS [Sucursal_Empleados_Var.Fecha_Creacion], 
            T.UsrModificacion AS [Sucursal_Empleados_Var.Usr_Modificacion], 
            T.FechaModificacion AS [Sucursal_Empleados_Var.Fecha_Modificacion], 
            T.RowVersion AS [Sucursal_Empleados_Var.Row_Version], 
            True AS _from0
        FROM MileLioEntities.SucursalEmpleadosVarSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Consulta_SQL
        /// </summary>
        private KeyValuePair<string, string> GetView186()
        {
            // Twenty constructor arguments are built here. The first nine run from the key to
            // Row_Version, Dato1 to Dato6 take positions 10 to 15, and Habilitada_Sales, Grupo,
            // Sub_Grupo, Es_Principal and Es_Readonly fill positions 16 to 20. A new property on
            // Consulta_SQL needs an alias in the inner SELECT and an argument at the matching
            // constructor position.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL", @"
    SELECT VALUE -- Constructing Consulta_SQL
        [MileLioModel.Store.Consulta_SQL](T1.[Consulta_SQL.ID_Consulta_SQL], T1.[Consulta_SQL.Nombre], T1.[Consulta_SQL.Descripcion], T1.[Consulta_SQL.Query], T1.[Consulta_SQL.Usr_Creacion], T1.[Consulta_SQL.Fecha_Creacion], T1.[Consulta_SQL.Usr_Modificacion], T1.[Consulta_SQL.Fecha_Modificacion], T1.[Consulta_SQL.Row_Version], T1.[Consulta_SQL.Dato1], T1.[Consulta_SQL.Dato2], T1.[Consulta_SQL.Dato3], T1.[Consulta_SQL.Dato4], T1.[Consulta_SQL.Dato5], T1.[Consulta_SQL.Dato6], T1.[Consulta_SQL.Habilitada_Sales], T1.[Consulta_SQL.Grupo], T1.[Consulta_SQL.Sub_Grupo], T1.[Consulta_SQL.Es_Principal], T1.[Consulta_SQL.Es_Readonly])
    FROM (
        SELECT 
            T.IDConsultaSQL AS [Consulta_SQL.ID_Consulta_SQL], 
            T.Nombre AS [Consulta_SQL.Nombre], 
            T.Descripcion AS [Consulta_SQL.Descripcion], 
            T.Query AS [Consulta_SQL.Query], 
            T.UsrCreacion AS [Consulta_SQL.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL.Fecha_Modificacion], 
            T.RowVersion AS [Consulta_SQL.Row_Version], 
            T.Dato1 AS [Consulta_SQL.Dato1], 
            T.Dato2 AS [Consulta_SQL.Dato2], 
            T.Dato3 AS [Consulta_SQL.Dato3], 
            T.Dato4 AS [Consulta_SQL.Dato4], 
            T.Dato5 AS [Consulta_SQL.Dato5], 
            T.Dato6 AS [Consulta_SQL.Dato6], 
            T.HabilitadaSales AS [Consulta_SQL.Habilitada_Sales], 
            T.Grupo AS [Consulta_SQL.Grupo], 
            T.SubGrupo AS [Consulta_SQL.Sub_Grupo], 
            T.EsPrincipal AS [Consulta_SQL.Es_Principal], 
            T.EsReadonly AS [Consulta_SQL.Es_Readonly], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Consulta_SQL_Param
        /// </summary>
        private KeyValuePair<string, string> GetView187()
        {
            // The builder is given a capacity of 2077 characters and receives a single Append, so
            // the result equals the literal below.
            StringBuilder builder = new StringBuilder(2077);
            // The conceptual property tTipo is aliased to the store column Tipo, so the two names
            // differ only on the conceptual side. Row_Version is argument 18 here, after Dato1 to
            // Dato6, and Orden is argument 19; in the other views Row_Version comes before the
            // Dato columns. The order must therefore be checked per type rather than copied
            // between views. IDConsultaSQL uses the same property name as the key projected in
            // GetView186.
            builder.Append(@"
    SELECT VALUE -- Constructing Consulta_SQL_Param
        [MileLioModel.Store.Consulta_SQL_Param](T1.[Consulta_SQL_Param.ID_Consulta_SQL_Param], T1.[Consulta_SQL_Param.Nombre], T1.[Consulta_SQL_Param.Tipo], T1.[Consulta_SQL_Param.Valor_Defecto], T1.[Consulta_SQL_Param.Entidad], T1.[Consulta_SQL_Param.ID_Consulta_SQL], T1.[Consulta_SQL_Param.Usr_Creacion], T1.[Consulta_SQL_Param.Fecha_Creacion], T1.[Consulta_SQL_Param.Usr_Modificacion], T1.[Consulta_SQL_Param.Fecha_Modificacion], T1.[Consulta_SQL_Param.Is_Nulleable], T1.[Consulta_SQL_Param.Dato1], T1.[Consulta_SQL_Param.Dato2], T1.[Consulta_SQL_Param.Dato3], T1.[Consulta_SQL_Param.Dato4], T1.[Consulta_SQL_Param.Dato5], T1.[Consulta_SQL_Param.Dato6], T1.[Consulta_SQL_Param.Row_Version], T1.[Consulta_SQL_Param.Orden])
    FROM (
        SELECT 
            T.IDConsultaSQLParam AS [Consulta_SQL_Param.ID_Consulta_SQL_Param], 
            T.Nombre AS [Consulta_SQL_Param.Nombre], 
            T.tTipo AS [Consulta_SQL_Param.Tipo], 
            T.ValorDefecto AS [Consulta_SQL_Param.Valor_Defecto], 
            T.Entidad AS [Consulta_SQL_Param.Entidad], 
            T.IDConsultaSQL AS [Consulta_SQL_Param.ID_Consulta_SQL], 
            T.UsrCreacion AS [Consulta_SQL_Param.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL_Param.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL_Param.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL_Param.Fecha_Modificacion], 
            T.IsNulleable AS [Consulta_SQL_Param.Is_Nulleable], 
            T.Dato1 AS [Consulta_SQL_Param.Dato1], 
            T.Dato2 AS [Consulta_SQL_Param.Dato2], 
            T.Dato3 AS [Consulta_SQL_Param.Dato3], 
            T.Dato4 AS [Consulta_SQL_Param.Dato4], 
            T.Dato5 AS [Consulta_SQL_Param.Dato5], 
            T.Dato6 AS [Consulta_SQL_Param.Dato6], 
            T.RowVersion AS [Consulta_SQL_Param.Row_Version], 
            T.Orden AS [Consulta_SQL_Param.Orden], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLParamSet AS T
    ) AS T1");
            // This pairs the Consulta_SQL_Param set name with the finished query text taken from
            // the builder.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL_Param", builder.ToString());
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Consulta_SQL_View
        /// </summary>
        private KeyValuePair<string, string> GetView188()
        {
            // tTipoVista becomes the store column Tipo_Vista, and IDConsultaSQL is carried through
            // as ID_Consulta_SQL, the same property that GetView186 projects as its key. There are
            // 16 constructor arguments: ten from the key to Row_Version, then Dato1 to Dato6. With
            // no WHERE clause, every entity in the view set yields one store row.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Consulta_SQL_View", @"
    SELECT VALUE -- Constructing Consulta_SQL_View
        [MileLioModel.Store.Consulta_SQL_View](T1.[Consulta_SQL_View.ID_Consulta_SQL_View], T1.[Consulta_SQL_View.Nombre], T1.[Consulta_SQL_View.Tipo_Vista], T1.[Consulta_SQL_View.Layout], T1.[Consulta_SQL_View.ID_Consulta_SQL], T1.[Consulta_SQL_View.Usr_Creacion], T1.[Consulta_SQL_View.Fecha_Creacion], T1.[Consulta_SQL_View.Usr_Modificacion], T1.[Consulta_SQL_View.Fecha_Modificacion], T1.[Consulta_SQL_View.Row_Version], T1.[Consulta_SQL_View.Dato1], T1.[Consulta_SQL_View.Dato2], T1.[Consulta_SQL_View.Dato3], T1.[Consulta_SQL_View.Dato4], T1.[Consulta_SQL_View.Dato5], T1.[Consulta_SQL_View.Dato6])
    FROM (
        SELECT 
            T.IDConsultaSQLView AS [Consulta_SQL_View.ID_Consulta_SQL_View], 
            T.Nombre AS [Consulta_SQL_View.Nombre], 
            T.tTipoVista AS [Consulta_SQL_View.Tipo_Vista], 
            T.Layout AS [Consulta_SQL_View.Layout], 
            T.IDConsultaSQL AS [Consulta_SQL_View.ID_Consulta_SQL], 
            T.UsrCreacion AS [Consulta_SQL_View.Usr_Creacion], 
            T.FechaCreacion AS [Consulta_SQL_View.Fecha_Creacion], 
            T.UsrModificacion AS [Consulta_SQL_View.Usr_Modificacion], 
            T.FechaModificacion AS [Consulta_SQL_View.Fecha_Modificacion], 
            T.RowVersion AS [Consulta_SQL_View.Row_Version], 
            T.Dato1 AS [Consulta_SQL_View.Dato1], 
            T.Dato2 AS [Consulta_SQL_View.Dato2], 
            T.Dato3 AS [Consulta_SQL_View.Dato3], 
            T.Dato4 AS [Consulta_SQL_View.Dato4], 
            T.Dato5 AS [Consulta_SQL_View.Dato5], 
            T.Dato6 AS [Consulta_SQL_View.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConsultaSQLViewSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Categoria_Cliente_Retail_Sucursal
        /// </summary>
        private KeyValuePair<string, string> GetView189()
        {
            // The capacity of 3012 is the largest hint in this set, but it does not affect the
            // returned text.
            StringBuilder builder = new StringBuilder(3012);
            // Twenty aliases are built. Credito_Maximo, Descuento, Limite_Compra_Monto,
            // Limite_Compra_Unidades and ID_Lista_Precio sit at positions 4 to 8 between the
            // foreign keys and the audit columns, and Borrado is last at position 20. Every inner
            // alias is bracketed and dotted, so each outer reference must use the same bracketed
            // name.
            builder.Append(@"
    SELECT VALUE -- Constructing Categoria_Cliente_Retail_Sucursal
        [MileLioModel.Store.Categoria_Cliente_Retail_Sucursal](T1.[Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail_Sucursal], T1.[Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail], T1.[Categoria_Cliente_Retail_Sucursal.ID_Sucursal], T1.[Categoria_Cliente_Retail_Sucursal.Credito_Maximo], T1.[Categoria_Cliente_Retail_Sucursal.Descuento], T1.[Categoria_Cliente_Retail_Sucursal.Limite_Compra_Monto], T1.[Categoria_Cliente_Retail_Sucursal.Limite_Compra_Unidades], T1.[Categoria_Cliente_Retail_Sucursal.ID_Lista_Precio], T1.[Categoria_Cliente_Retail_Sucursal.Usr_Creacion], T1.[Categoria_Cliente_Retail_Sucursal.Fecha_Creacion], T1.[Categoria_Cliente_Retail_Sucursal.Usr_Modificacion], T1.[Categoria_Cliente_Retail_Sucursal.Fecha_Modificacion], T1.[Categoria_Cliente_Retail_Sucursal.Row_Version], T1.[Categoria_Cliente_Retail_Sucursal.Dato1], T1.[Categoria_Cliente_Retail_Sucursal.Dato2], T1.[Categoria_Cliente_Retail_Sucursal.Dato3], T1.[Categoria_Cliente_Retail_Sucursal.Dato4], T1.[Categoria_Cliente_Retail_Sucursal.Dato5], T1.[Categoria_Cliente_Retail_Sucursal.Dato6], T1.[Categoria_Cliente_Retail_Sucursal.Borrado])
    FROM (
        SELECT 
            T.IDCategoriaClienteRetailSucursal AS [Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail_Sucursal], 
            T.IDCategoriaClienteRetail AS [Categoria_Cliente_Retail_Sucursal.ID_Categoria_Cliente_Retail], 
            T.IDSucursal AS [Categoria_Cliente_Retail_Sucursal.ID_Sucursal], 
            T.CreditoMaximo AS [Categoria_Cliente_Retail_Sucursal.Credito_Maximo], 
            T.Descuento AS [Categoria_Cliente_Retail_Sucursal.Descuento], 
            T.LimiteCompraMonto AS [Categoria_Cliente_Retail_Sucursal.Limite_Compra_Monto], 
            T.LimiteCompraUnidades AS [Categoria_Cliente_Retail_Sucursal.Limite_Compra_Unidades], 
            T.IDListaPrecio AS [Categoria_Cliente_Retail_Sucursal.ID_Lista_Precio], 
            T.UsrCreacion AS [Categoria_Cliente_Retail_Sucursal.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Cliente_Retail_Sucursal.Fecha_Creacion], 
            T.UsrModificacion AS [Categoria_Cliente_Retail_Sucursal.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Cliente_Retail_Sucursal.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Cliente_Retail_Sucursal.Row_Version], 
            T.Dato1 AS [Categoria_Cliente_Retail_Sucursal.Dato1], 
            T.Dato2 AS [Categoria_Cliente_Retail_Sucursal.Dato2], 
            T.Dato3 AS [Categoria_Cliente_Retail_Sucursal.Dato3], 
            T.Dato4 AS [Categoria_Cliente_Retail_Sucursal.Dato4], 
            T.Dato5 AS [Categoria_Cliente_Retail_Sucursal.Dato5], 
            T.Dato6 AS [Categoria_Cliente_Retail_Sucursal.Dato6], 
            T.Borrado AS [Categoria_Cliente_Retail_Sucursal.Borrado], 
            True AS _from0
        FROM MileLioEntities.CategoriaClienteRetailSucursalSet AS T
    ) AS T1");
            // The key names the Categoria_Cliente_Retail_Sucursal store set; the value is the
            // builder's contents.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Categoria_Cliente_Retail_Sucursal", builder.ToString());
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Promocion
        /// </summary>
        private KeyValuePair<string, string> GetView190()
        {
            // Some aliases here are plain identifiers, such as Promocion_Nombre, Promocion_Tipo
            // and Promocion_Dato1 to Promocion_Dato6. Others are bracketed dotted names, such as
            // [Promocion.Mensaje_Pantalla]. The outer projection must spell each one exactly as
            // the inner SELECT does, brackets included or left out. In all, 23 arguments are
            // passed, ending with Promocion_Color and then tTipoPromocionComision as
            // Tipo_Promocion_Comision.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion", @"
    SELECT VALUE -- Constructing Promocion
        [MileLioModel.Store.Promocion](T1.[Promocion.ID_Promocion], T1.[Promocion.ID_EMPRESA], T1.Promocion_Nombre, T1.Promocion_Descripcion, T1.Promocion_Habilitada, T1.[Promocion.Mensaje_Pantalla], T1.[Promocion.Texto_Accion], T1.[Promocion.Texto_CADA], T1.[Promocion.Texto_Condicion], T1.Promocion_Tipo, T1.[Promocion.Usr_Creacion], T1.[Promocion.Fecha_Creacion], T1.[Promocion.Usr_Modificacion], T1.[Promocion.Fecha_Modificacion], T1.[Promocion.Row_Version], T1.Promocion_Dato1, T1.Promocion_Dato2, T1.Promocion_Dato3, T1.Promocion_Dato4, T1.Promocion_Dato5, T1.Promocion_Dato6, T1.Promocion_Color, T1.[Promocion.Tipo_Promocion_Comision])
    FROM (
        SELECT 
            T.IDPromocion AS [Promocion.ID_Promocion], 
            T.IDEmpresa AS [Promocion.ID_EMPRESA], 
            T.Nombre AS Promocion_Nombre, 
            T.Descripcion AS Promocion_Descripcion, 
            T.Habilitada AS Promocion_Habilitada, 
            T.MensajePantalla AS [Promocion.Mensaje_Pantalla], 
            T.TextoAccion AS [Promocion.Texto_Accion], 
            T.TextoCADA AS [Promocion.Texto_CADA], 
            T.TextoCondicion AS [Promocion.Texto_Condicion], 
            T.tTipo AS Promocion_Tipo, 
            T.UsrCreacion AS [Promocion.Usr_Creacion], 
            T.FechaCreacion AS [Promocion.Fecha_Creacion], 
            T.UsrModificacion AS [Promocion.Usr_Modificacion], 
            T.FechaModificacion AS [Promocion.Fecha_Modificacion], 
            T.RowVersion AS [Promocion.Row_Version], 
            T.Dato1 AS Promocion_Dato1, 
            T.Dato2 AS Promocion_Dato2, 
            T.Dato3 AS Promocion_Dato3, 
            T.Dato4 AS Promocion_Dato4, 
            T.Dato5 AS Promocion_Dato5, 
            T.Dato6 AS Promocion_Dato6, 
            T.Color AS Promocion_Color, 
            T.tTipoPromocionComision AS [Promocion.Tipo_Promocion_Comision], 
            True AS _from0
        FROM MileLioEntities.PromocionSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Contains view for EntitySetBase MileLioModelStoreContainer.Promocion_Aplicada
        /// </summary>
        private KeyValuePair<string, string> GetView191()
        {
            // The capacity of 2351 is only an initial sizing hint, and one Append follows.
            StringBuilder builder = new StringBuilder(2351);
            // Twenty arguments are built: nine business columns first, from the key to
            // ID_Tipo_Empleado, including the invoice and invoice line keys and the third-party
            // percentage. The five audit columns through Row_Version follow, then Dato1 to Dato6.
            // IDPromocion is projected under the same conceptual name that GetView190 uses for its
            // key.
            builder.Append(@"
    SELECT VALUE -- Constructing Promocion_Aplicada
        [MileLioModel.Store.Promocion_Aplicada](T1.[Promocion_Aplicada.ID_Promocion_Aplicada], T1.[Promocion_Aplicada.Descuento_Aplicado], T1.[Promocion_Aplicada.Factor_Puntos_Generados], T1.[Promocion_Aplicada.ID_Promociones_Grupo], T1.[Promocion_Aplicada.ID_Promocion], T1.[Promocion_Aplicada.ID_Factura], T1.[Promocion_Aplicada.ID_Factura_Linea], T1.[Promocion_Aplicada.Ptaje_Paga_Tercero], T1.[Promocion_Aplicada.ID_Tipo_Empleado], T1.[Promocion_Aplicada.Usr_Creacion], T1.[Promocion_Aplicada.Fecha_Creacion], T1.[Promocion_Aplicada.Usr_Modificacion], T1.[Promocion_Aplicada.Fecha_Modificacion], T1.[Promocion_Aplicada.Row_Version], T1.[Promocion_Aplicada.Dato1], T1.[Promocion_Aplicada.Dato2], T1.[Promocion_Aplicada.Dato3], T1.[Promocion_Aplicada.Dato4], T1.[Promocion_Aplicada.Dato5], T1.[Promocion_Aplicada.Dato6])
    FROM (
        SELECT 
            T.IDPromocionAplicada AS [Promocion_Aplicada.ID_Promocion_Aplicada], 
            T.DescuentoAplicado AS [Promocion_Aplicada.Descuento_Aplicado], 
            T.FactorPuntosGenerados AS [Promocion_Aplicada.Factor_Puntos_Generados], 
            T.IDPromocionesGrupo AS [Promocion_Aplicada.ID_Promociones_Grupo], 
            T.IDPromocion AS [Promocion_Aplicada.ID_Promocion], 
            T.IDFactura AS [Promocion_Aplicada.ID_Factura], 
            T.IDFacturaLinea AS [Promocion_Aplicada.ID_Factura_Linea], 
            T.PtajePagaTercero AS [Promocion_Aplicada.Ptaje_Paga_Tercero], 
            T.IDTipoEmpleado AS [Promocion_Aplicada.ID_Tipo_Empleado], 
            T.UsrCreacion AS [Promocion_Aplicada.Usr_Creacion], 
            T.FechaCreacion AS [Promocion_Aplicada.Fecha_Creacion], 
            T.UsrModificacion AS [Promocion_Aplicada.Usr_Modificacion], 
            T.FechaModificacion AS [Promocion_Aplicada.Fecha_Modificacion], 
            T.RowVersion AS [Promocion_Aplicada.Row_Version], 
            T.Dato1 AS [Promocion_Aplicada.Dato1], 
            T.Dato2 AS [Promocion_Aplicada.Dato2], 
            T.Dato3 AS [Promocion_Aplicada.Dato3], 
            T.Dato4 AS [Promocion_Aplicada.Dato4], 
            T.Dato5 AS [Promocion_Aplicada.Dato5], 
            T.Dato6 AS [Promocion_Aplicada.Dato6], 
            True AS _from0
        FROM MileLioEntities.PromocionAplicadaSet AS T
    ) AS T1");
            // This returns the Promocion_Aplicada set name with the query text built above, and it
            // is the last view in this part of the class.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Aplicada", builder.ToString());
        }

    }
}
