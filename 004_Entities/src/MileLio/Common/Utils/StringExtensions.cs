namespace MileLio.Common.Utils
{
    public static class StringExtensions
    {
        /// <summary>
        /// string.Format con el texto como formato: "Set {0}".FormatWith("Cantidad").
        /// </summary>
        public static string FormatWith(this string format, params object[] args)
        {
            // A placeholder index beyond the args throws FormatException; a null format throws
            // ArgumentNullException.
            return string.Format(format, args);
        }
    }
}
