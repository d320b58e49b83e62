/*
 * Holds the parser's token payload, which is text plus where it began, and the node kinds of the
 * rule expression tree. The second half of the enum adds no new values, because each alias is set
 * equal to a base member and so gives that kind a second name.
 */
namespace MileLio.ParserReglas
{
    /// <summary>
    /// Ties a token's text to its start line, start column and source file. ToString yields only
    /// the text, so formatting a token shows it as written.
    /// </summary>
    public class TokenValue {        
        public int lineBegin;
        public int charBegin;
        public string text;
        public string fileName;

        public TokenValue(string txt, int lb, int cb, string fn) {
            lineBegin = lb;
            charBegin = cb;
            text = txt;
            fileName = fn;
        }
        /// <summary>
        /// Same as the four-argument form but with an empty file name, for tokens not read from a
        /// file.
        /// </summary>
        public TokenValue(string txt, int lb, int cb) {
            lineBegin = lb;
            charBegin = cb;
            text = txt;
            fileName = "";
        }
        public override string ToString() {
            return text;
        }
    }

    public enum TiposNodo {
        menor, menorOIgual, mayor, mayorOIgual, distinto, igual, or, and, not,
        /// <summary>
        /// Of these, only opuesto gets no alias below.
        /// </summary>
        opuesto, menos, mas, por, dividido, mod,
        variableNegocio,
        llamadoFuncion, propiedad,
        valor_float, valor_int, valor_string, valor_bool,
        Cada, CadaMismo, CadaSumaImporte, startWith, like,
        nodoEncapsulado,

        // Los nombres con que el motor de reglas (NodoArbolExcecutor, ProcesadorReglas) nombra los mismos tipos.
        RelacionMenorQue = menor, RelacionMenorIgualQue = menorOIgual, RelacionMayorQue = mayor,
        RelacionMayorIgualQue = mayorOIgual, RelacionDistintoQue = distinto, RelacionIgualQue = igual,
        RelacionBeginWith = startWith, RelacionLike = like,
        PalabraReservadaOr = or, PalabraReservadaAnd = and, PalabraReservadaNot = not,
        OperadorResta = menos, OperadorSuma = mas, OperadorMultiplicacion = por, OperadorDivision = dividido, OperadorResiduo = mod,
        Variable = variableNegocio,
        /// <summary>
        /// Funcion and LlamadoFunciones both equal llamadoFuncion (16), so one switch cannot hold
        /// case labels for both, and converting the value to text may give any of the three names.
        /// </summary>
        LlamadoFunciones = llamadoFuncion, Funcion = llamadoFuncion, LlamadoAtributosObjeto = propiedad,
        Numerico = valor_float, Entero = valor_int, Cadena = valor_string, Booleano = valor_bool,
        CantidadNVecesUnico = Cada, CantidadNVecesPonderable = CadaMismo, Pertenencia = CadaSumaImporte,
        NodoFuncionObjeto = nodoEncapsulado
    }
}
