using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Conversiones de valores que usa el ejecutor de reglas.
    /// </summary>
    public static class ReglasUtil
    {
        /// <summary>
        /// Convierte un texto a número (con punto decimal, o si no en la cultura actual).
        /// </summary>
        public static decimal ToNumber(string valor)
        {
            decimal? n = ToNumberOrNull(valor);
            if (n == null)
                throw new FormatException("[" + valor + "] no es un número");
            return n.Value;
        }

        /// <summary>
        /// El valor como número, o null si no es un número ni un texto que lo represente.
        /// </summary>
        public static decimal? ToNumberOrNull(object valor)
        {
            // These types are IConvertible, but bool and enums would convert to numbers. They are
            // kept non-numeric so they follow their own comparison rules.
            if (valor == null || valor is bool || valor is DateTime || valor is char || valor is Enum)
                return null;
            if (valor is decimal)
                return (decimal)valor;
            if (valor is string)
            {
                decimal d;
                string s = ((string)valor).Trim();
                // Invariant culture is tried first, so "1.5" is 1.5 under any culture.
                // NumberStyles.Float allows no thousands separator, so "1,5" fails there and is
                // read by the current culture instead, e.g. as 1.5 where comma is the decimal
                // mark.
                if (decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)
                    || decimal.TryParse(s, NumberStyles.Float, CultureInfo.CurrentCulture, out d))
                    return d;
                return null;
            }
            if (valor is IConvertible)
            {
                try
                {
                    // Overflow, or NaN from a double, ends in the catch and yields null.
                    return Convert.ToDecimal(valor, CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Compara un texto con un patrón de SQL LIKE (% cualquier cantidad de caracteres, _ uno).
        /// </summary>
        public static bool IsSqlLikeMatch(string valor, string patron)
        {
            // Example: "AB_%" becomes "^AB..*$". Other characters are escaped, so "." in the
            // pattern matches only a dot. There is no escape for a literal % or _.
            StringBuilder regex = new StringBuilder("^");
            foreach (char c in patron)
            {
                if (c == '%')
                    regex.Append(".*");
                else if (c == '_')
                    regex.Append(".");
                else
                    regex.Append(Regex.Escape(c.ToString()));
            }
            regex.Append("$");
            // Matching ignores case, and % also spans line breaks.
            return Regex.IsMatch(valor, regex.ToString(), RegexOptions.Singleline | RegexOptions.IgnoreCase);
        }
    }
}
