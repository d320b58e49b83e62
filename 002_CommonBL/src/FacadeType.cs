/*
 * Declares two enums: a facade kind and a time-range filter for notifications.
 */
namespace MileLio.Common.BL
{
    public enum FacadeType
    {
        ServerFacade,
        BranchFacade,
        CommonFacade
    }

    public enum NotificationFilterType
    {
        TODAY,
        THIS_WEEK,
        THIS_MONTH,
        PERIOD,
        ALL
    }
}
