/*
 * Prepares a Remito for persistence: new ones get a default date and a branch-origin flag, a
 * manual-invoice type is marked in Dato4, and a repeated manual series and number is rejected.
 * Changes are applied to the shared context but not saved, so the caller must call SaveChanges.
 */
using System;
using System.Linq;
using MileLio.Entities;
using System.Data.Objects;
using MileLio.Commons.Exceptions;
using MileLio.Commons.Interfaces;
using MileLio.Commons.Utils;
using MileLio.Common.BL.ParamObjects;
using System.Data;
using System.Transactions;
using MileLio.Commons;
using System.Diagnostics;

#pragma warning disable 1587

namespace MileLio.Common.BL
{
    /// <summary>
    /// Clase que provee operaciones (únicamente en memoria, aún no a nivel base de datos) comunes a los documentos.
    /// </summary>
    public partial class DocumentoCommonMgr : BLManager
    {
        #region Constructors

        [DebuggerStepThrough]
        public DocumentoCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal)
        { }

        #endregion

        #region Remito

        /// <summary>
        /// Agrega el remito a la conexión actual y verifica que los datos sean correctos. No invoca SaveChanges.
        /// </summary>
        public void SaveRemito(Remito remito)
        {
            // Defaults apply only to new entities, so an existing remito keeps its date and origin
            // flag.
            if (remito.IsNewEntity())
            {
                if (remito.FechaDocumento == DateTime.MinValue)
                    remito.FechaDocumento = CommonFacade.FechaActual();

                // CreadoEnDestino is true when the current branch differs from the remito's
                // referenced branch, and null when there is no current branch.
                if (Sucursal != null)
                    remito.CreadoEnDestino = Sucursal.ID != IDsHelper.ReferenceID<Remito, Sucursal>(remito, x => x.Sucursal);
                else remito.CreadoEnDestino = null;
            }

            ModoTipoDocumento? modoTipoDocumento = null;

            // A loaded type yields a mode only if it is manual; an unloaded type with a nonzero ID
            // has its mode read from the set whatever its kind, and ID 0 leaves the mode null.
            if (remito.TipoDocumento != null && remito.TipoDocumento.Manual)
                modoTipoDocumento = remito.TipoDocumento.Modo;
            else if (remito.TipoDocumento == null && remito.IDTipoDocumento != 0)
                modoTipoDocumento = (ModoTipoDocumento)Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == remito.IDTipoDocumento).Select(x => x.tModo).First();

            if (modoTipoDocumento == ModoTipoDocumento.FacturaManual)
                remito.Dato4 = "FACTURA_MANUAL"; //Guardado para evitar envío a Verazz.

            // A non-null result is shown in the error message with the series and number.
            long? docExistente = CheckDocumentoManualExistente(remito);
            if (docExistente != null)
            {
                string tipoDocName;
                // First throws if no type row matches the ID.
                if (remito.TipoDocumento == null)
                    tipoDocName = Context.EmptyTipoDocumentoSet.Where(x => x.IDTipoDocumento == remito.IDTipoDocumento).Select(x => x.Nombre).First();
                else
                    tipoDocName = remito.TipoDocumento.Nombre;

                throw new BusinessException(MileLio.Commons.Properties.Messages.DocumentoManual_ExisteSerieNumero.FormatString(tipoDocName, remito.SerieInterna,
                    remito.NumeroInterno, docExistente), ExceptionType.UsrTest);
            }

            // Runs last, so a rejected remito is never attached.
            Context.ApplyChanges(remito);
        }
    }
    #endregion
}
