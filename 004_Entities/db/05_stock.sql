-- Stock por ubicación (sku_empresa_ubicacion): en SQL Server la base lo llevaba al grabar los movimientos de stock.
-- Cada movimiento insertado suma su cantidad con el signo de su tipo (Signo: POSITIVO = 0, NEGATIVO = 1) al stock de
-- su SKU en su ubicación. Borrar movimientos no cambia el stock: el código ya graba los movimientos inversos
-- (DeleteOrden, RollBackFactura). Se aplica después de 01_schema.sql y se puede volver a ejecutar.
SET client_min_messages = warning;
SET search_path TO dbo, public;

CREATE OR REPLACE FUNCTION dbo.movimiento_stock_suma_stock() RETURNS trigger AS $$
DECLARE
    cant float8;
BEGIN
    SELECT NEW.cantidad * CASE WHEN t.signo = 0 THEN 1 ELSE -1 END INTO cant
      FROM dbo.tipo_movimiento_stock t WHERE t.id_tipo_movimiento_stock = NEW.id_tipo_movimiento_stock;

    UPDATE dbo.sku_empresa_ubicacion
       SET cantidad = cantidad + cant, usr_modificacion = NEW.usr_creacion, fecha_modificacion = now()
     WHERE id_sku_empresa = NEW.id_sku_empresa AND id_deposito_ubicacion = NEW.id_deposito_ubicacion;
    IF NOT FOUND THEN
        INSERT INTO dbo.sku_empresa_ubicacion (id_deposito_ubicacion, cantidad, id_sku_empresa, usr_creacion, fecha_creacion)
        VALUES (NEW.id_deposito_ubicacion, cant, NEW.id_sku_empresa, NEW.usr_creacion, now());
    END IF;
    RETURN NEW;
END $$ LANGUAGE plpgsql;

DROP TRIGGER IF EXISTS movimiento_stock_suma_stock ON dbo.movimiento_stock;
CREATE TRIGGER movimiento_stock_suma_stock AFTER INSERT ON dbo.movimiento_stock
    FOR EACH ROW EXECUTE FUNCTION dbo.movimiento_stock_suma_stock();
