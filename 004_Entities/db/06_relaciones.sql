-- Lo que la base original hacía por el código al borrar (se puede volver a ejecutar):
-- claves foráneas en cascada de las filas que el código borra sin cargar sus partes, y el borrado lógico
-- de las sucursales (DeleteSucursal las borra y RecoverSucursal las vuelve a leer, con Borrado).
SET client_min_messages = warning;
SET search_path TO dbo, public;

-- DeletePromocionesGrupo borra el grupo: sus promociones en grupo (y lo que éstas deshabilitan) y sus sucursales con él
ALTER TABLE dbo.promocion_en_grupo DROP CONSTRAINT IF EXISTS fk_promocionengrupo_promocionesgrupo;
ALTER TABLE dbo.promocion_en_grupo ADD CONSTRAINT fk_promocionengrupo_promocionesgrupo
    FOREIGN KEY (id_promociones_grupo) REFERENCES dbo.promociones_grupo (id_promociones_grupo) ON DELETE CASCADE;
ALTER TABLE dbo.promociones_grupo_sucursal DROP CONSTRAINT IF EXISTS fk_promocionesgruposucursal_promocionesgrupo;
ALTER TABLE dbo.promociones_grupo_sucursal ADD CONSTRAINT fk_promocionesgruposucursal_promocionesgrupo
    FOREIGN KEY (id_promociones_grupo) REFERENCES dbo.promociones_grupo (id_promociones_grupo) ON DELETE CASCADE;
ALTER TABLE dbo.promocion_en_grupo_plan_pago_deshabilita DROP CONSTRAINT IF EXISTS fk_pegplanpago_promocionengrupo;
ALTER TABLE dbo.promocion_en_grupo_plan_pago_deshabilita ADD CONSTRAINT fk_pegplanpago_promocionengrupo
    FOREIGN KEY (id_promocion_en_grupo) REFERENCES dbo.promocion_en_grupo (id_promocion_en_grupo) ON DELETE CASCADE;
ALTER TABLE dbo.promocion_en_grupo_promo_financiera_deshabilita DROP CONSTRAINT IF EXISTS fk_pegpromofinanciera_promocionengrupo;
ALTER TABLE dbo.promocion_en_grupo_promo_financiera_deshabilita ADD CONSTRAINT fk_pegpromofinanciera_promocionengrupo
    FOREIGN KEY (id_promocion_en_grupo) REFERENCES dbo.promocion_en_grupo (id_promocion_en_grupo) ON DELETE CASCADE;
ALTER TABLE dbo.promocion_en_grupo_promocion_deshabilita DROP CONSTRAINT IF EXISTS fk_pegpromocion_promocionengrupo;
ALTER TABLE dbo.promocion_en_grupo_promocion_deshabilita ADD CONSTRAINT fk_pegpromocion_promocionengrupo
    FOREIGN KEY (id_promocion_en_grupo_deshabilita) REFERENCES dbo.promocion_en_grupo (id_promocion_en_grupo) ON DELETE CASCADE;
ALTER TABLE dbo.promocion_en_grupo_promocion_deshabilita DROP CONSTRAINT IF EXISTS fk_pegpromocion_promocionengrupo2;
ALTER TABLE dbo.promocion_en_grupo_promocion_deshabilita ADD CONSTRAINT fk_pegpromocion_promocionengrupo2
    FOREIGN KEY (id_promocion_en_grupo_deshabilita_2) REFERENCES dbo.promocion_en_grupo (id_promocion_en_grupo) ON DELETE CASCADE;

-- Borrar una sucursal la marca: la fila vuelve con borrado = true (el DELETE informa su fila, como EF espera)
CREATE OR REPLACE FUNCTION dbo.marcar_borrado() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN
    OLD.borrado := true;
    EXECUTE format('INSERT INTO %I.%I SELECT ($1).*', TG_TABLE_SCHEMA, TG_TABLE_NAME) USING OLD;
    RETURN NULL;
END $$;
DROP TRIGGER IF EXISTS sucursal_borrado ON dbo.sucursal;
CREATE TRIGGER sucursal_borrado AFTER DELETE ON dbo.sucursal FOR EACH ROW EXECUTE FUNCTION dbo.marcar_borrado();
