/*
 * Maps eleven store-side entity sets of the MileLioModel to queries over the conceptual
 * MileLioEntities sets, each written as an Entity SQL view. Each private method returns a pair
 * whose key is the store extent name in MileLioModelStoreContainer and whose value is the view
 * text. The pairs are the form EntityViewContainer works with. Every view has the same two layers.
 * An inner SELECT reads one conceptual set and renames its properties to aliases, and an outer
 * SELECT VALUE passes those aliases, in order, to the constructor of the store type. The methods
 * share no state, and each builds a new pair on every call.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;

    using System.Data.Mapping;
    using System.Data.Metadata.Edm;

    /// <summary>
    /// Implementation of view generation for the entity framework.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Grupo_Comercial store set. The outer constructor takes fourteen
        /// arguments, and their order must match the property order of
        /// MileLioModel.Store.Grupo_Comercial, because the arguments are positional. For example, a
        /// GrupoComercialSet row with IDGrupoComercial 5 and Nombre "A" becomes a store row whose
        /// first argument is 5 and whose second is "A".
        /// </summary>
        private KeyValuePair<string, string> GetView68()
        {
            // The aliases are bracketed because they contain a dot, as in
            // [Grupo_Comercial.Nombre]. The outer projection must quote each alias exactly as the
            // inner SELECT declares it, so a rename on one side needs the same rename on the
            // other.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Grupo_Comercial", @"
    SELECT VALUE -- Constructing Grupo_Comercial
        [MileLioModel.Store.Grupo_Comercial](T1.[Grupo_Comercial.ID_Grupo_Comercial], T1.[Grupo_Comercial.Nombre], T1.[Grupo_Comercial.Descripcion], T1.[Grupo_Comercial.Usr_Creacion], T1.[Grupo_Comercial.Fecha_Creacion], T1.[Grupo_Comercial.Usr_Modificacion], T1.[Grupo_Comercial.Fecha_Modificacion], T1.[Grupo_Comercial.Row_Version], T1.[Grupo_Comercial.Dato1], T1.[Grupo_Comercial.Dato2], T1.[Grupo_Comercial.Dato3], T1.[Grupo_Comercial.Dato4], T1.[Grupo_Comercial.Dato5], T1.[Grupo_Comercial.Dato6])
    FROM (
        SELECT 
            T.IDGrupoComercial AS [Grupo_Comercial.ID_Grupo_Comercial], 
            T.Nombre AS [Grupo_Comercial.Nombre], 
            T.Descripcion AS [Grupo_Comercial.Descripcion], 
            T.UsrCreacion AS [Grupo_Comercial.Usr_Creacion], 
            T.FechaCreacion AS [Grupo_Comercial.Fecha_Creacion], 
            T.UsrModificacion AS [Grupo_Comercial.Usr_Modificacion], 
            T.FechaModificacion AS [Grupo_Comercial.Fecha_Modificacion], 
            T.RowVersion AS [Grupo_Comercial.Row_Version], 
            T.Dato1 AS [Grupo_Comercial.Dato1], 
            T.Dato2 AS [Grupo_Comercial.Dato2], 
            T.Dato3 AS [Grupo_Comercial.Dato3], 
            T.Dato4 AS [Grupo_Comercial.Dato4], 
            T.Dato5 AS [Grupo_Comercial.Dato5], 
            T.Dato6 AS [Grupo_Comercial.Dato6], 
            True AS _from0
        FROM MileLioEntities.GrupoComercialSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for Grupo_Sucursales from GrupoSucursalesSet. It has the same shape as
        /// the Grupo_Comercial view but no Descripcion column, so the constructor takes thirteen
        /// arguments.
        /// </summary>
        private KeyValuePair<string, string> GetView69()
        {
            // The audit columns (UsrCreacion, FechaCreacion, UsrModificacion, FechaModificacion,
            // RowVersion) and Dato1 through Dato6 follow the same order as in the other views.
            // Adding a property to the store type means adding it in both the inner SELECT and the
            // constructor list, at the matching position.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Grupo_Sucursales", @"
    SELECT VALUE -- Constructing Grupo_Sucursales
        [MileLioModel.Store.Grupo_Sucursales](T1.[Grupo_Sucursales.ID_Grupo_Sucursales], T1.[Grupo_Sucursales.Nombre], T1.[Grupo_Sucursales.Usr_Creacion], T1.[Grupo_Sucursales.Fecha_Creacion], T1.[Grupo_Sucursales.Usr_Modificacion], T1.[Grupo_Sucursales.Fecha_Modificacion], T1.[Grupo_Sucursales.Row_Version], T1.[Grupo_Sucursales.Dato1], T1.[Grupo_Sucursales.Dato2], T1.[Grupo_Sucursales.Dato3], T1.[Grupo_Sucursales.Dato4], T1.[Grupo_Sucursales.Dato5], T1.[Grupo_Sucursales.Dato6])
    FROM (
        SELECT 
            T.IDGrupoSucursales AS [Grupo_Sucursales.ID_Grupo_Sucursales], 
            T.Nombre AS [Grupo_Sucursales.Nombre], 
            T.UsrCreacion AS [Grupo_Sucursales.Usr_Creacion], 
            T.FechaCreacion AS [Grupo_Sucursales.Fecha_Creacion], 
            T.UsrModificacion AS [Grupo_Sucursales.Usr_Modificacion], 
            T.FechaModificacion AS [Grupo_Sucursales.Fecha_Modificacion], 
            T.RowVersion AS [Grupo_Sucursales.Row_Version], 
            T.Dato1 AS [Grupo_Sucursales.Dato1], 
            T.Dato2 AS [Grupo_Sucursales.Dato2], 
            T.Dato3 AS [Grupo_Sucursales.Dato3], 
            T.Dato4 AS [Grupo_Sucursales.Dato4], 
            T.Dato5 AS [Grupo_Sucursales.Dato5], 
            T.Dato6 AS [Grupo_Sucursales.Dato6], 
            True AS _from0
        FROM MileLioEntities.GrupoSucursalesSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Imagen store set from ImagenSet. The view mixes two alias
        /// styles: bracketed dotted names such as [Imagen.ID_Imagen], and plain underscore names
        /// such as Imagen_Nombre. Both are only aliases, but the outer list must use each one in
        /// the style it was declared in.
        /// </summary>
        private KeyValuePair<string, string> GetView70()
        {
            // Several store names differ from the conceptual ones. Img feeds Imagen_Imagen,
            // tFormato feeds Imagen_Formato, and ActiveForReplication feeds
            // ACTIVE_FOR_REPLICATION. The ActiveForReplication column comes last, after Dato6, so
            // it is the eighteenth constructor argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Imagen", @"
    SELECT VALUE -- Constructing Imagen
        [MileLioModel.Store.Imagen](T1.[Imagen.ID_Imagen], T1.Imagen_Nombre, T1.Imagen_Descripcion, T1.Imagen_Imagen, T1.Imagen_Formato, T1.Imagen_Thumbnail, T1.[Imagen.Usr_Creacion], T1.[Imagen.Fecha_Creacion], T1.[Imagen.Usr_Modificacion], T1.[Imagen.Fecha_Modificacion], T1.[Imagen.Row_Version], T1.Imagen_Dato1, T1.Imagen_Dato2, T1.Imagen_Dato3, T1.Imagen_Dato4, T1.Imagen_Dato5, T1.Imagen_Dato6, T1.[Imagen.ACTIVE_FOR_REPLICATION])
    FROM (
        SELECT 
            T.IDImagen AS [Imagen.ID_Imagen], 
            T.Nombre AS Imagen_Nombre, 
            T.Descripcion AS Imagen_Descripcion, 
            T.Img AS Imagen_Imagen, 
            T.tFormato AS Imagen_Formato, 
            T.Thumbnail AS Imagen_Thumbnail, 
            T.UsrCreacion AS [Imagen.Usr_Creacion], 
            T.FechaCreacion AS [Imagen.Fecha_Creacion], 
            T.UsrModificacion AS [Imagen.Usr_Modificacion], 
            T.FechaModificacion AS [Imagen.Fecha_Modificacion], 
            T.RowVersion AS [Imagen.Row_Version], 
            T.Dato1 AS Imagen_Dato1, 
            T.Dato2 AS Imagen_Dato2, 
            T.Dato3 AS Imagen_Dato3, 
            T.Dato4 AS Imagen_Dato4, 
            T.Dato5 AS Imagen_Dato5, 
            T.Dato6 AS Imagen_Dato6, 
            T.ActiveForReplication AS [Imagen.ACTIVE_FOR_REPLICATION], 
            True AS _from0
        FROM MileLioEntities.ImagenSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Impresora store set. Its source is
        /// MileLioEntities.FormularioNumeradorSet, so the store extent name and the conceptual set
        /// name differ. A rename on either side must change the key and the FROM clause separately.
        /// </summary>
        private KeyValuePair<string, string> GetView71()
        {
            // UltimaSerieImpresa and UltimoNumeroImpreso come right after the key and before
            // Nombre. IDSucursal, InternoSistema and NroUnicoEmpresa follow Nombre. This order is
            // the constructor order of MileLioModel.Store.Impresora, which takes eighteen
            // arguments.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Impresora", @"
    SELECT VALUE -- Constructing Impresora
        [MileLioModel.Store.Impresora](T1.[Impresora.ID_Impresora], T1.[Impresora.Ultima_Serie_Impresa], T1.[Impresora.Ultimo_Numero_Impreso], T1.Impresora_Nombre, T1.[Impresora.ID_Sucursal], T1.[Impresora.Interno_Sistema], T1.[Impresora.Nro_Unico_Empresa], T1.[Impresora.Usr_Creacion], T1.[Impresora.Fecha_Creacion], T1.[Impresora.Usr_Modificacion], T1.[Impresora.Fecha_Modificacion], T1.[Impresora.Row_Version], T1.Impresora_Dato1, T1.Impresora_Dato2, T1.Impresora_Dato3, T1.Impresora_Dato4, T1.Impresora_Dato5, T1.Impresora_Dato6)
    FROM (
        SELECT 
            T.IDImpresora AS [Impresora.ID_Impresora], 
            T.UltimaSerieImpresa AS [Impresora.Ultima_Serie_Impresa], 
            T.UltimoNumeroImpreso AS [Impresora.Ultimo_Numero_Impreso], 
            T.Nombre AS Impresora_Nombre, 
            T.IDSucursal AS [Impresora.ID_Sucursal], 
            T.InternoSistema AS [Impresora.Interno_Sistema], 
            T.NroUnicoEmpresa AS [Impresora.Nro_Unico_Empresa], 
            T.UsrCreacion AS [Impresora.Usr_Creacion], 
            T.FechaCreacion AS [Impresora.Fecha_Creacion], 
            T.UsrModificacion AS [Impresora.Usr_Modificacion], 
            T.FechaModificacion AS [Impresora.Fecha_Modificacion], 
            T.RowVersion AS [Impresora.Row_Version], 
            T.Dato1 AS Impresora_Dato1, 
            T.Dato2 AS Impresora_Dato2, 
            T.Dato3 AS Impresora_Dato3, 
            T.Dato4 AS Impresora_Dato4, 
            T.Dato5 AS Impresora_Dato5, 
            T.Dato6 AS Impresora_Dato6, 
            True AS _from0
        FROM MileLioEntities.FormularioNumeradorSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Impuesto store set from ImpuestoSet. The columns Codigo, Nombre,
        /// Tasa, Tipo and IDImpuestoImplementacion come before the audit columns.
        /// </summary>
        private KeyValuePair<string, string> GetView72()
        {
            // Borrado is projected last, after Dato6, as Impuesto_Borrado, and the constructor
            // takes it as its eighteenth and final argument. Moving it would shift every argument
            // that follows it.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Impuesto", @"
    SELECT VALUE -- Constructing Impuesto
        [MileLioModel.Store.Impuesto](T1.[Impuesto.ID_Impuesto], T1.Impuesto_Codigo, T1.Impuesto_Nombre, T1.Impuesto_Tasa, T1.Impuesto_Tipo, T1.[Impuesto.ID_Impuesto_Implementacion], T1.[Impuesto.Usr_Creacion], T1.[Impuesto.Fecha_Creacion], T1.[Impuesto.Usr_Modificacion], T1.[Impuesto.Fecha_Modificacion], T1.[Impuesto.Row_Version], T1.Impuesto_Dato1, T1.Impuesto_Dato2, T1.Impuesto_Dato3, T1.Impuesto_Dato4, T1.Impuesto_Dato5, T1.Impuesto_Dato6, T1.Impuesto_Borrado)
    FROM (
        SELECT 
            T.IDImpuesto AS [Impuesto.ID_Impuesto], 
            T.Codigo AS Impuesto_Codigo, 
            T.Nombre AS Impuesto_Nombre, 
            T.Tasa AS Impuesto_Tasa, 
            T.Tipo AS Impuesto_Tipo, 
            T.IDImpuestoImplementacion AS [Impuesto.ID_Impuesto_Implementacion], 
            T.UsrCreacion AS [Impuesto.Usr_Creacion], 
            T.FechaCreacion AS [Impuesto.Fecha_Creacion], 
            T.UsrModificacion AS [Impuesto.Usr_Modificacion], 
            T.FechaModificacion AS [Impuesto.Fecha_Modificacion], 
            T.RowVersion AS [Impuesto.Row_Version], 
            T.Dato1 AS Impuesto_Dato1, 
            T.Dato2 AS Impuesto_Dato2, 
            T.Dato3 AS Impuesto_Dato3, 
            T.Dato4 AS Impuesto_Dato4, 
            T.Dato5 AS Impuesto_Dato5, 
            T.Dato6 AS Impuesto_Dato6, 
            T.Borrado AS Impuesto_Borrado, 
            True AS _from0
        FROM MileLioEntities.ImpuestoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Indice store set from IndiceSet. The key alias is spelled
        /// [Indice.ID_INDICE] in upper case, and the outer list quotes it in that same spelling.
        /// </summary>
        private KeyValuePair<string, string> GetView73()
        {
            // Nombre and Descripcion use underscore aliases (Indice_Nombre, Indice_Descripcion),
            // while the key and audit columns use bracketed dotted aliases, so the constructor
            // list mixes both styles in fourteen arguments.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Indice", @"
    SELECT VALUE -- Constructing Indice
        [MileLioModel.Store.Indice](T1.[Indice.ID_INDICE], T1.Indice_Nombre, T1.Indice_Descripcion, T1.[Indice.Usr_Creacion], T1.[Indice.Fecha_Creacion], T1.[Indice.Usr_Modificacion], T1.[Indice.Fecha_Modificacion], T1.[Indice.Row_Version], T1.Indice_Dato1, T1.Indice_Dato2, T1.Indice_Dato3, T1.Indice_Dato4, T1.Indice_Dato5, T1.Indice_Dato6)
    FROM (
        SELECT 
            T.IDIndice AS [Indice.ID_INDICE], 
            T.Nombre AS Indice_Nombre, 
            T.Descripcion AS Indice_Descripcion, 
            T.UsrCreacion AS [Indice.Usr_Creacion], 
            T.FechaCreacion AS [Indice.Fecha_Creacion], 
            T.UsrModificacion AS [Indice.Usr_Modificacion], 
            T.FechaModificacion AS [Indice.Fecha_Modificacion], 
            T.RowVersion AS [Indice.Row_Version], 
            T.Dato1 AS Indice_Dato1, 
            T.Dato2 AS Indice_Dato2, 
            T.Dato3 AS Indice_Dato3, 
            T.Dato4 AS Indice_Dato4, 
            T.Dato5 AS Indice_Dato5, 
            T.Dato6 AS Indice_Dato6, 
            True AS _from0
        FROM MileLioEntities.IndiceSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for Indice_Valor from IndiceValorSet. Each row carries IDIndice as
        /// [Indice_Valor.ID_INDICE], which is the same upper-case column name used for the key in
        /// the Indice view.
        /// </summary>
        private KeyValuePair<string, string> GetView74()
        {
            // Every alias here is a bracketed dotted name. Valor, IDEmpresa and FechaMes follow
            // the two identifiers, giving sixteen constructor arguments in all.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Indice_Valor", @"
    SELECT VALUE -- Constructing Indice_Valor
        [MileLioModel.Store.Indice_Valor](T1.[Indice_Valor.ID_Indice_Valor], T1.[Indice_Valor.ID_INDICE], T1.[Indice_Valor.Valor], T1.[Indice_Valor.ID_Empresa], T1.[Indice_Valor.Fecha_Mes], T1.[Indice_Valor.Usr_Creacion], T1.[Indice_Valor.Fecha_Creacion], T1.[Indice_Valor.Usr_Modificacion], T1.[Indice_Valor.Fecha_Modificacion], T1.[Indice_Valor.Row_Version], T1.[Indice_Valor.Dato1], T1.[Indice_Valor.Dato2], T1.[Indice_Valor.Dato3], T1.[Indice_Valor.Dato4], T1.[Indice_Valor.Dato5], T1.[Indice_Valor.Dato6])
    FROM (
        SELECT 
            T.IDIndiceValor AS [Indice_Valor.ID_Indice_Valor], 
            T.IDIndice AS [Indice_Valor.ID_INDICE], 
            T.Valor AS [Indice_Valor.Valor], 
            T.IDEmpresa AS [Indice_Valor.ID_Empresa], 
            T.FechaMes AS [Indice_Valor.Fecha_Mes], 
            T.UsrCreacion AS [Indice_Valor.Usr_Creacion], 
            T.FechaCreacion AS [Indice_Valor.Fecha_Creacion], 
            T.UsrModificacion AS [Indice_Valor.Usr_Modificacion], 
            T.FechaModificacion AS [Indice_Valor.Fecha_Modificacion], 
            T.RowVersion AS [Indice_Valor.Row_Version], 
            T.Dato1 AS [Indice_Valor.Dato1], 
            T.Dato2 AS [Indice_Valor.Dato2], 
            T.Dato3 AS [Indice_Valor.Dato3], 
            T.Dato4 AS [Indice_Valor.Dato4], 
            T.Dato5 AS [Indice_Valor.Dato5], 
            T.Dato6 AS [Indice_Valor.Dato6], 
            True AS _from0
        FROM MileLioEntities.IndiceValorSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Inventario store set from InventarioSet. tEstado feeds
        /// Inventario_Estado. FechaInicio and FechaFin feed aliases spelled with a lower-case f,
        /// [Inventario.fecha_Inicio] and [Inventario.fecha_Fin].
        /// </summary>
        private KeyValuePair<string, string> GetView75()
        {
            // Four identifier columns follow the dates: IDUsuarioResponsable, IDUnidadGestion,
            // IDDeposito and IDDepositoUbicacion. Filtros is projected last, after Dato6, so it is
            // the twentieth constructor argument.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Inventario", @"
    SELECT VALUE -- Constructing Inventario
        [MileLioModel.Store.Inventario](T1.[Inventario.ID_Inventario], T1.Inventario_Estado, T1.[Inventario.fecha_Inicio], T1.[Inventario.fecha_Fin], T1.[Inventario.ID_Usr_Responsable], T1.[Inventario.ID_Unidad_Gestion], T1.[Inventario.ID_Deposito], T1.[Inventario.ID_Deposito_Ubicacion], T1.[Inventario.Usr_Creacion], T1.[Inventario.Fecha_Creacion], T1.[Inventario.Usr_Modificacion], T1.[Inventario.Fecha_Modificacion], T1.[Inventario.Row_Version], T1.Inventario_Dato1, T1.Inventario_Dato2, T1.Inventario_Dato3, T1.Inventario_Dato4, T1.Inventario_Dato5, T1.Inventario_Dato6, T1.Inventario_Filtros)
    FROM (
        SELECT 
            T.IDInventario AS [Inventario.ID_Inventario], 
            T.tEstado AS Inventario_Estado, 
            T.FechaInicio AS [Inventario.fecha_Inicio], 
            T.FechaFin AS [Inventario.fecha_Fin], 
            T.IDUsuarioResponsable AS [Inventario.ID_Usr_Responsable], 
            T.IDUnidadGestion AS [Inventario.ID_Unidad_Gestion], 
            T.IDDeposito AS [Inventario.ID_Deposito], 
            T.IDDepositoUbicacion AS [Inventario.ID_Deposito_Ubicacion], 
            T.UsrCreacion AS [Inventario.Usr_Creacion], 
            T.FechaCreacion AS [Inventario.Fecha_Creacion], 
            T.UsrModificacion AS [Inventario.Usr_Modificacion], 
            T.FechaModificacion AS [Inventario.Fecha_Modificacion], 
            T.RowVersion AS [Inventario.Row_Version], 
            T.Dato1 AS Inventario_Dato1, 
            T.Dato2 AS Inventario_Dato2, 
            T.Dato3 AS Inventario_Dato3, 
            T.Dato4 AS Inventario_Dato4, 
            T.Dato5 AS Inventario_Dato5, 
            T.Dato6 AS Inventario_Dato6, 
            T.Filtros AS Inventario_Filtros, 
            True AS _from0
        FROM MileLioEntities.InventarioSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for Inventario_SKU from InventarioSKUSet. CantidadContada and
        /// CantidadTeorica come before the two identifiers IDInventario and IDSKUempresa.
        /// </summary>
        private KeyValuePair<string, string> GetView76()
        {
            // CantidadesSectores is projected last, after Dato6. That makes it the seventeenth
            // constructor argument, and it is the only column beyond the audit and Dato columns
            // that sits at the end.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Inventario_SKU", @"
    SELECT VALUE -- Constructing Inventario_SKU
        [MileLioModel.Store.Inventario_SKU](T1.[Inventario_SKU.ID_Inventario_SKU], T1.[Inventario_SKU.Cantidad_Contada], T1.[Inventario_SKU.Cantidad_Teorica], T1.[Inventario_SKU.ID_Inventario], T1.[Inventario_SKU.ID_SKU_empresa], T1.[Inventario_SKU.Usr_Creacion], T1.[Inventario_SKU.Fecha_Creacion], T1.[Inventario_SKU.Usr_Modificacion], T1.[Inventario_SKU.Fecha_Modificacion], T1.[Inventario_SKU.Row_Version], T1.[Inventario_SKU.Dato1], T1.[Inventario_SKU.Dato2], T1.[Inventario_SKU.Dato3], T1.[Inventario_SKU.Dato4], T1.[Inventario_SKU.Dato5], T1.[Inventario_SKU.Dato6], T1.[Inventario_SKU.Cantidades_Sectores])
    FROM (
        SELECT 
            T.IDInventarioSKU AS [Inventario_SKU.ID_Inventario_SKU], 
            T.CantidadContada AS [Inventario_SKU.Cantidad_Contada], 
            T.CantidadTeorica AS [Inventario_SKU.Cantidad_Teorica], 
            T.IDInventario AS [Inventario_SKU.ID_Inventario], 
            T.IDSKUempresa AS [Inventario_SKU.ID_SKU_empresa], 
            T.UsrCreacion AS [Inventario_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Inventario_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Inventario_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Inventario_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Inventario_SKU.Row_Version], 
            T.Dato1 AS [Inventario_SKU.Dato1], 
            T.Dato2 AS [Inventario_SKU.Dato2], 
            T.Dato3 AS [Inventario_SKU.Dato3], 
            T.Dato4 AS [Inventario_SKU.Dato4], 
            T.Dato5 AS [Inventario_SKU.Dato5], 
            T.Dato6 AS [Inventario_SKU.Dato6], 
            T.CantidadesSectores AS [Inventario_SKU.Cantidades_Sectores], 
            True AS _from0
        FROM MileLioEntities.InventarioSKUSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for Inventario_SKU_Unidad_Fisica. Instead of one verbatim literal, it
        /// assembles the same kind of Entity SQL text from many short string pieces.
        /// </summary>
        private KeyValuePair<string, string> GetView77()
        {
            // The 2278 passed to the constructor is only an initial capacity. If the appended text
            // grows past it, the builder expands, so editing the query never requires changing
            // this number for correctness.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2278);
            // The pieces are split at fixed widths, often in the middle of an identifier, such as
            // "[MileLio" followed by "Model.Store...". The query is only valid once all the pieces
            // are joined, so an edit must keep the text continuous across piece boundaries.
            builder.Append("\r\n    SELECT VALUE -- Constructing Inventario_SKU_Unidad_Fisica\r\n        [MileLio");
            builder.Append("Model.Store.Inventario_SKU_Unidad_Fisica](T1.[Inventario_SKU_Unidad_Fisica.ID_Un");
            builder.Append("idad_Fisica], T1.[Inventario_SKU_Unidad_Fisica.ID_Inventario_SKU], T1.[Inventari");
            builder.Append("o_SKU_Unidad_Fisica.Teorica], T1.[Inventario_SKU_Unidad_Fisica.Contada], T1.[Inv");
            builder.Append("entario_SKU_Unidad_Fisica.Stock_teorico], T1.[Inventario_SKU_Unidad_Fisica.Stock");
            builder.Append("_contado], T1.[Inventario_SKU_Unidad_Fisica.Usr_Creacion], T1.[Inventario_SKU_Un");
            builder.Append("idad_Fisica.Fecha_Creacion], T1.[Inventario_SKU_Unidad_Fisica.Usr_Modificacion],");
            builder.Append(" T1.[Inventario_SKU_Unidad_Fisica.Fecha_Modificacion], T1.[Inventario_SKU_Unidad");
            builder.Append("_Fisica.Row_Version], T1.[Inventario_SKU_Unidad_Fisica.Dato1], T1.[Inventario_SK");
            builder.Append("U_Unidad_Fisica.Dato2], T1.[Inventario_SKU_Unidad_Fisica.Dato3], T1.[Inventario_");
            builder.Append("SKU_Unidad_Fisica.Dato4], T1.[Inventario_SKU_Unidad_Fisica.Dato5], T1.[Inventari");
            // Here the constructor list closes and the inner SELECT begins. The line breaks are
            // written as explicit \r\n escapes, because these strings are not verbatim literals.
            builder.Append("o_SKU_Unidad_Fisica.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDUnidad");
            builder.Append("Fisica AS [Inventario_SKU_Unidad_Fisica.ID_Unidad_Fisica], \r\n            T.IDInv");
            builder.Append("entarioSKU AS [Inventario_SKU_Unidad_Fisica.ID_Inventario_SKU], \r\n            T.");
            builder.Append("Teorica AS [Inventario_SKU_Unidad_Fisica.Teorica], \r\n            T.Contada AS [I");
            builder.Append("nventario_SKU_Unidad_Fisica.Contada], \r\n            T.Stockteorico AS [Inventari");
            builder.Append("o_SKU_Unidad_Fisica.Stock_teorico], \r\n            T.Stockcontado AS [Inventario_");
            builder.Append("SKU_Unidad_Fisica.Stock_contado], \r\n            T.UsrCreacion AS [Inventario_SKU");
            builder.Append("_Unidad_Fisica.Usr_Creacion], \r\n            T.FechaCreacion AS [Inventario_SKU_U");
            builder.Append("nidad_Fisica.Fecha_Creacion], \r\n            T.UsrModificacion AS [Inventario_SKU");
            builder.Append("_Unidad_Fisica.Usr_Modificacion], \r\n            T.FechaModificacion AS [Inventar");
            builder.Append("io_SKU_Unidad_Fisica.Fecha_Modificacion], \r\n            T.RowVersion AS [Inventa");
            builder.Append("rio_SKU_Unidad_Fisica.Row_Version], \r\n            T.Dato1 AS [Inventario_SKU_Uni");
            builder.Append("dad_Fisica.Dato1], \r\n            T.Dato2 AS [Inventario_SKU_Unidad_Fisica.Dato2]");
            builder.Append(", \r\n            T.Dato3 AS [Inventario_SKU_Unidad_Fisica.Dato3], \r\n            T");
            builder.Append(".Dato4 AS [Inventario_SKU_Unidad_Fisica.Dato4], \r\n            T.Dato5 AS [Invent");
            builder.Append("ario_SKU_Unidad_Fisica.Dato5], \r\n            T.Dato6 AS [Inventario_SKU_Unidad_F");
            // True AS _from0 and the FROM clause naming
            // MileLioEntities.InventarioSKUUnidadFisicaSet are also split across pieces. The set
            // name only reads whole when this piece is joined with the next one.
            builder.Append("isica.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.Inventar");
            builder.Append("ioSKUUnidadFisicaSet AS T\r\n    ) AS T1");
            // The key is an ordinary literal, and ToString joins every appended piece in order.
            // For example, the first two pieces "...[MileLio" and
            // "Model.Store.Inventario_SKU_Unidad_Fisica]..." become one continuous type name.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Inventario_SKU_Unidad_Fisica", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the Liquidacion store set from LiquidacionSet. FechaComienzo,
        /// FechaFin, IDEmpresa and IDLiquidacionAnterior sit between Descripcion and the audit
        /// columns.
        /// </summary>
        private KeyValuePair<string, string> GetView78()
        {
            // The IDLiquidacionAnterior column becomes [Liquidacion.ID_Liquidacion_Anterior], and
            // the view passes it through as a plain value. The constructor receives eighteen
            // arguments in the order the inner SELECT lists them.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Liquidacion", @"
    SELECT VALUE -- Constructing Liquidacion
        [MileLioModel.Store.Liquidacion](T1.[Liquidacion.ID_Liquidacion], T1.Liquidacion_Nombre, T1.Liquidacion_Descripcion, T1.[Liquidacion.Fecha_Comienzo], T1.[Liquidacion.Fecha_Fin], T1.[Liquidacion.ID_Empresa], T1.[Liquidacion.ID_Liquidacion_Anterior], T1.[Liquidacion.Usr_Creacion], T1.[Liquidacion.Fecha_Creacion], T1.[Liquidacion.Usr_Modificacion], T1.[Liquidacion.Fecha_Modificacion], T1.[Liquidacion.Row_Version], T1.Liquidacion_Dato1, T1.Liquidacion_Dato2, T1.Liquidacion_Dato3, T1.Liquidacion_Dato4, T1.Liquidacion_Dato5, T1.Liquidacion_Dato6)
    FROM (
        SELECT 
            T.IDLiquidacion AS [Liquidacion.ID_Liquidacion], 
            T.Nombre AS Liquidacion_Nombre, 
            T.Descripcion AS Liquidacion_Descripcion, 
            T.FechaComienzo AS [Liquidacion.Fecha_Comienzo], 
            T.FechaFin AS [Liquidacion.Fecha_Fin], 
            T.IDEmpresa AS [Liquidacion.ID_Empresa], 
            T.IDLiquidacionAnterior AS [Liquidacion.ID_Liquidacion_Anterior], 
            T.UsrCreacion AS [Liquidacion.Usr_Creacion], 
            T.FechaCreacion AS [Liquidacion.Fecha_Creacion], 
            T.UsrModificacion AS [Liquidacion.Usr_Modificacion], 
            T.FechaModificacion AS [Liquidacion.Fecha_Modificacion], 
            T.RowVersion AS [Liquidacion.Row_Version], 
            T.Dato1 AS Liquidacion_Dato1, 
            T.Dato2 AS Liquidacion_Dato2, 
            T.Dato3 AS Liquidacion_Dato3, 
            T.Dato4 AS Liquidacion_Dato4, 
            T.Dato5 AS Liquidacion_Dato5, 
            T.Dato6 AS Liquidacion_Dato6, 
            True AS _from0
        FROM MileLioEntities.LiquidacionSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for Liquidacion_Producto from LiquidacionProductoSet. Unlike the other
        /// views, it carries no Dato1 through Dato6 columns.
        /// </summary>
        private KeyValuePair<string, string> GetView79()
        {
            // The constructor takes nine arguments: the key, Presupuesto, IDProducto and
            // IDLiquidacion, then the five audit columns ending with RowVersion. Adding Dato
            // columns would require them in both layers, at the position the store type declares.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Liquidacion_Producto", @"
    SELECT VALUE -- Constructing Liquidacion_Producto
        [MileLioModel.Store.Liquidacion_Producto](T1.[Liquidacion_Producto.ID_Liquidacion_Producto], T1.[Liquidacion_Producto.Presupuesto], T1.[Liquidacion_Producto.ID_Producto], T1.[Liquidacion_Producto.ID_Liquidacion], T1.[Liquidacion_Producto.Usr_Creacion], T1.[Liquidacion_Producto.Fecha_Creacion], T1.[Liquidacion_Producto.Usr_Modificacion], T1.[Liquidacion_Producto.Fecha_Modificacion], T1.[Liquidacion_Producto.Row_Version])
    FROM (
        SELECT 
            T.IDLiquidacionProducto AS [Liquidacion_Producto.ID_Liquidacion_Producto], 
            T.Presupuesto AS [Liquidacion_Producto.Presupuesto], 
            T.IDProducto AS [Liquidacion_Producto.ID_Producto], 
            T.IDLiquidacion AS [Liquidacion_Producto.ID_Liquidacion], 
            T.UsrCreacion AS [Liquidacion_Producto.Usr_Creacion], 
            T.FechaCreacion AS [Liquidacion_Producto.Fecha_Creacion], 
            T.UsrModificacion AS [Liquidacion_Producto.Usr_Modificacion], 
            T.FechaModificacion AS [Liquidacion_Producto.Fecha_Modificacion], 
            T.RowVersion AS [Liquidacion_Producto.Row_Version], 
            True AS _from0
        FROM MileLioEntities.LiquidacionProductoSet AS T
    ) AS T1");
        }
        
    }
}
