using System;
using System.Collections.Generic;
using MileLio.ParserReglas;

namespace MileLio.CommisionsEngine
{
    public class NodoArbolUtils
    {
        /// <summary>
        /// Obtiene una lista de los Nodos hijos de cierto tipo en el nodo principal recibido.
        /// </summary>
        private static List<NodoArbol> GetNodosHijos(NodoArbol nodoEjecucion, TiposNodo tipoNodo, bool pararAlPrimeroEncontrado)
        {
            // This is a thin wrapper over getNodos, which decides what pararAlPrimeroEncontrado
            // limits.
            return nodoEjecucion.getNodos(tipoNodo, pararAlPrimeroEncontrado);
        }

        /// <summary>
        /// Obtiene las rutas de los nodos de tipo propiedad y función.
        /// </summary>
        public static List<String> GetRutasNodosPropiedadesYFunciones(NodoArbol nodoEjecucion)
        {
            List<String> result = new List<String>();
            // Passes true for the stop flag, unlike GetNodosVariablesNegocio. ProcesadorReglas
            // later treats paths containing "(" as function calls.
            List<NodoArbol> hijosTipoPropiedad = GetNodosHijos(nodoEjecucion, TiposNodo.LlamadoAtributosObjeto, true);
            foreach (NodoArbol hijo in hijosTipoPropiedad)
            {
                result.Add(hijo.getRutaCompletaLlamadoPropiedad());
            }
            return result;
        }

        public static List<String> GetNodosVariablesNegocio(NodoArbol nodoEjecucion)
        {
            // Returns each Variable node's lexeme in the order getNodos yields them. Repeated
            // variables are not merged.
            List<String> result = new List<String>();            
            List<NodoArbol> hijosTipoVariable = GetNodosHijos(nodoEjecucion, TiposNodo.Variable, false);
            foreach (NodoArbol hijo in hijosTipoVariable)
            {
                result.Add(hijo.getLexema());
            }
            return result;
        }
    }
}
