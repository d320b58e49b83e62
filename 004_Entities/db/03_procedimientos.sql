-- Procedimientos almacenados que el código llama por ExecuteStoreProcedure (numeración de documentos, tablas de
-- categorías, importación de productos y actualización de precios) y las tablas de carga que usan.
-- Se aplica después de 01_schema.sql y 02_procedimientos.sql; se puede volver a ejecutar.
SET client_min_messages = warning;
SET search_path TO dbo, public;

-- Toma el siguiente número interno de un tipo de documento en una sucursal (Sucursal_Numerador_Doc guarda el último
-- tomado). Sin numerador para el tipo, la sucursal y la temporalidad, lo crea con la serie del prefijo del tipo.
-- La primera columna (Resultado) es la fila entera que EF lee de la función; las salidas van por nombre.
DROP FUNCTION IF EXISTS dbo.takenextnumerodocumento(int8, int8, bool);
CREATE OR REPLACE FUNCTION dbo.takenextnumerodocumento(
    "ID_TIPO_DOCUMENTO" int8, "ID_Sucursal" int8, "NUM_TEMP" bool,
    OUT "Resultado" int4, OUT "Return_Serie" varchar, OUT "Return_Numero" int8)
LANGUAGE plpgsql AS $$
BEGIN
    "Resultado" := 0;
    UPDATE dbo.sucursal_numerador_doc
       SET numero_int = numero_int + 1, fecha_modificacion = now()
     WHERE id_tipo_documento = "ID_TIPO_DOCUMENTO" AND id_sucursal = "ID_Sucursal" AND es_temporal = coalesce("NUM_TEMP", false)
    RETURNING serie_int, numero_int INTO "Return_Serie", "Return_Numero";
    IF NOT FOUND THEN
        IF NOT EXISTS (SELECT 1 FROM dbo.tipo_documento WHERE id_tipo_documento = "ID_TIPO_DOCUMENTO") THEN
            RAISE EXCEPTION 'No existe el tipo de documento %', "ID_TIPO_DOCUMENTO";
        END IF;
        INSERT INTO dbo.sucursal_numerador_doc (id_tipo_documento, id_sucursal, es_temporal, serie_int, numero_int, usr_creacion, fecha_creacion)
        SELECT id_tipo_documento, "ID_Sucursal", coalesce("NUM_TEMP", false), coalesce(prefijo, ''), 1, 0, now()
          FROM dbo.tipo_documento WHERE id_tipo_documento = "ID_TIPO_DOCUMENTO"
        RETURNING serie_int, numero_int INTO "Return_Serie", "Return_Numero";
    END IF;
END $$;

-- Tablas de categorías: una fila por producto (o SKU) y, por cada categoría, el ID, el código y el valor asignado
-- (columnas ID_CAT_n, COD_CAT_n, NOM_CAT_n, n = ID de la categoría). Se rehacen con las categorías actuales.
CREATE OR REPLACE FUNCTION dbo.crear_tabla_categorias(tabla text, entidad text, asignados text, id_entidad text) RETURNS int4
LANGUAGE plpgsql SET client_min_messages = warning AS $$
DECLARE
    c record;
    columnas text := '';
    uniones text := '';
    filas int4;
BEGIN
    FOR c IN SELECT id_categoria_producto AS id FROM dbo.categoria_producto WHERE NOT borrado ORDER BY id_categoria_producto LOOP
        columnas := columnas || format(', v%1$s.id_valor_categoria AS id_cat_%1$s, v%1$s.codigo AS cod_cat_%1$s, v%1$s.valor AS nom_cat_%1$s', c.id);
        uniones := uniones || format(' LEFT JOIN (SELECT a.%2$I, vc.id_valor_categoria, vc.codigo, vc.valor FROM dbo.%3$I a'
                                     ' JOIN dbo.valor_categoria vc ON vc.id_valor_categoria = a.id_valor_categoria AND vc.id_categoria_producto = %1$s) v%1$s'
                                     ' ON v%1$s.%2$I = e.%2$I', c.id, id_entidad, asignados);
    END LOOP;
    EXECUTE format('DROP TABLE IF EXISTS dbo.%I', tabla);
    EXECUTE format('CREATE TABLE dbo.%1$I AS SELECT DISTINCT ON (e.%2$I) e.%2$I%3$s FROM dbo.%4$I e%5$s WHERE NOT e.borrado ORDER BY e.%2$I',
                   tabla, id_entidad, columnas, entidad, uniones);
    EXECUTE format('ALTER TABLE dbo.%I ADD PRIMARY KEY (%I)', tabla, id_entidad);
    EXECUTE format('SELECT count(*) FROM dbo.%I', tabla) INTO filas;
    RETURN filas;
END $$;

CREATE OR REPLACE FUNCTION dbo.create_producto_categorias_table() RETURNS int4
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.columnas_categorias_load_productos();
    RETURN dbo.crear_tabla_categorias('producto_categorias', 'producto', 'producto_valores_asignados', 'id_producto');
END $$;

CREATE OR REPLACE FUNCTION dbo.create_sku_categorias_table() RETURNS int4
LANGUAGE plpgsql AS $$
BEGIN
    RETURN dbo.crear_tabla_categorias('sku_categorias', 'sku', 'sku_valores_asignados', 'id_sku');
END $$;

-- Carga de productos (ServerFacade.ImportProductos_CopyToEntryTable): una fila por SKU importado, con una terna
-- ID_CAT_n, COD_CAT_n, NOM_CAT_n por categoría n.
CREATE TABLE IF NOT EXISTS dbo.__load_productos_entry (
    process_id int8 NOT NULL,
    row_date timestamp NOT NULL,
    codigo_producto text,
    nombre text,
    descripcion text,
    descripcion_abreviada text,
    codigo_unidad_gestion text,
    codigo_talle text,
    codigo_calidad text,
    codigo_temporada text,
    codigo_proveedor text,
    codigo_interno_sku text,
    codigobarras_adic_sku text,
    bloqueado bool,
    motivo_bloqueo text,
    es_saldo bool,
    es_importado bool,
    es_tag_on bool,
    costo_nivel_producto bool,
    saldo_nivel_producto bool,
    precio_lista_1 numeric(19,4),
    precio_lista_2 numeric(19,4),
    precio_lista_3 numeric(19,4),
    precio_lista_4 numeric(19,4),
    precio_lista_5 numeric(19,4),
    precio_lista_6 numeric(19,4),
    precio_costo numeric(19,4),
    codigo_impuesto_iva text,
    temporalidad text,
    fecha_inicio_venta timestamp
);

-- Actualización de precios (ServerFacade.UpdatePrecios_CopyToEntryTable): producto, calidad y precios.
CREATE TABLE IF NOT EXISTS dbo.__update_precios_productos_entry (
    process_id int8 NOT NULL,
    row_date timestamp NOT NULL,
    codigo_producto text,
    codigo_calidad text,
    precio_lista_1 numeric(19,4),
    precio_lista_2 numeric(19,4),
    precio_lista_3 numeric(19,4),
    precio_lista_4 numeric(19,4),
    precio_lista_5 numeric(19,4),
    precio_lista_6 numeric(19,4),
    precio_costo numeric(19,4)
);

-- Lo que registran LOAD_PRODUCTOS y UPDATE_PRECIOS por proceso (ServerFacade.GetImportProductosLog).
CREATE TABLE IF NOT EXISTS dbo.__load_productos_log (
    id_log int8 GENERATED BY DEFAULT AS IDENTITY PRIMARY KEY,
    process_id int8 NOT NULL,
    log_date timestamp NOT NULL DEFAULT clock_timestamp(),
    tipo varchar(10) NOT NULL,
    codigo_producto text,
    codigo_talle text,
    codigo_calidad text,
    mensaje text
);

-- Una terna de columnas ID_CAT_n, COD_CAT_n, NOM_CAT_n en la tabla de carga por cada categoría de producto.
CREATE OR REPLACE FUNCTION dbo.columnas_categorias_load_productos() RETURNS void
LANGUAGE plpgsql SET client_min_messages = warning AS $$
DECLARE
    c record;
BEGIN
    FOR c IN SELECT id_categoria_producto AS id FROM dbo.categoria_producto LOOP
        EXECUTE format('ALTER TABLE dbo.__load_productos_entry ADD COLUMN IF NOT EXISTS id_cat_%1$s int8,'
                       ' ADD COLUMN IF NOT EXISTS cod_cat_%1$s text, ADD COLUMN IF NOT EXISTS nom_cat_%1$s text', c.id);
    END LOOP;
END $$;

CREATE OR REPLACE FUNCTION dbo.tr_categoria_producto_load_productos() RETURNS trigger
LANGUAGE plpgsql AS $$
BEGIN
    PERFORM dbo.columnas_categorias_load_productos();
    RETURN NULL;
END $$;

DROP TRIGGER IF EXISTS categoria_producto_load_productos ON dbo.categoria_producto;
CREATE TRIGGER categoria_producto_load_productos AFTER INSERT ON dbo.categoria_producto
    FOR EACH STATEMENT EXECUTE FUNCTION dbo.tr_categoria_producto_load_productos();

DO $$ BEGIN PERFORM dbo.columnas_categorias_load_productos(); END $$;

CREATE OR REPLACE FUNCTION dbo.log_load_productos(proceso int8, tipo varchar, producto text, talle text, calidad text, mensaje text) RETURNS void
LANGUAGE sql AS $$
    INSERT INTO dbo.__load_productos_log (process_id, log_date, tipo, codigo_producto, codigo_talle, codigo_calidad, mensaje)
    VALUES (proceso, clock_timestamp(), tipo, producto, talle, calidad, mensaje);
$$;

-- Precio con IVA de un precio dado con o sin IVA.
CREATE OR REPLACE FUNCTION dbo.precio_iva_inc(precio numeric, iva_inc bool, tasa float8) RETURNS numeric
LANGUAGE sql IMMUTABLE AS $$
    SELECT CASE WHEN iva_inc THEN precio ELSE round(precio * (1 + coalesce(tasa, 0)::numeric / 100), 4) END;
$$;

-- Deja el precio de un SKU de la empresa en una lista (Precio_SKU).
CREATE OR REPLACE FUNCTION dbo.guardar_precio_sku(lista int8, sku_empresa int8, valor numeric) RETURNS void
LANGUAGE plpgsql AS $$
BEGIN
    UPDATE dbo.precio_sku SET precio = valor, usr_modificacion = 0, fecha_modificacion = now()
     WHERE id_lista_precio = lista AND id_sku_empresa = sku_empresa;
    IF NOT FOUND THEN
        INSERT INTO dbo.precio_sku (porcentaje, precio, id_lista_precio, id_sku_empresa, usr_creacion, fecha_creacion)
        VALUES (0, valor, lista, sku_empresa, 0, now());
    END IF;
END $$;

-- Importa las filas de __Load_Productos_Entry del proceso: crea o actualiza producto, producto de la empresa, SKU,
-- SKU de la empresa, códigos de barras, valores de categoría, costo y precios en las listas 1 a 6. Registra en
-- __Load_Productos_Log lo que rechaza y lo que hizo. Sin APLICAR_ACTUALIZACION solo valida. Con
-- BLOQUEAR_SKUS_INEXISTENTES bloquea para la venta los SKUs de los productos importados que la carga no trae.
-- Un código de valor de categoría inexistente toma el valor de código COD_VAL_CAT_NO_ENCONTRADO de la categoría.
-- Devuelve la cantidad de filas aceptadas.
CREATE OR REPLACE FUNCTION dbo.load_productos(
    "Process_ID" int8, "ID_EMPRESA" int8, "PRECIOS_IVA_INC" bool, "BLOQUEAR_SKUS_INEXISTENTES" bool,
    "APLICAR_ACTUALIZACION" bool, "COD_VAL_CAT_NO_ENCONTRADO" varchar,
    "ID_LISTA_PRECIOS_1" int8, "ID_LISTA_PRECIOS_2" int8, "ID_LISTA_PRECIOS_3" int8,
    "ID_LISTA_PRECIOS_4" int8, "ID_LISTA_PRECIOS_5" int8, "ID_LISTA_PRECIOS_6" int8)
RETURNS int4
LANGUAGE plpgsql AS $$
DECLARE
    r record;
    j jsonb;
    c record;
    listas int8[] := ARRAY["ID_LISTA_PRECIOS_1", "ID_LISTA_PRECIOS_2", "ID_LISTA_PRECIOS_3",
                           "ID_LISTA_PRECIOS_4", "ID_LISTA_PRECIOS_5", "ID_LISTA_PRECIOS_6"];
    ug dbo.unidad_gestion%ROWTYPE;
    id_talle_ int8;
    id_calidad_ int8;
    id_temporada_ int8;
    id_proveedor_ int8;
    imp dbo.impuesto%ROWTYPE;
    temporalidad_ int4;
    valores int8[];
    id_valor int8;
    cod_valor text;
    error text;
    id_producto_ int8;
    id_producto_empresa_ int8;
    id_sku_ int8;
    id_sku_empresa_ int8;
    id_costo_ int8;
    moneda int8;
    precio numeric;
    i int;
    aceptadas int4 := 0;
    importados int8[] := '{}';
    productos int8[] := '{}';
BEGIN
    IF NOT EXISTS (SELECT 1 FROM dbo.empresa WHERE id_empresa = "ID_EMPRESA") THEN
        RAISE EXCEPTION 'No existe la empresa %', "ID_EMPRESA";
    END IF;
    SELECT id_moneda_local INTO moneda FROM dbo.empresa WHERE id_empresa = "ID_EMPRESA";

    FOR r IN SELECT * FROM dbo.__load_productos_entry e WHERE e.process_id = "Process_ID" ORDER BY e.codigo_producto, e.codigo_talle, e.codigo_calidad LOOP
        j := to_jsonb(r);
        error := NULL;
        valores := '{}';
        id_talle_ := NULL; id_temporada_ := NULL; id_proveedor_ := NULL; temporalidad_ := NULL;
        imp := NULL;

        -- validación de la fila
        SELECT * INTO ug FROM dbo.unidad_gestion WHERE codigo = r.codigo_unidad_gestion;
        IF coalesce(trim(r.codigo_producto), '') = '' THEN
            error := 'Falta el código de producto';
        ELSIF NOT FOUND THEN
            error := format('No existe la unidad de gestión %s', r.codigo_unidad_gestion);
        END IF;
        IF error IS NULL AND coalesce(trim(r.codigo_talle), '') <> '' THEN
            SELECT id_talle INTO id_talle_ FROM dbo.talle WHERE codigo = r.codigo_talle AND NOT borrado;
            IF id_talle_ IS NULL THEN error := format('No existe el talle %s', r.codigo_talle); END IF;
        END IF;
        IF error IS NULL THEN
            SELECT id_calidad INTO id_calidad_ FROM dbo.calidad WHERE codigo = r.codigo_calidad;
            IF NOT FOUND THEN error := format('No existe la calidad %s', r.codigo_calidad); END IF;
        END IF;
        IF error IS NULL AND coalesce(trim(r.codigo_temporada), '') <> '' THEN
            SELECT id_temporada INTO id_temporada_ FROM dbo.temporada WHERE codigo = r.codigo_temporada;
            IF id_temporada_ IS NULL THEN error := format('No existe la temporada %s', r.codigo_temporada); END IF;
        END IF;
        IF error IS NULL AND coalesce(trim(r.codigo_proveedor), '') <> '' THEN
            SELECT id_proveedor INTO id_proveedor_ FROM dbo.proveedor WHERE codigo = r.codigo_proveedor AND NOT borrado;
            IF id_proveedor_ IS NULL THEN error := format('No existe el proveedor %s', r.codigo_proveedor); END IF;
        END IF;
        IF error IS NULL AND coalesce(trim(r.codigo_impuesto_iva), '') <> '' THEN
            SELECT * INTO imp FROM dbo.impuesto WHERE codigo = r.codigo_impuesto_iva AND NOT borrado;
            IF NOT FOUND THEN error := format('No existe el impuesto %s', r.codigo_impuesto_iva); END IF;
        END IF;
        SELECT p.id_producto INTO id_producto_ FROM dbo.producto p WHERE p.codigo_interno = r.codigo_producto AND NOT p.borrado;
        IF error IS NULL AND imp.id_impuesto IS NULL THEN
            SELECT i2.* INTO imp FROM dbo.producto_empresa pe JOIN dbo.impuesto i2 ON i2.id_impuesto = pe.id_impuesto
             WHERE pe.id_producto = id_producto_ AND pe.id_empresa = "ID_EMPRESA";
            IF imp.id_impuesto IS NULL THEN error := 'Falta el código de impuesto IVA del producto nuevo'; END IF;
        END IF;
        IF error IS NULL AND coalesce(trim(r.temporalidad), '') <> '' THEN
            temporalidad_ := CASE upper(trim(r.temporalidad))
                                 WHEN 'MODA_CONTINUO' THEN 0 WHEN 'BASICO' THEN 1 WHEN 'MODA' THEN 2 WHEN 'ESTACIONAL' THEN 3
                                 ELSE CASE WHEN trim(r.temporalidad) ~ '^[0-3]$' THEN trim(r.temporalidad)::int4 END END;
            IF temporalidad_ IS NULL THEN error := format('Temporalidad desconocida %s', r.temporalidad); END IF;
        END IF;
        -- valores de categoría: por ID, o por código (con el valor de reemplazo si el código no existe)
        IF error IS NULL THEN
            FOR c IN SELECT id_categoria_producto AS id, nombre FROM dbo.categoria_producto WHERE NOT borrado ORDER BY 1 LOOP
                id_valor := (j ->> ('id_cat_' || c.id))::int8;
                cod_valor := j ->> ('cod_cat_' || c.id);
                IF id_valor IS NULL AND coalesce(trim(cod_valor), '') <> '' THEN
                    SELECT id_valor_categoria INTO id_valor FROM dbo.valor_categoria
                     WHERE id_categoria_producto = c.id AND codigo = cod_valor AND NOT borrado;
                    IF id_valor IS NULL AND "COD_VAL_CAT_NO_ENCONTRADO" IS NOT NULL THEN
                        SELECT id_valor_categoria INTO id_valor FROM dbo.valor_categoria
                         WHERE id_categoria_producto = c.id AND codigo = "COD_VAL_CAT_NO_ENCONTRADO" AND NOT borrado;
                        IF id_valor IS NOT NULL THEN
                            PERFORM dbo.log_load_productos("Process_ID", 'AVISO', r.codigo_producto, r.codigo_talle, r.codigo_calidad,
                                format('No existe el valor %s de la categoría %s: se asigna %s', cod_valor, c.nombre, "COD_VAL_CAT_NO_ENCONTRADO"));
                        END IF;
                    END IF;
                    IF id_valor IS NULL THEN
                        error := format('No existe el valor %s de la categoría %s', cod_valor, c.nombre);
                        EXIT;
                    END IF;
                END IF;
                IF id_valor IS NOT NULL THEN valores := valores || id_valor; END IF;
            END LOOP;
        END IF;

        IF error IS NOT NULL THEN
            PERFORM dbo.log_load_productos("Process_ID", 'ERROR', r.codigo_producto, r.codigo_talle, r.codigo_calidad, error);
            CONTINUE;
        END IF;
        aceptadas := aceptadas + 1;
        IF NOT coalesce("APLICAR_ACTUALIZACION", false) THEN
            CONTINUE;
        END IF;

        -- producto
        IF id_producto_ IS NULL THEN
            INSERT INTO dbo.producto (codigo_interno, nombre, descripcion, descripcion_abreviada, requiere_talle, usa_lote, stock_a_nivel_producto,
                                      id_temporada, id_tipo_producto, id_unidad_gestion, id_unidad_medida, id_unidad_vta_defecto, id_unidad_stock_defecto,
                                      borrado, cambiar_desc, cambiar_precio, temporalidad, temporada_a_nivel_producto, contabiliza_stock_defecto,
                                      usr_creacion, fecha_creacion)
            VALUES (r.codigo_producto, coalesce(r.nombre, r.descripcion, r.codigo_producto), r.descripcion, r.descripcion_abreviada, id_talle_ IS NOT NULL,
                    false, false, id_temporada_, ug.id_tipo_producto_default, ug.id_unidad_gestion, ug.id_unidad_medida_default,
                    ug.id_unidad_medida_default, ug.id_unidad_medida_default, false, false, false, coalesce(temporalidad_, 0), true, true, 0, now())
            RETURNING id_producto INTO id_producto_;
            PERFORM dbo.log_load_productos("Process_ID", 'INFO', r.codigo_producto, NULL, NULL, 'Producto nuevo');
        ELSE
            UPDATE dbo.producto
               SET nombre = coalesce(r.nombre, nombre), descripcion = coalesce(r.descripcion, descripcion),
                   descripcion_abreviada = coalesce(r.descripcion_abreviada, descripcion_abreviada),
                   id_temporada = coalesce(id_temporada_, id_temporada), id_unidad_gestion = ug.id_unidad_gestion,
                   temporalidad = coalesce(temporalidad_, temporalidad), requiere_talle = requiere_talle OR id_talle_ IS NOT NULL,
                   usr_modificacion = 0, fecha_modificacion = now()
             WHERE id_producto = id_producto_;
        END IF;
        IF NOT id_producto_ = ANY (productos) THEN
            productos := productos || id_producto_;
            IF array_length(valores, 1) > 0 THEN
                DELETE FROM dbo.producto_valores_asignados a USING dbo.valor_categoria v
                 WHERE a.id_producto = id_producto_ AND v.id_valor_categoria = a.id_valor_categoria
                   AND v.id_categoria_producto IN (SELECT id_categoria_producto FROM dbo.valor_categoria WHERE id_valor_categoria = ANY (valores));
                INSERT INTO dbo.producto_valores_asignados (id_producto, id_valor_categoria)
                SELECT DISTINCT id_producto_, unnest(valores) ON CONFLICT DO NOTHING;
            END IF;
        END IF;

        -- producto de la empresa
        SELECT id_producto_empresa INTO id_producto_empresa_ FROM dbo.producto_empresa WHERE id_producto = id_producto_ AND id_empresa = "ID_EMPRESA";
        IF id_producto_empresa_ IS NULL THEN
            INSERT INTO dbo.producto_empresa (a_liquidar, edad_requerida_vta, saldo_nivel_producto, habilitado_venta, importado, costo_a_nivel_producto,
                                              precio_comp_nivel_prod, precio_prov_nivel_prod, garantia_dias, id_producto, id_empresa, id_impuesto,
                                              borrado, activo, active_for_replication, tag_on, es_saldo, id_proveedor, fecha_inicio_venta,
                                              usr_creacion, fecha_creacion)
            VALUES (false, 0, coalesce(r.saldo_nivel_producto, false), true, coalesce(r.es_importado, false), coalesce(r.costo_nivel_producto, false),
                    false, false, 0, id_producto_, "ID_EMPRESA", imp.id_impuesto, false, true, true, coalesce(r.es_tag_on, false),
                    coalesce(r.es_saldo, false), id_proveedor_, r.fecha_inicio_venta, 0, now())
            RETURNING id_producto_empresa INTO id_producto_empresa_;
        ELSE
            UPDATE dbo.producto_empresa
               SET saldo_nivel_producto = coalesce(r.saldo_nivel_producto, saldo_nivel_producto), importado = coalesce(r.es_importado, importado),
                   costo_a_nivel_producto = coalesce(r.costo_nivel_producto, costo_a_nivel_producto), id_impuesto = imp.id_impuesto,
                   tag_on = coalesce(r.es_tag_on, tag_on), es_saldo = coalesce(r.es_saldo, es_saldo), id_proveedor = coalesce(id_proveedor_, id_proveedor),
                   fecha_inicio_venta = coalesce(r.fecha_inicio_venta, fecha_inicio_venta), usr_modificacion = 0, fecha_modificacion = now()
             WHERE id_producto_empresa = id_producto_empresa_;
        END IF;

        -- SKU (producto y talle) y SKU de la empresa (con la calidad)
        SELECT id_sku INTO id_sku_ FROM dbo.sku WHERE id_producto = id_producto_ AND id_talle IS NOT DISTINCT FROM id_talle_ AND NOT borrado;
        IF id_sku_ IS NULL THEN
            INSERT INTO dbo.sku (contabiliza_stock, id_talle, id_producto, borrado, id_temporada, usr_creacion, fecha_creacion)
            VALUES (true, id_talle_, id_producto_, false, id_temporada_, 0, now())
            RETURNING id_sku INTO id_sku_;
        END IF;
        SELECT id_sku_empresa INTO id_sku_empresa_ FROM dbo.sku_empresa
         WHERE id_sku = id_sku_ AND id_empresa = "ID_EMPRESA" AND id_calidad = id_calidad_ AND NOT borrado;
        IF id_sku_empresa_ IS NULL THEN
            INSERT INTO dbo.sku_empresa (id_sku, es_saldo, estado, id_empresa, id_unidad_stock, id_unidad_venta, id_calidad, borrado,
                                         id_producto_empresa, motivo_cambio_estado, active_for_replication, usr_creacion, fecha_creacion)
            VALUES (id_sku_, coalesce(r.es_saldo, false), CASE WHEN coalesce(r.bloqueado, false) THEN 1 ELSE 0 END, "ID_EMPRESA",
                    ug.id_unidad_medida_default, ug.id_unidad_medida_default, id_calidad_, false, id_producto_empresa_,
                    r.motivo_bloqueo, true, 0, now())
            RETURNING id_sku_empresa INTO id_sku_empresa_;
        ELSE
            UPDATE dbo.sku_empresa
               SET es_saldo = coalesce(r.es_saldo, es_saldo),
                   estado = CASE WHEN r.bloqueado IS NULL THEN estado WHEN r.bloqueado THEN 1 ELSE 0 END,
                   motivo_cambio_estado = CASE WHEN r.bloqueado IS NULL THEN motivo_cambio_estado ELSE r.motivo_bloqueo END,
                   usr_modificacion = 0, fecha_modificacion = now()
             WHERE id_sku_empresa = id_sku_empresa_;
        END IF;
        importados := importados || id_sku_empresa_;

        -- códigos de barras: el interno del SKU y el adicional
        IF coalesce(trim(r.codigo_interno_sku), '') <> ''
           AND NOT EXISTS (SELECT 1 FROM dbo.codigo_barra WHERE id_sku_empresa = id_sku_empresa_ AND codigo_barras = r.codigo_interno_sku) THEN
            INSERT INTO dbo.codigo_barra (codigo_barras, es_interno, id_sku_empresa, usr_creacion, fecha_creacion)
            VALUES (r.codigo_interno_sku, true, id_sku_empresa_, 0, now());
        END IF;
        IF coalesce(trim(r.codigobarras_adic_sku), '') <> ''
           AND NOT EXISTS (SELECT 1 FROM dbo.codigo_barra WHERE id_sku_empresa = id_sku_empresa_ AND codigo_barras = r.codigobarras_adic_sku) THEN
            INSERT INTO dbo.codigo_barra (codigo_barras, es_interno, id_sku_empresa, id_proveedor, usr_creacion, fecha_creacion)
            VALUES (r.codigobarras_adic_sku, false, id_sku_empresa_, id_proveedor_, 0, now());
        END IF;

        -- costo (del producto de la empresa o del SKU de la empresa)
        IF r.precio_costo IS NOT NULL THEN
            IF moneda IS NULL THEN
                PERFORM dbo.log_load_productos("Process_ID", 'AVISO', r.codigo_producto, r.codigo_talle, r.codigo_calidad, 'La empresa no tiene moneda local: no se carga el costo');
            ELSE
                INSERT INTO dbo.costo_sku (costo, costo_financiero, vigencia, id_moneda, id_empresa, usr_creacion, fecha_creacion)
                VALUES (r.precio_costo, r.precio_costo, now(), moneda, "ID_EMPRESA", 0, now())
                RETURNING id_costo_sku INTO id_costo_;
                IF coalesce(r.costo_nivel_producto, false) THEN
                    UPDATE dbo.producto_empresa SET id_costo = id_costo_ WHERE id_producto_empresa = id_producto_empresa_;
                ELSE
                    UPDATE dbo.sku_empresa SET id_costo_sku = id_costo_ WHERE id_sku_empresa = id_sku_empresa_;
                END IF;
            END IF;
        END IF;

        -- precios en las listas 1 a 6
        FOR i IN 1 .. 6 LOOP
            precio := (j ->> ('precio_lista_' || i))::numeric;
            IF listas[i] IS NOT NULL AND precio IS NOT NULL THEN
                PERFORM dbo.guardar_precio_sku(listas[i], id_sku_empresa_, dbo.precio_iva_inc(precio, coalesce("PRECIOS_IVA_INC", true), imp.tasa));
            END IF;
        END LOOP;
    END LOOP;

    IF coalesce("APLICAR_ACTUALIZACION", false) AND coalesce("BLOQUEAR_SKUS_INEXISTENTES", false) THEN
        FOR r IN UPDATE dbo.sku_empresa se
                    SET estado = 1, motivo_cambio_estado = format('No incluido en la importación %s', "Process_ID"),
                        usr_modificacion = 0, fecha_modificacion = now()
                   FROM dbo.producto_empresa pe
                  WHERE pe.id_producto_empresa = se.id_producto_empresa AND pe.id_empresa = "ID_EMPRESA"
                    AND pe.id_producto = ANY (productos) AND NOT se.borrado AND se.estado <> 1
                    AND NOT se.id_sku_empresa = ANY (importados)
              RETURNING se.id_sku_empresa LOOP
            PERFORM dbo.log_load_productos("Process_ID", 'INFO', NULL, NULL, NULL, format('SKU de la empresa %s bloqueado para la venta', r.id_sku_empresa));
        END LOOP;
    END IF;

    PERFORM dbo.log_load_productos("Process_ID", 'INFO', NULL, NULL, NULL,
        format('%s filas aceptadas de %s%s', aceptadas, (SELECT count(*) FROM dbo.__load_productos_entry WHERE process_id = "Process_ID"),
               CASE WHEN coalesce("APLICAR_ACTUALIZACION", false) THEN '' ELSE ' (solo validación)' END));
    RETURN aceptadas;
END $$;

-- Actualiza los precios de las filas de __Update_precios_Productos_Entry del proceso: por producto y calidad (todas las
-- calidades si no se da), en los SKUs de la empresa, listas 1 a 6, y el costo. Registra en __Load_Productos_Log lo que
-- rechaza. Sin APLICAR_ACTUALIZACION solo valida. Devuelve la cantidad de filas aceptadas.
CREATE OR REPLACE FUNCTION dbo.update_precios(
    "Process_ID" int8, "ID_EMPRESA" int8, "PRECIOS_IVA_INC" bool, "APLICAR_ACTUALIZACION" bool,
    "ID_LISTA_PRECIOS_1" int8, "ID_LISTA_PRECIOS_2" int8, "ID_LISTA_PRECIOS_3" int8,
    "ID_LISTA_PRECIOS_4" int8, "ID_LISTA_PRECIOS_5" int8, "ID_LISTA_PRECIOS_6" int8)
RETURNS int4
LANGUAGE plpgsql AS $$
DECLARE
    r record;
    j jsonb;
    s record;
    listas int8[] := ARRAY["ID_LISTA_PRECIOS_1", "ID_LISTA_PRECIOS_2", "ID_LISTA_PRECIOS_3",
                           "ID_LISTA_PRECIOS_4", "ID_LISTA_PRECIOS_5", "ID_LISTA_PRECIOS_6"];
    id_calidad_ int8;
    moneda int8;
    id_costo_ int8;
    precio numeric;
    cantidad int;
    i int;
    aceptadas int4 := 0;
BEGIN
    SELECT id_moneda_local INTO moneda FROM dbo.empresa WHERE id_empresa = "ID_EMPRESA";
    IF NOT FOUND THEN
        RAISE EXCEPTION 'No existe la empresa %', "ID_EMPRESA";
    END IF;
    FOR r IN SELECT * FROM dbo.__update_precios_productos_entry e WHERE e.process_id = "Process_ID" ORDER BY e.codigo_producto, e.codigo_calidad LOOP
        j := to_jsonb(r);
        id_calidad_ := NULL;
        IF coalesce(trim(r.codigo_calidad), '') <> '' THEN
            SELECT id_calidad INTO id_calidad_ FROM dbo.calidad WHERE codigo = r.codigo_calidad;
            IF id_calidad_ IS NULL THEN
                PERFORM dbo.log_load_productos("Process_ID", 'ERROR', r.codigo_producto, NULL, r.codigo_calidad, format('No existe la calidad %s', r.codigo_calidad));
                CONTINUE;
            END IF;
        END IF;
        SELECT count(*) INTO cantidad
          FROM dbo.producto p JOIN dbo.producto_empresa pe ON pe.id_producto = p.id_producto AND pe.id_empresa = "ID_EMPRESA"
          JOIN dbo.sku_empresa se ON se.id_producto_empresa = pe.id_producto_empresa AND NOT se.borrado
         WHERE p.codigo_interno = r.codigo_producto AND NOT p.borrado AND (id_calidad_ IS NULL OR se.id_calidad = id_calidad_);
        IF cantidad = 0 THEN
            PERFORM dbo.log_load_productos("Process_ID", 'ERROR', r.codigo_producto, NULL, r.codigo_calidad,
                format('El producto %s no tiene SKUs en la empresa', r.codigo_producto));
            CONTINUE;
        END IF;
        aceptadas := aceptadas + 1;
        IF NOT coalesce("APLICAR_ACTUALIZACION", false) THEN
            CONTINUE;
        END IF;
        FOR s IN SELECT se.id_sku_empresa, i2.tasa
                   FROM dbo.producto p JOIN dbo.producto_empresa pe ON pe.id_producto = p.id_producto AND pe.id_empresa = "ID_EMPRESA"
                   JOIN dbo.impuesto i2 ON i2.id_impuesto = pe.id_impuesto
                   JOIN dbo.sku_empresa se ON se.id_producto_empresa = pe.id_producto_empresa AND NOT se.borrado
                  WHERE p.codigo_interno = r.codigo_producto AND NOT p.borrado AND (id_calidad_ IS NULL OR se.id_calidad = id_calidad_) LOOP
            FOR i IN 1 .. 6 LOOP
                precio := (j ->> ('precio_lista_' || i))::numeric;
                IF listas[i] IS NOT NULL AND precio IS NOT NULL THEN
                    PERFORM dbo.guardar_precio_sku(listas[i], s.id_sku_empresa, dbo.precio_iva_inc(precio, coalesce("PRECIOS_IVA_INC", true), s.tasa));
                END IF;
            END LOOP;
            IF r.precio_costo IS NOT NULL AND moneda IS NOT NULL THEN
                INSERT INTO dbo.costo_sku (costo, costo_financiero, vigencia, id_moneda, id_empresa, usr_creacion, fecha_creacion)
                VALUES (r.precio_costo, r.precio_costo, now(), moneda, "ID_EMPRESA", 0, now())
                RETURNING id_costo_sku INTO id_costo_;
                UPDATE dbo.sku_empresa SET id_costo_sku = id_costo_ WHERE id_sku_empresa = s.id_sku_empresa;
            END IF;
        END LOOP;
    END LOOP;
    PERFORM dbo.log_load_productos("Process_ID", 'INFO', NULL, NULL, NULL,
        format('%s filas aceptadas de %s%s', aceptadas, (SELECT count(*) FROM dbo.__update_precios_productos_entry WHERE process_id = "Process_ID"),
               CASE WHEN coalesce("APLICAR_ACTUALIZACION", false) THEN '' ELSE ' (solo validación)' END));
    RETURN aceptadas;
END $$;
