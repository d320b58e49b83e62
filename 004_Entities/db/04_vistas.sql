-- Vistas de consulta que el modelo de entidades mapea como conjuntos (ALL_SKU_INFO, VWNotificacionesSet,
-- VW_Movimientos_Caja, VWControlFormulariosSet). 01_schema.sql las crea como tablas; aquí pasan a ser
-- vistas sobre las tablas base, con las mismas columnas. Se puede volver a ejecutar.

-- Quita la tabla (de 01_schema.sql) o la vista (de una ejecución anterior) que ocupa cada nombre.
DO $$
DECLARE r record;
BEGIN
  FOR r IN SELECT c.relname, c.relkind FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace
           WHERE n.nspname = 'dbo' AND c.relname IN ('all_sku_info', 'vw_notificaciones', 'vw_movimientos_caja', 'vw_control_formularios')
  LOOP
    IF r.relkind = 'v' THEN EXECUTE format('DROP VIEW dbo.%I', r.relname);
    ELSE EXECUTE format('DROP TABLE dbo.%I', r.relname); END IF;
  END LOOP;
END $$;

-- Un registro por código de barras de cada SKU de empresa, con su producto, calidad, temporada e impuesto.
CREATE VIEW dbo.all_sku_info AS
SELECT se.id_sku_empresa, se.id_sku, se.es_saldo, se.estado, se.id_producto_empresa, se.id_empresa, se.id_calidad,
       se.borrado AS borrado_sku_empresa, p.id_producto, COALESCE(p.codigo_interno, '') AS codigo_interno,
       COALESCE(p.nombre, '') AS nombre_producto,
       COALESCE(s.id_temporada, p.id_temporada) AS id_temporada, p.id_tipo_producto, p.id_unidad_gestion, p.id_imagen_principal,
       p.borrado AS borrado_producto, COALESCE(c.codigo, '') AS calidad_cod, COALESCE(s.id_talle, -1) AS id_talle,
       COALESCE(cb.codigo_barras, '') AS codigo_barras,
       cb.es_interno AS cod_barra_es_interno, t.nombre AS temporada_nombre, COALESCE(c.nombre, '') AS calidad_nombre,
       i.tasa AS impuesto_tasa,
       pe.activo, cb.id_codigo_barra, pe.a_liquidar, pe.saldo_nivel_producto, pe.tag_on, pe.importado, p.temporalidad AS t_temporalidad
FROM dbo.sku_empresa se
JOIN dbo.sku s ON s.id_sku = se.id_sku
JOIN dbo.producto_empresa pe ON pe.id_producto_empresa = se.id_producto_empresa
JOIN dbo.producto p ON p.id_producto = s.id_producto
JOIN dbo.calidad c ON c.id_calidad = se.id_calidad
JOIN dbo.codigo_barra cb ON cb.id_sku_empresa = se.id_sku_empresa
JOIN dbo.impuesto i ON i.id_impuesto = pe.id_impuesto
LEFT JOIN dbo.temporada t ON t.id_temporada = COALESCE(s.id_temporada, p.id_temporada);

-- Un registro por notificación, con los nombres de sucursales, empresa, área y usuario asignado.
CREATE VIEW dbo.vw_notificaciones AS
SELECT n.id_notificacion, COALESCE(n.titulo, '') AS titulo, n.mensaje, n.tipo_notificacion, n.fecha_limite, n.fecha_cerrado,
       n.id_empresa, n.id_sucursal_destino, n.id_sucursal_origen, n.entidad, n.id_entidad, n.id_usuario_asignado, n.id_area,
       n.estado, n.fecha_notificacion, n.id_notificacion_relacionada, n.usr_creacion, n.usr_modificacion,
       COALESCE(n.row_version, '\x'::bytea) AS row_version,
       sd.nombre AS sucursaldestinonombre, so.nombre AS sucursalorigennombre, e.nombre AS empresa, a.nombre AS area,
       u.nombre_usuario AS usuarioasignado
FROM dbo.notificacion n
JOIN dbo.empresa e ON e.id_empresa = n.id_empresa
LEFT JOIN dbo.sucursal sd ON sd.id_sucursal = n.id_sucursal_destino
LEFT JOIN dbo.sucursal so ON so.id_sucursal = n.id_sucursal_origen
LEFT JOIN dbo.area a ON a.id_area = n.id_area
LEFT JOIN dbo.usuario u ON u.id_usuario = n.id_usuario_asignado;

-- Un registro por movimiento de caja, con su tipo, medio de pago, moneda, documento y plan de pagos.
CREATE VIEW dbo.vw_movimientos_caja AS
SELECT m.id_caja, m.id_tipo_movimiento_caja, m.descripcion, m.fecha_hora, m.monto, m.id_tipo_medio_pago, m.id_moneda,
       m.id_documento, COALESCE(tmc.codigo, '') AS tipo_mov_caja_codigo, COALESCE(tmc.nombre, '') AS tipo_mov_caja_nombre,
       tmc.signo AS tipo_mov_caja_signo, d.serie_interna AS documento_serie, d.numero_interno AS documento_numero, m.manual,
       tmp.medio_pago AS tipo_medio_pago_medio_pago, tmp.nombre AS tipo_medio_pago_nombre,
       COALESCE(mo.nombre, '') AS moneda, COALESCE(mo.simbolo, '') AS moneda_simbolo,
       td.nombre AS tipo_documento_nombre, td.prefijo AS tipo_documento_prefijo, m.id_movimiento_caja, m.cotizacion,
       m.extornado, df.serie_pre_imp, df.numero_pre_imp, fa.ingreso_manual AS tipo_documento_manual, m.id_arqueo_apertura,
       m.id_plan_pagos, m.id_tipo_doc_vale AS id_tipo_documento_vale, pp.nombre AS plan_pagos_nombre,
       m.bach_id AS batch_id, m.nro_comprobante, m.id_factura_medio_pago, tc.nombre AS tarjeta_credito,
       u.nombre_usuario AS usuario_creacion
FROM dbo.movimiento_caja m
JOIN dbo.tipo_movimiento_caja tmc ON tmc.id_tipo_movimiento_caja = m.id_tipo_movimiento_caja
JOIN dbo.tipo_medio_pago tmp ON tmp.id_tipo_medio_pago = m.id_tipo_medio_pago
JOIN dbo.moneda mo ON mo.id_moneda = m.id_moneda
LEFT JOIN dbo.documento d ON d.id_documento = m.id_documento
LEFT JOIN dbo.tipo_documento td ON td.id_tipo_documento = d.id_tipo_documento
LEFT JOIN LATERAL (SELECT f.serie_pre_imp, f.numero_pre_imp
                   FROM dbo.documento_formulario f WHERE f.id_documento = d.id_documento
                   ORDER BY f.nro_via, f.nro_hoja LIMIT 1) df ON true
LEFT JOIN dbo.factura fa ON fa.id_documento = d.id_documento
LEFT JOIN dbo.plan_pagos pp ON pp.id_plan_pagos = m.id_plan_pagos
LEFT JOIN dbo.tarjeta_credito tc ON tc.id_tarjeta_credito = pp.id_tarjeta_credito
LEFT JOIN dbo.usuario u ON u.id_usuario = m.usr_creacion;

-- Control de formularios preimpresos: un registro por hoja impresa de un documento (0, DOCUMENTO_NORMAL),
-- por formulario anulado (1, ANULACION_FORMUALRIO), por reimpresión (2, REIMPRESION_FORMULARIO) y por
-- documento de otros sistemas (3, DOCUMENTO_OTROS), con su sucursal, POS, tipo de documento e impresora.
CREATE VIEW dbo.vw_control_formularios AS
SELECT s.id_sucursal, COALESCE(s.nombre, '') AS sucursal_nombre, p.id_pos, p.numero AS pos_numero, p.descripcion AS pos_descripcion,
       td.id_tipo_documento, td.nombre AS tipo_documento_nombre, COALESCE(d.serie_interna, '') AS serie_interna, d.numero_interno,
       COALESCE(df.serie_pre_imp, '') AS serie_pre_imp, df.numero_pre_imp, df.nro_via, d.fecha_impresion, d.fecha_documento,
       NULL::int8 AS id_motivo_reimp_doc, NULL::text AS motivo, NULL::text AS comentario, 0 AS tipo_registro,
       d.id_documento, fa.id_arqueo_apertura AS id_apertura_caja, df.id_impresora, fn.nombre AS impresora_nombre,
       df.id_documento_formulario AS id
FROM dbo.documento_formulario df
JOIN dbo.documento d ON d.id_documento = df.id_documento
JOIN dbo.pos p ON p.id_pos = d.id_pos
JOIN dbo.sucursal s ON s.id_sucursal = p.id_sucursal
JOIN dbo.tipo_documento td ON td.id_tipo_documento = d.id_tipo_documento
LEFT JOIN dbo.factura fa ON fa.id_documento = d.id_documento
LEFT JOIN dbo.formulario_numerador fn ON fn.id_impresora = df.id_impresora
UNION ALL
SELECT s.id_sucursal, COALESCE(s.nombre, ''), p.id_pos, p.numero, p.descripcion,
       0::int8, NULL::text, '', 0::int8,
       COALESCE(af.serie_pre_imp_original, ''), af.numero_pre_imp_original::int8, 1, af.fecha_hora, NULL::timestamp,
       af.id_motivo_reimp_doc, mr.motivo, af.comentario, 1,
       NULL::int8, af.id_arqueo_apertura, af.id_impresora, fn.nombre,
       af.id_anulacion_formulario
FROM dbo.anulacion_formulario af
JOIN dbo.pos p ON p.id_pos = af.id_pos
JOIN dbo.sucursal s ON s.id_sucursal = p.id_sucursal
LEFT JOIN dbo.motivo_reimpresion_documento mr ON mr.id_motivo_reimp_doc = af.id_motivo_reimp_doc
LEFT JOIN dbo.formulario_numerador fn ON fn.id_impresora = af.id_impresora
UNION ALL
SELECT s.id_sucursal, COALESCE(s.nombre, ''), p.id_pos, p.numero, p.descripcion,
       td.id_tipo_documento, td.nombre, COALESCE(d.serie_interna, ''), d.numero_interno,
       COALESCE(r.serie_pre_imp_original, ''), r.numero_pre_imp_original, r.via, r.fecha_hora, d.fecha_documento,
       r.id_motivo_reimp_doc, mr.motivo, r.comentario, 2,
       d.id_documento, fa.id_arqueo_apertura, NULL::int8, NULL::text,
       r.id_reimpresion_documento
FROM dbo.reimpresion_documento r
JOIN dbo.documento d ON d.id_documento = r.id_documento
JOIN dbo.pos p ON p.id_pos = r.id_pos
JOIN dbo.sucursal s ON s.id_sucursal = p.id_sucursal
JOIN dbo.tipo_documento td ON td.id_tipo_documento = d.id_tipo_documento
LEFT JOIN dbo.factura fa ON fa.id_documento = d.id_documento
LEFT JOIN dbo.motivo_reimpresion_documento mr ON mr.id_motivo_reimp_doc = r.id_motivo_reimp_doc
UNION ALL
SELECT s.id_sucursal, COALESCE(s.nombre, ''), p.id_pos, p.numero, p.descripcion,
       td.id_tipo_documento, td.nombre, COALESCE(o.documento_serie, ''), o.documento_numero,
       COALESCE(o.formulario_serie, ''), o.formulario_numero, 1, o.fecha_creacion, o.fecha_creacion,
       NULL::int8, NULL::text, o.detalle, 3,
       NULL::int8, o.id_arqueo_apertura, o.id_impresora, fn.nombre,
       o.id_documento_formulario_otros
FROM dbo.documento_formulario_otros o
JOIN dbo.pos p ON p.id_pos = o.id_pos
JOIN dbo.sucursal s ON s.id_sucursal = p.id_sucursal
JOIN dbo.tipo_documento td ON td.id_tipo_documento = o.id_tipo_documento
LEFT JOIN dbo.formulario_numerador fn ON fn.id_impresora = o.id_impresora;
