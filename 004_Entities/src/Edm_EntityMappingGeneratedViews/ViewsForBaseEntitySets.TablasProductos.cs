/*
 * Supplies Entity SQL text that rebuilds rows of seven MileLioModel.Store entity sets from entity
 * sets of the conceptual model, each paired with the container-qualified name of the store set it
 * defines. Every method follows one pattern: an inner SELECT reads a conceptual set as T and
 * renames each property to an alias, and an outer SELECT VALUE passes those aliases by position to
 * the store type's constructor. The methods share no state and can be called in any order. Each
 * one builds its text fresh on every call, either as one literal or by appending fragments to a
 * StringBuilder in order.
 */
namespace Edm_EntityMappingGeneratedViews {
    using System.Collections.Generic;
    using System.Data.Mapping;
    using System.Text;
    
    /// <summary>
    /// Implements an EntityViewContainer containing all pre-generated views for all entity sets specified in that container.
    /// </summary>
    public sealed partial class ViewsForBaseEntitySets4FBBF0CF202E42C60E8930949E8160AB2E5D7F6EC3DA121E17BFA128EC8CC087 : EntityViewContainer {
        
        /// <summary>
        /// Maps each property read from ProductoEmpresaSet onto a column of the Producto_Empresa
        /// store type, e.g. TagOn becomes TAG_ON and CostoNivelProducto becomes
        /// Costo_A_Nivel_Producto. A rename of the conceptual set or of any property has to be
        /// repeated here in exactly the same spelling, because the view refers to them only by
        /// name.
        /// </summary>
        private KeyValuePair<string, string> GetView116() 
		{
			// The capacity is only the starting buffer size. If the appended text runs longer the
			// builder grows, so a wrong number costs an extra allocation but never truncates the
			// view.
			StringBuilder builder = new StringBuilder(4287);
			// The \r\n after the "-- Constructing" remark ends that Entity SQL line comment.
			// Dropping it would turn the constructor call that follows into comment text and leave
			// SELECT VALUE without an expression.
			builder.Append("\r\n    SELECT VALUE -- Constructing Producto_Empresa\r\n        [MileLioModel.Store.");
			// Fragments are cut without regard to token boundaries, so a name can span two calls:
			// "[Producto_Empres" plus "a.A_Liquidar]" joins into [Producto_Empresa.A_Liquidar].
			// Every fragment and its order must stay intact, or the joined text no longer parses.
			builder.Append("Producto_Empresa](T1.[Producto_Empresa.ID_Producto_Empresa], T1.[Producto_Empres");
			// Constructor arguments are matched by position, not by alias, so this list must
			// follow the property order of MileLioModel.Store.Producto_Empresa. Swapping two
			// entries would put each value into the other's column, or fail where their types
			// differ.
			builder.Append("a.A_Liquidar], T1.[Producto_Empresa.Es_Saldo], T1.[Producto_Empresa.Edad_Requeri");
			builder.Append("da_VTA], T1.[Producto_Empresa.Saldo_Nivel_Producto], T1.[Producto_Empresa.Habili");
			builder.Append("tado_Venta], T1.[Producto_Empresa.Importado], T1.[Producto_Empresa.TAG_ON], T1.[");
			builder.Append("Producto_Empresa.Nota_Vendedor], T1.[Producto_Empresa.Nota_Cliente], T1.[Product");
			builder.Append("o_Empresa.Costo_A_Nivel_Producto], T1.[Producto_Empresa.Precio_Comp_Nivel_Prod],");
			builder.Append(" T1.[Producto_Empresa.Precio_Prov_Nivel_Prod], T1.[Producto_Empresa.Garantia_Dia");
			builder.Append("s], T1.[Producto_Empresa.ID_Producto], T1.[Producto_Empresa.ID_Cuenta_Contable_S");
			builder.Append("tock], T1.[Producto_Empresa.ID_Cuenta_Contable_Ventas], T1.[Producto_Empresa.ID_");
			builder.Append("Empresa], T1.[Producto_Empresa.ID_Impuesto], T1.[Producto_Empresa.ID_Costo], T1.");
			builder.Append("[Producto_Empresa.MARKUP_OBJETIVO], T1.[Producto_Empresa.Fecha_Inicial_Pedidos],");
			builder.Append(" T1.[Producto_Empresa.Fecha_Final_Pedidos], T1.[Producto_Empresa.Activo], T1.[Pr");
			builder.Append("oducto_Empresa.ACTIVE_FOR_REPLICATION], T1.[Producto_Empresa.Usr_Creacion], T1.[");
			builder.Append("Producto_Empresa.Fecha_Creacion], T1.[Producto_Empresa.Usr_Modificacion], T1.[Pr");
			builder.Append("oducto_Empresa.Fecha_Modificacion], T1.[Producto_Empresa.Row_Version], T1.[Produ");
			builder.Append("cto_Empresa.Dato1], T1.[Producto_Empresa.Dato2], T1.[Producto_Empresa.Dato3], T1");
			builder.Append(".[Producto_Empresa.Dato4], T1.[Producto_Empresa.Dato5], T1.[Producto_Empresa.Dat");
			builder.Append("o6], T1.[Producto_Empresa.Borrado], T1.[Producto_Empresa.ID_PROVEEDOR], T1.[Prod");
			// The inner SELECT starts here. Each alias it defines, such as
			// [Producto_Empresa.ID_Producto_Empresa], must be spelled exactly as the outer
			// constructor refers to it through T1.
			builder.Append("ucto_Empresa.Fecha_Inicio_Venta])\r\n    FROM (\r\n        SELECT \r\n            T.ID");
			// The aliases need brackets because they contain a dot; written bare,
			// Producto_Empresa.A_Liquidar would be read as member access on something named
			// Producto_Empresa.
			builder.Append("ProductoEmpresa AS [Producto_Empresa.ID_Producto_Empresa], \r\n            T.ALiqu");
			builder.Append("idar AS [Producto_Empresa.A_Liquidar], \r\n            T.EsSaldo AS [Producto_Empr");
			builder.Append("esa.Es_Saldo], \r\n            T.EdadRequeridaVTA AS [Producto_Empresa.Edad_Requer");
			builder.Append("ida_VTA], \r\n            T.SaldoNivelProducto AS [Producto_Empresa.Saldo_Nivel_Pr");
			builder.Append("oducto], \r\n            T.HabilitadoVenta AS [Producto_Empresa.Habilitado_Venta],");
			// Importado keeps the same name on both sides; only the alias adds the
			// Producto_Empresa. prefix that the outer list expects.
			builder.Append(" \r\n            T.Importado AS [Producto_Empresa.Importado], \r\n            T.TagO");
			builder.Append("n AS [Producto_Empresa.TAG_ON], \r\n            T.NotaVendedor AS [Producto_Empres");
			builder.Append("a.Nota_Vendedor], \r\n            T.NotaCliente AS [Producto_Empresa.Nota_Cliente]");
			builder.Append(", \r\n            T.CostoNivelProducto AS [Producto_Empresa.Costo_A_Nivel_Producto");
			builder.Append("], \r\n            T.PrecioCompetenciaNivelProducto AS [Producto_Empresa.Precio_Co");
			builder.Append("mp_Nivel_Prod], \r\n            T.PrecioProveedorNivelProducto AS [Producto_Empres");
			builder.Append("a.Precio_Prov_Nivel_Prod], \r\n            T.GarantiaDias AS [Producto_Empresa.Gar");
			builder.Append("antia_Dias], \r\n            T.IDProducto AS [Producto_Empresa.ID_Producto], \r\n   ");
			builder.Append("         T.IDCuentaContableStock AS [Producto_Empresa.ID_Cuenta_Contable_Stock],");
			builder.Append(" \r\n            T.IDCuentaContableVentas AS [Producto_Empresa.ID_Cuenta_Contable_");
			builder.Append("Ventas], \r\n            T.IDEmpresa AS [Producto_Empresa.ID_Empresa], \r\n         ");
			builder.Append("   T.IDImpuesto AS [Producto_Empresa.ID_Impuesto], \r\n            T.IDCosto AS [P");
			builder.Append("roducto_Empresa.ID_Costo], \r\n            T.MarkupObjetivo AS [Producto_Empresa.M");
			builder.Append("ARKUP_OBJETIVO], \r\n            T.FechaInicialPedidos AS [Producto_Empresa.Fecha_");
			builder.Append("Inicial_Pedidos], \r\n            T.FechaFinalPedidos AS [Producto_Empresa.Fecha_F");
			builder.Append("inal_Pedidos], \r\n            T.Activo AS [Producto_Empresa.Activo], \r\n          ");
			builder.Append("  T.ActiveForReplication AS [Producto_Empresa.ACTIVE_FOR_REPLICATION], \r\n       ");
			builder.Append("     T.UsrCreacion AS [Producto_Empresa.Usr_Creacion], \r\n            T.FechaCrea");
			builder.Append("cion AS [Producto_Empresa.Fecha_Creacion], \r\n            T.UsrModificacion AS [P");
			builder.Append("roducto_Empresa.Usr_Modificacion], \r\n            T.FechaModificacion AS [Product");
			builder.Append("o_Empresa.Fecha_Modificacion], \r\n            T.RowVersion AS [Producto_Empresa.R");
			builder.Append("ow_Version], \r\n            T.Dato1 AS [Producto_Empresa.Dato1], \r\n            T.");
			builder.Append("Dato2 AS [Producto_Empresa.Dato2], \r\n            T.Dato3 AS [Producto_Empresa.Da");
			builder.Append("to3], \r\n            T.Dato4 AS [Producto_Empresa.Dato4], \r\n            T.Dato5 A");
			builder.Append("S [Producto_Empresa.Dato5], \r\n            T.Dato6 AS [Producto_Empresa.Dato6], \r");
			builder.Append("\n            T.Borrado AS [Producto_Empresa.Borrado], \r\n            T.IDProveedo");
			builder.Append("r AS [Producto_Empresa.ID_PROVEEDOR], \r\n            T.FechaInicioVenta AS [Produ");
			// _from0 is a constant true column that the outer SELECT never passes to the
			// constructor, so it has no effect on the built Producto_Empresa rows.
			builder.Append("cto_Empresa.Fecha_Inicio_Venta], \r\n            True AS _from0\r\n        FROM IPoi");
			// Closing with AS T1 names the inner result that every T1.[...] reference in the
			// constructor resolves against.
			builder.Append("ntEntities.ProductoEmpresaSet AS T\r\n    ) AS T1");
			// ToString joins all fragments once. The Key is the store entity set this view
			// defines, qualified by its container, so it must match the store model's name for
			// that set exactly.
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Empresa", builder.ToString());
		}
        
        /// <summary>
        /// Returns the whole view as a single literal, in the same shape as the other views.
        /// IDProductoOrigen feeds ID_Producto_1 and IDProductoDestino feeds ID_Producto_2, so
        /// swapping them would reverse which product each stored row holds first.
        /// </summary>
        private KeyValuePair<string, string> GetView117() 
		{
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Relacionado", "\r\n    SELECT VALUE -- Constructing Producto_Relacionado\r\n        [MileLioModel.Store.Producto_Relacionado](T1.[Producto_Relacionado.ID_Producto_1], T1.[Producto_Relacionado.ID_Producto_2], T1.[Producto_Relacionado.Descripcion], T1.[Producto_Relacionado.Usr_Creacion], T1.[Producto_Relacionado.Fecha_Creacion], T1.[Producto_Relacionado.Usr_Modificacion], T1.[Producto_Relacionado.Fecha_Modificacion], T1.[Producto_Relacionado.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDProductoOrigen AS [Producto_Relacionado.ID_Producto_1], \r\n            T.IDProductoDestino AS [Producto_Relacionado.ID_Producto_2], \r\n            T.Descripcion AS [Producto_Relacionado.Descripcion], \r\n            T.UsrCreacion AS [Producto_Relacionado.Usr_Creacion], \r\n            T.FechaCreacion AS [Producto_Relacionado.Fecha_Creacion], \r\n            T.UsrModificacion AS [Producto_Relacionado.Usr_Modificacion], \r\n            T.FechaModificacion AS [Producto_Relacionado.Fecha_Modificacion], \r\n            T.RowVersion AS [Producto_Relacionado.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.ProductoRelacionadoSet AS T\r\n    ) AS T1");
		}
        
        /// <summary>
        /// Builds Producto_Restriccion from ProductoRestriccionSet. Each of the nine constructor
        /// arguments lines up by position with one alias of the inner SELECT, from
        /// IDProdRestriccion through RowVersion.
        /// </summary>
        private KeyValuePair<string, string> GetView118() 
		{
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Producto_Restriccion", "\r\n    SELECT VALUE -- Constructing Producto_Restriccion\r\n        [MileLioModel.Store.Producto_Restriccion](T1.[Producto_Restriccion.ID_Prod_Restriccion], T1.[Producto_Restriccion.ID_Producto], T1.[Producto_Restriccion.ID_Sucursal], T1.[Producto_Restriccion.ID_Cliente], T1.[Producto_Restriccion.Usr_Creacion], T1.[Producto_Restriccion.Fecha_Creacion], T1.[Producto_Restriccion.Usr_Modificacion], T1.[Producto_Restriccion.Fecha_Modificacion], T1.[Producto_Restriccion.Row_Version])\r\n    FROM (\r\n        SELECT \r\n            T.IDProdRestriccion AS [Producto_Restriccion.ID_Prod_Restriccion], \r\n            T.IDProducto AS [Producto_Restriccion.ID_Producto], \r\n            T.IDSucursal AS [Producto_Restriccion.ID_Sucursal], \r\n            T.IDCliente AS [Producto_Restriccion.ID_Cliente], \r\n            T.UsrCreacion AS [Producto_Restriccion.Usr_Creacion], \r\n            T.FechaCreacion AS [Producto_Restriccion.Fecha_Creacion], \r\n            T.UsrModificacion AS [Producto_Restriccion.Usr_Modificacion], \r\n            T.FechaModificacion AS [Producto_Restriccion.Fecha_Modificacion], \r\n            T.RowVersion AS [Producto_Restriccion.Row_Version], \r\n            True AS _from0\r\n        FROM MileLioEntities.ProductoRestriccionSet AS T\r\n    ) AS T1");
		}
        
        /// <summary>
        /// Builds Promocion_Financiera from PromocionFinancieraSet. Several names are shortened on
        /// the store side, e.g. PorcentajeInteresAbsorcionBanco becomes Ptaje_Interes_Abs_Banco and
        /// DescuentoEnFactura becomes Dcto_En_Factura. The store names must be kept exactly as
        /// written, since they are matched against the store model.
        /// </summary>
        private KeyValuePair<string, string> GetView119() 
		{
			// As in the other builder-based views, this capacity is a starting size only and does
			// not limit the text.
			StringBuilder builder = new StringBuilder(4113);
			builder.Append("\r\n    SELECT VALUE -- Constructing Promocion_Financiera\r\n        [MileLioModel.St");
			builder.Append("ore.Promocion_Financiera](T1.[Promocion_Financiera.ID_Promocion_Financiera], T1.");
			builder.Append("[Promocion_Financiera.ID_Plan_Pagos], T1.[Promocion_Financiera.ID_Banco], T1.[Pr");
			builder.Append("omocion_Financiera.Dias_Para_Cobro], T1.[Promocion_Financiera.Ptaje_Interes_Abs_");
			builder.Append("Banco], T1.[Promocion_Financiera.Ptaje_Interes_Abs_Empresa], T1.[Promocion_Finan");
			builder.Append("ciera.Vigencia_Desde], T1.[Promocion_Financiera.Vigencia_Hasta], T1.[Promocion_F");
			builder.Append("inanciera.Dcto_En_Factura], T1.[Promocion_Financiera.Dcto_Estado_Cuenta], T1.[Pr");
			// The seven Disponible_ columns, Domingo through Sabado, sit together in the
			// constructor and must stay in that order to match the store type's positions.
			builder.Append("omocion_Financiera.Ptaje_Abosrcion_Promo], T1.[Promocion_Financiera.Disponible_D");
			builder.Append("omingo], T1.[Promocion_Financiera.Disponible_Lunes], T1.[Promocion_Financiera.Di");
			builder.Append("sponible_Martes], T1.[Promocion_Financiera.Disponible_Miercoles], T1.[Promocion_");
			builder.Append("Financiera.Disponible_Jueves], T1.[Promocion_Financiera.Disponible_Viernes], T1.");
			builder.Append("[Promocion_Financiera.Disponible_Sabado], T1.[Promocion_Financiera.Importe_Desde");
			builder.Append("], T1.[Promocion_Financiera.Importe_Hasta], T1.[Promocion_Financiera.Usr_Creacio");
			builder.Append("n], T1.[Promocion_Financiera.Fecha_Creacion], T1.[Promocion_Financiera.Usr_Modif");
			builder.Append("icacion], T1.[Promocion_Financiera.Fecha_Modificacion], T1.[Promocion_Financiera");
			builder.Append(".Row_Version], T1.[Promocion_Financiera.Dato1], T1.[Promocion_Financiera.Dato2],");
			builder.Append(" T1.[Promocion_Financiera.Dato3], T1.[Promocion_Financiera.Dato4], T1.[Promocion");
			builder.Append("_Financiera.Dato5], T1.[Promocion_Financiera.Dato6], T1.[Promocion_Financiera.Bo");
			builder.Append("rrado], T1.[Promocion_Financiera.Nombre], T1.[Promocion_Financiera.Tope_Reintegr");
			// The constructor closes after Tope_Reintegro. A property added to the store type
			// needs both a new argument here and a matching alias in the inner SELECT, or the view
			// and the type disagree in argument count.
			builder.Append("o])\r\n    FROM (\r\n        SELECT \r\n            T.IDPromocionFinanciera AS [Promoc");
			builder.Append("ion_Financiera.ID_Promocion_Financiera], \r\n            T.IDPlanPagos AS [Promoci");
			builder.Append("on_Financiera.ID_Plan_Pagos], \r\n            T.IDBanco AS [Promocion_Financiera.I");
			builder.Append("D_Banco], \r\n            T.DiasParaCobro AS [Promocion_Financiera.Dias_Para_Cobro");
			builder.Append("], \r\n            T.PorcentajeInteresAbsorcionBanco AS [Promocion_Financiera.Ptaj");
			builder.Append("e_Interes_Abs_Banco], \r\n            T.PorcentajeInteresAbsorcionEmpresa AS [Prom");
			builder.Append("ocion_Financiera.Ptaje_Interes_Abs_Empresa], \r\n            T.VigenciaDesde AS [P");
			builder.Append("romocion_Financiera.Vigencia_Desde], \r\n            T.VigenciaHasta AS [Promocion");
			builder.Append("_Financiera.Vigencia_Hasta], \r\n            T.DescuentoEnFactura AS [Promocion_Fi");
			builder.Append("nanciera.Dcto_En_Factura], \r\n            T.DescuentoEstadoCuenta AS [Promocion_F");
			builder.Append("inanciera.Dcto_Estado_Cuenta], \r\n            T.PorcentajeAbosrcionPromo AS [Prom");
			builder.Append("ocion_Financiera.Ptaje_Abosrcion_Promo], \r\n            T.DisponibleDomingo AS [P");
			builder.Append("romocion_Financiera.Disponible_Domingo], \r\n            T.DisponibleLunes AS [Pro");
			builder.Append("mocion_Financiera.Disponible_Lunes], \r\n            T.DisponibleMartes AS [Promoc");
			builder.Append("ion_Financiera.Disponible_Martes], \r\n            T.DisponibleMiercoles AS [Promo");
			builder.Append("cion_Financiera.Disponible_Miercoles], \r\n            T.DisponibleJueves AS [Prom");
			builder.Append("ocion_Financiera.Disponible_Jueves], \r\n            T.DisponibleViernes AS [Promo");
			builder.Append("cion_Financiera.Disponible_Viernes], \r\n            T.DisponibleSabado AS [Promoc");
			builder.Append("ion_Financiera.Disponible_Sabado], \r\n            T.ImporteDesde AS [Promocion_Fi");
			builder.Append("nanciera.Importe_Desde], \r\n            T.ImporteHasta AS [Promocion_Financiera.I");
			builder.Append("mporte_Hasta], \r\n            T.UsrCreacion AS [Promocion_Financiera.Usr_Creacion");
			builder.Append("], \r\n            T.FechaCreacion AS [Promocion_Financiera.Fecha_Creacion], \r\n   ");
			builder.Append("         T.UsrModificacion AS [Promocion_Financiera.Usr_Modificacion], \r\n       ");
			builder.Append("     T.FechaModificacion AS [Promocion_Financiera.Fecha_Modificacion], \r\n       ");
			builder.Append("     T.RowVersion AS [Promocion_Financiera.Row_Version], \r\n            T.Dato1 A");
			builder.Append("S [Promocion_Financiera.Dato1], \r\n            T.Dato2 AS [Promocion_Financiera.D");
			builder.Append("ato2], \r\n            T.Dato3 AS [Promocion_Financiera.Dato3], \r\n            T.Da");
			builder.Append("to4 AS [Promocion_Financiera.Dato4], \r\n            T.Dato5 AS [Promocion_Financi");
			builder.Append("era.Dato5], \r\n            T.Dato6 AS [Promocion_Financiera.Dato6], \r\n           ");
			builder.Append(" T.Borrado AS [Promocion_Financiera.Borrado], \r\n            T.Nombre AS [Promoci");
			builder.Append("on_Financiera.Nombre], \r\n            T.TopeReintegro AS [Promocion_Financiera.To");
			// The FROM clause names the conceptual set bound to T. Every T.property in the aliases
			// above is read from it, so a rename of that set has to be mirrored here.
			builder.Append("pe_Reintegro], \r\n            True AS _from0\r\n        FROM MileLioEntities.Promoci");
			builder.Append("onFinancieraSet AS T\r\n    ) AS T1");
			// The Key again names the store set by its container-qualified name, pairing this text
			// with Promocion_Financiera.
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Promocion_Financiera", builder.ToString());
		}
        
        private KeyValuePair<string, string> GetView120() 
		{
			// Builds Propiedad_Producto from PropiedadProductoSet. Its fourteen arguments run from
			// ID_Propiedad_Producto to Dato6, and most properties keep their names, e.g. Nombre to
			// Nombre and Valor to Valor.
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Propiedad_Producto", "\r\n    SELECT VALUE -- Constructing Propiedad_Producto\r\n        [MileLioModel.Store.Propiedad_Producto](T1.[Propiedad_Producto.ID_Propiedad_Producto], T1.[Propiedad_Producto.Nombre], T1.[Propiedad_Producto.Valor], T1.[Propiedad_Producto.Usr_Creacion], T1.[Propiedad_Producto.Fecha_Creacion], T1.[Propiedad_Producto.Usr_Modificacion], T1.[Propiedad_Producto.Fecha_Modificacion], T1.[Propiedad_Producto.Row_Version], T1.[Propiedad_Producto.Dato1], T1.[Propiedad_Producto.Dato2], T1.[Propiedad_Producto.Dato3], T1.[Propiedad_Producto.Dato4], T1.[Propiedad_Producto.Dato5], T1.[Propiedad_Producto.Dato6])\r\n    FROM (\r\n        SELECT \r\n            T.IDPropiedadProducto AS [Propiedad_Producto.ID_Propiedad_Producto], \r\n            T.Nombre AS [Propiedad_Producto.Nombre], \r\n            T.Valor AS [Propiedad_Producto.Valor], \r\n            T.UsrCreacion AS [Propiedad_Producto.Usr_Creacion], \r\n            T.FechaCreacion AS [Propiedad_Producto.Fecha_Creacion], \r\n            T.UsrModificacion AS [Propiedad_Producto.Usr_Modificacion], \r\n            T.FechaModificacion AS [Propiedad_Producto.Fecha_Modificacion], \r\n            T.RowVersion AS [Propiedad_Producto.Row_Version], \r\n            T.Dato1 AS [Propiedad_Producto.Dato1], \r\n            T.Dato2 AS [Propiedad_Producto.Dato2], \r\n            T.Dato3 AS [Propiedad_Producto.Dato3], \r\n            T.Dato4 AS [Propiedad_Producto.Dato4], \r\n            T.Dato5 AS [Propiedad_Producto.Dato5], \r\n            T.Dato6 AS [Propiedad_Producto.Dato6], \r\n            True AS _from0\r\n        FROM MileLioEntities.PropiedadProductoSet AS T\r\n    ) AS T1");
		}
        
        /// <summary>
        /// Builds Proveedor from ProveedorSet with two alias styles. Names containing a dot, such
        /// as [Proveedor.ID_Proveedor], need brackets, while underscore-only names such as
        /// Proveedor_Nombre are plain identifiers. The inner alias and the outer T1 reference must
        /// use the same form, or the reference no longer resolves.
        /// </summary>
        private KeyValuePair<string, string> GetView121() 
		{
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Proveedor", "\r\n    SELECT VALUE -- Constructing Proveedor\r\n        [MileLioModel.Store.Proveedor](T1.[Proveedor.ID_Proveedor], T1.Proveedor_Nombre, T1.Proveedor_Codigo, T1.[Proveedor.Num_Reg_Impositivo], T1.[Proveedor.ID_Datos_Empresa], T1.[Proveedor.Usr_Creacion], T1.[Proveedor.Fecha_Creacion], T1.[Proveedor.Usr_Modificacion], T1.[Proveedor.Fecha_Modificacion], T1.[Proveedor.Row_Version], T1.Proveedor_Dato1, T1.Proveedor_Dato2, T1.Proveedor_Dato3, T1.Proveedor_Dato4, T1.Proveedor_Dato5, T1.Proveedor_Dato6, T1.Proveedor_Borrado, T1.Proveedor_Email, T1.Proveedor_Notas, T1.[Proveedor.Razon_Social], T1.Proveedor_Telefono1, T1.Proveedor_Telefono2, T1.Proveedor_Fax, T1.[Proveedor.Nro_Contabilidad])\r\n    FROM (\r\n        SELECT \r\n            T.IDProveedor AS [Proveedor.ID_Proveedor], \r\n            T.Nombre AS Proveedor_Nombre, \r\n            T.Codigo AS Proveedor_Codigo, \r\n            T.NumRegImpositivo AS [Proveedor.Num_Reg_Impositivo], \r\n            T.IDDatosEmpresa AS [Proveedor.ID_Datos_Empresa], \r\n            T.UsrCreacion AS [Proveedor.Usr_Creacion], \r\n            T.FechaCreacion AS [Proveedor.Fecha_Creacion], \r\n            T.UsrModificacion AS [Proveedor.Usr_Modificacion], \r\n            T.FechaModificacion AS [Proveedor.Fecha_Modificacion], \r\n            T.RowVersion AS [Proveedor.Row_Version], \r\n            T.Dato1 AS Proveedor_Dato1, \r\n            T.Dato2 AS Proveedor_Dato2, \r\n            T.Dato3 AS Proveedor_Dato3, \r\n            T.Dato4 AS Proveedor_Dato4, \r\n            T.Dato5 AS Proveedor_Dato5, \r\n            T.Dato6 AS Proveedor_Dato6, \r\n            T.Borrado AS Proveedor_Borrado, \r\n            T.Email AS Proveedor_Email, \r\n            T.Notas AS Proveedor_Notas, \r\n            T.RazonSocial AS [Proveedor.Razon_Social], \r\n            T.Telefono1 AS Proveedor_Telefono1, \r\n            T.Telefono2 AS Proveedor_Telefono2, \r\n            T.Fax AS Proveedor_Fax, \r\n            T.NroContabilidad AS [Proveedor.Nro_Contabilidad], \r\n            True AS _from0\r\n        FROM MileLioEntities.ProveedorSet AS T\r\n    ) AS T1");
		}
        
        /// <summary>
        /// Builds Reimpresion_Documento from ReimpresionDocumentoSet. Some properties are renamed
        /// rather than reformatted: IDMotivo feeds ID_Motivo_Reimp_Doc, Comentario feeds the
        /// lowercase comentario, and IDPos feeds ID_POS, the last constructor argument.
        /// </summary>
        private KeyValuePair<string, string> GetView122() 
		{
			// The starting capacity only sizes the first buffer; a longer text makes the builder
			// grow rather than cutting the view short.
			StringBuilder builder = new StringBuilder(2398);
			builder.Append("\r\n    SELECT VALUE -- Constructing Reimpresion_Documento\r\n        [MileLioModel.S");
			builder.Append("tore.Reimpresion_Documento](T1.[Reimpresion_Documento.ID_Reimpresion_Documento],");
			builder.Append(" T1.[Reimpresion_Documento.Fecha_Hora], T1.[Reimpresion_Documento.Serie_Pre_Imp_");
			builder.Append("Original], T1.[Reimpresion_Documento.Numero_Pre_Imp_Original], T1.[Reimpresion_D");
			builder.Append("ocumento.ID_Motivo_Reimp_Doc], T1.[Reimpresion_Documento.ID_Documento], T1.[Reim");
			builder.Append("presion_Documento.comentario], T1.[Reimpresion_Documento.Via], T1.[Reimpresion_D");
			builder.Append("ocumento.Usr_Creacion], T1.[Reimpresion_Documento.Fecha_Creacion], T1.[Reimpresi");
			builder.Append("on_Documento.Usr_Modificacion], T1.[Reimpresion_Documento.Fecha_Modificacion], T");
			builder.Append("1.[Reimpresion_Documento.Row_Version], T1.[Reimpresion_Documento.Dato1], T1.[Rei");
			builder.Append("mpresion_Documento.Dato2], T1.[Reimpresion_Documento.Dato3], T1.[Reimpresion_Doc");
			builder.Append("umento.Dato4], T1.[Reimpresion_Documento.Dato5], T1.[Reimpresion_Documento.Dato6");
			// This one fragment closes the constructor argument list after ID_POS and opens the
			// FROM ( subquery. Splitting or editing it has to keep both parentheses balanced.
			builder.Append("], T1.[Reimpresion_Documento.ID_POS])\r\n    FROM (\r\n        SELECT \r\n            ");
			builder.Append("T.IDReimpresionDocumento AS [Reimpresion_Documento.ID_Reimpresion_Documento], \r\n");
			builder.Append("            T.FechaHora AS [Reimpresion_Documento.Fecha_Hora], \r\n            T.S");
			builder.Append("eriePreImpOriginal AS [Reimpresion_Documento.Serie_Pre_Imp_Original], \r\n        ");
			builder.Append("    T.NumeroPreImpOriginal AS [Reimpresion_Documento.Numero_Pre_Imp_Original], \r");
			// The alias here keeps the store's longer ID_Motivo_Reimp_Doc name, while the
			// conceptual property is the shorter IDMotivo. Only the alias side has to match the
			// constructor reference.
			builder.Append("\n            T.IDMotivo AS [Reimpresion_Documento.ID_Motivo_Reimp_Doc], \r\n      ");
			builder.Append("      T.IDDocumento AS [Reimpresion_Documento.ID_Documento], \r\n            T.Com");
			builder.Append("entario AS [Reimpresion_Documento.comentario], \r\n            T.Via AS [Reimpresi");
			builder.Append("on_Documento.Via], \r\n            T.UsrCreacion AS [Reimpresion_Documento.Usr_Cre");
			builder.Append("acion], \r\n            T.FechaCreacion AS [Reimpresion_Documento.Fecha_Creacion],");
			builder.Append(" \r\n            T.UsrModificacion AS [Reimpresion_Documento.Usr_Modificacion], \r\n");
			builder.Append("            T.FechaModificacion AS [Reimpresion_Documento.Fecha_Modificacion], \r");
			builder.Append("\n            T.RowVersion AS [Reimpresion_Documento.Row_Version], \r\n            ");
			builder.Append("T.Dato1 AS [Reimpresion_Documento.Dato1], \r\n            T.Dato2 AS [Reimpresion_");
			builder.Append("Documento.Dato2], \r\n            T.Dato3 AS [Reimpresion_Documento.Dato3], \r\n    ");
			builder.Append("        T.Dato4 AS [Reimpresion_Documento.Dato4], \r\n            T.Dato5 AS [Reim");
			builder.Append("presion_Documento.Dato5], \r\n            T.Dato6 AS [Reimpresion_Documento.Dato6]");
			builder.Append(", \r\n            T.IDPos AS [Reimpresion_Documento.ID_POS], \r\n            True AS");
			// The final fragment ends the subquery with AS T1, the alias every
			// T1.[Reimpresion_Documento...] reference above relies on.
			builder.Append(" _from0\r\n        FROM MileLioEntities.ReimpresionDocumentoSet AS T\r\n    ) AS T1");
			// The pair links the assembled text to
			// MileLioModelStoreContainer.Reimpresion_Documento, the store set whose rows this view
			// builds.
			return new KeyValuePair<string, string>("MileLioModelStoreContainer.Reimpresion_Documento", builder.ToString());
		}
    }
}
