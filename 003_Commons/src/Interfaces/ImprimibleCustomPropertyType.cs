/*
 * Value type of a custom printable property: INT (0), STRING (1) or BOOLEAN (2).
 */
namespace MileLio.Commons.Interfaces
{
    public enum ImprimibleCustomPropertyType
    {
        INT, 
        STRING,
        BOOLEAN
    }
}
