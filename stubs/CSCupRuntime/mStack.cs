// STAND-IN for the C# CUP runtime (TUVienna.CS_CUP.Runtime): a view of the parse stack indexed from the
// bottom, as java.util.Stack.elementAt is in the Java CUP actions.
using System.Collections;

namespace TUVienna.CS_CUP.Runtime
{
    public class mStack
    {
        private object[] items;

        public mStack(Stack stack)
        {
            items = stack.ToArray(); // top first
        }

        public object elementAt(int index)
        {
            return items[items.Length - 1 - index];
        }

        public int size()
        {
            return items.Length;
        }
    }
}
