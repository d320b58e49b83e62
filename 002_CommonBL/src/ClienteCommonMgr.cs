/*
 * Provides client operations over the shared entity context and the manager's Empresa and Sucursal
 * from BLManager. These include filtered searches for wholesale and retail clients projected into
 * selection objects, lookups of loyalty cards and external accounts, and per-branch resolution of
 * a client category's discount and price list. It also builds sales statistics and runs deletes
 * that are refused while related documents exist. Search queries are composed as IQueryable and
 * run against the database once, at the final ToList. Deletes only mark entities through
 * DeleteObject, so nothing is removed until the caller saves the context.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Properties;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Common.BL.ParamObjects;
namespace MileLio.Common.BL
{
    public class ClienteCommonMgr:BLManager
    {
         [System.Diagnostics.DebuggerStepThrough]
         public ClienteCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context,callerUser,empresa,sucursal)
         {

         }

         /// <summary>
         /// Two different base sets are used depending on incluirInactivos. When it is false, the
         /// query starts from EmptyClienteMayoristaSet and keeps only rows with Borrado false. When
         /// it is true, it starts from ClienteSet narrowed to ClienteMayorista and scoped with
         /// FilterEmpresa(Empresa), so deleted rows are included. Both branches first apply the
         /// name helper over the Nombre and EmpresaCliente properties. The optional filters are
         /// then ANDed on top, and each is skipped when its argument is null or whitespace.
         /// </summary>
         public List<ClienteMayoristaSelectionData> GetClientesMayoristasByFilters(   string codigo
                                                                                     ,string nombreORazonSocial
                                                                                     ,string telefono
                                                                                     ,string rut
                                                                                     ,bool compareRUTLike = true
                                                                                     ,bool incluirInactivos = false)
         {
             // Build the listado query
             IQueryable<ClienteMayorista> clienteMayoristaQuery = null;
                 
             // First of all, filter by the specific parameters
             clienteMayoristaQuery = !incluirInactivos ?
                   Context.EmptyClienteMayoristaSet

                     .PropertiesWithORStartsWithUsingLikeIgnoreCase(
                        nombreORazonSocial, "Nombre", "EmpresaCliente")

                   .Where(c => c.Borrado == false)

                     : Context.CreateObjectSet<Cliente>("ClienteSet")
                     .OfType<ClienteMayorista>()
                     .PropertiesWithORStartsWithUsingLikeIgnoreCase(
                        nombreORazonSocial, "Nombre", "EmpresaCliente")

                     .FilterEmpresa(Empresa)

                     .Select(c => c);
                 
             // Then filter by the optional parameters
             #region Filtering Parameters

             if (!StringUtils.IsNullOrWhiteSpace(codigo) )
                 clienteMayoristaQuery = clienteMayoristaQuery.Where(
                     x => x.Codigo == codigo);

             // With compareRUTLike true this is a case-insensitive prefix match: "21ab" matches a
             // stored "21ABC123". With compareRUTLike false the whole value must be equal,
             // ignoring case.
             if (!StringUtils.IsNullOrWhiteSpace(rut))
             {
                 if ( compareRUTLike )
                     clienteMayoristaQuery = clienteMayoristaQuery
                            .Where(x => x.NumeroRegistroImpositivo.ToUpper()
                                            .StartsWith(rut.ToUpper()));
                 else
                     clienteMayoristaQuery = clienteMayoristaQuery
                        .Where(x => x.NumeroRegistroImpositivo.ToUpper()
                                        == rut.ToUpper());

             }

             // The phone must equal one of the two stored phone fields exactly; there is no
             // partial match here.
             if (!StringUtils.IsNullOrWhiteSpace(telefono))
                 clienteMayoristaQuery = clienteMayoristaQuery
                        .Where(x => x.Telefono1 == telefono || x.Telefono2 == telefono);

             
             #endregion

             // The projection is translated to SQL, so only these columns are read. Direccion is
             // the first address of the client's DatosEmpresa, picked by FirstOrDefault with no
             // ordering, and is null when the client has no address.
             return clienteMayoristaQuery
                   .Select(c => new ClienteMayoristaSelectionData()
                   {
                       ID = c.IDCliente,
                       Codigo = c.Codigo,
                       Nombre = c.Nombre,
                       Telefono1 = c.Telefono1,
                       Telefono2 = c.Telefono2,
                       NumeroRegistroImpositivo = c.NumeroRegistroImpositivo,
                       Borrado=c.Borrado,
                       Email=c.Email,
                       RazonSocial = c.EmpresaCliente,
                       ClasificacionClienteRetail = c.CategoriaCliente.Nombre,
                       DatosEnvio = c.DatosEnvio,
                       FechaCreacion = c.FechaCreacion,
                       CondicionesFacturacion = c.CondicionesFacturacion,
                       Direccion = c.DatosEmpresa.Direcciones.Select
                       (
                            d => new DireccionSelectionData()
                            {
                                 Apartamento = d.Direccion.Apartamento,
                                 Calle = d.Direccion.Calle,
                                 Ciudad = d.Direccion.Ciudad,
                                 CodigoPostal = d.Direccion.CodigoPostal,
                                 ID = d.Direccion.IDDireccion,
                                 Localidad = d.Direccion.Localidad,
                                 Numero = d.Direccion.Numero,
                                 Pais = d.Direccion.Pais,
                                 Estado = d.Direccion.Estado
                            }
                       ).FirstOrDefault()
                   })
           .ToList();
         }

         /// <summary>
         /// This is the retail counterpart of the wholesale search, with the same two-branch base
         /// query. Here the name helper checks Nombre and Apellido, and incluirInactivos has no
         /// default. The optional filters on document, loyalty card, RUT, razón social and phone
         /// are combined with AND.
         /// </summary>
         public List<ClienteFinalRetailSelectionData> GetClientesRetailByFilters( string nombreApellido,
                                                                                  string documentoIdentidad,
                                                                                  string telefono,
                                                                                  string rut,
                                                                                  string razonSocial,
                                                                                  bool incluirInactivos,
                                                                                  bool compareRUTLike = true,
                                                                                  long? tarjetaFidelizacion =null) 
         {
             // Build the listado query
             IQueryable<ClienteFinalRetail> clienteRetailQuery = null;

             // First of all, filter by the specific parameters
             clienteRetailQuery = !incluirInactivos ?
                 Context.EmptyClienteFinalRetailSet
                        .PropertiesWithORStartsWithUsingLikeIgnoreCase(
                            nombreApellido, "Nombre", "Apellido")

                        .Where(c => c.Borrado == false)

                 : Context.CreateObjectSet<Cliente>("ClienteSet")
                    .OfType<ClienteFinalRetail>()
                    .PropertiesWithORStartsWithUsingLikeIgnoreCase(
                        nombreApellido, "Nombre", "Apellido")

                    .FilterEmpresa(Empresa)

                    .Select(c => c);

             // Then filter by the optional parameters
             #region Filtering Parameters

             if (!StringUtils.IsNullOrWhiteSpace(documentoIdentidad))
                    {
                        // Hyphens are removed so that input typed with or without a separator is
                        // normalized before both stored forms are tried.
                        documentoIdentidad = documentoIdentidad.Replace("-", "");
                        // This is checked again because an input made only of hyphens, such as
                        // "--", is empty after the replace and would make Substring fail below.
                        if (!StringUtils.IsNullOrWhiteSpace(documentoIdentidad))
                        {
                            // A hyphen is reinserted before the last character: "1234567-8"
                            // becomes "12345678" and then "1234567-8". A one-character input "5"
                            // gives "-5". The query accepts a stored value in either the plain or
                            // the hyphenated form.
                            var docIdConGuion = documentoIdentidad.Substring(0, documentoIdentidad.Length - 1) + "-" + documentoIdentidad.Substring(documentoIdentidad.Length - 1);
                            clienteRetailQuery = clienteRetailQuery.Where
                            (
                                x => x.DocumentoIdentidad == documentoIdentidad || x.DocumentoIdentidad == docIdConGuion
                            );
                        }
                    }

             


             // A card number of 0 is treated the same as null, meaning no card filter. Otherwise
             // the client must have at least one Fidelizaciones entry with that Numero.
             if (tarjetaFidelizacion != null && tarjetaFidelizacion != 0)
                    {
                        clienteRetailQuery = clienteRetailQuery
                                    .Where(x => x.Fidelizaciones.Any(y => y.Numero == tarjetaFidelizacion));
                    }
                    // RUT matching follows the same prefix or exact, case-insensitive rule as the
                    // wholesale search.
                    if (!StringUtils.IsNullOrWhiteSpace(rut))
                    {
                        if (compareRUTLike)
                            clienteRetailQuery = clienteRetailQuery
                                   .Where(x => x.NumeroRegistroImpositivo.ToUpper()
                                                   .StartsWith(rut.ToUpper()));
                        else
                            clienteRetailQuery = clienteRetailQuery
                                   .Where(x => x.NumeroRegistroImpositivo.ToUpper()
                                                   == rut.ToUpper());

                    }
                    // Unlike the other text filters, razón social is a substring match anywhere in
                    // EmpresaCliente.
                    if (!StringUtils.IsNullOrWhiteSpace(razonSocial))
                        clienteRetailQuery = clienteRetailQuery
                               .Where(x => x.EmpresaCliente
                                               .Contains(razonSocial));
                    if (!StringUtils.IsNullOrWhiteSpace(telefono))
                        clienteRetailQuery = clienteRetailQuery
                               .Where(x => x.Telefono1 == telefono || x.Telefono2 == telefono);
             

             #endregion

             // ClasificacionClienteRetail is filled only when the category exists and is enabled,
             // and is null otherwise. SucursalCreacion falls back to an empty string when no
             // creating branch is linked. Sexo is a direct cast of the stored tSexo value.
             var objectResult = clienteRetailQuery
                .Select(c => new ClienteFinalRetailSelectionData()
                {
                    ID = c.IDCliente,
                    Nombre = c.Nombre,
                    Apellido = c.Apellido,
                    ClasificacionClienteRetail = c.CategoriaCliente != null ? (c.CategoriaCliente.Habilitado == true ? c.CategoriaCliente.Nombre : null) : null,
                    DocumentoIdentidad = c.DocumentoIdentidad,
                    TipoDocumentoIdentidad = c.TipoDocIdentidad == null ? null : c.TipoDocIdentidad.Nombre,
                    IDTipoDocumentoIdentidad = c.IDTipoDocIdentidad,

                    // General Stuff
                    EmpresaCliente = c.EmpresaCliente,
                    NumeroRegistroImpositivo = c.NumeroRegistroImpositivo,
                    Telefono1 = c.Telefono1,
                    Telefono2 = c.Telefono2,
                    Borrado = c.Borrado,
                    Email = c.Email,
                    Celular = c.Celular,
                    FechaNacimiento = c.FechaNacimiento,
                    Sexo = (Sexo)c.tSexo,
                    SucursalCreacion= c.SucursalCreacion !=null?c.SucursalCreacion.Nombre:"",
                    FechaCreacion = c.FechaCreacion,
                    Notas = c.Notas
                }).ToList();
             return objectResult;
                   
         }

         /// <summary>
         /// The card list is read from FidelizacionClienteSet by the retail client's ID and is
         /// empty when the client has none.
         /// </summary>
         public List<FidelizacionCliente> GetFidelizacionesCliente(EntityID<Cliente> idCliente)
         {
             if (idCliente == null) throw new ArgumentNullException("idCliente");

             return Context.FidelizacionClienteSet
                 .Where(f => f.ClienteRetail.IDCliente == idCliente.ID).ToList();
         }

        /// <summary>
        /// Devuelve el descuento dado por la categoría del cliente
        /// si es nula o deshabilitada devuelve 0
        /// </summary>
        /// <param name="categoriaCliente"></param>
        /// <param name="sucursalID">Sucursal en la cual busca el descuento o systema o global</param>
        /// <returns></returns>
        public double GetDescuentoCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
         {
             // A missing category gives no discount.
             if (categoriaCliente == null)
                 return 0;
             // A disabled category also gives no discount, before any branch lookup is done.
             if (categoriaCliente.Habilitado == false)
                 return 0;

             // At least one branch must be known: either the explicit sucursalID or the manager's
             // own Sucursal.
             if (Sucursal == null && sucursalID == null ) 
                 throw new ArgumentNullException("sucursalID");

             // The explicit sucursalID takes priority, and the manager's Sucursal is used only
             // when none is passed.
             if (sucursalID == null)
                 sucursalID = Sucursal.GetEntityID<Sucursal>();

             // The category's already-loaded Sucursales collection is searched first, so no query
             // is needed if the branch row is in memory.
             var client = categoriaCliente.Sucursales.Where(x => x.IDSucursal == sucursalID.ID).FirstOrDefault();
             // If the row is not loaded, the per-branch table is queried by both the category ID
             // and the branch ID.
             if (client == null) client = Context.CategoriaClienteRetailSucursalSet.Where(x => x.IDCategoriaClienteRetail == categoriaCliente.ID && x.IDSucursal == sucursalID.ID).FirstOrDefault();
             // A branch-specific row overrides the category value: with a category Descuento of 5
             // and a branch row with Descuento 10, the result is 10.
             if (client != null) return client.Descuento;

             // With no branch row, the category's own Descuento applies.
             return categoriaCliente.Descuento;
         }

        /// <summary>
        /// Devuelve la lista de precio dada por la categoría del cliente
        /// si es nula o deshabilitada devuelve null
        /// </summary>
        /// <param name="categoriaCliente"></param>
        /// <param name="sucursalID">Sucursal en la cual busca la lista de precios o systema o global</param>
        /// <returns></returns>
        public ListaPrecio GetListaPreciosCategoriaCliente(CategoriaClienteRetail categoriaCliente, EntityID<Sucursal> sucursalID = null)
        {
            // This follows the same resolution order as GetDescuentoCategoriaCliente, but yields
            // null instead of 0 when the category is missing or disabled.
            if (categoriaCliente == null)
                return null;
            if (categoriaCliente.Habilitado == false)
                return null;

            if (Sucursal == null && sucursalID == null)
                throw new ArgumentNullException("sucursalID");

            if (sucursalID == null)
                sucursalID = Sucursal.GetEntityID<Sucursal>();
            
            var client = categoriaCliente.Sucursales.Where(x => x.IDSucursal == sucursalID.ID).FirstOrDefault();
            if (client == null) client= Context.CategoriaClienteRetailSucursalSet.Where(x => x.IDCategoriaClienteRetail == categoriaCliente.ID && x.IDSucursal == sucursalID.ID).FirstOrDefault();
            // The branch row's ListaPrecio is returned as it is, and may be null if that row has
            // no list.
            if (client != null) return client.ListaPrecio;

            // When the foreign key is set but the navigation property is not loaded, it is loaded
            // first so the category's list is returned rather than null.
            if (categoriaCliente.IDListaPrecio.HasValue && categoriaCliente.ListaPrecio == null)
                Context.LoadPropertiesIfNull(categoriaCliente, x => x.ListaPrecio);
            return categoriaCliente.ListaPrecio;

        }

        /// <summary>
        /// Including SistemaExterno.Imagen loads each account's external system and its image in
        /// the same query.
        /// </summary>
        internal List<CuentaCliente> GetSistemasExternosCliente(EntityID<ClienteFinalRetail> cliente)
        {
            return Context.CuentaClienteSet.Include(x => x.SistemaExterno.Imagen).Where(x => x.IDCliente == cliente.ID).ToList();
        }

        //Datos para grafica circular de pestaña en cliente

        internal EstadisticaCliente GetEstadisticaCliente(ClienteFinalRetail cliente)
        {
            // Busco la cant. total de articulos vendidos, devueltos y el importe neto
            var respuesta = new EstadisticaCliente();
            // This is still an unexecuted query over the client's invoice lines; it runs at the
            // ToList below.
            var facturasLineaCliente = Context.FacturaLineaSet.Where(f => f.Factura.IDCliente == cliente.ID);  
            // The group key marks each line as a sale (1) or a return (-1) by combining the
            // document type with the sign of the quantity. A return document with quantity 3 gives
            // -1 × 1 = -1, a return. A return document with quantity -3 gives -1 × -1 = 1, a sale.
            // A normal document with quantity 2 gives 1, a sale.
            var listaDevolucLing = facturasLineaCliente.GroupBy(f => new 
                                { EsDevolucion = (f.Factura.TipoDocumento.EsDevolucion ? -1 : 1) * (f.Cantidad > 0 ? 1 : -1) }
                                ).Select(g =>       new 
                                { g.Key.EsDevolucion, Cant = g.Sum(x => x.Cantidad) }
                                ).ToList();

            // There are at most two groups, one per key, so each total is assigned once rather
            // than accumulated.
            foreach (var item in listaDevolucLing) {
                             // Each sum is truncated and then made positive. For example, a return
                             // sum of -4.7 becomes -4 and then 4.
                             if (item.EsDevolucion == 1 )
                                respuesta.TotalArtVentas = Math.Abs((long)Math.Truncate(item.Cant));
                            else
                                respuesta.TotalArtDevoluciones = Math.Abs((long)Math.Truncate(item.Cant));
            }
                        
            // The invoices are grouped by whether their document type is a return, so the totals
            // are computed in the database.
            var tempFacts = Context.FacturaSet.Where(f => f.IDCliente == cliente.ID);
            var listaDevol = tempFacts.GroupBy(f => f.TipoDocumento.EsDevolucion)
                        .Select(g => 
                            new { EsDevolucion = g.Key, TotalFinalIVAIncl = g.Sum(x => x.TotalFinalIVAIncl), CantFact = g.Count() }
                        ).ToList();

            foreach (var item in listaDevol)
            {
                // Return totals are subtracted: sales of 1000 and returns of 200 give a net amount
                // of 800.
                respuesta.TotalImporteNeto += ((item.EsDevolucion ? -1 : 1) * item.TotalFinalIVAIncl);
                // The invoice count includes both sales and return documents.
                respuesta.TotalFacutras += item.CantFact;

            }
            return respuesta;  
        }

        /// <summary>
        /// The wholesale client must exist. It is then checked for invoices, remitos, pedidos,
        /// goods loans, goods reservations and vales in that order. The first match throws a
        /// warning BusinessException, and nothing is marked for deletion.
        /// </summary>
        internal void DeleteClienteMayorista(EntityID<Cliente> entityID)
        {
            if (entityID == null) throw new ArgumentNullException("entityID");

            var mayorista = Context.ClienteMayoristaSet
                .Where(x => x.IDCliente == entityID.ID)
                .FirstOrDefault();

            // An unknown ID throws EntityNotFoundException instead of silently doing nothing.
            if (mayorista == null)
                throw new EntityNotFoundException(typeof (ClienteMayorista), entityID.ID);

            // Verifico que no tenga pendientes
            if (Context.EmptyFacturaSet.Where(x => x.IDCliente == entityID.ID).Any()) 
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Facturas, ExceptionType.Warning);
            if (Context.EmptyRemitoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Remitos, ExceptionType.Warning);
            if (Context.EmptyPedidoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Pedidos, ExceptionType.Warning);
            if (Context.EmptyPrestamoMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_PrestamosMercaderia, ExceptionType.Warning);
            if (Context.EmptyReservaMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_ReservasMercaderia, ExceptionType.Warning);
            if (Context.EmptyValeSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Vales, ExceptionType.Warning);

            // This only marks the entity as deleted in the context; the row is removed when the
            // context's changes are saved.
            Context.DeleteObject(mayorista);

        }

        /// <summary>
        /// This accepts either client type: the wholesale set is tried first, and the retail set is
        /// tried only when no wholesale client has that ID.
        /// </summary>
        internal void DeleteCliente(EntityID<Cliente> entityID)
        {
            if (entityID == null) throw new ArgumentNullException("entityID");
            Cliente cliente = Context.ClienteMayoristaSet
                .Where(x => x.IDCliente == entityID.ID)
                .FirstOrDefault();
            if (cliente == null) cliente = Context.ClienteRetailSet
                    .Where(x => x.IDCliente == entityID.ID)
                    .FirstOrDefault();

            // The ID must match a client in one of the two sets.
            if (cliente == null) 
                throw new EntityNotFoundException(typeof(Cliente), entityID.ID);

            // Verifico que no tenga pendientes
            if (Context.EmptyFacturaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Facturas, ExceptionType.Warning);
            if (Context.EmptyRemitoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Remitos, ExceptionType.Warning);
            if (Context.EmptyPedidoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Pedidos, ExceptionType.Warning);
            if (Context.EmptyPrestamoMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_PrestamosMercaderia, ExceptionType.Warning);
            if (Context.EmptyReservaMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_ReservasMercaderia, ExceptionType.Warning);
            if (Context.EmptyValeSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Vales, ExceptionType.Warning);

            // The deletion is marked only after every check for related documents has passed.
            Context.DeleteObject(cliente);

        }

        /// <summary>
        /// Borra el empleado, y el usuario asociado
        /// </summary>
        /// <param name="entityID"></param>
        internal void DeleteEmpleado(EntityID<Cliente> entityID)
        {
            if (entityID == null) throw new ArgumentNullException("entityID");

            // Employees are looked up by IDCliente, so the same dependency checks on IDCliente
            // apply to them.
            var empleado = Context.EmpleadoSet
                .Where(x => x.IDCliente == entityID.ID)
                .FirstOrDefault();

            // An unknown employee ID throws EntityNotFoundException before any dependency query
            // runs.
            if (empleado == null)
                throw new EntityNotFoundException(typeof(Empleado), entityID.ID);

            // Verifico que no tenga pendientes
            if (Context.EmptyFacturaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Facturas, ExceptionType.Warning);
            if (Context.EmptyRemitoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Remitos, ExceptionType.Warning);
            if (Context.EmptyPedidoSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Pedidos, ExceptionType.Warning);
            if (Context.EmptyPrestamoMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_PrestamosMercaderia, ExceptionType.Warning);
            if (Context.EmptyReservaMercaderiaSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_ReservasMercaderia, ExceptionType.Warning);
            if (Context.EmptyValeSet.Where(x => x.IDCliente == entityID.ID).Any())
                throw new BusinessException(ExceptionsMsgs.ClienteCommonMgr_DeleteCliente_Vales, ExceptionType.Warning);

            // The linked User is marked for deletion together with the employee in the same
            // context, so both go in the same save.
            Context.DeleteObject(empleado.User);
            Context.DeleteObject(empleado);

        }
    }
}
