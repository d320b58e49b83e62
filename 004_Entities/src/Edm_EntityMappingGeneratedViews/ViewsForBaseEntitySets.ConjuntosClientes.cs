/*
 * Supplies Entity SQL view definitions that describe how entity sets in MileLioEntities are built
 * from tables in MileLioModelStoreContainer. Each method returns a pair: the key is the qualified
 * entity set name and the value is the query text. The methods share no state and depend on no
 * call order. The client view joins a base table with several per-subtype tables and uses boolean
 * flags to choose the concrete entity type for each row. The other three views each read a single
 * table and rename its columns.
 */
namespace Edm_EntityMappingGeneratedViews
{
    using System;
    using System.Data.Mapping;
    
    #region Entity Views
    
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
    {
        /// <summary>
        /// Builds the view for ClienteSet, the one set here that holds a type hierarchy. Cliente is
        /// left-joined to Cliente_Mayorista and to a nested join of Cliente_Retail with
        /// Cliente_Final_Retail and Empleado. Each joined source adds a constant True flag (_from1
        /// to _from4), and the outer CASE reads those flags to decide which of Cliente,
        /// ClienteMayorista, ClienteRetail, Empleado or ClienteFinalRetail to construct. Every
        /// Cliente row yields exactly one entity, because the joins are left outer joins keyed on
        /// the client id.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<String, String> GetView263()
        {
            // The capacity only presizes the buffer; if the appended text grows past it, the
            // builder expands on its own and the result does not change. The fragments below are
            // plain concatenation and often split words, for example "(N" followed by "OT(". Any
            // edit must keep the joined text valid, so check the seams between fragments rather
            // than each fragment alone.
            System.Text.StringBuilder builder = new System.Text.StringBuilder(13099);
            // First branch: a client with no wholesale flag and no retail flag becomes a plain
            // Cliente. This only works because _from1 and _from3 are forced to true or false
            // further down. Inside a CASE, NOT(null) gives null, not true, so a null flag would
            // let rows fall through to a later branch.
            builder.Append("\r\n    SELECT VALUE -- Constructing ClienteSet\r\n        CASE\r\n            WHEN (N");
            builder.Append("OT(T7._from1) AND NOT(T7._from3)) THEN [MileLioModel.Cliente](T7.Cliente_IDClient");
            builder.Append("e, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegis");
            builder.Append("troImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Tele");
            builder.Append("fono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_Us");
            builder.Append("rCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_Fech");
            builder.Append("aModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_");
            builder.Append("Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Bor");
            builder.Append("rado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucu");
            builder.Append("rsalCreacion, T7.Cliente_DatosEnvio, T7.Cliente_CondicionesFacturacion)\r\n       ");
            // A wholesale flag wins over any retail flags. A client present in both
            // Cliente_Mayorista and Cliente_Retail fails the first WHEN and is built here, so its
            // retail and employee columns are never read. Type constructor arguments are
            // positional, so this list must keep the order of the type's properties.
            builder.Append("     WHEN T7._from1 THEN [MileLioModel.ClienteMayorista](T7.Cliente_IDCliente, T7");
            builder.Append(".Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T7.Cliente_NumeroRegistroIm");
            builder.Append("positivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspendido, T7.Cliente_Telefono1");
            builder.Append(", T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCrea");
            builder.Append("cion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModificacion, T7.Cliente_FechaModi");
            builder.Append("ficacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4");
            builder.Append(", T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado,");
            builder.Append(" T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalC");
            builder.Append("reacion, T7.Cliente_DatosEnvio, T7.Cliente_CondicionesFacturacion, T7.ClienteMay");
            builder.Append("orista_NroClienteContabilidad, T7.ClienteMayorista_Codigo, T7.ClienteMayorista_C");
            builder.Append("antMaxMostrarStock, T7.ClienteMayorista_NombreUsuario, T7.ClienteMayorista_Passw");
            builder.Append("ord, T7.ClienteMayorista_IDDatosEmpresa, T7.ClienteMayorista_PrioridadEntrega, T");
            builder.Append("7.ClienteMayorista_IDVendedor, T7.ClienteMayorista_IDTerminoPagoDefault, T7.Clie");
            builder.Append("nteMayorista_CreditoIDMoneda, T7.ClienteMayorista_CreditoValor, T7.ClienteMayori");
            builder.Append("sta_IDTipoDocDefault, T7.ClienteMayorista_IDMonedaFacturacionDefault, T7.Cliente");
            builder.Append("Mayorista_IDListaPrecio, T7.[ClienteMayorista.IDTipoDoc_RemitoDefault])\r\n       ");
            // Retail branch: the row has a Cliente_Retail match but neither an Empleado match nor
            // a Cliente_Final_Retail match. Example: flags (_from1=false, _from2=false,
            // _from3=true, _from4=false) skip the first two WHENs and stop here.
            builder.Append("     WHEN (T7._from3 AND NOT(T7._from2) AND NOT(T7._from4)) THEN [MileLioModel.Cl");
            builder.Append("ienteRetail](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Clien");
            builder.Append("te_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cli");
            builder.Append("ente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.");
            builder.Append("Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_");
            builder.Append("UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato");
            builder.Append("2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cl");
            builder.Append("iente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_");
            builder.Append("tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.Cliente_DatosEnvio, T7.Cliente_");
            builder.Append("CondicionesFacturacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.");
            builder.Append("ClienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_Doc");
            builder.Append("umentoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento");
            // Empleado is tested before the final-retail ELSE, so an employee that also has a
            // Cliente_Final_Retail row is built as Empleado. _from2 can only be true for rows that
            // also have a retail row, because Empleado is joined to Cliente_Retail and not to
            // Cliente.
            builder.Append(", T7.ClienteRetail_tSexo)\r\n            WHEN T7._from2 THEN [MileLioModel.Empleado");
            builder.Append("](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Email, T7.Cliente_Notas, T");
            builder.Append("7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCliente, T7.Cliente_Suspen");
            builder.Append("dido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cliente_Fax, T7.Cliente_IDE");
            builder.Append("mpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion, T7.Cliente_UsrModifica");
            builder.Append("cion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7.Cliente_Dato2, T7.Clien");
            builder.Append("te_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente_Dato6, T7.Cliente_RowVe");
            builder.Append("rsion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente, T7.Cliente_tCondicionI");
            builder.Append("VA, T7.Cliente_IDSucursalCreacion, T7.Cliente_DatosEnvio, T7.Cliente_Condiciones");
            builder.Append("Facturacion, T7.ClienteRetail_Apellido, T7.ClienteRetail_Celular, T7.ClienteReta");
            builder.Append("il_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.ClienteRetail_DocumentoIdent");
            builder.Append("idad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_FechaNacimiento, T7.Client");
            builder.Append("eRetail_tSexo, T7.Empleado_NumeroEmpleado, T7.Empleado_EmpleadoHabilitado, T7.Em");
            builder.Append("pleado_LimiteMesMonto, T7.Empleado_LimiteMesUnidades, T7.Empleado_MontoRestanteM");
            builder.Append("es, T7.Empleado_UnidadesRestantesMes, T7.Empleado_IDTipoEmpleado, T7.Empleado_Fe");
            // ELSE is reached only after every WHEN has failed. Given not _from1, the failed first
            // WHEN forces _from3 true. The failed third WHEN then requires _from2 or _from4, and
            // the failed fourth rules out _from2. So this branch covers exactly a retail row with
            // a Cliente_Final_Retail match, no Empleado match and no wholesale row.
            builder.Append("chaInicioTrabajo, T7.Empleado_FechaUltimoCambioPuesto)\r\n            ELSE [MileLio");
            builder.Append("Model.ClienteFinalRetail](T7.Cliente_IDCliente, T7.Cliente_Nombre, T7.Cliente_Em");
            builder.Append("ail, T7.Cliente_Notas, T7.Cliente_NumeroRegistroImpositivo, T7.Cliente_EmpresaCl");
            builder.Append("iente, T7.Cliente_Suspendido, T7.Cliente_Telefono1, T7.Cliente_Telefono2, T7.Cli");
            builder.Append("ente_Fax, T7.Cliente_IDEmpresa, T7.Cliente_UsrCreacion, T7.Cliente_FechaCreacion");
            builder.Append(", T7.Cliente_UsrModificacion, T7.Cliente_FechaModificacion, T7.Cliente_Dato1, T7");
            builder.Append(".Cliente_Dato2, T7.Cliente_Dato3, T7.Cliente_Dato4, T7.Cliente_Dato5, T7.Cliente");
            builder.Append("_Dato6, T7.Cliente_RowVersion, T7.Cliente_Borrado, T7.Cliente_IDCategoriaCliente");
            builder.Append(", T7.Cliente_tCondicionIVA, T7.Cliente_IDSucursalCreacion, T7.Cliente_DatosEnvio");
            builder.Append(", T7.Cliente_CondicionesFacturacion, T7.ClienteRetail_Apellido, T7.ClienteRetail");
            builder.Append("_Celular, T7.ClienteRetail_Credito, T7.ClienteRetail_IDTipoDocIdentidad, T7.Clie");
            builder.Append("nteRetail_DocumentoIdentidad, T7.ClienteRetail_tEstadoCivil, T7.ClienteRetail_Fe");
            // The inner SELECT flattens the three joined inputs into one row shape named T7. Base
            // columns come from T1, wholesale columns from T2, and retail plus employee columns
            // from T6. For rows with no match, the subtype columns are null, but the CASE above
            // never reads those columns in that case.
            builder.Append("chaNacimiento, T7.ClienteRetail_tSexo)\r\n        END\r\n    FROM (\r\n        SELECT ");
            builder.Append("T1.Cliente_IDCliente, T1.Cliente_Nombre, T1.Cliente_Email, T1.Cliente_Notas, T1.");
            builder.Append("Cliente_NumeroRegistroImpositivo, T1.Cliente_EmpresaCliente, T1.Cliente_Suspendi");
            builder.Append("do, T1.Cliente_Telefono1, T1.Cliente_Telefono2, T1.Cliente_Fax, T1.Cliente_IDEmp");
            builder.Append("resa, T1.Cliente_UsrCreacion, T1.Cliente_FechaCreacion, T1.Cliente_UsrModificaci");
            builder.Append("on, T1.Cliente_FechaModificacion, T1.Cliente_Dato1, T1.Cliente_Dato2, T1.Cliente");
            builder.Append("_Dato3, T1.Cliente_Dato4, T1.Cliente_Dato5, T1.Cliente_Dato6, T1.Cliente_RowVers");
            builder.Append("ion, T1.Cliente_Borrado, T1.Cliente_IDCategoriaCliente, T1.Cliente_tCondicionIVA");
            builder.Append(", T1.Cliente_IDSucursalCreacion, T1.Cliente_DatosEnvio, T1.Cliente_CondicionesFa");
            builder.Append("cturacion, T2.ClienteMayorista_NroClienteContabilidad, T2.ClienteMayorista_Codig");
            builder.Append("o, T2.ClienteMayorista_CantMaxMostrarStock, T2.ClienteMayorista_NombreUsuario, T");
            builder.Append("2.ClienteMayorista_Password, T2.ClienteMayorista_IDDatosEmpresa, T2.ClienteMayor");
            builder.Append("ista_PrioridadEntrega, T2.ClienteMayorista_IDVendedor, T2.ClienteMayorista_IDTer");
            builder.Append("minoPagoDefault, T2.ClienteMayorista_CreditoIDMoneda, T2.ClienteMayorista_Credit");
            builder.Append("oValor, T2.ClienteMayorista_IDTipoDocDefault, T2.ClienteMayorista_IDMonedaFactur");
            builder.Append("acionDefault, T2.ClienteMayorista_IDListaPrecio, T2.[ClienteMayorista.IDTipoDoc_");
            builder.Append("RemitoDefault], T6.ClienteRetail_Apellido, T6.ClienteRetail_Celular, T6.ClienteR");
            builder.Append("etail_Credito, T6.ClienteRetail_IDTipoDocIdentidad, T6.ClienteRetail_DocumentoId");
            builder.Append("entidad, T6.ClienteRetail_tEstadoCivil, T6.ClienteRetail_FechaNacimiento, T6.Cli");
            builder.Append("enteRetail_tSexo, T6.Empleado_NumeroEmpleado, T6.Empleado_EmpleadoHabilitado, T6");
            builder.Append(".Empleado_LimiteMesMonto, T6.Empleado_LimiteMesUnidades, T6.Empleado_MontoRestan");
            builder.Append("teMes, T6.Empleado_UnidadesRestantesMes, T6.Empleado_IDTipoEmpleado, T6.Empleado");
            // _from0 comes from the base table and is always True. The other flags pass through "X
            // AND X IS NOT NULL", which turns the null produced by an unmatched outer join into
            // false. For example, T2._from1 = null gives (null AND false), which is false, so the
            // CASE sees a definite false instead of null.
            builder.Append("_FechaInicioTrabajo, T6.Empleado_FechaUltimoCambioPuesto, T1._from0, (T2._from1 ");
            builder.Append("AND T2._from1 IS NOT NULL) AS _from1, (T6._from2 AND T6._from2 IS NOT NULL) AS _");
            builder.Append("from2, (T6._from3 AND T6._from3 IS NOT NULL) AS _from3, (T6._from4 AND T6._from4");
            // T1 projects every Cliente column under a Cliente_ prefix, so the outer query can mix
            // base and subtype columns without name clashes. The constant True AS _from0 marks
            // every row as coming from the base table.
            builder.Append(" IS NOT NULL) AS _from4\r\n        FROM  (\r\n            SELECT \r\n                T");
            builder.Append(".ID_Cliente AS Cliente_IDCliente, \r\n                T.Nombre AS Cliente_Nombre, ");
            builder.Append("\r\n                T.Email AS Cliente_Email, \r\n                T.Notas AS Cliente");
            builder.Append("_Notas, \r\n                T.Numero_Registro_Impositivo AS Cliente_NumeroRegistro");
            builder.Append("Impositivo, \r\n                T.Cliente_Empresa AS Cliente_EmpresaCliente, \r\n   ");
            builder.Append("             T.Suspendido AS Cliente_Suspendido, \r\n                T.Telefono1 A");
            builder.Append("S Cliente_Telefono1, \r\n                T.Telefono2 AS Cliente_Telefono2, \r\n     ");
            builder.Append("           T.Fax AS Cliente_Fax, \r\n                T.ID_Empresa AS Cliente_IDEmp");
            builder.Append("resa, \r\n                T.Usr_Creacion AS Cliente_UsrCreacion, \r\n               ");
            builder.Append(" T.Fecha_Creacion AS Cliente_FechaCreacion, \r\n                T.Usr_Modificacion");
            builder.Append(" AS Cliente_UsrModificacion, \r\n                T.Fecha_Modificacion AS Cliente_F");
            builder.Append("echaModificacion, \r\n                T.Dato1 AS Cliente_Dato1, \r\n                ");
            builder.Append("T.Dato2 AS Cliente_Dato2, \r\n                T.Dato3 AS Cliente_Dato3, \r\n        ");
            builder.Append("        T.Dato4 AS Cliente_Dato4, \r\n                T.Dato5 AS Cliente_Dato5, \r\n");
            builder.Append("                T.Dato6 AS Cliente_Dato6, \r\n                T.Row_Version AS Cli");
            builder.Append("ente_RowVersion, \r\n                T.Borrado AS Cliente_Borrado, \r\n             ");
            builder.Append("   T.ID_Categoria_Cliente AS Cliente_IDCategoriaCliente, \r\n                T.Con");
            builder.Append("dicion_IVA AS Cliente_tCondicionIVA, \r\n                T.ID_Sucursal_Creacion AS");
            builder.Append(" Cliente_IDSucursalCreacion, \r\n                T.Datos_Envio AS Cliente_DatosEnv");
            builder.Append("io, \r\n                T.Condiciones_Facturacion AS Cliente_CondicionesFacturacio");
            builder.Append("n, \r\n                True AS _from0\r\n            FROM MileLioModelStoreContainer.");
            // T2 reads the wholesale table. Its _from1 is True for every row it returns, so after
            // the left join the flag is True for clients with a wholesale row and null for the
            // rest. The column name containing a dot is bracketed so it stays a single identifier.
            builder.Append("Cliente AS T) AS T1\r\n            LEFT OUTER JOIN (\r\n            SELECT \r\n       ");
            builder.Append("         T.ID_Cliente AS Cliente_IDCliente, \r\n                T.Nro_Cliente_Cont");
            builder.Append("abilidad AS ClienteMayorista_NroClienteContabilidad, \r\n                T.Codigo ");
            builder.Append("AS ClienteMayorista_Codigo, \r\n                T.Cant_Max_Mostrar_Stock AS Client");
            builder.Append("eMayorista_CantMaxMostrarStock, \r\n                T.Nombre_Usuario AS ClienteMay");
            builder.Append("orista_NombreUsuario, \r\n                T.Password AS ClienteMayorista_Password,");
            builder.Append(" \r\n                T.ID_Datos_Empresa AS ClienteMayorista_IDDatosEmpresa, \r\n    ");
            builder.Append("            T.Prioridad_Entrega AS ClienteMayorista_PrioridadEntrega, \r\n        ");
            builder.Append("        T.ID_Vendedor AS ClienteMayorista_IDVendedor, \r\n                T.ID_Ter");
            builder.Append("mino_Pago_Default AS ClienteMayorista_IDTerminoPagoDefault, \r\n                T.");
            builder.Append("Credito_Moneda AS ClienteMayorista_CreditoIDMoneda, \r\n                T.Credito_");
            builder.Append("Valor AS ClienteMayorista_CreditoValor, \r\n                T.ID_Tipo_Doc_Default ");
            builder.Append("AS ClienteMayorista_IDTipoDocDefault, \r\n                T.ID_Moneda_Facturacion_");
            builder.Append("Default AS ClienteMayorista_IDMonedaFacturacionDefault, \r\n                T.ID_L");
            builder.Append("ISTA_PRECIO AS ClienteMayorista_IDListaPrecio, \r\n                T.ID_TipoDoc_Re");
            builder.Append("mito_Default AS [ClienteMayorista.IDTipoDoc_RemitoDefault], \r\n                Tr");
            builder.Append("ue AS _from1\r\n            FROM MileLioModelStoreContainer.Cliente_Mayorista AS T)");
            // The join key is the client id on both sides. This assumes at most one wholesale row
            // per client; otherwise a client would appear once for each match.
            builder.Append(" AS T2\r\n            ON T1.Cliente_IDCliente = T2.Cliente_IDCliente\r\n            ");
            // This nested SELECT builds T6 by starting from Cliente_Retail (T3) and left-joining
            // the final-retail and employee tables onto it. _from3 is taken from T3 without a null
            // check, because T3 is the preserved side here. The outer query still wraps it,
            // because T6 itself is outer-joined to T1.
            builder.Append("LEFT OUTER JOIN (\r\n            SELECT T3.Cliente_IDCliente, T3.ClienteRetail_Ape");
            builder.Append("llido, T3.ClienteRetail_Celular, T3.ClienteRetail_Credito, T3.ClienteRetail_IDTi");
            builder.Append("poDocIdentidad, T3.ClienteRetail_DocumentoIdentidad, T3.ClienteRetail_tEstadoCiv");
            builder.Append("il, T3.ClienteRetail_FechaNacimiento, T3.ClienteRetail_tSexo, T5.Empleado_Numero");
            builder.Append("Empleado, T5.Empleado_EmpleadoHabilitado, T5.Empleado_LimiteMesMonto, T5.Emplead");
            builder.Append("o_LimiteMesUnidades, T5.Empleado_MontoRestanteMes, T5.Empleado_UnidadesRestantes");
            builder.Append("Mes, T5.Empleado_IDTipoEmpleado, T5.Empleado_FechaInicioTrabajo, T5.Empleado_Fec");
            builder.Append("haUltimoCambioPuesto, (T5._from2 AND T5._from2 IS NOT NULL) AS _from2, T3._from3");
            builder.Append(", (T4._from4 AND T4._from4 IS NOT NULL) AS _from4\r\n            FROM  (\r\n        ");
            builder.Append("        SELECT \r\n                    T.ID_Cliente AS Cliente_IDCliente, \r\n      ");
            builder.Append("              T.Apellido AS ClienteRetail_Apellido, \r\n                    T.Celu");
            builder.Append("lar AS ClienteRetail_Celular, \r\n                    T.Credito AS ClienteRetail_C");
            builder.Append("redito, \r\n                    T.ID_Tipo_Doc_Identidad AS ClienteRetail_IDTipoDoc");
            builder.Append("Identidad, \r\n                    T.Documento_Identidad AS ClienteRetail_Document");
            builder.Append("oIdentidad, \r\n                    T.Estado_Civil AS ClienteRetail_tEstadoCivil, ");
            builder.Append("\r\n                    T.Fecha_Nacimiento AS ClienteRetail_FechaNacimiento, \r\n   ");
            builder.Append("                 T.Sexo AS ClienteRetail_tSexo, \r\n                    True AS _f");
            builder.Append("rom3\r\n                FROM MileLioModelStoreContainer.Cliente_Retail AS T) AS T3\r");
            // T4 contributes only the id and its flag. Being in Cliente_Final_Retail carries no
            // extra columns; it only sets _from4, which steers the CASE toward ClienteFinalRetail.
            builder.Append("\n                LEFT OUTER JOIN (\r\n                SELECT \r\n                   ");
            builder.Append(" T.ID_Cliente AS Cliente_IDCliente, \r\n                    True AS _from4\r\n      ");
            builder.Append("          FROM MileLioModelStoreContainer.Cliente_Final_Retail AS T) AS T4\r\n     ");
            // Final-retail rows match on the retail client id. A final-retail row with no
            // Cliente_Retail row is dropped at this point and never reaches the CASE.
            builder.Append("           ON T3.Cliente_IDCliente = T4.Cliente_IDCliente\r\n                LEFT ");
            builder.Append("OUTER JOIN (\r\n                SELECT \r\n                    T.ID_Cliente AS Clien");
            builder.Append("te_IDCliente, \r\n                    T.Numero_Empleado AS Empleado_NumeroEmpleado");
            builder.Append(", \r\n                    T.Empleado_Habilitado AS Empleado_EmpleadoHabilitado, \r\n");
            builder.Append("                    T.Limite_Mes_Monto AS Empleado_LimiteMesMonto, \r\n           ");
            builder.Append("         T.Limite_Mes_Unidades AS Empleado_LimiteMesUnidades, \r\n                ");
            builder.Append("    T.Monto_Restante_Mes AS Empleado_MontoRestanteMes, \r\n                    T.U");
            builder.Append("nidades_Restantes_Mes AS Empleado_UnidadesRestantesMes, \r\n                    T.");
            builder.Append("ID_Tipo_Empleado AS Empleado_IDTipoEmpleado, \r\n                    T.Fecha_Inici");
            builder.Append("o_Trabajo AS Empleado_FechaInicioTrabajo, \r\n                    T.Fecha_Ultimo_C");
            builder.Append("ambio_Puesto AS Empleado_FechaUltimoCambioPuesto, \r\n                    True AS ");
            builder.Append("_from2\r\n                FROM MileLioModelStoreContainer.Empleado AS T) AS T5\r\n   ");
            // Employee rows join to the retail side (T3) rather than to Cliente. Because of this,
            // an employee needs a retail row, and the Empleado constructor can read the retail
            // columns.
            builder.Append("             ON T3.Cliente_IDCliente = T5.Cliente_IDCliente) AS T6\r\n            ");
            builder.Append("ON T1.Cliente_IDCliente = T6.Cliente_IDCliente\r\n    ) AS T7");
            // The key names the entity set this query defines, and the value is the assembled
            // Entity SQL text. The leading line breaks and indentation inside the text are
            // whitespace and do not affect the query.
            return new System.Collections.Generic.KeyValuePair<String, String>("MileLioEntities.ClienteSet", builder.ToString());
        }
        
        /// <summary>
        /// Single-table view: each column of Cliente_Suspenciones is renamed with a
        /// ClienteSuspenciones_ prefix in T1. Those columns then go, in order, into the
        /// ClienteSuspenciones constructor. With no joins or flags, every table row becomes one
        /// entity.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<String, String> GetView264()
        {
            // The _from0 constant is projected in T1 but is not passed to the constructor. Only
            // the eighteen prefixed columns are, and their order must follow the entity type's
            // property order.
            return new System.Collections.Generic.KeyValuePair<String, String>("MileLioEntities.ClienteSuspencionesSet", "\r\n    SELECT VALUE -- Constructing ClienteSuspencionesSet\r\n        [MileLioModel.ClienteSuspenciones](T1.ClienteSuspenciones_IDClienteSuspenciones, T1.ClienteSuspenciones_Suspendido, T1.ClienteSuspenciones_Motivo, T1.ClienteSuspenciones_Responsable, T1.ClienteSuspenciones_IDCliente, T1.ClienteSuspenciones_VigenciaHasta, T1.ClienteSuspenciones_UsrCreacion, T1.ClienteSuspenciones_FechaCreacion, T1.ClienteSuspenciones_UsrModificacion, T1.ClienteSuspenciones_FechaModificacion, T1.ClienteSuspenciones_Dato1, T1.ClienteSuspenciones_Dato2, T1.ClienteSuspenciones_Dato3, T1.ClienteSuspenciones_Dato4, T1.ClienteSuspenciones_Dato5, T1.ClienteSuspenciones_Dato6, T1.ClienteSuspenciones_RowVersion, T1.ClienteSuspenciones_Borrado)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Cliente_Suspenciones AS ClienteSuspenciones_IDClienteSuspenciones, \r\n            T.Suspendido AS ClienteSuspenciones_Suspendido, \r\n            T.Motivo AS ClienteSuspenciones_Motivo, \r\n            T.Responsable AS ClienteSuspenciones_Responsable, \r\n            T.ID_Cliente AS ClienteSuspenciones_IDCliente, \r\n            T.Vigencia_Hasta AS ClienteSuspenciones_VigenciaHasta, \r\n            T.Usr_Creacion AS ClienteSuspenciones_UsrCreacion, \r\n            T.Fecha_Creacion AS ClienteSuspenciones_FechaCreacion, \r\n            T.Usr_Modificacion AS ClienteSuspenciones_UsrModificacion, \r\n            T.Fecha_Modificacion AS ClienteSuspenciones_FechaModificacion, \r\n            T.Dato1 AS ClienteSuspenciones_Dato1, \r\n            T.Dato2 AS ClienteSuspenciones_Dato2, \r\n            T.Dato3 AS ClienteSuspenciones_Dato3, \r\n            T.Dato4 AS ClienteSuspenciones_Dato4, \r\n            T.Dato5 AS ClienteSuspenciones_Dato5, \r\n            T.Dato6 AS ClienteSuspenciones_Dato6, \r\n            T.Row_Version AS ClienteSuspenciones_RowVersion, \r\n            T.Borrado AS ClienteSuspenciones_Borrado, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Cliente_Suspenciones AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Same single-table pattern for Codigo_Barra. The table is read in one SELECT, renamed
        /// under a CodigoBarra_ prefix, and passed positionally into the CodigoBarra constructor.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<String, String> GetView265()
        {
            // This projection stops at Row_Version and has no Borrado column, unlike the client
            // and suspension views. Adding a property to the entity type means adding the column
            // both in T1 and at the matching position in the constructor list.
            return new System.Collections.Generic.KeyValuePair<String, String>("MileLioEntities.CodigoBarraSet", "\r\n    SELECT VALUE -- Constructing CodigoBarraSet\r\n        [MileLioModel.CodigoBarra](T1.CodigoBarra_IDCodigoBarra, T1.CodigoBarra_CodigoBarras, T1.CodigoBarra_EsInterno, T1.CodigoBarra_IDSKUEmpresa, T1.CodigoBarra_IDProveedor, T1.CodigoBarra_UsrCreacion, T1.CodigoBarra_FechaCreacion, T1.CodigoBarra_UsrModificacion, T1.CodigoBarra_FechaModificacion, T1.CodigoBarra_Dato1, T1.CodigoBarra_Dato2, T1.CodigoBarra_Dato3, T1.CodigoBarra_Dato4, T1.CodigoBarra_Dato5, T1.CodigoBarra_Dato6, T1.CodigoBarra_RowVersion)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Codigo_Barra AS CodigoBarra_IDCodigoBarra, \r\n            T.Codigo_Barras AS CodigoBarra_CodigoBarras, \r\n            T.Es_Interno AS CodigoBarra_EsInterno, \r\n            T.ID_SKU_Empresa AS CodigoBarra_IDSKUEmpresa, \r\n            T.ID_Proveedor AS CodigoBarra_IDProveedor, \r\n            T.Usr_Creacion AS CodigoBarra_UsrCreacion, \r\n            T.Fecha_Creacion AS CodigoBarra_FechaCreacion, \r\n            T.Usr_Modificacion AS CodigoBarra_UsrModificacion, \r\n            T.Fecha_Modificacion AS CodigoBarra_FechaModificacion, \r\n            T.Dato1 AS CodigoBarra_Dato1, \r\n            T.Dato2 AS CodigoBarra_Dato2, \r\n            T.Dato3 AS CodigoBarra_Dato3, \r\n            T.Dato4 AS CodigoBarra_Dato4, \r\n            T.Dato5 AS CodigoBarra_Dato5, \r\n            T.Dato6 AS CodigoBarra_Dato6, \r\n            T.Row_Version AS CodigoBarra_RowVersion, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Codigo_Barra AS T\r\n    ) AS T1");
        }
        
        /// <summary>
        /// Same single-table pattern for Config_Cod_Barras, building ConfiguracionCodBarras
        /// entities.
        /// </summary>
        private System.Collections.Generic.KeyValuePair<String, String> GetView266()
        {
            // IGNORAR_COD_CALIDAD_INICIAL is mapped last, after RowVersion, in both the inner
            // SELECT and the constructor. Its position in the constructor must match its position
            // among the type's properties.
            return new System.Collections.Generic.KeyValuePair<String, String>("MileLioEntities.ConfiguracionCodBarrasSet", "\r\n    SELECT VALUE -- Constructing ConfiguracionCodBarrasSet\r\n        [MileLioModel.ConfiguracionCodBarras](T1.ConfiguracionCodBarras_IDConfigCodBarras, T1.ConfiguracionCodBarras_IDUnidadGestion, T1.ConfiguracionCodBarras_IDEmpresa, T1.ConfiguracionCodBarras_UsrCreacion, T1.ConfiguracionCodBarras_FechaCreacion, T1.ConfiguracionCodBarras_UsrModificacion, T1.ConfiguracionCodBarras_FechaModificacion, T1.ConfiguracionCodBarras_Dato1, T1.ConfiguracionCodBarras_Dato2, T1.ConfiguracionCodBarras_Dato3, T1.ConfiguracionCodBarras_Dato4, T1.ConfiguracionCodBarras_Dato5, T1.ConfiguracionCodBarras_Dato6, T1.ConfiguracionCodBarras_RowVersion, T1.ConfiguracionCodBarras_IgnorarCodCalidadInicial)\r\n    FROM (\r\n        SELECT \r\n            T.ID_Config_Cod_Barras AS ConfiguracionCodBarras_IDConfigCodBarras, \r\n            T.ID_Unidad_Gestion AS ConfiguracionCodBarras_IDUnidadGestion, \r\n            T.ID_Empresa AS ConfiguracionCodBarras_IDEmpresa, \r\n            T.Usr_Creacion AS ConfiguracionCodBarras_UsrCreacion, \r\n            T.Fecha_Creacion AS ConfiguracionCodBarras_FechaCreacion, \r\n            T.Usr_Modificacion AS ConfiguracionCodBarras_UsrModificacion, \r\n            T.Fecha_Modificacion AS ConfiguracionCodBarras_FechaModificacion, \r\n            T.Dato1 AS ConfiguracionCodBarras_Dato1, \r\n            T.Dato2 AS ConfiguracionCodBarras_Dato2, \r\n            T.Dato3 AS ConfiguracionCodBarras_Dato3, \r\n            T.Dato4 AS ConfiguracionCodBarras_Dato4, \r\n            T.Dato5 AS ConfiguracionCodBarras_Dato5, \r\n            T.Dato6 AS ConfiguracionCodBarras_Dato6, \r\n            T.Row_Version AS ConfiguracionCodBarras_RowVersion, \r\n            T.IGNORAR_COD_CALIDAD_INICIAL AS ConfiguracionCodBarras_IgnorarCodCalidadInicial, \r\n            True AS _from0\r\n        FROM MileLioModelStoreContainer.Config_Cod_Barras AS T\r\n    ) AS T1");
        }
    }
    #endregion
}
