#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    #region Contexts
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : System.Data.Mapping.EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the POS store extent. It maps each column of MileLioEntities.POSSet
        /// onto the parameter list of the MileLioModel.Store.POS constructor and pairs that query
        /// with the key MileLioModelStoreContainer.POS.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView109()
        {
            // The number passed here is only the builder's starting capacity. If the appended text
            // is longer, the builder grows on its own, so a wrong value costs speed but not
            // correctness.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2617);
            // The query is split into fixed chunks that often break in the middle of an
            // identifier, such as "T1.[POS." followed by "ID_POS]". Any edit must keep the joined
            // text valid, not each chunk on its own.
            builder.Append("\r\n    SELECT VALUE -- Constructing POS\r\n        [MileLioModel.Store.POS](T1.[POS.");
            // The constructor takes its arguments by position, so this list must follow the store
            // type's member order. Swapping two entries of the same type would load the wrong
            // column without any error.
            builder.Append("ID_POS], T1.POS_Numero, T1.[POS.Numero_Fiscal], T1.POS_Descripcion, T1.[POS.Es_F");
            builder.Append("ijo], T1.[POS.ID_Sucursal], T1.[POS.ID_Caja_Acumula], T1.[POS.ID_Impresora_factu");
            builder.Append("ras], T1.[POS.ID_Impresora_remitos], T1.[POS.ID_Imagen_Fondo], T1.[POS.Puede_Cer");
            builder.Append("rar_Vta], T1.[POS.ID_Moneda_Fact_Default], T1.[POS.ID_Tipo_Documento_Fact_Defaul");
            builder.Append("t], T1.[POS.Cod_Valid_TC], T1.[POS.Usr_Creacion], T1.[POS.Fecha_Creacion], T1.[P");
            builder.Append("OS.Usr_Modificacion], T1.[POS.Fecha_Modificacion], T1.[POS.Row_Version], T1.POS_");
            builder.Append("Dato1, T1.POS_Dato2, T1.POS_Dato3, T1.POS_Dato4, T1.POS_Dato5, T1.POS_Dato6, T1.");
            builder.Append("POS_Borrado, T1.[POS.Nombre_Imprsora_Boucher], T1.[POS.Nombre_Impresora_Ticket_C");
            builder.Append("ambio], T1.[POS.Intervalo_Sync], T1.[POS.Admite_Facturar_Empleados], T1.[POS.MEM");
            // The inner SELECT gives each conceptual property a flat alias. Aliases that contain a
            // dot, such as POS.ID_POS, must sit in square brackets to be read as one identifier.
            // Plain ones like POS_Numero need no brackets, which is why both forms appear in the
            // outer list.
            builder.Append("ORIA_FISCAL_DISP])\r\n    FROM (\r\n        SELECT \r\n            T.IDPOS AS [POS.ID_");
            // Each alias here must be spelled exactly as the outer constructor list spells it. A
            // mismatch such as POS.Numero_Fiscal against POS.NumeroFiscal would make the query
            // fail to resolve when it is parsed.
            builder.Append("POS], \r\n            T.Numero AS POS_Numero, \r\n            T.NumeroFiscal AS [POS");
            builder.Append(".Numero_Fiscal], \r\n            T.Descripcion AS POS_Descripcion, \r\n            T");
            builder.Append(".EsFijo AS [POS.Es_Fijo], \r\n            T.IDSucursal AS [POS.ID_Sucursal], \r\n   ");
            builder.Append("         T.IDCajaAcumula AS [POS.ID_Caja_Acumula], \r\n            T.IDImpresoraFa");
            builder.Append("cturas AS [POS.ID_Impresora_facturas], \r\n            T.IDImpresoraRemitos AS [PO");
            builder.Append("S.ID_Impresora_remitos], \r\n            T.IDImagenFondo AS [POS.ID_Imagen_Fondo],");
            builder.Append(" \r\n            T.PuedeCerrarVta AS [POS.Puede_Cerrar_Vta], \r\n            T.IDMon");
            builder.Append("edaFacturacionDefault AS [POS.ID_Moneda_Fact_Default], \r\n            T.IDTipoDoc");
            builder.Append("umentoFacturacionDefault AS [POS.ID_Tipo_Documento_Fact_Default], \r\n            ");
            builder.Append("T.CodigoValidacionTC AS [POS.Cod_Valid_TC], \r\n            T.UsrCreacion AS [POS.");
            builder.Append("Usr_Creacion], \r\n            T.FechaCreacion AS [POS.Fecha_Creacion], \r\n        ");
            builder.Append("    T.UsrModificacion AS [POS.Usr_Modificacion], \r\n            T.FechaModificaci");
            builder.Append("on AS [POS.Fecha_Modificacion], \r\n            T.RowVersion AS [POS.Row_Version],");
            builder.Append(" \r\n            T.Dato1 AS POS_Dato1, \r\n            T.Dato2 AS POS_Dato2, \r\n     ");
            builder.Append("       T.Dato3 AS POS_Dato3, \r\n            T.Dato4 AS POS_Dato4, \r\n            T");
            builder.Append(".Dato5 AS POS_Dato5, \r\n            T.Dato6 AS POS_Dato6, \r\n            T.Borrado");
            // Two store columns, Nombre_Imprsora_Boucher and Nombre_Impresora_Ticket_Cambio, have
            // no source property in POSSet. They are filled with NULL instead. The NULL is cast to
            // Edm.String because Entity SQL needs a known type for a bare null in a projection.
            builder.Append(" AS POS_Borrado, \r\n            CAST(NULL AS [Edm.String]) AS [POS.Nombre_Imprsor");
            builder.Append("a_Boucher], \r\n            CAST(NULL AS [Edm.String]) AS [POS.Nombre_Impresora_Ti");
            builder.Append("cket_Cambio], \r\n            T.IntervaloSync AS [POS.Intervalo_Sync], \r\n         ");
            builder.Append("   T.AdmiteFacturarEmpleados AS [POS.Admite_Facturar_Empleados], \r\n            T");
            // The store column is named MEMORIA_FISCAL_DISP while the conceptual property is
            // MemoriaFiscalDisponible. The link between the two comes only from this alias, not
            // from any name match.
            builder.Append(".MemoriaFiscalDisponible AS [POS.MEMORIA_FISCAL_DISP], \r\n            True AS _fr");
            // The alias T1 on the subquery is what the outer constructor's T1.[...] references
            // point to. Renaming it in one place requires renaming it in every argument above.
            builder.Append("om0\r\n        FROM MileLioEntities.POSSet AS T\r\n    ) AS T1");
            // The key names the store entity set this view defines. The value is the full query
            // text built by the appends above, produced by a single ToString call at the end.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.POS", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the Precio_Competencia_SKU store extent. It reads from
        /// PrecioCompetenciaSet, so the conceptual set name differs from the store name, and the
        /// link lives only in this FROM clause and the key below.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView110()
        {
            // This is a starting capacity only, with the same rule as the other builders: if the
            // text is longer, the builder grows.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2188);
            // Every argument alias in this view carries the Precio_Competencia_SKU prefix and a
            // dot, so each one is bracketed. This differs from POS, where some aliases used an
            // underscore instead.
            builder.Append("\r\n    SELECT VALUE -- Constructing Precio_Competencia_SKU\r\n        [MileLioModel.");
            builder.Append("Store.Precio_Competencia_SKU](T1.[Precio_Competencia_SKU.ID_Precio_Competencia_S");
            builder.Append("KU], T1.[Precio_Competencia_SKU.Empresa], T1.[Precio_Competencia_SKU.Precio], T1");
            builder.Append(".[Precio_Competencia_SKU.ID_Producto_Empresa], T1.[Precio_Competencia_SKU.ID_SKU");
            builder.Append("_Empresa], T1.[Precio_Competencia_SKU.Fecha_Relevado], T1.[Precio_Competencia_SK");
            builder.Append("U.ID_Moneda], T1.[Precio_Competencia_SKU.Usr_Creacion], T1.[Precio_Competencia_S");
            builder.Append("KU.Fecha_Creacion], T1.[Precio_Competencia_SKU.Usr_Modificacion], T1.[Precio_Com");
            builder.Append("petencia_SKU.Fecha_Modificacion], T1.[Precio_Competencia_SKU.Row_Version], T1.[P");
            builder.Append("recio_Competencia_SKU.Dato1], T1.[Precio_Competencia_SKU.Dato2], T1.[Precio_Comp");
            builder.Append("etencia_SKU.Dato3], T1.[Precio_Competencia_SKU.Dato4], T1.[Precio_Competencia_SK");
            builder.Append("U.Dato5], T1.[Precio_Competencia_SKU.Dato6])\r\n    FROM (\r\n        SELECT \r\n     ");
            // IDPrecioCompetencia feeds ID_Precio_Competencia_SKU. A change to the key property on
            // the conceptual side has to be repeated in this alias line.
            builder.Append("       T.IDPrecioCompetencia AS [Precio_Competencia_SKU.ID_Precio_Competencia_SK");
            builder.Append("U], \r\n            T.Empresa AS [Precio_Competencia_SKU.Empresa], \r\n            T");
            builder.Append(".Precio AS [Precio_Competencia_SKU.Precio], \r\n            T.IDProductoEmpresa AS");
            builder.Append(" [Precio_Competencia_SKU.ID_Producto_Empresa], \r\n            T.IDSKUEmpresa AS [");
            // FechaRelevado is carried through unchanged as Fecha_Relevado. Like every column in
            // this view, it gets only a rename and no conversion.
            builder.Append("Precio_Competencia_SKU.ID_SKU_Empresa], \r\n            T.FechaRelevado AS [Precio");
            builder.Append("_Competencia_SKU.Fecha_Relevado], \r\n            T.IDMoneda AS [Precio_Competenci");
            builder.Append("a_SKU.ID_Moneda], \r\n            T.UsrCreacion AS [Precio_Competencia_SKU.Usr_Cre");
            builder.Append("acion], \r\n            T.FechaCreacion AS [Precio_Competencia_SKU.Fecha_Creacion]");
            builder.Append(", \r\n            T.UsrModificacion AS [Precio_Competencia_SKU.Usr_Modificacion], ");
            builder.Append("\r\n            T.FechaModificacion AS [Precio_Competencia_SKU.Fecha_Modificacion]");
            builder.Append(", \r\n            T.RowVersion AS [Precio_Competencia_SKU.Row_Version], \r\n        ");
            builder.Append("    T.Dato1 AS [Precio_Competencia_SKU.Dato1], \r\n            T.Dato2 AS [Precio_");
            builder.Append("Competencia_SKU.Dato2], \r\n            T.Dato3 AS [Precio_Competencia_SKU.Dato3],");
            builder.Append(" \r\n            T.Dato4 AS [Precio_Competencia_SKU.Dato4], \r\n            T.Dato5 ");
            builder.Append("AS [Precio_Competencia_SKU.Dato5], \r\n            T.Dato6 AS [Precio_Competencia_");
            // The FROM clause names MileLioEntities.PrecioCompetenciaSet. If the conceptual
            // container or set is renamed, this text goes stale and fails only when the view is
            // parsed, not at compile time.
            builder.Append("SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.PrecioComp");
            builder.Append("etenciaSet AS T\r\n    ) AS T1");
            // The returned key, ending in Precio_Competencia_SKU, must match the store set whose
            // rows this query produces, or the mapping will attach the view to the wrong extent.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_Competencia_SKU", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the Precio_Proveedor_SKU store extent from PrecioProveedorSet. It
        /// follows the same two-level pattern: an inner projection with renames, then an outer
        /// typed constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView111()
        {
            // This is a starting capacity for the builder; the appends below can exceed it without
            // failing.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2089);
            // The constructor's argument order here is ID, Costo, Fecha, ID_Producto_Empresa,
            // ID_Proveedor, ID_SKU_Empresa, ID_Moneda, then audit and Dato columns. The inner
            // SELECT lists the same order, though only the outer order has to match the store
            // type.
            builder.Append("\r\n    SELECT VALUE -- Constructing Precio_Proveedor_SKU\r\n        [MileLioModel.St");
            builder.Append("ore.Precio_Proveedor_SKU](T1.[Precio_Proveedor_SKU.ID_Precio_Proveedor_SKU], T1.");
            builder.Append("[Precio_Proveedor_SKU.Costo], T1.[Precio_Proveedor_SKU.Fecha], T1.[Precio_Provee");
            builder.Append("dor_SKU.ID_Producto_Empresa], T1.[Precio_Proveedor_SKU.ID_Proveedor], T1.[Precio");
            builder.Append("_Proveedor_SKU.ID_SKU_Empresa], T1.[Precio_Proveedor_SKU.ID_Moneda], T1.[Precio_");
            builder.Append("Proveedor_SKU.Usr_Creacion], T1.[Precio_Proveedor_SKU.Fecha_Creacion], T1.[Preci");
            builder.Append("o_Proveedor_SKU.Usr_Modificacion], T1.[Precio_Proveedor_SKU.Fecha_Modificacion],");
            builder.Append(" T1.[Precio_Proveedor_SKU.Row_Version], T1.[Precio_Proveedor_SKU.Dato1], T1.[Pre");
            builder.Append("cio_Proveedor_SKU.Dato2], T1.[Precio_Proveedor_SKU.Dato3], T1.[Precio_Proveedor_");
            // The text "\r\n" is split across two chunks at several points in this method. Those
            // escape sequences stay whole within each C# literal, so only whitespace in the query
            // is split, never an escape.
            builder.Append("SKU.Dato4], T1.[Precio_Proveedor_SKU.Dato5], T1.[Precio_Proveedor_SKU.Dato6])\r\n ");
            builder.Append("   FROM (\r\n        SELECT \r\n            T.IDPrecioProveedor AS [Precio_Proveedor");
            builder.Append("_SKU.ID_Precio_Proveedor_SKU], \r\n            T.Costo AS [Precio_Proveedor_SKU.Co");
            builder.Append("sto], \r\n            T.Fecha AS [Precio_Proveedor_SKU.Fecha], \r\n            T.IDP");
            builder.Append("roductoEmpresa AS [Precio_Proveedor_SKU.ID_Producto_Empresa], \r\n            T.ID");
            // IDProveedor becomes ID_Proveedor. This view has the provider column that the
            // competitor-price view lacks, and it lacks that view's Empresa and Precio columns.
            builder.Append("Proveedor AS [Precio_Proveedor_SKU.ID_Proveedor], \r\n            T.IDSKUEmpresa A");
            builder.Append("S [Precio_Proveedor_SKU.ID_SKU_Empresa], \r\n            T.IDMoneda AS [Precio_Pro");
            builder.Append("veedor_SKU.ID_Moneda], \r\n            T.UsrCreacion AS [Precio_Proveedor_SKU.Usr_");
            builder.Append("Creacion], \r\n            T.FechaCreacion AS [Precio_Proveedor_SKU.Fecha_Creacion");
            builder.Append("], \r\n            T.UsrModificacion AS [Precio_Proveedor_SKU.Usr_Modificacion], \r");
            builder.Append("\n            T.FechaModificacion AS [Precio_Proveedor_SKU.Fecha_Modificacion], \r");
            builder.Append("\n            T.RowVersion AS [Precio_Proveedor_SKU.Row_Version], \r\n            T");
            builder.Append(".Dato1 AS [Precio_Proveedor_SKU.Dato1], \r\n            T.Dato2 AS [Precio_Proveed");
            builder.Append("or_SKU.Dato2], \r\n            T.Dato3 AS [Precio_Proveedor_SKU.Dato3], \r\n        ");
            builder.Append("    T.Dato4 AS [Precio_Proveedor_SKU.Dato4], \r\n            T.Dato5 AS [Precio_Pr");
            builder.Append("oveedor_SKU.Dato5], \r\n            T.Dato6 AS [Precio_Proveedor_SKU.Dato6], \r\n   ");
            // The source set is PrecioProveedorSet. Each store row is built from exactly one
            // conceptual row, with no filter and no join.
            builder.Append("         True AS _from0\r\n        FROM MileLioEntities.PrecioProveedorSet AS T\r\n  ");
            builder.Append("  ) AS T1");
            // Pairs the finished query with the store extent key for Precio_Proveedor_SKU.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_Proveedor_SKU", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for Precio_SKU. Unlike the other methods, it returns the whole query as
        /// one string literal instead of building it with a StringBuilder. The resulting pair has
        /// the same shape.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView112()
        {
            // Porcentaje and Precio both pass through unchanged, and ID_Lista_Precio comes from
            // IDListaPrecio. All aliases carry the Precio_SKU prefix and are bracketed because
            // they contain dots. As in the other views, the constructor arguments must stay in the
            // store type's member order.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Precio_SKU", "\r\n    SELECT VALUE -- Constructing Precio_SKU\r\n        [MileLioModel.Store.Precio_SKU](T1.[Precio_SKU.ID_Precio_SKU], T1.[Precio_SKU.Porcentaje], T1.[Precio_SKU.Precio], T1.[Precio_SKU.ID_Lista_Precio], T1.[Precio_SKU.ID_SKU_Empresa], T1.[Precio_SKU.Usr_Creacion], T1.[Precio_SKU.Fecha_Creacion], T1.[Precio_SKU.Usr_Modificacion], T1.[Precio_SKU.Fecha_Modificacion], T1.[Precio_SKU.Row_Version], T1.[Precio_SKU.Dato1], T1.[Precio_SKU.Dato2], T1.[Precio_SKU.Dato3], T1.[Precio_SKU.Dato4], T1.[Precio_SKU.Dato5], T1.[Precio_SKU.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDPrecioSKU AS [Precio_SKU.ID_Precio_SKU], \r\n            T.Porcentaje AS [Precio_SKU.Porcentaje], \r\n            T.Precio AS [Precio_SKU.Precio], \r\n            T.IDListaPrecio AS [Precio_SKU.ID_Lista_Precio], \r\n            T.IDSKUEmpresa AS [Precio_SKU.ID_SKU_Empresa], \r\n            T.UsrCreacion AS [Precio_SKU.Usr_Creacion], \r\n            T.FechaCreacion AS [Precio_SKU.Fecha_Creacion], \r\n            T.UsrModificacion AS [Precio_SKU.Usr_Modificacion], \r\n            T.FechaModificacion AS [Precio_SKU.Fecha_Modificacion], \r\n            T.RowVersion AS [Precio_SKU.Row_Version], \r\n            T.Dato1 AS [Precio_SKU.Dato1], \r\n            T.Dato2 AS [Precio_SKU.Dato2], \r\n            T.Dato3 AS [Precio_SKU.Dato3], \r\n            T.Dato4 AS [Precio_SKU.Dato4], \r\n            T.Dato5 AS [Precio_SKU.Dato5], \r\n            T.Dato6 AS [Precio_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.PrecioSKUSet AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Builds the view for the Prestamo_Mercaderia store extent from PrestamoMercaderiaSet,
        /// with the same inner-rename, outer-construct layout as the other methods.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView113()
        {
            // This value sets the builder's starting capacity only and does not limit the length
            // of the query.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2199);
            builder.Append("\r\n    SELECT VALUE -- Constructing Prestamo_Mercaderia\r\n        [MileLioModel.Sto");
            builder.Append("re.Prestamo_Mercaderia](T1.[Prestamo_Mercaderia.ID_Prestamo_Mercaderia], T1.[Pre");
            // Fecha and Fecha_Devolucion are separate date columns. Keep them in this order in the
            // constructor list, because swapping two values of the same type would not raise an
            // error.
            builder.Append("stamo_Mercaderia.Comentarios], T1.[Prestamo_Mercaderia.Fecha], T1.[Prestamo_Merc");
            builder.Append("aderia.Fecha_Devolucion], T1.[Prestamo_Mercaderia.ID_Cliente], T1.[Prestamo_Merc");
            builder.Append("aderia.ID_Deposito_Origen], T1.[Prestamo_Mercaderia.ID_Usuario_Responsable], T1.");
            builder.Append("[Prestamo_Mercaderia.Estado], T1.[Prestamo_Mercaderia.Usr_Creacion], T1.[Prestam");
            builder.Append("o_Mercaderia.Fecha_Creacion], T1.[Prestamo_Mercaderia.Usr_Modificacion], T1.[Pre");
            builder.Append("stamo_Mercaderia.Fecha_Modificacion], T1.[Prestamo_Mercaderia.Row_Version], T1.[");
            builder.Append("Prestamo_Mercaderia.Dato1], T1.[Prestamo_Mercaderia.Dato2], T1.[Prestamo_Mercade");
            builder.Append("ria.Dato3], T1.[Prestamo_Mercaderia.Dato4], T1.[Prestamo_Mercaderia.Dato5], T1.[");
            builder.Append("Prestamo_Mercaderia.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDPresta");
            builder.Append("moMercaderia AS [Prestamo_Mercaderia.ID_Prestamo_Mercaderia], \r\n            T.Co");
            builder.Append("mentarios AS [Prestamo_Mercaderia.Comentarios], \r\n            T.Fecha AS [Presta");
            builder.Append("mo_Mercaderia.Fecha], \r\n            T.FechaDevolucion AS [Prestamo_Mercaderia.Fe");
            builder.Append("cha_Devolucion], \r\n            T.IDCliente AS [Prestamo_Mercaderia.ID_Cliente], ");
            builder.Append("\r\n            T.IDDepositoOrigen AS [Prestamo_Mercaderia.ID_Deposito_Origen], \r\n");
            builder.Append("            T.IDUsuarioResponsable AS [Prestamo_Mercaderia.ID_Usuario_Responsabl");
            // The conceptual property tEstado feeds the store column Estado. The leading "t"
            // exists only on the conceptual side, so the rename happens here and nowhere else.
            builder.Append("e], \r\n            T.tEstado AS [Prestamo_Mercaderia.Estado], \r\n            T.Usr");
            builder.Append("Creacion AS [Prestamo_Mercaderia.Usr_Creacion], \r\n            T.FechaCreacion AS");
            builder.Append(" [Prestamo_Mercaderia.Fecha_Creacion], \r\n            T.UsrModificacion AS [Prest");
            builder.Append("amo_Mercaderia.Usr_Modificacion], \r\n            T.FechaModificacion AS [Prestamo");
            builder.Append("_Mercaderia.Fecha_Modificacion], \r\n            T.RowVersion AS [Prestamo_Mercade");
            builder.Append("ria.Row_Version], \r\n            T.Dato1 AS [Prestamo_Mercaderia.Dato1], \r\n      ");
            builder.Append("      T.Dato2 AS [Prestamo_Mercaderia.Dato2], \r\n            T.Dato3 AS [Prestamo");
            builder.Append("_Mercaderia.Dato3], \r\n            T.Dato4 AS [Prestamo_Mercaderia.Dato4], \r\n    ");
            builder.Append("        T.Dato5 AS [Prestamo_Mercaderia.Dato5], \r\n            T.Dato6 AS [Presta");
            // The source set is PrestamoMercaderiaSet. The detail view that follows reads a
            // different set, PrestamoMercaderiaSKUSet.
            builder.Append("mo_Mercaderia.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.");
            builder.Append("PrestamoMercaderiaSet AS T\r\n    ) AS T1");
            // Pairs the query with the container-qualified key for Prestamo_Mercaderia.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Prestamo_Mercaderia", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the Prestamo_Mercaderia_SKU store extent, whose rows carry
        /// ID_Prestamo_Mercaderia pointing back to the parent extent handled in GetView113.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView114()
        {
            // This is a starting capacity for the builder, as in the other methods.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(2051);
            builder.Append("\r\n    SELECT VALUE -- Constructing Prestamo_Mercaderia_SKU\r\n        [MileLioModel");
            builder.Append(".Store.Prestamo_Mercaderia_SKU](T1.[Prestamo_Mercaderia_SKU.ID_Prestamo_Mercader");
            // Cantidad, ID_Prestamo_Mercaderia, ID_SKU_Empresa and ID_Unidad_Fisica come between
            // the key and the audit columns. Their position in this list must match the store
            // type's member order.
            builder.Append("ia_SKU], T1.[Prestamo_Mercaderia_SKU.Cantidad], T1.[Prestamo_Mercaderia_SKU.ID_P");
            builder.Append("restamo_Mercaderia], T1.[Prestamo_Mercaderia_SKU.ID_SKU_Empresa], T1.[Prestamo_M");
            builder.Append("ercaderia_SKU.ID_Unidad_Fisica], T1.[Prestamo_Mercaderia_SKU.Usr_Creacion], T1.[");
            builder.Append("Prestamo_Mercaderia_SKU.Fecha_Creacion], T1.[Prestamo_Mercaderia_SKU.Usr_Modific");
            builder.Append("acion], T1.[Prestamo_Mercaderia_SKU.Fecha_Modificacion], T1.[Prestamo_Mercaderia");
            builder.Append("_SKU.Row_Version], T1.[Prestamo_Mercaderia_SKU.Dato1], T1.[Prestamo_Mercaderia_S");
            builder.Append("KU.Dato2], T1.[Prestamo_Mercaderia_SKU.Dato3], T1.[Prestamo_Mercaderia_SKU.Dato4");
            builder.Append("], T1.[Prestamo_Mercaderia_SKU.Dato5], T1.[Prestamo_Mercaderia_SKU.Dato6])\r\n    ");
            builder.Append("FROM (\r\n        SELECT \r\n            T.IDPrestamoMercaderiaSKU AS [Prestamo_Merc");
            builder.Append("aderia_SKU.ID_Prestamo_Mercaderia_SKU], \r\n            T.Cantidad AS [Prestamo_Me");
            // The parent reference IDPrestamoMercaderia is projected as a plain scalar column. The
            // view builds no navigation or join to the parent set.
            builder.Append("rcaderia_SKU.Cantidad], \r\n            T.IDPrestamoMercaderia AS [Prestamo_Mercad");
            builder.Append("eria_SKU.ID_Prestamo_Mercaderia], \r\n            T.IDSKUEmpresa AS [Prestamo_Merc");
            builder.Append("aderia_SKU.ID_SKU_Empresa], \r\n            T.IDUnidadFisica AS [Prestamo_Mercader");
            builder.Append("ia_SKU.ID_Unidad_Fisica], \r\n            T.UsrCreacion AS [Prestamo_Mercaderia_SK");
            builder.Append("U.Usr_Creacion], \r\n            T.FechaCreacion AS [Prestamo_Mercaderia_SKU.Fecha");
            builder.Append("_Creacion], \r\n            T.UsrModificacion AS [Prestamo_Mercaderia_SKU.Usr_Modi");
            builder.Append("ficacion], \r\n            T.FechaModificacion AS [Prestamo_Mercaderia_SKU.Fecha_M");
            builder.Append("odificacion], \r\n            T.RowVersion AS [Prestamo_Mercaderia_SKU.Row_Version");
            builder.Append("], \r\n            T.Dato1 AS [Prestamo_Mercaderia_SKU.Dato1], \r\n            T.Dat");
            builder.Append("o2 AS [Prestamo_Mercaderia_SKU.Dato2], \r\n            T.Dato3 AS [Prestamo_Mercad");
            builder.Append("eria_SKU.Dato3], \r\n            T.Dato4 AS [Prestamo_Mercaderia_SKU.Dato4], \r\n   ");
            builder.Append("         T.Dato5 AS [Prestamo_Mercaderia_SKU.Dato5], \r\n            T.Dato6 AS [P");
            builder.Append("restamo_Mercaderia_SKU.Dato6], \r\n            True AS _from0\r\n        FROM MileLio");
            // The query reads only PrestamoMercaderiaSKUSet. Any link to the parent rows rests on
            // the ID column above, not on anything in this view.
            builder.Append("Entities.PrestamoMercaderiaSKUSet AS T\r\n    ) AS T1");
            // Pairs the query with the store extent key for Prestamo_Mercaderia_SKU.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Prestamo_Mercaderia_SKU", builder.ToString());
        }
        
        /// <summary>
        /// Builds the view for the Producto store extent, the widest in this part of the class,
        /// with about forty constructor arguments taken from ProductoSet.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView115()
        {
            // This is the largest starting capacity here because this query is the longest. It is
            // still only an initial size, and the builder grows if the text exceeds it.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(3727);
            builder.Append("\r\n    SELECT VALUE -- Constructing Producto\r\n        [MileLioModel.Store.Producto");
            builder.Append("](T1.[Producto.ID_Producto], T1.[Producto.Codigo_Origen], T1.[Producto.Codigo_In");
            // Some arguments, such as Producto_Descripcion, Producto_Nombre, Producto_Peso,
            // Producto_Temporalidad, the Dato columns and Producto_Borrado, use unbracketed
            // underscore aliases. The rest use bracketed dotted ones. Each form must be used the
            // same way in the inner SELECT.
            builder.Append("terno], T1.[Producto.Datos_Tecnicos], T1.Producto_Descripcion, T1.[Producto.Desc");
            builder.Append("ripcion_Abreviada], T1.[Producto.Descripcion_Origen], T1.[Producto.Descripcion_C");
            builder.Append("ompleta], T1.Producto_Nombre, T1.Producto_Peso, T1.[Producto.Requiere_Talle], T1");
            builder.Append(".[Producto.Cambiar_Desc], T1.[Producto.Cambiar_Precio], T1.[Producto.Usa_Lote], ");
            builder.Append("T1.[Producto.Stock_A_Nivel_Producto], T1.[Producto.Contabiliza_Stock_Defecto], T");
            builder.Append("1.Producto_Temporalidad, T1.[Producto.ID_Producto_Sustituto], T1.[Producto.ID_Ta");
            builder.Append("lleria_Producto], T1.[Producto.ID_Temporada], T1.[Producto.ID_Tipo_Producto], T1");
            builder.Append(".[Producto.ID_Unidad_Gestion], T1.[Producto.ID_Unidad_Medida], T1.[Producto.ID_U");
            builder.Append("nidad_Vta_Defecto], T1.[Producto.ID_Unidad_Stock_Defecto], T1.[Producto.ID_Image");
            builder.Append("n_Principal], T1.[Producto.ID_Curva_Talles], T1.[Producto.Temporada_A_Nivel_Prod");
            builder.Append("ucto], T1.[Producto.Usr_Creacion], T1.[Producto.Fecha_Creacion], T1.[Producto.Us");
            builder.Append("r_Modificacion], T1.[Producto.Fecha_Modificacion], T1.[Producto.Row_Version], T1");
            builder.Append(".Producto_Dato1, T1.Producto_Dato2, T1.Producto_Dato3, T1.Producto_Dato4, T1.Pro");
            builder.Append("ducto_Dato5, T1.Producto_Dato6, T1.Producto_Borrado)\r\n    FROM (\r\n        SELECT");
            builder.Append(" \r\n            T.IDProducto AS [Producto.ID_Producto], \r\n            T.CodigoOri");
            builder.Append("gen AS [Producto.Codigo_Origen], \r\n            T.CodigoInterno AS [Producto.Codi");
            builder.Append("go_Interno], \r\n            T.DatosTecnicos AS [Producto.Datos_Tecnicos], \r\n     ");
            builder.Append("       T.Descripcion AS Producto_Descripcion, \r\n            T.DescripcionAbrevia");
            builder.Append("da AS [Producto.Descripcion_Abreviada], \r\n            T.DescripcionOrigen AS [Pr");
            builder.Append("oducto.Descripcion_Origen], \r\n            T.DescripcionCompleta AS [Producto.Des");
            builder.Append("cripcion_Completa], \r\n            T.Nombre AS Producto_Nombre, \r\n            T.P");
            builder.Append("eso AS Producto_Peso, \r\n            T.RequiereTalle AS [Producto.Requiere_Talle]");
            // CambiarDescripcion maps to the shorter store name Cambiar_Desc. Searching for the
            // conceptual name will not find the store column.
            builder.Append(", \r\n            T.CambiarDescripcion AS [Producto.Cambiar_Desc], \r\n            T");
            builder.Append(".CambiarPrecio AS [Producto.Cambiar_Precio], \r\n            T.UsaLote AS [Product");
            builder.Append("o.Usa_Lote], \r\n            T.StockANivelProducto AS [Producto.Stock_A_Nivel_Prod");
            builder.Append("ucto], \r\n            T.ContabilizaStockDefecto AS [Producto.Contabiliza_Stock_De");
            // The conceptual property tTemporalidad feeds Producto_Temporalidad. As with tEstado
            // in the loan view, the leading "t" is dropped only through this alias.
            builder.Append("fecto], \r\n            T.tTemporalidad AS Producto_Temporalidad, \r\n            T.");
            builder.Append("IDProductoSustituto AS [Producto.ID_Producto_Sustituto], \r\n            T.IDTalle");
            // IDTalleria feeds ID_Talleria_Producto. Here the store name is longer than the
            // conceptual one, the reverse of the Cambiar_Desc case.
            builder.Append("ria AS [Producto.ID_Talleria_Producto], \r\n            T.IDTemporada AS [Producto");
            builder.Append(".ID_Temporada], \r\n            T.IDTipoProducto AS [Producto.ID_Tipo_Producto], \r");
            builder.Append("\n            T.IDUnidadGestion AS [Producto.ID_Unidad_Gestion], \r\n            T.");
            builder.Append("IDUnidadMedida AS [Producto.ID_Unidad_Medida], \r\n            T.IDUnidadVtaDefect");
            builder.Append("o AS [Producto.ID_Unidad_Vta_Defecto], \r\n            T.IDUnidadStockDefecto AS [");
            builder.Append("Producto.ID_Unidad_Stock_Defecto], \r\n            T.IDImagenPrincipal AS [Product");
            builder.Append("o.ID_Imagen_Principal], \r\n            T.IDCurvaTalles AS [Producto.ID_Curva_Tall");
            builder.Append("es], \r\n            T.TemporadaANivelProducto AS [Producto.Temporada_A_Nivel_Prod");
            builder.Append("ucto], \r\n            T.UsrCreacion AS [Producto.Usr_Creacion], \r\n            T.F");
            builder.Append("echaCreacion AS [Producto.Fecha_Creacion], \r\n            T.UsrModificacion AS [P");
            builder.Append("roducto.Usr_Modificacion], \r\n            T.FechaModificacion AS [Producto.Fecha_");
            builder.Append("Modificacion], \r\n            T.RowVersion AS [Producto.Row_Version], \r\n         ");
            builder.Append("   T.Dato1 AS Producto_Dato1, \r\n            T.Dato2 AS Producto_Dato2, \r\n       ");
            builder.Append("     T.Dato3 AS Producto_Dato3, \r\n            T.Dato4 AS Producto_Dato4, \r\n     ");
            builder.Append("       T.Dato5 AS Producto_Dato5, \r\n            T.Dato6 AS Producto_Dato6, \r\n   ");
            // Borrado is carried into Producto_Borrado as it is. The view does not filter on it,
            // so rows of every Borrado value reach the store side.
            builder.Append("         T.Borrado AS Producto_Borrado, \r\n            True AS _from0\r\n        FR");
            builder.Append("OM MileLioEntities.ProductoSet AS T\r\n    ) AS T1");
            // Pairs the Producto query with its store extent key. The method is self-contained
            // like the others, so its position among the GetView methods does not affect its
            // result.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Producto", builder.ToString());
        }
    }
    #endregion
    
}

#pragma warning restore 1591
