/*
 * Supplies Entity SQL query views for eleven entity sets of the MileLioEntities container, one
 * private method per set. Each method returns a pair: the key is the qualified entity set name,
 * and the value is the query text. Every query reads one table of MileLioModelStoreContainer and
 * renames each store column to an alias in an inner SELECT. The outer SELECT VALUE then builds one
 * MileLioModel entity per row by passing those aliases to the entity type constructor. The methods
 * share no state and can be called in any order, and the class derives from the Entity Framework
 * EntityViewContainer, which hands such precomputed views to the mapping layer.
 */
namespace Edm_EntityMappingGeneratedViews
{
	using System.Data.Mapping;
	using System.Collections.Generic;
	using System.Data.Metadata.Edm;
	
	public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer
	{
		/// <summary>
		/// Builds the query view for ConfiguracionCodBarrasItemSet from table
		/// Config_Cod_Barras_Item. Unlike most methods here it assembles the text with a
		/// StringBuilder, but the result has the same shape: twenty store columns aliased in the
		/// inner query, then passed in order to the ConfiguracionCodBarrasItem constructor. The
		/// tTipoItemCodigo and tTipoRelleno properties are filled from the Tipo_Item_Codigo and
		/// Tipo_Relleno columns, so the names on the two sides differ.
		/// </summary>
		private KeyValuePair<string, string> GetView267()
		{
			// The capacity only sets the initial buffer size, and the builder grows on its own if
			// the appended text is longer. Changing the query therefore never requires touching
			// this number for a correct result, only for allocation.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(2555);
			// The query begins with a bare line break, and every appended piece ends in \r\n
			// except the last. Keep the pieces in this order so they join into one well-formed
			// query.
			builder.Append("\r\n");
			// Text after -- is an Entity SQL comment that runs to the end of the line, so the \r\n
			// closing this piece is required. Without it, the constructor on the next line would
			// be swallowed into the comment and the query would lose its projection.
			builder.Append("    SELECT VALUE -- Constructing ConfiguracionCodBarrasItemSet\r\n");
			// Entity SQL type constructors take their arguments by position, in the order the
			// entity type declares its properties, not by alias name. This list must follow that
			// order with exactly one argument per property. Reordering two aliases here would put
			// each value into the other's property or pass a value of the wrong type.
			builder.Append("        [MileLioModel.ConfiguracionCodBarrasItem](T1.ConfiguracionCodBarrasItem_IDConfigCodBarrasItem, T1.ConfiguracionCodBarrasItem_IDConfigCodBarras, T1.ConfiguracionCodBarrasItem_Posicion, T1.ConfiguracionCodBarrasItem_Digitos, T1.ConfiguracionCodBarrasItem_tTipoItemCodigo, T1.ConfiguracionCodBarrasItem_IDCategoriaProducto, T1.ConfiguracionCodBarrasItem_UsrCreacion, T1.ConfiguracionCodBarrasItem_FechaCreacion, T1.ConfiguracionCodBarrasItem_UsrModificacion, T1.ConfiguracionCodBarrasItem_FechaModificacion, T1.ConfiguracionCodBarrasItem_Dato1, T1.ConfiguracionCodBarrasItem_Dato2, T1.ConfiguracionCodBarrasItem_Dato3, T1.ConfiguracionCodBarrasItem_Dato4, T1.ConfiguracionCodBarrasItem_Dato5, T1.ConfiguracionCodBarrasItem_Dato6, T1.ConfiguracionCodBarrasItem_RowVersion, T1.ConfiguracionCodBarrasItem_CaracterRelleno, T1.ConfiguracionCodBarrasItem_tTipoRelleno, T1.ConfiguracionCodBarrasItem_DigitosDesde)\r\n");
			builder.Append("    FROM (\r\n");
			builder.Append("        SELECT \r\n");
			// Each inner column is renamed to EntityName_Property so the outer constructor can
			// refer to it through T1. A new column needs both an alias here and a matching
			// positional argument in the constructor above.
			builder.Append("            T.ID_Config_Cod_Barras_Item AS ConfiguracionCodBarrasItem_IDConfigCodBarrasItem, \r\n");
			builder.Append("            T.ID_Config_Cod_Barras AS ConfiguracionCodBarrasItem_IDConfigCodBarras, \r\n");
			builder.Append("            T.Posicion AS ConfiguracionCodBarrasItem_Posicion, \r\n");
			builder.Append("            T.Digitos AS ConfiguracionCodBarrasItem_Digitos, \r\n");
			builder.Append("            T.Tipo_Item_Codigo AS ConfiguracionCodBarrasItem_tTipoItemCodigo, \r\n");
			builder.Append("            T.ID_Categoria_Producto AS ConfiguracionCodBarrasItem_IDCategoriaProducto, \r\n");
			builder.Append("            T.Usr_Creacion AS ConfiguracionCodBarrasItem_UsrCreacion, \r\n");
			builder.Append("            T.Fecha_Creacion AS ConfiguracionCodBarrasItem_FechaCreacion, \r\n");
			builder.Append("            T.Usr_Modificacion AS ConfiguracionCodBarrasItem_UsrModificacion, \r\n");
			builder.Append("            T.Fecha_Modificacion AS ConfiguracionCodBarrasItem_FechaModificacion, \r\n");
			builder.Append("            T.Dato1 AS ConfiguracionCodBarrasItem_Dato1, \r\n");
			builder.Append("            T.Dato2 AS ConfiguracionCodBarrasItem_Dato2, \r\n");
			builder.Append("            T.Dato3 AS ConfiguracionCodBarrasItem_Dato3, \r\n");
			builder.Append("            T.Dato4 AS ConfiguracionCodBarrasItem_Dato4, \r\n");
			builder.Append("            T.Dato5 AS ConfiguracionCodBarrasItem_Dato5, \r\n");
			builder.Append("            T.Dato6 AS ConfiguracionCodBarrasItem_Dato6, \r\n");
			builder.Append("            T.Row_Version AS ConfiguracionCodBarrasItem_RowVersion, \r\n");
			builder.Append("            T.Caracter_Relleno AS ConfiguracionCodBarrasItem_CaracterRelleno, \r\n");
			builder.Append("            T.Tipo_Relleno AS ConfiguracionCodBarrasItem_tTipoRelleno, \r\n");
			builder.Append("            T.Digitos_Desde AS ConfiguracionCodBarrasItem_DigitosDesde, \r\n");
			builder.Append("            True AS _from0\r\n");
			// The source is a single store table with no join or WHERE clause, so every row of
			// Config_Cod_Barras_Item yields exactly one entity in the set. Adding a filter here
			// would hide rows from every query over the set.
			builder.Append("        FROM MileLioModelStoreContainer.Config_Cod_Barras_Item AS T\r\n");
			// The last piece has no trailing line break. The inner query is named T1, the alias
			// every argument of the constructor uses, so renaming it means renaming all twenty
			// references.
			builder.Append("    ) AS T1");
			// The key joins the container name MileLioEntities and the set name, and it must name
			// the same set the query constructs. ToString copies the builder's text into the
			// returned string.
			return new KeyValuePair<string, string>("MileLioEntities.ConfiguracionCodBarrasItemSet", builder.ToString());
		}
		
		/// <summary>
		/// Builds the view for ConversionUnidadSet from table Conversion_Unidad, with fifteen
		/// columns. Here the query is one expression of concatenated string literals, which C#
		/// treats as a single constant, so no concatenation work happens when the method runs. The
		/// text has the same shape as in the StringBuilder methods.
		/// </summary>
		private KeyValuePair<string, string> GetView268()
		{
			// The origin and destination unit ids are two separate columns, mapped to
			// IDUnidadOrigen and IDUnidadDestino in that order. Swapping the two aliases would
			// exchange origin and destination in every entity without any error being raised.
			return new KeyValuePair<string, string>("MileLioEntities.ConversionUnidadSet", "\r\n" +
					"    SELECT VALUE -- Constructing ConversionUnidadSet\r\n" +
					"        [MileLioModel.ConversionUnidad](T1.ConversionUnidad_IDConversionUnidad, T1.ConversionUnidad_IDUnidadOrigen, T1.ConversionUnidad_IDUnidadDestino, T1.ConversionUnidad_Conversion, T1.ConversionUnidad_UsrCreacion, T1.ConversionUnidad_FechaCreacion, T1.ConversionUnidad_UsrModificacion, T1.ConversionUnidad_FechaModificacion, T1.ConversionUnidad_Dato1, T1.ConversionUnidad_Dato2, T1.ConversionUnidad_Dato3, T1.ConversionUnidad_Dato4, T1.ConversionUnidad_Dato5, T1.ConversionUnidad_Dato6, T1.ConversionUnidad_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Conversion_Unidad AS ConversionUnidad_IDConversionUnidad, \r\n" +
					"            T.ID_Unidad_Origen AS ConversionUnidad_IDUnidadOrigen, \r\n" +
					"            T.ID_Unidad_Destino AS ConversionUnidad_IDUnidadDestino, \r\n" +
					"            T.Conversion AS ConversionUnidad_Conversion, \r\n" +
					"            T.Usr_Creacion AS ConversionUnidad_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS ConversionUnidad_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS ConversionUnidad_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS ConversionUnidad_FechaModificacion, \r\n" +
					"            T.Dato1 AS ConversionUnidad_Dato1, \r\n" +
					"            T.Dato2 AS ConversionUnidad_Dato2, \r\n" +
					"            T.Dato3 AS ConversionUnidad_Dato3, \r\n" +
					"            T.Dato4 AS ConversionUnidad_Dato4, \r\n" +
					"            T.Dato5 AS ConversionUnidad_Dato5, \r\n" +
					"            T.Dato6 AS ConversionUnidad_Dato6, \r\n" +
					"            T.Row_Version AS ConversionUnidad_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Conversion_Unidad AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for CostoSet, whose source table is Costo_SKU rather than a table named
		/// after the entity. The IDCosto property is filled from ID_Costo_SKU, and CostoValor from
		/// the column Costo. The Prtje_Costo_Segunda and Prtje_Prevision_Obs columns feed
		/// PorcetajeCostoSegunda, spelled as it stands, and PorcentajePrevisionObs.
		/// </summary>
		private KeyValuePair<string, string> GetView269()
		{
			// Nineteen columns are mapped, ending with the company column. This query writes it as
			// ID_EMPRESA while the CuentaContable view writes ID_Empresa, so a text search for
			// that column should ignore case.
			return new KeyValuePair<string, string>("MileLioEntities.CostoSet", "\r\n" +
					"    SELECT VALUE -- Constructing CostoSet\r\n" +
					"        [MileLioModel.Costo](T1.Costo_IDCosto, T1.Costo_CostoValor, T1.Costo_CostoFinanciero, T1.Costo_PorcetajeCostoSegunda, T1.Costo_PorcentajePrevisionObs, T1.Costo_Vigencia, T1.Costo_IDMoneda, T1.Costo_UsrCreacion, T1.Costo_FechaCreacion, T1.Costo_UsrModificacion, T1.Costo_FechaModificacion, T1.Costo_Dato1, T1.Costo_Dato2, T1.Costo_Dato3, T1.Costo_Dato4, T1.Costo_Dato5, T1.Costo_Dato6, T1.Costo_RowVersion, T1.Costo_IDEmpresa)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Costo_SKU AS Costo_IDCosto, \r\n" +
					"            T.Costo AS Costo_CostoValor, \r\n" +
					"            T.Costo_Financiero AS Costo_CostoFinanciero, \r\n" +
					"            T.Prtje_Costo_Segunda AS Costo_PorcetajeCostoSegunda, \r\n" +
					"            T.Prtje_Prevision_Obs AS Costo_PorcentajePrevisionObs, \r\n" +
					"            T.Vigencia AS Costo_Vigencia, \r\n" +
					"            T.ID_Moneda AS Costo_IDMoneda, \r\n" +
					"            T.Usr_Creacion AS Costo_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS Costo_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS Costo_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS Costo_FechaModificacion, \r\n" +
					"            T.Dato1 AS Costo_Dato1, \r\n" +
					"            T.Dato2 AS Costo_Dato2, \r\n" +
					"            T.Dato3 AS Costo_Dato3, \r\n" +
					"            T.Dato4 AS Costo_Dato4, \r\n" +
					"            T.Dato5 AS Costo_Dato5, \r\n" +
					"            T.Dato6 AS Costo_Dato6, \r\n" +
					"            T.Row_Version AS Costo_RowVersion, \r\n" +
					"            T.ID_EMPRESA AS Costo_IDEmpresa, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Costo_SKU AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for CreditoGeneradoSet from Credito_Generado, with twenty columns.
		/// Borrado is mapped as an ordinary property and not used as a filter, so rows appear in
		/// the set whatever their Borrado value. Any exclusion based on it has to happen in queries
		/// over the set.
		/// </summary>
		private KeyValuePair<string, string> GetView270()
		{
			// Credito_Actual and Credito_Original are separate columns, and the constructor
			// receives CreditoActual before CreditoOriginal. That order matches the aliases and
			// must match the property order of CreditoGenerado, or the two amounts would trade
			// places.
			return new KeyValuePair<string, string>("MileLioEntities.CreditoGeneradoSet", "\r\n" +
					"    SELECT VALUE -- Constructing CreditoGeneradoSet\r\n" +
					"        [MileLioModel.CreditoGenerado](T1.CreditoGenerado_IDCreditoGenerado, T1.CreditoGenerado_CreditoActual, T1.CreditoGenerado_CreditoOriginal, T1.CreditoGenerado_Descripcion, T1.CreditoGenerado_Fecha, T1.CreditoGenerado_Usado, T1.CreditoGenerado_Vencimiento, T1.CreditoGenerado_IDClienteRetail, T1.CreditoGenerado_UsrCreacion, T1.CreditoGenerado_FechaCreacion, T1.CreditoGenerado_UsrModificacion, T1.CreditoGenerado_FechaModificacion, T1.CreditoGenerado_Dato1, T1.CreditoGenerado_Dato2, T1.CreditoGenerado_Dato3, T1.CreditoGenerado_Dato4, T1.CreditoGenerado_Dato5, T1.CreditoGenerado_Dato6, T1.CreditoGenerado_RowVersion, T1.CreditoGenerado_Borrado)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Credito_Generado AS CreditoGenerado_IDCreditoGenerado, \r\n" +
					"            T.Credito_Actual AS CreditoGenerado_CreditoActual, \r\n" +
					"            T.Credito_Original AS CreditoGenerado_CreditoOriginal, \r\n" +
					"            T.Descripcion AS CreditoGenerado_Descripcion, \r\n" +
					"            T.Fecha AS CreditoGenerado_Fecha, \r\n" +
					"            T.Usado AS CreditoGenerado_Usado, \r\n" +
					"            T.Vencimiento AS CreditoGenerado_Vencimiento, \r\n" +
					"            T.ID_Cliente_Retail AS CreditoGenerado_IDClienteRetail, \r\n" +
					"            T.Usr_Creacion AS CreditoGenerado_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS CreditoGenerado_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS CreditoGenerado_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS CreditoGenerado_FechaModificacion, \r\n" +
					"            T.Dato1 AS CreditoGenerado_Dato1, \r\n" +
					"            T.Dato2 AS CreditoGenerado_Dato2, \r\n" +
					"            T.Dato3 AS CreditoGenerado_Dato3, \r\n" +
					"            T.Dato4 AS CreditoGenerado_Dato4, \r\n" +
					"            T.Dato5 AS CreditoGenerado_Dato5, \r\n" +
					"            T.Dato6 AS CreditoGenerado_Dato6, \r\n" +
					"            T.Row_Version AS CreditoGenerado_RowVersion, \r\n" +
					"            T.Borrado AS CreditoGenerado_Borrado, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Credito_Generado AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for CuentaContableSet with a StringBuilder. At twenty-three columns it
		/// is the widest view in this class. As with CreditoGenerado, Borrado is projected into the
		/// entity and not filtered on, so every row of Cuenta_Contable is included.
		/// </summary>
		private KeyValuePair<string, string> GetView271()
		{
			// The number again only presizes the buffer, so the query text can grow or shrink
			// without changing it.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(2272);
			builder.Append("\r\n");
			builder.Append("    SELECT VALUE -- Constructing CuentaContableSet\r\n");
			builder.Append("        [MileLioModel.CuentaContable](T1.CuentaContable_IDCuentaContable, T1.CuentaContable_Codigo, T1.CuentaContable_Nombre, T1.CuentaContable_Descripcion, T1.CuentaContable_UsrCreacion, T1.CuentaContable_FechaCreacion, T1.CuentaContable_UsrModificacion, T1.CuentaContable_FechaModificacion, T1.CuentaContable_Dato1, T1.CuentaContable_Dato2, T1.CuentaContable_Dato3, T1.CuentaContable_Dato4, T1.CuentaContable_Dato5, T1.CuentaContable_Dato6, T1.CuentaContable_RowVersion, T1.CuentaContable_Borrado, T1.CuentaContable_NumeroAuxiliar, T1.CuentaContable_NumeroCentroCostos, T1.CuentaContable_NombreAuxiliar, T1.CuentaContable_MuevePorAuxSucursal, T1.CuentaContable_MuevePorCCSucursal, T1.CuentaContable_IDEmpresa, T1.CuentaContable_NetearCuenta)\r\n");
			builder.Append("    FROM (\r\n");
			builder.Append("        SELECT \r\n");
			builder.Append("            T.ID_Cuenta_Contable AS CuentaContable_IDCuentaContable, \r\n");
			builder.Append("            T.Codigo AS CuentaContable_Codigo, \r\n");
			builder.Append("            T.Nombre AS CuentaContable_Nombre, \r\n");
			// This store column is written in lower case, unlike the others, and it still becomes
			// the Descripcion property through its alias.
			builder.Append("            T.descripcion AS CuentaContable_Descripcion, \r\n");
			builder.Append("            T.Usr_Creacion AS CuentaContable_UsrCreacion, \r\n");
			builder.Append("            T.Fecha_Creacion AS CuentaContable_FechaCreacion, \r\n");
			builder.Append("            T.Usr_Modificacion AS CuentaContable_UsrModificacion, \r\n");
			builder.Append("            T.Fecha_Modificacion AS CuentaContable_FechaModificacion, \r\n");
			builder.Append("            T.Dato1 AS CuentaContable_Dato1, \r\n");
			builder.Append("            T.Dato2 AS CuentaContable_Dato2, \r\n");
			builder.Append("            T.Dato3 AS CuentaContable_Dato3, \r\n");
			builder.Append("            T.Dato4 AS CuentaContable_Dato4, \r\n");
			builder.Append("            T.Dato5 AS CuentaContable_Dato5, \r\n");
			builder.Append("            T.Dato6 AS CuentaContable_Dato6, \r\n");
			builder.Append("            T.Row_Version AS CuentaContable_RowVersion, \r\n");
			builder.Append("            T.Borrado AS CuentaContable_Borrado, \r\n");
			builder.Append("            T.Nro_Auxiliar AS CuentaContable_NumeroAuxiliar, \r\n");
			// Nro_CC is the column behind NumeroCentroCostos, and Nro_Auxiliar the one behind
			// NumeroAuxiliar. A search by property name will not find these columns, so follow the
			// aliases.
			builder.Append("            T.Nro_CC AS CuentaContable_NumeroCentroCostos, \r\n");
			builder.Append("            T.Nombre_Auxiliar AS CuentaContable_NombreAuxiliar, \r\n");
			// Mueve_por_Aux_Sucursal and Mueve_por_CC_Sucursal are two distinct columns in a fixed
			// order. Swapping their aliases would swap the two properties in every entity.
			builder.Append("            T.Mueve_por_Aux_Sucursal AS CuentaContable_MuevePorAuxSucursal, \r\n");
			builder.Append("            T.Mueve_por_CC_Sucursal AS CuentaContable_MuevePorCCSucursal, \r\n");
			builder.Append("            T.ID_Empresa AS CuentaContable_IDEmpresa, \r\n");
			builder.Append("            T.Netear_Cuenta AS CuentaContable_NetearCuenta, \r\n");
			builder.Append("            True AS _from0\r\n");
			builder.Append("        FROM MileLioModelStoreContainer.Cuenta_Contable AS T\r\n");
			builder.Append("    ) AS T1");
			// The key must match the set named in the Constructing line and the entity built by
			// the query. A mismatch would attach this text to a different set.
			return new KeyValuePair<string, string>("MileLioEntities.CuentaContableSet", builder.ToString());
		}
		
		/// <summary>
		/// Builds the view for CuotaVendedorMayoristaSet from Cuota_Vendedor_Mayorista, with
		/// sixteen columns. The IDVendedorMayorista property is filled from the store column
		/// ID_Cliente_Mayorista. To trace that value back to the table, follow the alias, not the
		/// name.
		/// </summary>
		private KeyValuePair<string, string> GetView272()
		{
			// Each row becomes one entity with no grouping or aggregation, so Cantidad and Ano_Mes
			// reach the entity exactly as stored.
			return new KeyValuePair<string, string>("MileLioEntities.CuotaVendedorMayoristaSet", "\r\n" +
					"    SELECT VALUE -- Constructing CuotaVendedorMayoristaSet\r\n" +
					"        [MileLioModel.CuotaVendedorMayorista](T1.CuotaVendedorMayorista_IDCuotaVendedorMayorista, T1.CuotaVendedorMayorista_AnoMes, T1.CuotaVendedorMayorista_Cantidad, T1.CuotaVendedorMayorista_IDVendedorMayorista, T1.CuotaVendedorMayorista_IDSKUEmpresa, T1.CuotaVendedorMayorista_UsrCreacion, T1.CuotaVendedorMayorista_FechaCreacion, T1.CuotaVendedorMayorista_UsrModificacion, T1.CuotaVendedorMayorista_FechaModificacion, T1.CuotaVendedorMayorista_Dato1, T1.CuotaVendedorMayorista_Dato2, T1.CuotaVendedorMayorista_Dato3, T1.CuotaVendedorMayorista_Dato4, T1.CuotaVendedorMayorista_Dato5, T1.CuotaVendedorMayorista_Dato6, T1.CuotaVendedorMayorista_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Cuota_Vendedor_Mayorista AS CuotaVendedorMayorista_IDCuotaVendedorMayorista, \r\n" +
					"            T.Ano_Mes AS CuotaVendedorMayorista_AnoMes, \r\n" +
					"            T.Cantidad AS CuotaVendedorMayorista_Cantidad, \r\n" +
					"            T.ID_Cliente_Mayorista AS CuotaVendedorMayorista_IDVendedorMayorista, \r\n" +
					"            T.ID_SKU_Empresa AS CuotaVendedorMayorista_IDSKUEmpresa, \r\n" +
					"            T.Usr_Creacion AS CuotaVendedorMayorista_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS CuotaVendedorMayorista_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS CuotaVendedorMayorista_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS CuotaVendedorMayorista_FechaModificacion, \r\n" +
					"            T.Dato1 AS CuotaVendedorMayorista_Dato1, \r\n" +
					"            T.Dato2 AS CuotaVendedorMayorista_Dato2, \r\n" +
					"            T.Dato3 AS CuotaVendedorMayorista_Dato3, \r\n" +
					"            T.Dato4 AS CuotaVendedorMayorista_Dato4, \r\n" +
					"            T.Dato5 AS CuotaVendedorMayorista_Dato5, \r\n" +
					"            T.Dato6 AS CuotaVendedorMayorista_Dato6, \r\n" +
					"            T.Row_Version AS CuotaVendedorMayorista_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Cuota_Vendedor_Mayorista AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for CurvaTallesSet from Curva_Talles. Apart from ID_Curva_Talles, its
		/// twelve columns are the ones that recur in every view of this class: the Usr_ and Fecha_
		/// creation and modification columns, Dato1 to Dato6, and Row_Version.
		/// </summary>
		private KeyValuePair<string, string> GetView273()
		{
			// This constructor list is the shortest in the class. Adding a property to CurvaTalles
			// requires both a new inner alias and a new positional argument placed where the type
			// declares that property.
			return new KeyValuePair<string, string>("MileLioEntities.CurvaTallesSet", "\r\n" +
					"    SELECT VALUE -- Constructing CurvaTallesSet\r\n" +
					"        [MileLioModel.CurvaTalles](T1.CurvaTalles_IDCurvaTalles, T1.CurvaTalles_UsrCreacion, T1.CurvaTalles_FechaCreacion, T1.CurvaTalles_UsrModificacion, T1.CurvaTalles_FechaModificacion, T1.CurvaTalles_Dato1, T1.CurvaTalles_Dato2, T1.CurvaTalles_Dato3, T1.CurvaTalles_Dato4, T1.CurvaTalles_Dato5, T1.CurvaTalles_Dato6, T1.CurvaTalles_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Curva_Talles AS CurvaTalles_IDCurvaTalles, \r\n" +
					"            T.Usr_Creacion AS CurvaTalles_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS CurvaTalles_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS CurvaTalles_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS CurvaTalles_FechaModificacion, \r\n" +
					"            T.Dato1 AS CurvaTalles_Dato1, \r\n" +
					"            T.Dato2 AS CurvaTalles_Dato2, \r\n" +
					"            T.Dato3 AS CurvaTalles_Dato3, \r\n" +
					"            T.Dato4 AS CurvaTalles_Dato4, \r\n" +
					"            T.Dato5 AS CurvaTalles_Dato5, \r\n" +
					"            T.Dato6 AS CurvaTalles_Dato6, \r\n" +
					"            T.Row_Version AS CurvaTalles_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Curva_Talles AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for CurvaTallesItemSet from Curva_Talles_Item, with fourteen columns.
		/// Its first alias reads ID_Curva_Talles, the same column name the CurvaTalles view uses
		/// for its own id, followed by ID_Talle. This query only reads those values and joins
		/// nothing.
		/// </summary>
		private KeyValuePair<string, string> GetView274()
		{
			// The constructor receives IDCurvaTalles, IDTalle and Cantidad, in that order, before
			// the shared columns. Unlike the other sets, there is no column named after the item
			// itself.
			return new KeyValuePair<string, string>("MileLioEntities.CurvaTallesItemSet", "\r\n" +
					"    SELECT VALUE -- Constructing CurvaTallesItemSet\r\n" +
					"        [MileLioModel.CurvaTallesItem](T1.CurvaTallesItem_IDCurvaTalles, T1.CurvaTallesItem_IDTalle, T1.CurvaTallesItem_Cantidad, T1.CurvaTallesItem_UsrCreacion, T1.CurvaTallesItem_FechaCreacion, T1.CurvaTallesItem_UsrModificacion, T1.CurvaTallesItem_FechaModificacion, T1.CurvaTallesItem_Dato1, T1.CurvaTallesItem_Dato2, T1.CurvaTallesItem_Dato3, T1.CurvaTallesItem_Dato4, T1.CurvaTallesItem_Dato5, T1.CurvaTallesItem_Dato6, T1.CurvaTallesItem_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Curva_Talles AS CurvaTallesItem_IDCurvaTalles, \r\n" +
					"            T.ID_Talle AS CurvaTallesItem_IDTalle, \r\n" +
					"            T.Cantidad AS CurvaTallesItem_Cantidad, \r\n" +
					"            T.Usr_Creacion AS CurvaTallesItem_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS CurvaTallesItem_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS CurvaTallesItem_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS CurvaTallesItem_FechaModificacion, \r\n" +
					"            T.Dato1 AS CurvaTallesItem_Dato1, \r\n" +
					"            T.Dato2 AS CurvaTallesItem_Dato2, \r\n" +
					"            T.Dato3 AS CurvaTallesItem_Dato3, \r\n" +
					"            T.Dato4 AS CurvaTallesItem_Dato4, \r\n" +
					"            T.Dato5 AS CurvaTallesItem_Dato5, \r\n" +
					"            T.Dato6 AS CurvaTallesItem_Dato6, \r\n" +
					"            T.Row_Version AS CurvaTallesItem_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Curva_Talles_Item AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for DatosEmpresaSet from Datos_Empresa, with thirteen columns. These are
		/// its own ID_Datos_Empresa and an ID_Contacto column, then the shared creation,
		/// modification, Dato and Row_Version columns.
		/// </summary>
		private KeyValuePair<string, string> GetView275()
		{
			// ID_Contacto is read here as a plain property. The DatosEmpresaContacto view below
			// reads a column of the same name as its first property, but neither query joins the
			// two tables.
			return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaSet", "\r\n" +
					"    SELECT VALUE -- Constructing DatosEmpresaSet\r\n" +
					"        [MileLioModel.DatosEmpresa](T1.DatosEmpresa_IDDatosEmpresa, T1.DatosEmpresa_IDContacto, T1.DatosEmpresa_UsrCreacion, T1.DatosEmpresa_FechaCreacion, T1.DatosEmpresa_UsrModificacion, T1.DatosEmpresa_FechaModificacion, T1.DatosEmpresa_Dato1, T1.DatosEmpresa_Dato2, T1.DatosEmpresa_Dato3, T1.DatosEmpresa_Dato4, T1.DatosEmpresa_Dato5, T1.DatosEmpresa_Dato6, T1.DatosEmpresa_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Datos_Empresa AS DatosEmpresa_IDDatosEmpresa, \r\n" +
					"            T.ID_Contacto AS DatosEmpresa_IDContacto, \r\n" +
					"            T.Usr_Creacion AS DatosEmpresa_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS DatosEmpresa_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS DatosEmpresa_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS DatosEmpresa_FechaModificacion, \r\n" +
					"            T.Dato1 AS DatosEmpresa_Dato1, \r\n" +
					"            T.Dato2 AS DatosEmpresa_Dato2, \r\n" +
					"            T.Dato3 AS DatosEmpresa_Dato3, \r\n" +
					"            T.Dato4 AS DatosEmpresa_Dato4, \r\n" +
					"            T.Dato5 AS DatosEmpresa_Dato5, \r\n" +
					"            T.Dato6 AS DatosEmpresa_Dato6, \r\n" +
					"            T.Row_Version AS DatosEmpresa_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Datos_Empresa AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for DatosEmpresaContactoSet from Datos_Empresa_Contacto, with eighteen
		/// columns. Its first property, IDContacto, comes from ID_Contacto, followed by the seven
		/// contact columns and the shared ones.
		/// </summary>
		private KeyValuePair<string, string> GetView276()
		{
			// The contact columns are passed through as stored, with no trimming, casing or
			// formatting. Any normalisation of names, mail or phone values has to happen outside
			// this query.
			return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaContactoSet", "\r\n" +
					"    SELECT VALUE -- Constructing DatosEmpresaContactoSet\r\n" +
					"        [MileLioModel.DatosEmpresaContacto](T1.DatosEmpresaContacto_IDContacto, T1.DatosEmpresaContacto_Nombre, T1.DatosEmpresaContacto_Apellido, T1.DatosEmpresaContacto_Cargo, T1.DatosEmpresaContacto_EMail, T1.DatosEmpresaContacto_Telefono, T1.DatosEmpresaContacto_Celular, T1.DatosEmpresaContacto_UsrCreacion, T1.DatosEmpresaContacto_FechaCreacion, T1.DatosEmpresaContacto_UsrModificacion, T1.DatosEmpresaContacto_FechaModificacion, T1.DatosEmpresaContacto_Dato1, T1.DatosEmpresaContacto_Dato2, T1.DatosEmpresaContacto_Dato3, T1.DatosEmpresaContacto_Dato4, T1.DatosEmpresaContacto_Dato5, T1.DatosEmpresaContacto_Dato6, T1.DatosEmpresaContacto_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Contacto AS DatosEmpresaContacto_IDContacto, \r\n" +
					"            T.Nombre AS DatosEmpresaContacto_Nombre, \r\n" +
					"            T.Apellido AS DatosEmpresaContacto_Apellido, \r\n" +
					"            T.Cargo AS DatosEmpresaContacto_Cargo, \r\n" +
					"            T.EMail AS DatosEmpresaContacto_EMail, \r\n" +
					"            T.Telefono AS DatosEmpresaContacto_Telefono, \r\n" +
					"            T.Celular AS DatosEmpresaContacto_Celular, \r\n" +
					"            T.Usr_Creacion AS DatosEmpresaContacto_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS DatosEmpresaContacto_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS DatosEmpresaContacto_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS DatosEmpresaContacto_FechaModificacion, \r\n" +
					"            T.Dato1 AS DatosEmpresaContacto_Dato1, \r\n" +
					"            T.Dato2 AS DatosEmpresaContacto_Dato2, \r\n" +
					"            T.Dato3 AS DatosEmpresaContacto_Dato3, \r\n" +
					"            T.Dato4 AS DatosEmpresaContacto_Dato4, \r\n" +
					"            T.Dato5 AS DatosEmpresaContacto_Dato5, \r\n" +
					"            T.Dato6 AS DatosEmpresaContacto_Dato6, \r\n" +
					"            T.Row_Version AS DatosEmpresaContacto_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Datos_Empresa_Contacto AS T\r\n" +
					"    ) AS T1");
		}
		
		/// <summary>
		/// Builds the view for DatosEmpresaDireccionSet from Datos_Empresa_Direccion, with fifteen
		/// columns. The tTipo property takes the Tipo column, and IDDatosEmpresa reads
		/// ID_Datos_Empresa, the same column name DatosEmpresaSet uses for its own id.
		/// </summary>
		private KeyValuePair<string, string> GetView277()
		{
			// Like every view in this class, the query ends at the T1 alias with no trailing line
			// break and no ORDER BY. Entities read through this set therefore come back in no
			// guaranteed order.
			return new KeyValuePair<string, string>("MileLioEntities.DatosEmpresaDireccionSet", "\r\n" +
					"    SELECT VALUE -- Constructing DatosEmpresaDireccionSet\r\n" +
					"        [MileLioModel.DatosEmpresaDireccion](T1.DatosEmpresaDireccion_IDDireccion, T1.DatosEmpresaDireccion_IDDatosEmpresa, T1.DatosEmpresaDireccion_tTipo, T1.DatosEmpresaDireccion_NombreSucursal, T1.DatosEmpresaDireccion_UsrCreacion, T1.DatosEmpresaDireccion_FechaCreacion, T1.DatosEmpresaDireccion_UsrModificacion, T1.DatosEmpresaDireccion_FechaModificacion, T1.DatosEmpresaDireccion_Dato1, T1.DatosEmpresaDireccion_Dato2, T1.DatosEmpresaDireccion_Dato3, T1.DatosEmpresaDireccion_Dato4, T1.DatosEmpresaDireccion_Dato5, T1.DatosEmpresaDireccion_Dato6, T1.DatosEmpresaDireccion_RowVersion)\r\n" +
					"    FROM (\r\n" +
					"        SELECT \r\n" +
					"            T.ID_Direccion AS DatosEmpresaDireccion_IDDireccion, \r\n" +
					"            T.ID_Datos_Empresa AS DatosEmpresaDireccion_IDDatosEmpresa, \r\n" +
					"            T.Tipo AS DatosEmpresaDireccion_tTipo, \r\n" +
					"            T.Nombre_Sucursal AS DatosEmpresaDireccion_NombreSucursal, \r\n" +
					"            T.Usr_Creacion AS DatosEmpresaDireccion_UsrCreacion, \r\n" +
					"            T.Fecha_Creacion AS DatosEmpresaDireccion_FechaCreacion, \r\n" +
					"            T.Usr_Modificacion AS DatosEmpresaDireccion_UsrModificacion, \r\n" +
					"            T.Fecha_Modificacion AS DatosEmpresaDireccion_FechaModificacion, \r\n" +
					"            T.Dato1 AS DatosEmpresaDireccion_Dato1, \r\n" +
					"            T.Dato2 AS DatosEmpresaDireccion_Dato2, \r\n" +
					"            T.Dato3 AS DatosEmpresaDireccion_Dato3, \r\n" +
					"            T.Dato4 AS DatosEmpresaDireccion_Dato4, \r\n" +
					"            T.Dato5 AS DatosEmpresaDireccion_Dato5, \r\n" +
					"            T.Dato6 AS DatosEmpresaDireccion_Dato6, \r\n" +
					"            T.Row_Version AS DatosEmpresaDireccion_RowVersion, \r\n" +
					"            True AS _from0\r\n" +
					"        FROM MileLioModelStoreContainer.Datos_Empresa_Direccion AS T\r\n" +
					"    ) AS T1");
		}
		
	}
}
