/*
 * Supplies the Entity Framework with Entity SQL mapping views, one per store table, as pairs of
 * store extent name and query text. Each GetViewN method builds a query that projects every entity
 * in a conceptual set of MileLioEntities onto the matching MileLioModel.Store row type, renaming
 * properties on the way (IDDatosEmpresa becomes ID_Datos_Empresa, for example). The methods share
 * no state and can be called in any order, and each call returns a new pair. They are private
 * members of a class derived from EntityViewContainer, so only other members of this class can
 * call them. The Documento and Hoja_Ruta views both read DocumentoSet, so one HojaRuta entity
 * feeds a row into each of those two tables.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Collections.Generic;
    using System.Data.Mapping;
    
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Maps each entity of DatosEmpresaSet to one Datos_Empresa store row, with no filter. The
        /// key names the store extent the view belongs to, and the value is the Entity SQL text.
        /// The inner SELECT gives each conceptual property an alias, and the outer constructor
        /// reads those aliases back by position. Argument order must therefore follow the property
        /// order of the store type. An alias renamed in one place must be renamed in the other.
        /// </summary>
        private KeyValuePair<string, string> GetView31()
        {
            // The verbatim string keeps its line breaks, and that matters: the text after -- is an
            // Entity SQL comment that runs to the end of its line. Joining that line with the next
            // would comment out the constructor call.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Datos_Empresa", @"
    SELECT VALUE -- Constructing Datos_Empresa
        [MileLioModel.Store.Datos_Empresa](T1.[Datos_Empresa.ID_Datos_Empresa], T1.[Datos_Empresa.ID_Contacto], T1.[Datos_Empresa.Usr_Creacion], T1.[Datos_Empresa.Fecha_Creacion], T1.[Datos_Empresa.Usr_Modificacion], T1.[Datos_Empresa.Fecha_Modificacion], T1.[Datos_Empresa.Row_Version], T1.[Datos_Empresa.Dato1], T1.[Datos_Empresa.Dato2], T1.[Datos_Empresa.Dato3], T1.[Datos_Empresa.Dato4], T1.[Datos_Empresa.Dato5], T1.[Datos_Empresa.Dato6])
    FROM (
        SELECT 
            T.IDDatosEmpresa AS [Datos_Empresa.ID_Datos_Empresa], 
            T.IDContacto AS [Datos_Empresa.ID_Contacto], 
            T.UsrCreacion AS [Datos_Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Datos_Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Datos_Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Datos_Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Datos_Empresa.Row_Version], 
            T.Dato1 AS [Datos_Empresa.Dato1], 
            T.Dato2 AS [Datos_Empresa.Dato2], 
            T.Dato3 AS [Datos_Empresa.Dato3], 
            T.Dato4 AS [Datos_Empresa.Dato4], 
            T.Dato5 AS [Datos_Empresa.Dato5], 
            T.Dato6 AS [Datos_Empresa.Dato6], 
            True AS _from0
        FROM MileLioEntities.DatosEmpresaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Has the same shape as GetView31 but reads DatosEmpresaContactoSet, and builds the text
        /// piece by piece in a StringBuilder instead of one literal. Only the joined result counts;
        /// the individual chunks carry no meaning of their own.
        /// </summary>
        private KeyValuePair<string, string> GetView32()
        {
            // The capacity is only the starting size of the buffer. If the appended text runs
            // longer, the builder grows, so editing the query needs no change here. Keeping it
            // near the final length only avoids reallocation.
            System.Text.StringBuilder s = new System.Text.StringBuilder(2070);
            // Chunks break in the middle of identifiers. This one ends with [MileLioModel. and the
            // next begins with Store.Datos_Empresa_Contacto], which joins to
            // [MileLioModel.Store.Datos_Empresa_Contacto]. Trimming, reordering or adding
            // whitespace between Append calls would corrupt names, so edit the joined text and
            // then split it again.
            s.Append(@"
    SELECT VALUE -- Constructing Datos_Empresa_Contacto
        [MileLioModel.");
            s.Append(@"Store.Datos_Empresa_Contacto](T1.[Datos_Empresa_Contacto.ID_Contacto], T1.[Datos");
            s.Append(@"_Empresa_Contacto.Nombre], T1.[Datos_Empresa_Contacto.Apellido], T1.[Datos_Empre");
            s.Append(@"sa_Contacto.Cargo], T1.[Datos_Empresa_Contacto.EMail], T1.[Datos_Empresa_Contact");
            s.Append(@"o.Telefono], T1.[Datos_Empresa_Contacto.Celular], T1.[Datos_Empresa_Contacto.Usr");
            s.Append(@"_Creacion], T1.[Datos_Empresa_Contacto.Fecha_Creacion], T1.[Datos_Empresa_Contac");
            s.Append(@"to.Usr_Modificacion], T1.[Datos_Empresa_Contacto.Fecha_Modificacion], T1.[Datos_");
            s.Append(@"Empresa_Contacto.Row_Version], T1.[Datos_Empresa_Contacto.Dato1], T1.[Datos_Empr");
            s.Append(@"esa_Contacto.Dato2], T1.[Datos_Empresa_Contacto.Dato3], T1.[Datos_Empresa_Contac");
            s.Append(@"to.Dato4], T1.[Datos_Empresa_Contacto.Dato5], T1.[Datos_Empresa_Contacto.Dato6])");
            // The newline at the start of this chunk ends the constructor line before FROM. The
            // opening chunk also needs the newline after its -- comment, or everything following
            // would become part of that comment.
            s.Append(@"
    FROM (
        SELECT 
            T.IDContacto AS [Datos_Empresa_Contac");
            s.Append(@"to.ID_Contacto], 
            T.Nombre AS [Datos_Empresa_Contacto.Nombre], 
  ");
            s.Append(@"          T.Apellido AS [Datos_Empresa_Contacto.Apellido], 
            T.Cargo");
            s.Append(@" AS [Datos_Empresa_Contacto.Cargo], 
            T.EMail AS [Datos_Empresa_Cont");
            s.Append(@"acto.EMail], 
            T.Telefono AS [Datos_Empresa_Contacto.Telefono], 
  ");
            s.Append(@"          T.Celular AS [Datos_Empresa_Contacto.Celular], 
            T.UsrCrea");
            s.Append(@"cion AS [Datos_Empresa_Contacto.Usr_Creacion], 
            T.FechaCreacion AS ");
            s.Append(@"[Datos_Empresa_Contacto.Fecha_Creacion], 
            T.UsrModificacion AS [Dat");
            s.Append(@"os_Empresa_Contacto.Usr_Modificacion], 
            T.FechaModificacion AS [Dat");
            s.Append(@"os_Empresa_Contacto.Fecha_Modificacion], 
            T.RowVersion AS [Datos_Em");
            s.Append(@"presa_Contacto.Row_Version], 
            T.Dato1 AS [Datos_Empresa_Contacto.Da");
            s.Append(@"to1], 
            T.Dato2 AS [Datos_Empresa_Contacto.Dato2], 
            T.D");
            s.Append(@"ato3 AS [Datos_Empresa_Contacto.Dato3], 
            T.Dato4 AS [Datos_Empresa_");
            s.Append(@"Contacto.Dato4], 
            T.Dato5 AS [Datos_Empresa_Contacto.Dato5], 
    ");
            s.Append(@"        T.Dato6 AS [Datos_Empresa_Contacto.Dato6], 
            True AS _from0
");
            s.Append(@"        FROM MileLioEntities.DatosEmpresaContactoSet AS T
    ) AS T1");
            // ToString builds a new string on every call. The views built from a single literal
            // return the same constant text each time instead.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Datos_Empresa_Contacto", s.ToString());
        }
        
        /// <summary>
        /// Maps DatosEmpresaDireccionSet to Datos_Empresa_Direccion. The conceptual property tTipo
        /// feeds the Tipo column. IDDatosEmpresa feeds ID_Datos_Empresa, the same property that
        /// GetView31 reads into Datos_Empresa.ID_Datos_Empresa.
        /// </summary>
        private KeyValuePair<string, string> GetView33()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Datos_Empresa_Direccion", @"
    SELECT VALUE -- Constructing Datos_Empresa_Direccion
        [MileLioModel.Store.Datos_Empresa_Direccion](T1.[Datos_Empresa_Direccion.ID_Direccion], T1.[Datos_Empresa_Direccion.ID_Datos_Empresa], T1.[Datos_Empresa_Direccion.Tipo], T1.[Datos_Empresa_Direccion.Nombre_Sucursal], T1.[Datos_Empresa_Direccion.Usr_Creacion], T1.[Datos_Empresa_Direccion.Fecha_Creacion], T1.[Datos_Empresa_Direccion.Usr_Modificacion], T1.[Datos_Empresa_Direccion.Fecha_Modificacion], T1.[Datos_Empresa_Direccion.Row_Version], T1.[Datos_Empresa_Direccion.Dato1], T1.[Datos_Empresa_Direccion.Dato2], T1.[Datos_Empresa_Direccion.Dato3], T1.[Datos_Empresa_Direccion.Dato4], T1.[Datos_Empresa_Direccion.Dato5], T1.[Datos_Empresa_Direccion.Dato6])
    FROM (
        SELECT 
            T.IDDireccion AS [Datos_Empresa_Direccion.ID_Direccion], 
            T.IDDatosEmpresa AS [Datos_Empresa_Direccion.ID_Datos_Empresa], 
            T.tTipo AS [Datos_Empresa_Direccion.Tipo], 
            T.NombreSucursal AS [Datos_Empresa_Direccion.Nombre_Sucursal], 
            T.UsrCreacion AS [Datos_Empresa_Direccion.Usr_Creacion], 
            T.FechaCreacion AS [Datos_Empresa_Direccion.Fecha_Creacion], 
            T.UsrModificacion AS [Datos_Empresa_Direccion.Usr_Modificacion], 
            T.FechaModificacion AS [Datos_Empresa_Direccion.Fecha_Modificacion], 
            T.RowVersion AS [Datos_Empresa_Direccion.Row_Version], 
            T.Dato1 AS [Datos_Empresa_Direccion.Dato1], 
            T.Dato2 AS [Datos_Empresa_Direccion.Dato2], 
            T.Dato3 AS [Datos_Empresa_Direccion.Dato3], 
            T.Dato4 AS [Datos_Empresa_Direccion.Dato4], 
            T.Dato5 AS [Datos_Empresa_Direccion.Dato5], 
            T.Dato6 AS [Datos_Empresa_Direccion.Dato6], 
            True AS _from0
        FROM MileLioEntities.DatosEmpresaDireccionSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DepositoSet to Deposito. Aliases come in two forms: bracketed dotted names such as
        /// [Deposito.ID_Deposito], which need brackets because of the dot, and plain identifiers
        /// such as Deposito_Codigo. The outer constructor must use exactly the form and spelling of
        /// each inner alias, including [Deposito.ID_Unicacion_Default], which IDUbicacionDefault
        /// feeds.
        /// </summary>
        private KeyValuePair<string, string> GetView34()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Deposito", @"
    SELECT VALUE -- Constructing Deposito
        [MileLioModel.Store.Deposito](T1.[Deposito.ID_Deposito], T1.Deposito_Codigo, T1.Deposito_Nombre, T1.[Deposito.Es_Logico], T1.[Deposito.ID_Direccion], T1.[Deposito.ID_Sucursal], T1.[Deposito.ID_Unicacion_Default], T1.[Deposito.Usr_Creacion], T1.[Deposito.Fecha_Creacion], T1.[Deposito.Usr_Modificacion], T1.[Deposito.Fecha_Modificacion], T1.[Deposito.Row_Version], T1.Deposito_Dato1, T1.Deposito_Dato2, T1.Deposito_Dato3, T1.Deposito_Dato4, T1.Deposito_Dato5, T1.Deposito_Dato6, T1.Deposito_Borrado, T1.[Deposito.DEPOSITO_CON_INTERFAZ_STOCK])
    FROM (
        SELECT 
            T.IDDeposito AS [Deposito.ID_Deposito], 
            T.Codigo AS Deposito_Codigo, 
            T.Nombre AS Deposito_Nombre, 
            T.EsLogico AS [Deposito.Es_Logico], 
            T.IDDireccion AS [Deposito.ID_Direccion], 
            T.IDSucursal AS [Deposito.ID_Sucursal], 
            T.IDUbicacionDefault AS [Deposito.ID_Unicacion_Default], 
            T.UsrCreacion AS [Deposito.Usr_Creacion], 
            T.FechaCreacion AS [Deposito.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito.Fecha_Modificacion], 
            T.RowVersion AS [Deposito.Row_Version], 
            T.Dato1 AS Deposito_Dato1, 
            T.Dato2 AS Deposito_Dato2, 
            T.Dato3 AS Deposito_Dato3, 
            T.Dato4 AS Deposito_Dato4, 
            T.Dato5 AS Deposito_Dato5, 
            T.Dato6 AS Deposito_Dato6, 
            T.Borrado AS Deposito_Borrado, 
            T.DepositoConInterfazStock AS [Deposito.DEPOSITO_CON_INTERFAZ_STOCK], 
            True AS _from0
        FROM MileLioEntities.DepositoSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DepositoEstanteSet to Deposito_Estante. The conceptual IDEstanteria property lands
        /// in ID_Deposito_Estanteria, the same column name that GetView36 fills from
        /// IDDepositoEstanteria.
        /// </summary>
        private KeyValuePair<string, string> GetView35()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Deposito_Estante", @"
    SELECT VALUE -- Constructing Deposito_Estante
        [MileLioModel.Store.Deposito_Estante](T1.[Deposito_Estante.ID_Deposito_Estante], T1.[Deposito_Estante.Nombre], T1.[Deposito_Estante.Orden], T1.[Deposito_Estante.ID_Deposito_Estanteria], T1.[Deposito_Estante.Usr_Creacion], T1.[Deposito_Estante.Fecha_Creacion], T1.[Deposito_Estante.Usr_Modificacion], T1.[Deposito_Estante.Fecha_Modificacion], T1.[Deposito_Estante.Row_Version], T1.[Deposito_Estante.Dato1], T1.[Deposito_Estante.Dato2], T1.[Deposito_Estante.Dato3], T1.[Deposito_Estante.Dato4], T1.[Deposito_Estante.Dato5], T1.[Deposito_Estante.Dato6], T1.[Deposito_Estante.Borrado])
    FROM (
        SELECT 
            T.IDDepositoEstante AS [Deposito_Estante.ID_Deposito_Estante], 
            T.Nombre AS [Deposito_Estante.Nombre], 
            T.Orden AS [Deposito_Estante.Orden], 
            T.IDEstanteria AS [Deposito_Estante.ID_Deposito_Estanteria], 
            T.UsrCreacion AS [Deposito_Estante.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Estante.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Estante.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Estante.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Estante.Row_Version], 
            T.Dato1 AS [Deposito_Estante.Dato1], 
            T.Dato2 AS [Deposito_Estante.Dato2], 
            T.Dato3 AS [Deposito_Estante.Dato3], 
            T.Dato4 AS [Deposito_Estante.Dato4], 
            T.Dato5 AS [Deposito_Estante.Dato5], 
            T.Dato6 AS [Deposito_Estante.Dato6], 
            T.Borrado AS [Deposito_Estante.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoEstanteSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DepositoEstanteriaSet to Deposito_Estanteria. The tLado property feeds Lado.
        /// IDPasillo feeds ID_Deposito_Pasillo, the column name that GetView37 fills from
        /// IDDepositoPasillo.
        /// </summary>
        private KeyValuePair<string, string> GetView36()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Deposito_Estanteria", @"
    SELECT VALUE -- Constructing Deposito_Estanteria
        [MileLioModel.Store.Deposito_Estanteria](T1.[Deposito_Estanteria.ID_Deposito_Estanteria], T1.[Deposito_Estanteria.Nombre], T1.[Deposito_Estanteria.Orden], T1.[Deposito_Estanteria.Lado], T1.[Deposito_Estanteria.ID_Deposito_Pasillo], T1.[Deposito_Estanteria.Usr_Creacion], T1.[Deposito_Estanteria.Fecha_Creacion], T1.[Deposito_Estanteria.Usr_Modificacion], T1.[Deposito_Estanteria.Fecha_Modificacion], T1.[Deposito_Estanteria.Row_Version], T1.[Deposito_Estanteria.Dato1], T1.[Deposito_Estanteria.Dato2], T1.[Deposito_Estanteria.Dato3], T1.[Deposito_Estanteria.Dato4], T1.[Deposito_Estanteria.Dato5], T1.[Deposito_Estanteria.Dato6], T1.[Deposito_Estanteria.Borrado])
    FROM (
        SELECT 
            T.IDDepositoEstanteria AS [Deposito_Estanteria.ID_Deposito_Estanteria], 
            T.Nombre AS [Deposito_Estanteria.Nombre], 
            T.Orden AS [Deposito_Estanteria.Orden], 
            T.tLado AS [Deposito_Estanteria.Lado], 
            T.IDPasillo AS [Deposito_Estanteria.ID_Deposito_Pasillo], 
            T.UsrCreacion AS [Deposito_Estanteria.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Estanteria.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Estanteria.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Estanteria.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Estanteria.Row_Version], 
            T.Dato1 AS [Deposito_Estanteria.Dato1], 
            T.Dato2 AS [Deposito_Estanteria.Dato2], 
            T.Dato3 AS [Deposito_Estanteria.Dato3], 
            T.Dato4 AS [Deposito_Estanteria.Dato4], 
            T.Dato5 AS [Deposito_Estanteria.Dato5], 
            T.Dato6 AS [Deposito_Estanteria.Dato6], 
            T.Borrado AS [Deposito_Estanteria.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoEstanteriaSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DepositoPasilloSet to Deposito_Pasillo, taking IDDeposito into ID_Deposito, the
        /// column GetView34 also fills from IDDeposito. Together with GetView36 and GetView35 this
        /// gives the chain Deposito, Deposito_Pasillo, Deposito_Estanteria, Deposito_Estante, where
        /// each row carries its parent's id column.
        /// </summary>
        private KeyValuePair<string, string> GetView37()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Deposito_Pasillo", @"
    SELECT VALUE -- Constructing Deposito_Pasillo
        [MileLioModel.Store.Deposito_Pasillo](T1.[Deposito_Pasillo.ID_Deposito_Pasillo], T1.[Deposito_Pasillo.Nombre], T1.[Deposito_Pasillo.Orden], T1.[Deposito_Pasillo.ID_Deposito], T1.[Deposito_Pasillo.Activo], T1.[Deposito_Pasillo.Usr_Creacion], T1.[Deposito_Pasillo.Fecha_Creacion], T1.[Deposito_Pasillo.Usr_Modificacion], T1.[Deposito_Pasillo.Fecha_Modificacion], T1.[Deposito_Pasillo.Row_Version], T1.[Deposito_Pasillo.Dato1], T1.[Deposito_Pasillo.Dato2], T1.[Deposito_Pasillo.Dato3], T1.[Deposito_Pasillo.Dato4], T1.[Deposito_Pasillo.Dato5], T1.[Deposito_Pasillo.Dato6], T1.[Deposito_Pasillo.Borrado])
    FROM (
        SELECT 
            T.IDDepositoPasillo AS [Deposito_Pasillo.ID_Deposito_Pasillo], 
            T.Nombre AS [Deposito_Pasillo.Nombre], 
            T.Orden AS [Deposito_Pasillo.Orden], 
            T.IDDeposito AS [Deposito_Pasillo.ID_Deposito], 
            T.Activo AS [Deposito_Pasillo.Activo], 
            T.UsrCreacion AS [Deposito_Pasillo.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Pasillo.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Pasillo.Usr_Modificacion], 
            T.FechaModificacion AS [Deposito_Pasillo.Fecha_Modificacion], 
            T.RowVersion AS [Deposito_Pasillo.Row_Version], 
            T.Dato1 AS [Deposito_Pasillo.Dato1], 
            T.Dato2 AS [Deposito_Pasillo.Dato2], 
            T.Dato3 AS [Deposito_Pasillo.Dato3], 
            T.Dato4 AS [Deposito_Pasillo.Dato4], 
            T.Dato5 AS [Deposito_Pasillo.Dato5], 
            T.Dato6 AS [Deposito_Pasillo.Dato6], 
            T.Borrado AS [Deposito_Pasillo.Borrado], 
            True AS _from0
        FROM MileLioEntities.DepositoPasilloSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DepositoUbicacionSet to Deposito_Ubicacion. Unlike the chain of single parent ids,
        /// each row carries all four ids at once: ID_Deposito, ID_Deposito_Pasillo,
        /// ID_Deposito_Estanteria and ID_Deposito_Estante. These come from IDDeposito, IDPasillo,
        /// IDEstanteria and IDEstante respectively.
        /// </summary>
        private KeyValuePair<string, string> GetView38()
        {
            // The capacity of 2068 is only a starting size. As in GetView32, going past it only
            // makes the builder grow.
            System.Text.StringBuilder s = new System.Text.StringBuilder(2068);
            s.Append(@"
    SELECT VALUE -- Constructing Deposito_Ubicacion
        [MileLioModel.Stor");
            s.Append(@"e.Deposito_Ubicacion](T1.[Deposito_Ubicacion.ID_Deposito_Ubicacion], T1.[Deposit");
            s.Append(@"o_Ubicacion.ID_Deposito], T1.[Deposito_Ubicacion.ID_Deposito_Pasillo], T1.[Depos");
            s.Append(@"ito_Ubicacion.ID_Deposito_Estanteria], T1.[Deposito_Ubicacion.ID_Deposito_Estant");
            s.Append(@"e], T1.[Deposito_Ubicacion.Codigo_Barras], T1.[Deposito_Ubicacion.Usr_Creacion],");
            s.Append(@" T1.[Deposito_Ubicacion.Fecha_Creacion], T1.[Deposito_Ubicacion.Usr_Modificacion");
            s.Append(@"], T1.[Deposito_Ubicacion.Fecha_Modificacion], T1.[Deposito_Ubicacion.Row_Versio");
            s.Append(@"n], T1.[Deposito_Ubicacion.Dato1], T1.[Deposito_Ubicacion.Dato2], T1.[Deposito_U");
            s.Append(@"bicacion.Dato3], T1.[Deposito_Ubicacion.Dato4], T1.[Deposito_Ubicacion.Dato5], T");
            // This chunk closes the constructor with Borrado and opens FROM. The argument list
            // before it is split at arbitrary points, for example [Deposit plus
            // o_Ubicacion.ID_Deposito]. Count the arguments on the joined text, not chunk by
            // chunk.
            s.Append(@"1.[Deposito_Ubicacion.Dato6], T1.[Deposito_Ubicacion.Borrado])
    FROM (
    ");
            s.Append(@"    SELECT 
            T.IDDepositoUbicacion AS [Deposito_Ubicacion.ID_Deposit");
            s.Append(@"o_Ubicacion], 
            T.IDDeposito AS [Deposito_Ubicacion.ID_Deposito], 
");
            s.Append(@"            T.IDPasillo AS [Deposito_Ubicacion.ID_Deposito_Pasillo], 
         ");
            s.Append(@"   T.IDEstanteria AS [Deposito_Ubicacion.ID_Deposito_Estanteria], 
            ");
            s.Append(@"T.IDEstante AS [Deposito_Ubicacion.ID_Deposito_Estante], 
            T.CodigoB");
            s.Append(@"arras AS [Deposito_Ubicacion.Codigo_Barras], 
            T.UsrCreacion AS [Dep");
            s.Append(@"osito_Ubicacion.Usr_Creacion], 
            T.FechaCreacion AS [Deposito_Ubicac");
            s.Append(@"ion.Fecha_Creacion], 
            T.UsrModificacion AS [Deposito_Ubicacion.Usr_");
            s.Append(@"Modificacion], 
            T.FechaModificacion AS [Deposito_Ubicacion.Fecha_Mo");
            s.Append(@"dificacion], 
            T.RowVersion AS [Deposito_Ubicacion.Row_Version], 
 ");
            s.Append(@"           T.Dato1 AS [Deposito_Ubicacion.Dato1], 
            T.Dato2 AS [Depo");
            s.Append(@"sito_Ubicacion.Dato2], 
            T.Dato3 AS [Deposito_Ubicacion.Dato3], 
  ");
            s.Append(@"          T.Dato4 AS [Deposito_Ubicacion.Dato4], 
            T.Dato5 AS [Depos");
            s.Append(@"ito_Ubicacion.Dato5], 
            T.Dato6 AS [Deposito_Ubicacion.Dato6], 
   ");
            s.Append(@"         T.Borrado AS [Deposito_Ubicacion.Borrado], 
            True AS _from0
");
            s.Append(@"        FROM MileLioEntities.DepositoUbicacionSet AS T
    ) AS T1");
            // The key names the store extent, while the FROM clause names the conceptual set
            // DepositoUbicacionSet. These are separate strings and must be kept in step by hand.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Deposito_Ubicacion", s.ToString());
        }
        
        /// <summary>
        /// Maps DireccionSet to Direccion, mixing plain aliases such as Direccion_Calle with
        /// bracketed ones such as [Direccion.Codigo_Postal]. Which column a value lands in is
        /// decided by its position in the constructor's argument list, not by the alias name.
        /// </summary>
        private KeyValuePair<string, string> GetView39()
        {
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Direccion", @"
    SELECT VALUE -- Constructing Direccion
        [MileLioModel.Store.Direccion](T1.[Direccion.ID_Direccion], T1.Direccion_Apartamento, T1.Direccion_Calle, T1.Direccion_Ciudad, T1.[Direccion.Codigo_Postal], T1.Direccion_Estado, T1.Direccion_Localidad, T1.Direccion_Numero, T1.Direccion_Pais, T1.[Direccion.Usr_Creacion], T1.[Direccion.Fecha_Creacion], T1.[Direccion.Usr_Modificacion], T1.[Direccion.Fecha_Modificacion], T1.[Direccion.Row_Version], T1.Direccion_Dato1, T1.Direccion_Dato2, T1.Direccion_Dato3, T1.Direccion_Dato4, T1.Direccion_Dato5, T1.Direccion_Dato6, T1.Direccion_Borrado)
    FROM (
        SELECT 
            T.IDDireccion AS [Direccion.ID_Direccion], 
            T.Apartamento AS Direccion_Apartamento, 
            T.Calle AS Direccion_Calle, 
            T.Ciudad AS Direccion_Ciudad, 
            T.CodigoPostal AS [Direccion.Codigo_Postal], 
            T.Estado AS Direccion_Estado, 
            T.Localidad AS Direccion_Localidad, 
            T.Numero AS Direccion_Numero, 
            T.Pais AS Direccion_Pais, 
            T.UsrCreacion AS [Direccion.Usr_Creacion], 
            T.FechaCreacion AS [Direccion.Fecha_Creacion], 
            T.UsrModificacion AS [Direccion.Usr_Modificacion], 
            T.FechaModificacion AS [Direccion.Fecha_Modificacion], 
            T.RowVersion AS [Direccion.Row_Version], 
            T.Dato1 AS Direccion_Dato1, 
            T.Dato2 AS Direccion_Dato2, 
            T.Dato3 AS Direccion_Dato3, 
            T.Dato4 AS Direccion_Dato4, 
            T.Dato5 AS Direccion_Dato5, 
            T.Dato6 AS Direccion_Dato6, 
            T.Borrado AS Direccion_Borrado, 
            True AS _from0
        FROM MileLioEntities.DireccionSet AS T
    ) AS T1");
        }
        
        /// <summary>
        /// Maps DocumentoSet to Documento with no WHERE clause, so every entity in the set yields a
        /// Documento row, whatever its derived type. GetView41 adds the extra Hoja_Ruta row for
        /// HojaRuta entities. Several names change on the way: IDSucursal becomes
        /// ID_Sucursal_Emision and IDProximaHoja becomes ID_Doc_Prox_Hoja.
        /// </summary>
        private KeyValuePair<string, string> GetView40()
        {
            // This capacity is larger than the other builders' because this query has more
            // columns. It is still only a hint.
            System.Text.StringBuilder s = new System.Text.StringBuilder(2548);
            s.Append(@"
    SELECT VALUE -- Constructing Documento
        [MileLioModel.Store.Documen");
            s.Append(@"to](T1.[Documento.ID_Documento], T1.[Documento.Fecha_Documento], T1.[Documento.U");
            s.Append(@"ltima_Reimpresion], T1.[Documento.ID_Tipo_Documento], T1.[Documento.ID_Empresa],");
            s.Append(@" T1.[Documento.ID_Moneda], T1.[Documento.ID_Sucursal_Emision], T1.[Documento.ID_");
            s.Append(@"Doc_Prox_Hoja], T1.[Documento.ID_ImpuestoIVA], T1.[Documento.ID_POS], T1.[Docume");
            s.Append(@"nto.Serie_Interna], T1.[Documento.Numero_Interno], T1.[Documento.Fecha_Impresion");
            s.Append(@"], T1.[Documento.Usr_Creacion], T1.[Documento.Fecha_Creacion], T1.[Documento.Usr");
            s.Append(@"_Modificacion], T1.[Documento.Fecha_Modificacion], T1.[Documento.Row_Version], T");
            s.Append(@"1.Documento_Dato1, T1.Documento_Dato2, T1.Documento_Dato3, T1.Documento_Dato4, T");
            s.Append(@"1.Documento_Dato5, T1.Documento_Dato6, T1.Documento_Borrado, T1.[Documento.Versi");
            // Here the chunks split keywords as well as names: FRO at the end of this chunk and M
            // ( at the start of the next join to FROM (.
            s.Append(@"on_App], T1.Documento_Renumerando, T1.[Documento.Orden_Compra_Cliente])
    FRO");
            s.Append(@"M (
        SELECT 
            T.IDDocumento AS [Documento.ID_Documento], 
 ");
            s.Append(@"           T.FechaDocumento AS [Documento.Fecha_Documento], 
            T.Ulti");
            s.Append(@"maReimpresion AS [Documento.Ultima_Reimpresion], 
            T.IDTipoDocumento");
            s.Append(@" AS [Documento.ID_Tipo_Documento], 
            T.IDEmpresa AS [Documento.ID_Em");
            s.Append(@"presa], 
            T.IDMoneda AS [Documento.ID_Moneda], 
            T.IDSuc");
            s.Append(@"ursal AS [Documento.ID_Sucursal_Emision], 
            T.IDProximaHoja AS [Docu");
            s.Append(@"mento.ID_Doc_Prox_Hoja], 
            T.IDImpuestoIVA AS [Documento.ID_Impuesto");
            s.Append(@"IVA], 
            T.IDPOS AS [Documento.ID_POS], 
            T.SerieInterna ");
            s.Append(@"AS [Documento.Serie_Interna], 
            T.NumeroInterno AS [Documento.Numero");
            s.Append(@"_Interno], 
            T.FechaImpresion AS [Documento.Fecha_Impresion], 
    ");
            s.Append(@"        T.UsrCreacion AS [Documento.Usr_Creacion], 
            T.FechaCreacion");
            s.Append(@" AS [Documento.Fecha_Creacion], 
            T.UsrModificacion AS [Documento.Us");
            s.Append(@"r_Modificacion], 
            T.FechaModificacion AS [Documento.Fecha_Modificac");
            s.Append(@"ion], 
            T.RowVersion AS [Documento.Row_Version], 
            T.Dat");
            s.Append(@"o1 AS Documento_Dato1, 
            T.Dato2 AS Documento_Dato2, 
            T");
            s.Append(@".Dato3 AS Documento_Dato3, 
            T.Dato4 AS Documento_Dato4, 
         ");
            s.Append(@"   T.Dato5 AS Documento_Dato5, 
            T.Dato6 AS Documento_Dato6, 
     ");
            s.Append(@"       T.Borrado AS Documento_Borrado, 
            T.VersionApp AS [Documento.");
            s.Append(@"Version_App], 
            T.Renumerando AS Documento_Renumerando, 
          ");
            s.Append(@"  T.OrdenCompraCliente AS [Documento.Orden_Compra_Cliente], 
            True A");
            s.Append(@"S _from0
        FROM MileLioEntities.DocumentoSet AS T
    ) AS T1");
            // The key identifies the Documento store extent, and the built string is paired with
            // it as the view text.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Documento", s.ToString());
        }
        
        /// <summary>
        /// Builds the Hoja_Ruta rows from DocumentoSet instead of a set of its own. The WHERE
        /// clause keeps only entities whose exact type is HojaRuta. Because of ONLY, entities of a
        /// type derived from HojaRuta would get a Documento row from GetView40 but no Hoja_Ruta row
        /// here.
        /// </summary>
        private KeyValuePair<string, string> GetView41()
        {
            // TREAT reinterprets each base-typed element as HojaRuta so that its own properties
            // Monto, Unidades, Observaciones, CantCajas and IDTransporte can be read. IDDocumento
            // needs no TREAT because the base type exposes it. Both views read the same
            // IDDocumento value, so a HojaRuta entity with IDDocumento 7 yields a Documento row
            // and a Hoja_Ruta row that both hold 7 in ID_Documento.
            return new KeyValuePair<string, string>(@"MileLioModelStoreContainer.Hoja_Ruta", @"
    SELECT VALUE -- Constructing Hoja_Ruta
        [MileLioModel.Store.Hoja_Ruta](T1.[Hoja_Ruta.ID_Documento], T1.[Hoja_Ruta.Monto], T1.[Hoja_Ruta.Unidades], T1.[Hoja_Ruta.Observaciones], T1.[Hoja_Ruta.Cant_Cajas], T1.[Hoja_Ruta.ID_Transporte])
    FROM (
        SELECT 
            T.IDDocumento AS [Hoja_Ruta.ID_Documento], 
            TREAT(T AS [MileLioModel.HojaRuta]).Monto AS [Hoja_Ruta.Monto], 
            TREAT(T AS [MileLioModel.HojaRuta]).Unidades AS [Hoja_Ruta.Unidades], 
            TREAT(T AS [MileLioModel.HojaRuta]).Observaciones AS [Hoja_Ruta.Observaciones], 
            TREAT(T AS [MileLioModel.HojaRuta]).CantCajas AS [Hoja_Ruta.Cant_Cajas], 
            TREAT(T AS [MileLioModel.HojaRuta]).IDTransporte AS [Hoja_Ruta.ID_Transporte], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.HojaRuta])
    ) AS T1");
        }
    }
}
