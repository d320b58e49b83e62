/*
 * Builds the nodes of the rule tree that the parser produces. Each node holds a lexeme, a node
 * type, a left and a right child, and an auxData object. When auxData is a List<NodoArbol>, it is
 * walked as extra children by the type search. The node checks the operand types of a relation,
 * collects nodes of a given type, and builds a dotted property path by following left children.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace MileLio.ParserReglas
{
    /// <summary>
    /// Nodo del árbol de derivación que arma el parser de reglas.
    /// </summary>
    public class NodoArbol
    {
        /// <summary>
        /// These fields are public and also exposed through getters and setters, so the tree can be
        /// changed either way.
        /// </summary>
        public string lexema;
        public NodoArbol hijoIzq;
        public NodoArbol hijoDer;
        private TiposNodo tipoNodo;
        private object auxData;

        public NodoArbol(string lexema, TiposNodo tipoNodo)
        {
            this.lexema = lexema;
            this.tipoNodo = tipoNodo;
        }

        /// <summary>
        /// Encapsula un nodo (entre []) para pasarlo sin evaluar a una función.
        /// </summary>
        public NodoArbol(NodoArbol encapsulado) : this("[" + encapsulado + "]", TiposNodo.nodoEncapsulado)
        {
            // The wrapped node is kept as the left child, so getNodos and
            // getRutaCompletaLlamadoPropiedad still reach it. Its lexeme is the wrapped node's
            // lexeme in brackets.
            hijoIzq = encapsulado;
        }

        public TiposNodo TipoNodo
        {
            get { return tipoNodo; }
        }

        public TiposNodo getTipoNodo()
        {
            return tipoNodo;
        }

        public string getLexema()
        {
            return lexema;
        }

        public NodoArbol getHijoIzq()
        {
            return hijoIzq;
        }

        public void setHijoIzq(NodoArbol hijo)
        {
            hijoIzq = hijo;
        }

        public NodoArbol getHijoDer()
        {
            return hijoDer;
        }

        public void setHijoDer(NodoArbol hijo)
        {
            hijoDer = hijo;
        }

        public object GetAuxData()
        {
            return auxData;
        }

        public void setAuxData(object data)
        {
            auxData = data;
        }

        /// <summary>
        /// Verifica que los dos lados de una relación, cuando son valores, sean del mismo tipo.
        /// </summary>
        public void comprobarTiposRelacion()
        {
            // TipoValor gives null for any node that is not a literal, so the check only applies
            // when both sides are literals. For example, 5 = 'a' compares numero with texto and is
            // reported, while 5 = 2.5 passes because int and float are both numero.
            string tipoIzq = TipoValor(hijoIzq);
            string tipoDer = TipoValor(hijoDer);
            if (tipoIzq != null && tipoDer != null && tipoIzq != tipoDer)
                Utility.error("Error de tipos: " + hijoIzq.lexema + " " + lexema + " " + hijoDer.lexema);
        }

        private static string TipoValor(NodoArbol nodo)
        {
            if (nodo == null)
                return null;
            switch (nodo.tipoNodo)
            {
                case TiposNodo.valor_int:
                case TiposNodo.valor_float:
                    return "numero";
                case TiposNodo.valor_string:
                    return "texto";
                case TiposNodo.valor_bool:
                    return "booleano";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Devuelve los nodos de un tipo en este árbol; si pararAlPrimeroEncontrado no busca dentro de un nodo encontrado.
        /// </summary>
        public List<NodoArbol> getNodos(TiposNodo tipo, bool pararAlPrimeroEncontrado)
        {
            List<NodoArbol> result = new List<NodoArbol>();
            AgregarNodos(tipo, pararAlPrimeroEncontrado, result);
            return result;
        }

        /// <summary>
        /// Visits the tree in preorder: the node itself, then the left subtree, the right subtree
        /// and the parameters. When pararAlPrimeroEncontrado is set, only the subtree below a match
        /// is skipped; its siblings are still searched, so several nodes can be returned.
        /// </summary>
        private void AgregarNodos(TiposNodo tipo, bool pararAlPrimeroEncontrado, List<NodoArbol> result)
        {
            if (tipoNodo == tipo)
            {
                result.Add(this);
                if (pararAlPrimeroEncontrado)
                    return;
            }
            if (hijoIzq != null)
                hijoIzq.AgregarNodos(tipo, pararAlPrimeroEncontrado, result);
            if (hijoDer != null)
                hijoDer.AgregarNodos(tipo, pararAlPrimeroEncontrado, result);
            // Auxiliary data of any other type is ignored here.
            List<NodoArbol> parametros = auxData as List<NodoArbol>;
            if (parametros != null)
                foreach (NodoArbol p in parametros)
                    p.AgregarNodos(tipo, pararAlPrimeroEncontrado, result);
        }

        /// <summary>
        /// La ruta de un llamado a propiedades desde este nodo: "Factura.Cliente.Nombre", "Factura.Metodo().Valor".
        /// </summary>
        public string getRutaCompletaLlamadoPropiedad()
        {
            StringBuilder sb = new StringBuilder();
            // Follows only left children. For example, Factura with left child Cliente, whose left
            // child is Nombre, gives "Factura.Cliente.Nombre". A llamadoFuncion node adds "()"
            // after its lexeme.
            for (NodoArbol n = this; n != null; n = n.hijoIzq)
            {
                if (sb.Length > 0)
                    sb.Append(".");
                sb.Append(n.lexema);
                if (n.tipoNodo == TiposNodo.llamadoFuncion)
                    sb.Append("()");
            }
            return sb.ToString();
        }

        public override string ToString()
        {
            return lexema;
        }
    }
}
