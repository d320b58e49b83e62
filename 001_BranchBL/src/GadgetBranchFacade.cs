/*
 * Exposes branch-level business operations for one user, branch and point of sale on top of the
 * common gadget facade. The constructor assigns a BranchFacade to the inherited Facade slot, and
 * the private Facade property casts it back so branch-only calls can reach it.
 */
using System;
using System.Collections.Generic;
using MileLio.Common.BL;
using MileLio.Entities;
using System.Transactions;
using System.Linq.Expressions;
using MileLio.Commons.Utils;
using System.Diagnostics;
using MileLio.Commons;
using MileLio.Commons.Interfaces;
using MileLio.Server.BL.Model.ReportsDTO;

namespace MileLio.Branch.BL
{
    public class GadgetBranchFacade : GadgetCommonFacade
    {
        /// <summary>
        /// The "as" cast yields null if base.Facade holds anything other than a BranchFacade.
        /// </summary>
        private BranchFacade Facade
        {
            get { return base.Facade as BranchFacade; }
        }

        #region Constructores
        [DebuggerStepThrough]
        public GadgetBranchFacade(Usuario usuario, Sucursal sucursal, POS pos)
            : base(usuario, sucursal, sucursal.Empresa, false, pos)
        {
            // The inner facade receives only entity IDs, not the entities themselves.
            base.Facade = new BranchFacade(usuario.GetEntityID(),
                                        sucursal.GetEntityID(),
                                        pos.GetEntityID(),
                                        true);
        }
        #endregion


        /// <summary>
        /// Devuelve una lista de objetivos asociados a la sucursal actual.
        /// </summary>
        public List<RptObjetivoSucursal> GetObjetivosActualesSucursal(Boolean includeObjetivoDiario)
        {
            // The query is always scoped to this instance's branch ID.
            return Facade.GetObjetivosActualesSucursal(Sucursal.GetEntityID(), includeObjetivoDiario);
        }


    }
}
