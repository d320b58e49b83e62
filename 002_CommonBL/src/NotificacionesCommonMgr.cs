/*
 * Finds a notification area by its code in the entity context, and narrows notification selections
 * to those of the running application; the constructor only passes its context and caller data to
 * the base manager.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using MileLio.Entities;
using MileLio.Commons.Exceptions;
using System.Data;
using System.Transactions;

namespace MileLio.Common.BL {
    public partial class NotificacionesCommonMgr : BLManager {

        private const int MAX_NOTIFICATIONS_TO_RETRIVE = 500;



        #region Constructors
        [System.Diagnostics.DebuggerStepThrough]
        public NotificacionesCommonMgr(MileLioEntities context, Usuario callerUser, Empresa empresa, Sucursal sucursal)
            : base(context, callerUser, empresa, sucursal) {
        }
        #endregion

        #region Notificaciones

        private Area GetAreaNotificacion(string areaCode) {
            // FirstOrDefault without an ordering means that, if several areas share a code, which
            // one is returned is not defined.
            var area =(from a in Context.AreaSet
                        where a.Codigo == areaCode
                        select a).FirstOrDefault();



            // A missing code raises a programming error instead of returning null.
            if ( area == null) throw new ErrorDeProgramacionException("No se encontró el área con código " + areaCode);

            return area;
        }

        #endregion

        public static List<NotificacionSelectionData> FilterNotificationsByApp(List<NotificacionSelectionData> notifications) {
            // Entries match only when Aplicacion equals this string form exactly, using
            // case-sensitive comparison.
            string appID = MileLio.Commons.Utils.ApplicationHelper.GetCurrentApplication().ToString();
            // A null list throws here, and an empty list gives back an empty list.
            notifications = notifications.Where(x => x.Aplicacion == appID).ToList();

            return notifications;
        }       
        
    }
}
