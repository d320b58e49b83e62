/*
 * Wraps three business operations for the facade: mapping a decimal rate to an integer code,
 * deleting a reconciliation file through ConfiguracionMgr, and finding which promotions mention a
 * given variable. The two public methods each open their own context in a using block and pass any
 * exception through BLExceptionHandler.HandleException before rethrowing it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MileLio.Entities;
using MileLio.Commons.Utils;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using MileLio.Commons.Exceptions;
using System.Data.Objects.SqlClient;
using MileLio.Commons.Interfaces;
using MileLio.Common.BL;
using MileLio.Common.BL.Utils;
using System.Data.Entity;

namespace MileLio.Server.BL
{
    public partial class ServerFacade : CommonFacade
    {
        /// <summary>
        /// Matches exact decimal values, so 10.5M and 10.50M both return 4, but 10.4M falls through
        /// and throws.
        /// </summary>
        private static int ConvertCodAlicuotaAFIP(decimal alicuotaLocal)
        {
            if(alicuotaLocal == 0)
            {
                return 3;
            }
            else if(alicuotaLocal == 10.5M)
            {
                return 4;
            }
            else if(alicuotaLocal == 21M)
            {
                return 5;
            }
            else if(alicuotaLocal == 27M)
            {
                return 6;
            }
            else if(alicuotaLocal == 5M)
            {
                return 8;
            }
            else if(alicuotaLocal == 2.5M)
            {
                return 9;
            }
            else

                throw new ErrorDeProgramacionException(StringUtils.FormatString("No se definió la transformación para la alicuota {0}", alicuotaLocal));
        }

        /// <summary>
        /// Returns the count reported by ConfiguracionMgr for the given path.
        /// </summary>
        public int EliminarArchivoConciliacion(string path)
        {
            try
            {
                using (MileLioEntities ctx = CreateNewContext())
                {
                    int cantElementosEliminados = new ConfiguracionMgr(ctx, CallerUser, Empresa, Sucursal).EliminarArchivoConciliacion(path);
                    // Saves after the manager call so its removals are persisted; without this the
                    // returned count would describe changes that are discarded when the context is
                    // disposed.
                    ctx.SaveChanges();
                    return cantElementosEliminados;
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }

        /// <summary>
        /// Upper-cases both the search value and the three text fields so the match ignores case,
        /// e.g. "precio" finds "PRECIO_LISTA".
        /// </summary>
        public List<string> GetPromocionesQueUilizanVariableNegocio(string variable)
        {
            List<string> needs = null;

            try
            {
                // A null variable throws here, inside the try, so it reaches the exception
                // handler.
                string variableUpper = variable.ToUpper();

                using (MileLioEntities ctx = CreateNewContext())
                {
                    needs = ctx.EmptyPromocionSet
                             .Where(x =>
                                 x.TextoCondicion.ToUpper().Contains(variableUpper) ||
                                 x.TextoCADA.ToUpper().Contains(variableUpper) ||
                                 x.TextoAccion.ToUpper().Contains(variableUpper)
                             )
                             .Select(x => x.Nombre).ToList();
                }

            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }

            // Holds the names of matching promotions, or an empty list when none match.
            return needs;
        }
    }
}
