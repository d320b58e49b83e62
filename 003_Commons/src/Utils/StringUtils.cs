/*
 * Static helpers, most of them string extension methods: null-tolerant checks and trims, character
 * cleanup, turning property expressions into names, word wrapping, MD5 hashing, fixed-width number
 * formatting, code incrementing, reading import tokens by field name, and writing amounts as
 * Spanish words. The token getters share one path: the string getter finds the token, trims it and
 * enforces required fields, and the typed getters parse its result. FromDecimalToText relies on
 * the private word tables and the recursive EnteroATexto.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Security.Cryptography;
using System.Text;
using MileLio.Commons.Exceptions;

namespace MileLio.Commons.Utils
{
    /// <summary>
    /// Utilidades para el manejo de strings (se usan también como métodos de extensión).
    /// </summary>
    public static class StringUtils
    {
        public static string FormatString(this string format, params object[] args)
        {
            // Throws FormatException when the format names a placeholder beyond the supplied args,
            // as string.Format does.
            return string.Format(format, args);
        }

        public static bool IsNullOrWhiteSpace(this string value)
        {
            return string.IsNullOrWhiteSpace(value);
        }

        public static bool IsNullOrEmpty(this string value)
        {
            return string.IsNullOrEmpty(value);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> values)
        {
            // A null sequence counts as empty, and Any stops after the first element.
            return values == null || !values.Any();
        }

        public static string TrimOrEmpty(this string value)
        {
            return value == null ? "" : value.Trim();
        }

        public static string ToStringOrEmpty(this object value)
        {
            return value == null ? "" : value.ToString();
        }

        public static bool EqualsIgnoreCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }

        public static bool EqualsIgnoreCaseTrimmed(this string value, string other)
        {
            // Both sides are trimmed and null becomes "", so null, "" and "  " all compare equal.
            return EqualsIgnoreCase(value.TrimOrEmpty(), other.TrimOrEmpty());
        }

        public static bool IsDigitsOnly(this string value)
        {
            return !string.IsNullOrEmpty(value) && value.All(char.IsDigit);
        }

        /// <summary>
        /// Quita espacios, puntos y guiones. Por ej. "20-12.345.678-9" -> "20123456789".
        /// </summary>
        public static string QuitSpaces_Dots_Dash(this string value)
        {
            if (value == null) return null;
            return value.Replace(" ", "").Replace(".", "").Replace("-", "");
        }

        /// <summary>
        /// Quita los caracteres de control (saltos de línea, tabuladores...).
        /// </summary>
        public static string RemoveEscapeCharacters(this string value)
        {
            if (value == null) return null;
            return new string(value.Where(c => !char.IsControl(c)).ToArray());
        }

        /// <summary>
        /// Quita tildes y diéresis. Por ej. "Peñarol Ñandú" -> "Penarol Nandu".
        /// </summary>
        public static string ToUniversalCharacters(this string value)
        {
            if (value == null) return null;
            var sb = new StringBuilder();
            // FormD splits an accented letter into its base letter plus combining marks; for
            // example 'ñ' becomes 'n' followed by a combining tilde. Those marks are
            // NonSpacingMark and are skipped.
            foreach (char c in value.Normalize(NormalizationForm.FormD))
            {
                if (CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark)
                    sb.Append(c);
            }
            return sb.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Cambia las tildes invertidas (à) por tildes (á).
        /// </summary>
        public static string FixTildesInvertidos(this string value)
        {
            if (value == null) return null;
            const string invertidas = "àèìòùÀÈÌÒÙ";
            const string correctas = "áéíóúÁÉÍÓÚ";
            var chars = value.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // The two strings are parallel: a grave vowel's index in invertidas picks the
                // acute vowel at the same index in correctas, so 'ò' at index 3 becomes 'ó'.
                int pos = invertidas.IndexOf(chars[i]);
                if (pos >= 0) chars[i] = correctas[pos];
            }
            return new string(chars);
        }

        public static string LimitMaxLength(this string value, int maxLength, bool trim = false)
        {
            // With trim set, null becomes "" before the length check; without trim, null is
            // returned as it is.
            if (trim) value = value.TrimOrEmpty();
            // maxLength must not be negative, or Substring throws. For example, ("  abcdef ", 3,
            // true) gives "abcdef" after trimming and then "abc".
            if (value == null || value.Length <= maxLength) return value;
            return value.Substring(0, maxLength);
        }

        public static string Flatten<T>(this IEnumerable<T> values, string separator)
        {
            return values == null ? "" : string.Join(separator, values);
        }

        public static string ParamsToString<T>(this IEnumerable<T> values)
        {
            return Flatten(values, ", ");
        }

        /// <summary>
        /// Devuelve el nombre de la propiedad de una expresión. Por ej. x => x.Cliente.Nombre -> "Cliente.Nombre".
        /// </summary>
        public static string ParamAsString<T>(Expression<Func<T, object>> field)
        {
            Expression body = field.Body;
            // A member of value type is boxed to object through a Convert node, so the member
            // access sits under a UnaryExpression.
            if (body is UnaryExpression)
                body = ((UnaryExpression)body).Operand;

            var names = new List<string>();
            // Walks from the last member back toward the parameter and inserts each name at the
            // front. The walk stops at any node that is not a member access, so x => x.A().B gives
            // only "B".
            while (body is MemberExpression)
            {
                var member = (MemberExpression)body;
                names.Insert(0, member.Member.Name);
                body = member.Expression;
            }
            return string.Join(".", names);
        }

        public static string[] ParamsAsString<T>(params Expression<Func<T, object>>[] fields)
        {
            return fields.Select(ParamAsString).ToArray();
        }

        /// <summary>
        /// Corta el texto en líneas de a lo sumo <paramref name="width"/> caracteres, sin cortar palabras
        /// que entren en una línea. <paramref name="lineSeparator"/> marca saltos de línea dentro del texto.
        /// </summary>
        public static List<string> Wrap(string text, int width, char lineSeparator = '\n')
        {
            var result = new List<string>();
            if (text == null) return result;

            // Carriage returns are removed so CRLF text splits the same way as LF text. Each
            // paragraph adds at least one entry, so an empty paragraph becomes a blank line.
            foreach (string paragraph in text.Replace("\r", "").Split(lineSeparator))
            {
                string line = "";
                // RemoveEmptyEntries collapses runs of spaces, so the original spacing is not
                // kept.
                foreach (string word in paragraph.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string rest = word;
                    // A word longer than width is cut into pieces of width characters, after the
                    // pending line is flushed; width must be at least 1. Example with width 5 and
                    // "abcdefghijkl": adds "abcde" and "fghij" and leaves "kl" as the new line.
                    while (rest.Length > width)
                    {
                        if (line.Length > 0) { result.Add(line); line = ""; }
                        result.Add(rest.Substring(0, width));
                        rest = rest.Substring(width);
                    }
                    if (line.Length == 0)
                        line = rest;
                    else if (line.Length + 1 + rest.Length <= width)
                        line += " " + rest;
                    else
                    {
                        result.Add(line);
                        line = rest;
                    }
                }
                result.Add(line);
            }
            return result;
        }

        public static List<string> Wrap(List<string> lines, int width)
        {
            var result = new List<string>();
            // Each input line is wrapped on its own with the default '\n' separator, and null
            // entries add nothing.
            if (lines == null) return result;
            foreach (string line in lines)
                result.AddRange(Wrap(line, width));
            return result;
        }

        /// <summary>
        /// Hash MD5 del texto, en hexadecimal o (base64 = true) en Base64.
        /// </summary>
        public static string EncryptMD5(string text, bool base64)
        {
            using (var md5 = MD5.Create())
            {
                // Null text hashes the same as "". The text is encoded as UTF-8 before hashing, so
                // the digest depends on that encoding.
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                if (base64)
                    return Convert.ToBase64String(hash);
                // Hex output is 32 lowercase characters; Base64 output is 24 characters for the
                // 16-byte hash.
                return string.Concat(hash.Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Formatea un número para exportar: con <paramref name="decimals"/> decimales y completado con ceros
        /// a la izquierda hasta <paramref name="length"/> caracteres. Si no hay valor devuelve <paramref name="nullValue"/>.
        /// </summary>
        public static string ToExportStringFormat(decimal? value, int length, int decimals, string nullValue, IFormatProvider formatProvider)
        {
            if (!value.HasValue) return nullValue;
            // Example: 12.5 with length 8, decimals 2 and the invariant culture gives "12.50",
            // padded to "00012.50". A result longer than length is not cut.
            return value.Value.ToString("F" + decimals, formatProvider).PadLeft(length, '0');
        }

        /// <summary>
        /// Incrementa la parte numérica final de un código. Por ej. "CLI0099" -> "CLI0100", "ABC" -> "ABC1".
        /// </summary>
        public static string IncrementString(string value)
        {
            value = value ?? "";
            int i = value.Length;
            while (i > 0 && char.IsDigit(value[i - 1])) i--;

            string prefix = value.Substring(0, i);
            string digits = value.Substring(i);
            if (digits.Length == 0) return prefix + "1";

            // Parsing as decimal allows digit runs longer than a long can hold. Padding back to
            // the old width keeps leading zeros: "CLI0099" gives 100 and then "0100", while "A999"
            // grows to "A1000".
            string next = (decimal.Parse(digits) + 1).ToString(CultureInfo.InvariantCulture);
            return prefix + next.PadLeft(digits.Length, '0');
        }

        /// <summary>
        /// Máscara numérica corta con la cantidad de decimales dada. Por ej. 2 -> "n2".
        /// </summary>
        public static string GetShortDecimalMask(int decimals)
        {
            return "n" + decimals;
        }

        public static string GetStringTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName, bool requerido)
        {
            // A field's position in orderedFields is its index into tokens. A field that is not
            // listed, or whose index is past the last token, reads as missing.
            int index = orderedFields.IndexOf(fieldName);
            string token = index >= 0 && index < tokens.Length ? tokens[index].Trim() : null;
            // A blank token also counts as missing. Example: fields [Codigo, Precio] with tokens
            // ["A1", " "] make Precio missing, so the call throws when the field is required and
            // returns null otherwise.
            if (token.IsNullOrEmpty())
            {
                if (requerido)
                    throw new BusinessException("El campo {0} es requerido.".FormatString(fieldName), ExceptionType.VALIDATION);
                return null;
            }
            return token;
        }

        public static decimal? GetDecimalTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName, bool requerido)
        {
            string token = GetStringTokenFromOrderedFields(tokens, orderedFields, fieldName, requerido);
            if (token == null) return null;
            decimal value;
            // The current culture is tried first, and the invariant culture only if that fails.
            // NumberStyles.Number allows a sign, group separators and a decimal point, but no
            // currency symbol or exponent.
            if (!decimal.TryParse(token, NumberStyles.Number, CultureInfo.CurrentCulture, out value)
                && !decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out value))
                throw new BusinessException("El valor '{0}' del campo {1} no es un número.".FormatString(token, fieldName), ExceptionType.VALIDATION);
            return value;
        }

        public static long? GetLongTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName, bool requerido)
        {
            string token = GetStringTokenFromOrderedFields(tokens, orderedFields, fieldName, requerido);
            if (token == null) return null;
            long value;
            // Parses with the current culture and integer style: a sign and surrounding whitespace
            // pass, but a decimal point or a group separator fails.
            if (!long.TryParse(token, out value))
                throw new BusinessException("El valor '{0}' del campo {1} no es un número entero.".FormatString(token, fieldName), ExceptionType.VALIDATION);
            return value;
        }

        public static bool? GetBooleanTokenFromOrderedFields(string[] tokens, List<string> orderedFields, string fieldName, bool requerido)
        {
            string token = GetStringTokenFromOrderedFields(tokens, orderedFields, fieldName, requerido);
            if (token == null) return null;
            // Upper-casing with the invariant culture makes the match case-insensitive, so "si",
            // "Sí" and "true" are all accepted. Any value outside both lists throws.
            switch (token.ToUpperInvariant())
            {
                case "1": case "S": case "SI": case "SÍ": case "Y": case "YES": case "TRUE": case "V": case "VERDADERO":
                    return true;
                case "0": case "N": case "NO": case "FALSE": case "F": case "FALSO":
                    return false;
                default:
                    throw new BusinessException("El valor '{0}' del campo {1} no es Si/No.".FormatString(token, fieldName), ExceptionType.VALIDATION);
            }
        }

        /// <summary>
        /// Indexed directly by values 0 to 29, since each of those numbers is a single word. Index
        /// 0 is empty and is never reached from FromDecimalToText.
        /// </summary>
        private static readonly string[] Unidades = { "", "UNO", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE", "DIEZ",
            "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE", "VEINTE",
            "VEINTIUNO", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        /// <summary>
        /// Indexed by the tens digit for 30 to 99. Slots 0 to 2 are empty because lower numbers
        /// come from Unidades.
        /// </summary>
        private static readonly string[] Decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        /// <summary>
        /// Indexed by the hundreds digit. Exactly 100 is special-cased as CIEN, so CIENTO only
        /// appears before a remainder.
        /// </summary>
        private static readonly string[] Centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        /// <summary>
        /// Escribe un importe en letras. Por ej. 1250.5 -> "MIL DOSCIENTOS CINCUENTA CON 50/100".
        /// </summary>
        public static string FromDecimalToText(decimal value)
        {
            // The sign is dropped, and Math.Round rounds the cents half to even, so 0.125 becomes
            // 0.12.
            value = Math.Round(Math.Abs(value), 2);
            long entero = (long)Math.Truncate(value);
            int centavos = (int)((value - entero) * 100);
            string texto = entero == 0 ? "CERO" : EnteroATexto(entero);
            // Example: 1250.5 gives 1250 and 50 cents, the words "MIL DOSCIENTOS CINCUENTA", and
            // then "... CON 50/100". 0.5 gives "CERO CON 50/100".
            return centavos == 0 ? texto : "{0} CON {1:00}/100".FormatString(texto, centavos);
        }

        private static string Apocopar(string texto)
        {
            // Shortens a trailing UNO to UN before MIL or MILLONES, so 21000 gives "VEINTIUN MIL"
            // and 31000 gives "TREINTA Y UN MIL".
            return texto.EndsWith("UNO") ? texto.Substring(0, texto.Length - 1) : texto;
        }

        private static string EnteroATexto(long n)
        {
            // Splits off the largest group and recurses on both the quotient and the remainder,
            // and a zero remainder adds nothing. For example, 2000001 gives "DOS MILLONES UNO".
            if (n >= 1000000)
            {
                long millones = n / 1000000;
                string texto = millones == 1 ? "UN MILLON" : Apocopar(EnteroATexto(millones)) + " MILLONES";
                return n % 1000000 == 0 ? texto : texto + " " + EnteroATexto(n % 1000000);
            }
            if (n >= 1000)
            {
                long miles = n / 1000;
                string texto = miles == 1 ? "MIL" : Apocopar(EnteroATexto(miles)) + " MIL";
                return n % 1000 == 0 ? texto : texto + " " + EnteroATexto(n % 1000);
            }
            if (n >= 100)
            {
                if (n == 100) return "CIEN";
                return n % 100 == 0 ? Centenas[n / 100] : Centenas[n / 100] + " " + EnteroATexto(n % 100);
            }
            if (n < 30) return Unidades[n];
            // For 30 to 99, a round ten is one word; otherwise tens and units are joined with Y,
            // so 35 gives "TREINTA Y CINCO".
            return n % 10 == 0 ? Decenas[n / 10] : Decenas[n / 10] + " Y " + Unidades[n % 10];
        }
    }
}
