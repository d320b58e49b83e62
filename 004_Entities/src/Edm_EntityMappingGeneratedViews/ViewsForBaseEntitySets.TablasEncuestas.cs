/*
 * Supplies Entity SQL views that tell Entity Framework how to rebuild rows of store tables from
 * entities in the MileLioEntities conceptual container. Each private GetViewNN method returns a
 * pair. The key names a store entity set in MileLioModelStoreContainer, and the value is a query
 * that reads one conceptual entity set and feeds its properties into that store type's
 * constructor. The methods share no state and can be called in any order, and each builds its text
 * afresh on every call. The purchase invoice view is the only one here that picks a derived type
 * out of a shared set; every other view copies a whole set one entity per row.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System.Data.Mapping;
    using System.Collections.Generic;
    using System.Text;
    
    /// <summary>
    /// Represents a mapping between model and storage.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for the C_Factura_Compra table from DocumentoSet. That set is typed on a
        /// document base type, and FacturaCompra derives from it. Only FacturaCompra entities
        /// produce rows, so documents of other types in the same set never reach this table.
        /// </summary>
        private KeyValuePair<string, string> GetView47()
        {
            // The capacity only sizes the builder's first buffer. If the appended text is longer,
            // the builder grows, so changing 4788 affects allocation but never the returned
            // string.
            StringBuilder builder = new StringBuilder(4788);
            // ID_Documento is read straight from T because the key lives on the base type, while
            // every other column needs TREAT to reach FacturaCompra properties. The WHERE clause
            // with ONLY keeps entities whose exact type is FacturaCompra and drops types derived
            // from it. Because of that filter, TREAT always succeeds here and never turns a row's
            // values into nulls. The constant _from0 column is selected for every row but the
            // outer constructor does not read it.
            builder.Append(@"
    SELECT VALUE -- Constructing C_Factura_Compra
        [MileLioModel.Store.C_Factura_Compra](T1.[C_Factura_Compra.ID_Documento], T1.[C_Factura_Compra.Monto], T1.[C_Factura_Compra.Total_Impuestos], T1.[C_Factura_Compra.Total_Descuentos], T1.[C_Factura_Compra.Total_Final_Iva_Incl], T1.[C_Factura_Compra.Importe_Pendiente], T1.[C_Factura_Compra.Redondeo], T1.[C_Factura_Compra.Recargo], T1.[C_Factura_Compra.Descuento1], T1.[C_Factura_Compra.Descuento2], T1.[C_Factura_Compra.Descuento3], T1.[C_Factura_Compra.Ptaje_Total_Dto], T1.[C_Factura_Compra.ID_Sucursal_Imputacion], T1.[C_Factura_Compra.ID_Proveedor], T1.[C_Factura_Compra.ID_Cliente], T1.[C_Factura_Compra.Aprobada], T1.[C_Factura_Compra.Emisor_Num_Reg_Impositivo], T1.[C_Factura_Compra.Emisor_Empresa], T1.[C_Factura_Compra.Emisor_Direccion], T1.[C_Factura_Compra.Observaciones], T1.[C_Factura_Compra.Fecha_Vencimiento], T1.[C_Factura_Compra.ID_Usuario_Cajero], T1.[C_Factura_Compra.ID_Usuario_Recepcion], T1.[C_Factura_Compra.ID_Orden_Compra], T1.[C_Factura_Compra.Valor_Cotizacion], T1.[C_Factura_Compra.Cotizacion_USD], T1.[C_Factura_Compra.ID_ARQUEO_APERTURA], T1.[C_Factura_Compra.Serie_Factura_Anulacion], T1.[C_Factura_Compra.Numero_Factura_Anulacion], T1.[C_Factura_Compra.ID_TERMINO_PAGO], T1.[C_Factura_Compra.ACTIVE_FOR_REPLICATION])
    FROM (
        SELECT 
            T.IDDocumento AS [C_Factura_Compra.ID_Documento], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Monto AS [C_Factura_Compra.Monto], 
            TREAT(T AS [MileLioModel.FacturaCompra]).TotalImpuestos AS [C_Factura_Compra.Total_Impuestos], 
            TREAT(T AS [MileLioModel.FacturaCompra]).TotalDescuentos AS [C_Factura_Compra.Total_Descuentos], 
            TREAT(T AS [MileLioModel.FacturaCompra]).TotalFinalIvaIncl AS [C_Factura_Compra.Total_Final_Iva_Incl], 
            TREAT(T AS [MileLioModel.FacturaCompra]).ImportePendiente AS [C_Factura_Compra.Importe_Pendiente], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Redondeo AS [C_Factura_Compra.Redondeo], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Recargo AS [C_Factura_Compra.Recargo], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Descuento1 AS [C_Factura_Compra.Descuento1], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Descuento2 AS [C_Factura_Compra.Descuento2], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Descuento3 AS [C_Factura_Compra.Descuento3], 
            TREAT(T AS [MileLioModel.FacturaCompra]).PtajeTotalDto AS [C_Factura_Compra.Ptaje_Total_Dto], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDSucursalImputacion AS [C_Factura_Compra.ID_Sucursal_Imputacion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDProveedor AS [C_Factura_Compra.ID_Proveedor], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDCliente AS [C_Factura_Compra.ID_Cliente], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Aprobada AS [C_Factura_Compra.Aprobada], 
            TREAT(T AS [MileLioModel.FacturaCompra]).EmisorNumRegImpositivo AS [C_Factura_Compra.Emisor_Num_Reg_Impositivo], 
            TREAT(T AS [MileLioModel.FacturaCompra]).EmisorEmpresa AS [C_Factura_Compra.Emisor_Empresa], 
            TREAT(T AS [MileLioModel.FacturaCompra]).EmisorDireccion AS [C_Factura_Compra.Emisor_Direccion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).Observaciones AS [C_Factura_Compra.Observaciones], 
            TREAT(T AS [MileLioModel.FacturaCompra]).FechaVencimiento AS [C_Factura_Compra.Fecha_Vencimiento], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDUsuarioCajero AS [C_Factura_Compra.ID_Usuario_Cajero], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDUsuarioRecepcion AS [C_Factura_Compra.ID_Usuario_Recepcion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDOrdenCompra AS [C_Factura_Compra.ID_Orden_Compra], 
            TREAT(T AS [MileLioModel.FacturaCompra]).ValorCotizacion AS [C_Factura_Compra.Valor_Cotizacion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).CotizacionUSD AS [C_Factura_Compra.Cotizacion_USD], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDArqueoApertura AS [C_Factura_Compra.ID_ARQUEO_APERTURA], 
            TREAT(T AS [MileLioModel.FacturaCompra]).FacturaAnulacionSerie AS [C_Factura_Compra.Serie_Factura_Anulacion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).FacturaAnulacionNumero AS [C_Factura_Compra.Numero_Factura_Anulacion], 
            TREAT(T AS [MileLioModel.FacturaCompra]).IDTerminoPago AS [C_Factura_Compra.ID_TERMINO_PAGO], 
            TREAT(T AS [MileLioModel.FacturaCompra]).ActiveForReplication AS [C_Factura_Compra.ACTIVE_FOR_REPLICATION], 
            True AS _from0
        FROM MileLioEntities.DocumentoSet AS T
        WHERE T IS OF (ONLY [MileLioModel.FacturaCompra])
    ) AS T1");
            // The key must be the store entity set that the query constructs. Pairing this text
            // with another set's name would make that table be filled with C_Factura_Compra
            // columns.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.C_Factura_Compra", builder.ToString());
        }
        /// <summary>
        /// Builds the Documento_Formulario view from DocumentoFormularioSet with no filter, so each
        /// entity in the set yields exactly one row. Note that the store column ID_Impresora is
        /// filled from the IDFormulario property.
        /// </summary>
        private KeyValuePair<string, string> GetView48()
        {
            // Preallocates 2313 characters. This is a sizing hint only and has no effect on the
            // query text.
            StringBuilder builder = new StringBuilder(2313);
            // Store type constructors in Entity SQL take their arguments by position. The order of
            // the T1 columns in the outer list, not their aliases, therefore decides which store
            // column gets each value. The aliases only link the inner SELECT to that list, so a
            // column reordered in one place must be reordered in both to keep values in the right
            // columns.
            builder.Append(@"
    SELECT VALUE -- Constructing Documento_Formulario
        [MileLioModel.Store.Documento_Formulario](T1.[Documento_Formulario.ID_Documento_Formulario], T1.[Documento_Formulario.ID_Documento], T1.[Documento_Formulario.Nro_Via], T1.[Documento_Formulario.Nro_Hoja], T1.[Documento_Formulario.Total_Monto], T1.[Documento_Formulario.Serie_Pre_Imp], T1.[Documento_Formulario.Numero_Pre_Imp], T1.[Documento_Formulario.Usr_Creacion], T1.[Documento_Formulario.Fecha_Creacion], T1.[Documento_Formulario.Usr_Modificacion], T1.[Documento_Formulario.Fecha_Modificacion], T1.[Documento_Formulario.ID_Impresora], T1.[Documento_Formulario.Renumerando], T1.[Documento_Formulario.Dato1], T1.[Documento_Formulario.Dato2], T1.[Documento_Formulario.Dato3], T1.[Documento_Formulario.Dato4], T1.[Documento_Formulario.Dato5], T1.[Documento_Formulario.Dato6], T1.[Documento_Formulario.Row_Version])
    FROM (
        SELECT 
            T.IDDocumentoFormulario AS [Documento_Formulario.ID_Documento_Formulario], 
            T.IDDocumento AS [Documento_Formulario.ID_Documento], 
            T.NroVia AS [Documento_Formulario.Nro_Via], 
            T.NroHoja AS [Documento_Formulario.Nro_Hoja], 
            T.TotalMonto AS [Documento_Formulario.Total_Monto], 
            T.SeriePreImp AS [Documento_Formulario.Serie_Pre_Imp], 
            T.NumeroPreImp AS [Documento_Formulario.Numero_Pre_Imp], 
            T.UsrCreacion AS [Documento_Formulario.Usr_Creacion], 
            T.FechaCreacion AS [Documento_Formulario.Fecha_Creacion], 
            T.UsrModificacion AS [Documento_Formulario.Usr_Modificacion], 
            T.FechaModificacion AS [Documento_Formulario.Fecha_Modificacion], 
            T.IDFormulario AS [Documento_Formulario.ID_Impresora], 
            T.Renumerando AS [Documento_Formulario.Renumerando], 
            T.Dato1 AS [Documento_Formulario.Dato1], 
            T.Dato2 AS [Documento_Formulario.Dato2], 
            T.Dato3 AS [Documento_Formulario.Dato3], 
            T.Dato4 AS [Documento_Formulario.Dato4], 
            T.Dato5 AS [Documento_Formulario.Dato5], 
            T.Dato6 AS [Documento_Formulario.Dato6], 
            T.RowVersion AS [Documento_Formulario.Row_Version], 
            True AS _from0
        FROM MileLioEntities.DocumentoFormularioSet AS T
    ) AS T1");
            // Uses the same key scheme as the other views: the container name, a dot, then the
            // store table name matching the type constructed above.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Documento_Formulario", builder.ToString());
        }
        /// <summary>
        /// Builds the Empresa view from EmpresaSet, one row per entity, with 34 constructor
        /// arguments. Columns such as Tipo_Calculo_Cuota_Vendedores and
        /// Tipo_Documento_Reg_Impositivo_Default come from properties prefixed with a lowercase t.
        /// Their names differ from the column names, so a search by column name will not find them.
        /// </summary>
        private KeyValuePair<string, string> GetView49()
        {
            // Preallocates 3166 characters for the Empresa query. Text longer than that still
            // works because the builder expands.
            StringBuilder builder = new StringBuilder(3166);
            // Aliases that contain a dot, such as [Empresa.Razon_Social], must be bracketed to be
            // read as one identifier. Plain ones such as Empresa_Codigo need no brackets. Both
            // kinds are referenced in the outer list exactly as they are written here, so renaming
            // an alias means editing both places.
            builder.Append(@"
    SELECT VALUE -- Constructing Empresa
        [MileLioModel.Store.Empresa](T1.[Empresa.ID_Empresa], T1.Empresa_Codigo, T1.Empresa_Nombre, T1.[Empresa.Razon_Social], T1.[Empresa.Nro_Reg_Impositivo], T1.Empresa_Descripcion, T1.[Empresa.Es_Franquicia], T1.[Empresa.Usa_Presupuesto_Liquidacion], T1.[Empresa.Tipo_Calculo_Cuota_Vendedores], T1.[Empresa.ID_Direccion], T1.[Empresa.ID_Lista_Precio_Val_Saldos], T1.[Empresa.ID_Grupo_Comercial], T1.[Empresa.ID_Imagen], T1.[Empresa.ID_Moneda_Local], T1.[Empresa.ID_ImpuestoIVA], T1.[Empresa.Impl_Gadget_Cotizaciones], T1.[Empresa.Cod_Valid_TC], T1.[Empresa.ID_Pais], T1.[Empresa.MARKUP_OBJETIVO], T1.[Empresa.Usr_Creacion], T1.[Empresa.Fecha_Creacion], T1.[Empresa.Usr_Modificacion], T1.[Empresa.Fecha_Modificacion], T1.[Empresa.Row_Version], T1.Empresa_Dato1, T1.Empresa_Dato2, T1.Empresa_Dato3, T1.Empresa_Dato4, T1.Empresa_Dato5, T1.Empresa_Dato6, T1.Empresa_Borrado, T1.[Empresa.Tipo_Documento_Reg_Impositivo_Default], T1.[Empresa.ID_Tipo_Documento_Id_Default], T1.[Empresa.ID_Termino_Pago_Default])
    FROM (
        SELECT 
            T.IDEmpresa AS [Empresa.ID_Empresa], 
            T.Codigo AS Empresa_Codigo, 
            T.Nombre AS Empresa_Nombre, 
            T.RazonSocial AS [Empresa.Razon_Social], 
            T.NroRegImpositivo AS [Empresa.Nro_Reg_Impositivo], 
            T.Descripcion AS Empresa_Descripcion, 
            T.EsFranquicia AS [Empresa.Es_Franquicia], 
            T.UsaPresupuestoLiquidacion AS [Empresa.Usa_Presupuesto_Liquidacion], 
            T.tTipoCalculoCuotaVendedores AS [Empresa.Tipo_Calculo_Cuota_Vendedores], 
            T.IDDireccion AS [Empresa.ID_Direccion], 
            T.IDListaPrecioValSaldos AS [Empresa.ID_Lista_Precio_Val_Saldos], 
            T.IDGrupoComercial AS [Empresa.ID_Grupo_Comercial], 
            T.IDImagen AS [Empresa.ID_Imagen], 
            T.IDMonedaLocal AS [Empresa.ID_Moneda_Local], 
            T.IDImpuestoIVA AS [Empresa.ID_ImpuestoIVA], 
            T.ImplGadgetCotizaciones AS [Empresa.Impl_Gadget_Cotizaciones], 
            T.CodigoValidacionTC AS [Empresa.Cod_Valid_TC], 
            T.IDPais AS [Empresa.ID_Pais], 
            T.MarkupObjetivo AS [Empresa.MARKUP_OBJETIVO], 
            T.UsrCreacion AS [Empresa.Usr_Creacion], 
            T.FechaCreacion AS [Empresa.Fecha_Creacion], 
            T.UsrModificacion AS [Empresa.Usr_Modificacion], 
            T.FechaModificacion AS [Empresa.Fecha_Modificacion], 
            T.RowVersion AS [Empresa.Row_Version], 
            T.Dato1 AS Empresa_Dato1, 
            T.Dato2 AS Empresa_Dato2, 
            T.Dato3 AS Empresa_Dato3, 
            T.Dato4 AS Empresa_Dato4, 
            T.Dato5 AS Empresa_Dato5, 
            T.Dato6 AS Empresa_Dato6, 
            T.Borrado AS Empresa_Borrado, 
            T.tTipoDocumentoRegImpositivoDefault AS [Empresa.Tipo_Documento_Reg_Impositivo_Default], 
            T.IDTipoDocumentoIdentidadDefault AS [Empresa.ID_Tipo_Documento_Id_Default], 
            T.IDTerminoPagoDefault AS [Empresa.ID_Termino_Pago_Default], 
            True AS _from0
        FROM MileLioEntities.EmpresaSet AS T
    ) AS T1");
            // The key ends in Empresa to match the store type built by the query. Mismatching the
            // two would pair this text with the wrong table.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Empresa", builder.ToString());
        }
        /// <summary>
        /// Builds the Encuesta view from EncuestaSet with no filter, one row per entity and ten
        /// columns. It returns the verbatim literal directly instead of using a StringBuilder. The
        /// resulting pair has the same shape as in the methods above.
        /// </summary>
        private KeyValuePair<string, string> GetView50()
        {
            // Nombre, Descripcion and Fecha get plain aliases while the rest are bracketed dotted
            // names. As elsewhere, the position in the constructor list is what binds each value
            // to its store column.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta", @"
    SELECT VALUE -- Constructing Encuesta
        [MileLioModel.Store.Encuesta](T1.[Encuesta.ID_Encuesta], T1.[Encuesta.Por_Producto], T1.Encuesta_Nombre, T1.Encuesta_Descripcion, T1.Encuesta_Fecha, T1.[Encuesta.Usr_Creacion], T1.[Encuesta.Fecha_Creacion], T1.[Encuesta.Usr_Modificacion], T1.[Encuesta.Fecha_Modificacion], T1.[Encuesta.Row_Version])
    FROM (
        SELECT 
            T.IDEncuesta AS [Encuesta.ID_Encuesta], 
            T.PorProducto AS [Encuesta.Por_Producto], 
            T.Nombre AS Encuesta_Nombre, 
            T.Descripcion AS Encuesta_Descripcion, 
            T.Fecha AS Encuesta_Fecha, 
            T.UsrCreacion AS [Encuesta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Encuesta_Preg_Respuesta view from EncuestaPregRespuestaSet, one row per
        /// entity. The entity's IDTipoPregunta property fills the ID_Enc_Tipo_Pregunta column,
        /// which ties each answer option to a question type.
        /// </summary>
        private KeyValuePair<string, string> GetView51()
        {
            // Nine columns are passed, ending with Row_Version taken from the RowVersion property,
            // in the same position as in the other Encuesta tables.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Preg_Respuesta", @"
    SELECT VALUE -- Constructing Encuesta_Preg_Respuesta
        [MileLioModel.Store.Encuesta_Preg_Respuesta](T1.[Encuesta_Preg_Respuesta.ID_Enc_Preg_Respuesta], T1.[Encuesta_Preg_Respuesta.Valor], T1.[Encuesta_Preg_Respuesta.Orden], T1.[Encuesta_Preg_Respuesta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Preg_Respuesta.Usr_Creacion], T1.[Encuesta_Preg_Respuesta.Fecha_Creacion], T1.[Encuesta_Preg_Respuesta.Usr_Modificacion], T1.[Encuesta_Preg_Respuesta.Fecha_Modificacion], T1.[Encuesta_Preg_Respuesta.Row_Version])
    FROM (
        SELECT 
            T.IDEncPregRespuesta AS [Encuesta_Preg_Respuesta.ID_Enc_Preg_Respuesta], 
            T.Valor AS [Encuesta_Preg_Respuesta.Valor], 
            T.Orden AS [Encuesta_Preg_Respuesta.Orden], 
            T.IDTipoPregunta AS [Encuesta_Preg_Respuesta.ID_Enc_Tipo_Pregunta], 
            T.UsrCreacion AS [Encuesta_Preg_Respuesta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Preg_Respuesta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Preg_Respuesta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Preg_Respuesta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Preg_Respuesta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaPregRespuestaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Encuesta_Pregunta view from EncuestaPreguntaSet, one row per entity. Each
        /// question row carries two foreign key columns: ID_Enc_Tipo_Pregunta from IDTipoPregunta
        /// and ID_Encuesta from IDEncuesta.
        /// </summary>
        private KeyValuePair<string, string> GetView52()
        {
            // ID_Enc_Tipo_Pregunta precedes ID_Encuesta in the constructor list. Because binding
            // is positional, swapping these two lines in only one of the two lists would store
            // each value in the other column.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Pregunta", @"
    SELECT VALUE -- Constructing Encuesta_Pregunta
        [MileLioModel.Store.Encuesta_Pregunta](T1.[Encuesta_Pregunta.ID_Enc_Pregunta], T1.[Encuesta_Pregunta.Pregunta], T1.[Encuesta_Pregunta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Pregunta.ID_Encuesta], T1.[Encuesta_Pregunta.Usr_Creacion], T1.[Encuesta_Pregunta.Fecha_Creacion], T1.[Encuesta_Pregunta.Usr_Modificacion], T1.[Encuesta_Pregunta.Fecha_Modificacion], T1.[Encuesta_Pregunta.Row_Version])
    FROM (
        SELECT 
            T.IDEncPregunta AS [Encuesta_Pregunta.ID_Enc_Pregunta], 
            T.Pregunta AS [Encuesta_Pregunta.Pregunta], 
            T.IDTipoPregunta AS [Encuesta_Pregunta.ID_Enc_Tipo_Pregunta], 
            T.IDEncuesta AS [Encuesta_Pregunta.ID_Encuesta], 
            T.UsrCreacion AS [Encuesta_Pregunta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Pregunta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Pregunta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Pregunta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Pregunta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaPreguntaSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Encuesta_Result_Preg view from EncuestaResultPregSet, one row per entity. The
        /// entity uses short names that map to longer column names: IDResultado to
        /// ID_Enc_Resultado, IDPregunta to ID_Enc_Pregunta, IDRespuesta to ID_Enc_Preg_Respuesta,
        /// and IDProducto to ID_Producto.
        /// </summary>
        private KeyValuePair<string, string> GetView53()
        {
            // Eleven columns in total. Comentarios sits between the four ID columns and the audit
            // columns, matching its slot in the outer constructor list.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Result_Preg", @"
    SELECT VALUE -- Constructing Encuesta_Result_Preg
        [MileLioModel.Store.Encuesta_Result_Preg](T1.[Encuesta_Result_Preg.ID_Enc_Result_Preg], T1.[Encuesta_Result_Preg.ID_Enc_Resultado], T1.[Encuesta_Result_Preg.ID_Enc_Pregunta], T1.[Encuesta_Result_Preg.ID_Enc_Preg_Respuesta], T1.[Encuesta_Result_Preg.ID_Producto], T1.[Encuesta_Result_Preg.Comentarios], T1.[Encuesta_Result_Preg.Usr_Creacion], T1.[Encuesta_Result_Preg.Fecha_Creacion], T1.[Encuesta_Result_Preg.Usr_Modificacion], T1.[Encuesta_Result_Preg.Fecha_Modificacion], T1.[Encuesta_Result_Preg.Row_Version])
    FROM (
        SELECT 
            T.IDEncResultPreg AS [Encuesta_Result_Preg.ID_Enc_Result_Preg], 
            T.IDResultado AS [Encuesta_Result_Preg.ID_Enc_Resultado], 
            T.IDPregunta AS [Encuesta_Result_Preg.ID_Enc_Pregunta], 
            T.IDRespuesta AS [Encuesta_Result_Preg.ID_Enc_Preg_Respuesta], 
            T.IDProducto AS [Encuesta_Result_Preg.ID_Producto], 
            T.Comentarios AS [Encuesta_Result_Preg.Comentarios], 
            T.UsrCreacion AS [Encuesta_Result_Preg.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Result_Preg.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Result_Preg.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Result_Preg.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Result_Preg.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaResultPregSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Encuesta_Resultado view from EncuestaResultadoSet, one row per entity.
        /// Besides its key, each row holds the survey, user and branch IDs, a Fecha and the
        /// Finalizada value, followed by the shared audit and row version columns.
        /// </summary>
        private KeyValuePair<string, string> GetView54()
        {
            // Fecha and Finalizada come fifth and sixth, before Usr_Creacion. Inserting a column
            // means placing it at the matching position in both the inner SELECT and the outer
            // constructor list.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Resultado", @"
    SELECT VALUE -- Constructing Encuesta_Resultado
        [MileLioModel.Store.Encuesta_Resultado](T1.[Encuesta_Resultado.ID_Enc_Resultado], T1.[Encuesta_Resultado.ID_Encuesta], T1.[Encuesta_Resultado.ID_Usuario], T1.[Encuesta_Resultado.ID_Sucursal], T1.[Encuesta_Resultado.Fecha], T1.[Encuesta_Resultado.Finalizada], T1.[Encuesta_Resultado.Usr_Creacion], T1.[Encuesta_Resultado.Fecha_Creacion], T1.[Encuesta_Resultado.Usr_Modificacion], T1.[Encuesta_Resultado.Fecha_Modificacion], T1.[Encuesta_Resultado.Row_Version])
    FROM (
        SELECT 
            T.IDEncResultado AS [Encuesta_Resultado.ID_Enc_Resultado], 
            T.IDEncuesta AS [Encuesta_Resultado.ID_Encuesta], 
            T.IDUsuario AS [Encuesta_Resultado.ID_Usuario], 
            T.IDSucursal AS [Encuesta_Resultado.ID_Sucursal], 
            T.Fecha AS [Encuesta_Resultado.Fecha], 
            T.Finalizada AS [Encuesta_Resultado.Finalizada], 
            T.UsrCreacion AS [Encuesta_Resultado.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Resultado.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Resultado.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Resultado.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Resultado.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaResultadoSet AS T
    ) AS T1");
        }
        /// <summary>
        /// Builds the Encuesta_Tipo_Pregunta view from EncuestaTipoPreguntaSet, one row per entity.
        /// With seven columns it is the smallest here: the key, Tipo, and the five audit and row
        /// version columns.
        /// </summary>
        private KeyValuePair<string, string> GetView55()
        {
            // ID_Enc_Tipo_Pregunta is the same column name that the Encuesta_Pregunta and
            // Encuesta_Preg_Respuesta views fill from their IDTipoPregunta properties.
            return new KeyValuePair<string, string>("MileLioModelStoreContainer.Encuesta_Tipo_Pregunta", @"
    SELECT VALUE -- Constructing Encuesta_Tipo_Pregunta
        [MileLioModel.Store.Encuesta_Tipo_Pregunta](T1.[Encuesta_Tipo_Pregunta.ID_Enc_Tipo_Pregunta], T1.[Encuesta_Tipo_Pregunta.Tipo], T1.[Encuesta_Tipo_Pregunta.Usr_Creacion], T1.[Encuesta_Tipo_Pregunta.Fecha_Creacion], T1.[Encuesta_Tipo_Pregunta.Usr_Modificacion], T1.[Encuesta_Tipo_Pregunta.Fecha_Modificacion], T1.[Encuesta_Tipo_Pregunta.Row_Version])
    FROM (
        SELECT 
            T.IDEncTipoPregunta AS [Encuesta_Tipo_Pregunta.ID_Enc_Tipo_Pregunta], 
            T.Tipo AS [Encuesta_Tipo_Pregunta.Tipo], 
            T.UsrCreacion AS [Encuesta_Tipo_Pregunta.Usr_Creacion], 
            T.FechaCreacion AS [Encuesta_Tipo_Pregunta.Fecha_Creacion], 
            T.UsrModificacion AS [Encuesta_Tipo_Pregunta.Usr_Modificacion], 
            T.FechaModificacion AS [Encuesta_Tipo_Pregunta.Fecha_Modificacion], 
            T.RowVersion AS [Encuesta_Tipo_Pregunta.Row_Version], 
            True AS _from0
        FROM MileLioEntities.EncuestaTipoPreguntaSet AS T
    ) AS T1");
        }
    }
}
