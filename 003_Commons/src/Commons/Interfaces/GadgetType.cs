using System.Windows.Controls;

namespace MileLio.Commons.Interfaces
{
    public enum GadgetType
    {
        SERVER,
        BRANCH,
        BOTH
    }
}
