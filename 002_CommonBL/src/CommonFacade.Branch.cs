using System;
using MileLio.Entities;
using MileLio.Common.BL.Model;
using MileLio.Common.BL.Utils;

namespace MileLio.Common.BL
{
    public partial class CommonFacade
    {
        /// <summary>
        /// La impresora local del POS donde salen los vouchers de las tarjetas de credito.
        /// </summary>
        public MapeoImpresoraLocal GetMapeoImpresoraVouchersTC(long idPos)
        {
            // A fresh context is opened and disposed for this single lookup; any failure is
            // rethrown as the exception BLExceptionHandler.HandleException returns.
            try
            {
                using (MileLioEntities context = CreateNewContext())
                {
                    return new ConfiguracionCommonMgr(context, CallerUser, Empresa, Sucursal).GetMapeoImpresoraVouchersTC(idPos);
                }
            }
            catch (Exception ex)
            {
                throw BLExceptionHandler.HandleException(ex);
            }
        }
    }
}
