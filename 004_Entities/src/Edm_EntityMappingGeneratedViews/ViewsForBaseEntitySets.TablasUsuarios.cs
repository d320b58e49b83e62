/*
 * Supplies Entity Framework with precomputed query views. Each private method returns a pair: the
 * key names one store-side entity set in MileLioModelStoreContainer, and the value is Entity SQL
 * text that builds rows of the matching MileLioModel.Store type from sets of the MileLioEntities
 * container. Most views read a single conceptual set and rename its properties to store column
 * names. The Usuario and Vendedor_Mayorista views also inner-join an association set to obtain a
 * client key column. The methods share no state and can run in any order, and each builds a fresh
 * string; the class derives from EntityViewContainer, the System.Data.Mapping base type for such
 * view containers.
 */
using System;
using System.Collections.Generic;
using System.Data.Mapping;

namespace Edm_EntityMappingGeneratedViews
{
    /// <summary>
    /// Class containing view maps for generated views for all entity sets.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Gets view #167 for entity set MileLioModelStoreContainer.Usuario.
        /// </summary>
        private KeyValuePair<string, string> GetView167()
        {
            // Builds the Usuario view with a StringBuilder, so appending the fragments in order
            // yields one Entity SQL string. The query has three levels: T1 reads the association
            // set for the user key and client key, T2 reads UsuarioSet for every other column, and
            // T3 is their join, from which the outer SELECT VALUE constructs the store entity.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("\r\n");
            // The text after -- is an Entity SQL comment and does not change the query. The line
            // break appended with it ends the comment; without it the type constructor on the next
            // fragment would be commented out as well.
            builder.Append("    SELECT VALUE -- Constructing Usuario\r\n");
            builder.Append("        [MileLioModel.Store.Usuario](");
            // Arguments to the store type constructor are positional, so their order must follow
            // the property order of MileLioModel.Store.Usuario, not the alias names. Adding or
            // moving a column means editing this list and the projections below together.
            builder.Append("T3.[Usuario.ID_Usuario], T3.[Usuario.Nombre_Usuario], T3.Usuario_Password, T3.[Usuario.ID_Foto], T3.[Usuario.Tope_Descuento_Linea_Factura], T3.[Usuario.Tope_Descuento_Total_Factura], T3.[Usuario.ID_Cliente], T3.[Usuario.Usr_Creacion], T3.[Usuario.Fecha_Creacion], T3.[Usuario.Usr_Modificacion], T3.[Usuario.Fecha_Modificacion], T3.[Usuario.Row_Version], T3.Usuario_Dato1, T3.Usuario_Dato2, T3.Usuario_Dato3, T3.Usuario_Dato4, T3.Usuario_Dato5, T3.Usuario_Dato6, T3.Usuario_Borrado, T3.[Usuario.Codigo_Barras])\r\n");
            // These two fragments together produce the text "    FROM (", so the split has no
            // effect on the resulting query.
            builder.Append("    ");
            builder.Append("FROM (\r\n");
            // Takes the user and client keys from T1 and all remaining columns from T2. Both sides
            // carry the same ID_Usuario, and T1's copy is the one kept. The _from0 and _from1
            // flags pass into T3 but are not given to the constructor above.
            builder.Append("        SELECT T1.[Usuario.ID_Usuario], T2.[Usuario.Nombre_Usuario], T2.Usuario_Password, T2.[Usuario.ID_Foto], T2.[Usuario.Tope_Descuento_Linea_Factura], T2.[Usuario.Tope_Descuento_Total_Factura], T1.[Usuario.ID_Cliente], T2.[Usuario.Usr_Creacion], T2.[Usuario.Fecha_Creacion], T2.[Usuario.Usr_Modificacion], T2.[Usuario.Fecha_Modificacion], T2.[Usuario.Row_Version], T2.Usuario_Dato1, T2.Usuario_Dato2, T2.Usuario_Dato3, T2.Usuario_Dato4, T2.Usuario_Dato5, T2.Usuario_Dato6, T2.Usuario_Borrado, T2.[Usuario.Codigo_Barras], T2._from0, T1._from1\r\n");
            builder.Append("        FROM  (\r\n");
            builder.Append("            SELECT \r\n");
            // Key() yields the key of the entity reference on each association end. For an
            // association row linking user 7 to an Empleado whose IDCliente is 3, T1 gets
            // ID_Usuario 7 and ID_Cliente 3. The store column ID_Cliente therefore comes from the
            // relationship, not from a property of UsuarioSet.
            builder.Append("                Key(T.Usuario).IDUsuario AS [Usuario.ID_Usuario], \r\n");
            builder.Append("                Key(T.Empleado).IDCliente AS [Usuario.ID_Cliente], \r\n");
            // Constant flag marking rows that came through the association set; T2 sets _from0 the
            // same way for rows from UsuarioSet.
            builder.Append("                True AS _from1\r\n");
            builder.Append("            FROM MileLioEntities.Usuario_Empledado_FK AS T) AS T1\r\n");
            // An inner join keeps only users present on both sides. A user in UsuarioSet with no
            // Usuario_Empledado_FK row produces no Usuario row here, and an association row with
            // no matching user is dropped too.
            builder.Append("            INNER JOIN (\r\n");
            builder.Append("            SELECT \r\n");
            // Square brackets let an alias contain a dot, as in [Usuario.ID_Usuario], while
            // underscore aliases such as Usuario_Password need none. Each alias must be spelled
            // the same way in the outer SELECT lists that reference it.
            builder.Append("                T.IDUsuario AS [Usuario.ID_Usuario], \r\n");
            builder.Append("                T.NombreUsuario AS [Usuario.Nombre_Usuario], \r\n");
            builder.Append("                T.Password AS Usuario_Password, \r\n");
            builder.Append("                T.IDFoto AS [Usuario.ID_Foto], \r\n");
            builder.Append("                T.TopeDescuentoLineaFactura AS [Usuario.Tope_Descuento_Linea_Factura], \r\n");
            builder.Append("                T.TopeDescuentoTotalFactura AS [Usuario.Tope_Descuento_Total_Factura], \r\n");
            builder.Append("                T.UsrCreacion AS [Usuario.Usr_Creacion], \r\n");
            builder.Append("                T.FechaCreacion AS [Usuario.Fecha_Creacion], \r\n");
            builder.Append("                T.UsrModificacion AS [Usuario.Usr_Modificacion], \r\n");
            builder.Append("                T.FechaModificacion AS [Usuario.Fecha_Modificacion], \r\n");
            builder.Append("                T.RowVersion AS [Usuario.Row_Version], \r\n");
            builder.Append("                T.Dato1 AS Usuario_Dato1, \r\n");
            builder.Append("                T.Dato2 AS Usuario_Dato2, \r\n");
            builder.Append("                T.Dato3 AS Usuario_Dato3, \r\n");
            builder.Append("                T.Dato4 AS Usuario_Dato4, \r\n");
            builder.Append("                T.Dato5 AS Usuario_Dato5, \r\n");
            builder.Append("                T.Dato6 AS Usuario_Dato6, \r\n");
            builder.Append("                T.Borrado AS Usuario_Borrado, \r\n");
            builder.Append("                T.CodigoBarras AS [Usuario.Codigo_Barras], \r\n");
            builder.Append("                True AS _from0\r\n");
            builder.Append("            FROM MileLioEntities.UsuarioSet AS T) AS T2\r\n");
            // The join compares the user keys from both sides. If the association held two rows
            // for one user, the join would yield that user twice.
            builder.Append("            ON T1.[Usuario.ID_Usuario] = T2.[Usuario.ID_Usuario]\r\n");
            // Closes the derived table T3 with no trailing line break; the outer SELECT VALUE
            // reads every column through this alias.
            builder.Append("    ) AS T3");
            // The key must name the store entity set exactly as
            // MileLioModelStoreContainer.Usuario, because it is what pairs this query text with
            // that set.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Usuario", builder.ToString());
        }

        /// <summary>
        /// Gets view #168 for entity set MileLioModelStoreContainer.Usuario_Minutiae.
        /// </summary>
        private KeyValuePair<string, string> GetView168()
        {
            // Usuario_Minutiae needs no join: every column comes from UsuarioMinutiaeSet,
            // including the key ID_Usuario_Minutiae placed last in the constructor, so each entity
            // there yields one store row. A verbatim string holds the whole query, and its line
            // breaks are whatever the source file uses, whereas the StringBuilder views write \r\n
            // explicitly.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Usuario_Minutiae", @"
    SELECT VALUE -- Constructing Usuario_Minutiae
        [MileLioModel.Store.Usuario_Minutiae](T1.[Usuario_Minutiae.ID_Usuario], T1.[Usuario_Minutiae.Valor], T1.[Usuario_Minutiae.Version], T1.[Usuario_Minutiae.Usr_Creacion], T1.[Usuario_Minutiae.Fecha_Creacion], T1.[Usuario_Minutiae.Usr_Modificacion], T1.[Usuario_Minutiae.Fecha_Modificacion], T1.[Usuario_Minutiae.Row_Version], T1.[Usuario_Minutiae.NroDedo], T1.[Usuario_Minutiae.ID_Usuario_Minutiae])
    FROM (
        SELECT 
            T.IDUsuario AS [Usuario_Minutiae.ID_Usuario], 
            T.Valor AS [Usuario_Minutiae.Valor], 
            T.Version AS [Usuario_Minutiae.Version], 
            T.UsrCreacion AS [Usuario_Minutiae.Usr_Creacion], 
            T.FechaCreacion AS [Usuario_Minutiae.Fecha_Creacion], 
            T.UsrModificacion AS [Usuario_Minutiae.Usr_Modificacion], 
            T.FechaModificacion AS [Usuario_Minutiae.Fecha_Modificacion], 
            T.RowVersion AS [Usuario_Minutiae.Row_Version], 
            T.NroDedo AS [Usuario_Minutiae.NroDedo], 
            T.IDUsuarioMinutiae AS [Usuario_Minutiae.ID_Usuario_Minutiae], 
            True AS _from0
        FROM MileLioEntities.UsuarioMinutiaeSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Gets view #169 for entity set MileLioModelStoreContainer.Valor_Categoria.
        /// </summary>
        private KeyValuePair<string, string> GetView169()
        {
            // Valor_Categoria maps one-to-one from ValorCategoriaSet, but several properties are
            // renamed rather than only re-spaced. IDCategoria becomes ID_Categoria_Producto,
            // IDValorPadre becomes ID_Valor_Categoria_Padre, and ColorRGB becomes COLOR_RGB.
            // Anyone matching columns by name must follow these aliases, not the property names.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Valor_Categoria", @"
    SELECT VALUE -- Constructing Valor_Categoria
        [MileLioModel.Store.Valor_Categoria](T1.[Valor_Categoria.ID_Valor_Categoria], T1.[Valor_Categoria.Codigo], T1.[Valor_Categoria.COLOR_RGB], T1.[Valor_Categoria.Valor], T1.[Valor_Categoria.ID_Categoria_Producto], T1.[Valor_Categoria.ID_Valor_Categoria_Padre], T1.[Valor_Categoria.Usr_Creacion], T1.[Valor_Categoria.Fecha_Creacion], T1.[Valor_Categoria.Usr_Modificacion], T1.[Valor_Categoria.Fecha_Modificacion], T1.[Valor_Categoria.Row_Version], T1.[Valor_Categoria.Dato1], T1.[Valor_Categoria.Dato2], T1.[Valor_Categoria.Dato3], T1.[Valor_Categoria.Dato4], T1.[Valor_Categoria.Dato5], T1.[Valor_Categoria.Dato6], T1.[Valor_Categoria.Borrado])
    FROM (
        SELECT 
            T.IDValorCategoria AS [Valor_Categoria.ID_Valor_Categoria], 
            T.Codigo AS [Valor_Categoria.Codigo], 
            T.ColorRGB AS [Valor_Categoria.COLOR_RGB], 
            T.Valor AS [Valor_Categoria.Valor], 
            T.IDCategoria AS [Valor_Categoria.ID_Categoria_Producto], 
            T.IDValorPadre AS [Valor_Categoria.ID_Valor_Categoria_Padre], 
            T.UsrCreacion AS [Valor_Categoria.Usr_Creacion], 
            T.FechaCreacion AS [Valor_Categoria.Fecha_Creacion], 
            T.UsrModificacion AS [Valor_Categoria.Usr_Modificacion], 
            T.FechaModificacion AS [Valor_Categoria.Fecha_Modificacion], 
            T.RowVersion AS [Valor_Categoria.Row_Version], 
            T.Dato1 AS [Valor_Categoria.Dato1], 
            T.Dato2 AS [Valor_Categoria.Dato2], 
            T.Dato3 AS [Valor_Categoria.Dato3], 
            T.Dato4 AS [Valor_Categoria.Dato4], 
            T.Dato5 AS [Valor_Categoria.Dato5], 
            T.Dato6 AS [Valor_Categoria.Dato6], 
            T.Borrado AS [Valor_Categoria.Borrado], 
            True AS _from0
        FROM MileLioEntities.ValorCategoriaSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Gets view #170 for entity set MileLioModelStoreContainer.Variable_Negocio.
        /// </summary>
        private KeyValuePair<string, string> GetView170()
        {
            // Builds the Variable_Negocio view from fragments with the same single-source shape as
            // the verbatim views: it reads VariableNegocioSet alone and renames each property. The
            // builder changes only how the text is assembled, not the query, and every line ends
            // in \r\n.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Variable_Negocio\r\n");
            // Twenty-one arguments, one per alias in the inner SELECT apart from _from0. Their
            // count and order must stay in step with the projection below.
            builder.Append("        [MileLioModel.Store.Variable_Negocio](T1.[Variable_Negocio.ID_Variable_Negocio], T1.[Variable_Negocio.Nombre], T1.[Variable_Negocio.Valor_Str], T1.[Variable_Negocio.Valor_Num], T1.[Variable_Negocio.Valor_Fecha], T1.[Variable_Negocio.Valido_Desde], T1.[Variable_Negocio.Valido_Hasta], T1.[Variable_Negocio.Ultimo_Uso], T1.[Variable_Negocio.ID_Empresa], T1.[Variable_Negocio.Usr_Creacion], T1.[Variable_Negocio.Fecha_Creacion], T1.[Variable_Negocio.Usr_Modificacion], T1.[Variable_Negocio.Fecha_Modificacion], T1.[Variable_Negocio.Row_Version], T1.[Variable_Negocio.Dato1], T1.[Variable_Negocio.Dato2], T1.[Variable_Negocio.Dato3], T1.[Variable_Negocio.Dato4], T1.[Variable_Negocio.Dato5], T1.[Variable_Negocio.Dato6], T1.[Variable_Negocio.Borrado])\r\n");
            builder.Append("    ");
            builder.Append("FROM (\r\n");
            builder.Append("        SELECT \r\n");
            builder.Append("            T.IDVariableNegocio AS [Variable_Negocio.ID_Variable_Negocio], \r\n");
            builder.Append("            T.Nombre AS [Variable_Negocio.Nombre], \r\n");
            builder.Append("            T.ValorStr AS [Variable_Negocio.Valor_Str], \r\n");
            builder.Append("            T.ValorNum AS [Variable_Negocio.Valor_Num], \r\n");
            builder.Append("            T.ValorFecha AS [Variable_Negocio.Valor_Fecha], \r\n");
            builder.Append("            T.ValidoDesde AS [Variable_Negocio.Valido_Desde], \r\n");
            builder.Append("            T.ValidoHasta AS [Variable_Negocio.Valido_Hasta], \r\n");
            builder.Append("            T.UltimoUso AS [Variable_Negocio.Ultimo_Uso], \r\n");
            // IDEmpresa stays a plain column here, since no association set is joined, unlike the
            // Usuario and Vendedor_Mayorista views.
            builder.Append("            T.IDEmpresa AS [Variable_Negocio.ID_Empresa], \r\n");
            builder.Append("            T.UsrCreacion AS [Variable_Negocio.Usr_Creacion], \r\n");
            builder.Append("            T.FechaCreacion AS [Variable_Negocio.Fecha_Creacion], \r\n");
            builder.Append("            T.UsrModificacion AS [Variable_Negocio.Usr_Modificacion], \r\n");
            builder.Append("            T.FechaModificacion AS [Variable_Negocio.Fecha_Modificacion], \r\n");
            builder.Append("            T.RowVersion AS [Variable_Negocio.Row_Version], \r\n");
            builder.Append("            T.Dato1 AS [Variable_Negocio.Dato1], \r\n");
            builder.Append("            T.Dato2 AS [Variable_Negocio.Dato2], \r\n");
            builder.Append("            T.Dato3 AS [Variable_Negocio.Dato3], \r\n");
            builder.Append("            T.Dato4 AS [Variable_Negocio.Dato4], \r\n");
            builder.Append("            T.Dato5 AS [Variable_Negocio.Dato5], \r\n");
            builder.Append("            T.Dato6 AS [Variable_Negocio.Dato6], \r\n");
            builder.Append("            T.Borrado AS [Variable_Negocio.Borrado], \r\n");
            builder.Append("            True AS _from0\r\n");
            // The only source is VariableNegocioSet, so each of its entities maps to exactly one
            // store row.
            builder.Append("        FROM MileLioEntities.VariableNegocioSet AS T\r\n");
            builder.Append("    ) AS T1");
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Variable_Negocio", builder.ToString());
        }

        /// <summary>
        /// Gets view #171 for entity set MileLioModelStoreContainer.Vendedor_Mayorista.
        /// </summary>
        private KeyValuePair<string, string> GetView171()
        {
            // Builds the Vendedor_Mayorista view with the same three-level join as Usuario. T1
            // reads the Vendedor_May_Emp_FK association for the seller key and the client key of
            // its Empleado end, T2 reads the remaining columns from VendedorMayoristaSet, and T3
            // joins them on ID_Vendedor_Mayorista.
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("\r\n");
            builder.Append("    SELECT VALUE -- Constructing Vendedor_Mayorista\r\n");
            builder.Append("        [MileLioModel.Store.Vendedor_Mayorista](T3.[Vendedor_Mayorista.ID_Vendedor_Mayorista], T3.[Vendedor_Mayorista.ID_Cliente], T3.[Vendedor_Mayorista.Aplicar_Cuota], T3.[Vendedor_Mayorista.Fecha_Liberacion_cuota], T3.[Vendedor_Mayorista.ID_Zona], T3.[Vendedor_Mayorista.Usr_Creacion], T3.[Vendedor_Mayorista.Fecha_Creacion], T3.[Vendedor_Mayorista.Usr_Modificacion], T3.[Vendedor_Mayorista.Fecha_Modificacion], T3.[Vendedor_Mayorista.Row_Version], T3.[Vendedor_Mayorista.Dato1], T3.[Vendedor_Mayorista.Dato2], T3.[Vendedor_Mayorista.Dato3], T3.[Vendedor_Mayorista.Dato4], T3.[Vendedor_Mayorista.Dato5], T3.[Vendedor_Mayorista.Dato6], T3.[Vendedor_Mayorista.Borrado])\r\n");
            builder.Append("    ");
            builder.Append("FROM (\r\n");
            // Both keys come from T1 and all other columns from T2, so ID_Cliente is taken from
            // the association rather than from any property of the seller entity.
            builder.Append("        SELECT T1.[Vendedor_Mayorista.ID_Vendedor_Mayorista], T1.[Vendedor_Mayorista.ID_Cliente], T2.[Vendedor_Mayorista.Aplicar_Cuota], T2.[Vendedor_Mayorista.Fecha_Liberacion_cuota], T2.[Vendedor_Mayorista.ID_Zona], T2.[Vendedor_Mayorista.Usr_Creacion], T2.[Vendedor_Mayorista.Fecha_Creacion], T2.[Vendedor_Mayorista.Usr_Modificacion], T2.[Vendedor_Mayorista.Fecha_Modificacion], T2.[Vendedor_Mayorista.Row_Version], T2.[Vendedor_Mayorista.Dato1], T2.[Vendedor_Mayorista.Dato2], T2.[Vendedor_Mayorista.Dato3], T2.[Vendedor_Mayorista.Dato4], T2.[Vendedor_Mayorista.Dato5], T2.[Vendedor_Mayorista.Dato6], T2.[Vendedor_Mayorista.Borrado], T2._from0, T1._from1\r\n");
            builder.Append("        FROM  (\r\n");
            builder.Append("            SELECT \r\n");
            builder.Append("                Key(T.Vendedor_Mayorista).IDVendedorMayorista AS [Vendedor_Mayorista.ID_Vendedor_Mayorista], \r\n");
            // For an association row pairing seller 12 with an Empleado whose IDCliente is 40, T1
            // yields ID_Vendedor_Mayorista 12 and ID_Cliente 40, and the join then attaches T2's
            // columns for seller 12.
            builder.Append("                Key(T.Empleado).IDCliente AS [Vendedor_Mayorista.ID_Cliente], \r\n");
            builder.Append("                True AS _from1\r\n");
            builder.Append("            FROM MileLioEntities.Vendedor_May_Emp_FK AS T) AS T1\r\n");
            // Inner join: a seller lacking an association row, or an association row lacking its
            // seller, produces no Vendedor_Mayorista row.
            builder.Append("            INNER JOIN (\r\n");
            builder.Append("            SELECT \r\n");
            builder.Append("                T.IDVendedorMayorista AS [Vendedor_Mayorista.ID_Vendedor_Mayorista], \r\n");
            builder.Append("                T.AplicarCuota AS [Vendedor_Mayorista.Aplicar_Cuota], \r\n");
            // The alias keeps the lowercase "cuota" of the property FechaLiberacioncuota, and the
            // constructor above must reference it with the same spelling.
            builder.Append("                T.FechaLiberacioncuota AS [Vendedor_Mayorista.Fecha_Liberacion_cuota], \r\n");
            builder.Append("                T.IDZona AS [Vendedor_Mayorista.ID_Zona], \r\n");
            builder.Append("                T.UsrCreacion AS [Vendedor_Mayorista.Usr_Creacion], \r\n");
            builder.Append("                T.FechaCreacion AS [Vendedor_Mayorista.Fecha_Creacion], \r\n");
            builder.Append("                T.UsrModificacion AS [Vendedor_Mayorista.Usr_Modificacion], \r\n");
            builder.Append("                T.FechaModificacion AS [Vendedor_Mayorista.Fecha_Modificacion], \r\n");
            builder.Append("                T.RowVersion AS [Vendedor_Mayorista.Row_Version], \r\n");
            builder.Append("                T.Dato1 AS [Vendedor_Mayorista.Dato1], \r\n");
            builder.Append("                T.Dato2 AS [Vendedor_Mayorista.Dato2], \r\n");
            builder.Append("                T.Dato3 AS [Vendedor_Mayorista.Dato3], \r\n");
            builder.Append("                T.Dato4 AS [Vendedor_Mayorista.Dato4], \r\n");
            builder.Append("                T.Dato5 AS [Vendedor_Mayorista.Dato5], \r\n");
            builder.Append("                T.Dato6 AS [Vendedor_Mayorista.Dato6], \r\n");
            builder.Append("                T.Borrado AS [Vendedor_Mayorista.Borrado], \r\n");
            builder.Append("                True AS _from0\r\n");
            builder.Append("            FROM MileLioEntities.VendedorMayoristaSet AS T) AS T2\r\n");
            builder.Append("            ON T1.[Vendedor_Mayorista.ID_Vendedor_Mayorista] = T2.[Vendedor_Mayorista.ID_Vendedor_Mayorista]\r\n");
            builder.Append("    ) AS T3");
            // The key names the Vendedor_Mayorista store set, and the value is the joined query
            // assembled above.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Vendedor_Mayorista", builder.ToString());
        }

        /// <summary>
        /// Gets view #172 for entity set MileLioModelStoreContainer.Zona.
        /// </summary>
        private KeyValuePair<string, string> GetView172()
        {
            // Zona reads ZonaSet alone, and its aliases mix two styles. The key, audit and version
            // columns use bracketed dotted names, while Nombre, Codigo, the Dato columns and
            // Borrado use unbracketed Zona_ prefixes. Both styles must be repeated exactly in the
            // constructor list.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Zona", @"
    SELECT VALUE -- Constructing Zona
        [MileLioModel.Store.Zona](T1.[Zona.ID_Zona], T1.Zona_Nombre, T1.Zona_Codigo, T1.[Zona.Usr_Creacion], T1.[Zona.Fecha_Creacion], T1.[Zona.Usr_Modificacion], T1.[Zona.Fecha_Modificacion], T1.[Zona.Row_Version], T1.Zona_Dato1, T1.Zona_Dato2, T1.Zona_Dato3, T1.Zona_Dato4, T1.Zona_Dato5, T1.Zona_Dato6, T1.Zona_Borrado)
    FROM (
        SELECT 
            T.IDZona AS [Zona.ID_Zona], 
            T.Nombre AS Zona_Nombre, 
            T.Codigo AS Zona_Codigo, 
            T.UsrCreacion AS [Zona.Usr_Creacion], 
            T.FechaCreacion AS [Zona.Fecha_Creacion], 
            T.UsrModificacion AS [Zona.Usr_Modificacion], 
            T.FechaModificacion AS [Zona.Fecha_Modificacion], 
            T.RowVersion AS [Zona.Row_Version], 
            T.Dato1 AS Zona_Dato1, 
            T.Dato2 AS Zona_Dato2, 
            T.Dato3 AS Zona_Dato3, 
            T.Dato4 AS Zona_Dato4, 
            T.Dato5 AS Zona_Dato5, 
            T.Dato6 AS Zona_Dato6, 
            T.Borrado AS Zona_Borrado, 
            True AS _from0
        FROM MileLioEntities.ZonaSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Gets view #173 for entity set MileLioModelStoreContainer.Autorizacion.
        /// </summary>
        private KeyValuePair<string, string> GetView173()
        {
            // Autorizacion reads a set named MileLioEntities.Autorizacion, without the Set suffix
            // of sources such as UsuarioSet or ZonaSet. It has no Usr_Creacion, Row_Version, Dato
            // or Borrado columns, so its twelve constructor arguments cover only the identity,
            // entity, user, text, date, POS and audit fields.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Autorizacion", @"
    SELECT VALUE -- Constructing Autorizacion
        [MileLioModel.Store.Autorizacion](T1.[Autorizacion.ID_Autorizacion], T1.Autorizacion_Entidad, T1.[Autorizacion.ID_Entidad], T1.[Autorizacion.ID_Usuario_Autoriza_Accion], T1.[Autorizacion.ID_Usuario_Autoriza_Sistema], T1.[Autorizacion.Texto_Autorizacion], T1.[Autorizacion.Texto_Autorizacion_Usuario], T1.Autorizacion_Fecha, T1.[Autorizacion.ID_POS], T1.[Autorizacion.Estado_Auditoria], T1.[Autorizacion.Comentarios_Auditoria], T1.[Autorizacion.ID_Usuario_Auditoria])
    FROM (
        SELECT 
            T.IDAutorizacion AS [Autorizacion.ID_Autorizacion], 
            T.Entidad AS Autorizacion_Entidad, 
            T.IDEntidad AS [Autorizacion.ID_Entidad], 
            T.IDUsuarioAutorizaAccion AS [Autorizacion.ID_Usuario_Autoriza_Accion], 
            T.IDUsuarioAutorizaSistema AS [Autorizacion.ID_Usuario_Autoriza_Sistema], 
            T.TextoAutorizacion AS [Autorizacion.Texto_Autorizacion], 
            T.TextoAutorizacionUsuario AS [Autorizacion.Texto_Autorizacion_Usuario], 
            T.Fecha AS Autorizacion_Fecha, 
            T.IDPos AS [Autorizacion.ID_POS], 
            T.EstadoAuditoria AS [Autorizacion.Estado_Auditoria], 
            T.ComentariosAuditoria AS [Autorizacion.Comentarios_Auditoria], 
            T.IDUsuarioAuditoria AS [Autorizacion.ID_Usuario_Auditoria], 
            True AS _from0
        FROM MileLioEntities.Autorizacion AS T
    ) AS T1");
        }

        /// <summary>
        /// Gets view #174 for entity set MileLioModelStoreContainer.Conf_Contable_Empresa.
        /// </summary>
        private KeyValuePair<string, string> GetView174()
        {
            // Conf_Contable_Empresa reads ConfiguracionContableEmpresaSet alone, and IDEmpresa
            // becomes ID_EMPRESA in capitals, unlike ID_Empresa in the Variable_Negocio view. It
            // has no Borrado column, so thirteen arguments reach the constructor.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_Empresa", @"
    SELECT VALUE -- Constructing Conf_Contable_Empresa
        [MileLioModel.Store.Conf_Contable_Empresa](T1.[Conf_Contable_Empresa.ID_EMPRESA], T1.[Conf_Contable_Empresa.Nombre_Auxiliar_Sucursales], T1.[Conf_Contable_Empresa.Usr_Creacion], T1.[Conf_Contable_Empresa.Fecha_Creacion], T1.[Conf_Contable_Empresa.Usr_Modificacion], T1.[Conf_Contable_Empresa.Fecha_Modificacion], T1.[Conf_Contable_Empresa.Row_Version], T1.[Conf_Contable_Empresa.Dato1], T1.[Conf_Contable_Empresa.Dato2], T1.[Conf_Contable_Empresa.Dato3], T1.[Conf_Contable_Empresa.Dato4], T1.[Conf_Contable_Empresa.Dato5], T1.[Conf_Contable_Empresa.Dato6])
    FROM (
        SELECT 
            T.IDEmpresa AS [Conf_Contable_Empresa.ID_EMPRESA], 
            T.NombreAuxiliarSucursales AS [Conf_Contable_Empresa.Nombre_Auxiliar_Sucursales], 
            T.UsrCreacion AS [Conf_Contable_Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Conf_Contable_Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Conf_Contable_Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Conf_Contable_Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Conf_Contable_Empresa.Row_Version], 
            T.Dato1 AS [Conf_Contable_Empresa.Dato1], 
            T.Dato2 AS [Conf_Contable_Empresa.Dato2], 
            T.Dato3 AS [Conf_Contable_Empresa.Dato3], 
            T.Dato4 AS [Conf_Contable_Empresa.Dato4], 
            T.Dato5 AS [Conf_Contable_Empresa.Dato5], 
            T.Dato6 AS [Conf_Contable_Empresa.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionContableEmpresaSet AS T
    ) AS T1");
        }

        /// <summary>
        /// Gets view #175 for entity set MileLioModelStoreContainer.Conf_Contable_TC.
        /// </summary>
        private KeyValuePair<string, string> GetView175()
        {
            // Conf_Contable_TC reads ConfiguracionContableTarjetaCreditoSet alone, and
            // IDConfiguracionContableTarjetaCredito is shortened to ID_Conf_Contable_TC. The
            // tarjeta, cuenta, empresa and moneda ids pass through as plain columns, giving
            // sixteen arguments with Dato1 to Dato6 but no Borrado.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Conf_Contable_TC", @"
    SELECT VALUE -- Constructing Conf_Contable_TC
        [MileLioModel.Store.Conf_Contable_TC](T1.[Conf_Contable_TC.ID_Conf_Contable_TC], T1.[Conf_Contable_TC.ID_Tarjeta_Credito], T1.[Conf_Contable_TC.ID_Cuenta_Contable], T1.[Conf_Contable_TC.ID_Empresa], T1.[Conf_Contable_TC.ID_Moneda], T1.[Conf_Contable_TC.Usr_Creacion], T1.[Conf_Contable_TC.Fecha_Creacion], T1.[Conf_Contable_TC.Usr_Modificacion], T1.[Conf_Contable_TC.Fecha_Modificacion], T1.[Conf_Contable_TC.Row_Version], T1.[Conf_Contable_TC.Dato1], T1.[Conf_Contable_TC.Dato2], T1.[Conf_Contable_TC.Dato3], T1.[Conf_Contable_TC.Dato4], T1.[Conf_Contable_TC.Dato5], T1.[Conf_Contable_TC.Dato6])
    FROM (
        SELECT 
            T.IDConfiguracionContableTarjetaCredito AS [Conf_Contable_TC.ID_Conf_Contable_TC], 
            T.IDTarjetaCredito AS [Conf_Contable_TC.ID_Tarjeta_Credito], 
            T.IDCuentaContable AS [Conf_Contable_TC.ID_Cuenta_Contable], 
            T.IDEmpresa AS [Conf_Contable_TC.ID_Empresa], 
            T.IDMoneda AS [Conf_Contable_TC.ID_Moneda], 
            T.UsrCreacion AS [Conf_Contable_TC.Usr_Creacion], 
            T.FechaCreacion AS [Conf_Contable_TC.Fecha_Creacion], 
            T.UsrModificacion AS [Conf_Contable_TC.Usr_Modificacion], 
            T.FechaModificacion AS [Conf_Contable_TC.Fecha_Modificacion], 
            T.RowVersion AS [Conf_Contable_TC.Row_Version], 
            T.Dato1 AS [Conf_Contable_TC.Dato1], 
            T.Dato2 AS [Conf_Contable_TC.Dato2], 
            T.Dato3 AS [Conf_Contable_TC.Dato3], 
            T.Dato4 AS [Conf_Contable_TC.Dato4], 
            T.Dato5 AS [Conf_Contable_TC.Dato5], 
            T.Dato6 AS [Conf_Contable_TC.Dato6], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionContableTarjetaCreditoSet AS T
    ) AS T1");
        }
    }
}
