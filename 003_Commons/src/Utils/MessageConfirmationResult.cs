/*
 * Answer to a confirmation message: YES, NO or CANCEL, 0 to 2.
 */
namespace MileLio.Commons.Utils
{
    public enum MessageConfirmationResult 
    { 
        YES, 
        NO, 
        CANCEL 
    }
}
