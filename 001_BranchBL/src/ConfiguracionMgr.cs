using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Utils;
using System.IO;
using MileLio.Common.BL;

namespace MileLio.Branch.BL
{
    /// <summary>
    /// Business rule manager para las operaciones de configuracion de la sucursal.
    /// <para>
    /// Jira ID: LPDV-108
    /// </para>
    /// </summary>
    internal class ConfiguracionMgr : BranchBLManager
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="context">Contexto de base de datos.</param>
        /// <param name="callerUser">Usuario logueado.</param>
        /// <param name="sucursal">Datos de la sucursal.</param>
        /// <param name="pos">Datos del POS asociado a este cliente de sucursal.</param>
        [System.Diagnostics.DebuggerStepThrough]
        internal ConfiguracionMgr(MileLioEntities context, Usuario callerUser, Sucursal sucursal, POS pos)
            : base(context, callerUser, sucursal, pos)
        {
        }
        #region Sucursal

        /// <summary>
        /// Busca todas las cajas de la sucursal, que es la especificada por la propiedad <see cref="BranchBLManager.Sucursal"/>.
        /// <para>
        /// Jira ID: LPDV-108
        /// </para>
        /// </summary>
        /// <returns>Todas las cajas de la sucursal.</returns>
        internal List<Entities.Caja> GetAllCajasDeSucursal()
        {
            // Sorted by NombreCaja so callers always get the same order.
            List<Entities.Caja> ret = Context.CajaSet
                                .Where(x => x.IDSucursal == Sucursal.IDSucursal)
                                .OrderBy(x => x.NombreCaja)
                                .ToList();

            return ret;
        }

        #endregion

        #region Tarjetas

        /// <summary>
        /// Busca la identificacion de tarjeta correspondiente al BIN dado.
        /// </summary>
        /// <param name="bin">BIN de la tarjeta de credito.</param>
        /// <returns><c>IdentificacionTarjetaBanco</c>.</returns>
        internal IdentificacionTarjetaBanco CheckBINTarjeta(string bin)
        {
            // Exact match on the BIN string, returning null when no row matches. If several rows
            // share the BIN, the first one the store returns is used, since there is no ordering.
            return Context.IdentificacionTarjetaBancoSet
                    .Where(x => x.BINTarjeta == bin)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Guarda un nuevo registro para identificacion de tarjetas de credito.
        /// </summary>
        /// <param name="banco">Id del banco que entrega la tarjeta.</param>
        /// <param name="tarjeta">Tarjeta de credito.</param>
        /// <param name="pais">Pais de origen de la tarjeta.</param>
        /// <param name="bin">BIN de la tarjeta.</param>
        /// <param name="largoNumero">Largo del numero de la tarjeta de crédito.</param>
        internal void SaveIdentificacionTarjetaBanco(EntityID<Banco> banco, EntityID<TarjetaCredito> tarjeta, EntityID<Pais> pais, string bin, int largoNumero)
        {
            if (banco == null)
                throw new ArgumentNullException("banco");

            if (tarjeta == null)
                throw new ArgumentNullException("tarjeta");

            if (pais == null)
                throw new ArgumentNullException("pais");

            IdentificacionTarjetaBanco ident = new IdentificacionTarjetaBanco()
            {
                BINTarjeta = bin,
                LargoNumero = largoNumero,
                IDBanco = banco.ID,
                IDTarjeta = tarjeta.ID,
                IDPais = pais.ID
            };

            // This only applies the entity to the context; nothing is written until the caller
            // saves.
            Context.ApplyChanges(ident);
        }

        #endregion

        #region Cancelacion de locks y mantenimiento de base (chequeo de pre-snapshot o post-Desktop)

        /// <summary>
        /// <para>
        /// Jira ID: POS-191
        /// </para>
        /// Ejecuta el script post snapshot para finalizar una actualizacion de la base de datos por los cliente, si aun no fue ejecutado.
        /// </summary>
        internal void FinishConfigDBIfNeeded()
        {
            string postSnapshotEjec = Context.GetConfigurationDBValue("POSTSNAPSHOT_EJECUTADO");
            // The "S" flag makes the script run once per database. The comparison ignores case,
            // and a missing value counts as not run.
            if (postSnapshotEjec != null && postSnapshotEjec.EqualsIgnoreCase("S"))
                return;

            // IMPORTANTISIMO: Si se toca este script, verificar que todas las acciones pueden ser ejecutadas en la version mas vieja
            // de la base de datos desde la que TODOS los clientes se pueden actualizar.
            ExecutePostSnapshotScript();

            // The flag is set only after every batch has run. If a batch throws, the flag stays
            // unset and the whole script runs again on the next call, so each statement has to
            // cope with running more than once.
            Context.SetConfigurationDBValue("POSTSNAPSHOT_EJECUTADO", "S");
        }

        /// <summary>
        /// Ejecuta el script post snapshot. Para esto procede a leventar el script ubicado en la raiz del directorio donde esta
        /// corriendo la aplicacion (<see cref="AppDomain.BaseDirectory"/>).
        /// <para>
        /// Para un listado y descripcion de las acciones que se realizan, consultar el script en la carpeta Scripts.
        /// </para>
        /// </summary>
        private void ExecutePostSnapshotScript()
        {
            string currentDir = AppDomain.CurrentDomain.BaseDirectory;
            string scriptFileName = Path.Combine(currentDir, "PostSnapshotScript.sql");
            // The script is read from the application base directory. A missing file throws here,
            // before any batch runs, and leaves the flag unset.
            string scriptText = File.ReadAllText(scriptFileName);

            // segmenta por las lineas con GO que estan a lo largo del codigo fuente
            IEnumerable<string> scriptComamndos = System.Text.RegularExpressions.Regex.Split(
                scriptText,
                @"^\s*GO\s*$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Multiline);

            // GO is a client-side batch separator, not T-SQL, so the script is split on lines
            // holding only GO (any case, surrounding whitespace allowed) and each batch is sent on
            // its own.
            foreach (string cmd in scriptComamndos)
            {
                // Splitting leaves empty pieces, for example before a leading GO or after a
                // trailing one, and those are skipped.
                if (cmd.Trim() != "")
                {
                    Context.ExecuteStoreCommand(cmd);
                }
            }
        }

        /// <summary>
        /// <para>
        /// Jira ID: POS-191
        /// </para>
        /// Regenera las tablas de categorizacion y 
        /// ejecuta mantenimientos de base de datos sobre intervalos de tiempo.
        /// </summary>
        /// <param name="force">Fuerza la ejecucion de los mantenimentos de DB (POS - Issue# 277).</param>
        internal void DoDBMaintenanceIfNeeded(bool force)
        {
            // Both thresholds are strict. With a delay of 1, a run recorded one day ago is not
            // repeated and one recorded two days ago is. With 8, reindexing comes back on day 9.
            int catTablesDaysDelay = 1; // cantidad de dias a pasar entre recalculos de tablas de categoria.
            int reindexDaysDelay = 8; // cantidad de dias a partir de los cuales se requiere la rec-indexacion.

            #region categorias (corre cada dia)

            // Dates are stored as dd/MM/yy. A missing or unparsable value gives null, which forces
            // the run.
            DateTime? catTablesLastExec = DateTimeUtil.ParseDayMonthYear(Context.GetConfigurationDBValue("CATEGORIAS_TABLES_LAST_EXEC"));

            if (force || !catTablesLastExec.HasValue || DateTime.Today.Subtract(catTablesLastExec.Value).TotalDays > catTablesDaysDelay)
            {
                ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
                // Today's date is written only after the rebuild returns, so a failed rebuild is
                // tried again on the next call.
                mgr.CreateCategoriasTables();

                // almaceno la fecha de hoy.
                Context.SetConfigurationDBValue("CATEGORIAS_TABLES_LAST_EXEC", String.Format("{0:dd/MM/yy}", DateTime.Today));
            }

            #endregion

            #region re-indexacion

            DateTime? reIndexLastExec = DateTimeUtil.ParseDayMonthYear(Context.GetConfigurationDBValue("INDEXES_LAST_REBUILD"));
            if (force || !reIndexLastExec.HasValue || DateTime.Today.Subtract(reIndexLastExec.Value).TotalDays > reindexDaysDelay)
            {
                ConfiguracionCommonMgr mgr = new ConfiguracionCommonMgr(Context, CallerUser, Empresa, Sucursal);
                // force both skips the date check and is passed down to the reindex.
                mgr.ReIndex(force);

                Context.SetConfigurationDBValue("INDEXES_LAST_REBUILD", String.Format("{0:dd/MM/yy}", DateTime.Today));
            }

            #endregion
        }
        #endregion

    }
}
