/// <summary>
/// Tipos de excepciones generadas por SQL Server. Podrian extenderse a otros tipos si fuera necesario
/// </summary>
public enum SqlExceptionNumber
{
    None = 0,
    /// <summary>
    /// Compared with SqlException.Number; values must match SQL Server error numbers.
    /// </summary>
    Error_Integridad = 547,
    PrimaryKeyDuplicateInsert = 2627,
    STRING_BINARY_TOO_LONG = 8152

}
