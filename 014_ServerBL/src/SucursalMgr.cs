/*
 * Implements the business rules for saving, deleting and recovering branches (Sucursal) and for
 * saving, searching and laying out their warehouses (Deposito) through the shared Context.
 * SaveSucursal and SaveDeposito require the caller to have started a transaction. Both detach
 * related references, save, then reattach them and save again. Static helpers build a warehouse
 * layout in memory, from aisle to shelving unit to shelf to location, and name each piece from the
 * warehouse code and order numbers. GetAllLimitesStockSucursal combines the stored stock limits of
 * a branch with unsaved default entries for every other branch.
 */
using System;
using System.Linq;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using MileLio.Entities;
using MileLio.Commons.Interfaces;
using System.Collections.Generic;
using MileLio.Commons.Properties;

namespace MileLio.Server.BL
{
    /// <summary>
    /// The context, caller user, company and branch given here are passed to the base manager.
    /// Context and Empresa come from there.
    /// </summary>
    internal class SucursalMgr : ServerBLManager
    {
        internal SucursalMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal) : base(context, callerUser, empresa, sucursal) { }

        #region Sucursal

        /// <summary>
        /// Checks the order of the price lists, detaches the company and warehouse references, and
        /// saves twice: the first pass saves the branch alone, the second saves it with its
        /// warehouses reattached.
        /// </summary>
        internal void SaveSucursal(Sucursal e)
        {
            if(e.ListasPrecios.Any())
            {
                // With n lists, the highest Ordenbusqueda must equal n. For example, orders 1,2,4
                // fail because 4 is not 3.
                if(e.ListasPrecios.Count != e.ListasPrecios.Max(x => x.Ordenbusqueda))
                    throw new BusinessException(ExceptionsMsgs.SaveSucursal_ErrorOrdenListasPrecios, ExceptionType.Operation);

                // Repeated orders are rejected too. Orders 1,2,2 pass the previous check (max 2 is
                // not 3 fails it, in fact), but 1,3,3 would pass the count check and fails here.
                if (e.ListasPrecios.GroupBy(x => x.Ordenbusqueda).Any(x => x.Count() > 1))
                    throw new BusinessException(ExceptionsMsgs.SaveSucursal_ErrorOrdenListasPrecios, ExceptionType.Operation);
            }
            
            // This check runs after the price-list validation and before any reference is
            // detached. A missing transaction therefore leaves e unchanged.
            if(!Context.IsTransactionStarted())
                throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a SaveSucursal");
            
            // The Empresa reference is replaced by its ID. It is put back only in the catch block,
            // so after a successful save e.Empresa stays null.
            Empresa currentEmpresa = e.Empresa; long currentEmpresaId;

            if(e.Empresa != null)
            {
                currentEmpresaId = e.Empresa.ID;
                e.Empresa = null;
                e.IDEmpresa = currentEmpresaId;
            }
            
            // Both warehouses and their default locations are set aside so the first save sees
            // neither. The finally block restores them whether the save succeeds or fails.
            Deposito currentDepVentas = e.DepositoVentas;
            Deposito currentDepTrans = e.DepositoTransferencias;            
            DepositoUbicacion currentUbVentas = null, currentUbTrans = null;            
            
            if(currentDepVentas != null)
            {
                e.DepositoVentas = null;
                currentUbVentas = currentDepVentas.UbicacionDefault;
                currentDepVentas.UbicacionDefault = null;
            }

            if(currentDepTrans != null)
            {
                e.DepositoTransferencias = null;
                currentUbTrans = currentDepTrans.UbicacionDefault;
                currentDepTrans.UbicacionDefault = null;
            }

            var sucOk = false;

            try
            {
                // If this save throws, the catch block and the finally block run before the
                // exception leaves the method, so the caller gets e back with its references
                // restored.
                Context.ApplyChanges(e);
                Context.SaveChanges();
                sucOk = true;
            }
            catch
            {
                e.Empresa = currentEmpresa; //lo rescata, porque SC lo tiene separado también (así que henchufo-9000)
                throw;
            }
            finally
            {
                // Each warehouse is restored before its UbicacionDefault. A non-null location
                // implies its warehouse was non-null and has just been reassigned.
                if(currentDepVentas != null)
                    e.DepositoVentas = currentDepVentas;

                if(currentUbVentas != null)
                    e.DepositoVentas.UbicacionDefault = currentUbVentas;
                
                if(currentDepTrans != null)
                    e.DepositoTransferencias = currentDepTrans;

                if(currentUbTrans != null)
                    e.DepositoTransferencias.UbicacionDefault = currentUbTrans;
            }
        

            // The second pass runs after finally has reattached the warehouses and locations, so
            // these links are saved now.
            if(sucOk)
            {
                Context.ApplyChanges(e);
                Context.SaveChanges();
            }
        }

        /// <summary>
        /// Loads the branch through EmptySucursalSet and removes its properties first. It then
        /// refuses to delete if the branch is still in use.
        /// </summary>
        public void DeleteSucursal(EntityID<Sucursal> sucursalEntityID)
        {
            if(sucursalEntityID == null)
                throw new ArgumentNullException("sucursalEntityID");

            Sucursal sucursal = Context.EmptySucursalSet.Where(x => x.IDSucursal == sucursalEntityID.ID).FirstOrDefault();
            Context.DeleteAllPropiedadesSucursal(sucursalEntityID.ID); //todo esto antes de ONTD, porque necesitamos romper lazy, y hay quilombo.
            if(sucursal == null)
                throw new EntityNotFoundException(typeof(Sucursal), sucursalEntityID.ID);

            sucursal.StartTracking();
            // The branch is blocked from deletion if any document belongs to it, if any pedido
            // targets it, or if any remito goes to one of its warehouses.
            if(Context.EmptyDocumentoSet.Any(x => x.IDSucursal == sucursalEntityID.ID))
                throw new BusinessException(ResourceHelper.GetExceptionMsg("CannotDeleteSucursalWithDocumentos"), ExceptionType.Operation);
            if(Context.EmptyPedidoSet.Any(x => x.IDSucursalDestino == sucursalEntityID.ID))
                throw new BusinessException(Commons.Utils.ResourceHelper.GetExceptionMsg("CannotDeleteSucursalWithPedidoRemito"), ExceptionType.Operation);
            if(Context.EmptyRemitoSet.Any(x => x.DepositoDestino.IDSucursal == sucursalEntityID.ID))
                throw new BusinessException(Commons.Utils.ResourceHelper.GetExceptionMsg("CannotDeleteSucursalWithPedidoRemito"), ExceptionType.Operation); //pasa por chorr.. x DepositoDestino, pero sigue siendo entidad interna de la sucursal, así que posta que es equivalente

            // DeleteObject and SaveChanges run only after all three usage checks have passed.
            Context.DeleteObject(sucursal);
            Context.SaveChanges();
        }

        /// <summary>
        /// Reads through CreateObjectSet&lt;Sucursal&gt;() rather than EmptySucursalSet, then sets
        /// Borrado back to false and saves.
        /// </summary>
        public void RecoverSucursal(EntityID<Sucursal> sucursalEntityID)
        {
            if (sucursalEntityID == null)
                throw new ArgumentNullException("sucursalEntityID");

            Sucursal sucursal = Context.CreateObjectSet<Sucursal>().Where(x => x.IDSucursal == sucursalEntityID.ID).FirstOrDefault();
            if (sucursal == null)
                throw new EntityNotFoundException(typeof(Sucursal), sucursalEntityID.ID);
           
            sucursal.StartTracking();
            sucursal.Borrado = false;
            Context.SaveChanges();
        }
        #endregion

        #region Deposito
        /// <summary>
        /// Saves a warehouse, first making it the branch's default for sales and for transfers
        /// where the branch has none. e.Sucursal must not be null.
        /// </summary>
        internal void SaveDeposito(Deposito e)
        {
            // A Direccion that reports IsEmpty is dropped rather than saved.
            if(e.Direccion != null && e.Direccion.IsEmpty)
                e.Direccion = null;

            e.Sucursal.StartTracking();
            // A default counts as missing only when both the reference is null and the ID is null
            // or 0.
            if(e.Sucursal.DepositoVentas == null && (e.Sucursal.IDDepositoVentas ?? 0) == 0)
                e.Sucursal.DepositoVentas = e;

            if(e.Sucursal.DepositoTransferencias == null && (e.Sucursal.IDDepositoTransferencias ?? 0) == 0)
                e.Sucursal.DepositoTransferencias = e;

            // The default location is held back for the first save and attached in the second.
            // AcceptChanges after each save resets the tracking state on e.
            DepositoUbicacion currentUbDef = null;
            currentUbDef = e.UbicacionDefault;
            e.UbicacionDefault = null;
                                    
            // This check runs after the branch defaults and Direccion above have already been
            // changed in memory.
            if(!Context.IsTransactionStarted())
                throw new ErrorDeProgramacionException("Se debió iniciar una transacción antes de llamar a SaveDeposito");
            
            Context.ApplyChanges(e);
            Context.SaveChanges();
            e.AcceptChanges();

            if(currentUbDef != null)
            {
                e.UbicacionDefault = currentUbDef;
                Context.ApplyChanges(e);
                Context.SaveChanges();
                e.AcceptChanges();
            }
        }


        /// <summary>
        /// Whitespace-only filters are turned into null before the queries run. The result is
        /// projected into DepositoSelectionData inside the query.
        /// </summary>
        internal List<DepositoSelectionData> SearchDepositosByFields(string nombre, string codigo, EntityID<Sucursal> idSucursal)
        {
            // A value of -1 here switches off that filter in the Where clause below, so the search
            // spans every company or every branch.
            long idEmpresa = ((ISTEntity)this.Empresa).IdOrMenos1IfNull(), isSuc = idSucursal.GetIDOrMenos1IfNull();
            nombre = nombre.IsNullOrWhiteSpace() ? null : nombre;
            codigo = codigo.IsNullOrWhiteSpace() ? null : codigo;

            IQueryable<Deposito> res = Context.EmptyDepositoSet.FilterEmpresaAndBorrados(this.Empresa)
                    .PropertyStartsWithUsingLikeIgnoreCase("Nombre", nombre)
                    .PropertyStartsWithUsingLikeIgnoreCase("Codigo", codigo)
                    .Where(d => (idEmpresa == -1 || d.Sucursal.IDEmpresa == idEmpresa) &&
                                (isSuc == -1 || d.IDSucursal == isSuc));

            return res.Select(d => new DepositoSelectionData()
            {
                ID = d.IDDeposito,
                Codigo = d.Codigo,
                Nombre = d.Nombre,
                Sucursal = d.Sucursal.Nombre,
                EsLogico = d.EsLogico
            }).ToList();
        }

        /// <summary>
        /// A null or empty codigo or nombre drops that condition. With both empty, the first
        /// non-deleted warehouse in DepositoSet is returned. It returns null when nothing matches.
        /// </summary>
        internal Deposito GetDeposito(string codigo, string nombre)
        {
            bool emptyCodigo = string.IsNullOrEmpty(codigo), emptyNombre = string.IsNullOrEmpty(nombre);

            return Context.DepositoSet.Where(d => 
                !d.Borrado &&
                (emptyCodigo || d.Codigo == codigo) &&
                (emptyNombre || d.Nombre == nombre)                
            ).FirstOrDefault();
        }

        /// <summary>
        /// Orden must be set before the name is generated, because GenerateCodigoBarras reads
        /// estante.Orden.
        /// </summary>
        internal static DepositoEstante AddEstante(Deposito deposito, DepositoPasillo pasillo, DepositoEstanteria estanteria, int orden)
        {
            DepositoEstante estante = new DepositoEstante();
            estante.Orden = orden;

            estante.Nombre = GenerateCodigoBarras(deposito, pasillo, estanteria, estante);
            estanteria.Estantes.Add(estante);

            return estante;
        }

        /// <summary>
        /// The name joins the aisle order and the unit order. For example, aisle 2 and unit 3 give
        /// "2.3".
        /// </summary>
        internal static DepositoEstanteria AddEstanteria(Deposito deposito, DepositoPasillo pasillo, Lado lado, int orden)
        {
            DepositoEstanteria estanteria = new DepositoEstanteria() { Lado = lado };
            estanteria.Orden = orden;
            estanteria.Nombre = string.Format("{0}.{1}", pasillo.Orden, estanteria.Orden);
            pasillo.Estanterias.Add(estanteria);

            return estanteria;
        }

        /// <summary>
        /// estanteriaIdx is passed by ref so numbering continues across both sides. With 2 units on
        /// the right and 3 on the left, the right units get 1 and 2, and the left units get 3, 4
        /// and 5.
        /// </summary>
        private static void AddEstanteriasToPasillo(Deposito deposito, DepositoPasillo pasillo, Lado lado, ref int estanteriaIdx, int estanteriaCount, int estantesCount)
        {
            for (int i = 0; i < estanteriaCount; i++)
            {
                var estanteria = AddEstanteria(deposito, pasillo, lado, estanteriaIdx++);

                // Shelves are numbered 1 to estantesCount within each unit. Counts of zero or less
                // add nothing.
                for (int j = 0; j < estantesCount; j++)
                {
                    var estante = AddEstante(deposito,pasillo, estanteria, j + 1);
                    // Each shelf gets exactly one location whose barcode equals the shelf name.
                    // That location is registered in the shelf, unit, aisle and warehouse
                    // collections.
                    DepositoUbicacion ubicacion = new DepositoUbicacion();

                    ubicacion.CodigoBarras = estante.Nombre;
                    estante.Ubicaciones.Add(ubicacion);
                    estanteria.Ubicaciones.Add(ubicacion);
                    pasillo.Ubicaciones.Add(ubicacion);
                    deposito.Ubicaciones.Add(ubicacion);
                }
            }
        }

        /// <summary>
        /// Uses at most the first three characters of the warehouse code. For example, code
        /// "CENTRAL" with aisle 2, unit 3 and shelf 1 gives "CEN.2.3.1".
        /// </summary>
        private static string GenerateCodigoBarras(Deposito deposito, DepositoPasillo pasillo, DepositoEstanteria estanteria, DepositoEstante estante)
        {
            string cod3 = deposito.Codigo.Length > 3 ? deposito.Codigo.Substring(0, 3) : deposito.Codigo;
            return string.Format("{0}.{1}.{2}.{3}", cod3, pasillo.Orden, estanteria.Orden, estante.Orden);
        }

        /// <summary>
        /// Builds the whole aisle in memory and adds it to deposito.Pasillos last. Nothing here
        /// touches Context, so the caller must save the warehouse.
        /// </summary>
        internal static void NewPasillo(Deposito deposito, string nombre, int orden, int cantEstanteriasDer, int cantEstanteriasIzq, int cantEstantes)
        {
            DepositoPasillo pasillo = new DepositoPasillo() { Nombre = nombre, Orden = orden };

            int estanteriaIdx = 1;

            AddEstanteriasToPasillo(deposito, pasillo, Lado.Derecha, ref estanteriaIdx, cantEstanteriasDer, cantEstantes);
            AddEstanteriasToPasillo(deposito, pasillo, Lado.Izquierda, ref estanteriaIdx, cantEstanteriasIzq, cantEstantes);

            deposito.Pasillos.Add(pasillo);
        }

        /// <summary>
        /// Returns the stored limits with this branch as origin, then those with it as destination,
        /// then unsaved defaults at 100 for each missing direction.
        /// </summary>
        public List<StockSucursalLimite> GetAllLimitesStockSucursal(EntityID<Sucursal> sucursal)
        {
            if (sucursal == null)
                throw new ArgumentNullException("sucursalEntityID");

            var limitesStockSucursal = new List<StockSucursalLimite>();

            // The two lists are read separately, so each direction can be checked on its own for
            // branches that have no stored limit.
            var sucursalesOrigen = Context.StockSucursalLimiteSet.Where(x => x.IDSucursalOrigen == sucursal.ID).ToList();
            var sucursalesDestino = Context.StockSucursalLimiteSet.Where(x => x.IDSucursalDestino == sucursal.ID).ToList();

            limitesStockSucursal.AddRange(sucursalesOrigen);
            limitesStockSucursal.AddRange(sucursalesDestino);

            var allSucursales = Context.EmptySucursalSet.ToList();
            if (allSucursales != null)
            {
                // First() throws if the requested branch is not in EmptySucursalSet.
                var sucursalEmpresa = allSucursales.Where(x => x.ID == sucursal.ID).First();

                // These are branches with no stored limit from this branch. For example, with
                // branches A (the requested one), B and C and a stored limit A->B, the defaults
                // added here are A->C, and below they are B->A and C->A.
                var limitesOrigen = allSucursales.Where(s => !sucursalesOrigen.Select(so => so.IDSucursalDestino).Contains(s.IDSucursal));
                if(limitesOrigen != null)
                {
                    foreach (var limite in limitesOrigen)
                    {
                        var s = limite;
                        if (s.ID != sucursalEmpresa.ID)
                        {
                            var sucursalStock = new StockSucursalLimite();
                            sucursalStock.IDSucursalOrigen = sucursal.ID;
                            sucursalStock.SucursalOrigen = sucursalEmpresa;
                            sucursalStock.IDSucursalDestino = s.ID;
                            sucursalStock.SucursalDestino = s;
                            sucursalStock.LimitePtaje = 100;

                            limitesStockSucursal.Add(sucursalStock);
                        }
                    }
                }

                // The same gap-filling runs in the other direction, with this branch as
                // destination. The branch itself is skipped in both loops.
                var limitesDestino = allSucursales.Where(s => !sucursalesDestino.Select(so => so.IDSucursalOrigen).Contains(s.IDSucursal));
                if (limitesDestino != null)
                {
                    foreach (var limite in limitesDestino)
                    {
                        var s = limite;
                        if (s.ID != sucursalEmpresa.ID)
                        {
                            var sucursalStock = new StockSucursalLimite();
                            sucursalStock.IDSucursalOrigen = s.ID;
                            sucursalStock.SucursalOrigen = s;
                            sucursalStock.IDSucursalDestino = sucursal.ID;
                            sucursalStock.SucursalDestino = sucursalEmpresa;
                            sucursalStock.LimitePtaje = 100;

                            limitesStockSucursal.Add(sucursalStock);
                        }
                    }
                }
            }

            // The default entries are new objects that are not attached to the context. They are
            // returned together with the stored ones.
            return limitesStockSucursal;
        }
        #endregion
    }
}
