/*
 * Turns each grammar reduction of a CUP-style LR parser into one piece of a rule's syntax tree.
 * The parser calls CUP_parser_do_action once per reduction, passing the rule's action number, the
 * symbol stack and the index of its top. The matching case reads the right-hand-side symbols at
 * fixed offsets below that top, then builds or rewires NodoArbol nodes, lists of nodes or a
 * ParsedRule. It wraps the result in a new Symbol whose span runs from the first to the last
 * right-hand-side symbol. Values from earlier reductions arrive as the values of those stack
 * symbols, so small nodes combine upward into larger trees until the start action returns a
 * ParsedRule and ends parsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using TUVienna.CS_CUP.Runtime;

namespace MileLio.ParserReglas
{
   /*************************************************/
   /*            ACTION METHODS FOR PARSER          */
   /*************************************************/
   public class CUP_parser_actions
   {
      /*---------------------------------------------*/
      /*  Contructor                                 */
      /*---------------------------------------------*/
      public CUP_parser_actions(parser t_parser)
{
  // Stores the parser this action object was built for. The reduction method below works only from
  // its own arguments, including the lr_parser it is handed on each call.
  my_parser = t_parser;
}
  /// <summary>
  /// Set once by the constructor and not reassigned anywhere in the shown code.
  /// </summary>
  private parser my_parser;

      /*---------------------------------------------*/
      /* Method with big switch statement for action */
      /*   code fragments.                           */
      /*---------------------------------------------*/
      public Symbol CUP_parser_do_action(
        int                        CUP_parser_act_num,
	lr_parser                  CUP_parser_parser,
	Stack                      xstack1,
        int                        CUP_parser_top) 
	{
        // Wraps the runtime stack so symbols can be read by absolute index. CUP_parser_top is the
        // index of the topmost symbol, so elementAt(CUP_parser_top-0) is the last symbol of the
        // rule's right-hand side and CUP_parser_top-k is the symbol k places before it. For a
        // three-symbol rule, the first symbol is at CUP_parser_top-2.
        mStack CUP_parser_stack = new mStack(xstack1);
	// Every case assigns this just before returning. The default branch throws instead, so the
	// method never returns an unassigned value.
	Symbol CUP_parser_result;
         // Local variables used by the code string fragments are declared out here.
        NodoArbol result = null;
        NodoArbol neg;
        IList listaPars = null;
        NodoArbol fun;
        NodoArbol defFun;
        NodoArbol nFunc;
        NodoArbol funcionParams;
        NodoArbol valorUnTexto;
        NodoArbol modificacion;
        NodoArbol ra;
        ParsedRule pr;
        List<NodoArbol> lista1;
        NodoArbol ra2;
        ParsedRule prRule;
              // Each action number selects one grammar rule, and every case returns immediately
              // after building its Symbol, so no case falls through. The first argument of each
              // new Symbol is the id of the nonterminal being produced, so cases that return the
              // same id feed values into the same nonterminal.
              switch (CUP_parser_act_num)
	      {
		
	   // One-symbol rule: the token value's text becomes a variableNegocio leaf. Calling
	   // ToString() on a null token value would throw NullReferenceException before any node is
	   // made.
	   case 63:
		{
		  NodoArbol RESULT = null;
		   // The ...left and ...right locals copy the symbol's position fields. The result span
		   // below reads those positions again directly from the stack rather than using these
		   // copies.
		   int property_nameleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int property_nameright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object property_name = (object)((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol(property_name.ToString(), TiposNodo.variableNegocio);
              result = RESULT;
              // In a one-symbol rule the produced span is that symbol's own left and right
              // positions, unchanged.
              CUP_parser_result = new Symbol(10, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Literal leaf with fixed text and no children. A new node is created on every reduction,
	   // so two occurrences of false in the input never share a node.
	   case 62:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("false", TiposNodo.valor_bool);
              result = RESULT;
              CUP_parser_result = new Symbol(6, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Same as the false case but with the text true. Both literals return the same nonterminal
	   // id, so later rules treat them alike, and only the node text tells them apart.
	   case 61:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("true", TiposNodo.valor_bool);
              result = RESULT;
              CUP_parser_result = new Symbol(6, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Binary MOD node. The operand three places down becomes the left child and the top operand
	   // the right child. The symbol between them is never read; it only counts toward the span.
	   case 60:
		{
		  NodoArbol RESULT = null;
		   int modOpAleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int modOpAright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol modOpA = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int modOpBleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int modOpBright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol modOpB = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol("MOD", TiposNodo.mod);
              RESULT.setHijoIzq(modOpA);
              RESULT.setHijoDer(modOpB);
              NodoArbol modOp = RESULT;
              result = modOp;
              // The span runs from the left operand's start to the right operand's end. Every
              // arithmetic case from 56 to 60 returns the same nonterminal id, so any of their
              // results can become the left operand of a later arithmetic reduction.
              CUP_parser_result = new Symbol(7, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Division node built the same way as MOD, with the earlier expression on the left and the
	   // top operand on the right. Re-assigning the local modOp only renames the new node; the
	   // stack symbol is not changed.
	   case 59:
		{
		  NodoArbol RESULT = null;
		   int modOpleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int modOpright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol modOp = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int numFloatleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int numFloatright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol numFloat = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol("/", TiposNodo.dividido);
              RESULT.setHijoIzq(modOp);
              RESULT.setHijoDer(numFloat);
              modOp = RESULT;
              result = modOp;
              CUP_parser_result = new Symbol(7, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Multiplication node with the same two-child layout. Because the left child is whatever an
	   // earlier reduction produced, a chain such as a * b * c nests to the left when a * b is
	   // reduced first: *( *(a, b), c ).
	   case 58:
		{
		  NodoArbol RESULT = null;
		   int op_binleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int op_binright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol op_bin = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int numleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int numright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol num = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol("*", TiposNodo.por);
              RESULT.setHijoIzq(op_bin);
              RESULT.setHijoDer(num);
              op_bin = RESULT;
              result = op_bin;
              CUP_parser_result = new Symbol(7, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Subtraction node. Keeping the earlier result on the left preserves operand order, so a -
	   // b - c reduced left to right yields -( -(a, b), c ), which is read as (a - b) - c.
	   case 57:
		{
		  NodoArbol RESULT = null;
		   int op_binleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int op_binright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol op_bin = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int modleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int modright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol mod = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol("-", TiposNodo.menos);
              RESULT.setHijoIzq(op_bin);
              RESULT.setHijoDer(mod);
              op_bin = RESULT;
              result = op_bin;
              CUP_parser_result = new Symbol(7, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Addition node. Mixed chains nest the same way: if a + b is reduced first, the subtraction
	   // case then takes the resulting +(a, b) node as its left child, giving -( +(a, b), c ) for
	   // a + b - c.
	   case 56:
		{
		  NodoArbol RESULT = null;
		   int op_binleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int op_binright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol op_bin = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int modleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int modright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol mod = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol("+", TiposNodo.mas);
              RESULT.setHijoIzq(op_bin);
              RESULT.setHijoDer(mod);
              op_bin = RESULT;
              result = op_bin;
              CUP_parser_result = new Symbol(7, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Produces a bare OR connective with no children. The logical-combination case (10) later
	   // takes this node from the middle of its rule and hangs both operands on it.
	   case 55:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("OR", TiposNodo.or);
              result = RESULT;
              CUP_parser_result = new Symbol(9, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Bare AND connective, filled in later exactly like the OR node. Because each reduction
	   // creates a fresh node, attaching children to it never affects another part of the tree.
	   case 54:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("AND", TiposNodo.and);
              result = RESULT;
              CUP_parser_result = new Symbol(9, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Starts a list holding a single node. The argument 5 is only the initial capacity, and the
	   // list still grows past it as the append cases add elements.
	   case 53:
		{
		  IList RESULT = null;
		   int nodoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int nodoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol nodo = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		List<NodoArbol> p = new List<NodoArbol>(5);
              p.Add(nodo);
              RESULT = p;
              IList lista = RESULT;
              CUP_parser_result = new Symbol(14, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, lista);
		}
              return CUP_parser_result;

	   // Identical in effect to the previous case: a fresh List<NodoArbol> holding one node,
	   // returned under the same nonterminal id.
	   case 52:
		{
		  IList RESULT = null;
		   int nodoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int nodoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol nodo = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		List<NodoArbol> p = new List<NodoArbol>(5);
              p.Add(nodo);
              RESULT = p;
              listaPars = RESULT;
              CUP_parser_result = new Symbol(14, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, listaPars);
		}
              return CUP_parser_result;

	   // Appends the top node to the list built by earlier reductions and passes that same list
	   // object upward. The list therefore grows in place and keeps source order: x, y, z becomes
	   // [x], then [x, y], then [x, y, z].
	   case 51:
		{
		  IList RESULT = null;
		   // The later cast requires the list to be a List<NodoArbol>, which is what the
		   // list-starting cases create. Any other IList value would raise InvalidCastException at
		   // the Add.
		   int listaPar1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int listaPar1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   IList listaPar1 = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int nodoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int nodoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol nodo = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		((List<NodoArbol>)listaPar1).Add(nodo);
              RESULT = listaPar1;
              listaPars = RESULT;
              CUP_parser_result = new Symbol(14, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, listaPars);
		}
              return CUP_parser_result;

	   // Same in-place append as the previous case, using the list from the symbol three places
	   // down. The returned Symbol spans from that list's start to the new node's end.
	   case 50:
		{
		  IList RESULT = null;
		   int listaleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int listaright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   IList lista = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int nodoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int nodoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol nodo = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		((List<NodoArbol>)lista).Add(nodo);
              RESULT = lista;
              lista = RESULT;
              CUP_parser_result = new Symbol(14, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, lista);
		}
              return CUP_parser_result;

	   // Call with no arguments: the name is the symbol three places down, and the span extends
	   // through the top symbol. The result is a llamadoFuncion node with no auxiliary data
	   // attached.
	   case 49:
		{
		  NodoArbol RESULT = null;
		   int nombreleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int nombreright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   object nombre = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		NodoArbol n = new NodoArbol(nombre.ToString(), TiposNodo.llamadoFuncion);
              RESULT = n;
              fun = RESULT;
              result = fun;
              CUP_parser_result = new Symbol(13, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Call with arguments: the name is four places down and the argument list is second from
	   // the top. The two symbols at top-2 and top-0 are never read but still bound the span.
	   case 48:
		{
		  NodoArbol RESULT = null;
		   int nombreleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left;
		   int nombreright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).right;
		   object nombre = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-3)).value;
		   int defineFunciones1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int defineFunciones1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   IList defineFunciones1 = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		NodoArbol n = new NodoArbol(nombre.ToString(), TiposNodo.llamadoFuncion);
              // The argument list is attached through setAuxData, not through the child setters,
              // so a consumer looking for the arguments of a call node must read them from there.
              n.setAuxData(defineFunciones1);
              RESULT = n;
              defFun = RESULT;
              result = defFun;
              CUP_parser_result = new Symbol(13, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Joins two chains. It walks down left children from funcionlist to the deepest node that
	   // has none, hangs funList there, and returns the original root. Any left links already
	   // inside funList stay in place, so the joined chain includes all of them.
	   case 47:
		{
		  NodoArbol RESULT = null;
		   int funcionlistleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int funcionlistright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol funcionlist = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int funListleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int funListright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol funList = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		NodoArbol aux = funcionlist;
              // Each step follows one left link, so appending to a chain of n nodes takes n steps.
              // The loop ends only if the left links form no cycle.
              while (aux.getHijoIzq() != null)
              {
                  aux = aux.getHijoIzq();
              }
              aux.setHijoIzq(funList);
              RESULT = funcionlist;
              nFunc = RESULT;
              result = nFunc;
              CUP_parser_result = new Symbol(8, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Starts a chain with a single propiedad leaf built from the token text. The following
	   // cases extend such a chain by its left links.
	   case 46:
		{
		  NodoArbol RESULT = null;
		   int functionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int functionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object function = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = new NodoArbol(function.ToString(), TiposNodo.propiedad);
              nFunc = RESULT;
              result = nFunc;
              CUP_parser_result = new Symbol(8, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Adds one propiedad leaf, built from the top token's text, at the end of the chain's left
	   // links. The root never changes, so three successive names give first → second → third via
	   // left children, with first as the returned node.
	   case 45:
		{
		  NodoArbol RESULT = null;
		   int funcionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int funcionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol funcion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int funcParamsleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int funcParamsright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object funcParams = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		NodoArbol n = new NodoArbol(funcParams.ToString(), TiposNodo.propiedad);
              NodoArbol aux = funcion;
              while (aux.getHijoIzq() != null)
              {
                aux = aux.getHijoIzq();
              }
              aux.setHijoIzq(n);
              RESULT = funcion;
              nFunc = RESULT;
              result = nFunc;
              CUP_parser_result = new Symbol(8, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Same walk-and-attach as the previous case, producing the same nonterminal id. Only the
	   // scratch local the result passes through differs.
	   case 44:
		{
		  NodoArbol RESULT = null;
		   int funcionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int funcionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol funcion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int funcParamsleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int funcParamsright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object funcParams = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		NodoArbol n = new NodoArbol(funcParams.ToString(), TiposNodo.propiedad);
              NodoArbol aux = funcion;
              while (aux.getHijoIzq() != null)
              {
                aux = aux.getHijoIzq();
              }
              aux.setHijoIzq(n);
              RESULT = funcion;
              funcionParams = RESULT;
              result = funcionParams;
              CUP_parser_result = new Symbol(8, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Pass-through: the operand node becomes the produced value unchanged, with the operand's
	   // own span.
	   case 43:
		{
		  NodoArbol RESULT = null;
		   int op_signleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int op_signright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol op_sign = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = op_sign;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Another pass-through identical to the previous case, also producing nonterminal id 5.
	   case 42:
		{
		  NodoArbol RESULT = null;
		   int op_signleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int op_signright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol op_sign = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = op_sign;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Negation: wraps the operand in a new OPUESTO node that holds it as the left child only.
	   // The span starts one symbol below the operand, so the prefix symbol is included.
	   case 41:
		{
		  NodoArbol RESULT = null;
		   int cc1cleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc1cright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc1c = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		neg = new NodoArbol("OPUESTO", TiposNodo.opuesto);
              neg.setHijoIzq(cc1c);
              RESULT = neg;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Pass-through of the operand node with no wrapper.
	   case 40:
		{
		  NodoArbol RESULT = null;
		   int cc1cleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc1cright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc1c = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = cc1c;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Same OPUESTO wrapping as the earlier negation case, applied to the second operand form.
	   // The right child stays unset.
	   case 39:
		{
		  NodoArbol RESULT = null;
		   int cc2cleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2cright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc2c = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		neg = new NodoArbol("OPUESTO", TiposNodo.opuesto);
              neg.setHijoIzq(cc2c);
              RESULT = neg;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Pass-through of the second operand form.
	   case 38:
		{
		  NodoArbol RESULT = null;
		   int cc2cleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2cright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc2c = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = cc2c;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // String literal leaf made from the token's text and typed valor_string. A null token value
	   // would throw at ToString().
	   case 37:
		{
		  NodoArbol RESULT = null;
		   int textoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int textoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object texto = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valorUnTexto = new NodoArbol(texto.ToString(), TiposNodo.valor_string);
              RESULT = valorUnTexto;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Negative literal handled at parse time: the minus is prefixed to the number's text
	   // instead of building an OPUESTO node. For example, a token value 2.5 gives a valor_float
	   // leaf with the text -2.5, and the span starts at the sign symbol.
	   case 36:
		{
		  NodoArbol RESULT = null;
		   int cc2Rightleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2Rightright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object cc2Right = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valorUnTexto = new NodoArbol("-" + cc2Right.ToString(), TiposNodo.valor_float);
              RESULT = valorUnTexto;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Unsigned float literal: the token text is kept as is in a valor_float leaf.
	   case 35:
		{
		  NodoArbol RESULT = null;
		   int cc2Rightleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2Rightright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object cc2Right = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valorUnTexto = new NodoArbol(cc2Right.ToString(), TiposNodo.valor_float);
              RESULT = valorUnTexto;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Integer counterpart of the negative float case: a token value 7 becomes a valor_int leaf
	   // with the text -7, spanning from the sign to the number.
	   case 34:
		{
		  NodoArbol RESULT = null;
		   int cc2Rightleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2Rightright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object cc2Right = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valorUnTexto = new NodoArbol("-" + cc2Right.ToString(), TiposNodo.valor_int);
              RESULT = valorUnTexto;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Unsigned integer literal stored as its token text in a valor_int leaf.
	   case 33:
		{
		  NodoArbol RESULT = null;
		   int cc2Rightleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2Rightright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   object cc2Right = (object)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valorUnTexto = new NodoArbol(cc2Right.ToString(), TiposNodo.valor_int);
              RESULT = valorUnTexto;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Reads the middle of three symbols and returns a new node built by NodoArbol's
	   // one-argument constructor from it, not the node itself. The next case differs only by
	   // returning the inner node unchanged.
	   case 32:
		{
		  NodoArbol RESULT = null;
		   int numleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int numright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol num = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = new NodoArbol(num);
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Returns the middle symbol's node as is. The span still covers all three symbols, from the
	   // one before the node to the one after it.
	   case 31:
		{
		  NodoArbol RESULT = null;
		   int numleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int numright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol num = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = num;
              result = RESULT;
              CUP_parser_result = new Symbol(5, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Relation operator leaves. Cases 28 to 30 all carry the text =, so startWith, like and
	   // igual can be told apart only by their TiposNodo, not by their text.
	   case 30:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("=", TiposNodo.startWith);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // like leaf; as with the other operator leaves, its children are set later by a relation
	   // case that places it between two operands.
	   case 29:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("=", TiposNodo.like);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Equality leaf with the text =, typed igual.
	   case 28:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("=", TiposNodo.igual);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Inequality leaf with the text <>.
	   case 27:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("<>", TiposNodo.distinto);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   case 26:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("<=", TiposNodo.menorOIgual);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   case 25:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol(">=", TiposNodo.mayorOIgual);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   case 24:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol(">", TiposNodo.mayor);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   case 23:
		{
		  NodoArbol RESULT = null;
		  RESULT = new NodoArbol("<", TiposNodo.menor);
              result = RESULT;
              CUP_parser_result = new Symbol(12, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Binary relation: the operator node from the middle symbol becomes the parent, with the
	   // left operand as left child and the right operand as right child. comprobarTiposRelacion
	   // runs only after both children are set, so it sees the complete relation.
	   case 22:
		{
		  NodoArbol RESULT = null;
		   int cc1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int cc1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol cc1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int tipo_relacionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipo_relacionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipo_relacion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		   int cc2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
              tipo_relacion.setHijoIzq(cc1);
              tipo_relacion.setHijoDer(cc2);
              tipo_relacion.comprobarTiposRelacion();
              RESULT = tipo_relacion;
              result = RESULT;
              CUP_parser_result = new Symbol(11, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Wraps an arithmetic result as nonterminal id 4 without changing the node.
	   case 21:
		{
		  NodoArbol RESULT = null;
		   int mod_opleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int mod_opright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol mod_op = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = mod_op;
              result = RESULT;
              CUP_parser_result = new Symbol(4, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Six-symbol rule: only the symbols four and two places from the top are read, but the span
	   // starts six places up. The string concatenation calls common's ToString, and a null common
	   // would add nothing to the text.
	   case 20:
		{
		  NodoArbol RESULT = null;
		   int commonleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left;
		   int commonright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).right;
		   NodoArbol common = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-3)).value;
		   int tipoAccionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipoAccionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipoAccion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		// The node text embeds common's text for display, while common itself also becomes the
		// left child, with the action node as the right child.
		NodoArbol n = new NodoArbol("CADA Suma Importe $ " + common, TiposNodo.CadaSumaImporte);
              n.setHijoIzq(common);
              n.setHijoDer(tipoAccion);
              RESULT = n;
              result = RESULT;
              CUP_parser_result = new Symbol(3, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-5)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Same six-symbol shape as the Suma Importe case, producing a CadaMismo node with the same
	   // child layout.
	   case 19:
		{
		  NodoArbol RESULT = null;
		   int commonleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left;
		   int commonright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).right;
		   NodoArbol common = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-3)).value;
		   int tipoAccionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipoAccionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipoAccion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		NodoArbol n = new NodoArbol("CADA Mismo " + common, TiposNodo.CadaMismo);
              n.setHijoIzq(common);
              n.setHijoDer(tipoAccion);
              RESULT = n;
              result = RESULT;
              CUP_parser_result = new Symbol(3, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-5)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Plain CADA variant of the same shape: common on the left, the action node on the right,
	   // and the text built from common.
	   case 18:
		{
		  NodoArbol RESULT = null;
		   int commonleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left;
		   int commonright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).right;
		   NodoArbol common = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-3)).value;
		   int tipoAccionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipoAccionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipoAccion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		NodoArbol n = new NodoArbol("CADA " + common, TiposNodo.Cada);
              n.setHijoIzq(common);
              n.setHijoDer(tipoAccion);
              RESULT = n;
              result = RESULT;
              CUP_parser_result = new Symbol(3, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-5)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Pass-through of the middle symbol's node. The span covers the surrounding symbols, so the
	   // produced symbol starts and ends where they do.
	   case 17:
		{
		  NodoArbol RESULT = null;
		   int alternativasleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int alternativasright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol alternativas = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = alternativas;
              result = RESULT;
              CUP_parser_result = new Symbol(3, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Joins two alternatives under a new AND node, first on the left and second on the right.
	   // Repeated reductions nest to the left as the arithmetic cases do.
	   case 16:
		{
		  NodoArbol RESULT = null;
		   int alt1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int alt1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol alt1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int alt2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int alt2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol alt2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		modificacion = new NodoArbol("AND", TiposNodo.and);
              modificacion.setHijoIzq(alt1);
              modificacion.setHijoDer(alt2);
              RESULT = modificacion;
              result = RESULT;
              CUP_parser_result = new Symbol(3, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Starts the alternatives list with one node. It is created as List<NodoArbol>, which the
	   // append case and the full-rule case later cast back to.
	   case 15:
		{
		  IList RESULT = null;
		   int alt1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int alt1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol alt1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		List<NodoArbol> l = new List<NodoArbol>();
              l.Add(alt1);
              RESULT = l;
              IList alternativas = RESULT;
              CUP_parser_result = new Symbol(15, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, alternativas);
		}
              return CUP_parser_result;

	   // Appends the newest alternative in place and returns the same list, so order follows the
	   // input: [a] becomes [a, b].
	   case 14:
		{
		  IList RESULT = null;
		   int alternativasleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int alternativasright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   IList alternativas = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int altleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int altright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol alt = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		((List<NodoArbol>)alternativas).Add(alt);
              RESULT = alternativas;
              alternativas = RESULT;
              CUP_parser_result = new Symbol(15, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, alternativas);
		}
              return CUP_parser_result;

	   // Returns the list from the middle symbol unchanged, with a span covering the enclosing
	   // symbols.
	   case 13:
		{
		  IList RESULT = null;
		   int alternativasleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int alternativasright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   IList alternativas = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = alternativas;
              alternativas = RESULT;
              CUP_parser_result = new Symbol(15, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, alternativas);
		}
              return CUP_parser_result;

	   // Relation built like the type-checked case, but without calling comprobarTiposRelacion.
	   // The operator node becomes the parent of both operands.
	   case 12:
		{
		  NodoArbol RESULT = null;
		   int cc1cleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int cc1cright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol cc1c = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int tipo_relacionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipo_relacionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipo_relacion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		   int cc2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int cc2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol cc2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
              tipo_relacion.setHijoIzq(cc1c);
              tipo_relacion.setHijoDer(cc2);
              RESULT = tipo_relacion;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Same parent-and-two-children wiring as the previous case. The operator node is reused
	   // rather than copied, so it ends up in exactly one place in the tree.
	   case 11:
		{
		  NodoArbol RESULT = null;
		   int comp1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int comp1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol comp1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int tipo_relacionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipo_relacionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipo_relacion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		   int comp2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int comp2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol comp2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
              tipo_relacion.setHijoIzq(comp1);
              tipo_relacion.setHijoDer(comp2);
              RESULT = tipo_relacion;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Logical combination: the AND or OR node from the middle symbol becomes the parent of both
	   // sides. Since those connective nodes are created fresh, a and b or c yields nested nodes
	   // without sharing.
	   case 10:
		{
		  NodoArbol RESULT = null;
		   int op_logico1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int op_logico1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol op_logico1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int valor_andOrleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int valor_andOrright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol valor_andOr = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		   int op_logico2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int op_logico2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol op_logico2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		valor_andOr.setHijoIzq(op_logico1);
              valor_andOr.setHijoDer(op_logico2);
              RESULT = valor_andOr;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // NOT node holding its operand as the left child only. The span starts one symbol below, so
	   // it includes the NOT token.
	   case 9:
		{
		  NodoArbol RESULT = null;
		   int op_logicoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int op_logicoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol op_logico = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		modificacion = new NodoArbol("NOT", TiposNodo.not);
              modificacion.setHijoIzq(op_logico);
              RESULT = modificacion;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Like the earlier constructor-wrapping case: returns a new node made by NodoArbol's
	   // one-argument constructor from the middle symbol, spanning all three symbols.
	   case 8:
		{
		  NodoArbol RESULT = null;
		   int op_logicoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int op_logicoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol op_logico = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = new NodoArbol(op_logico);
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Returns the middle node unchanged. The only difference from the previous case is that no
	   // new node is built.
	   case 7:
		{
		  NodoArbol RESULT = null;
		   int op_logicoleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int op_logicoright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol op_logico = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		RESULT = op_logico;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Relation without a type check, producing the same nonterminal id as the logical cases so
	   // that relations can appear directly as logical operands.
	   case 6:
		{
		  NodoArbol RESULT = null;
		   int comp1left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int comp1right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol comp1 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int tipo_relacionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		   int tipo_relacionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		   NodoArbol tipo_relacion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		   int comp2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int comp2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol comp2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
              tipo_relacion.setHijoIzq(comp1);
              tipo_relacion.setHijoDer(comp2);
              RESULT = tipo_relacion;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Pass-through that lifts a relation into the logical nonterminal without change.
	   case 5:
		{
		  NodoArbol RESULT = null;
		   int relacionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int relacionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol relacion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		RESULT = relacion;
              result = RESULT;
              CUP_parser_result = new Symbol(2, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, result);
		}
              return CUP_parser_result;

	   // Reports the syntax error through Utility.error and still yields a Symbol, whose value is
	   // a null ParsedRule. Anything consuming this nonterminal then receives null instead of a
	   // rule.
	   case 4:
		{
		  ParsedRule RESULT = null;
		Utility.error("Error de sintaxis");
              CUP_parser_result = new Symbol(1, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, RESULT);
		}
              return CUP_parser_result;

	   // Condition-only rule: builds a ParsedRule from the node three places down, with null for
	   // both the list and the action parts.
	   case 3:
		{
		  ParsedRule RESULT = null;
		   int ccleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int ccright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   NodoArbol cc = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		ParsedRule p1 = new ParsedRule(cc, null, null);
              RESULT = p1;
              pr = RESULT;
              CUP_parser_result = new Symbol(1, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, pr);
		}
              return CUP_parser_result;

	   // Condition with a second node: the list part is null, and the top symbol's node goes in
	   // the third position.
	   case 2:
		{
		  ParsedRule RESULT = null;
		   int ccleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left;
		   int ccright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).right;
		   NodoArbol cc = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-3)).value;
		   int regla2left = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int regla2right = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol regla2 = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		ra = cc;
              lista1 = null;
              ra2 = regla2;
              ParsedRule r1 = new ParsedRule(ra, lista1, ra2);
              RESULT = r1;
              prRule = RESULT;
              CUP_parser_result = new Symbol(1, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-3)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, prRule);
		}
              return CUP_parser_result;

	   // Accept action: the ParsedRule second from the top becomes the start value, and
	   // done_parsing tells the CUP runtime's parse loop to stop after this reduction.
	   case 1:
		{
		  object start_val = null;
		  int start_valleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left;
		  int start_valright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).right;
		  ParsedRule nt1 = (ParsedRule)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-1)).value;
		start_val = nt1;
		CUP_parser_result = new Symbol(0, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-1)).left,
((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, start_val);
		CUP_parser_parser.done_parsing();
		}
		   return CUP_parser_result;

	   // Full rule: the condition is five places down, the alternatives list three places down and
	   // the action at the top. The list is cast to List<NodoArbol>, so it must come from the
	   // alternatives cases, or the cast throws InvalidCastException.
	   case 0:
		{
		  ParsedRule RESULT = null;
		   int ccleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-4)).left;
		   int ccright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-4)).right;
		   NodoArbol cc = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-4)).value;
		   int alternativasleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).left;
		   int alternativasright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-2)).right;
		   IList alternativas = (IList)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-2)).value;
		   int tipoAccionleft = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).left;
		   int tipoAccionright = ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right;
		   NodoArbol tipoAccion = (NodoArbol)((Symbol) CUP_parser_stack.elementAt(CUP_parser_top-0)).value;
		ra = cc;
              lista1 = (List<NodoArbol>)alternativas;
              ra2 = tipoAccion;
              ParsedRule r = new ParsedRule(ra, lista1, ra2);
              RESULT = r;
              prRule = RESULT;
              CUP_parser_result = new Symbol(1, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-4)).left, ((Symbol)CUP_parser_stack.elementAt(CUP_parser_top-0)).right, prRule);
		}
              return CUP_parser_result;

            // Reached only for an action number with no matching case. It throws instead of
            // returning, so parsing halts rather than continuing with a missing value.
            default:
              throw new Exception("Invalid action number found in "+
                  "internal parse table");

            }
         }
    }
}
