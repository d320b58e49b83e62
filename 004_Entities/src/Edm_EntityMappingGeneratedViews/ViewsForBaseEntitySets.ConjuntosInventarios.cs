/*
 * Supplies fixed Entity SQL query views for thirteen entity sets. Each view is a key/value pair:
 * the key names the set within the MileLioEntities container, and the value is the query that
 * builds that set's entities from one store table. Every method has the same two-level shape. An
 * inner SELECT reads a single table from MileLioModelStoreContainer and renames each column to an
 * Entity_Property alias. An outer SELECT VALUE then passes those aliases by position into the
 * entity type's constructor. The methods take no arguments and share no state, so they can be
 * called in any order and each call returns an equal pair. The base class, EntityViewContainer,
 * serves views as string pairs of this form.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Data.Metadata.Edm;
    
    /// <summary>
    /// Utility class for populating NamedViews and QueryViews for an EntityContainerMapping
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        
        /// <summary>
        /// Returns the view for GadgetWindowUsuarioSet; it reads no fields and takes no input, so
        /// the result depends only on the literal below.
        /// </summary>
        KeyValuePair<String, String> GetView304()
        {
            // The Entity SQL text contains a "-- Constructing" line comment, which runs only to
            // the next \r\n. Joining lines or dropping that break would comment out the
            // constructor and FROM clause and leave an invalid query. The concatenated pieces
            // split words mid-way ("GadgetWindow" + "Usuario"), so an edit must keep the joined
            // text exact. Eleven aliases flow from Gadget_Window_Usuario into eleven constructor
            // arguments; for example, ID_Gadget_Window_Usuario becomes
            // GadgetWindowUsuario_IDGadgetWindowUsuario and then the first argument.
            return new KeyValuePair<String, String>("MileLioEntities.GadgetWindowUsuarioSet", "\r\n    SELECT VALUE -- Constructing GadgetWindowUsuarioSet\r\n        [MileLioModel.GadgetWindow" +
                    "Usuario](T1.GadgetWindowUsuario_IDGadgetWindowUsuario, T1.GadgetWindowUsuario_Nomb" +
                    "re, T1.GadgetWindowUsuario_Numero, T1.GadgetWindowUsuario_Layout, T1.GadgetWindow" +
                    "Usuario_IDUsuario, T1.GadgetWindowUsuario_IDImagenMenu, T1.GadgetWindowUsuario_Usr" +
                    "Creacion, T1.GadgetWindowUsuario_FechaCreacion, T1.GadgetWindowUsuario_UsrModifica" +
                    "cion, T1.GadgetWindowUsuario_FechaModificacion, T1.GadgetWindowUsuario_RowVersion)" +
                    "\r\n    FROM (\r\n        SELECT \r\n            T.ID_Gadget_Window_Usuario AS Gadge" +
                    "tWindowUsuario_IDGadgetWindowUsuario, \r\n            T.Nombre AS GadgetWindowUsuari" +
                    "o_Nombre, \r\n            T.Numero AS GadgetWindowUsuario_Numero, \r\n            T.Layo" +
                    "ut AS GadgetWindowUsuario_Layout, \r\n            T.ID_Usuario AS GadgetWindowUsuari" +
                    "o_IDUsuario, \r\n            T.ID_Imagen_Menu AS GadgetWindowUsuario_IDImagenMenu, \r" +
                    "\n            T.Usr_Creacion AS GadgetWindowUsuario_UsrCreacion, \r\n            T.Fech" +
                    "a_Creacion AS GadgetWindowUsuario_FechaCreacion, \r\n            T.Usr_Modificacion A" +
                    "S GadgetWindowUsuario_UsrModificacion, \r\n            T.Fecha_Modificacion AS Gadget" +
                    "WindowUsuario_FechaModificacion, \r\n            T.Row_Version AS GadgetWindowUsuar" +
                    "io_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer" +
                    ".Gadget_Window_Usuario AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the GrupoComercialSet view as a fresh pair of constant strings on each call.
        /// </summary>
        KeyValuePair<String, String> GetView305()
        {
            // Entity SQL type constructors bind arguments by position, so the fourteen T1 aliases
            // must stay in the order of GrupoComercial's properties in the conceptual model.
            // Swapping Dato1 and Dato2 in the outer list would silently put each value in the
            // other property, while renaming only an inner alias breaks the reference. The six
            // Dato columns pass through under matching names, Dato1 to GrupoComercial_Dato1 and so
            // on, and Row_Version comes last.
            return new KeyValuePair<String, String>("MileLioEntities.GrupoComercialSet", "\r\n    SELECT VALUE -- Constructing GrupoComercialSet\r\n        [MileLioModel.GrupoComercial](T" +
                    "1.GrupoComercial_IDGrupoComercial, T1.GrupoComercial_Nombre, T1.GrupoComercial_Des" +
                    "cripcion, T1.GrupoComercial_UsrCreacion, T1.GrupoComercial_FechaCreacion, T1.Grupo" +
                    "Comercial_UsrModificacion, T1.GrupoComercial_FechaModificacion, T1.GrupoComercial_" +
                    "Dato1, T1.GrupoComercial_Dato2, T1.GrupoComercial_Dato3, T1.GrupoComercial_Dato4, " +
                    "T1.GrupoComercial_Dato5, T1.GrupoComercial_Dato6, T1.GrupoComercial_RowVersion)\r\n" +
                    "    FROM (\r\n        SELECT \r\n            T.ID_Grupo_Comercial AS GrupoComercial_ID" +
                    "GrupoComercial, \r\n            T.Nombre AS GrupoComercial_Nombre, \r\n            T.Des" +
                    "cripcion AS GrupoComercial_Descripcion, \r\n            T.Usr_Creacion AS GrupoCome" +
                    "rcial_UsrCreacion, \r\n            T.Fecha_Creacion AS GrupoComercial_FechaCreacion," +
                    " \r\n            T.Usr_Modificacion AS GrupoComercial_UsrModificacion, \r\n            T" +
                    ".Fecha_Modificacion AS GrupoComercial_FechaModificacion, \r\n            T.Dato1 AS" +
                    " GrupoComercial_Dato1, \r\n            T.Dato2 AS GrupoComercial_Dato2, \r\n            T.D" +
                    "ato3 AS GrupoComercial_Dato3, \r\n            T.Dato4 AS GrupoComercial_Dato4, \r\n       " +
                    "     T.Dato5 AS GrupoComercial_Dato5, \r\n            T.Dato6 AS GrupoComercial_Dato6" +
                    ", \r\n            T.Row_Version AS GrupoComercial_RowVersion, \r\n            True AS " +
                    "_from0\r\n        FROM MileLioModelStoreContainer.Grupo_Comercial AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for GrupoSucursalesSet, keyed by its container-qualified set name.
        /// </summary>
        KeyValuePair<String, String> GetView306()
        {
            // The query has no WHERE clause, so every row of Grupo_Sucursales yields one
            // GrupoSucursales entity and an empty table yields an empty set. Thirteen columns map
            // one to one. Unlike GrupoComercial there is no Descripcion, so Dato1 is the seventh
            // argument here. Adding a column needs both a matching inner alias and an outer
            // argument at the property's position.
            return new KeyValuePair<String, String>("MileLioEntities.GrupoSucursalesSet", "\r\n    SELECT VALUE -- Constructing GrupoSucursalesSet\r\n        [MileLioModel.GrupoSucursales]" +
                    "(T1.GrupoSucursales_IDGrupoSucursales, T1.GrupoSucursales_Nombre, T1.GrupoSucursal" +
                    "es_UsrCreacion, T1.GrupoSucursales_FechaCreacion, T1.GrupoSucursales_UsrModificacio" +
                    "n, T1.GrupoSucursales_FechaModificacion, T1.GrupoSucursales_Dato1, T1.GrupoSucursa" +
                    "les_Dato2, T1.GrupoSucursales_Dato3, T1.GrupoSucursales_Dato4, T1.GrupoSucursales_D" +
                    "ato5, T1.GrupoSucursales_Dato6, T1.GrupoSucursales_RowVersion)\r\n    FROM (\r\n        " +
                    "SELECT \r\n            T.ID_Grupo_Sucursales AS GrupoSucursales_IDGrupoSucursales, " +
                    "\r\n            T.Nombre AS GrupoSucursales_Nombre, \r\n            T.Usr_Creacion AS Gr" +
                    "upoSucursales_UsrCreacion, \r\n            T.Fecha_Creacion AS GrupoSucursales_Fecha" +
                    "Creacion, \r\n            T.Usr_Modificacion AS GrupoSucursales_UsrModificacion, \r\n  " +
                    "          T.Fecha_Modificacion AS GrupoSucursales_FechaModificacion, \r\n            " +
                    "T.Dato1 AS GrupoSucursales_Dato1, \r\n            T.Dato2 AS GrupoSucursales_Dato2, \r\n  " +
                    "          T.Dato3 AS GrupoSucursales_Dato3, \r\n            T.Dato4 AS GrupoSucursales" +
                    "_Dato4, \r\n            T.Dato5 AS GrupoSucursales_Dato5, \r\n            T.Dato6 AS Gru" +
                    "poSucursales_Dato6, \r\n            T.Row_Version AS GrupoSucursales_RowVersion, \r\n    " +
                    "        True AS _from0\r\n        FROM MileLioModelStoreContainer.Grupo_Sucursales AS T\r" +
                    "\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the ImagenSet view as a string pair.
        /// </summary>
        KeyValuePair<String, String> GetView307()
        {
            // The outer constructor reads eighteen aliases and never reads _from0, the constant
            // True column of the inner SELECT, so that column adds nothing to the built Imagen.
            // Store and property names differ in places: the column Imagen, which shares its
            // table's name, is aliased Imagen_Img. Formato becomes Imagen_tFormato, and
            // ACTIVE_FOR_REPLICATION becomes Imagen_ActiveForReplication, the last argument.
            return new KeyValuePair<String, String>("MileLioEntities.ImagenSet", "\r\n    SELECT VALUE -- Constructing ImagenSet\r\n        [MileLioModel.Imagen](T1.Imagen" +
                    "_IDImagen, T1.Imagen_Nombre, T1.Imagen_Descripcion, T1.Imagen_Img, T1.Imagen_tForm" +
                    "ato, T1.Imagen_Thumbnail, T1.Imagen_UsrCreacion, T1.Imagen_FechaCreacion, T1.Imagen" +
                    "_UsrModificacion, T1.Imagen_FechaModificacion, T1.Imagen_Dato1, T1.Imagen_Dato2, T1" +
                    ".Imagen_Dato3, T1.Imagen_Dato4, T1.Imagen_Dato5, T1.Imagen_Dato6, T1.Imagen_RowVers" +
                    "ion, T1.Imagen_ActiveForReplication)\r\n    FROM (\r\n        SELECT \r\n            T.ID" +
                    "_Imagen AS Imagen_IDImagen, \r\n            T.Nombre AS Imagen_Nombre, \r\n            T." +
                    "Descripcion AS Imagen_Descripcion, \r\n            T.Imagen AS Imagen_Img, \r\n         " +
                    "   T.Formato AS Imagen_tFormato, \r\n            T.Thumbnail AS Imagen_Thumbnail, \r\n  " +
                    "          T.Usr_Creacion AS Imagen_UsrCreacion, \r\n            T.Fecha_Creacion A" +
                    "S Imagen_FechaCreacion, \r\n            T.Usr_Modificacion AS Imagen_UsrModificacion" +
                    ", \r\n            T.Fecha_Modificacion AS Imagen_FechaModificacion, \r\n            T.D" +
                    "ato1 AS Imagen_Dato1, \r\n            T.Dato2 AS Imagen_Dato2, \r\n            T.Dato3 AS I" +
                    "magen_Dato3, \r\n            T.Dato4 AS Imagen_Dato4, \r\n            T.Dato5 AS Imagen_D" +
                    "ato5, \r\n            T.Dato6 AS Imagen_Dato6, \r\n            T.Row_Version AS Imagen_" +
                    "RowVersion, \r\n            T.ACTIVE_FOR_REPLICATION AS Imagen_ActiveForReplication," +
                    " \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Imagen AS T" +
                    "\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for FormularioNumeradorSet, whose set name and table name differ.
        /// </summary>
        KeyValuePair<String, String> GetView308()
        {
            // FormularioNumerador entities are read from the Impresora table, and ID_Impresora
            // becomes FormularioNumerador_IDImpresora, the first constructor argument. There are
            // eighteen arguments in all. Ultima_Serie_Impresa and Ultimo_Numero_Impreso come
            // second and third. Interno_Sistema and Nro_Unico_Empresa follow Row_Version at the
            // end, so the outer list must keep them in that order.
            return new KeyValuePair<String, String>("MileLioEntities.FormularioNumeradorSet", "\r\n    SELECT VALUE -- Constructing Formula" +
                    "rioNumeradorSet\r\n        [MileLioModel.FormularioNumerador](T1.FormularioNumerador" +
                    "_IDImpresora, T1.FormularioNumerador_UltimaSerieImpresa, T1.FormularioNumerador_Ul" +
                    "timoNumeroImpreso, T1.FormularioNumerador_Nombre, T1.FormularioNumerador_IDSucursal" +
                    ", T1.FormularioNumerador_UsrCreacion, T1.FormularioNumerador_FechaCreacion, T1.Formu" +
                    "larioNumerador_UsrModificacion, T1.FormularioNumerador_FechaModificacion, T1.Formula" +
                    "rioNumerador_Dato1, T1.FormularioNumerador_Dato2, T1.FormularioNumerador_Dato3, T1.F" +
                    "ormularioNumerador_Dato4, T1.FormularioNumerador_Dato5, T1.FormularioNumerador_Dato6" +
                    ", T1.FormularioNumerador_RowVersion, T1.FormularioNumerador_InternoSistema, T1.Formul" +
                    "arioNumerador_NroUnicoEmpresa)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Imp" +
                    "resora AS FormularioNumerador_IDImpresora, \r\n            T.Ultima_Serie_Impresa AS" +
                    " FormularioNumerador_UltimaSerieImpresa, \r\n            T.Ultimo_Numero_Impreso A" +
                    "S FormularioNumerador_UltimoNumeroImpreso, \r\n            T.Nombre AS FormularioNumer" +
                    "ador_Nombre, \r\n            T.ID_Sucursal AS FormularioNumerador_IDSucursal, \r\n      " +
                    "      T.Usr_Creacion AS FormularioNumerador_UsrCreacion, \r\n            T.Fecha_Crea" +
                    "cion AS FormularioNumerador_FechaCreacion, \r\n            T.Usr_Modificacion AS Formula" +
                    "rioNumerador_UsrModificacion, \r\n            T.Fecha_Modificacion AS FormularioNumer" +
                    "ador_FechaModificacion, \r\n            T.Dato1 AS FormularioNumerador_Dato1, \r\n       " +
                    "     T.Dato2 AS FormularioNumerador_Dato2, \r\n            T.Dato3 AS FormularioNumera" +
                    "dor_Dato3, \r\n            T.Dato4 AS FormularioNumerador_Dato4, \r\n            T.Dato5 AS " +
                    "FormularioNumerador_Dato5, \r\n            T.Dato6 AS FormularioNumerador_Dato6, \r\n     " +
                    "       T.Row_Version AS FormularioNumerador_RowVersion, \r\n            T.Interno_Sis" +
                    "tema AS FormularioNumerador_InternoSistema, \r\n            T.Nro_Unico_Empresa AS Formu" +
                    "larioNumerador_NroUnicoEmpresa, \r\n            True AS _from0\r\n        FROM MileLioMo" +
                    "delStoreContainer.Impresora AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for ImpuestoSet.
        /// </summary>
        KeyValuePair<String, String> GetView309()
        {
            // The key names the set in MileLioEntities while the constructor builds
            // [IPointModel.Impuesto], and the bracketed type name must resolve in the loaded
            // conceptual model for the query to compile. Eighteen Impuesto columns map straight
            // through, from ID_Impuesto first to Borrado last. Tasa and Tipo sit fourth and fifth,
            // and ID_Impuesto_Implementacion becomes the sixth argument.
            return new KeyValuePair<String, String>("MileLioEntities.ImpuestoSet", "\r\n    SELECT VALUE -- Constructing ImpuestoSet\r\n        [IPo" +
                    "intModel.Impuesto](T1.Impuesto_IDImpuesto, T1.Impuesto_Codigo, T1.Impuesto_Nombre," +
                    " T1.Impuesto_Tasa, T1.Impuesto_Tipo, T1.Impuesto_IDImpuestoImplementacion, T1.Impue" +
                    "sto_UsrCreacion, T1.Impuesto_FechaCreacion, T1.Impuesto_UsrModificacion, T1.Impuest" +
                    "o_FechaModificacion, T1.Impuesto_Dato1, T1.Impuesto_Dato2, T1.Impuesto_Dato3, T1.Imp" +
                    "uesto_Dato4, T1.Impuesto_Dato5, T1.Impuesto_Dato6, T1.Impuesto_RowVersion, T1.Impues" +
                    "to_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Impuesto AS Impuesto_ID" +
                    "Impuesto, \r\n            T.Codigo AS Impuesto_Codigo, \r\n            T.Nombre AS Impue" +
                    "sto_Nombre, \r\n            T.Tasa AS Impuesto_Tasa, \r\n            T.Tipo AS Impuesto_Tip" +
                    "o, \r\n            T.ID_Impuesto_Implementacion AS Impuesto_IDImpuestoImplementacion, " +
                    "\r\n            T.Usr_Creacion AS Impuesto_UsrCreacion, \r\n            T.Fecha_Creacion " +
                    "AS Impuesto_FechaCreacion, \r\n            T.Usr_Modificacion AS Impuesto_UsrModificac" +
                    "ion, \r\n            T.Fecha_Modificacion AS Impuesto_FechaModificacion, \r\n            T" +
                    ".Dato1 AS Impuesto_Dato1, \r\n            T.Dato2 AS Impuesto_Dato2, \r\n            T.Dat" +
                    "o3 AS Impuesto_Dato3, \r\n            T.Dato4 AS Impuesto_Dato4, \r\n            T.Dato5 AS Im" +
                    "puesto_Dato5, \r\n            T.Dato6 AS Impuesto_Dato6, \r\n            T.Row_Version AS " +
                    "Impuesto_RowVersion, \r\n            T.Borrado AS Impuesto_Borrado, \r\n            True" +
                    " AS _from0\r\n        FROM MileLioModelStoreContainer.Impuesto AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for IndiceSet.
        /// </summary>
        KeyValuePair<String, String> GetView310()
        {
            // The store key column is spelled ID_INDICE in upper case while its alias is
            // Indice_IDIndice. Within this query a store column name appears only on the left of
            // AS, so a change to it touches just that spot. Fourteen arguments reach
            // [MileLioModel.Indice]: seven leading columns, the six Dato columns as arguments
            // eight to thirteen, and Row_Version as the fourteenth.
            return new KeyValuePair<String, String>("MileLioEntities.IndiceSet", "\r\n    SELECT VALUE -- Constructing IndiceSet\r\n        [MileLioMo" +
                    "del.Indice](T1.Indice_IDIndice, T1.Indice_Nombre, T1.Indice_Descripcion, T1.Indice_" +
                    "UsrCreacion, T1.Indice_FechaCreacion, T1.Indice_UsrModificacion, T1.Indice_FechaMod" +
                    "ificacion, T1.Indice_Dato1, T1.Indice_Dato2, T1.Indice_Dato3, T1.Indice_Dato4, T1.I" +
                    "ndice_Dato5, T1.Indice_Dato6, T1.Indice_RowVersion)\r\n    FROM (\r\n        SELECT \r\n " +
                    "           T.ID_INDICE AS Indice_IDIndice, \r\n            T.Nombre AS Indice_Nombre," +
                    " \r\n            T.Descripcion AS Indice_Descripcion, \r\n            T.Usr_Creacion AS" +
                    " Indice_UsrCreacion, \r\n            T.Fecha_Creacion AS Indice_FechaCreacion, \r\n      " +
                    "      T.Usr_Modificacion AS Indice_UsrModificacion, \r\n            T.Fecha_Modificac" +
                    "ion AS Indice_FechaModificacion, \r\n            T.Dato1 AS Indice_Dato1, \r\n            " +
                    "T.Dato2 AS Indice_Dato2, \r\n            T.Dato3 AS Indice_Dato3, \r\n            T.Dato4" +
                    " AS Indice_Dato4, \r\n            T.Dato5 AS Indice_Dato5, \r\n            T.Dato6 AS Indi" +
                    "ce_Dato6, \r\n            T.Row_Version AS Indice_RowVersion, \r\n            True AS _f" +
                    "rom0\r\n        FROM MileLioModelStoreContainer.Indice AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for IndiceValorSet.
        /// </summary>
        KeyValuePair<String, String> GetView311()
        {
            // Indice_Valor also carries a column named ID_INDICE, here aliased
            // IndiceValor_IDIndice as the second argument, so the same upper-case store name feeds
            // both Indice's key and this entity's IDIndice property. There are sixteen arguments
            // in all. Valor, ID_Empresa and Fecha_Mes follow as the third to fifth, then the audit
            // columns, the six Dato columns and Row_Version.
            return new KeyValuePair<String, String>("MileLioEntities.IndiceValorSet", "\r\n    SELECT VALUE -- Constructing IndiceValorSet\r\n  " +
                    "      [MileLioModel.IndiceValor](T1.IndiceValor_IDIndiceValor, T1.IndiceValor_IDIndice, " +
                    "T1.IndiceValor_Valor, T1.IndiceValor_IDEmpresa, T1.IndiceValor_FechaMes, T1.IndiceVa" +
                    "lor_UsrCreacion, T1.IndiceValor_FechaCreacion, T1.IndiceValor_UsrModificacion, T1.In" +
                    "diceValor_FechaModificacion, T1.IndiceValor_Dato1, T1.IndiceValor_Dato2, T1.IndiceVa" +
                    "lor_Dato3, T1.IndiceValor_Dato4, T1.IndiceValor_Dato5, T1.IndiceValor_Dato6, T1.Indi" +
                    "ceValor_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Indice_Valor AS" +
                    " IndiceValor_IDIndiceValor, \r\n            T.ID_INDICE AS IndiceValor_IDIndice, \r\n   " +
                    "         T.Valor AS IndiceValor_Valor, \r\n            T.ID_Empresa AS IndiceValor_I" +
                    "DEmpresa, \r\n            T.Fecha_Mes AS IndiceValor_FechaMes, \r\n            T.Usr_Cr" +
                    "eacion AS IndiceValor_UsrCreacion, \r\n            T.Fecha_Creacion AS IndiceValor_F" +
                    "echaCreacion, \r\n            T.Usr_Modificacion AS IndiceValor_UsrModificacion, \r\n    " +
                    "        T.Fecha_Modificacion AS IndiceValor_FechaModificacion, \r\n            T.Dat" +
                    "o1 AS IndiceValor_Dato1, \r\n            T.Dato2 AS IndiceValor_Dato2, \r\n            T.D" +
                    "ato3 AS IndiceValor_Dato3, \r\n            T.Dato4 AS IndiceValor_Dato4, \r\n            T.D" +
                    "ato5 AS IndiceValor_Dato5, \r\n            T.Dato6 AS IndiceValor_Dato6, \r\n            T" +
                    ".Row_Version AS IndiceValor_RowVersion, \r\n            True AS _from0\r\n        FROM " +
                    "MileLioModelStoreContainer.Indice_Valor AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for InventarioSet.
        /// </summary>
        KeyValuePair<String, String> GetView312()
        {
            // Like ImpuestoSet, the constructor names [IPointModel.Inventario]. Store names vary
            // in case and wording: fecha_Inicio and fecha_Fin start in lower case, Estado becomes
            // Inventario_tEstado, and ID_Usr_Responsable becomes Inventario_IDUsuarioResponsable.
            // Its twenty arguments are the longest list here. The list ends with Row_Version and
            // then Filtros, so Filtros is the twentieth.
            return new KeyValuePair<String, String>("MileLioEntities.InventarioSet", "\r\n    SELECT VALUE -- Constructing InventarioSet\r\n        [IP" +
                    "ointModel.Inventario](T1.Inventario_IDInventario, T1.Inventario_tEstado, T1.Invent" +
                    "ario_FechaInicio, T1.Inventario_FechaFin, T1.Inventario_IDUsuarioResponsable, T1.In" +
                    "ventario_IDUnidadGestion, T1.Inventario_IDDeposito, T1.Inventario_IDDepositoUbicacio" +
                    "n, T1.Inventario_UsrCreacion, T1.Inventario_FechaCreacion, T1.Inventario_UsrModifica" +
                    "cion, T1.Inventario_FechaModificacion, T1.Inventario_Dato1, T1.Inventario_Dato2, T1.I" +
                    "nventario_Dato3, T1.Inventario_Dato4, T1.Inventario_Dato5, T1.Inventario_Dato6, T1.In" +
                    "ventario_RowVersion, T1.Inventario_Filtros)\r\n    FROM (\r\n        SELECT \r\n         " +
                    "   T.ID_Inventario AS Inventario_IDInventario, \r\n            T.Estado AS Inventario" +
                    "_tEstado, \r\n            T.fecha_Inicio AS Inventario_FechaInicio, \r\n            T.fe" +
                    "cha_Fin AS Inventario_FechaFin, \r\n            T.ID_Usr_Responsable AS Inventario_IDU" +
                    "suarioResponsable, \r\n            T.ID_Unidad_Gestion AS Inventario_IDUnidadGestion, " +
                    "\r\n            T.ID_Deposito AS Inventario_IDDeposito, \r\n            T.ID_Deposito_" +
                    "Ubicacion AS Inventario_IDDepositoUbicacion, \r\n            T.Usr_Creacion AS Inventa" +
                    "rio_UsrCreacion, \r\n            T.Fecha_Creacion AS Inventario_FechaCreacion, \r\n      " +
                    "      T.Usr_Modificacion AS Inventario_UsrModificacion, \r\n            T.Fecha_Modifica" +
                    "cion AS Inventario_FechaModificacion, \r\n            T.Dato1 AS Inventario_Dato1, \r\n  " +
                    "          T.Dato2 AS Inventario_Dato2, \r\n            T.Dato3 AS Inventario_Dato3, \r\n" +
                    "            T.Dato4 AS Inventario_Dato4, \r\n            T.Dato5 AS Inventario_Dato5, " +
                    "\r\n            T.Dato6 AS Inventario_Dato6, \r\n            T.Row_Version AS Inventario_" +
                    "RowVersion, \r\n            T.Filtros AS Inventario_Filtros, \r\n            True AS _f" +
                    "rom0\r\n        FROM MileLioModelStoreContainer.Inventario AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for InventarioSKUSet.
        /// </summary>
        KeyValuePair<String, String> GetView313()
        {
            // Seventeen columns of Inventario_SKU become InventarioSKU properties.
            // Cantidad_Contada and Cantidad_Teorica are the second and third arguments, and
            // ID_Inventario is the fourth. ID_SKU_empresa keeps its lower-case tail as
            // InventarioSKU_IDSKUempresa. Cantidades_Sectores sits after Row_Version as the
            // seventeenth argument.
            return new KeyValuePair<String, String>("MileLioEntities.InventarioSKUSet", "\r\n    SELECT VALUE -- Constructing InventarioSKUSet\r\n  " +
                    "      [MileLioModel.InventarioSKU](T1.InventarioSKU_IDInventarioSKU, T1.InventarioSKU_Ca" +
                    "ntidadContada, T1.InventarioSKU_CantidadTeorica, T1.InventarioSKU_IDInventario, T1.I" +
                    "nventarioSKU_IDSKUempresa, T1.InventarioSKU_UsrCreacion, T1.InventarioSKU_FechaCrea" +
                    "cion, T1.InventarioSKU_UsrModificacion, T1.InventarioSKU_FechaModificacion, T1.Inven" +
                    "tarioSKU_Dato1, T1.InventarioSKU_Dato2, T1.InventarioSKU_Dato3, T1.InventarioSKU_Dat" +
                    "o4, T1.InventarioSKU_Dato5, T1.InventarioSKU_Dato6, T1.InventarioSKU_RowVersion, T1.In" +
                    "ventarioSKU_CantidadesSectores)\r\n    FROM (\r\n        SELECT \r\n            T.ID_I" +
                    "nventario_SKU AS InventarioSKU_IDInventarioSKU, \r\n            T.Cantidad_Contada AS" +
                    " InventarioSKU_CantidadContada, \r\n            T.Cantidad_Teorica AS InventarioSKU_Ca" +
                    "ntidadTeorica, \r\n            T.ID_Inventario AS InventarioSKU_IDInventario, \r\n      " +
                    "      T.ID_SKU_empresa AS InventarioSKU_IDSKUempresa, \r\n            T.Usr_Creacion AS" +
                    " InventarioSKU_UsrCreacion, \r\n            T.Fecha_Creacion AS InventarioSKU_FechaCreaci" +
                    "on, \r\n            T.Usr_Modificacion AS InventarioSKU_UsrModificacion, \r\n            T" +
                    ".Fecha_Modificacion AS InventarioSKU_FechaModificacion, \r\n            T.Dato1 AS Inv" +
                    "entarioSKU_Dato1, \r\n            T.Dato2 AS InventarioSKU_Dato2, \r\n            T.Dato3 A" +
                    "S InventarioSKU_Dato3, \r\n            T.Dato4 AS InventarioSKU_Dato4, \r\n            T.Da" +
                    "to5 AS InventarioSKU_Dato5, \r\n            T.Dato6 AS InventarioSKU_Dato6, \r\n            T" +
                    ".Row_Version AS InventarioSKU_RowVersion, \r\n            T.Cantidades_Sectores AS Inve" +
                    "ntarioSKU_CantidadesSectores, \r\n            True AS _from0\r\n        FROM MileLioModelStoreC" +
                    "ontainer.Inventario_SKU AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for InventarioSKUUnidadFisicaSet.
        /// </summary>
        KeyValuePair<String, String> GetView314()
        {
            // The first argument is ID_Unidad_Fisica, aliased
            // InventarioSKUUnidadFisica_IDUnidadFisica. The second is ID_Inventario_SKU, the same
            // column name that Inventario_SKU uses for its own key. Teorica, Contada,
            // Stock_teorico and Stock_contado fill arguments three to six, giving seventeen in
            // all. The long alias prefix repeats on every column, so the literal's pieces break
            // inside it many times and must be rejoined exactly.
            return new KeyValuePair<String, String>("MileLioEntities.InventarioSKUUnidadFisicaSet", "\r\n    SELECT VALUE -- Constructing InventarioSKUUnidadFisicaSet\r\n        [MileLio" +
                    "Model.InventarioSKUUnidadFisica](T1.InventarioSKUUnidadFisica_IDUnidadFisica, T1" +
                    ".InventarioSKUUnidadFisica_IDInventarioSKU, T1.InventarioSKUUnidadFisica_Teorica" +
                    ", T1.InventarioSKUUnidadFisica_Contada, T1.InventarioSKUUnidadFisica_Stockteoric" +
                    "o, T1.InventarioSKUUnidadFisica_Stockcontado, T1.InventarioSKUUnidadFisica_UsrCr" +
                    "eacion, T1.InventarioSKUUnidadFisica_FechaCreacion, T1.InventarioSKUUnidadFisica" +
                    "_UsrModificacion, T1.InventarioSKUUnidadFisica_FechaModificacion, T1.InventarioS" +
                    "KUUnidadFisica_Dato1, T1.InventarioSKUUnidadFisica_Dato2, T1.InventarioSKUUnidad" +
                    "Fisica_Dato3, T1.InventarioSKUUnidadFisica_Dato4, T1.InventarioSKUUnidadFisica_D" +
                    "ato5, T1.InventarioSKUUnidadFisica_Dato6, T1.InventarioSKUUnidadFisica_RowVersio" +
                    "n)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Unidad_Fisica AS InventarioSKU" +
                    "UnidadFisica_IDUnidadFisica, \r\n            T.ID_Inventario_SKU AS InventarioSKUU" +
                    "nidadFisica_IDInventarioSKU, \r\n            T.Teorica AS InventarioSKUUnidadFisic" +
                    "a_Teorica, \r\n            T.Contada AS InventarioSKUUnidadFisica_Contada, \r\n     " +
                    "       T.Stock_teorico AS InventarioSKUUnidadFisica_Stockteorico, \r\n            " +
                    "T.Stock_contado AS InventarioSKUUnidadFisica_Stockcontado, \r\n            T.Usr_C" +
                    "reacion AS InventarioSKUUnidadFisica_UsrCreacion, \r\n            T.Fecha_Creacion" +
                    " AS InventarioSKUUnidadFisica_FechaCreacion, \r\n            T.Usr_Modificacion AS" +
                    " InventarioSKUUnidadFisica_UsrModificacion, \r\n            T.Fecha_Modificacion A" +
                    "S InventarioSKUUnidadFisica_FechaModificacion, \r\n            T.Dato1 AS Inventar" +
                    "ioSKUUnidadFisica_Dato1, \r\n            T.Dato2 AS InventarioSKUUnidadFisica_Dato" +
                    "2, \r\n            T.Dato3 AS InventarioSKUUnidadFisica_Dato3, \r\n            T.Dat" +
                    "o4 AS InventarioSKUUnidadFisica_Dato4, \r\n            T.Dato5 AS InventarioSKUUni" +
                    "dadFisica_Dato5, \r\n            T.Dato6 AS InventarioSKUUnidadFisica_Dato6, \r\n   " +
                    "         T.Row_Version AS InventarioSKUUnidadFisica_RowVersion, \r\n            Tr" +
                    "ue AS _from0\r\n        FROM MileLioModelStoreContainer.Inventario_SKU_Unidad_Fisic" +
                    "a AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for LiquidacionSet.
        /// </summary>
        KeyValuePair<String, String> GetView315()
        {
            // Eighteen Liquidacion columns pass through. Fecha_Comienzo and Fecha_Fin are the
            // fourth and fifth arguments, ID_Empresa the sixth, and ID_Liquidacion_Anterior the
            // seventh; that last one is read from the same table as the key ID_Liquidacion. Each
            // inner alias appears once in the inner SELECT and once in the outer list, so renaming
            // one means changing both.
            return new KeyValuePair<String, String>("MileLioEntities.LiquidacionSet", "\r\n    SELECT VALUE -- Constructing LiquidacionSet\r\n  " +
                    "      [MileLioModel.Liquidacion](T1.Liquidacion_IDLiquidacion, T1.Liquidacion_Nombre, T1." +
                    "Liquidacion_Descripcion, T1.Liquidacion_FechaComienzo, T1.Liquidacion_FechaFin, T1.L" +
                    "iquidacion_IDEmpresa, T1.Liquidacion_IDLiquidacionAnterior, T1.Liquidacion_UsrCreaci" +
                    "on, T1.Liquidacion_FechaCreacion, T1.Liquidacion_UsrModificacion, T1.Liquidacion_Fec" +
                    "haModificacion, T1.Liquidacion_Dato1, T1.Liquidacion_Dato2, T1.Liquidacion_Dato3, T1" +
                    ".Liquidacion_Dato4, T1.Liquidacion_Dato5, T1.Liquidacion_Dato6, T1.Liquidacion_RowVer" +
                    "sion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Liquidacion AS Liquidacion_" +
                    "IDLiquidacion, \r\n            T.Nombre AS Liquidacion_Nombre, \r\n            T.Descr" +
                    "ipcion AS Liquidacion_Descripcion, \r\n            T.Fecha_Comienzo AS Liquidacion_F" +
                    "echaComienzo, \r\n            T.Fecha_Fin AS Liquidacion_FechaFin, \r\n            T.ID" +
                    "_Empresa AS Liquidacion_IDEmpresa, \r\n            T.ID_Liquidacion_Anterior AS Liquid" +
                    "acion_IDLiquidacionAnterior, \r\n            T.Usr_Creacion AS Liquidacion_UsrCreacion" +
                    ", \r\n            T.Fecha_Creacion AS Liquidacion_FechaCreacion, \r\n            T.Usr_Mo" +
                    "dificacion AS Liquidacion_UsrModificacion, \r\n            T.Fecha_Modificacion AS Li" +
                    "quidacion_FechaModificacion, \r\n            T.Dato1 AS Liquidacion_Dato1, \r\n            " +
                    "T.Dato2 AS Liquidacion_Dato2, \r\n            T.Dato3 AS Liquidacion_Dato3, \r\n            " +
                    "T.Dato4 AS Liquidacion_Dato4, \r\n            T.Dato5 AS Liquidacion_Dato5, \r\n            " +
                    "T.Dato6 AS Liquidacion_Dato6, \r\n            T.Row_Version AS Liquidacion_RowVersion, " +
                    "\r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Liquidacion AS " +
                    "T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Returns the view for LiquidacionProductoSet.
        /// </summary>
        KeyValuePair<String, String> GetView316()
        {
            // Only nine columns map here, with no Dato columns. ID_Liquidacion_Producto,
            // Presupuesto, ID_Producto and ID_Liquidacion come first, then the four audit columns,
            // and Row_Version is ninth. Every row of Liquidacion_Producto is read, so the set
            // holds one entity per row. ID_Liquidacion here has the same column name as
            // LiquidacionSet's key column.
            return new KeyValuePair<String, String>("MileLioEntities.LiquidacionProductoSet", "\r\n    SELECT VALUE -- Constructing LiquidacionProductoSet\r\n        [MileLioModel.Liquidacio" +
                    "nProducto](T1.LiquidacionProducto_IDLiquidacionProducto, T1.LiquidacionProducto_Pre" +
                    "supuesto, T1.LiquidacionProducto_IDProducto, T1.LiquidacionProducto_IDLiquidacion, " +
                    "T1.LiquidacionProducto_UsrCreacion, T1.LiquidacionProducto_FechaCreacion, T1.Liquida" +
                    "cionProducto_UsrModificacion, T1.LiquidacionProducto_FechaModificacion, T1.Liquidaci" +
                    "onProducto_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Liquidacion" +
                    "_Producto AS LiquidacionProducto_IDLiquidacionProducto, \r\n            T.Presupuesto" +
                    " AS LiquidacionProducto_Presupuesto, \r\n            T.ID_Producto AS LiquidacionProd" +
                    "ucto_IDProducto, \r\n            T.ID_Liquidacion AS LiquidacionProducto_IDLiquidacio" +
                    "n, \r\n            T.Usr_Creacion AS LiquidacionProducto_UsrCreacion, \r\n            T.F" +
                    "echa_Creacion AS LiquidacionProducto_FechaCreacion, \r\n            T.Usr_Modificacion" +
                    " AS LiquidacionProducto_UsrModificacion, \r\n            T.Fecha_Modificacion AS Liq" +
                    "uidacionProducto_FechaModificacion, \r\n            T.Row_Version AS LiquidacionProduc" +
                    "to_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.L" +
                    "iquidacion_Producto AS T\r\n    ) AS T1");
        }
    }
}
