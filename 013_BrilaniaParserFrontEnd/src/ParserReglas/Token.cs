namespace MileLio.ParserReglas
{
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
        opuesto, menos, mas, por, dividido, mod,
        variableNegocio,
        llamadoFuncion, propiedad,
        valor_float, valor_int, valor_string, valor_bool,
        Cada, CadaMismo, CadaSumaImporte, startWith, like,
        nodoEncapsulado
    }
}
