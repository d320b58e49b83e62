/*
 * Adds one static area code, shared by all instances.
 */
namespace MileLio.Common.BL
{
    public partial class NotificacionesCommonMgr
    {
        public static string AREA_AUDITORIA_CAJA_CODE;
    }
}
