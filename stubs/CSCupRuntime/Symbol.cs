// STAND-IN for the C# CUP runtime (TUVienna.CS_CUP.Runtime, the C# port of the Java CUP runtime), which no
// registry serves. It holds what the generated parser and its actions use: Symbol, Scanner, mStack, lr_parser.

namespace TUVienna.CS_CUP.Runtime
{
    /// <summary>
    /// A terminal or non terminal on the parse stack: its number, its parse state, its position and its value.
    /// </summary>
    public class Symbol
    {
        public int sym;
        public int parse_state;
        public bool used_by_parser = false;
        public int left, right;
        public object value;

        public Symbol(int id, int l, int r, object o) : this(id)
        {
            left = l;
            right = r;
            value = o;
        }

        public Symbol(int id, object o) : this(id, -1, -1, o) { }

        public Symbol(int id, int l, int r) : this(id, l, r, null) { }

        public Symbol(int sym_num) : this(sym_num, -1)
        {
            left = -1;
            right = -1;
            value = null;
        }

        public Symbol(int sym_num, int state)
        {
            sym = sym_num;
            parse_state = state;
        }

        public override string ToString()
        {
            return "#" + sym;
        }
    }

    /// <summary>
    /// The source of tokens for the parser.
    /// </summary>
    public interface Scanner
    {
        Symbol next_token();
    }
}
