using MileLio.ParserReglas;
using MileLio.Commons.ClassExplorerUtils;
using Brilania.PromocionesCommons;
using Brilania.PromocionesCommons.Interfaces;
using Brilania.PromocionesCommons.Exceptions;
using System;
using System.Collections.Generic;

namespace MileLio.CommisionsEngine
{
    /// <summary>
    /// Ejecuta un nodo del árbol de derivación del Parser.
    /// </summary>
    public class NodoArbolExcecutor
    {
        #region Atributos

        /// <summary>
        /// El contenedor de objetos.
        /// </summary>
        private ContenedorObjetos contenedorObjetos;

        /// <summary>
        /// El nodo raiz a ejecutar.
        /// </summary>
        private NodoArbol nodoPrincipal;

        #endregion Atributos

        #region Properties

        /// <summary>
        /// El contenedor de objetos.
        /// </summary>
        private ContenedorObjetos ContenedorObjetos
        {
            get { return contenedorObjetos; }
            set { contenedorObjetos = value; }
        }

        /// <summary>
        /// El nodo raiz a ejecutar.
        /// </summary>
        private NodoArbol NodoPrincipal
        {
            get { return nodoPrincipal; }
            set { nodoPrincipal = value; }
        }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// El constructor para la clase.
        /// </summary>
        /// <param name="nodoPrincipal">
        /// El nodo principal a ejecutar.
        /// </param>
        /// <param name="contenedorObjetos">
        /// El negocio sobre el cual ejecutar el árbol.
        /// </param>
        public NodoArbolExcecutor(NodoArbol nodoPrincipal, ContenedorObjetos contenedorObjetos)
        {
            NodoPrincipal = nodoPrincipal;
            ContenedorObjetos = contenedorObjetos;
        }

        #endregion Constructor

        #region Métodos Públicos

        /// <summary>
        /// Ejecuta el nodo.
        /// </summary>
        /// <returns>
        /// El cumplimiento de la regla.
        /// </returns>
        public bool Excecute()
        {
            // The root must evaluate to a bool; any other result fails the cast with
            // InvalidCastException.
            return (bool)GetValorNodo(NodoPrincipal, ContenedorObjetos);
        }

        /// <summary>
        /// Obtiene el valor de la ejecución de un nodo que no es principal, generalmente un NodoLlamadoAtributosObjeto con todos sus hijos, para saber el valor final de la propiedad.
        /// </summary>
        public object GetValorNodoNoPrincipal()
        {
            // Unlike Excecute, this returns the raw value without requiring a bool.
            return GetValorNodo(NodoPrincipal, ContenedorObjetos);
        }

        #endregion Métodos Públicos


        #region Métodos Privados

        /// <summary>
        /// Obtiene el valor del nodo dependiendo de su tipo.
        /// </summary>
        /// <param name="nodo">
        /// El nodo a obtenerle el valor.
        /// </param>
        /// <param name="contenedor">
        /// El contenedor de objetos requerido por las validaciones.
        /// </param>
        /// <returns>
        /// El valor del nodo.
        /// </returns>
        private object GetValorNodo(NodoArbol nodo, ContenedorObjetos contenedor)
        {
            object result;
            object valorNodoIzquierdo;
            object valorNodoDerecho;
            switch (nodo.TipoNodo)
            {
                case TiposNodo.RelacionMenorQue:
                case TiposNodo.RelacionMenorIgualQue:
                case TiposNodo.RelacionMayorQue:
                case TiposNodo.RelacionMayorIgualQue:
                case TiposNodo.RelacionDistintoQue:
                case TiposNodo.RelacionIgualQue:
                case TiposNodo.RelacionBeginWith:
                case TiposNodo.RelacionLike:
                    result = GetValorRelacion(nodo, contenedor);
                    break;
                case TiposNodo.PalabraReservadaOr:
                    valorNodoIzquierdo = null;
                    valorNodoDerecho = null;
                    try
                    {
                        // Both sides are always evaluated with no short-circuit, so an error on
                        // the right surfaces even when the left already decides the result. A
                        // non-bool side is reported as a TypesErrorException naming both values.
                        valorNodoIzquierdo = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        valorNodoDerecho = GetValorNodo(nodo.getHijoDer(), contenedor);
                        result = ((bool)valorNodoIzquierdo || (bool)valorNodoDerecho);
                    }
                    catch (InvalidCastException)
                    {
                        throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "OR");
                    }
                    break;
                case TiposNodo.PalabraReservadaAnd:
                    valorNodoIzquierdo = null;
                    valorNodoDerecho = null;
                    try
                    {
                        // As with OR, both sides are evaluated before they are combined.
                        valorNodoIzquierdo = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        valorNodoDerecho = GetValorNodo(nodo.getHijoDer(), contenedor);
                        result = ((bool)valorNodoIzquierdo && (bool)valorNodoDerecho);
                    }
                    catch (InvalidCastException)
                    {
                        throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "AND");
                    }
                    break;
                case TiposNodo.PalabraReservadaNot:
                    valorNodoIzquierdo = null;
                    try
                    {
                        valorNodoIzquierdo = GetValorNodo(nodo.getHijoIzq(), contenedor);
                        result = !((bool)valorNodoIzquierdo);
                    }
                    catch (InvalidCastException)
                    {
                        throw new TypesErrorException(valorNodoIzquierdo, null, "NOT");
                    }
                    break;
                case TiposNodo.Variable:
                    // Upper-cased to match the container, which stores variable names upper-cased.
                    string v = nodo.getLexema().ToUpper();
                    object retVar = contenedor.getBusinessVariable(v);

                    // Si la variable no se encontró se le da un valor muy
                    // alejado para que no coincida.
                    if (retVar == null)
                        retVar = "-987654321";
                    result = retVar;
                    break;
                case TiposNodo.OperadorSuma:
                    result = GetValorOperacion(nodo, contenedor);
                    break;
                case TiposNodo.OperadorResta:
                    result = GetValorOperacion(nodo, contenedor);
                    break;
                case TiposNodo.OperadorMultiplicacion:
                    result = GetValorOperacion(nodo, contenedor);
                    break;
                case TiposNodo.OperadorDivision:
                    result = GetValorOperacion(nodo, contenedor);
                    break;
                case TiposNodo.OperadorResiduo:
                    result = GetValorOperacion(nodo, contenedor);
                    break;
                case TiposNodo.LlamadoFunciones:
                    // Function calls are evaluated only as part of a property path, through
                    // GetValorAtributoDeObjeto.
                    throw new Exception("El llamado a funciones se debe hacer desde propiedades.");
                case TiposNodo.LlamadoAtributosObjeto:
                    // The container is passed as the root object, and the first path segment is
                    // resolved in it.
                    result = GetValorAtributoDeObjeto(nodo, contenedor);
                    break;
                case TiposNodo.Numerico:
                    // Numeric and integer literals both become decimal, so 2 and 2.0 compare
                    // equal.
                    result = ReglasUtil.ToNumber(nodo.getLexema());
                    break;
                case TiposNodo.Entero:
                    result = ReglasUtil.ToNumber(nodo.getLexema());
                    break;
                case TiposNodo.Booleano:
                    // Boolean.Parse accepts "true" or "false" in any case and throws on anything
                    // else.
                    result = Boolean.Parse(nodo.getLexema());
                    break;
                case TiposNodo.Cadena:
                    // Drops the first and last characters, which delimit the literal, e.g. a
                    // quoted ABC gives ABC. The lexeme must be at least two characters long.
                    result = nodo.getLexema().Substring(1, nodo.getLexema().Length - 2);
                    break;
                case TiposNodo.NodoFuncionObjeto:
                    // Returns the child node itself, not its evaluated value.
                    result = nodo.getHijoIzq();
                    break;
                default:
                    result = null;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Obtiene el valor de una relación de acuerdo a sus hijos.
        /// </summary>
        /// <param name="nodoRelacion">
        /// El nodo relación.
        /// </param>
        /// <param name="contenedor">
        /// El contenedor de objetos.
        /// </param>
        /// <returns>
        /// Si la relación se cumple o no.
        /// </returns>
        private bool GetValorRelacion(NodoArbol nodoRelacion, ContenedorObjetos contenedor)
        {
            object valorNodoIzquierdo;
            object valorNodoDerecho;
            bool retValue;
            valorNodoIzquierdo = GetValorNodo(nodoRelacion.getHijoIzq(), contenedor);
            valorNodoDerecho = GetValorNodo(nodoRelacion.getHijoDer(), contenedor);

            // Upper-casing makes every string comparison case-insensitive, e.g. " abc" = "ABC"
            // holds.
            if (valorNodoIzquierdo is string)
            {
                // Si es string se hace un Trim y se sube a mayúsculas.
                valorNodoIzquierdo = ((string)valorNodoIzquierdo).Trim().ToUpper();
            }

            if (valorNodoDerecho is string)
            {
                // Si es string se hace un Trim y se sube a mayúsculas.
                valorNodoDerecho = ((string)valorNodoDerecho).Trim().ToUpper();
            }

            // Si un valor es nulo pero el otro no permite la validación hecha.
            if ((valorNodoIzquierdo == null || valorNodoDerecho == null))
            {
                if (valorNodoIzquierdo == (object)"")
                    valorNodoIzquierdo = null;
                if (valorNodoDerecho == (object)"")
                    valorNodoDerecho = null;

                // With a null on either side, only equality and inequality can succeed. Two nulls
                // are equal and a null and a value are distinct. Ordering, begin-with and like
                // relations are false.
                if (valorNodoIzquierdo != valorNodoDerecho && nodoRelacion.TipoNodo == TiposNodo.RelacionDistintoQue)
                    retValue = true;
                else if (valorNodoIzquierdo == valorNodoDerecho && nodoRelacion.TipoNodo == TiposNodo.RelacionIgualQue)
                    retValue = true;
                else
                    retValue = false;
            }
            else
            {
                bool esRelacionParaNumerosOfechas = EsRelacionParaNumerosOfechas(nodoRelacion.TipoNodo);
                bool esBegowithLike = nodoRelacion.TipoNodo == TiposNodo.RelacionBeginWith || nodoRelacion.TipoNodo == TiposNodo.RelacionLike;
                bool dosDateTime = valorNodoIzquierdo is DateTime && valorNodoDerecho is DateTime;
                bool hayAlgunDateTime = (valorNodoIzquierdo is DateTime || valorNodoDerecho is DateTime);

                // A date can only be compared with another date; mixing it with a number or text
                // throws.
                if (hayAlgunDateTime && !dosDateTime)
                {
                    throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho);
                }

                // Si se pueden convertir a número lo hace.
                decimal? newValorIzquierdo = ReglasUtil.ToNumberOrNull(valorNodoIzquierdo);
                decimal? newValorDerecho = ReglasUtil.ToNumberOrNull(valorNodoDerecho);

                // Both sides become decimal only when both are numeric, so text "05" equals the
                // number 5. Text "05" against "ABC" stays a text comparison.
                if (newValorIzquierdo != null && newValorDerecho != null)
                {
                    valorNodoIzquierdo = newValorIzquierdo;
                    valorNodoDerecho = newValorDerecho;
                }

                bool algunoString = valorNodoIzquierdo is string || valorNodoDerecho is string;
                bool losDosString = valorNodoIzquierdo is string && valorNodoDerecho is string;
                bool losDosBool = valorNodoIzquierdo is bool && valorNodoDerecho is bool;
                bool algunoBool = valorNodoIzquierdo is bool || valorNodoDerecho is bool;

                // From here on, text may meet a non-text value only in begin-with and like, and a
                // bool may meet only another bool.
                if (algunoString && !losDosString && !esBegowithLike)
                {
                    throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho);
                }
                else if (algunoBool && !losDosBool)
                {
                    throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho);
                }

                // Anything left that is not two strings, two bools or two dates goes through
                // ToNumber, which throws FormatException when its text is not numeric.
                bool auxConvertirANumero = !losDosString && !losDosBool && !dosDateTime;
                IComparable auxIzquierdo = null, auxDerecho = null;
                bool bindearComparableAIzquierdoYDerecho = false;
                if (auxConvertirANumero && !esBegowithLike)
                {
                    valorNodoIzquierdo = ReglasUtil.ToNumber(valorNodoIzquierdo.ToString());
                    valorNodoDerecho = ReglasUtil.ToNumber(valorNodoDerecho.ToString());
                    bindearComparableAIzquierdoYDerecho = true;
                }

                if (dosDateTime)
                {
                    bindearComparableAIzquierdoYDerecho = true;
                }

                if (bindearComparableAIzquierdoYDerecho == true)
                {
                    // Si ambos son comparable.
                    auxIzquierdo = (IComparable)valorNodoIzquierdo;
                    auxDerecho = (IComparable)valorNodoDerecho;
                }

                // Ordering relations need both sides bound as IComparable, so two strings or two
                // bools cannot be compared with < or >. Equality uses Equals, where decimal 5.0
                // equals 5.
                switch (nodoRelacion.TipoNodo)
                {
                    case TiposNodo.RelacionMenorQue:
                        if (!bindearComparableAIzquierdoYDerecho)
                            throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "MENOR");
                        retValue = auxIzquierdo.CompareTo(auxDerecho) < 0;
                        break;
                    case TiposNodo.RelacionMenorIgualQue:
                        if (!bindearComparableAIzquierdoYDerecho)
                            throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "MENOR O IGUAL");
                        retValue = auxIzquierdo.CompareTo(auxDerecho) <= 0;
                        break;
                    case TiposNodo.RelacionMayorQue:
                        if (!bindearComparableAIzquierdoYDerecho)
                            throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "MAYOR");
                        retValue = auxIzquierdo.CompareTo(auxDerecho) > 0;
                        break;
                    case TiposNodo.RelacionMayorIgualQue:
                        if (!bindearComparableAIzquierdoYDerecho)
                            throw new TypesErrorException(valorNodoIzquierdo, valorNodoDerecho, "MAYOR O IGUAL");
                        retValue = auxIzquierdo.CompareTo(auxDerecho) >= 0;
                        break;
                    case TiposNodo.RelacionIgualQue:
                        retValue = valorNodoIzquierdo.Equals(valorNodoDerecho);
                        break;
                    case TiposNodo.RelacionDistintoQue:
                        retValue = !valorNodoIzquierdo.Equals(valorNodoDerecho);
                        break;
                    case TiposNodo.RelacionBeginWith:
                        // StartsWith(string) compares using the current culture.
                        retValue = valorNodoIzquierdo.ToString().StartsWith(valorNodoDerecho.ToString());
                        break;
                    case TiposNodo.RelacionLike:
                        retValue = ReglasUtil.IsSqlLikeMatch(valorNodoIzquierdo.ToString(), valorNodoDerecho.ToString());
                        break;
                    default:
                        throw new Exception("Error en la relación");
                }
            }
            return retValue;
        }

        /// <summary>
        /// Verifica que el tipo de nodo permita hacer el cálculo del número o de fechas.
        /// </summary>
        /// <param name="tipoNodo">
        /// El tipo de nodo a preguntar.
        /// </param>
        private bool EsRelacionParaNumerosOfechas(TiposNodo tipoNodo)
        {
            switch (tipoNodo)
            {
                case TiposNodo.RelacionMenorQue:
                case TiposNodo.RelacionMenorIgualQue:
                case TiposNodo.RelacionMayorQue:
                case TiposNodo.RelacionMayorIgualQue:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Obtiene el valor de cálculo entre el nodo izquierdo y el derecho.
        /// </summary>
        /// <param name="nodo">
        /// El nodo a obtenerle el valor.
        /// </param>
        /// <param name="contenedor">
        /// Contenedor de objetos auxiliares de la regla.
        /// </param>
        /// <returns>
        /// El valor del cáculo.
        /// </returns>
        private object GetValorOperacion(NodoArbol nodo, ContenedorObjetos contenedor)
        {
            // Both operands are evaluated before the null checks.
            object valorNodoIzquierdo = GetValorNodo(nodo.getHijoIzq(), contenedor);
            object valorNodoDerecho = GetValorNodo(nodo.getHijoDer(), contenedor);
            if (null == valorNodoIzquierdo)
            {
                throw new NodeTypeNotExpectedException(valorNodoIzquierdo, "Numérico");
            }
            if (null == valorNodoDerecho)
            {
                throw new NodeTypeNotExpectedException(valorNodoDerecho, "Numérico");
            }
            // Values go through ToString, so numbers and numeric text are both accepted.
            // Non-numeric text gives null, and the lifted decimal operators then return null
            // instead of throwing, e.g. "ABC" + 1 yields null. Division or remainder by zero
            // throws DivideByZeroException.
            decimal? n = ReglasUtil.ToNumberOrNull(valorNodoIzquierdo.ToString());
            decimal? n2 = ReglasUtil.ToNumberOrNull(valorNodoDerecho.ToString());

            if (nodo.TipoNodo == TiposNodo.OperadorSuma)
                return n + n2;
            else if (nodo.TipoNodo == TiposNodo.OperadorResta)
                return n - n2;
            else if (nodo.TipoNodo == TiposNodo.OperadorMultiplicacion)
                return n2 * n;
            else if (nodo.TipoNodo == TiposNodo.OperadorDivision)
                return n / n2;
            else if (nodo.TipoNodo == TiposNodo.OperadorResiduo)
                return n % n2;
            else
                throw new Exception("No debería llegar acá.");
        }

        /// <summary>
        /// Obtiene el valor de un nodo de acuerdo al objeto enviado a evaluar.
        /// </summary>
        /// <param name="nodo">
        /// El nodo a obtener el valor.
        /// </param>
        /// <param name="o">
        /// El objeto al cual se llama la propiedad, función o variable correspondiente.
        /// </param>
        /// <returns>
        /// El valor del tipo de datos obtenido.
        /// </returns>
        private object GetValorAtributoDeObjeto(NodoArbol nodo, object o)
        {
            // Starts with the container as o, then recurses into each resolved value. A null
            // anywhere in the path yields null.
            if (null == o)
                return null;

            if (TiposNodo.LlamadoAtributosObjeto == nodo.getTipoNodo())
            {
                // Se verifica si el objeto es un tipo formateado de negocios.
                if (o is IRuleBusinessObject)
                {
                    // Business objects are matched on the full remaining path as a key. A present
                    // key holding null yields an empty string instead of falling through to
                    // reflection.
                    string key = nodo.getRutaCompletaLlamadoPropiedad();
                    if (((IRuleBusinessObject)o).Properties != null && ((IRuleBusinessObject)o).Properties.ContainsKey(key))
                        return ((IRuleBusinessObject)o).Properties[key] ?? "";
                }

                // De lo contrario se llama la propiedad como tal.
                if (nodo.getHijoIzq() != null)
                {
                    object valor;

                    // Only the first segment is read from the container, and an unknown name there
                    // throws ObjectNotFoundException instead of yielding null.
                    if (o is ContenedorObjetos)
                    {
                        valor = ((ContenedorObjetos)o).getProperty(nodo.lexema);
                        if (null == valor)
                        {
                            throw new ObjectNotFoundException(nodo.lexema, o.ToString());
                        }
                    }
                    else
                    {
                        valor = ExploradorClase.InvokeProperty(o, nodo.lexema);
                    }
                    return GetValorAtributoDeObjeto(nodo.getHijoIzq(), valor);
                }
                else
                {
                    // A leaf segment is read by reflection, with enums returned as names.
                    return ExploradorClase.InvokeProperty(o, nodo.lexema);
                }
            }
            else if (nodo.getTipoNodo() == TiposNodo.LlamadoFunciones)
            {
                // Arguments are evaluated against the executor's own container, not against o, so
                // they can refer to any registered object.
                object newObjeto = InvokeFunction(nodo, o, ContenedorObjetos);
                if (nodo.hijoIzq == null)
                {
                    return newObjeto;
                }

                return GetValorAtributoDeObjeto(nodo.getHijoIzq(), newObjeto);
            }
            else
            {
                throw new Exception("NO DEBERIA LLEGAR AQUI!");
            }
        }

        /// <summary>
        /// Llama la función de acuerdo a los parámetros enviados.
        /// </summary>
        /// <param name="nodoFuncion">
        /// El nodo función que posee todas las especificaciones del llamado de la función.
        /// </param>
        /// <param name="o">
        /// El objeto al que se le debe llamar la función.
        /// </param>
        /// <param name="contenedorObjetos">
        /// Los objetos que se pueden llamar en este determinado momento por una función.
        /// </param>
        /// <returns>
        /// El resultado de llamar la función.
        /// </returns>
        private object InvokeFunction(NodoArbol nodoFuncion, object o, ContenedorObjetos contenedorObjetos)
        {
            List<NodoArbol> parametrosNodoArbol;
            List<object> parametrosEnvio;
            object valorTemp;
            object[] aParametroEnvio;

            try
            {
                // The node's auxiliary data holds the argument nodes. Null means no arguments,
                // which InvokeMethod treats as an empty signature.
                parametrosNodoArbol = (List<NodoArbol>)nodoFuncion.GetAuxData();
                parametrosEnvio = null;
                if (parametrosNodoArbol != null)
                {
                    parametrosEnvio = new List<object>(parametrosNodoArbol.Count);
                    foreach (NodoArbol nodoArbol in parametrosNodoArbol)
                    {
                        valorTemp = GetValorNodo(nodoArbol, contenedorObjetos);
                        parametrosEnvio.Add(valorTemp);
                    }
                }

                aParametroEnvio = null;
                if (parametrosEnvio != null)
                {
                    aParametroEnvio = parametrosEnvio.ToArray();
                }

                return ExploradorClase.InvokeMethod(o, nodoFuncion.lexema, aParametroEnvio);
            }
            catch (ObjectNotFoundException onfe)
            {
                // An unknown object inside an argument is reported with a hint to put the
                // parameter in brackets.
                throw new RulesParserMainException("Los parámetros a funciones deben ser enviados entre [] para no ser interpretados por antes del llamado.", onfe);
            }
            catch (RulesParserMainException rpme)
            {
                throw rpme;
            }
            catch (Exception exc)
            {
                if (exc is RulesParserMainException)
                {
                    throw (RulesParserMainException)exc;

                }
                // Other failures are wrapped again, keeping only their message.
                throw new RulesParserMainException(exc.Message);                
            }
        }

        #endregion Métodos Privados
    }
}
