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
VALUES (1, 'VTA', 'Venta', true, false, 1, false, false, false, false, 1, now()) ON CONFLICT DO NOTHING;
INSERT INTO dbo.tipo_movimiento_stock (id_tipo_movimiento_stock, codigo, nombre, signo, interno_sistema, requiere_documento, borrado, usr_creacion, fecha_creacion)
VALUES (1, 'VTA', 'Salida por venta', -1, true, true, false, 1, now()),
       (2, 'DEV', 'Entrada por devolucion', 1, true, true, false, 1, now()) ON CONFLICT DO NOTHING;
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
