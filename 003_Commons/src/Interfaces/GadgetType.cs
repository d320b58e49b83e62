/*
 * Says where a gadget runs: SERVER, BRANCH or BOTH (0 to 2), then Facturar through COMMON as 3 to
 * 6.
 */
using System.Windows.Controls;

namespace MileLio.Commons.Interfaces
{
    public enum GadgetType
    {
        SERVER,
        BRANCH,
        BOTH
        , Facturar = 3, GadgetConfig = 4, UserProgrammed = 5, COMMON = 6
    }
}
