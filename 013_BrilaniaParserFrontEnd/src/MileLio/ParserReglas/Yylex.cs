/*
 * Turns the three texts of a rule into one token stream. The fields parte, texto and pos hold the
 * state between calls to next_token. Each call skips whitespace and counts newlines. When the
 * current text runs out, the call returns the next part marker and switches to the next text, or
 * returns EOF after the last text. Otherwise it reads a number, a word, a quoted text or an
 * operator, and wraps the lexeme with its line and column in a TokenValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TUVienna.CS_CUP.Runtime;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Analizador léxico de las reglas: da los tokens de TokenKind (Sym.cs) del texto de la condición, luego
    /// CADA_TEXT_START, los del texto CADA, luego ACTION_TEXT_START, los del texto de la acción y EOF.
    /// Las palabras reservadas no distinguen mayúsculas; los textos van entre comillas simples o dobles y las
    /// variables de negocio se escriben @Nombre.
    /// </summary>
    public class Yylex : Scanner
    {
        /// <summary>
        /// Lookup is case-insensitive and happens only after a whole word has been read. For
        /// example, "cada" gives CADA_TEXT, and an identifier spelled "o" or "y" becomes OR or AND.
        /// </summary>
        private static readonly Dictionary<string, int> palabrasReservadas = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase)
        {
            { "Y", TokenKind.AND }, { "AND", TokenKind.AND },
            { "O", TokenKind.OR }, { "OR", TokenKind.OR },
            { "NO", TokenKind.NOT }, { "NOT", TokenKind.NOT },
            { "VERDADERO", TokenKind.TRUE }, { "TRUE", TokenKind.TRUE },
            { "FALSO", TokenKind.FALSE }, { "FALSE", TokenKind.FALSE },
            { "MOD", TokenKind.MOD },
            { "COMO", TokenKind.LIKE }, { "LIKE", TokenKind.LIKE },
            { "COMIENZACON", TokenKind.START_WITH }, { "STARTWITH", TokenKind.START_WITH },
            { "CADA", TokenKind.CADA_TEXT }, { "FOREACH", TokenKind.CADA_TEXT },
            { "CADAMISMO", TokenKind.CADA_MISMO_TEXT }, { "FOREACHSAME", TokenKind.CADA_MISMO_TEXT },
            { "CADASUMAIMPORTE", TokenKind.CADA_SUMA_IMPORTE_TEXT }, { "FOREACHAMOUNT", TokenKind.CADA_SUMA_IMPORTE_TEXT }
        };

        // Los de dos caracteres antes que los de uno.
        private static readonly KeyValuePair<string, int>[] operadores =
        {
            new KeyValuePair<string, int>("<>", TokenKind.DISTINTO), new KeyValuePair<string, int>("!=", TokenKind.DISTINTO),
            new KeyValuePair<string, int>("<=", TokenKind.MENOR_IGUAL), new KeyValuePair<string, int>(">=", TokenKind.MAYOR_IGUAL),
            new KeyValuePair<string, int>("==", TokenKind.IGUAL), new KeyValuePair<string, int>("=", TokenKind.IGUAL),
            new KeyValuePair<string, int>("<", TokenKind.MENOR), new KeyValuePair<string, int>(">", TokenKind.MAYOR),
            new KeyValuePair<string, int>("+", TokenKind.MAS), new KeyValuePair<string, int>("-", TokenKind.MENOS),
            new KeyValuePair<string, int>("*", TokenKind.POR), new KeyValuePair<string, int>("/", TokenKind.DIVIDIDO),
            new KeyValuePair<string, int>("%", TokenKind.MOD),
            new KeyValuePair<string, int>("(", TokenKind.ABRE_PARENTESIS), new KeyValuePair<string, int>(")", TokenKind.CIERRA_PARENTESIS),
            new KeyValuePair<string, int>("[", TokenKind.ABRE_CORCHETES), new KeyValuePair<string, int>("]", TokenKind.CIERRA_CORCHETES),
            new KeyValuePair<string, int>(",", TokenKind.COMA), new KeyValuePair<string, int>(".", TokenKind.PUNTO)
        };

        /// <summary>
        /// After the condition text comes CADA_TEXT_START, and after the CADA text comes
        /// ACTION_TEXT_START. Once parte reaches marcas.Length, the end of the text yields EOF on
        /// this call and on any later call.
        /// </summary>
        private static readonly int[] marcas = { TokenKind.CADA_TEXT_START, TokenKind.ACTION_TEXT_START };

        private readonly string[] partes;
        private int parte;
        private string texto;
        private int pos;
        private int linea;
        private int inicioLinea;

        public Yylex(string condicion, string cada, string accion)
        {
            // Null parts become empty texts, so a condition-only rule still yields both markers.
            // For example, "a" gives ID, CADA_TEXT_START, ACTION_TEXT_START, EOF.
            partes = new string[] { condicion ?? "", cada ?? "", accion ?? "" };
            texto = partes[0];
        }

        public static string[] GetOperacionesValidas()
        {
            // Returns the operator symbols in array order, followed by every reserved-word
            // spelling, aliases included.
            return operadores.Select(x => x.Key).Concat(palabrasReservadas.Keys).ToArray();
        }

        public Symbol next_token()
        {
            // linea counts newlines, and inicioLinea is the index just after the last one; Token
            // subtracts it to get a zero-based column.
            while (pos < texto.Length && char.IsWhiteSpace(texto[pos]))
            {
                if (texto[pos] == '\n')
                {
                    linea++;
                    inicioLinea = pos + 1;
                }
                pos++;
            }

            if (pos >= texto.Length)
            {
                if (parte >= marcas.Length)
                    return new Symbol(TokenKind.EOF, pos, pos, null);
                Symbol marca = new Symbol(marcas[parte], pos, pos, null);
                parte++;
                texto = partes[parte];
                pos = 0;
                // Line and column start again for each part, so positions are relative to that
                // part's own text.
                linea = 0;
                inicioLinea = 0;
                return marca;
            }

            int inicio = pos;
            char c = texto[pos];

            if (char.IsDigit(c))
            {
                while (pos < texto.Length && char.IsDigit(texto[pos]))
                    pos++;
                // A decimal point counts only when a digit follows it. "3.5" is VALOR_FLOAT, while
                // "3." and "3.x" give VALOR_INT "3" and then PUNTO. There is no sign here, so "-3"
                // is MENOS followed by VALOR_INT.
                if (pos + 1 < texto.Length && texto[pos] == '.' && char.IsDigit(texto[pos + 1]))
                {
                    pos++;
                    while (pos < texto.Length && char.IsDigit(texto[pos]))
                        pos++;
                    return Token(TokenKind.VALOR_FLOAT, inicio, texto.Substring(inicio, pos - inicio));
                }
                return Token(TokenKind.VALOR_INT, inicio, texto.Substring(inicio, pos - inicio));
            }

            // '@' is accepted only as the first character; letters, digits and '_' may follow.
            if (char.IsLetter(c) || c == '_' || c == '@')
            {
                pos++;
                while (pos < texto.Length && (char.IsLetterOrDigit(texto[pos]) || texto[pos] == '_'))
                    pos++;
                string palabra = texto.Substring(inicio, pos - inicio);
                if (c == '@')
                {
                    if (palabra.Length == 1)
                        Utility.error("Falta el nombre de la variable de negocio", linea);
                    // The lexeme drops the '@', so "@Total" yields "Total". A lone "@" is reported
                    // as missing its name.
                    return Token(TokenKind.VARIABLE_NEGOCIO, inicio, palabra.Substring(1));
                }
                int kind;
                if (palabrasReservadas.TryGetValue(palabra, out kind))
                    return Token(kind, inicio, palabra);
                return Token(TokenKind.ID, inicio, palabra);
            }

            if (c == '\'' || c == '"')
            {
                // The text ends at the next occurrence of the same quote character, and there is
                // no escape. The other quote kind may appear inside, as in "it's". The lexeme
                // keeps its quotes, so 'abc' yields "'abc'".
                int fin = texto.IndexOf(c, pos + 1);
                if (fin < 0)
                    Utility.error("Texto sin cerrar: " + texto.Substring(inicio), linea);
                pos = fin + 1;
                return Token(TokenKind.VALOR_STRING, inicio, texto.Substring(inicio, pos - inicio));
            }

            // The first match in array order wins, so "<=" and "<>" must stay before "<". "%"
            // gives MOD, the same as the keyword MOD.
            foreach (KeyValuePair<string, int> op in operadores)
            {
                // Near the end of the text a shorter remainder compares unequal, so a final "<"
                // does not match "<=" and falls through to "<".
                if (string.CompareOrdinal(texto, pos, op.Key, 0, op.Key.Length) == 0)
                {
                    pos += op.Key.Length;
                    return Token(op.Value, inicio, op.Key);
                }
            }

            Utility.error("Caracter no válido: " + c, linea);
            return null;
        }

        private Symbol Token(int kind, int inicio, string lexema)
        {
            // Symbol left is the start index and right is the index just past the lexeme; both are
            // offsets within the current part.
            return new Symbol(kind, inicio, pos, new TokenValue(lexema, linea, inicio - inicioLinea));
        }
    }
}
