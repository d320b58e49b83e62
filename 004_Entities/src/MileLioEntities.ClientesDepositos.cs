/*
 * Exposes the entity sets of an Entity Framework ObjectContext as lazily built ObjectQuery
 * properties, each entity type having up to four variants. The plain-named property eager-loads
 * navigation paths with Include and, for the types that have it, adds the Entity SQL filter
 * it.Borrado = false. The Empty-prefixed property builds the same set without any Include. The
 * underscore-prefixed properties drop the Borrado filter, either keeping the includes or not. Each
 * getter checks its own backing field, builds the query only on first access and returns that same
 * query object afterwards, so each context instance keeps its own queries.
 */
namespace MileLio.Entities
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Linq;

    #region Contexts
    
    public partial class MileLioEntities : ObjectContext
    {
        #region ObjectSet Properties

        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CampanaPublicitaria> _EmptyCampanaPublicitariaSet
        {
            // Only the no-include, unfiltered variant of CampanaPublicitaria is built here, so no
            // Where is applied and rows are not screened on Borrado.
            get
            {
                // The null check is the only guard around creation. The first call on this context
                // instance assigns the field, and later calls skip straight to the return.
                if ((_EmptyAll_campanaPublicitariaSet == null))
                {
                    // The string must name an entity set in the model's container, because
                    // CreateObjectSet resolves it against the context's metadata.
                    _EmptyAll_campanaPublicitariaSet = CreateObjectSet<CampanaPublicitaria>("CampanaPublicitariaSet");
                }
                // The cached object is only a query definition, not a result list. Each
                // enumeration of it runs a fresh query against the store.
                return _EmptyAll_campanaPublicitariaSet;
            }
        }
        public ObjectQuery<Carton> EmptyCartonSet
        {
            // Carton gets no Borrado filter in either variant, so both properties return every
            // row. They differ only in which related entities come back loaded.
            get
            {
                if ((_empty_cartonSet == null))
                {
                    // Without Include, this query does not load any navigation properties of the
                    // Cartons it materializes; loading them is left to the caller.
                    _empty_cartonSet = CreateObjectSet<Carton>("CartonSet");
                }
                return _empty_cartonSet;
            }
        }
        public ObjectQuery<Carton> CartonSet
        {
            get
            {
                if ((_cartonSet == null))
                {
                    // Each Include adds one navigation path that is fetched in the same query,
                    // here DepositoUbicacion, Remito and TipoCarton. The path strings are
                    // navigation property names and are not checked by the compiler.
                    _cartonSet = CreateObjectSet<Carton>("CartonSet").Include("DepositoUbicacion").Include("Remito").Include("TipoCarton");
                }
                return _cartonSet;
            }
        }
        public ObjectQuery<CartonSKU> EmptyCartonSKUSet
        {
            // This is the cheap variant of CartonSKU: no joins for Carton or SKUEmpresa are added
            // to the generated SQL.
            get
            {
                if ((_empty_cartonSKUSet == null))
                {
                    _empty_cartonSKUSet = CreateObjectSet<CartonSKU>("CartonSKUSet");
                }
                return _empty_cartonSKUSet;
            }
        }
        public ObjectQuery<CartonSKU> CartonSKUSet
        {
            get
            {
                if ((_cartonSKUSet == null))
                {
                    // Every Include widens the generated SQL with joins for Carton and SKUEmpresa.
                    // That cost is what the Empty variant above avoids.
                    _cartonSKUSet = CreateObjectSet<CartonSKU>("CartonSKUSet").Include("Carton").Include("SKUEmpresa");
                }
                return _cartonSKUSet;
            }
        }
        public ObjectQuery<CartonSKUUF> EmptyCartonSKUUFSet
        {
            get
            {
                if ((_empty_cartonSKUUFSet == null))
                {
                    // There is no filter and no include, so this returns all CartonSKUUF rows with
                    // only their scalar values loaded by this query.
                    _empty_cartonSKUUFSet = CreateObjectSet<CartonSKUUF>("CartonSKUUFSet");
                }
                return _empty_cartonSKUUFSet;
            }
        }
        public ObjectQuery<CartonSKUUF> CartonSKUUFSet
        {
            get
            {
                if ((_cartonSKUUFSet == null))
                {
                    // Includes CartonSKU and UnidadFisica one level deep only. The CartonSKU's own
                    // Carton is not loaded by this query; reaching it would need a dotted path
                    // such as CartonSKU.Carton.
                    _cartonSKUUFSet = CreateObjectSet<CartonSKUUF>("CartonSKUUFSet").Include("CartonSKU").Include("UnidadFisica");
                }
                return _cartonSKUUFSet;
            }
        }
        public ObjectQuery<CategoriaClienteRetail> EmptyCategoriaClienteRetailSet
        {
            get
            {
                if ((_empty_categoriaClienteRetailSet == null))
                {
                    // The first assignment is temporary: the next line replaces the field with the
                    // filtered query before the getter returns, so this property never hands out
                    // the unfiltered set.
                    _empty_categoriaClienteRetailSet = CreateObjectSet<CategoriaClienteRetail>("CategoriaClienteRetailSet");
                    // Where here is ObjectQuery's own Entity SQL builder method, chosen over the
                    // LINQ extension because instance methods win. It returns ObjectQuery<T>,
                    // which is why the result fits back in the field, and "it" is the default
                    // alias for the current row.
                    _empty_categoriaClienteRetailSet = _empty_categoriaClienteRetailSet.Where("it.Borrado = false");
                }
                return _empty_categoriaClienteRetailSet;
            }
        }
        public ObjectQuery<CategoriaClienteRetail> CategoriaClienteRetailSet
        {
            get
            {
                if ((_categoriaClienteRetailSet == null))
                {
                    // Include is applied before Where. ObjectQuery builder methods keep the
                    // include span, so the filtered query still brings ListaPrecio along.
                    _categoriaClienteRetailSet = CreateObjectSet<CategoriaClienteRetail>("CategoriaClienteRetailSet").Include("ListaPrecio");
                    // The Borrado test covers only the CategoriaClienteRetail rows themselves. An
                    // included ListaPrecio is returned whatever its own state.
                    _categoriaClienteRetailSet = _categoriaClienteRetailSet.Where("it.Borrado = false");
                }
                return _categoriaClienteRetailSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CategoriaClienteRetail> _CategoriaClienteRetailSet
        {
            get
            {
                // This is the same include as the filtered property but with no Where. It uses its
                // own field, so the filtered and unfiltered variants never share a query object.
                if ((_All_categoriaClienteRetailSet == null))
                {
                    _All_categoriaClienteRetailSet = CreateObjectSet<CategoriaClienteRetail>("CategoriaClienteRetailSet").Include("ListaPrecio");
                }
                return _All_categoriaClienteRetailSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CategoriaClienteRetail> _EmptyCategoriaClienteRetailSet
        {
            get
            {
                if ((_EmptyAll_categoriaClienteRetailSet == null))
                {
                    // With neither include nor filter, this is the plainest query over the set,
                    // equivalent to the raw entity set but typed as ObjectQuery.
                    _EmptyAll_categoriaClienteRetailSet = CreateObjectSet<CategoriaClienteRetail>("CategoriaClienteRetailSet");
                }
                return _EmptyAll_categoriaClienteRetailSet;
            }
        }
        public ObjectQuery<CategoriaProducto> EmptyCategoriaProductoSet
        {
            get
            {
                if ((_empty_categoriaProductoSet == null))
                {
                    // This query is filtered but has no includes, so CategoriaPadre is not loaded
                    // by it.
                    _empty_categoriaProductoSet = CreateObjectSet<CategoriaProducto>("CategoriaProductoSet");
                    _empty_categoriaProductoSet = _empty_categoriaProductoSet.Where("it.Borrado = false");
                }
                return _empty_categoriaProductoSet;
            }
        }
        public ObjectQuery<CategoriaProducto> CategoriaProductoSet
        {
            get
            {
                if ((_categoriaProductoSet == null))
                {
                    // Only the one level named CategoriaPadre is fetched. Whatever that loaded
                    // entity points to in turn is not included.
                    _categoriaProductoSet = CreateObjectSet<CategoriaProducto>("CategoriaProductoSet").Include("CategoriaPadre");
                    // Example: with categories X (Borrado false) and Y (Borrado true), only X
                    // comes back. If X's CategoriaPadre is Y, Y is still loaded through the
                    // include.
                    _categoriaProductoSet = _categoriaProductoSet.Where("it.Borrado = false");
                }
                return _categoriaProductoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CategoriaProducto> _CategoriaProductoSet
        {
            get
            {
                if ((_All_categoriaProductoSet == null))
                {
                    // This is unfiltered, so a category whose Borrado is true is returned here
                    // alongside the rest, together with its CategoriaPadre.
                    _All_categoriaProductoSet = CreateObjectSet<CategoriaProducto>("CategoriaProductoSet").Include("CategoriaPadre");
                }
                return _All_categoriaProductoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CategoriaProducto> _EmptyCategoriaProductoSet
        {
            get
            {
                if ((_EmptyAll_categoriaProductoSet == null))
                {
                    // This is the bare, unfiltered query, useful where neither related data nor
                    // the Borrado screen is wanted.
                    _EmptyAll_categoriaProductoSet = CreateObjectSet<CategoriaProducto>("CategoriaProductoSet");
                }
                return _EmptyAll_categoriaProductoSet;
            }
        }
        public ObjectQuery<Cliente> EmptyClienteSet
        {
            get
            {
                if ((_empty_clienteSet == null))
                {
                    // Trace: the first call finds the field null and stores CreateObjectSet's
                    // result. The next line overwrites it with the Where result, and a second call
                    // finds the field non-null and returns that same filtered query.
                    _empty_clienteSet = CreateObjectSet<Cliente>("ClienteSet");
                    _empty_clienteSet = _empty_clienteSet.Where("it.Borrado = false");
                }
                return _empty_clienteSet;
            }
        }
        public ObjectQuery<Cliente> ClienteSet
        {
            get
            {
                if ((_clienteSet == null))
                {
                    // Three paths are loaded in one round trip: Empresa, CategoriaCliente and
                    // SucursalCreacion. The Borrado filter on the next line does not reach any of
                    // them.
                    _clienteSet = CreateObjectSet<Cliente>("ClienteSet").Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion");
                    // Example: with rows A (Borrado false) and B (Borrado true), this returns only
                    // A, while the underscore variant below returns both A and B.
                    _clienteSet = _clienteSet.Where("it.Borrado = false");
                }
                return _clienteSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Cliente> _ClienteSet
        {
            get
            {
                if ((_All_clienteSet == null))
                {
                    // Both the filtered and unfiltered queries belong to this same context, so an
                    // entity materialized through either one is tracked once per key. With the
                    // default merge option, a later query does not overwrite values of an entity
                    // already in the context.
                    _All_clienteSet = CreateObjectSet<Cliente>("ClienteSet").Include("Empresa").Include("CategoriaCliente").Include("SucursalCreacion");
                }
                return _All_clienteSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Cliente> _EmptyClienteSet
        {
            get
            {
                if ((_EmptyAll_clienteSet == null))
                {
                    // This variant carries no includes and no filter. It is the widest and
                    // lightest query over ClienteSet.
                    _EmptyAll_clienteSet = CreateObjectSet<Cliente>("ClienteSet");
                }
                return _EmptyAll_clienteSet;
            }
        }
        public ObjectQuery<ClienteSuspenciones> EmptyClienteSuspencionesSet
        {
            get
            {
                if ((_empty_clienteSuspencionesSet == null))
                {
                    // The filtered set is built without loading the related Cliente.
                    _empty_clienteSuspencionesSet = CreateObjectSet<ClienteSuspenciones>("ClienteSuspencionesSet");
                    _empty_clienteSuspencionesSet = _empty_clienteSuspencionesSet.Where("it.Borrado = false");
                }
                return _empty_clienteSuspencionesSet;
            }
        }
        public ObjectQuery<ClienteSuspenciones> ClienteSuspencionesSet
        {
            get
            {
                if ((_clienteSuspencionesSet == null))
                {
                    // Includes the owning Cliente. That Cliente is loaded regardless of its own
                    // Borrado value, since the filter on the next line tests only
                    // ClienteSuspenciones rows.
                    _clienteSuspencionesSet = CreateObjectSet<ClienteSuspenciones>("ClienteSuspencionesSet").Include("Cliente");
                    _clienteSuspencionesSet = _clienteSuspencionesSet.Where("it.Borrado = false");
                }
                return _clienteSuspencionesSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<ClienteSuspenciones> _ClienteSuspencionesSet
        {
            get
            {
                if ((_All_clienteSuspencionesSet == null))
                {
                    // This query keeps the Cliente include but returns rows with any Borrado
                    // value.
                    _All_clienteSuspencionesSet = CreateObjectSet<ClienteSuspenciones>("ClienteSuspencionesSet").Include("Cliente");
                }
                return _All_clienteSuspencionesSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<ClienteSuspenciones> _EmptyClienteSuspencionesSet
        {
            get
            {
                if ((_EmptyAll_clienteSuspencionesSet == null))
                {
                    // This is the raw variant: all ClienteSuspenciones rows and no related data.
                    _EmptyAll_clienteSuspencionesSet = CreateObjectSet<ClienteSuspenciones>("ClienteSuspencionesSet");
                }
                return _EmptyAll_clienteSuspencionesSet;
            }
        }
        public ObjectQuery<CodigoBarra> EmptyCodigoBarraSet
        {
            get
            {
                if ((_empty_codigoBarraSet == null))
                {
                    // CodigoBarra has no Borrado filter in either variant, so both properties
                    // return the full set.
                    _empty_codigoBarraSet = CreateObjectSet<CodigoBarra>("CodigoBarraSet");
                }
                return _empty_codigoBarraSet;
            }
        }
        public ObjectQuery<CodigoBarra> CodigoBarraSet
        {
            get
            {
                if ((_codigoBarraSet == null))
                {
                    // Loads Proveedor and SKUEmpresa with each CodigoBarra in the same query.
                    _codigoBarraSet = CreateObjectSet<CodigoBarra>("CodigoBarraSet").Include("Proveedor").Include("SKUEmpresa");
                }
                return _codigoBarraSet;
            }
        }
        public ObjectQuery<ConfiguracionCodBarras> EmptyConfiguracionCodBarrasSet
        {
            get
            {
                if ((_empty_configuracionCodBarrasSet == null))
                {
                    // This query has no includes and no filter.
                    _empty_configuracionCodBarrasSet = CreateObjectSet<ConfiguracionCodBarras>("ConfiguracionCodBarrasSet");
                }
                return _empty_configuracionCodBarrasSet;
            }
        }
        public ObjectQuery<ConfiguracionCodBarras> ConfiguracionCodBarrasSet
        {
            get
            {
                if ((_configuracionCodBarrasSet == null))
                {
                    // Eager-loads Empresa and UnidadGestion. The set itself is not screened on
                    // Borrado.
                    _configuracionCodBarrasSet = CreateObjectSet<ConfiguracionCodBarras>("ConfiguracionCodBarrasSet").Include("Empresa").Include("UnidadGestion");
                }
                return _configuracionCodBarrasSet;
            }
        }
        public ObjectQuery<ConfiguracionCodBarrasItem> EmptyConfiguracionCodBarrasItemSet
        {
            get
            {
                if ((_empty_configuracionCodBarrasItemSet == null))
                {
                    _empty_configuracionCodBarrasItemSet = CreateObjectSet<ConfiguracionCodBarrasItem>("ConfiguracionCodBarrasItemSet");
                }
                return _empty_configuracionCodBarrasItemSet;
            }
        }
        public ObjectQuery<ConfiguracionCodBarrasItem> ConfiguracionCodBarrasItemSet
        {
            get
            {
                if ((_configuracionCodBarrasItemSet == null))
                {
                    // Loads each item's Categoria and its parent ConfiguracionCodBarras in one
                    // query.
                    _configuracionCodBarrasItemSet = CreateObjectSet<ConfiguracionCodBarrasItem>("ConfiguracionCodBarrasItemSet").Include("Categoria").Include("ConfiguracionCodBarras");
                }
                return _configuracionCodBarrasItemSet;
            }
        }
        public ObjectQuery<ConversionUnidad> EmptyConversionUnidadSet
        {
            get
            {
                if ((_empty_conversionUnidadSet == null))
                {
                    // This query has no filter and loads neither end of the conversion.
                    _empty_conversionUnidadSet = CreateObjectSet<ConversionUnidad>("ConversionUnidadSet");
                }
                return _empty_conversionUnidadSet;
            }
        }
        public ObjectQuery<ConversionUnidad> ConversionUnidadSet
        {
            get
            {
                if ((_conversionUnidadSet == null))
                {
                    // Both ends of the conversion, UnidadOrigen and UnidadDestino, come back
                    // populated, each through its own path.
                    _conversionUnidadSet = CreateObjectSet<ConversionUnidad>("ConversionUnidadSet").Include("UnidadDestino").Include("UnidadOrigen");
                }
                return _conversionUnidadSet;
            }
        }
        public ObjectQuery<Costo> EmptyCostoSet
        {
            get
            {
                if ((_empty_costoSet == null))
                {
                    // This query returns Costo rows without their Moneda.
                    _empty_costoSet = CreateObjectSet<Costo>("CostoSet");
                }
                return _empty_costoSet;
            }
        }
        public ObjectQuery<Costo> CostoSet
        {
            get
            {
                if ((_costoSet == null))
                {
                    // Includes Moneda so that each Costo arrives with its currency entity already
                    // attached.
                    _costoSet = CreateObjectSet<Costo>("CostoSet").Include("Moneda");
                }
                return _costoSet;
            }
        }
        public ObjectQuery<CreditoGenerado> EmptyCreditoGeneradoSet
        {
            get
            {
                if ((_empty_creditoGeneradoSet == null))
                {
                    // Filtered on Borrado but without the ClienteRetail include.
                    _empty_creditoGeneradoSet = CreateObjectSet<CreditoGenerado>("CreditoGeneradoSet");
                    _empty_creditoGeneradoSet = _empty_creditoGeneradoSet.Where("it.Borrado = false");
                }
                return _empty_creditoGeneradoSet;
            }
        }
        public ObjectQuery<CreditoGenerado> CreditoGeneradoSet
        {
            get
            {
                if ((_creditoGeneradoSet == null))
                {
                    // Includes ClienteRetail, and the filter on the next line screens only
                    // CreditoGenerado rows, not the included ClienteRetail.
                    _creditoGeneradoSet = CreateObjectSet<CreditoGenerado>("CreditoGeneradoSet").Include("ClienteRetail");
                    _creditoGeneradoSet = _creditoGeneradoSet.Where("it.Borrado = false");
                }
                return _creditoGeneradoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CreditoGenerado> _CreditoGeneradoSet
        {
            get
            {
                if ((_All_creditoGeneradoSet == null))
                {
                    // This query has the same include as the filtered property but no Borrado
                    // filter.
                    _All_creditoGeneradoSet = CreateObjectSet<CreditoGenerado>("CreditoGeneradoSet").Include("ClienteRetail");
                }
                return _All_creditoGeneradoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CreditoGenerado> _EmptyCreditoGeneradoSet
        {
            get
            {
                if ((_EmptyAll_creditoGeneradoSet == null))
                {
                    // This is the bare CreditoGenerado set, with no filter and no include.
                    _EmptyAll_creditoGeneradoSet = CreateObjectSet<CreditoGenerado>("CreditoGeneradoSet");
                }
                return _EmptyAll_creditoGeneradoSet;
            }
        }
        public ObjectQuery<CuentaContable> EmptyCuentaContableSet
        {
            get
            {
                if ((_empty_cuentaContableSet == null))
                {
                    // Filtered on Borrado, and Empresa is not loaded.
                    _empty_cuentaContableSet = CreateObjectSet<CuentaContable>("CuentaContableSet");
                    _empty_cuentaContableSet = _empty_cuentaContableSet.Where("it.Borrado = false");
                }
                return _empty_cuentaContableSet;
            }
        }
        public ObjectQuery<CuentaContable> CuentaContableSet
        {
            get
            {
                if ((_cuentaContableSet == null))
                {
                    // Includes Empresa before filtering. Because builder methods keep the span,
                    // the filtered result still carries Empresa.
                    _cuentaContableSet = CreateObjectSet<CuentaContable>("CuentaContableSet").Include("Empresa");
                    _cuentaContableSet = _cuentaContableSet.Where("it.Borrado = false");
                }
                return _cuentaContableSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CuentaContable> _CuentaContableSet
        {
            get
            {
                if ((_All_cuentaContableSet == null))
                {
                    // This is the unfiltered twin of CuentaContableSet, with the same Empresa
                    // include.
                    _All_cuentaContableSet = CreateObjectSet<CuentaContable>("CuentaContableSet").Include("Empresa");
                }
                return _All_cuentaContableSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<CuentaContable> _EmptyCuentaContableSet
        {
            get
            {
                if ((_EmptyAll_cuentaContableSet == null))
                {
                    // This is the raw CuentaContable query.
                    _EmptyAll_cuentaContableSet = CreateObjectSet<CuentaContable>("CuentaContableSet");
                }
                return _EmptyAll_cuentaContableSet;
            }
        }
        public ObjectQuery<CuotaVendedorMayorista> EmptyCuotaVendedorMayoristaSet
        {
            get
            {
                if ((_empty_cuotaVendedorMayoristaSet == null))
                {
                    // CuotaVendedorMayorista has no Borrado filter in either variant.
                    _empty_cuotaVendedorMayoristaSet = CreateObjectSet<CuotaVendedorMayorista>("CuotaVendedorMayoristaSet");
                }
                return _empty_cuotaVendedorMayoristaSet;
            }
        }
        public ObjectQuery<CuotaVendedorMayorista> CuotaVendedorMayoristaSet
        {
            get
            {
                if ((_cuotaVendedorMayoristaSet == null))
                {
                    // Loads SKUEmpresa and VendedorMayorista with each row.
                    _cuotaVendedorMayoristaSet = CreateObjectSet<CuotaVendedorMayorista>("CuotaVendedorMayoristaSet").Include("SKUEmpresa").Include("VendedorMayorista");
                }
                return _cuotaVendedorMayoristaSet;
            }
        }
        public ObjectQuery<CurvaTalles> EmptyCurvaTallesSet
        {
            get
            {
                if ((_empty_curvaTallesSet == null))
                {
                    // This query has no include and no filter.
                    _empty_curvaTallesSet = CreateObjectSet<CurvaTalles>("CurvaTallesSet");
                }
                return _empty_curvaTallesSet;
            }
        }
        public ObjectQuery<CurvaTalles> CurvaTallesSet
        {
            get
            {
                if ((_curvaTallesSet == null))
                {
                    // The plain and Empty variants of CurvaTalles are built identically. They
                    // still use separate fields, so they are distinct query objects that return
                    // equal results.
                    _curvaTallesSet = CreateObjectSet<CurvaTalles>("CurvaTallesSet");
                }
                return _curvaTallesSet;
            }
        }
        public ObjectQuery<CurvaTallesItem> EmptyCurvaTallesItemSet
        {
            get
            {
                if ((_empty_curvaTallesItemSet == null))
                {
                    // This query loads no related entities for CurvaTallesItem.
                    _empty_curvaTallesItemSet = CreateObjectSet<CurvaTallesItem>("CurvaTallesItemSet");
                }
                return _empty_curvaTallesItemSet;
            }
        }
        public ObjectQuery<CurvaTallesItem> CurvaTallesItemSet
        {
            get
            {
                if ((_curvaTallesItemSet == null))
                {
                    // Includes the parent CurvaTalles and the Talle for each item.
                    _curvaTallesItemSet = CreateObjectSet<CurvaTallesItem>("CurvaTallesItemSet").Include("CurvaTalles").Include("Talle");
                }
                return _curvaTallesItemSet;
            }
        }
        public ObjectQuery<DatosEmpresa> EmptyDatosEmpresaSet
        {
            get
            {
                if ((_empty_datosEmpresaSet == null))
                {
                    // DatosEmpresa has no Borrado filter in either variant.
                    _empty_datosEmpresaSet = CreateObjectSet<DatosEmpresa>("DatosEmpresaSet");
                }
                return _empty_datosEmpresaSet;
            }
        }
        public ObjectQuery<DatosEmpresa> DatosEmpresaSet
        {
            get
            {
                if ((_datosEmpresaSet == null))
                {
                    // Only the Contacto path is included.
                    _datosEmpresaSet = CreateObjectSet<DatosEmpresa>("DatosEmpresaSet").Include("Contacto");
                }
                return _datosEmpresaSet;
            }
        }
        public ObjectQuery<DatosEmpresaContacto> EmptyDatosEmpresaContactoSet
        {
            get
            {
                if ((_empty_datosEmpresaContactoSet == null))
                {
                    // This query is identical to DatosEmpresaContactoSet below, but it is a
                    // separate query object.
                    _empty_datosEmpresaContactoSet = CreateObjectSet<DatosEmpresaContacto>("DatosEmpresaContactoSet");
                }
                return _empty_datosEmpresaContactoSet;
            }
        }
        public ObjectQuery<DatosEmpresaContacto> DatosEmpresaContactoSet
        {
            get
            {
                if ((_datosEmpresaContactoSet == null))
                {
                    // This query has no include, so it returns the same rows and loaded data as
                    // the Empty variant above.
                    _datosEmpresaContactoSet = CreateObjectSet<DatosEmpresaContacto>("DatosEmpresaContactoSet");
                }
                return _datosEmpresaContactoSet;
            }
        }
        public ObjectQuery<DatosEmpresaDireccion> EmptyDatosEmpresaDireccionSet
        {
            get
            {
                if ((_empty_datosEmpresaDireccionSet == null))
                {
                    // This query loads neither DatosEmpresa nor Direccion.
                    _empty_datosEmpresaDireccionSet = CreateObjectSet<DatosEmpresaDireccion>("DatosEmpresaDireccionSet");
                }
                return _empty_datosEmpresaDireccionSet;
            }
        }
        public ObjectQuery<DatosEmpresaDireccion> DatosEmpresaDireccionSet
        {
            get
            {
                if ((_datosEmpresaDireccionSet == null))
                {
                    // Loads both sides of the link, DatosEmpresa and Direccion, with each row.
                    _datosEmpresaDireccionSet = CreateObjectSet<DatosEmpresaDireccion>("DatosEmpresaDireccionSet").Include("DatosEmpresa").Include("Direccion");
                }
                return _datosEmpresaDireccionSet;
            }
        }
        public ObjectQuery<Deposito> EmptyDepositoSet
        {
            get
            {
                if ((_empty_depositoSet == null))
                {
                    // Filtered on Borrado but without the includes of DepositoSet.
                    _empty_depositoSet = CreateObjectSet<Deposito>("DepositoSet");
                    _empty_depositoSet = _empty_depositoSet.Where("it.Borrado = false");
                }
                return _empty_depositoSet;
            }
        }
        public ObjectQuery<Deposito> DepositoSet
        {
            get
            {
                if ((_depositoSet == null))
                {
                    // Three paths are eager-loaded: Direccion, Sucursal and UbicacionDefault. None
                    // of them is screened by the Borrado filter below.
                    _depositoSet = CreateObjectSet<Deposito>("DepositoSet").Include("Direccion").Include("Sucursal").Include("UbicacionDefault");
                    // Only Deposito rows with Borrado false pass, and their included entities come
                    // back whatever their own state.
                    _depositoSet = _depositoSet.Where("it.Borrado = false");
                }
                return _depositoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Deposito> _DepositoSet
        {
            get
            {
                if ((_All_depositoSet == null))
                {
                    // This query has the same three includes and no filter, so rows with Borrado
                    // true are returned too.
                    _All_depositoSet = CreateObjectSet<Deposito>("DepositoSet").Include("Direccion").Include("Sucursal").Include("UbicacionDefault");
                }
                return _All_depositoSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Deposito> _EmptyDepositoSet
        {
            get
            {
                if ((_EmptyAll_depositoSet == null))
                {
                    // This is the bare Deposito query.
                    _EmptyAll_depositoSet = CreateObjectSet<Deposito>("DepositoSet");
                }
                return _EmptyAll_depositoSet;
            }
        }
        public ObjectQuery<DepositoEstante> EmptyDepositoEstanteSet
        {
            get
            {
                if ((_empty_depositoEstanteSet == null))
                {
                    // Filtered, and Estanteria is not loaded.
                    _empty_depositoEstanteSet = CreateObjectSet<DepositoEstante>("DepositoEstanteSet");
                    _empty_depositoEstanteSet = _empty_depositoEstanteSet.Where("it.Borrado = false");
                }
                return _empty_depositoEstanteSet;
            }
        }
        public ObjectQuery<DepositoEstante> DepositoEstanteSet
        {
            get
            {
                if ((_depositoEstanteSet == null))
                {
                    // Includes Estanteria before filtering, so the span survives the Where.
                    _depositoEstanteSet = CreateObjectSet<DepositoEstante>("DepositoEstanteSet").Include("Estanteria");
                    _depositoEstanteSet = _depositoEstanteSet.Where("it.Borrado = false");
                }
                return _depositoEstanteSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoEstante> _DepositoEstanteSet
        {
            get
            {
                if ((_All_depositoEstanteSet == null))
                {
                    // This query keeps the Estanteria include and drops the Borrado filter.
                    _All_depositoEstanteSet = CreateObjectSet<DepositoEstante>("DepositoEstanteSet").Include("Estanteria");
                }
                return _All_depositoEstanteSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoEstante> _EmptyDepositoEstanteSet
        {
            get
            {
                if ((_EmptyAll_depositoEstanteSet == null))
                {
                    // This is the raw DepositoEstante set.
                    _EmptyAll_depositoEstanteSet = CreateObjectSet<DepositoEstante>("DepositoEstanteSet");
                }
                return _EmptyAll_depositoEstanteSet;
            }
        }
        public ObjectQuery<DepositoEstanteria> EmptyDepositoEstanteriaSet
        {
            get
            {
                if ((_empty_depositoEstanteriaSet == null))
                {
                    // Filtered on Borrado without loading Pasillo.
                    _empty_depositoEstanteriaSet = CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet");
                    _empty_depositoEstanteriaSet = _empty_depositoEstanteriaSet.Where("it.Borrado = false");
                }
                return _empty_depositoEstanteriaSet;
            }
        }
        public ObjectQuery<DepositoEstanteria> DepositoEstanteriaSet
        {
            get
            {
                if ((_depositoEstanteriaSet == null))
                {
                    // Includes Pasillo, and the filter below applies only to the
                    // DepositoEstanteria rows.
                    _depositoEstanteriaSet = CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet").Include("Pasillo");
                    _depositoEstanteriaSet = _depositoEstanteriaSet.Where("it.Borrado = false");
                }
                return _depositoEstanteriaSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoEstanteria> _DepositoEstanteriaSet
        {
            get
            {
                if ((_All_depositoEstanteriaSet == null))
                {
                    // This query keeps the Pasillo include and returns rows with any Borrado
                    // value.
                    _All_depositoEstanteriaSet = CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet").Include("Pasillo");
                }
                return _All_depositoEstanteriaSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoEstanteria> _EmptyDepositoEstanteriaSet
        {
            get
            {
                if ((_EmptyAll_depositoEstanteriaSet == null))
                {
                    // This query has no include and no filter.
                    _EmptyAll_depositoEstanteriaSet = CreateObjectSet<DepositoEstanteria>("DepositoEstanteriaSet");
                }
                return _EmptyAll_depositoEstanteriaSet;
            }
        }
        public ObjectQuery<DepositoPasillo> EmptyDepositoPasilloSet
        {
            get
            {
                if ((_empty_depositoPasilloSet == null))
                {
                    // Filtered, and the parent Deposito is not loaded.
                    _empty_depositoPasilloSet = CreateObjectSet<DepositoPasillo>("DepositoPasilloSet");
                    _empty_depositoPasilloSet = _empty_depositoPasilloSet.Where("it.Borrado = false");
                }
                return _empty_depositoPasilloSet;
            }
        }
        public ObjectQuery<DepositoPasillo> DepositoPasilloSet
        {
            get
            {
                if ((_depositoPasilloSet == null))
                {
                    // Includes Deposito. A pasillo whose Borrado is false is returned even if its
                    // Deposito is marked Borrado.
                    _depositoPasilloSet = CreateObjectSet<DepositoPasillo>("DepositoPasilloSet").Include("Deposito");
                    _depositoPasilloSet = _depositoPasilloSet.Where("it.Borrado = false");
                }
                return _depositoPasilloSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoPasillo> _DepositoPasilloSet
        {
            get
            {
                if ((_All_depositoPasilloSet == null))
                {
                    // This is the unfiltered variant with the Deposito include.
                    _All_depositoPasilloSet = CreateObjectSet<DepositoPasillo>("DepositoPasilloSet").Include("Deposito");
                }
                return _All_depositoPasilloSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoPasillo> _EmptyDepositoPasilloSet
        {
            get
            {
                if ((_EmptyAll_depositoPasilloSet == null))
                {
                    // This is the bare DepositoPasillo query.
                    _EmptyAll_depositoPasilloSet = CreateObjectSet<DepositoPasillo>("DepositoPasilloSet");
                }
                return _EmptyAll_depositoPasilloSet;
            }
        }
        public ObjectQuery<DepositoUbicacion> EmptyDepositoUbicacionSet
        {
            get
            {
                if ((_empty_depositoUbicacionSet == null))
                {
                    // Filtered, but none of the four location paths is loaded.
                    _empty_depositoUbicacionSet = CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet");
                    _empty_depositoUbicacionSet = _empty_depositoUbicacionSet.Where("it.Borrado = false");
                }
                return _empty_depositoUbicacionSet;
            }
        }
        public ObjectQuery<DepositoUbicacion> DepositoUbicacionSet
        {
            get
            {
                if ((_depositoUbicacionSet == null))
                {
                    // This has the widest include chain in the class: Deposito, Estante,
                    // Estanteria and Pasillo, each one level deep and each adding its own join.
                    _depositoUbicacionSet = CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet").Include("Deposito").Include("Estante").Include("Estanteria").Include("Pasillo");
                    _depositoUbicacionSet = _depositoUbicacionSet.Where("it.Borrado = false");
                }
                return _depositoUbicacionSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoUbicacion> _DepositoUbicacionSet
        {
            get
            {
                if ((_All_depositoUbicacionSet == null))
                {
                    // This query has the same four includes with no Borrado filter.
                    _All_depositoUbicacionSet = CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet").Include("Deposito").Include("Estante").Include("Estanteria").Include("Pasillo");
                }
                return _All_depositoUbicacionSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<DepositoUbicacion> _EmptyDepositoUbicacionSet
        {
            get
            {
                if ((_EmptyAll_depositoUbicacionSet == null))
                {
                    // This is the raw DepositoUbicacion set.
                    _EmptyAll_depositoUbicacionSet = CreateObjectSet<DepositoUbicacion>("DepositoUbicacionSet");
                }
                return _EmptyAll_depositoUbicacionSet;
            }
        }
        public ObjectQuery<Direccion> EmptyDireccionSet
        {
            get
            {
                if ((_empty_direccionSet == null))
                {
                    // This query is filtered and has no include.
                    _empty_direccionSet = CreateObjectSet<Direccion>("DireccionSet");
                    _empty_direccionSet = _empty_direccionSet.Where("it.Borrado = false");
                }
                return _empty_direccionSet;
            }
        }
        public ObjectQuery<Direccion> DireccionSet
        {
            get
            {
                if ((_direccionSet == null))
                {
                    // DireccionSet has no includes, so it builds the same query as
                    // EmptyDireccionSet above.
                    _direccionSet = CreateObjectSet<Direccion>("DireccionSet");
                    _direccionSet = _direccionSet.Where("it.Borrado = false");
                }
                return _direccionSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Direccion> _DireccionSet
        {
            get
            {
                if ((_All_direccionSet == null))
                {
                    // This query is unfiltered and has no includes. It matches _EmptyDireccionSet
                    // while being a separate query object.
                    _All_direccionSet = CreateObjectSet<Direccion>("DireccionSet");
                }
                return _All_direccionSet;
            }
        }
        /// <summary>
        /// Contiene Todos los registros (no importa el valor de la propiedad Borrado)
        /// </summary>
        public ObjectQuery<Direccion> _EmptyDireccionSet
        {
            get
            {
                if ((_EmptyAll_direccionSet == null))
                {
                    // This is the bare Direccion query, and it returns rows with any Borrado
                    // value.
                    _EmptyAll_direccionSet = CreateObjectSet<Direccion>("DireccionSet");
                }
                return _EmptyAll_direccionSet;
            }
        }
        public ObjectQuery<Documento> EmptyDocumentoSet
        {
            get
            {
                if ((_empty_documentoSet == null))
                {
                    // The Documento query is created first and then replaced on the next line by
                    // its Borrado-filtered form.
                    _empty_documentoSet = CreateObjectSet<Documento>("DocumentoSet");
                    // As with the other filtered sets, only rows whose Borrado is false pass, and
                    // no related entities are loaded.
                    _empty_documentoSet = _empty_documentoSet.Where("it.Borrado = false");
                }
                return _empty_documentoSet;
            }
        }
        #endregion
    }

    #endregion
}
