/*
 * Severity of an OK-only message, INFORMATION (0) to CRITICAL_ERROR (2).
 */
namespace MileLio.Commons.Utils
{
    public enum MessageOKType
    {
        INFORMATION,
        ERROR,
        CRITICAL_ERROR
    }
}
