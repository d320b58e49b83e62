/*
 * Text match mode: STARTWITH, ENDWITH, CONTAINS or EQUALS, 0 to 3.
 */
namespace MileLio.Commons.Utils
{
    public enum SearchMode
    {
        STARTWITH, ENDWITH, CONTAINS, EQUALS
    }
}
