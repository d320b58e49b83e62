/*
 * Supplies ready-made Entity SQL mapping views to the Entity Framework runtime through the
 * EntityViewContainer base. Each one covers a single store-side entity set. Each private
 * GetViewNNN method stands alone and returns a pair: the key names a set in
 * MileLioModelStoreContainer, and the value is a query that rebuilds that store type's rows from
 * one conceptual entity set, renaming each conceptual property to its store column. The methods
 * share no state, so they can be called in any order. Two of them assemble long queries with a
 * StringBuilder; the rest return a single verbatim literal. Warning CS1591 is disabled here so
 * that publicly visible members without XML documentation raise no warnings, and it is restored
 * after the namespace.
 */
#pragma warning disable 1591

namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    /// <summary>
    /// Represents a set of user generated mapping views to be loaded and consumed by runtime.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the Tarjeta_Fidelizacion store set. The key of the returned pair
        /// must spell the store container and set name exactly, because the runtime matches each
        /// view to its store set by that key.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView150()
        {
            // The capacity only presizes the buffer. If the appended text grows past it,
            // StringBuilder enlarges itself, so the number does not have to equal the final
            // length.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(2050);
            // The pieces are joined with no separators and split identifiers mid-word, for example
            // "[MileLioModel.St" here and "ore.Tarjeta_Fidelizacion]" next. An edit must keep the
            // joined text identical. The CRLF after "-- Constructing Tarjeta_Fidelizacion" is what
            // ends that Entity SQL line comment; without it, the constructor below would become
            // comment text.
            queryBuilder.Append("\r\n    SELECT VALUE -- Constructing Tarjeta_Fidelizacion\r\n        [MileLioModel.St");
            // Constructor arguments are positional. The T1 columns must stay in the same order as
            // the properties of the store type MileLioModel.Store.Tarjeta_Fidelizacion; swapping
            // two would put values in the wrong properties or fail type checking.
            queryBuilder.Append("ore.Tarjeta_Fidelizacion](T1.[Tarjeta_Fidelizacion.ID_Tarjeta_Fidelizacion], T1.");
            queryBuilder.Append("[Tarjeta_Fidelizacion.Nombre], T1.[Tarjeta_Fidelizacion.ID_Empresa], T1.[Tarjeta");
            queryBuilder.Append("_Fidelizacion.Tasa_Conversion_ML_Puntos], T1.[Tarjeta_Fidelizacion.Tasa_Conversi");
            queryBuilder.Append("on_Puntos_ML], T1.[Tarjeta_Fidelizacion.Usr_Creacion], T1.[Tarjeta_Fidelizacion.");
            queryBuilder.Append("Fecha_Creacion], T1.[Tarjeta_Fidelizacion.Usr_Modificacion], T1.[Tarjeta_Fideliz");
            queryBuilder.Append("acion.Fecha_Modificacion], T1.[Tarjeta_Fidelizacion.Row_Version], T1.[Tarjeta_Fi");
            queryBuilder.Append("delizacion.Dato1], T1.[Tarjeta_Fidelizacion.Dato2], T1.[Tarjeta_Fidelizacion.Dat");
            queryBuilder.Append("o3], T1.[Tarjeta_Fidelizacion.Dato4], T1.[Tarjeta_Fidelizacion.Dato5], T1.[Tarje");
            // The closing parenthesis ends the constructor call, and FROM opens a derived table
            // named T1. Its column aliases contain a dot, as in [Tarjeta_Fidelizacion.Borrado],
            // which is why every reference to them must be bracket-escaped.
            queryBuilder.Append("ta_Fidelizacion.Dato6], T1.[Tarjeta_Fidelizacion.Borrado])\r\n    FROM (\r\n        ");
            // Each conceptual property gets the bracketed alias the outer constructor reads, so
            // T.IDTarjetaFidelizacion becomes [Tarjeta_Fidelizacion.ID_Tarjeta_Fidelizacion]. An
            // alias and its reference must match character for character, or the view cannot be
            // resolved.
            queryBuilder.Append("SELECT \r\n            T.IDTarjetaFidelizacion AS [Tarjeta_Fidelizacion.ID_Tarjeta");
            queryBuilder.Append("_Fidelizacion], \r\n            T.Nombre AS [Tarjeta_Fidelizacion.Nombre], \r\n     ");
            queryBuilder.Append("       T.IDEmpresa AS [Tarjeta_Fidelizacion.ID_Empresa], \r\n            T.TasaCon");
            queryBuilder.Append("versionMLPuntos AS [Tarjeta_Fidelizacion.Tasa_Conversion_ML_Puntos], \r\n         ");
            queryBuilder.Append("   T.TasaConversionPuntosML AS [Tarjeta_Fidelizacion.Tasa_Conversion_Puntos_ML],");
            queryBuilder.Append(" \r\n            T.UsrCreacion AS [Tarjeta_Fidelizacion.Usr_Creacion], \r\n         ");
            queryBuilder.Append("   T.FechaCreacion AS [Tarjeta_Fidelizacion.Fecha_Creacion], \r\n            T.Usr");
            queryBuilder.Append("Modificacion AS [Tarjeta_Fidelizacion.Usr_Modificacion], \r\n            T.FechaMo");
            queryBuilder.Append("dificacion AS [Tarjeta_Fidelizacion.Fecha_Modificacion], \r\n            T.RowVers");
            queryBuilder.Append("ion AS [Tarjeta_Fidelizacion.Row_Version], \r\n            T.Dato1 AS [Tarjeta_Fid");
            queryBuilder.Append("elizacion.Dato1], \r\n            T.Dato2 AS [Tarjeta_Fidelizacion.Dato2], \r\n     ");
            queryBuilder.Append("       T.Dato3 AS [Tarjeta_Fidelizacion.Dato3], \r\n            T.Dato4 AS [Tarjet");
            queryBuilder.Append("a_Fidelizacion.Dato4], \r\n            T.Dato5 AS [Tarjeta_Fidelizacion.Dato5], \r\n");
            queryBuilder.Append("            T.Dato6 AS [Tarjeta_Fidelizacion.Dato6], \r\n            T.Borrado AS ");
            // The inner SELECT has no WHERE clause, so every entity in the source set produces
            // exactly one store row.
            queryBuilder.Append("[Tarjeta_Fidelizacion.Borrado], \r\n            True AS _from0\r\n        FROM IPoin");
            // This view and the Tipo_Documento view read from the IPointEntities container; the
            // other views in the file read from MileLioEntities.
            queryBuilder.Append("tEntities.TarjetaFidelizacionSet AS T\r\n    ) AS T1");
            // ToString produces the finished query. It is paired with the store set whose type the
            // query constructs.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tarjeta_Fidelizacion", queryBuilder.ToString());
        }
        /// <summary>
        /// Builds the view for the Temporada store set from TemporadaSet. Several aliases here are
        /// plain identifiers such as Temporada_Nombre and Temporada_Activo rather than bracketed
        /// dotted names. The outer constructor must refer to them in that same unbracketed form.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView151()
        {
            // The verbatim literal keeps real line breaks, and the first of them ends the "--
            // Constructing Temporada" comment before the constructor starts. Unlike most
            // neighbours, the store type ends with an Activo value taken from T.Activo instead of
            // a Borrado flag.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Temporada", @"
    SELECT VALUE -- Constructing Temporada
        [MileLioModel.Store.Temporada](T1.[Temporada.ID_Temporada], T1.Temporada_Nombre, T1.Temporada_Codigo, T1.[Temporada.Usr_Creacion], T1.[Temporada.Fecha_Creacion], T1.[Temporada.Usr_Modificacion], T1.[Temporada.Fecha_Modificacion], T1.[Temporada.Row_Version], T1.Temporada_Dato1, T1.Temporada_Dato2, T1.Temporada_Dato3, T1.Temporada_Dato4, T1.Temporada_Dato5, T1.Temporada_Dato6, T1.Temporada_Activo)
    FROM (
        SELECT 
            T.IDTemporada AS [Temporada.ID_Temporada], 
            T.Nombre AS Temporada_Nombre, 
            T.Codigo AS Temporada_Codigo, 
            T.UsrCreacion AS [Temporada.Usr_Creacion], 
            T.FechaCreacion AS [Temporada.Fecha_Creacion], 
            T.UsrModificacion AS [Temporada.Usr_Modificacion], 
            T.FechaModificacion AS [Temporada.Fecha_Modificacion], 
            T.RowVersion AS [Temporada.Row_Version], 
            T.Dato1 AS Temporada_Dato1, 
            T.Dato2 AS Temporada_Dato2, 
            T.Dato3 AS Temporada_Dato3, 
            T.Dato4 AS Temporada_Dato4, 
            T.Dato5 AS Temporada_Dato5, 
            T.Dato6 AS Temporada_Dato6, 
            T.Activo AS Temporada_Activo, 
            True AS _from0
        FROM MileLioEntities.TemporadaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Tipo_Asunto_Cliente view from TipoAsuntoClienteSet. It passes fifteen values
        /// one-to-one and changes only names, for example UsrCreacion becomes
        /// [Tipo_Asunto_Cliente.Usr_Creacion] and RowVersion becomes
        /// [Tipo_Asunto_Cliente.Row_Version].
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView152()
        {
            // The constructor's argument order must follow the property order of
            // MileLioModel.Store.Tipo_Asunto_Cliente. The inner alias order does not matter,
            // because the outer list picks columns by name.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Asunto_Cliente", @"
    SELECT VALUE -- Constructing Tipo_Asunto_Cliente
        [MileLioModel.Store.Tipo_Asunto_Cliente](T1.[Tipo_Asunto_Cliente.ID_Tipo_Asunto_Cliente], T1.[Tipo_Asunto_Cliente.Nombre], T1.[Tipo_Asunto_Cliente.Descripcion], T1.[Tipo_Asunto_Cliente.Usr_Creacion], T1.[Tipo_Asunto_Cliente.Fecha_Creacion], T1.[Tipo_Asunto_Cliente.Usr_Modificacion], T1.[Tipo_Asunto_Cliente.Fecha_Modificacion], T1.[Tipo_Asunto_Cliente.Row_Version], T1.[Tipo_Asunto_Cliente.Dato1], T1.[Tipo_Asunto_Cliente.Dato2], T1.[Tipo_Asunto_Cliente.Dato3], T1.[Tipo_Asunto_Cliente.Dato4], T1.[Tipo_Asunto_Cliente.Dato5], T1.[Tipo_Asunto_Cliente.Dato6], T1.[Tipo_Asunto_Cliente.Borrado])
    FROM (
        SELECT 
            T.IDTipoAsuntoCliente AS [Tipo_Asunto_Cliente.ID_Tipo_Asunto_Cliente], 
            T.Nombre AS [Tipo_Asunto_Cliente.Nombre], 
            T.Descripcion AS [Tipo_Asunto_Cliente.Descripcion], 
            T.UsrCreacion AS [Tipo_Asunto_Cliente.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Asunto_Cliente.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Asunto_Cliente.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Asunto_Cliente.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Asunto_Cliente.Row_Version], 
            T.Dato1 AS [Tipo_Asunto_Cliente.Dato1], 
            T.Dato2 AS [Tipo_Asunto_Cliente.Dato2], 
            T.Dato3 AS [Tipo_Asunto_Cliente.Dato3], 
            T.Dato4 AS [Tipo_Asunto_Cliente.Dato4], 
            T.Dato5 AS [Tipo_Asunto_Cliente.Dato5], 
            T.Dato6 AS [Tipo_Asunto_Cliente.Dato6], 
            T.Borrado AS [Tipo_Asunto_Cliente.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoAsuntoClienteSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Tipo_Carton view from TipoCartonSet with nineteen positional values. The
        /// dimensions Largo, Ancho and Altura keep their names. PesoCartonVacio is renamed to
        /// Peso_Carton_Vacio, and no value is converted in the query.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView153()
        {
            // Adding a column to this store type means adding both an inner alias and an outer
            // argument at the right position. Adding only one leaves the constructor with the
            // wrong number or kind of arguments.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Carton", @"
    SELECT VALUE -- Constructing Tipo_Carton
        [MileLioModel.Store.Tipo_Carton](T1.[Tipo_Carton.ID_Tipo_Carton], T1.[Tipo_Carton.Nombre], T1.[Tipo_Carton.Descripcion], T1.[Tipo_Carton.Largo], T1.[Tipo_Carton.Ancho], T1.[Tipo_Carton.Altura], T1.[Tipo_Carton.Peso_Carton_Vacio], T1.[Tipo_Carton.Usr_Creacion], T1.[Tipo_Carton.Fecha_Creacion], T1.[Tipo_Carton.Usr_Modificacion], T1.[Tipo_Carton.Fecha_Modificacion], T1.[Tipo_Carton.Row_Version], T1.[Tipo_Carton.Dato1], T1.[Tipo_Carton.Dato2], T1.[Tipo_Carton.Dato3], T1.[Tipo_Carton.Dato4], T1.[Tipo_Carton.Dato5], T1.[Tipo_Carton.Dato6], T1.[Tipo_Carton.Borrado])
    FROM (
        SELECT 
            T.IDTipoCarton AS [Tipo_Carton.ID_Tipo_Carton], 
            T.Nombre AS [Tipo_Carton.Nombre], 
            T.Descripcion AS [Tipo_Carton.Descripcion], 
            T.Largo AS [Tipo_Carton.Largo], 
            T.Ancho AS [Tipo_Carton.Ancho], 
            T.Altura AS [Tipo_Carton.Altura], 
            T.PesoCartonVacio AS [Tipo_Carton.Peso_Carton_Vacio], 
            T.UsrCreacion AS [Tipo_Carton.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Carton.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Carton.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Carton.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Carton.Row_Version], 
            T.Dato1 AS [Tipo_Carton.Dato1], 
            T.Dato2 AS [Tipo_Carton.Dato2], 
            T.Dato3 AS [Tipo_Carton.Dato3], 
            T.Dato4 AS [Tipo_Carton.Dato4], 
            T.Dato5 AS [Tipo_Carton.Dato5], 
            T.Dato6 AS [Tipo_Carton.Dato6], 
            T.Borrado AS [Tipo_Carton.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoCartonSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the widest view in the file, Tipo_Documento, from TipoDocumentoSet. Its
        /// forty-three constructor arguments are assembled from pieces rather than written as one
        /// literal.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView154()
        {
            // As above, 4525 is only an initial capacity and does not limit the length of the
            // query.
            System.Text.StringBuilder queryBuilder = new System.Text.StringBuilder(4525);
            // The store type's arguments start here and end at Tipo_Doc_Destino. Their order must
            // match the properties of MileLioModel.Store.Tipo_Documento, even where a piece
            // boundary splits a name such as "T" / "1.[Tipo_Documento.Codigo]".
            queryBuilder.Append("\r\n    SELECT VALUE -- Constructing Tipo_Documento\r\n        [MileLioModel.Store.Ti");
            queryBuilder.Append("po_Documento](T1.[Tipo_Documento.ID_Tipo_Documento], T1.[Tipo_Documento.Tipo], T");
            queryBuilder.Append("1.[Tipo_Documento.Codigo], T1.[Tipo_Documento.Nombre], T1.[Tipo_Documento.Intern");
            queryBuilder.Append("o_Sistema], T1.[Tipo_Documento.Admite_Cancelacion], T1.[Tipo_Documento.Calcula_I");
            queryBuilder.Append("mpuestos], T1.[Tipo_Documento.Genera_Asiento], T1.[Tipo_Documento.Mueve_Stock], ");
            queryBuilder.Append("T1.[Tipo_Documento.Ventas], T1.[Tipo_Documento.Prefijo], T1.[Tipo_Documento.Es_C");
            queryBuilder.Append("ontado], T1.[Tipo_Documento.Es_Devolucion], T1.[Tipo_Documento.ID_IImprimible], ");
            queryBuilder.Append("T1.[Tipo_Documento.ID_Reporte_Layout], T1.[Tipo_Documento.Cant_Vias_Imprimir], T");
            queryBuilder.Append("1.[Tipo_Documento.Cant_Lineas_Formulario], T1.[Tipo_Documento.PreImpreso_Correla");
            queryBuilder.Append("tivo], T1.[Tipo_Documento.Requiere_Factura], T1.[Tipo_Documento.Dias_Vencimiento");
            queryBuilder.Append("], T1.[Tipo_Documento.ID_Tipo_Movimiento_Stock], T1.[Tipo_Documento.ID_Tipo_Movi");
            queryBuilder.Append("miento_Stock1], T1.[Tipo_Documento.ID_Tipo_Movimiento_Caja], T1.[Tipo_Documento.");
            queryBuilder.Append("ID_Imagen_Menu], T1.[Tipo_Documento.Condicion_IVA], T1.[Tipo_Documento.Usr_Creac");
            queryBuilder.Append("ion], T1.[Tipo_Documento.Fecha_Creacion], T1.[Tipo_Documento.Usr_Modificacion], ");
            queryBuilder.Append("T1.[Tipo_Documento.Fecha_Modificacion], T1.[Tipo_Documento.Row_Version], T1.[Tip");
            queryBuilder.Append("o_Documento.Dato1], T1.[Tipo_Documento.Dato2], T1.[Tipo_Documento.Dato3], T1.[Ti");
            queryBuilder.Append("po_Documento.Dato4], T1.[Tipo_Documento.Dato5], T1.[Tipo_Documento.Dato6], T1.[T");
            queryBuilder.Append("ipo_Documento.Borrado], T1.[Tipo_Documento.Texto_Vias], T1.[Tipo_Documento.ID_Ti");
            queryBuilder.Append("po_Doc_Contra_Doc], T1.[Tipo_Documento.ID_Tipo_Doc_Generacion_Vale], T1.[Tipo_Do");
            queryBuilder.Append("cumento.Modo_Impresion], T1.[Tipo_Documento.Modo], T1.[Tipo_Documento.Tipo_Doc_D");
            // Inside the derived table, T.tTipo feeds [Tipo_Documento.Tipo]. Further down,
            // tCondicionIVA, tModoImpresion, tModo and tTipoDocDestino likewise lose the leading t
            // in their store aliases.
            queryBuilder.Append("estino])\r\n    FROM (\r\n        SELECT \r\n            T.IDTipoDocumento AS [Tipo_Do");
            queryBuilder.Append("cumento.ID_Tipo_Documento], \r\n            T.tTipo AS [Tipo_Documento.Tipo], \r\n  ");
            queryBuilder.Append("          T.Codigo AS [Tipo_Documento.Codigo], \r\n            T.Nombre AS [Tipo_D");
            queryBuilder.Append("ocumento.Nombre], \r\n            T.InternoSistema AS [Tipo_Documento.Interno_Sist");
            queryBuilder.Append("ema], \r\n            T.AdmiteCancelacion AS [Tipo_Documento.Admite_Cancelacion], ");
            queryBuilder.Append("\r\n            T.CalculaImpuestos AS [Tipo_Documento.Calcula_Impuestos], \r\n      ");
            queryBuilder.Append("      T.GeneraAsiento AS [Tipo_Documento.Genera_Asiento], \r\n            T.MueveS");
            queryBuilder.Append("tock AS [Tipo_Documento.Mueve_Stock], \r\n            T.Ventas AS [Tipo_Documento.");
            queryBuilder.Append("Ventas], \r\n            T.Prefijo AS [Tipo_Documento.Prefijo], \r\n            T.Es");
            queryBuilder.Append("Contado AS [Tipo_Documento.Es_Contado], \r\n            T.EsDevolucion AS [Tipo_Do");
            // ID_IImprimible has no conceptual source, so a typed null fills it and the column is
            // null in every row this view produces. The cast to Edm.Int64 gives the value a type
            // for the constructor argument, which a bare NULL would lack.
            queryBuilder.Append("cumento.Es_Devolucion], \r\n            CAST(NULL AS [Edm.Int64]) AS [Tipo_Documen");
            // ID_Reporte_Layout is the one conceptual property here that already carries
            // underscores. It maps to the store column of the same name.
            queryBuilder.Append("to.ID_IImprimible], \r\n            T.ID_Reporte_Layout AS [Tipo_Documento.ID_Repo");
            queryBuilder.Append("rte_Layout], \r\n            T.CantViasImprimir AS [Tipo_Documento.Cant_Vias_Impri");
            queryBuilder.Append("mir], \r\n            T.CantLineasFormulario AS [Tipo_Documento.Cant_Lineas_Formul");
            queryBuilder.Append("ario], \r\n            T.PreImpresoCorrelativo AS [Tipo_Documento.PreImpreso_Corre");
            queryBuilder.Append("lativo], \r\n            T.RequiereFactura AS [Tipo_Documento.Requiere_Factura], \r");
            queryBuilder.Append("\n            T.DiasVencimiento AS [Tipo_Documento.Dias_Vencimiento], \r\n         ");
            // The two stock movement columns differ only by position. IDTipoMovimientoStockSalida
            // goes to ID_Tipo_Movimiento_Stock and IDTipoMovimientoStockEntrada to
            // ID_Tipo_Movimiento_Stock1, so exchanging these aliases would silently swap the
            // values in every row.
            queryBuilder.Append("   T.IDTipoMovimientoStockSalida AS [Tipo_Documento.ID_Tipo_Movimiento_Stock], \r");
            queryBuilder.Append("\n            T.IDTipoMovimientoStockEntrada AS [Tipo_Documento.ID_Tipo_Movimient");
            queryBuilder.Append("o_Stock1], \r\n            T.IDTipoMovimientoCaja AS [Tipo_Documento.ID_Tipo_Movim");
            queryBuilder.Append("iento_Caja], \r\n            T.IDImagenMenu AS [Tipo_Documento.ID_Imagen_Menu], \r\n");
            queryBuilder.Append("            T.tCondicionIVA AS [Tipo_Documento.Condicion_IVA], \r\n            T.U");
            queryBuilder.Append("srCreacion AS [Tipo_Documento.Usr_Creacion], \r\n            T.FechaCreacion AS [T");
            queryBuilder.Append("ipo_Documento.Fecha_Creacion], \r\n            T.UsrModificacion AS [Tipo_Document");
            queryBuilder.Append("o.Usr_Modificacion], \r\n            T.FechaModificacion AS [Tipo_Documento.Fecha_");
            queryBuilder.Append("Modificacion], \r\n            T.RowVersion AS [Tipo_Documento.Row_Version], \r\n   ");
            queryBuilder.Append("         T.Dato1 AS [Tipo_Documento.Dato1], \r\n            T.Dato2 AS [Tipo_Docum");
            queryBuilder.Append("ento.Dato2], \r\n            T.Dato3 AS [Tipo_Documento.Dato3], \r\n            T.Da");
            queryBuilder.Append("to4 AS [Tipo_Documento.Dato4], \r\n            T.Dato5 AS [Tipo_Documento.Dato5], ");
            queryBuilder.Append("\r\n            T.Dato6 AS [Tipo_Documento.Dato6], \r\n            T.Borrado AS [Tip");
            queryBuilder.Append("o_Documento.Borrado], \r\n            T.TextoVias AS [Tipo_Documento.Texto_Vias], ");
            // IDTipoDocContraDoc and IDTipoDocGeneracionVale are copied as plain values. No join
            // or check against other sets happens inside this view.
            queryBuilder.Append("\r\n            T.IDTipoDocContraDoc AS [Tipo_Documento.ID_Tipo_Doc_Contra_Doc], \r");
            queryBuilder.Append("\n            T.IDTipoDocGeneracionVale AS [Tipo_Documento.ID_Tipo_Doc_Generacion");
            queryBuilder.Append("_Vale], \r\n            T.tModoImpresion AS [Tipo_Documento.Modo_Impresion], \r\n   ");
            queryBuilder.Append("         T.tModo AS [Tipo_Documento.Modo], \r\n            T.tTipoDocDestino AS [T");
            queryBuilder.Append("ipo_Documento.Tipo_Doc_Destino], \r\n            True AS _from0\r\n        FROM IPoi");
            // The source set comes from the IPointEntities container, read without a filter, so
            // each document type entity yields one store row.
            queryBuilder.Append("ntEntities.TipoDocumentoSet AS T\r\n    ) AS T1");
            // The key uses the Tipo_Documento set name, which must match the type constructed in
            // the query text.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento", queryBuilder.ToString());
        }
        /// <summary>
        /// Builds the Tipo_Documento_Identidad view from TipoDocumentoIdentidadSet. It uses the
        /// fifteen-value pattern, with Mascara in third position after Nombre.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView155()
        {
            // Each alias mirrors its conceptual property name with underscores added, for example
            // T.IDTipoDocumentoIdentidad becomes
            // [Tipo_Documento_Identidad.ID_Tipo_Documento_Identidad].
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento_Identidad", @"
    SELECT VALUE -- Constructing Tipo_Documento_Identidad
        [MileLioModel.Store.Tipo_Documento_Identidad](T1.[Tipo_Documento_Identidad.ID_Tipo_Documento_Identidad], T1.[Tipo_Documento_Identidad.Nombre], T1.[Tipo_Documento_Identidad.Mascara], T1.[Tipo_Documento_Identidad.Usr_Creacion], T1.[Tipo_Documento_Identidad.Fecha_Creacion], T1.[Tipo_Documento_Identidad.Usr_Modificacion], T1.[Tipo_Documento_Identidad.Fecha_Modificacion], T1.[Tipo_Documento_Identidad.Row_Version], T1.[Tipo_Documento_Identidad.Dato1], T1.[Tipo_Documento_Identidad.Dato2], T1.[Tipo_Documento_Identidad.Dato3], T1.[Tipo_Documento_Identidad.Dato4], T1.[Tipo_Documento_Identidad.Dato5], T1.[Tipo_Documento_Identidad.Dato6], T1.[Tipo_Documento_Identidad.Borrado])
    FROM (
        SELECT 
            T.IDTipoDocumentoIdentidad AS [Tipo_Documento_Identidad.ID_Tipo_Documento_Identidad], 
            T.Nombre AS [Tipo_Documento_Identidad.Nombre], 
            T.Mascara AS [Tipo_Documento_Identidad.Mascara], 
            T.UsrCreacion AS [Tipo_Documento_Identidad.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Documento_Identidad.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Documento_Identidad.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Documento_Identidad.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Documento_Identidad.Row_Version], 
            T.Dato1 AS [Tipo_Documento_Identidad.Dato1], 
            T.Dato2 AS [Tipo_Documento_Identidad.Dato2], 
            T.Dato3 AS [Tipo_Documento_Identidad.Dato3], 
            T.Dato4 AS [Tipo_Documento_Identidad.Dato4], 
            T.Dato5 AS [Tipo_Documento_Identidad.Dato5], 
            T.Dato6 AS [Tipo_Documento_Identidad.Dato6], 
            T.Borrado AS [Tipo_Documento_Identidad.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoDocumentoIdentidadSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Fills the Tipo_Documento_Usuario store set from ConfiguracionMenuPOSSet, so
        /// IDConfiguracionMenuPOS supplies the store key ID_Tipo_Documento_Usuario. This type has
        /// ten values and no Dato or Borrado columns.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView156()
        {
            // Row_Version comes before the audit columns here, unlike the other views. The
            // argument order follows this store type's own properties, not the shape used
            // elsewhere in the file.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Documento_Usuario", @"
    SELECT VALUE -- Constructing Tipo_Documento_Usuario
        [MileLioModel.Store.Tipo_Documento_Usuario](T1.[Tipo_Documento_Usuario.ID_Tipo_Documento_Usuario], T1.[Tipo_Documento_Usuario.ID_POS], T1.[Tipo_Documento_Usuario.ID_Tipo_Documento], T1.[Tipo_Documento_Usuario.ID_Moneda], T1.[Tipo_Documento_Usuario.Orden], T1.[Tipo_Documento_Usuario.Row_Version], T1.[Tipo_Documento_Usuario.Usr_Creacion], T1.[Tipo_Documento_Usuario.Fecha_Creacion], T1.[Tipo_Documento_Usuario.Usr_Modificacion], T1.[Tipo_Documento_Usuario.Fecha_Modificacion])
    FROM (
        SELECT 
            T.IDConfiguracionMenuPOS AS [Tipo_Documento_Usuario.ID_Tipo_Documento_Usuario], 
            T.IDPOS AS [Tipo_Documento_Usuario.ID_POS], 
            T.IDTipoDocumento AS [Tipo_Documento_Usuario.ID_Tipo_Documento], 
            T.IDMoneda AS [Tipo_Documento_Usuario.ID_Moneda], 
            T.Orden AS [Tipo_Documento_Usuario.Orden], 
            T.RowVersion AS [Tipo_Documento_Usuario.Row_Version], 
            T.UsrCreacion AS [Tipo_Documento_Usuario.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Documento_Usuario.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Documento_Usuario.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Documento_Usuario.Fecha_Modificacion], 
            True AS _from0
        FROM MileLioEntities.ConfiguracionMenuPOSSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Tipo_Empleado view from TipoEmpleadoSet with seventeen values. The last two
        /// rename HabilitadoControlHorario to CONTROL_HORARIO and PuedeSerVendedorFactura to
        /// VENDEDOR_FACTURA.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView157()
        {
            // The upper-case store names appear the same way in the alias and in the constructor
            // reference. Entity SQL matching is not meant to be relied on to reconcile different
            // spellings.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Empleado", @"
    SELECT VALUE -- Constructing Tipo_Empleado
        [MileLioModel.Store.Tipo_Empleado](T1.[Tipo_Empleado.ID_Tipo_Empleado], T1.[Tipo_Empleado.Nombre], T1.[Tipo_Empleado.Descripcion], T1.[Tipo_Empleado.Usr_Creacion], T1.[Tipo_Empleado.Fecha_Creacion], T1.[Tipo_Empleado.Usr_Modificacion], T1.[Tipo_Empleado.Fecha_Modificacion], T1.[Tipo_Empleado.Row_Version], T1.[Tipo_Empleado.Dato1], T1.[Tipo_Empleado.Dato2], T1.[Tipo_Empleado.Dato3], T1.[Tipo_Empleado.Dato4], T1.[Tipo_Empleado.Dato5], T1.[Tipo_Empleado.Dato6], T1.[Tipo_Empleado.Borrado], T1.[Tipo_Empleado.CONTROL_HORARIO], T1.[Tipo_Empleado.VENDEDOR_FACTURA])
    FROM (
        SELECT 
            T.IDTipoEmpleado AS [Tipo_Empleado.ID_Tipo_Empleado], 
            T.Nombre AS [Tipo_Empleado.Nombre], 
            T.Descripcion AS [Tipo_Empleado.Descripcion], 
            T.UsrCreacion AS [Tipo_Empleado.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Empleado.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Empleado.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Empleado.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Empleado.Row_Version], 
            T.Dato1 AS [Tipo_Empleado.Dato1], 
            T.Dato2 AS [Tipo_Empleado.Dato2], 
            T.Dato3 AS [Tipo_Empleado.Dato3], 
            T.Dato4 AS [Tipo_Empleado.Dato4], 
            T.Dato5 AS [Tipo_Empleado.Dato5], 
            T.Dato6 AS [Tipo_Empleado.Dato6], 
            T.Borrado AS [Tipo_Empleado.Borrado], 
            T.HabilitadoControlHorario AS [Tipo_Empleado.CONTROL_HORARIO], 
            T.PuedeSerVendedorFactura AS [Tipo_Empleado.VENDEDOR_FACTURA], 
            True AS _from0
        FROM MileLioEntities.TipoEmpleadoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Tipo_Falla view from TipoFallaSet with the same fifteen values as the
        /// Tipo_Asunto_Cliente view, renamed one-to-one.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<string, string> GetView158()
        {
            // As in every view here, the key's set name and the constructed store type share the
            // same name, Tipo_Falla.
            return new System.Collections.Generic.KeyValuePair<string, string>("MileLioModelStoreContainer.Tipo_Falla", @"
    SELECT VALUE -- Constructing Tipo_Falla
        [MileLioModel.Store.Tipo_Falla](T1.[Tipo_Falla.ID_Tipo_Falla], T1.[Tipo_Falla.Nombre], T1.[Tipo_Falla.Descripcion], T1.[Tipo_Falla.Usr_Creacion], T1.[Tipo_Falla.Fecha_Creacion], T1.[Tipo_Falla.Usr_Modificacion], T1.[Tipo_Falla.Fecha_Modificacion], T1.[Tipo_Falla.Row_Version], T1.[Tipo_Falla.Dato1], T1.[Tipo_Falla.Dato2], T1.[Tipo_Falla.Dato3], T1.[Tipo_Falla.Dato4], T1.[Tipo_Falla.Dato5], T1.[Tipo_Falla.Dato6], T1.[Tipo_Falla.Borrado])
    FROM (
        SELECT 
            T.IDTipoFalla AS [Tipo_Falla.ID_Tipo_Falla], 
            T.Nombre AS [Tipo_Falla.Nombre], 
            T.Descripcion AS [Tipo_Falla.Descripcion], 
            T.UsrCreacion AS [Tipo_Falla.Usr_Creacion], 
            T.FechaCreacion AS [Tipo_Falla.Fecha_Creacion], 
            T.UsrModificacion AS [Tipo_Falla.Usr_Modificacion], 
            T.FechaModificacion AS [Tipo_Falla.Fecha_Modificacion], 
            T.RowVersion AS [Tipo_Falla.Row_Version], 
            T.Dato1 AS [Tipo_Falla.Dato1], 
            T.Dato2 AS [Tipo_Falla.Dato2], 
            T.Dato3 AS [Tipo_Falla.Dato3], 
            T.Dato4 AS [Tipo_Falla.Dato4], 
            T.Dato5 AS [Tipo_Falla.Dato5], 
            T.Dato6 AS [Tipo_Falla.Dato6], 
            T.Borrado AS [Tipo_Falla.Borrado], 
            True AS _from0
        FROM MileLioEntities.TipoFallaSet AS T
    ) AS T1");
        }
    }
}

#pragma warning restore 1591
