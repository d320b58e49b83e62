/*
 * Supplies Entity Framework mapping views, one per store-side entity set. Each method returns a
 * pair: the key names a set in MileLioModelStoreContainer, and the value is an Entity SQL query
 * that rebuilds that set's rows from the conceptual sets in MileLioEntities. The methods take no
 * input, read no shared state and do not call one another, so call order does not matter. Most
 * views copy columns one-to-one from a single conceptual set. The client views instead split
 * ClienteSet by entity type, so one client can appear in several store sets at once. Both halves
 * of each pair are plain strings, so nothing in C# checks them; a misspelled set, type or property
 * fails only when the query text is parsed.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Collections.Generic;
    using System.Data.Metadata.Edm;
    using System.Data.Mapping;
    using System.Data.EntityClient;
    using System.Data.Common;

    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
            /// <summary>
            /// Maps the Carton_SKU store set from CartonSKUSet with no WHERE clause, so each
            /// CartonSKU entity yields exactly one row. Conceptual property names drop the
            /// underscores (IDCarton becomes ID_Carton, UsrCreacion becomes Usr_Creacion), while
            /// the store-side aliases keep them.
            /// </summary>
            private KeyValuePair<String, String> GetView11()
            {
                // The type constructor in the outer SELECT VALUE takes its arguments by position,
                // so they must follow the property order of the store type Carton_SKU. The inner
                // aliases only have to match the outer references by exact text, so renaming an
                // alias on one side alone breaks the query.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Carton_SKU", @"
    SELECT VALUE -- Constructing Carton_SKU
        [MileLioModel.Store.Carton_SKU](T1.[Carton_SKU.ID_Carton], T1.[Carton_SKU.ID_SKU_Empresa], T1.[Carton_SKU.Cantidad], T1.[Carton_SKU.Usr_Creacion], T1.[Carton_SKU.Fecha_Creacion], T1.[Carton_SKU.Usr_Modificacion], T1.[Carton_SKU.Fecha_Modificacion], T1.[Carton_SKU.Row_Version])
    FROM (
        SELECT 
            T.IDCarton AS [Carton_SKU.ID_Carton], 
            T.IDSKUEmpresa AS [Carton_SKU.ID_SKU_Empresa], 
            T.Cantidad AS [Carton_SKU.Cantidad], 
            T.UsrCreacion AS [Carton_SKU.Usr_Creacion], 
            T.FechaCreacion AS [Carton_SKU.Fecha_Creacion], 
            T.UsrModificacion AS [Carton_SKU.Usr_Modificacion], 
            T.FechaModificacion AS [Carton_SKU.Fecha_Modificacion], 
            T.RowVersion AS [Carton_SKU.Row_Version], 
            True AS _from0
        FROM MileLioEntities.CartonSKUSet AS T
    ) AS T1");
		    }

            /// <summary>
            /// Performs the same one-to-one copy for CartonSKUUFSet. Each row carries three
            /// identifiers, ID_Unidad_Fisica, ID_Carton and ID_SKU_Empresa, all read straight off
            /// the entity. The view does no join against the carton or SKU sets.
            /// </summary>
            private KeyValuePair<String, String> GetView12()
            {
                // Adding a property to the conceptual or store type means editing three things in
                // step: the inner alias, the outer reference and that reference's position in the
                // constructor list.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Carton_SKU_UF", @"
    SELECT VALUE -- Constructing Carton_SKU_UF
        [MileLioModel.Store.Carton_SKU_UF](T1.[Carton_SKU_UF.ID_Unidad_Fisica], T1.[Carton_SKU_UF.ID_Carton], T1.[Carton_SKU_UF.ID_SKU_Empresa], T1.[Carton_SKU_UF.Usr_Creacion], T1.[Carton_SKU_UF.Fecha_Creacion], T1.[Carton_SKU_UF.Usr_Modificacion], T1.[Carton_SKU_UF.Fecha_Modificacion], T1.[Carton_SKU_UF.Row_Version])
    FROM (
        SELECT 
            T.IDUnidadFisica AS [Carton_SKU_UF.ID_Unidad_Fisica], 
            T.IDCarton AS [Carton_SKU_UF.ID_Carton], 
            T.IDSKUEmpresa AS [Carton_SKU_UF.ID_SKU_Empresa], 
            T.UsrCreacion AS [Carton_SKU_UF.Usr_Creacion], 
            T.FechaCreacion AS [Carton_SKU_UF.Fecha_Creacion], 
            T.UsrModificacion AS [Carton_SKU_UF.Usr_Modificacion], 
            T.FechaModificacion AS [Carton_SKU_UF.Fecha_Modificacion], 
            T.RowVersion AS [Carton_SKU_UF.Row_Version], 
            True AS _from0
        FROM MileLioEntities.CartonSKUUFSet AS T
    ) AS T1");
		    }

            /// <summary>
            /// Copies CategoriaClienteRetailSet column for column, 21 values in all, including the
            /// audit fields, RowVersion, Dato1 to Dato6 and Borrado. Borrado is passed through like
            /// any other column rather than filtered on, so rows flagged by it still appear in this
            /// view.
            /// </summary>
            private KeyValuePair<String, String> GetView13()
            {
                // Credito_Maximo, Descuento, Limite_Compra_Monto and Limite_Compra_Unidades are
                // copied as stored; the view computes nothing from them.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Categoria_Cliente_Retail", @"
    SELECT VALUE -- Constructing Categoria_Cliente_Retail
        [MileLioModel.Store.Categoria_Cliente_Retail](T1.[Categoria_Cliente_Retail.ID_Categoria_Cliente_Retail], T1.[Categoria_Cliente_Retail.Nombre], T1.[Categoria_Cliente_Retail.Credito_Maximo], T1.[Categoria_Cliente_Retail.Descripcion], T1.[Categoria_Cliente_Retail.Descuento], T1.[Categoria_Cliente_Retail.Habilitado], T1.[Categoria_Cliente_Retail.Limite_Compra_Monto], T1.[Categoria_Cliente_Retail.Limite_Compra_Unidades], T1.[Categoria_Cliente_Retail.ID_Lista_Precio], T1.[Categoria_Cliente_Retail.Usr_Creacion], T1.[Categoria_Cliente_Retail.Fecha_Creacion], T1.[Categoria_Cliente_Retail.Usr_Modificacion], T1.[Categoria_Cliente_Retail.Fecha_Modificacion], T1.[Categoria_Cliente_Retail.Row_Version], T1.[Categoria_Cliente_Retail.Dato1], T1.[Categoria_Cliente_Retail.Dato2], T1.[Categoria_Cliente_Retail.Dato3], T1.[Categoria_Cliente_Retail.Dato4], T1.[Categoria_Cliente_Retail.Dato5], T1.[Categoria_Cliente_Retail.Dato6], T1.[Categoria_Cliente_Retail.Borrado])
    FROM (
        SELECT 
            T.IDCategoriaClienteRetail AS [Categoria_Cliente_Retail.ID_Categoria_Cliente_Retail], 
            T.Nombre AS [Categoria_Cliente_Retail.Nombre], 
            T.CreditoMaximo AS [Categoria_Cliente_Retail.Credito_Maximo], 
            T.Descripcion AS [Categoria_Cliente_Retail.Descripcion], 
            T.Descuento AS [Categoria_Cliente_Retail.Descuento], 
            T.Habilitado AS [Categoria_Cliente_Retail.Habilitado], 
            T.LimiteCompraMonto AS [Categoria_Cliente_Retail.Limite_Compra_Monto], 
            T.LimiteCompraUnidades AS [Categoria_Cliente_Retail.Limite_Compra_Unidades], 
            T.IDListaPrecio AS [Categoria_Cliente_Retail.ID_Lista_Precio], 
            T.UsrCreacion AS [Categoria_Cliente_Retail.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Cliente_Retail.Fecha_Creacion], 
            T.UsrModificacion AS [Categoria_Cliente_Retail.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Cliente_Retail.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Cliente_Retail.Row_Version], 
            T.Dato1 AS [Categoria_Cliente_Retail.Dato1], 
            T.Dato2 AS [Categoria_Cliente_Retail.Dato2], 
            T.Dato3 AS [Categoria_Cliente_Retail.Dato3], 
            T.Dato4 AS [Categoria_Cliente_Retail.Dato4], 
            T.Dato5 AS [Categoria_Cliente_Retail.Dato5], 
            T.Dato6 AS [Categoria_Cliente_Retail.Dato6], 
            T.Borrado AS [Categoria_Cliente_Retail.Borrado], 
            True AS _from0
        FROM MileLioEntities.CategoriaClienteRetailSet AS T
    ) AS T1");
		    }

            /// <summary>
            /// Builds Categoria_Producto from CategoriaProductoSet, 19 columns in all.
            /// ID_Cat_Prod_padre comes from IDCatProdpadre, read as a plain property of the same
            /// entity, so the view resolves no parent row. Es_Numerico sits between Fecha_Creacion
            /// and Usr_Modificacion because the constructor follows store property order, not
            /// grouping by meaning.
            /// </summary>
            private KeyValuePair<String, String> GetView14()
            {
                // PermiteRepetirCodigos and CantidadDigitos are copied as plain values; the view
                // enforces no code uniqueness or digit count.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Categoria_Producto", @"
    SELECT VALUE -- Constructing Categoria_Producto
        [MileLioModel.Store.Categoria_Producto](T1.[Categoria_Producto.ID_Categoria_Producto], T1.[Categoria_Producto.Codigo], T1.[Categoria_Producto.Nombre], T1.[Categoria_Producto.ID_Cat_Prod_padre], T1.[Categoria_Producto.Cantidad_Digitos], T1.[Categoria_Producto.Usr_Creacion], T1.[Categoria_Producto.Fecha_Creacion], T1.[Categoria_Producto.Es_Numerico], T1.[Categoria_Producto.Usr_Modificacion], T1.[Categoria_Producto.Fecha_Modificacion], T1.[Categoria_Producto.Row_Version], T1.[Categoria_Producto.Dato1], T1.[Categoria_Producto.Dato2], T1.[Categoria_Producto.Dato3], T1.[Categoria_Producto.Dato4], T1.[Categoria_Producto.Dato5], T1.[Categoria_Producto.Dato6], T1.[Categoria_Producto.Borrado], T1.[Categoria_Producto.Permite_Repetir_Codigos])
    FROM (
        SELECT 
            T.IDCategoriaProducto AS [Categoria_Producto.ID_Categoria_Producto], 
            T.Codigo AS [Categoria_Producto.Codigo], 
            T.Nombre AS [Categoria_Producto.Nombre], 
            T.IDCatProdpadre AS [Categoria_Producto.ID_Cat_Prod_padre], 
            T.CantidadDigitos AS [Categoria_Producto.Cantidad_Digitos], 
            T.UsrCreacion AS [Categoria_Producto.Usr_Creacion], 
            T.FechaCreacion AS [Categoria_Producto.Fecha_Creacion], 
            T.EsNumerico AS [Categoria_Producto.Es_Numerico], 
            T.UsrModificacion AS [Categoria_Producto.Usr_Modificacion], 
            T.FechaModificacion AS [Categoria_Producto.Fecha_Modificacion], 
            T.RowVersion AS [Categoria_Producto.Row_Version], 
            T.Dato1 AS [Categoria_Producto.Dato1], 
            T.Dato2 AS [Categoria_Producto.Dato2], 
            T.Dato3 AS [Categoria_Producto.Dato3], 
            T.Dato4 AS [Categoria_Producto.Dato4], 
            T.Dato5 AS [Categoria_Producto.Dato5], 
            T.Dato6 AS [Categoria_Producto.Dato6], 
            T.Borrado AS [Categoria_Producto.Borrado], 
            T.PermiteRepetirCodigos AS [Categoria_Producto.Permite_Repetir_Codigos], 
            True AS _from0
        FROM MileLioEntities.CategoriaProductoSet AS T
    ) AS T1");
		    }

            /// <summary>
            /// Builds the base Cliente table from every row of ClienteSet, with no type filter, so
            /// any client of any derived type gets a Cliente row here. The subtype views below add
            /// their own tables keyed by the same IDCliente. For example, a ClienteMayorista with
            /// IDCliente 5 yields a Cliente row from this view and a Cliente_Mayorista row from
            /// GetView16, both with ID_Cliente 5.
            /// </summary>
            private KeyValuePair<String, String> GetView15()
            {
                // The aliases mix two styles: bare names such as Cliente_Nombre and bracketed
                // dotted names such as [Cliente.ID_Cliente]. Each outer reference must use the
                // exact form of its alias. Some columns change by more than spacing:
                // EmpresaCliente feeds Cliente_Empresa, and tCondicionIVA feeds Condicion_IVA.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Cliente", @"
    SELECT VALUE -- Constructing Cliente
        [MileLioModel.Store.Cliente](T1.[Cliente.ID_Cliente], T1.Cliente_Nombre, T1.Cliente_Email, T1.Cliente_Notas, T1.[Cliente.Numero_Registro_Impositivo], T1.[Cliente.Cliente_Empresa], T1.Cliente_Suspendido, T1.Cliente_Telefono1, T1.Cliente_Telefono2, T1.Cliente_Fax, T1.[Cliente.ID_Empresa], T1.[Cliente.ID_Sucursal_Creacion], T1.[Cliente.Condicion_IVA], T1.[Cliente.ID_Categoria_Cliente], T1.Cliente_Borrado, T1.[Cliente.Usr_Creacion], T1.[Cliente.Fecha_Creacion], T1.[Cliente.Usr_Modificacion], T1.[Cliente.Fecha_Modificacion], T1.[Cliente.Row_Version], T1.Cliente_Dato1, T1.Cliente_Dato2, T1.Cliente_Dato3, T1.Cliente_Dato4, T1.Cliente_Dato5, T1.Cliente_Dato6, T1.[Cliente.Datos_Envio], T1.[Cliente.Condiciones_Facturacion])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente.ID_Cliente], 
            T.Nombre AS Cliente_Nombre, 
            T.Email AS Cliente_Email, 
            T.Notas AS Cliente_Notas, 
            T.NumeroRegistroImpositivo AS [Cliente.Numero_Registro_Impositivo], 
            T.EmpresaCliente AS [Cliente.Cliente_Empresa], 
            T.Suspendido AS Cliente_Suspendido, 
            T.Telefono1 AS Cliente_Telefono1, 
            T.Telefono2 AS Cliente_Telefono2, 
            T.Fax AS Cliente_Fax, 
            T.IDEmpresa AS [Cliente.ID_Empresa], 
            T.IDSucursalCreacion AS [Cliente.ID_Sucursal_Creacion], 
            T.tCondicionIVA AS [Cliente.Condicion_IVA], 
            T.IDCategoriaCliente AS [Cliente.ID_Categoria_Cliente], 
            T.Borrado AS Cliente_Borrado, 
            T.UsrCreacion AS [Cliente.Usr_Creacion], 
            T.FechaCreacion AS [Cliente.Fecha_Creacion], 
            T.UsrModificacion AS [Cliente.Usr_Modificacion], 
            T.FechaModificacion AS [Cliente.Fecha_Modificacion], 
            T.RowVersion AS [Cliente.Row_Version], 
            T.Dato1 AS Cliente_Dato1, 
            T.Dato2 AS Cliente_Dato2, 
            T.Dato3 AS Cliente_Dato3, 
            T.Dato4 AS Cliente_Dato4, 
            T.Dato5 AS Cliente_Dato5, 
            T.Dato6 AS Cliente_Dato6, 
            T.DatosEnvio AS [Cliente.Datos_Envio], 
            T.CondicionesFacturacion AS [Cliente.Condiciones_Facturacion], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
    ) AS T1");
		    }

            /// <summary>
            /// Takes Cliente_Mayorista rows only from entities whose exact type is
            /// ClienteMayorista, because ONLY excludes any type derived from it. ID_Cliente is read
            /// from the base property. Every other column goes through TREAT, which views the
            /// entity as ClienteMayorista so that that type's own properties can be read.
            /// </summary>
            private KeyValuePair<String, String> GetView16()
            {
                // Some names change here as well: CreditoIDMoneda feeds Credito_Moneda,
                // IDListaPrecio feeds ID_LISTA_PRECIO and IDTipoDoc_RemitoDefault feeds
                // ID_TipoDoc_Remito_Default. When editing, follow the store type's spelling on the
                // store side and the conceptual spelling on the entity side.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Cliente_Mayorista", @"
    SELECT VALUE -- Constructing Cliente_Mayorista
        [MileLioModel.Store.Cliente_Mayorista](T1.[Cliente_Mayorista.ID_Cliente], T1.[Cliente_Mayorista.Nro_Cliente_Contabilidad], T1.[Cliente_Mayorista.Codigo], T1.[Cliente_Mayorista.Cant_Max_Mostrar_Stock], T1.[Cliente_Mayorista.Nombre_Usuario], T1.[Cliente_Mayorista.Password], T1.[Cliente_Mayorista.ID_Datos_Empresa], T1.[Cliente_Mayorista.Prioridad_Entrega], T1.[Cliente_Mayorista.ID_Vendedor], T1.[Cliente_Mayorista.ID_Termino_Pago_Default], T1.[Cliente_Mayorista.Credito_Moneda], T1.[Cliente_Mayorista.Credito_Valor], T1.[Cliente_Mayorista.ID_Tipo_Doc_Default], T1.[Cliente_Mayorista.ID_Moneda_Facturacion_Default], T1.[Cliente_Mayorista.ID_LISTA_PRECIO], T1.[Cliente_Mayorista.ID_TipoDoc_Remito_Default])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Mayorista.ID_Cliente], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).NroClienteContabilidad AS [Cliente_Mayorista.Nro_Cliente_Contabilidad], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).Codigo AS [Cliente_Mayorista.Codigo], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).CantMaxMostrarStock AS [Cliente_Mayorista.Cant_Max_Mostrar_Stock], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).NombreUsuario AS [Cliente_Mayorista.Nombre_Usuario], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).Password AS [Cliente_Mayorista.Password], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDDatosEmpresa AS [Cliente_Mayorista.ID_Datos_Empresa], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).PrioridadEntrega AS [Cliente_Mayorista.Prioridad_Entrega], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDVendedor AS [Cliente_Mayorista.ID_Vendedor], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDTerminoPagoDefault AS [Cliente_Mayorista.ID_Termino_Pago_Default], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).CreditoIDMoneda AS [Cliente_Mayorista.Credito_Moneda], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).CreditoValor AS [Cliente_Mayorista.Credito_Valor], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDTipoDocDefault AS [Cliente_Mayorista.ID_Tipo_Doc_Default], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDMonedaFacturacionDefault AS [Cliente_Mayorista.ID_Moneda_Facturacion_Default], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDListaPrecio AS [Cliente_Mayorista.ID_LISTA_PRECIO], 
            TREAT(T AS [MileLioModel.ClienteMayorista]).IDTipoDoc_RemitoDefault AS [Cliente_Mayorista.ID_TipoDoc_Remito_Default], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.ClienteMayorista])
    ) AS T1");
		    }

            /// <summary>
            /// Accepts rows of three exact types joined by OR: ClienteRetail, Empleado and
            /// ClienteFinalRetail. Each ONLY test matches a single type, so any further type meant
            /// to share this table has to be listed in the WHERE clause. For example, an Empleado
            /// with IDCliente 9 appears in Cliente, Cliente_Retail and Empleado: three rows sharing
            /// key 9.
            /// </summary>
            private KeyValuePair<String, String> GetView17()
            {
                // TREAT to ClienteRetail is applied to all three accepted types, so the properties
                // from Apellido through tSexo are read through the ClienteRetail view of each
                // entity. tEstadoCivil and tSexo lose their t prefix in the store names
                // Estado_Civil and Sexo.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Cliente_Retail", @"
    SELECT VALUE -- Constructing Cliente_Retail
        [MileLioModel.Store.Cliente_Retail](T1.[Cliente_Retail.ID_Cliente], T1.[Cliente_Retail.Apellido], T1.[Cliente_Retail.Celular], T1.[Cliente_Retail.Credito], T1.[Cliente_Retail.ID_Tipo_Doc_Identidad], T1.[Cliente_Retail.Documento_Identidad], T1.[Cliente_Retail.Estado_Civil], T1.[Cliente_Retail.Fecha_Nacimiento], T1.[Cliente_Retail.Sexo])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Retail.ID_Cliente], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Apellido AS [Cliente_Retail.Apellido], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Celular AS [Cliente_Retail.Celular], 
            TREAT(T AS [MileLioModel.ClienteRetail]).Credito AS [Cliente_Retail.Credito], 
            TREAT(T AS [MileLioModel.ClienteRetail]).IDTipoDocIdentidad AS [Cliente_Retail.ID_Tipo_Doc_Identidad], 
            TREAT(T AS [MileLioModel.ClienteRetail]).DocumentoIdentidad AS [Cliente_Retail.Documento_Identidad], 
            TREAT(T AS [MileLioModel.ClienteRetail]).tEstadoCivil AS [Cliente_Retail.Estado_Civil], 
            TREAT(T AS [MileLioModel.ClienteRetail]).FechaNacimiento AS [Cliente_Retail.Fecha_Nacimiento], 
            TREAT(T AS [MileLioModel.ClienteRetail]).tSexo AS [Cliente_Retail.Sexo], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE (T IS OF (ONLY [MileLioModel.ClienteRetail]) OR T IS OF (ONLY [MileLioModel.Empleado]) OR T IS OF (ONLY [MileLioModel.ClienteFinalRetail]))
    ) AS T1");
		    }

            /// <summary>
            /// Cliente_Final_Retail carries only the key. Each entity of exact type
            /// ClienteFinalRetail gets a row holding just ID_Cliente, while the same entity's other
            /// values land in Cliente and Cliente_Retail through the two views above.
            /// </summary>
            private KeyValuePair<String, String> GetView18()
            {
                // The inner query still goes through ClienteSet, since every client type,
                // ClienteFinalRetail included, is read from that one set in these views.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Cliente_Final_Retail", @"
    SELECT VALUE -- Constructing Cliente_Final_Retail
        [MileLioModel.Store.Cliente_Final_Retail](T1.[Cliente_Final_Retail.ID_Cliente])
    FROM (
        SELECT 
            T.IDCliente AS [Cliente_Final_Retail.ID_Cliente], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.ClienteFinalRetail])
    ) AS T1");
		    }

            /// <summary>
            /// Takes Empleado rows only from entities of exact type Empleado. The monthly limits
            /// and the remaining amount and unit counts are copied as stored values; the view
            /// performs no arithmetic between them.
            /// </summary>
            private KeyValuePair<String, String> GetView19()
            {
                // Every column except ID_Cliente uses TREAT to Empleado, so changing the type name
                // in the WHERE clause also means changing it in each TREAT.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Empleado", @"
    SELECT VALUE -- Constructing Empleado
        [MileLioModel.Store.Empleado](T1.[Empleado.ID_Cliente], T1.[Empleado.Numero_Empleado], T1.[Empleado.Empleado_Habilitado], T1.[Empleado.Limite_Mes_Monto], T1.[Empleado.Limite_Mes_Unidades], T1.[Empleado.Monto_Restante_Mes], T1.[Empleado.Unidades_Restantes_Mes], T1.[Empleado.ID_Tipo_Empleado], T1.[Empleado.Fecha_Inicio_Trabajo], T1.[Empleado.Fecha_Ultimo_Cambio_Puesto])
    FROM (
        SELECT 
            T.IDCliente AS [Empleado.ID_Cliente], 
            TREAT(T AS [MileLioModel.Empleado]).NumeroEmpleado AS [Empleado.Numero_Empleado], 
            TREAT(T AS [MileLioModel.Empleado]).EmpleadoHabilitado AS [Empleado.Empleado_Habilitado], 
            TREAT(T AS [MileLioModel.Empleado]).LimiteMesMonto AS [Empleado.Limite_Mes_Monto], 
            TREAT(T AS [MileLioModel.Empleado]).LimiteMesUnidades AS [Empleado.Limite_Mes_Unidades], 
            TREAT(T AS [MileLioModel.Empleado]).MontoRestanteMes AS [Empleado.Monto_Restante_Mes], 
            TREAT(T AS [MileLioModel.Empleado]).UnidadesRestantesMes AS [Empleado.Unidades_Restantes_Mes], 
            TREAT(T AS [MileLioModel.Empleado]).IDTipoEmpleado AS [Empleado.ID_Tipo_Empleado], 
            TREAT(T AS [MileLioModel.Empleado]).FechaInicioTrabajo AS [Empleado.Fecha_Inicio_Trabajo], 
            TREAT(T AS [MileLioModel.Empleado]).FechaUltimoCambioPuesto AS [Empleado.Fecha_Ultimo_Cambio_Puesto], 
            True AS _from0
        FROM MileLioEntities.ClienteSet AS T
        WHERE T IS OF (ONLY [MileLioModel.Empleado])
    ) AS T1");
		    }

            /// <summary>
            /// Copies Cliente_Suspenciones one-to-one from ClienteSuspencionesSet without reading
            /// ClienteSet, so ID_Cliente here is a plain property of the suspension entity. The
            /// Suspendido column comes from this set and is not read from Cliente.Suspendido; the
            /// views keep no link between the two.
            /// </summary>
            private KeyValuePair<String, String> GetView20()
            {
                // Vigencia_Hasta, Motivo and Responsable are copied unchanged, and Borrado is
                // passed through rather than filtered on, as in the other sets.
                return new KeyValuePair<String, String>("MileLioModelStoreContainer.Cliente_Suspenciones", @"
    SELECT VALUE -- Constructing Cliente_Suspenciones
        [MileLioModel.Store.Cliente_Suspenciones](T1.[Cliente_Suspenciones.ID_Cliente_Suspenciones], T1.[Cliente_Suspenciones.Suspendido], T1.[Cliente_Suspenciones.Motivo], T1.[Cliente_Suspenciones.Responsable], T1.[Cliente_Suspenciones.ID_Cliente], T1.[Cliente_Suspenciones.Vigencia_Hasta], T1.[Cliente_Suspenciones.Usr_Creacion], T1.[Cliente_Suspenciones.Fecha_Creacion], T1.[Cliente_Suspenciones.Usr_Modificacion], T1.[Cliente_Suspenciones.Fecha_Modificacion], T1.[Cliente_Suspenciones.Row_Version], T1.[Cliente_Suspenciones.Dato1], T1.[Cliente_Suspenciones.Dato2], T1.[Cliente_Suspenciones.Dato3], T1.[Cliente_Suspenciones.Dato4], T1.[Cliente_Suspenciones.Dato5], T1.[Cliente_Suspenciones.Dato6], T1.[Cliente_Suspenciones.Borrado])
    FROM (
        SELECT 
            T.IDClienteSuspenciones AS [Cliente_Suspenciones.ID_Cliente_Suspenciones], 
            T.Suspendido AS [Cliente_Suspenciones.Suspendido], 
            T.Motivo AS [Cliente_Suspenciones.Motivo], 
            T.Responsable AS [Cliente_Suspenciones.Responsable], 
            T.IDCliente AS [Cliente_Suspenciones.ID_Cliente], 
            T.VigenciaHasta AS [Cliente_Suspenciones.Vigencia_Hasta], 
            T.UsrCreacion AS [Cliente_Suspenciones.Usr_Creacion], 
            T.FechaCreacion AS [Cliente_Suspenciones.Fecha_Creacion], 
            T.UsrModificacion AS [Cliente_Suspenciones.Usr_Modificacion], 
            T.FechaModificacion AS [Cliente_Suspenciones.Fecha_Modificacion], 
            T.RowVersion AS [Cliente_Suspenciones.Row_Version], 
            T.Dato1 AS [Cliente_Suspenciones.Dato1], 
            T.Dato2 AS [Cliente_Suspenciones.Dato2], 
            T.Dato3 AS [Cliente_Suspenciones.Dato3], 
            T.Dato4 AS [Cliente_Suspenciones.Dato4], 
            T.Dato5 AS [Cliente_Suspenciones.Dato5], 
            T.Dato6 AS [Cliente_Suspenciones.Dato6], 
            T.Borrado AS [Cliente_Suspenciones.Borrado], 
            True AS _from0
        FROM MileLioEntities.ClienteSuspencionesSet AS T
    ) AS T1");
		    }
    }
}
