/*
 * Licence file check result, from VALID (0) to NOT_FOUND (3).
 */
namespace MileLio.Commons.Utils
{
    public enum LicenceFileState
    {
        VALID, VALID_NEAR_TO_EXPIRE, INVALID, NOT_FOUND
    }
}
