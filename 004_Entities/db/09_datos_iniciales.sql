-- Datos iniciales de MileLio: lo que necesita el primer ingreso a las fachadas (ServerFacade, BranchFacade).
-- Un grupo comercial con una empresa, una sucursal y su POS; el usuario "admin" (clave "admin") con el rol
-- Administrador en el grupo comercial (LOGIN_MANAGER y LOGIN_SALES), y el usuario "vendedor" (clave "vendedor")
-- con el rol Vendedor (LOGIN_SALES) en la sucursal. Se vuelve a correr sin duplicar filas (bash .ci/db).
SET search_path TO dbo, public;

INSERT INTO dbo.grupo_comercial (id_grupo_comercial, nombre, descripcion, usr_creacion, fecha_creacion)
VALUES (1, 'MileLio', 'Grupo comercial', 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.pais (id_pais, nombre, usr_creacion, fecha_creacion)
VALUES (1, 'Uruguay', 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.moneda (id_moneda, nombre, simbolo, codigo, tipo_redondeo, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Peso uruguayo', '$', 'UYU', 0, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.impuesto (id_impuesto, codigo, nombre, tasa, id_impuesto_implementacion, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'IVA', 'IVA tasa básica', 22, 1, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.empresa (id_empresa, nombre, nro_reg_impositivo, id_moneda_local, id_pais, id_impuestoiva, id_grupo_comercial, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'MileLio S.A.', '210000000019', 1, 1, 1, 1, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.sucursal (id_sucursal, codigo, nombre, descripcion_abreviada, id_empresa, comprueba_series_y_numeraciones, es_consignacion, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'CEN', 'Centro', 'Centro', 1, false, false, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                es_devolucion, modo_impresion, modo, condicion_iva, borrado, usr_creacion, fecha_creacion)
VALUES (1, 0, 'TCO', 'Ticket contado', false, true, true, false, true, true, true, 1, 0, 0, false, false, false, 0, 0, 0, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.pos (id_pos, numero, descripcion, es_fijo, id_sucursal, puede_cerrar_vta, id_moneda_fact_default, id_tipo_documento_fact_default,
                     admite_facturar_empleados, borrado, usr_creacion, fecha_creacion)
VALUES (1, 1, 'Caja 1', true, 1, true, 1, 1, false, false, 1, now()) ON CONFLICT DO NOTHING;

-- Empleados y usuarios
INSERT INTO dbo.tipo_documento_identidad (id_tipo_documento_identidad, nombre, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Cédula de identidad', false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.tipo_empleado (id_tipo_empleado, nombre, control_horario, vendedor_factura, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Administración', false, false, false, 1, now()),
       (2, 'Vendedor', true, true, false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.area (id_area, nombre, codigo, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Administración', 'ADM', false, 1, now()),
       (2, 'Ventas', 'VTA', false, 1, now()) ON CONFLICT DO NOTHING;

INSERT INTO dbo.cliente (id_cliente, nombre, id_empresa, suspendido, t_condicion_iva, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Ana', 1, false, 0, false, 1, now()),
       (2, 'Bruno', 1, false, 0, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.cliente_retail (id_cliente, apellido, id_tipo_doc_identidad, documento_identidad, t_estado_civil, t_sexo)
VALUES (1, 'Administradora', 1, '11111111', 0, 0),
       (2, 'Vendedor', 1, '22222222', 0, 0) ON CONFLICT DO NOTHING;
INSERT INTO dbo.empleado (id_cliente, numero_empleado, empleado_habilitado, limite_mes_monto, limite_mes_unidades, monto_restante_mes,
                          unidades_restantes_mes, id_tipo_empleado, fecha_inicio_trabajo)
VALUES (1, 1, true, 0, 0, 0, 0, 1, now()),
       (2, 2, true, 0, 0, 0, 0, 2, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.empleado_area (id_area, id_cliente) VALUES (1, 1), (2, 2) ON CONFLICT DO NOTHING;

-- LoginCommonMgr.ValidateUser compara la clave guardada con la dada
INSERT INTO dbo.usuario (id_usuario, nombre_usuario, password, id_cliente, tope_descuento_linea_factura, tope_descuento_total_factura, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'admin', 'admin', 1, 100, 100, false, 1, now()),
       (2, 'vendedor', 'vendedor', 2, 10, 10, false, 1, now()) ON CONFLICT DO NOTHING;

-- Seguridad: funciones, roles y permisos (entidad: 0 grupo comercial, 1 empresa, 2 sucursal, 3 depósito)
INSERT INTO dbo.funcion_agrupador (id_funcion_agrupador, nombre) VALUES (1, 'Ingreso') ON CONFLICT DO NOTHING;
INSERT INTO dbo.funcion (id_funcion, nombre, descripcion, tipo_funcion, id_funcion_agrupador, usr_creacion, fecha_creacion)
VALUES (1, 'LOGIN_MANAGER', 'Ingresar al Manager', 0, 1, 1, now()),
       (2, 'LOGIN_SALES', 'Ingresar al Pos', 0, 1, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.rol (id_rol, nombre, descripcion, usr_creacion, fecha_creacion)
VALUES (1, 'Administrador', 'Ingresa a la casa central y a los POS', 1, now()),
       (2, 'Vendedor', 'Ingresa a los POS', 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.rol_funcion (id_funcion, id_rol) VALUES (1, 1), (2, 1), (2, 2) ON CONFLICT DO NOTHING;
INSERT INTO dbo.permiso_seguridad (id_permiso_seguridad, id_usuario, id_rol, entidad, id_entidad_sistema, usr_creacion, fecha_creacion)
VALUES (1, 1, 1, 0, 1, 1, now()),
       (2, 2, 2, 2, 1, 1, now()) ON CONFLICT DO NOTHING;

-- Las identidades siguen después de las filas dadas
DO $$
DECLARE t text; c text;
BEGIN
    FOR t, c IN VALUES ('grupo_comercial', 'id_grupo_comercial'), ('pais', 'id_pais'), ('moneda', 'id_moneda'), ('impuesto', 'id_impuesto'),
                       ('empresa', 'id_empresa'), ('sucursal', 'id_sucursal'), ('tipo_documento', 'id_tipo_documento'), ('pos', 'id_pos'),
                       ('tipo_documento_identidad', 'id_tipo_documento_identidad'), ('tipo_empleado', 'id_tipo_empleado'), ('area', 'id_area'),
                       ('cliente', 'id_cliente'), ('usuario', 'id_usuario'), ('funcion', 'id_funcion'), ('rol', 'id_rol'),
                       ('permiso_seguridad', 'id_permiso_seguridad')
    LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), (SELECT max(%I) FROM dbo.%I))', 'dbo.' || t, c, c, t);
    END LOOP;
END $$;

-- ==== Venta en el POS (facturacion contado): caja, deposito de ventas, medio de pago efectivo y tipos de movimiento ====
-- La caja 1 acumula los movimientos del POS 1; el deposito 1 (ubicacion 1) es el de ventas de la sucursal;
-- el ticket contado mueve la caja (Venta) y el stock (salida por venta, entrada por devolucion).
INSERT INTO dbo.caja (id_caja, nombre_caja, id_sucursal, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'Caja 1', 1, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.deposito (id_deposito, codigo, nombre, deposito_con_interfaz_stock, es_logico, id_sucursal, id_unicacion_default, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'VTA', 'Ventas Centro', false, false, 1, 1, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.deposito_ubicacion (id_deposito_ubicacion, id_deposito, borrado, usr_creacion, fecha_creacion)
VALUES (1, 1, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.tipo_medio_pago (id_tipo_medio_pago, nombre, medio_pago, codigo, borrado, habilitado_cobranza, es_depositable, cierre_caja_negativo, solicitar_en_arqueo, usr_creacion, fecha_creacion)
VALUES (1, 'Efectivo', 2, 'EFE', false, true, true, false, true, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.tipo_movimiento_caja (id_tipo_movimiento_caja, codigo, nombre, interno_sistema, requiere_descripcion, signo, borrado, habilitado_mov_manual, es_deposito, requiere_autorizacion, usr_creacion, fecha_creacion)
VALUES (1, 'VTA', 'Venta', true, false, 0, false, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.tipo_movimiento_stock (id_tipo_movimiento_stock, codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'VTA', 'Salida por venta', 1, true, true, false, 1, now()),
       (2, 'DEV', 'Entrada por devolucion', 0, true, true, false, 1, now()) ON CONFLICT DO NOTHING;
UPDATE dbo.pos SET id_caja_acumula = 1 WHERE id_pos = 1 AND id_caja_acumula IS NULL;
UPDATE dbo.sucursal SET id_deposito_ventas = 1 WHERE id_sucursal = 1 AND id_deposito_ventas IS NULL;
UPDATE dbo.tipo_documento SET id_tipo_movimiento_stock = 1, id_tipo_movimiento_stock1 = 2, id_tipo_movimiento_caja = 1
 WHERE id_tipo_documento = 1 AND id_tipo_movimiento_caja IS NULL;
DO $$
DECLARE t text; c text;
BEGIN
    FOR t, c IN VALUES ('caja', 'id_caja'), ('deposito', 'id_deposito'), ('deposito_ubicacion', 'id_deposito_ubicacion'), ('tipo_medio_pago', 'id_tipo_medio_pago'),
                       ('tipo_movimiento_caja', 'id_tipo_movimiento_caja'), ('tipo_movimiento_stock', 'id_tipo_movimiento_stock')
    LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), (SELECT max(%I) FROM dbo.%I))', 'dbo.' || t, c, c, t);
    END LOOP;
END $$;
-- ==== fin venta en el POS ====

-- ==== Filas que el codigo busca por su codigo (ninguna pantalla las crea) ====
-- Signo: 0 positivo (entrada), 1 negativo (salida). Parametros: tipo_parametro 0 texto, 1 entero, 2 decimal, 3 booleano,
-- 4 entidad, 5 lista; el valor se da en el grupo comercial (entidad 0) solo donde un trabajo no corre sin el.
INSERT INTO dbo.tipo_movimiento_caja (id_tipo_movimiento_caja, codigo, nombre, interno_sistema, requiere_descripcion, signo, borrado, habilitado_mov_manual, es_deposito, requiere_autorizacion, usr_creacion, fecha_creacion)
VALUES (2, 'DIF_CAJA', 'Diferencia de caja', true, false, 0, false, false, false, false, 1, now()),
       (3, 'REMESA', 'Remesa', true, false, 1, false, false, false, false, 1, now()),
       (4, 'COMP_MEDIO_PAGO', 'Compensacion de medio de pago', true, false, 0, false, false, false, false, 1, now()),
       (5, 'COMP_MONEDA', 'Compensacion de moneda', true, false, 0, false, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.tipo_movimiento_stock (id_tipo_movimiento_stock, codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
VALUES (3, 'HOLD', 'Mercaderia no encontrada (hold)', 1, true, false, false, 1, now()),
       (4, 'RESOLUCION_HOLD', 'Resolucion de hold', 0, true, false, false, 1, now()),
       (5, 'AJUSTE_INV_POS', 'Ajuste de inventario (sobrante)', 0, true, false, false, 1, now()),
       (6, 'AJUSTE_INV_NEG', 'Ajuste de inventario (faltante)', 1, true, false, false, 1, now()),
       (7, 'PASAJE_CALIDAD_POS', 'Pasaje de calidad (entrada)', 0, true, false, false, 1, now()),
       (8, 'PASAJE_CALIDAD_NEG', 'Pasaje de calidad (salida)', 1, true, false, false, 1, now()),
       (9, 'PACK_APERTURA', 'Apertura de pack', 0, true, false, false, 1, now()),
       (10, 'PACK_CREAR', 'Armado de pack', 1, true, false, false, 1, now()),
       (11, 'AJUSTE_DIF_REMITO_POS', 'Ajuste por diferencia de remito (entrada)', 0, true, false, false, 1, now()),
       (12, 'AJUSTE_DIF_REMITO_NEG', 'Ajuste por diferencia de remito (salida)', 1, true, false, false, 1, now()),
       (13, 'COMPENSACION_STOCK_POSITIVO', 'Compensacion de stock (entrada)', 0, true, false, false, 1, now()),
       (14, 'COMPENSACION_STOCK_NEGATIVO', 'Compensacion de stock (salida)', 1, true, false, false, 1, now()),
       (15, 'TRANSFERENCIA_STOCK_POSITIVO', 'Transferencia de stock (entrada)', 0, true, false, false, 1, now()),
       (16, 'TRANSFERENCIA_STOCK_NEGATIVO', 'Transferencia de stock (salida)', 1, true, false, false, 1, now()) ON CONFLICT DO NOTHING;
-- Documentos internos (DocumentoCommonMgr.GetTipoDocumentoInterno): cierre Z de la caja y ticket de cambio
INSERT INTO dbo.tipo_documento (id_tipo_documento, tipo, codigo, nombre, interno_sistema, admite_cancelacion, calcula_impuestos, genera_asiento, mueve_stock,
                                ventas, es_contado, cant_vias_imprimir, cant_lineas_formulario, dias_vencimiento, preimpreso_correlativo, requiere_factura,
                                es_devolucion, modo_impresion, modo, condicion_iva, borrado, usr_creacion, fecha_creacion)
VALUES (2, 5, 'CIERREZ', 'Cierre Z', true, false, false, false, false, false, false, 1, 0, 0, false, false, false, 0, 0, 0, false, 1, now()),
       (3, 5, 'TICKETCAMBIO', 'Ticket de cambio', true, false, false, false, false, false, false, 1, 0, 0, false, false, false, 0, 0, 0, false, 1, now()) ON CONFLICT DO NOTHING;
-- Menu de facturacion del POS 1: el ticket contado en pesos
INSERT INTO dbo.tipo_documento_usuario (id_tipo_documento_usuario, id_moneda, id_pos, id_tipo_documento, usr_creacion, fecha_creacion)
VALUES (1, 1, 1, 1, 1, now()) ON CONFLICT DO NOTHING;
-- Areas de las notificaciones (NotificacionesCommonMgr.AREA_*_CODE, de la configuracion de la aplicacion)
INSERT INTO dbo.area (id_area, nombre, codigo, borrado, usr_creacion, fecha_creacion)
VALUES (3, 'Pedidos', 'PED', false, 1, now()),
       (4, 'Depósito', 'DEP', false, 1, now()),
       (5, 'Auditoría de stock', 'AUD_STOCK', false, 1, now()),
       (6, 'Auditoría de caja', 'AUD_CAJA', false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.parametro (id_parametro, codigo, nombre, tipo_parametro, usr_creacion, fecha_creacion)
VALUES (1, 'ART_FACTURAR_POR_MORA', 'Articulo con que se factura la mora', 0, 1, now()),
       (2, 'CONTROL_FECHA_DOCUMENTO_MANUAL', 'Controlar la fecha de los documentos manuales', 3, 1, now()),
       (3, 'CUPON_CAMBIO_MAIL_DTO', 'Descuento del cupon de cambio por mail', 2, 1, now()),
       (4, 'CUPON_CAMBIO_MAIL_IMPORTE', 'Importe del cupon de cambio por mail', 2, 1, now()),
       (5, 'CUPON_CAMBIO_MAIL_REPORTE', 'Reporte del cupon de cambio por mail', 4, 1, now()),
       (6, 'CUPON_CAMBIO_MAIL_TEXTO_CUPON', 'Texto del cupon de cambio por mail', 0, 1, now()),
       (7, 'CUPON_CAMBIO_MAIL_VIGENCIA', 'Dias de vigencia del cupon de cambio por mail', 1, 1, now()),
       (8, 'DEV_PROMO_TARJETA_CODBARRAS', 'Devolucion de promocion de tarjeta: codigo de barras', 0, 1, now()),
       (9, 'DEV_PROMO_TARJETA_IMPORTE_MAXIMO_FACTURA', 'Devolucion de promocion de tarjeta: importe maximo por factura', 2, 1, now()),
       (10, 'DEV_PROMO_TARJETA_MEDIO_PAGO', 'Devolucion de promocion de tarjeta: medio de pago', 4, 1, now()),
       (11, 'DEV_PROMO_TARJETA_TIPO_DOC', 'Devolucion de promocion de tarjeta: tipo de documento', 4, 1, now()),
       (12, 'DEV_PROMO_TARJETA_VENDEDOR', 'Devolucion de promocion de tarjeta: vendedor', 4, 1, now()),
       (13, 'DIAS_ACEPT_VALE_VENC', 'Dias que se acepta un vale vencido', 1, 1, now()),
       (14, 'DIF_MAX_ARQUEO_INGNORA_NOTIFICACION', 'Diferencia de arqueo que no se notifica', 1, 1, now()),
       (15, 'DIR_DLLS_EXTENSION', 'Carpeta de las extensiones', 0, 1, now()),
       (16, 'EXEC_PROG_AFTER_FACTURA', 'Programa a ejecutar despues de facturar', 5, 1, now()),
       (17, 'EXEC_PROG_AFTER_FACTURA_PARAMS', 'Parametros del programa a ejecutar despues de facturar', 0, 1, now()),
       (18, 'FACTURA_FOOTER', 'Pie de la factura', 0, 1, now()),
       (19, 'FE_COD_SUCURSAL_DGI', 'Factura electronica: codigo de sucursal DGI', 1, 1, now()),
       (20, 'FE_CONNECTION_STRING', 'Factura electronica: conexion', 0, 1, now()),
       (21, 'FE_ENVIAR_DGI_LINEAS_RESUMIDAS', 'Factura electronica: enviar lineas resumidas', 3, 1, now()),
       (22, 'FE_ID_EMPRESA', 'Factura electronica: empresa', 1, 1, now()),
       (23, 'FE_MAIL_EMISOR', 'Factura electronica: mail del emisor', 0, 1, now()),
       (24, 'FE_PATH_FIRMADOR', 'Factura electronica: firmador', 0, 1, now()),
       (25, 'FE_PATH_INS_FIRMADOR', 'Factura electronica: instalador del firmador', 0, 1, now()),
       (26, 'FORM_FACT_NE_BRANCH', 'Facturar remitos enviados a otras sucursales', 3, 1, now()),
       (27, 'PASSWORD_SINCRONIZACION', 'Clave de sincronizacion', 0, 1, now()),
       (28, 'RUTA_ARCH_CONECION_VAL_TC', 'Archivo de conexion del validador de tarjetas', 0, 1, now()),
       (29, 'SERVER_SWITCH_FINANCIERO', 'Servidor del switch financiero', 0, 1, now()),
       (30, 'SKUFILTER_CALIDADES', 'Calidades habilitadas', 0, 1, now()),
       (31, 'SKUFILTER_UNIDADES_GESTION', 'Unidades de gestion habilitadas', 0, 1, now()),
       (32, 'TASA_MORA_MONEDA_EXTRANJERA', 'Tasa de mora en moneda extranjera', 2, 1, now()),
       (33, 'TASA_MORA_MONEDA_LOCAL', 'Tasa de mora en moneda local', 2, 1, now()),
       (34, 'TICKET_CAMBIO_FOOTER', 'Pie del ticket de cambio', 0, 1, now()),
       (35, 'TICKET_CAMBIO_HEADER', 'Encabezado del ticket de cambio', 0, 1, now()),
       (36, 'TRANSF_SALDO_CIERRE_CAJA', 'Saldo que se transfiere al cerrar la caja', 5, 1, now()),
       (37, 'TXT_LIN_FACTURA', 'Texto de la linea de factura', 0, 1, now()),
       (38, 'USUARIO_SINCRONIZACION', 'Usuario de sincronizacion', 0, 1, now()),
       (39, 'VALIDADOR_TX_CREDITO', 'Validador de transacciones de credito', 5, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, valor_primitivo, usr_creacion, fecha_creacion)
VALUES (1, 2, 0, 1, 'false', 1, now()),
       (2, 15, 0, 1, '/tmp', 1, now()),
       (3, 26, 0, 1, 'false', 1, now()),
       (4, 34, 0, 1, 'Gracias por su compra', 1, now()),
       (5, 35, 0, 1, 'Ticket de cambio', 1, now()),
       (6, 37, 0, 1, '[NombreProducto]', 1, now()) ON CONFLICT DO NOTHING;
DO $$
DECLARE t text; c text;
BEGIN
    FOR t, c IN VALUES ('tipo_movimiento_caja', 'id_tipo_movimiento_caja'), ('tipo_movimiento_stock', 'id_tipo_movimiento_stock'), ('tipo_documento', 'id_tipo_documento'),
                       ('tipo_documento_usuario', 'id_tipo_documento_usuario'), ('area', 'id_area'), ('parametro', 'id_parametro'), ('parametro_inst', 'id_parametro_inst')
    LOOP
        EXECUTE format('SELECT setval(pg_get_serial_sequence(%L, %L), (SELECT max(%I) FROM dbo.%I))', 'dbo.' || t, c, c, t);
    END LOOP;
END $$;
-- ==== fin filas buscadas por codigo ====
-- ==== stock: recepción de órdenes de compra (StockCommonMgr.TipoMovStockRecepcionEntregaParcialCode) ====
INSERT INTO dbo.tipo_movimiento_stock (codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
SELECT 'RECP_ORDEN', 'Recepción de orden', 0, true, false, false, 1, now()
WHERE NOT EXISTS (SELECT 1 FROM dbo.tipo_movimiento_stock WHERE codigo = 'RECP_ORDEN');
-- ==== fin stock ====

-- ==== parametros de lista que el codigo compara con ParametrosValues: sus opciones (sin valor: cada sucursal elige) ====
-- VALIDADOR_TX_CREDITO (CreateCreditValidator, GetCreditValidatorBehaviour; MOC es MOCCreditValidator.Code) y EXEC_PROG_AFTER_FACTURA
INSERT INTO dbo.parametro_valor (id_parametro_valor, valor, codigo, id_parametro, usr_creacion, fecha_creacion)
VALUES (4, 'Ninguno', 'VALIDADOR_TX_CREDITO_NONE', 39, 1, now()),
       (5, 'TransAct', 'VALIDADOR_TX_CREDITO_TransAct', 39, 1, now()),
       (6, 'LAPOS Ingenico', 'VALIDADOR_TX_CREDITO_LAPOS_INGENICO', 39, 1, now()),
       (7, 'LAPOS Verifone', 'VALIDADOR_TX_CREDITO_LAPOS_VERIFONE', 39, 1, now()),
       (8, 'MOC', 'VALIDADOR_TX_CREDITO_MOC', 39, 1, now()),
       (9, 'Ninguno', 'EXEC_PROG_AFTER_FACTURA_NONE', 16, 1, now()),
       (10, 'ElleVex web', 'EXEC_PROG_AFTER_FACTURA_ElleVexWEB', 16, 1, now()),
       (11, 'SoltaNia web', 'EXEC_PROG_AFTER_FACTURA_SoltaNiaWEB', 16, 1, now()),
       (12, 'Punta Solvetra Shopping', 'EXEC_PROG_AFTER_FACTURA_PuntaSolvetraShopping', 16, 1, now()),
       (13, 'Punta Solvetra Shopping web', 'EXEC_PROG_AFTER_FACTURA_PuntaSolvetraShoppingWEB', 16, 1, now()),
       (14, 'NordaRen Plus', 'EXEC_PROG_AFTER_FACTURA_NordaRenPlus', 16, 1, now()),
       (15, 'Galsalio', 'EXEC_PROG_AFTER_FACTURA_GALSALIO', 16, 1, now()),
       (16, 'Pelvodex', 'EXEC_PROG_AFTER_FACTURA_PELVODEX', 16, 1, now()),
       (17, 'Lornero', 'EXEC_PROG_AFTER_FACTURA_LORNERO', 16, 1, now()) ON CONFLICT DO NOTHING;
DO $$ BEGIN
    PERFORM setval(pg_get_serial_sequence('dbo.parametro_valor', 'id_parametro_valor'), (SELECT max(id_parametro_valor) FROM dbo.parametro_valor));
END $$;
-- ==== fin parametros de lista ====

-- ==== caja: saldo del cierre (TRANSF_SALDO_CIERRE_CAJA, ParametrosValues): sus opciones y la del grupo comercial,
-- que deja el saldo en la caja (el cierre no remite; GetValoresParaRemesa lo toma como Todo_Efectivo: pone el efectivo en 0 y no lo ofrece) ====
INSERT INTO dbo.parametro_valor (id_parametro_valor, valor, codigo, id_parametro, usr_creacion, fecha_creacion)
VALUES (1, 'Solo el fondo fijo', 'TRANSF_SALDO_CIERRE_CAJA_Solo_Fondo_Fijo', 36, 1, now()),
       (2, 'Todo el efectivo', 'TRANSF_SALDO_CIERRE_CAJA_Todo_Efectivo', 36, 1, now()),
       (3, 'Transfiere el saldo', 'TRANSF_SALDO_CIERRE_CAJA_Transfiere', 36, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.parametro_inst (id_parametro_inst, id_parametro, entidad, id_entidad_sistema, id_parametro_valor, usr_creacion, fecha_creacion)
VALUES (7, 36, 0, 1, 3, 1, now()) ON CONFLICT DO NOTHING;
DO $$ BEGIN
    PERFORM setval(pg_get_serial_sequence('dbo.parametro_valor', 'id_parametro_valor'), (SELECT max(id_parametro_valor) FROM dbo.parametro_valor));
    PERFORM setval(pg_get_serial_sequence('dbo.parametro_inst', 'id_parametro_inst'), (SELECT max(id_parametro_inst) FROM dbo.parametro_inst));
END $$;
-- ==== fin caja ====
